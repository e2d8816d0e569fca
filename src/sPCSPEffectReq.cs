using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Effect request, 24 bytes: pcEffectReq (msgID 0x1158) and psEffectReq (msgID 0x1195).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPEffectReq
    {
        public sMsgHead msgHead;
        // 0x12201220
        public uint Reset;
        // 1 read done, 2 write done, 3 cancel
        public byte Opt;
        public byte reserved;
        public sMsgTail msgTail;

        public sPCSPEffectReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            Reset = 0;
            Opt = 0;
            reserved = 0;
            msgTail = new sMsgTail(1);
        }
    }
}
