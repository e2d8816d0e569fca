using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Read mic/speaker gain request (msgID 0x203E, type 3), 18 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPReadMicSpkGainReq
    {
        public sMsgHead msgHead;
        public sMsgTail msgTail;

        public sPCSPReadMicSpkGainReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            msgTail = new sMsgTail(1);
        }
    }
}
