using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Key confirmation from the radio, 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSPPCKeyCnf
    {
        public sMsgHead msgHead;
        // 1: the radio asks for a password
        public byte keyOn;
        public uint key;
        public byte reserved;
        public sMsgTail msgTail;

        public sSPPCKeyCnf(int dummy)
        {
            msgHead = new sMsgHead(1);
            keyOn = 0;
            key = 0;
            reserved = 0;
            msgTail = new sMsgTail(1);
        }
    }
}
