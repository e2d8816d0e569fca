using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Version block at the start of a .dat file, 34 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sDARALIMIT3
    {
        // UTF-16 data version, e.g. "V1.0.7"
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] secretKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] reserved;

        public sDARALIMIT3(int dummy)
        {
            secretKey = new byte[16];
            reserved = new byte[18];
        }
    }
}
