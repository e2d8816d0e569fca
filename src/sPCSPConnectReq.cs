/*
 * Connect request whose only payload is the four-byte connect value between head and tail; it has
 * no arrays, so the constructor just zeroes that value and builds head and tail.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older connect request (msgID 0x118F), 22 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPConnectReq
    {
        public sMsgHead msgHead;
        public uint connect;
        public sMsgTail msgTail;

        public sPCSPConnectReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            connect = 0;
            msgTail = new sMsgTail(1);
        }
    }
}
