/*
 * System settings write request. After WriteKey comes a timestamp: CPYear in two bytes, then one
 * byte each for month, day, hour, minute and second. It ends with 165 reserved bytes, all packed
 * without padding.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older system settings write request (msgID 0x1198), 194 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTSYSSETReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        /// <summary>
        /// CPYear is the only two-byte time part, so it can hold a four-digit year; every other
        /// time part fits in one byte.
        /// </summary>
        public ushort CPYear;
        public byte CPMonth;
        public byte CPDay;
        public byte CPHour;
        public byte CPMinute;
        public byte CPSecond;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 165)]
        public byte[] reserved;
        public sMsgTail msgTail;

        public sPCSPWTSYSSETReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            CPYear = 0;
            CPMonth = 0;
            CPDay = 0;
            CPHour = 0;
            CPMinute = 0;
            CPSecond = 0;
            reserved = new byte[165];
            msgTail = new sMsgTail(1);
        }
    }
}
