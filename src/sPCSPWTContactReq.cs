/*
 * Contact write request with WriteKey and a 4400-byte data block, which equals 200 times the
 * 22-byte sContact size. The block is allocated at exactly 4400 bytes and starts zeroed.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older contact write request (msgID 0x119D), 4422 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTContactReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4400)]
        public byte[] data;
        public sMsgTail msgTail;

        public sPCSPWTContactReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            data = new byte[4400];
            msgTail = new sMsgTail(1);
        }
    }
}
