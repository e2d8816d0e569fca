/*
 * Connect request whose fields, in wire order and with no padding, are connectFlag, connectType,
 * eight Protype bytes, readKey and five reserved bytes, 22 bytes between head and tail.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Connect request (msgID 0x1140), 40 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCCPConnectReq
    {
        public sMsgHead msgHead;
        public uint connectFlag;
        // 0 read, 1 write
        public byte connectType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Protype;
        public uint readKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] reserved;
        public sMsgTail msgTail;

        /// <summary>
        /// Allocates Protype and reserved at their declared lengths, 8 and 5, as marshalling needs;
        /// unlike sPCCPReadReq, no header fields are set here.
        /// </summary>
        public sPCCPConnectReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            connectFlag = 0;
            connectType = 0;
            Protype = new byte[8];
            readKey = 0;
            reserved = new byte[5];
            msgTail = new sMsgTail(1);
        }
    }
}
