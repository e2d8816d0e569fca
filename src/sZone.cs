using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Zone record (DataAddr 10), 50 bytes: up to 16 channel numbers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sZone
    {
        // 0 = empty
        public ushort ZoneNum;
        // UTF-16, 8 characters
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ZoneName;
        // channel numbers (ChNum), 0 = empty
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ushort[] ZoneChannelNum;

        public sZone(int dummy)
        {
            ZoneNum = 0;
            ZoneName = new byte[16];
            ZoneChannelNum = new ushort[16];
        }
    }
}
