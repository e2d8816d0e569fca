/*
 * Write request holding WriteKey and a fixed table of 64 sSYSCC entries, which are marshalled
 * inline after it.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older color-code write request (msgID 0x11AC), 406 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTCCReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.Struct)]
        public sSYSCC[] gSYSCC;
        public sMsgTail msgTail;

        public sPCSPWTCCReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            gSYSCC = new sSYSCC[64];
            // Each entry is built with sSYSCC(1) rather than left as default(sSYSCC), and the
            // array length must stay at 64 to match SizeConst.
            for (int i = 0; i < 64; i++)
            {
                gSYSCC[i] = new sSYSCC(1);
            }
            msgTail = new sMsgTail(1);
        }
    }
}
