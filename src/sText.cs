using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Text message record (DataAddr 12), 162 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sText
    {
        public byte Textnum;
        // bytes used in Textcontent
        public byte Textlen;
        // UTF-16
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 160)]
        public byte[] Textcontent;

        public sText(int dummy)
        {
            Textnum = 0;
            Textlen = 0;
            Textcontent = new byte[160];
        }
    }
}
