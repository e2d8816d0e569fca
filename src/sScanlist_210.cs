/*
 * Lays out one scan list record byte for byte. With Pack = 1 the fields add up to 1 + 16 + 1 + 32
 * + 2 + 12 = 64 bytes.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Scan list record (DataAddr 9), 64 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sScanlist_210
    {
        // 0 = empty
        public byte ScanListNum;
        // UTF-16, 8 characters
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ScanListName;
        // member count
        public byte ScanChnum;
        // 16 two-byte entries, 255 = unused
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ScanListChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ScanTxChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] reserved;

        /// <summary>
        /// The int is unused. This constructor gives every array its SizeConst length and zeroes
        /// the rest, so a fresh record has ScanListNum 0 and an all-NUL name.
        /// </summary>
        public sScanlist_210(int dummy)
        {
            ScanListNum = 0;
            ScanListName = new byte[16];
            ScanChnum = 0;
            ScanListChannel = new byte[32];
            ScanTxChannel = new byte[2];
            reserved = new byte[12];
        }
    }
}
