/*
 * Defines the fixed 64-byte channel record that is marshalled to and from the radio image, so
 * field order and widths are the byte format and must not be reordered. With Pack = 1 there is no
 * padding: ChNum and ChName take bytes 0–17, ChType and ChMode bytes 18–19, the two frequencies
 * bytes 20–27, and the 36 one-byte settings bytes 28–63. Sixteen records fill a 1024-byte block.
 */
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Channel record (DataAddr 11, 16 per block), 64 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sChannel
    {
        // channel number, 0 = empty slot
        public ushort ChNum;
        // UTF-16, 8 characters
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ChName;
        public byte ChType;
        public byte ChMode;
        // Hz
        public uint ChRxFreq;
        // Hz
        public uint ChTxFreq;
        public byte ChScanList;
        public byte ChAutoScan;
        public byte ChTxAuthorty;
        public byte ChTalkaround;
        public byte ChTxPower;
        // units of 10 s
        public byte ChTOTTime;
        public byte ChTOTRekeyDelay;
        public byte ChPreTOTtime;
        public byte ChResettime;
        public byte CHVox;
        public byte ChRssiThrd;
        public byte ChDcdm;
        public byte ChTimingleaderPrefer;
        // 1 = 12.5 kHz, 3 = 25 kHz
        public byte ChInterval;
        public byte ChAnaSpeechEnhanceLevel;
        // 0 none, 1 CTCSS, 2 CDCSS, 3 inverted CDCSS
        public byte ChTxSignalType;
        // 1-based index into the tone table
        public byte ChTxSignal;
        public byte ChRxSignalType;
        public byte ChRxSignal;
        public byte ChTailPhase;
        public byte ChTxTail;
        public byte ChPolite;
        public byte ChCC;
        public byte ChSlot;
        public byte ChRxGroupList;
        // 1-based index into contacts, 0 = none
        public byte ChTxContact;
        public byte ChP2PDataConfirm;
        public byte ChP2PCallConfirm;
        public byte ChVoiceEncryption;
        public byte ChDigPoliteInCall;
        public byte ChEmergency;
        public byte ChAlarmACK;
        public byte ChEmgAlamInd;
        public byte ChEmgCallInd;
        public byte ChLoneWorked;
        public byte ChSqlLevel;

        /// <summary>
        /// The int argument is never read. This constructor allocates ChName at exactly the 16
        /// bytes declared by SizeConst, which a default sChannel would leave null. Every other
        /// field starts at zero, so a record built here has ChNum = 0 and counts as an empty slot.
        /// </summary>
        public sChannel(int dummy)
        {
            ChNum = 0;
            ChName = new byte[16];
            ChType = 0;
            ChMode = 0;
            ChRxFreq = 0;
            ChTxFreq = 0;
            ChScanList = 0;
            ChAutoScan = 0;
            ChTxAuthorty = 0;
            ChTalkaround = 0;
            ChTxPower = 0;
            ChTOTTime = 0;
            ChTOTRekeyDelay = 0;
            ChPreTOTtime = 0;
            ChResettime = 0;
            CHVox = 0;
            ChRssiThrd = 0;
            ChDcdm = 0;
            ChTimingleaderPrefer = 0;
            ChInterval = 0;
            ChAnaSpeechEnhanceLevel = 0;
            ChTxSignalType = 0;
            ChTxSignal = 0;
            ChRxSignalType = 0;
            ChRxSignal = 0;
            ChTailPhase = 0;
            ChTxTail = 0;
            ChPolite = 0;
            ChCC = 0;
            ChSlot = 0;
            ChRxGroupList = 0;
            ChTxContact = 0;
            ChP2PDataConfirm = 0;
            ChP2PCallConfirm = 0;
            ChVoiceEncryption = 0;
            ChDigPoliteInCall = 0;
            ChEmergency = 0;
            ChAlarmACK = 0;
            ChEmgAlamInd = 0;
            ChEmgCallInd = 0;
            ChLoneWorked = 0;
            ChSqlLevel = 0;
        }
    }
}
