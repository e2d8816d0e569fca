using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Scan settings record (DataAddr 8), 4 bytes. No field is used by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sScanSet
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] reserved;

        public sScanSet(int dummy)
        {
            reserved = new byte[4];
        }
    }
}
