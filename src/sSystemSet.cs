using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Another name for the system settings record: holds an sSYSSet and converts from one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSystemSet
    {
        public sSYSSet sysSet;

        public static implicit operator sSystemSet(sSYSSet value)
        {
            sSystemSet result;
            result.sysSet = value;
            return result;
        }
    }
}
