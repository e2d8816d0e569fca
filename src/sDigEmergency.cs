/*
 * Emergency record whose only named setting is AlarmType at offset 0; the other 25 bytes stay a
 * zeroed pad so the record size stays fixed.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Digital emergency record (DataAddr 7), 26 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sDigEmergency
    {
        public byte AlarmType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public byte[] reserved;

        public sDigEmergency(int dummy)
        {
            AlarmType = 0;
            reserved = new byte[25];
        }
    }
}
