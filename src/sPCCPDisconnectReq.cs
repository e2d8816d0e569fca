/*
 * Disconnect request with a four-byte DisconnectFlag followed by the one-byte Opt and Reset
 * fields, six bytes between head and tail with no padding.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Disconnect request (msgID 0x1158), 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCCPDisconnectReq
    {
        public sMsgHead msgHead;
        public uint DisconnectFlag;
        public byte Opt;
        public byte Reset;
        public sMsgTail msgTail;

        /// <summary>
        /// Has no arrays, so it only zeroes the fields.
        /// </summary>
        public sPCCPDisconnectReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            DisconnectFlag = 0;
            Opt = 0;
            Reset = 0;
            msgTail = new sMsgTail(1);
        }
    }
}
