/*
 * Scan list write request with WriteKey and a 3840-byte data block. Allocating exactly 3840 bytes
 * is required by SizeConst, and all bytes start zeroed.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older scan list write request (msgID 0x119C), 3862 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTScanReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3840)]
        public byte[] data;
        public sMsgTail msgTail;

        public sPCSPWTScanReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            data = new byte[3840];
            msgTail = new sMsgTail(1);
        }
    }
}
