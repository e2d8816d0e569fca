/*
 * Packs a version write request into one byte-aligned layout: message head, WriteKey, one
 * Freqscope byte and 57 reserved bytes, then the tail.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older version write request (msgID 0x1197), 80 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTVERReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        public byte Freqscope;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 57)]
        public byte[] reserved;
        public sMsgTail msgTail;

        /// <summary>
        /// The int is unused; only this constructor allocates reserved at its full 57 bytes.
        /// </summary>
        public sPCSPWTVERReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            Freqscope = 0;
            reserved = new byte[57];
            msgTail = new sMsgTail(1);
        }
    }
}
