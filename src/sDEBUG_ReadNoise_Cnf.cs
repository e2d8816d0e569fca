/*
 * Wraps eight raw data bytes between the head and tail, laid out back to back with no padding, so
 * the bytes follow the head directly when marshalled.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Mic/speaker gain table message (msgID 0x2040, type 3), 26 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sDEBUG_ReadNoise_Cnf
    {
        public sMsgHead msgHead;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] data;
        public sMsgTail msgTail;

        public sDEBUG_ReadNoise_Cnf(int dummy)
        {
            msgHead = new sMsgHead(1);
            data = new byte[8];
            msgTail = new sMsgTail(1);
        }
    }
}
