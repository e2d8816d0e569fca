/*
 * Read request whose payload is only eight reserved bytes; the constructor allocates that array at
 * exactly eight, because marshalling rejects an embedded array of any other length.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older read request (msgID 0x11A1), 26 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPReadReq
    {
        public sMsgHead msgHead;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] reserved;
        public sMsgTail msgTail;

        public sPCSPReadReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            reserved = new byte[8];
            msgTail = new sMsgTail(1);
        }
    }
}
