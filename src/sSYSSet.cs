using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// System settings record (DataAddr 2), 64 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSYSSet
    {
        // 1: the radio has a password
        public byte CPKey;
        public uint CPWriteKey;
        public byte VoxLevel;
        public byte Aslotenable;
        // the radio's own DMR ID
        public uint RadioID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 53)]
        public byte[] reserved;

        public sSYSSet(int dummy)
        {
            CPKey = 0;
            CPWriteKey = 0;
            VoxLevel = 0;
            Aslotenable = 0;
            RadioID = 0;
            reserved = new byte[53];
        }
    }
}
