using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Frame header, 14 bytes: 5F 5F, len (= total - 6), receiver, sender, type, message ID,
    /// msgLen (= total - 18). All little-endian.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sMsgHead
    {
        public ushort head;
        public ushort len;
        public ushort receiverMID;
        public ushort senderMID;
        public ushort msgType;
        public ushort msgID;
        public ushort msgLen;

        public sMsgHead(int dummy)
        {
            head = 0x5F5F;
            len = 0;
            receiverMID = 0;
            senderMID = 0;
            msgType = 0;
            msgID = 0;
            msgLen = 0;
        }
    }
}
