/*
 * One packed voice key record: a 16-byte name, a 16-byte key and two single bytes, 16 + 16 + 1 + 1
 * = 34 bytes in field order.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Voice encryption key record (DataAddr 4 without AES support), 34 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sVockey
    {
        // UTF-16, 8 characters
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Voicekeyname;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Voicekeykey;
        public byte Voicekeynum;
        public byte Type;

        /// <summary>
        /// The int is unused; this constructor allocates both 16-byte arrays, which
        /// default(sVockey) leaves null.
        /// </summary>
        public sVockey(int dummy)
        {
            Voicekeyname = new byte[16];
            Voicekeykey = new byte[16];
            Voicekeynum = 0;
            Type = 0;
        }
    }
}
