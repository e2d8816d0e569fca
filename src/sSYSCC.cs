/*
 * One packed color-code entry: with Pack = 1 the uint sits at offset 1, so the entry is 1 + 4 + 1
 * = 6 bytes.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// One color-code entry of sPCSPWTCCReq, 6 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSYSCC
    {
        public byte CcValid;
        public uint colorCode;
        public byte reserved;

        public sSYSCC(int dummy)
        {
            CcValid = 0;
            colorCode = 0;
            reserved = 0;
        }
    }
}
