/*
 * Group list write request with WriteKey and a 2176-byte data block. The constructor allocates
 * exactly that length, as SizeConst requires, and the block starts all zero.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older group list write request (msgID 0x119E), 2198 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTGroupReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2176)]
        public byte[] data;
        public sMsgTail msgTail;

        public sPCSPWTGroupReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            data = new byte[2176];
            msgTail = new sMsgTail(1);
        }
    }
}
