namespace IntercomProgramSoft
{
    /// <summary>
    /// Sub IDs in the radio's replies. READ_*: the module number of an UPLOADDATA_CNF (bytes
    /// 18..19). WRITE_*: the DataAddr a SETDATA_CNF acknowledges (bytes 16..17); each name is the
    /// block sent next.
    /// </summary>
    public static class DataSubMsgID
    {
        public const ushort SUBID_SETDATA_READ_SYSTEM = 1;
        public const ushort SUBID_SETDATA_READ_SYSSET = 2;
        public const ushort SUBID_SETDATA_READ_BUTTON = 3;
        public const ushort SUBID_SETDATA_READ_VOCKEY = 4;
        public const ushort SUBID_SETDATA_READ_CONTACT = 5;
        public const ushort SUBID_SETDATA_READ_GROUP = 6;
        public const ushort SUBID_SETDATA_READ_EMG = 7;
        public const ushort SUBID_SETDATA_READ_SCANSET = 8;
        public const ushort SUBID_SETDATA_READ_SCANLIST = 9;
        public const ushort SUBID_SETDATA_READ_ZONE = 10;
        public const ushort SUBID_SETDATA_READ_CHANNEL = 11;
        public const ushort SUBID_SETDATA_READ_TEXT = 12;

        public const ushort SUBID_SETDATA_WRITE_SYSSET = 1;       // SYSINFO stored
        public const ushort SUBID_SETDATA_WRITE_BUTTON = 2;       // SYSSET stored
        public const ushort SUBID_SETDATA_WRITE_VOCKEY = 3;       // BUTTON stored
        public const ushort SUBID_SETDATA_WRITE_CONTACT = 4;      // VOCKEY stored
        public const ushort SUBID_SETDATA_WRITE_GROUP = 5;        // CONTACT stored
        public const ushort SUBID_SETDATA_WRITE_EMG = 6;          // GROUP stored
        public const ushort SUBID_SETDATA_WRITE_TEXT = 7;         // EMG stored
        public const ushort SUBID_SETDATA_WRITE_SCANSET = 12;     // TEXT stored
        public const ushort SUBID_SETDATA_WRITE_SCANLIST = 8;     // SCANSET stored
        public const ushort SUBID_SETDATA_WRITE_ZONE = 9;         // SCANLIST stored
        public const ushort SUBID_SETDATA_WRITE_CHANNEL = 10;     // ZONE stored
        public const ushort SUBID_SETDATA_WRITE_CHANNEL_END = 11; // a CHANNEL block stored
    }
}
