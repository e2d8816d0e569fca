/*
 * Password update request carrying writeKey, then keyType, keyOn and the new key, with two
 * reserved bytes that make twelve payload bytes and no alignment gaps.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Password update request (msgID 0x1193), 30 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPUpDateKeyReq
    {
        public sMsgHead msgHead;
        public uint writeKey;
        // 0 read, 1 write
        public byte keyType;
        public byte keyOn;
        // 0xFFFFFFFF = no password
        public uint key;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved;
        public sMsgTail msgTail;

        public sPCSPUpDateKeyReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            writeKey = 0;
            keyType = 0;
            keyOn = 0;
            // key starts at 0, not at the 0xFFFFFFFF no-password value, so a request built here
            // carries a zero key until it is set.
            key = 0;
            reserved = new byte[2];
            msgTail = new sMsgTail(1);
        }
    }
}
