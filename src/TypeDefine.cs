namespace IntercomProgramSoft
{
    /// <summary>
    /// Analog signalling type of a channel (ChTxSignalType / ChRxSignalType).
    /// </summary>
    public enum TypeDefine
    {
        AVAILABLE_NONE = 0,
        AVAILABLE_CTCSS = 1,
        AVAILABLE_CDCSS = 2,
        AVAILABLE_INV_CDCSS = 3
    }
}
