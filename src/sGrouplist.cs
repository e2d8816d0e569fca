using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Rx group list record (DataAddr 6), 34 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sGrouplist
    {
        // UTF-16, 8 characters
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] GroupListName;
        // member contact numbers
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ConNum;
        // 0 = empty
        public byte GroupListNum;
        // member count
        public byte GroupListMenNum;

        public sGrouplist(int dummy)
        {
            GroupListName = new byte[16];
            ConNum = new byte[16];
            GroupListNum = 0;
            GroupListMenNum = 0;
        }
    }
}
