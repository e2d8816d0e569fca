/*
 * Channel write request carrying WriteKey and then a 1410-byte data block. The constructor
 * allocates exactly 1410 bytes, since any other length fails marshalling, and the bytes start at
 * zero.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older channel write request (msgID 0x119A), 1432 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTChannelReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1410)]
        public byte[] data;
        public sMsgTail msgTail;

        public sPCSPWTChannelReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            data = new byte[1410];
            msgTail = new sMsgTail(1);
        }
    }
}
