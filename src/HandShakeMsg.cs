namespace IntercomProgramSoft
{
    /// <summary>
    /// Message IDs (msgID, frame bytes 10..11) of the programming protocol.
    /// </summary>
    public static class HandShakeMsg
    {
        public const ushort MSG_PCSP_READDATA_REQ = 0x1145;      // PC -> radio: read data
        public const ushort MSG_SPPC_CONNECT_CNF = 0x1150;       // radio -> PC: connect reply
        public const ushort MSG_SSPC_SETDATA_CNF = 0x1154;       // radio -> PC: write acknowledged
        public const ushort MSG_SSPC_UPLOADDATA_CNF = 0x1155;    // radio -> PC: read data reply
        public const ushort MSG_SPPC_READEFFECT_CNF = 0x1159;    // radio -> PC: effect reply
    }
}
