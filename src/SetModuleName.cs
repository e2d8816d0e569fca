namespace IntercomProgramSoft
{
    /// <summary>
    /// Data modules of the radio; the value is the DataAddr of read and write requests.
    /// </summary>
    public enum SetModuleName
    {
        SYSINFO = 1,
        SYSSET = 2,
        BUTTON = 3,
        VOCKEY = 4,
        CONTACT = 5,
        GROUP = 6,
        EMG = 7,
        SCANSET = 8,
        SCANLIST = 9,
        ZONE = 10,
        CHANNEL = 11,
        TEXT = 12
    }
}
