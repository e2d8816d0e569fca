/*
 * Key request carrying keyType plus one reserved byte, two payload bytes with no padding; the
 * constructor zeroes both and leaves the header as sMsgHead(1) builds it.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Key request (msgID 0x1191), 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPKeyReq
    {
        public sMsgHead msgHead;
        // 0 read, 1 write
        public byte keyType;
        public byte reserved;
        public sMsgTail msgTail;

        public sPCSPKeyReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            keyType = 0;
            reserved = 0;
            msgTail = new sMsgTail(1);
        }
    }
}
