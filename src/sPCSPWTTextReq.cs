/*
 * Packs a text write request into one sequential, byte-aligned layout: message head, 32-bit
 * WriteKey, twenty sText entries, then message tail.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Older text write request (msgID 0x119F), 3262 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sPCSPWTTextReq
    {
        public sMsgHead msgHead;
        public uint WriteKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.Struct)]
        public sText[] text;
        public sMsgTail msgTail;

        /// <summary>
        /// The int is unused and only selects this constructor. It allocates the twenty entries,
        /// which default(sPCSPWTTextReq) leaves null.
        /// </summary>
        public sPCSPWTTextReq(int dummy)
        {
            msgHead = new sMsgHead(1);
            WriteKey = 0;
            text = new sText[20];
            for (int i = 0; i < 20; i++)
            {
                text[i] = new sText(1);
            }
            msgTail = new sMsgTail(1);
        }
    }
}
