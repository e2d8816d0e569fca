/*
 * Fixed contact layout with no padding: 16 name bytes, then ContactNum at offset 16, CallType at
 * 17 and CallID at 18.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Contact record (DataAddr 5), 22 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sContact
    {
        // UTF-16, 8 characters
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ContactName;
        // 0 = empty
        public byte ContactNum;
        public byte CallType;
        public uint CallID;

        /// <summary>
        /// Allocates ContactName at the 16 bytes SizeConst requires; the int argument is unused.
        /// </summary>
        public sContact(int dummy)
        {
            ContactName = new byte[16];
            ContactNum = 0;
            CallType = 0;
            CallID = 0;
        }
    }
}
