/*
 * Packs a zone write request as message head, WriteKey, a 576-byte data block and message tail, in
 * field order with no padding.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older zone write request (msgID 0x1199), 598 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTZoneReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 576)]
        public byte[] data;
        public sMsgTail msgTail;

        /// <summary>
        /// The int is unused; this constructor allocates data, which default leaves null.
        /// </summary>
        public sPCSPWTZoneReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            data = new byte[576];
            msgTail = new sMsgTail(1);
        }
    }
}
