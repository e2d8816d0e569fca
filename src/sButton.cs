using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Key settings record (DataAddr 3), 14 bytes. No field is used by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sButton
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] reserved;

        public sButton(int dummy)
        {
            reserved = new byte[14];
        }
    }
}
