using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Voice encryption key record with AES keys (DataAddr 4), 50 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sVockey_Aes
    {
        // UTF-16, 8 characters
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Voicekeyname;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Voicekeykey;
        public byte Voicekeynum;
        // 1 ARC, 4 AES128, 5 AES256
        public byte Type;

        public sVockey_Aes(int dummy)
        {
            Voicekeyname = new byte[16];
            Voicekeykey = new byte[32];
            Voicekeynum = 0;
            Type = 0;
        }
    }
}
