using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Write data request header (msgID 0x1144), 22 bytes. The data and a separate sMsgTail follow it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCCPWriteReq
    {
        public sMsgHead msgHead;
        public ushort ItemNum;
        public ushort DataAddr;
        public ushort DataLength;
        public ushort CHArr;

        public sPCCPWriteReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            ItemNum = 0;
            DataAddr = 0;
            DataLength = 0;
            CHArr = 0;
        }
    }
}
