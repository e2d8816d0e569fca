using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace IntercomProgramSoft
{
    /// <summary>
    /// The program's shared state: settings, protocol state, the radio's data records and the
    /// request structures sent to it.
    /// </summary>
    public static class WriteData
    {
        #region Configuration and UI state

        public static string language = "Chinese";                  // "English", "Russian", anything else: Chinese
        public static string IntercomModel = "";
        public static string chooseModel = "DMR有屏有键盘";
        public static string softName = "_Cpsc";                     // title suffix after "Dorledex"
        public static string fileName = "default.dat";
        public static string openpath = "";
        public static string SetMicSpK = "";
        public static string LoneWorkVisible = "";                   // "OPEN" shows the lone worker items
        public static string SingleCall = "";                        // "SINGLECALL" shows single call
        public static string ChDcdm = "";                            // "CHDCDM" shows dual-slot direct mode
        public static string AutoRecord_incall = "";
        public static string CpscInitDat = "";
        public static string portname = "";
        public static int BaudRate = 115200;
        public static int timer_interval_value = 5000;               // reply timeout, ms
        public static int debugOut = 0;                              // 1: debug tree nodes and hex log
        public static int protocolCode = 0;                          // 1: frames wrapped in 0x7E
        public static int protocolUseTcp = 0;                        // 1: talk to the radio over TCP
        public static string protocolTcpUrl = "127.0.0.1";
        public static int protocolTcpPort = 0;
        public static string intercomSoftDataVersion_ok = "V1.0.7";  // version key of .dat files
        public static int DM181_start_137 = 0;
        public static int voiceEncrypt = 0;
        public static int freqrange = 0;
        public static int russianflag = 0;
        public static string promes = "";
        public static string maintext = "";
        public static int AddNodeType = 0;
        public static byte AddPriChType = 0;
        public static byte ReadWritePrompt = 0;
        public static int TempNodeType = 0;
        public static string TempNodeName = "";
        public static int actchn = 0;
        public static int actZone = 0;
        public static int curGroup = 0;
        public static int curScanList = 0;
        public static int delGroup = 0;
        public static int delScanList = 0;
        public static int delZoneNode = 0;
        public static string delChannelName = "";
        public static string channelname = "";
        public static int loadchname = 0;
        public static int addnumflag = 0;
        public static int pswnull = 0;
        public static int pswflag = 0;
        public static int modelFlag = 0;

        #endregion

        #region Protocol state, keys and buffers

        public static byte[] buffer = new byte[18000];               // receive buffer
        public static int bufferOffset = 0;
        public static int serialFlag = 0;
        public static int panduan = 0;
        public static int rwModelFlag = 0;
        public static int readModel = 0;
        public static int channelModel = 0x54;                       // progress during the channel blocks
        public static int ChArrarNum = 0;                            // 16-channel block index
        public static ushort Crc = 0;
        public static ushort[] gDllCrc16ccittTable = new ushort[256];
        public static uint passWord = 0;
        public static uint PassWord = 0;
        public static uint keyRead = 0xFFFFFFFF;                     // 0xFFFFFFFF: no password
        public static uint keyWrite = 0xFFFFFFFF;
        public static int changeRead = 0;
        public static int changeWrite = 0;
        public static TcpClient tcpclient = null;
        public static Thread tcpRecvThread = null;
        public static SerialPort serialPort = null;

        #endregion

        #region Tone tables (ChTxSignal / ChRxSignal are 1-based indexes into them)

        public static string[] CTCSS = new string[]
        {
            "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4", "88.5", "91.5",
            "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0", "127.3",
            "131.8", "136.5", "141.3", "146.2", "151.4", "156.7", "159.8", "162.2", "165.5", "167.9",
            "171.3", "173.8", "177.3", "179.9", "183.5", "186.2", "189.9", "192.8", "196.6", "199.5",
            "203.5", "206.5", "210.7", "218.1", "225.7", "229.1", "233.6", "241.8", "250.3", "254.1"
        };

        // The same list serves normal and inverted CDCSS; the signal type gives the polarity.
        public static string[] CDCSS = new string[]
        {
            "D023", "D025", "D026", "D031", "D032", "D036", "D043", "D047", "D051", "D053",
            "D054", "D065", "D071", "D072", "D073", "D074", "D114", "D115", "D116", "D122",
            "D125", "D131", "D132", "D134", "D143", "D145", "D152", "D155", "D156", "D162",
            "D165", "D172", "D174", "D205", "D212", "D223", "D225", "D226", "D243", "D244",
            "D245", "D246", "D251", "D252", "D255", "D261", "D263", "D265", "D266", "D271",
            "D274", "D306", "D311", "D315", "D325", "D331", "D332", "D343", "D346", "D351",
            "D356", "D364", "D365", "D371", "D411", "D412", "D413", "D423", "D431", "D432",
            "D445", "D446", "D452", "D454", "D455", "D462", "D464", "D465", "D466", "D503",
            "D506", "D516", "D523", "D526", "D532", "D546", "D565", "D606", "D612", "D624",
            "D627", "D631", "D632", "D654", "D662", "D664", "D703", "D712", "D723", "D731",
            "D732", "D734", "D743", "D754"
        };

        // Tables for D640 / D645: the standard lists.
        public static string[] Korea_CTCSS = (string[])CTCSS.Clone();
        public static string[] Korea_CDCSS = (string[])CDCSS.Clone();

        #endregion

        #region Byte images of records and requests (as sent or saved)

        public static byte[] DATAVERSION3;
        public static byte[] SYSINFO;
        public static byte[] SYSSET;
        public static byte[] BUTTON;
        public static byte[] DIGEME;
        public static byte[] SCANSET;
        public static byte[] ZONES;
        public static byte[] CHANNELS;
        public static byte[] CONTACTS;
        public static byte[] GROUPLISTS;
        public static byte[] SCANLIST2;
        public static byte[] VOCKEYS;
        public static byte[] Zone_s;
        public static byte[] Channel_s;
        public static byte[] Contact_s;
        public static byte[] Group_s;
        public static byte[] Scanlist_s;
        public static byte[] Text_s;
        public static byte[] Vockey_s;
        public static byte[] PCCPConnectReq;
        public static byte[] PCCPReadReq;
        public static byte[] PCCPWriteReq;
        public static byte[] PCSPConnectReq;
        public static byte[] PCSPKeyReq;
        public static byte[] PCSPEffectReq;
        public static byte[] SPPCUpDateKeyReq;
        public static byte[] PCSPWTVERReq;
        public static byte[] PCSPWTSYSSETReq;
        public static byte[] PCSPWTZoneReq;
        public static byte[] PCSPWTChannelReq;
        public static byte[] PCSPWTScanReq;
        public static byte[] PCSPWTContactReq;
        public static byte[] PCSPWTGroupReq;
        public static byte[] PCSPWTTextReq;
        public static byte[] PCSPVOCKEYReq;
        public static byte[] PCSPWTCCReq;

        #endregion

        #region Data records

        public static sSYSInfo sysInfo = new sSYSInfo(1);
        public static sSYSSet sysSet = new sSYSSet(1);
        public static sButton button = new sButton(1);
        public static sDigEmergency digEme = new sDigEmergency(1);
        public static sScanSet scanset = new sScanSet(1);
        public static sDARALIMIT3 dataLimit3 = new sDARALIMIT3(1);
        public static sChannel[] channels = new sChannel[1024];
        public static sZone[] zones = new sZone[64];
        public static sContact[] contacts = new sContact[200];
        public static sGrouplist[] groupLists = new sGrouplist[32];
        public static sScanlist_210[] scanlist2_210 = new sScanlist_210[32];
        public static sVockey[] vockeys = new sVockey[30];
        public static sVockey_Aes[] vockeys_aes = new sVockey_Aes[30];
        public static sText[] texts = new sText[20];

        // Single records: used for Marshal.SizeOf (the record length).
        public static sChannel channel = new sChannel(1);
        public static sZone zone = new sZone(1);
        public static sContact contact = new sContact(1);
        public static sGrouplist groupList = new sGrouplist(1);
        public static sScanlist_210 scanlist1_210 = new sScanlist_210(1);
        public static sVockey vockey = new sVockey(1);
        public static sVockey_Aes vockey_aes = new sVockey_Aes(1);
        public static sText text = new sText(1);

        #endregion

        #region Messages

        public static sMsgTail msgTail = new sMsgTail(1);             // tail of a write frame
        public static sPCCPConnectReq pcConnectReq = new sPCCPConnectReq(1);
        public static sPCCPReadReq pcReadReq = new sPCCPReadReq(1);
        public static sPCCPWriteReq pcWriteReq = new sPCCPWriteReq(1);
        public static sPCSPEffectReq pcEffectReq = new sPCSPEffectReq(1);
        public static sPCCPDisconnectReq pcDisconnectReq = new sPCCPDisconnectReq(1);
        public static sPCSPConnectReq psConnectReq = new sPCSPConnectReq(1);
        public static sPCSPKeyReq psKeyReq = new sPCSPKeyReq(1);
        public static sPCSPUpDateKeyReq psUpDateKey = new sPCSPUpDateKeyReq(1);
        public static sPCSPEffectReq psEffectReq = new sPCSPEffectReq(1);
        public static sPCSPReadReq psReadReq = new sPCSPReadReq(1);
        public static sPCSPWTVERReq psWTVERReq = new sPCSPWTVERReq(1);
        public static sPCSPWTSYSSETReq psWTSYSSETReq = new sPCSPWTSYSSETReq(1);
        public static sPCSPWTZoneReq psWTZoneReq = new sPCSPWTZoneReq(1);
        public static sPCSPWTChannelReq psWTChannelReq = new sPCSPWTChannelReq(1);
        public static sPCSPWTChannelReq[] psWTChannelReqs = new sPCSPWTChannelReq[16];   // index readModel - 2
        public static sPCSPWTScanReq psWTScanReq = new sPCSPWTScanReq(1);
        public static sPCSPWTContactReq psWTContactReq = new sPCSPWTContactReq(1);
        public static sPCSPWTGroupReq psWTGroupReq = new sPCSPWTGroupReq(1);
        public static sPCSPWTVockeyReq psWTVockeyReq = new sPCSPWTVockeyReq(1);
        public static sPCSPWTTextReq psWTTextReq = new sPCSPWTTextReq(1);
        public static sPCSPWTCCReq psWTCCReq = new sPCSPWTCCReq(1);
        public static sPCSPReadMicSpkGainReq psreadmicspkgainreq = new sPCSPReadMicSpkGainReq(1);
        public static sDEBUG_ReadNoise_Cnf readNoises = new sDEBUG_ReadNoise_Cnf(1);
        public static sSPPCKeyCnf spKeyCnf = new sSPPCKeyCnf(1);

        #endregion

        static WriteData()
        {
            // CRC-16 table, reflected CCITT polynomial 0x8408 (entry 1 = 0x1189).
            for (int i = 0; i < 256; i++)
            {
                ushort crc = (ushort)i;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
                }
                gDllCrc16ccittTable[i] = crc;
            }

            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = new sChannel(1);
            }
            for (int i = 0; i < zones.Length; i++)
            {
                zones[i] = new sZone(1);
            }
            for (int i = 0; i < contacts.Length; i++)
            {
                contacts[i] = new sContact(1);
            }
            for (int i = 0; i < groupLists.Length; i++)
            {
                groupLists[i] = new sGrouplist(1);
            }
            for (int i = 0; i < scanlist2_210.Length; i++)
            {
                scanlist2_210[i] = new sScanlist_210(1);
            }
            for (int i = 0; i < vockeys.Length; i++)
            {
                vockeys[i] = new sVockey(1);
                vockeys_aes[i] = new sVockey_Aes(1);
            }
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = new sText(1);
            }
            for (int i = 0; i < psWTChannelReqs.Length; i++)
            {
                psWTChannelReqs[i] = new sPCSPWTChannelReq(1);
            }
        }
    }
}
