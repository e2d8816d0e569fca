using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// System information record (DataAddr 1), 50 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSYSInfo
    {
        // ASCII model code, NUL-padded
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Protype;
        // band code 1..12
        public byte FreqScope;
        public byte SWVer;
        // date and time of the last write
        public ushort CPYear;
        public byte CPMonth;
        public byte CPDay;
        public byte CPHour;
        public byte CPMinute;
        public byte CPSecond;
        // number of 16-channel blocks
        public byte ChannelGroupNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] reserved;

        public sSYSInfo(int dummy)
        {
            Protype = new byte[8];
            FreqScope = 0;
            SWVer = 0;
            CPYear = 0;
            CPMonth = 0;
            CPDay = 0;
            CPHour = 0;
            CPMinute = 0;
            CPSecond = 0;
            ChannelGroupNum = 0;
            reserved = new byte[32];
        }
    }
}
