/*
 * Read request naming a block by DataAddr, along with ItemNum, DataLength, ReadKey and ChArrarnum,
 * 12 payload bytes packed without padding.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Read data request (msgID 0x1145), 30 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCCPReadReq
    {
        public sMsgHead msgHead;
        public ushort ItemNum;
        public ushort DataAddr;
        public ushort DataLength;
        public uint ReadKey;
        public ushort ChArrarnum;
        public sMsgTail msgTail;

        public sPCCPReadReq(int dummy)
        {
            // The object initializer overwrites receiverMID, senderMID and msgType after
            // sMsgHead(1) runs, so every read request starts with these header values already set.
            msgHead = new sMsgHead(1) { receiverMID = 0x0300, senderMID = 0x2B00, msgType = 2 };
            ItemNum = 0;
            DataAddr = 0;
            DataLength = 0;
            ReadKey = 0;
            ChArrarnum = 0;
            msgTail = new sMsgTail(1);
        }
    }
}
