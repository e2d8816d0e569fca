/*
 * Packs a voice key write request as message head, WriteKey, a 2040-byte data block and message
 * tail, byte-aligned with no padding.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older voice key write request (msgID 0x119B), 2062 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTVockeyReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2040)]
        public byte[] data;
        public sMsgTail msgTail;

        /// <summary>
        /// The int is unused; data is allocated at its SizeConst of 2040.
        /// </summary>
        public sPCSPWTVockeyReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            data = new byte[2040];
            msgTail = new sMsgTail(1);
        }
    }
}
