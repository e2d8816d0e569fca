using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Frame tail, 4 bytes: CRC over bytes [4, total - 4), then 55 AA.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sMsgTail
    {
        public ushort crc;
        public ushort tail;

        public sMsgTail(int dummy)
        {
            crc = 0;
            tail = 0xAA55;
        }
    }
}
