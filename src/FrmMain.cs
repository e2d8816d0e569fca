/*
 * Main MDI window of a radio programming tool. The constructor reads the language and the serial
 * or TCP link settings from data.ini into the static WriteData, creates the read/write timeout
 * timer, and wires events in both directions between this form and its editor forms. Form1_Load
 * then localizes the menus and tree, makes the editors MDI children, and shows and hides several
 * of them once. It also fills the fixed header fields of the request structures in WriteData. The
 * counting and Flush* methods read WriteData and rebuild tree nodes that are addressed by position
 * (chNode, setNode, 3, 4, 5), so the tree layout built in Form1_Load is what they depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using log4net;
using System.IO;
namespace IntercomProgramSoft
{
    public partial class FrmMain : Form
    {
        #region Form变量定义
        /// <summary>
        /// One instance of each editor and progress form lives as long as this window. Showing and
        /// hiding reuses the same object, so an editor keeps its controls and state between visits.
        /// Form1_Load makes most of them MDI children of this form.
        /// </summary>
        frmReadProgress frm2 = new frmReadProgress();
        frmWriteProgress frm3 = new frmWriteProgress();
        frmDownLoadProgress frm4 = new frmDownLoadProgress();
        frmChansetBasic frm5 = new frmChansetBasic();
        frmBaseinfo frm7 = new frmBaseinfo();
        frmKeyset frm8 = new frmKeyset();
        frmDigvocShow frm9 = new frmDigvocShow();
        frmContactsOne frm10 = new frmContactsOne();
        frmContactlist frm11 = new frmContactlist();
        Form12 frm12 = new Form12();
        frmEmg frm8_emg = new frmEmg();
        Form12_AesKey frm12_aeskey = new Form12_AesKey();
        Usefuless uselessf = new Usefuless();
        MenuSetForm menusetform = new MenuSetForm();
        Text textform = new Text();     
        WorkChannelInfo channelInfoForm = new WorkChannelInfo();
        DMRDigChannelInfo DigChannelInfo = new DMRDigChannelInfo();
        DMRAnaChannelInfo AnaChannelInfo = new DMRAnaChannelInfo();
        ZoneListShow zonelistForm = new ZoneListShow();
        MixedChannelEdit MixChannel = new MixedChannelEdit();
        ZaxianShowchoose zaxian = new ZaxianShowchoose();
        frmSetgg_jmj frm14 = new frmSetgg_jmj();
        LoneWork lonework = new LoneWork();
        /// <summary>
        /// Root tree node text, picked by language near the end of Form1_Load and assigned to
        /// Nodes[0].
        /// </summary>
        string NodeStr = "";
        XmlFile file = new XmlFile();
        // Dialogs and helper objects FrmMain uses. They are built here, before the constructor
        // runs, like the editor forms above.
        ProgessbarForm notifyForm = new ProgessbarForm();
        ProgessbarFormbywrite notifyFormbywrite = new ProgessbarFormbywrite();
        /// <summary>
        /// The field has the same name as its type. Inside this class the name resolves to the
        /// field for instance members, while static members of the type stay reachable through it
        /// under C#'s same-name rule.
        /// </summary>
        MessageBox_RW MessageBox_RW = new MessageBox_RW();
        InputPassWord inputPW = new InputPassWord();
        ChoosePort chooseform = new ChoosePort();
        ModelChoose modelChoose = new ModelChoose();
        TestMode testMode = new TestMode();
        ChangePassWord changePassWord = new ChangePassWord();
        SetMicSpkForm setmicspkform = new SetMicSpkForm();
        SetMicSpkGain2 setmicspkgain2 = new SetMicSpkGain2();
        SetMicSpkGainOk setmicspkgain_ok = new SetMicSpkGainOk();
        SetupForm setup = new SetupForm();
        /// <summary>
        /// Texts for the write checks (missChannel, zoneNoChannel, error) in the current language.
        /// </summary>
        ResourceText rm = new ResourceText();

        /// <summary>
        /// Serializes the receive path (serial DataReceived or the TCP thread) with the workers
        /// that read serialFlag.
        /// </summary>
        System.Threading.Mutex conMutex = new System.Threading.Mutex();
        /// <summary>
        /// Read/write timeout. Started and stopped from the worker and receive threads, so it is a
        /// System.Timers.Timer; Elapsed runs timer1_Tick.
        /// </summary>
        TimeoutTimer timer;
        /// <summary>
        /// disconnectDevice aborts the TCP receive thread, which may be inside Start or Stop. Under
        /// Mono an abort there leaves a null in the runtime's timer list and ends the program; an
        /// abort waits for a finally block, so Start and Stop run in one.
        /// </summary>
        class TimeoutTimer : System.Timers.Timer
        {
            /// <summary>
            /// Because these are declared with new, they hide the base methods only when called
            /// through a TimeoutTimer reference. Calls made through a System.Timers.Timer
            /// reference, or through Enabled, reach the base methods directly and skip the finally
            /// wrapping.
            /// </summary>
            public new void Start() { try { } finally { base.Start(); } }
            public new void Stop() { try { } finally { base.Stop(); } }
        }
        /// <summary>
        /// 1 once a connect request has gone out; received bytes are parsed only then.
        /// </summary>
        int haveSendConnect = 0;
        /// <summary>
        /// Receive-frequency offset in Hz that WriteDataAnaFreqReq subtracts and ReadDataAnaFreqReq
        /// adds back for analog channels (500 for D780, otherwise 0).
        /// </summary>
        uint FreqOffset = 0;
        /// <summary>
        /// Number of CR LF pairs CheckArrBf_0x0d removed.
        /// </summary>
        int AddNums = 0;
        /// <summary>
        /// When true, the read and write sessions sleep delaytime ms before each write block.
        /// </summary>
        bool RWdelaytime = false;
        /// <summary>
        /// Pause length in milliseconds for the optional sleep before each write block. It has an
        /// effect only while RWdelaytime is true.
        /// </summary>
        int delaytime = 0;
        /// <summary>
        /// Channel slots used by the tree, the counters and the .dat reader (saveData always
        /// writes 1024).
        /// </summary>
        public static int maxChannelNum = 1024;
        /// <summary>
        /// Display name -> model code reported by the radio (sSYSInfo.Protype). Reads and opened
        /// files map the code back to the display name.
        /// </summary>
        Dictionary<string, string> modelDict = new Dictionary<string, string>()
        {
            { "HDM36S", "DM280H" },
            { "HDM36SLA", "DM280LA" },
            { "HDM36SLB", "DM280LB" },
            { "HDM33S", "DM281" },
            { "Welromex D30", "D720" },
            { "HDM33N", "DM181" },
            { "HDM33NV", "DM181V" },
            { "IRCDMR001", "DM186" },
            { "IRCDMR001V", "DM186V" },
            { "P3688", "D431" },
            { "SDP310", "D321M" },
            { "SDM380", "DM280A" },
            { "C1200", "D430" },
            { "TT481", "DM326" },
            { "DM1260PLUS", "D752" },
            { "Welromex D30V", "D720V" },
            { "XJ-V9D", "D320M" },
            { "PD660", "D702SM" },
            { "PD660V", "D702V" },
            { "D8288", "D660" },
            { "DM900", "D750" },
            { "TA250M UHF", "D550" },
            { "TA250M VHF", "D550V" }
        };
        /// <summary>
        /// Model -> default sSYSInfo.FreqScope code, used by getDefaultFreqScope. The only pair the
        /// code gives is D702SM (PD660) with band 4; every other model falls back to 4 there.
        /// </summary>
        Dictionary<string, byte> modelfreq = new Dictionary<string, byte>()
        {
            { "D702SM", 4 }
        };
        /// <summary>
        /// AppDomain.BaseDirectory normally ends with a directory separator, so plain concatenation
        /// places data.ini in the application folder.
        /// </summary>
        string FileName = AppDomain.CurrentDomain.BaseDirectory + "data.ini";
        /// <summary>
        /// Shared output buffer for every GetPrivateProfileString call. Each call overwrites it, so
        /// the constructor copies the text out with ToString before the next read. Its capacity of
        /// 255 matches the size argument passed, so longer values come back cut short.
        /// </summary>
        StringBuilder temp = new StringBuilder(255);

        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// Windows INI reader. It copies the key's value, or def when the section or key is absent,
        /// into retVal and returns the number of characters copied. The constructor does not look
        /// at the return value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        // Raised by the tree's context menu, by Save/Open, by closing and after a write. They use
        // the nested no-argument EventHandler (FrmMain.Types.cs).
        public event EventHandler AddDigChannelData;
        public event EventHandler AddAnaChannelData;
        public event EventHandler AddPriChannelData;
        public event EventHandler AddGroupData;
        public event EventHandler AddScanData;
        public event EventHandler AddZoneData;
        public event EventHandler close;
        public event EventHandler pswadd;
        public event EventHandler displayPSW;
        public event EventHandler addid;

        /// <summary>
        /// InitializeComponent runs first so this form's controls exist before anything else
        /// touches them. The editor forms are already built by the field initializers, so their
        /// events can be subscribed here, before Form1_Load makes them MDI children.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            // data.ini beside the .exe; a missing key keeps the current WriteData value.
            GetPrivateProfileString("Setup", "Language", WriteData.language, temp, 255, FileName);
            // The stored language string is compared later only with "English" and "Russian". Any
            // other value, including an empty one, selects the Chinese texts in Form1_Load.
            WriteData.language = temp.ToString();
            GetPrivateProfileString("Protocol", "PortName", WriteData.portname, temp, 255, FileName);
            WriteData.portname = temp.ToString();
            int value;
            // UseTcp is read as text, with the current value as default, and parsed. A value that
            // is not an integer, for example "yes", fails TryParse and leaves
            // WriteData.protocolUseTcp unchanged, while "1" sets it to 1.
            GetPrivateProfileString("Protocol", "UseTcp", WriteData.protocolUseTcp.ToString(), temp, 255, FileName);
            if (int.TryParse(temp.ToString(), out value))
            {
                WriteData.protocolUseTcp = value;
            }
            GetPrivateProfileString("Protocol", "TcpUrl", WriteData.protocolTcpUrl, temp, 255, FileName);
            WriteData.protocolTcpUrl = temp.ToString();
            // TcpPort follows the same parse-or-keep rule as UseTcp. TcpUrl above is taken as raw
            // text with no check.
            GetPrivateProfileString("Protocol", "TcpPort", WriteData.protocolTcpPort.ToString(), temp, 255, FileName);
            if (int.TryParse(temp.ToString(), out value))
            {
                WriteData.protocolTcpPort = value;
            }

            // Created in the constructor rather than in a field initializer because
            // SynchronizingObject needs this, which a field initializer cannot reference. Interval
            // and AutoReset are not set here, so until other code sets them they keep the
            // System.Timers.Timer defaults (100 ms, repeating).
            timer = new TimeoutTimer();
            // Elapsed is marshalled to the UI thread, as a designer-placed Timers.Timer would be.
            timer.SynchronizingObject = this;
            // timer1_Tick is attached to Elapsed, so it has to match ElapsedEventHandler, taking
            // an object sender and ElapsedEventArgs.
            timer.Elapsed += timer1_Tick;

            // The three Add*ChannelData events raised by this form go to the digital editor, the
            // analog editor and the mixed-channel editor, which each add a channel row.
            AddDigChannelData += DigChannelInfo.AddChannelButton_DIG;
            AddAnaChannelData += AnaChannelInfo.AddChannelButton_ANA;
            AddPriChannelData += MixChannel.AddChannelButton_DIG;
            // The editors' add and delete buttons call back into this form. Both the digital and
            // the analog editor route deletes to the same delChannel, while adds go to separate
            // handlers.
            DigChannelInfo.addDIGChannelBtnClick += addChannel;
            DigChannelInfo.delDIGChannelBtnClick += delChannel;
            AnaChannelInfo.addANAChannelBtnClick += addAnaChannel;
            AnaChannelInfo.delANAChannelBtnClick += delChannel;
            // A frequency edit in any of the three channel editors rebuilds the channel and zone
            // nodes through ChannelNodesFlush.
            DigChannelInfo.modifyfreqevent += ChannelNodesFlush;
            AnaChannelInfo.modifyfreqevent += ChannelNodesFlush;
            MixChannel.modifyfreqevent += ChannelNodesFlush;
            // Password and ID events run both ways. frm12 and frm3 raise pswplay into this form,
            // and this form's pswadd, displayPSW and addid reach frm3 and frm9.
            frm12.pswplay += psw12;
            frm3.pswplay += psw3;
            pswadd += frm3.addindata_psw;
            displayPSW += frm3.ShowPassWord;
            addid += frm9.AddID;
            close += exitRW;
            // Zone, group and scan editors each form a pair: this form's Add*Data event feeds the
            // editor, and the editor's add and delete events come back to the matching handler
            // here.
            AddZoneData += zonelistForm.AddZone;
            zonelistForm.addZoneEvent += addZone;
            zonelistForm.delZoneEvent += delZone;
            AddGroupData += frm11.AddGroup;
            frm11.addGroupEvent += addGroup;
            frm11.delGroupEvent += delGroup;
            AddScanData += frm7.AddScan;
            frm7.addScanEvent += addScan;
            frm7.delScanEvent += delScan;
            MessageBox_RW.RWEvent += RWEnvt;
            // userClose is reached through the type name, so it is a static event. The
            // subscription holds a reference to this form for as long as the process runs, and
            // either progress form's close request calls the same notifyFormClose.
            ProgessbarForm.userClose += notifyFormClose;
            ProgessbarFormbywrite.userClose += notifyFormClose;
            // Zone, Rx group list and scan list editors: a committed name renames the tree node
            zonelistForm.renameZoneEvent += FlushZoneNodes;
            frm11.renameGroupEvent += FlushGroupNodes;
            frm7.renameScanEvent += FlushScanlistNodes;
        }

        /// <summary>
        /// A channel editor added, deleted or renamed a channel: rebuild the channel nodes and the
        /// zone nodes (a delete renumbers zone members).
        /// </summary>
        private void ChannelNodesFlush()
        {
            Channel_flush();
            FlushZoneNodes();
        }

        /// <summary>
        /// After a read or an opened file: rebuild the tree from WriteData and reload the key
        /// editors that are on screen.
        /// </summary>
        private void readCnf()
        {
            Channel_flush();
            FlushZoneNodes();
            FlushGroupNodes();
            FlushScanlistNodes();
            if (frm12.Visible)
            {
                frm12.ActivatedForm();
                frm12.readCnf2();
            }
            if (frm12_aeskey.Visible)
            {
                frm12_aeskey.ActivatedForm();
                frm12_aeskey.readCnf2();
            }
        }
        #region /*机台动作函数*/
        #region jizai
        /// <summary>
        /// Runs once when the form first loads. In order, it applies the language texts, attaches
        /// the MDI children, sets start positions, shows and hides editors to initialize them,
        /// rebuilds the channel node's children, fills the request templates in WriteData, and
        /// finally removes nodes when debugOut is 0. Tree indexes used by later steps depend on the
        /// earlier ones.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            {
                byte[] dataBytes1 = {
0x5F, 0x5F, 0x12, 0x00, 0x00, 0x03,
0x00,
0x2B, 0x02, 0x00, 0x58, 0x11, 0x06,
0x00,
0x20, 0x12, 0x20, 0x12, 0x03,
0x00,
0xFF, 0xFF,
0x55, 0xAA};
                BLCrc16CcittEncode(dataBytes1, 4, dataBytes1.Length - 6);

                BLCrc16CcittEncode(new byte[] { 0x80, 0x06 }, 0, 2);

                byte[] dataByte = new byte[] { 0x70, 0x65, 0x57, 0x5B, 0xE1, 0x4F, 0x48, 0x51, 0x31 };
                byte[] dataByte2 = new byte[] { 0x70, 0x65, 0x57, 0x5B, 0xE1, 0x4F, 0x53, 0x90, 0x31 };
                byte[] dataByte3 = new byte[] { 0x21, 0x6A, 0xDF, 0x62, 0x18, 0x4F, 0x48, 0x51, 0x31 };
                Encoding.Unicode.GetString(dataByte);
                Encoding.Unicode.GetString(dataByte2);
                Encoding.Unicode.GetString(dataByte3).TrimEnd('\0');
                string st = "数字信道1";
                byte[] bttst = Encoding.Unicode.GetBytes(st.PadRight(8, '\0'));
                Encoding.Unicode.GetString(bttst).TrimEnd('\0');
            }

            flushFreqscope();
            toolStripStatusLabel2.Text = "Dorledex_Cpsc 编程软件";
            // Only English and Russian have branches here. For any other language the texts from
            // the designer stay as they are.
            if (WriteData.language == "English")
            {

                信道导入ToolStripMenuItem.Text = "Channel Import";
                信道导出ToolStripMenuItem.Text = "Channel Export";
                联系人导入ToolStripMenuItem.Text = "Contact Import";
                联系人导出ToolStripMenuItem.Text = "Contact Export";
                测试模式ToolStripMenuItem.Text = "Test Mode";
                bER校准测试ToolStripMenuItem.Text = "BER Calibration test ";
                toolStripMenuItem1.Text = "File";
                打开ToolStripMenuItem.Text = "Open ...";
                保存ToolStripMenuItem.Text = "Save";
                退出ToolStripMenuItem.Text = "Exit";
                toolStripStatusLabel2.Text = "Dorledex_Cpsc Programming software";
                中文ToolStripMenuItem.Text = "中文版本";
                英文ToolStripMenuItem.Text = "English Version";
                机型信息ToolStripMenuItem.Text = "Model";
                机型选择ToolStripMenuItem1.Text = "Model Choose";
                编程ToolStripMenuItem.Text = "Program";
                toolStripMenuItem3.Text = "Read data";
                toolStripMenuItem4.Text = "Write data";
                读写频密码更改ToolStripMenuItem.Text = "New Password";
                设置ToolStripMenuItem.Text = "Set";
                toolStripMenuItem2.Text = "Connect Setting";
                设置语音增益ToolStripMenuItem.Text = "Set voice gain";
                关于ToolStripMenuItem.Text = "About";
                toolStripButton4.Text = "Read Data";
                toolStripButton5.Text = "Write Data";
                toolStripButton1.Text = "Open data";
                toolStripButton2.Text = "Save data";
                toolStripButton3.Text = "Exit";
                this.treeView1.Nodes[0].Text = "No Screen No Keypad Series";
                this.treeView1.Nodes[0].Nodes[0].Text = "Radio Information";
                关于ToolStripMenuItem1.Text = "About";
                帮助主题ToolStripMenuItem.Text = "Help";
                this.treeView1.Nodes[0].Nodes[chNode].Text = "Channel Information";
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Clear();
                for (int i = 0; i < 16; i++)
                    this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("CH " + (i + 1).ToString());
                this.treeView1.Nodes[0].Nodes[setNode].Text = "General Settings";
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[0].Text = "Settings";
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[1].Text = "Keys Setting";
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[2].Text = "Misc.11111";
                this.treeView1.Nodes[0].Nodes[3].Text = "DMR Service";
                this.treeView1.Nodes[0].Nodes[3].Nodes[0].Text = "Basic Settings";
                this.treeView1.Nodes[0].Nodes[3].Nodes[1].Text = "Contact";
                this.treeView1.Nodes[0].Nodes[3].Nodes[2].Text = "Rx Group List";
                // Group list and scan nodes are reset to a single placeholder. FlushGroupNodes and
                // FlushScanlistNodes replace them when readCnf runs after a read or an opened
                // file.
                this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Clear();
                this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Add("List 1");
                this.treeView1.Nodes[0].Nodes[4].Text = "Scan Information";
                this.treeView1.Nodes[0].Nodes[4].Nodes.Clear();
                this.treeView1.Nodes[0].Nodes[4].Nodes.Add("Scan 1");
                this.treeView1.Nodes[0].Nodes[5].Text = "Digit Emergency System";
                this.treeView1.Nodes[0].Nodes[6].Text = "Voice Encrypt";

            }
            else if (WriteData.language == "Russian")
            {
                // C#'s \x escape takes up to four hex digits, so a hex letter written right after
                // \xA0 would become part of the escape. In these strings each \xA0 is followed by
                // a Cyrillic letter, a space or the end of the string.
                信道导入ToolStripMenuItem.Text ="\xA0Импорт канала\xA0";
                信道导出ToolStripMenuItem.Text ="Экспорт каналов\xA0";
                联系人导入ToolStripMenuItem.Text ="Импорт контактов\xA0";
                联系人导出ToolStripMenuItem.Text ="Экспорт контактов\xA0";
                测试模式ToolStripMenuItem.Text ="Режим тестирования\xA0";
                bER校准测试ToolStripMenuItem.Text = "BER Калибровочные испытания\xA0 ";
                toolStripMenuItem1.Text ="Файл";
                打开ToolStripMenuItem.Text ="Открыть ...";
                保存ToolStripMenuItem.Text ="Сохранить";
                退出ToolStripMenuItem.Text ="Выход";
                toolStripStatusLabel2.Text ="Dorledex_Cpsc Программное обеспечение\xA0";
                中文ToolStripMenuItem.Text = "中文版本";
                英文ToolStripMenuItem.Text ="English Version";
                机型信息ToolStripMenuItem.Text ="Модель";
                机型选择ToolStripMenuItem1.Text ="Выбор модели";
                编程ToolStripMenuItem.Text ="Данные";
                toolStripMenuItem3.Text ="Считывание данных";
                toolStripMenuItem4.Text ="Запись данных";
                读写频密码更改ToolStripMenuItem.Text ="Изменить пароль\xA0";
                设置ToolStripMenuItem.Text ="Установки";
                toolStripMenuItem2.Text ="Выберите последовательный порт";
                设置语音增益ToolStripMenuItem.Text ="Настройка усиления голоса";
                关于ToolStripMenuItem.Text ="О программе";
                toolStripButton4.Text ="Считывание данных";
                toolStripButton5.Text ="Запись данных";
                toolStripButton1.Text ="Открыть";
                toolStripButton2.Text ="Сохранить";
                toolStripButton3.Text ="Выход";
                this.treeView1.Nodes[0].Text = "Серия без экрана";
                this.treeView1.Nodes[0].Nodes[0].Text = "Информация о рст.";
                关于ToolStripMenuItem1.Text ="О программе";
                帮助主题ToolStripMenuItem.Text ="Справка";
                this.treeView1.Nodes[0].Nodes[chNode].Text = "Каналы";
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Clear();
                for (int i = 0; i < 16; i++)
                    this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("CH " + (i + 1).ToString());
                this.treeView1.Nodes[0].Nodes[setNode].Text = "Общие настройки";
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[0].Text = "Настройки";
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[1].Text = "Настройка клавиш";
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[2].Text = "Misc.22222";
                this.treeView1.Nodes[0].Nodes[3].Text = "Настройки DMR";
                this.treeView1.Nodes[0].Nodes[3].Nodes[0].Text = "Основные настройки";
                this.treeView1.Nodes[0].Nodes[3].Nodes[1].Text = "Контакты вызовов";
                this.treeView1.Nodes[0].Nodes[3].Nodes[2].Text = "Групповой вызов";
                this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Clear();
                this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Add("List 1");
                this.treeView1.Nodes[0].Nodes[4].Text = "Информация о сканировании";
                this.treeView1.Nodes[0].Nodes[4].Nodes.Clear();
                this.treeView1.Nodes[0].Nodes[4].Nodes.Add("Scan 1");
                this.treeView1.Nodes[0].Nodes[5].Text = "Цифровая аварийная система";
                this.treeView1.Nodes[0].Nodes[6].Text = "Шифрование голоса";
            }
            ShowIcoOfTreeNode();
            #endregion
            #region 其他初始化形式
            // Setting MdiParent requires this form to be an MDI container, or WinForms throws.
            // Forms not listed here, such as chooseform, setup and the gain dialogs, open as
            // separate top-level windows.
            frm2.MdiParent = this;
            frm3.MdiParent = this;
            frm4.MdiParent = this;
            frm5.MdiParent = this;
            frm7.MdiParent = this;
            frm8.MdiParent = this;
            frm9.MdiParent = this;
            frm10.MdiParent = this;
            frm11.MdiParent = this;
            frm12.MdiParent = this;
            uselessf.MdiParent = this;
            menusetform.MdiParent = this;
            channelInfoForm.MdiParent = this;
            DigChannelInfo.MdiParent = this;//按键机数字信道信息
            AnaChannelInfo.MdiParent = this;//按键机模拟信道信息
            zonelistForm.MdiParent = this;
            MixChannel.MdiParent = this;
            zaxian.MdiParent = this;
            textform.MdiParent = this;
            frm14.MdiParent = this;

            lonework.MdiParent = this;
            frm8_emg.MdiParent = this;
            frm12_aeskey.MdiParent = this;
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono puts a shown MDI child in front before its window is mapped, so the Activate
                // that follows finds it there and leaves it behind on screen: lower and raise it.
                MdiChildActivate += (s, e) => { Form child = ActiveMdiChild; if (child != null) { child.SendToBack(); child.BringToFront(); } };
                // Mono never raises a Form's own Leave. It still validates an editor that the focus
                // leaves, after the Leave of its controls: the Leave of a shown editor runs there, as on
                // Windows (closing the main window validates the editors never shown as well).
                foreach (Form child in MdiChildren)
                    child.Validating += (s, e) => { if (((Control)s).Visible) typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(s, new object[] { EventArgs.Empty }); };
            }

            #endregion

            #region 显示时做初始化工作
            
            // Only the nodes that exist at this moment are expanded.
            treeView1.ExpandAll();  //默认展开所有节点
            // StartPosition takes effect only when a form is first shown, so these assignments
            // must stay ahead of the Show and Hide calls below. For example, frm3 is first shown
            // further down with Manual positioning.
            frm2.StartPosition = FormStartPosition.CenterScreen;
            frm3.StartPosition = FormStartPosition.Manual;
            frm4.StartPosition = FormStartPosition.Manual;
            frm5.StartPosition = FormStartPosition.CenterScreen;
            frm7.StartPosition = FormStartPosition.Manual;
            frm8.StartPosition = FormStartPosition.CenterScreen;
            frm9.StartPosition = FormStartPosition.CenterScreen;
            frm10.StartPosition = FormStartPosition.CenterScreen;
            frm11.StartPosition = FormStartPosition.CenterScreen;
            frm12.StartPosition = FormStartPosition.CenterScreen;
            chooseform.StartPosition = FormStartPosition.CenterScreen;
            changePassWord.StartPosition = FormStartPosition.CenterScreen;
            uselessf.StartPosition = FormStartPosition.Manual;
            menusetform.StartPosition = FormStartPosition.CenterScreen;
            textform.StartPosition = FormStartPosition.CenterScreen;
            setmicspkform.StartPosition = FormStartPosition.CenterScreen;
            setmicspkgain2.StartPosition = FormStartPosition.CenterScreen;
            testMode.StartPosition = FormStartPosition.CenterScreen;

            channelInfoForm.StartPosition = FormStartPosition.CenterScreen;
            DigChannelInfo.StartPosition = FormStartPosition.Manual;
            AnaChannelInfo.StartPosition = FormStartPosition.Manual;
            zonelistForm.StartPosition = FormStartPosition.Manual;
            zaxian.StartPosition = FormStartPosition.CenterScreen;
            frm14.StartPosition = FormStartPosition.CenterScreen;

            setmicspkgain_ok.StartPosition = FormStartPosition.CenterScreen;
            setup.StartPosition = FormStartPosition.CenterScreen;
            MixChannel.StartPosition = FormStartPosition.CenterScreen;

            // The title bar joins WriteData.softName with the current data file name.
            this.Text = "Dorledex" + WriteData.softName + " - " + WriteData.fileName;
            if (WriteData.SetMicSpK == "Open")
            {
                设置语音增益ToolStripMenuItem.Visible = true;
            }
            else
            {
                设置语音增益ToolStripMenuItem.Visible = false;
            }
            设置语音增益ToolStripMenuItem.Visible = false;
            // The password-change menu is hidden on every load, whatever the language.
            读写频密码更改ToolStripMenuItem.Visible = false;
            // The channel node gets exactly three children, in this order: digital at index 0,
            // analog at index 1 and zones at index 2. FlushZoneNodes writes into
            // Nodes[chNode].Nodes[2], so these adds must not be reordered.
            this.treeView1.Nodes[0].Nodes[chNode].Nodes.Clear();
            if (WriteData.language == "English")
            {
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("Digital channel");
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("Analog channel");
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("Zone Set");
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[2].Text = "Tones Set";
                // Show followed by Hide creates the editor's window and raises its Load once. The
                // editor is then initialized before any Add*Data event from this form reaches it,
                // without being left on screen.
                DigChannelInfo.Show();
                DigChannelInfo.Hide();
                AnaChannelInfo.Show();
                AnaChannelInfo.Hide();
                zonelistForm.Show();
                zonelistForm.Hide();
            }
            else if (WriteData.language == "Russian")
            {
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("Цифровые каналы");
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("Аналоговые каналы");
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("Зоны");
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[2].Text = "Настройка оповещений";
                DigChannelInfo.Show();
                DigChannelInfo.Hide();
                AnaChannelInfo.Show();
                AnaChannelInfo.Hide();
                zonelistForm.Show();
                zonelistForm.Hide();
            }
            else
            {
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("数字信道");
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("模拟信道");
                this.treeView1.Nodes[0].Nodes[chNode].Nodes.Add("区域设置");
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[2].Text = "提示音";
                DigChannelInfo.Show();
                DigChannelInfo.Hide();
                AnaChannelInfo.Show();
                AnaChannelInfo.Hide();
                zonelistForm.Show();
                zonelistForm.Hide();
            }
            // LoneWork is added as the fourth child of the settings node, and the next two lines
            // assume it lands at index 3. The debugOut removal below later moves it to index 1.
            if (WriteData.LoneWorkVisible == "OPEN")
            {
                if (WriteData.language == "English")
                {
                    treeView1.Nodes[0].Nodes[setNode].Nodes.Add("LoneWork");
                }
                else if (WriteData.language == "Russian")
                {
                    treeView1.Nodes[0].Nodes[setNode].Nodes.Add("Работа в одиночку");
                }
                else
                {
                    treeView1.Nodes[0].Nodes[setNode].Nodes.Add("单独工作");
                }
                treeView1.Nodes[0].Nodes[setNode].Nodes[3].ImageIndex = 19;
                treeView1.Nodes[0].Nodes[setNode].Nodes[3].SelectedImageIndex = 19;
            }

            frm10.Show();
            frm10.Hide();
            channelInfoForm.Show();
            channelInfoForm.Hide();
            frm3.Show();
            frm3.Hide();
            frm12.Show();
            frm12.Hide();
            // frm2 is the only editor shown here and left open.
            frm2.Show();
            //信息初始化
            //连接请求
            WriteData.psConnectReq.msgHead.len = 16;
            WriteData.psConnectReq.msgHead.msgID = 4495;
            WriteData.psConnectReq.msgHead.msgLen = 4;
            WriteData.psConnectReq.connect = 119932710;
            // The byte form is taken here, once, after the header and connect fields are set. Any
            // field must be assigned before this call to appear in PCSPConnectReq.
            WriteData.PCSPConnectReq = StructureToByteArray(WriteData.psConnectReq);

            //信道控制请求
            WriteData.psWTCCReq.msgHead.len = 400;
            WriteData.psWTCCReq.msgHead.msgID = 4524;
            WriteData.psWTCCReq.msgHead.msgLen = 388;
            // All 64 gSYSCC entries are flagged valid with 0x01 before each gets its colorCode, so
            // the array must hold at least 64 elements.
            for (int i = 0; i < 64; i++)
            {
                WriteData.psWTCCReq.gSYSCC[i].CcValid = 0x01;//代表有效
            }

            WriteData.psWTCCReq.gSYSCC[0].colorCode = 5726071;
            WriteData.psWTCCReq.gSYSCC[1].colorCode = 5731703;
            WriteData.psWTCCReq.gSYSCC[2].colorCode = 5758325;
            WriteData.psWTCCReq.gSYSCC[3].colorCode = 5764981;
            WriteData.psWTCCReq.gSYSCC[4].colorCode = 5592957;
            WriteData.psWTCCReq.gSYSCC[5].colorCode = 5602685;
            WriteData.psWTCCReq.gSYSCC[6].colorCode = 5625215;
            WriteData.psWTCCReq.gSYSCC[7].colorCode = 5635967;
            WriteData.psWTCCReq.gSYSCC[8].colorCode = 6247775;
            WriteData.psWTCCReq.gSYSCC[9].colorCode = 6258527;
            WriteData.psWTCCReq.gSYSCC[10].colorCode = 6281053;
            WriteData.psWTCCReq.gSYSCC[11].colorCode = 6290781;
            WriteData.psWTCCReq.gSYSCC[12].colorCode = 6118741;
            WriteData.psWTCCReq.gSYSCC[13].colorCode = 6125397;
            WriteData.psWTCCReq.gSYSCC[14].colorCode = 6152023;
            WriteData.psWTCCReq.gSYSCC[15].colorCode = 6157655;
            WriteData.psWTCCReq.gSYSCC[16].colorCode = 7822807;
            WriteData.psWTCCReq.gSYSCC[17].colorCode = 7829463;
            WriteData.psWTCCReq.gSYSCC[18].colorCode = 7856085;
            WriteData.psWTCCReq.gSYSCC[19].colorCode = 7861717;
            WriteData.psWTCCReq.gSYSCC[20].colorCode = 7689693;
            WriteData.psWTCCReq.gSYSCC[21].colorCode = 7700445;
            WriteData.psWTCCReq.gSYSCC[22].colorCode = 7722975;
            WriteData.psWTCCReq.gSYSCC[23].colorCode = 7732703;
            WriteData.psWTCCReq.gSYSCC[24].colorCode = 8345599;
            WriteData.psWTCCReq.gSYSCC[25].colorCode = 8355327;
            WriteData.psWTCCReq.gSYSCC[26].colorCode = 8377853;
            WriteData.psWTCCReq.gSYSCC[27].colorCode = 8388605;
            WriteData.psWTCCReq.gSYSCC[28].colorCode = 8216565;
            WriteData.psWTCCReq.gSYSCC[29].colorCode = 8222197;
            WriteData.psWTCCReq.gSYSCC[30].colorCode = 8248823;
            WriteData.psWTCCReq.gSYSCC[31].colorCode = 8255479;
            WriteData.psWTCCReq.gSYSCC[32].colorCode = 14112247;
            WriteData.psWTCCReq.gSYSCC[33].colorCode = 14122999;
            WriteData.psWTCCReq.gSYSCC[34].colorCode = 14145525;
            WriteData.psWTCCReq.gSYSCC[35].colorCode = 14155253;
            WriteData.psWTCCReq.gSYSCC[36].colorCode = 13983229;
            WriteData.psWTCCReq.gSYSCC[37].colorCode = 13989885;
            WriteData.psWTCCReq.gSYSCC[38].colorCode = 14016511;
            WriteData.psWTCCReq.gSYSCC[39].colorCode = 14022143;
            WriteData.psWTCCReq.gSYSCC[40].colorCode = 14639071;
            WriteData.psWTCCReq.gSYSCC[41].colorCode = 14644703;
            WriteData.psWTCCReq.gSYSCC[42].colorCode = 14671325;
            WriteData.psWTCCReq.gSYSCC[43].colorCode = 14677981;
            WriteData.psWTCCReq.gSYSCC[44].colorCode = 14505941;
            WriteData.psWTCCReq.gSYSCC[45].colorCode = 14515669;
            WriteData.psWTCCReq.gSYSCC[46].colorCode = 14538199;
            WriteData.psWTCCReq.gSYSCC[47].colorCode = 14548951;
            WriteData.psWTCCReq.gSYSCC[48].colorCode = 16209751;
            WriteData.psWTCCReq.gSYSCC[49].colorCode = 16219479;
            WriteData.psWTCCReq.gSYSCC[50].colorCode = 16242005;
            WriteData.psWTCCReq.gSYSCC[51].colorCode = 16252757;
            WriteData.psWTCCReq.gSYSCC[52].colorCode = 16080733;
            WriteData.psWTCCReq.gSYSCC[53].colorCode = 16086365;
            WriteData.psWTCCReq.gSYSCC[54].colorCode = 16112991;
            WriteData.psWTCCReq.gSYSCC[55].colorCode = 16119647;
            WriteData.psWTCCReq.gSYSCC[56].colorCode = 16735615;
            WriteData.psWTCCReq.gSYSCC[57].colorCode = 16742271;
            WriteData.psWTCCReq.gSYSCC[58].colorCode = 16768893;
            WriteData.psWTCCReq.gSYSCC[59].colorCode = 16774525;
            WriteData.psWTCCReq.gSYSCC[60].colorCode = 16602485;
            WriteData.psWTCCReq.gSYSCC[61].colorCode = 16613237;
            WriteData.psWTCCReq.gSYSCC[62].colorCode = 16635767;
            WriteData.psWTCCReq.gSYSCC[63].colorCode = 16645495;

            //按键请求
            WriteData.psKeyReq.msgHead.len = 14;
            WriteData.psKeyReq.msgHead.msgLen = 2;
            WriteData.psKeyReq.msgHead.msgID = 4497;

            //快捷键设置
            WriteData.psUpDateKey.msgHead.len = 24;
            WriteData.psUpDateKey.msgHead.msgLen = 12;
            WriteData.psUpDateKey.msgHead.msgID = 4499;

            //写区域信息
            WriteData.psWTZoneReq.msgHead.len = 592;
            WriteData.psWTZoneReq.msgHead.msgLen = 580;
            WriteData.psWTZoneReq.msgHead.msgID = 4505;
            // Only some templates set receiverMID, senderMID and msgType here. Zone, version,
            // effect and disconnect use 0x300, 0x2b00 and 0x02, while connect, channel control,
            // key, text and read requests leave those fields as they are.
            WriteData.psWTZoneReq.msgHead.receiverMID = 0x300;
            WriteData.psWTZoneReq.msgHead.senderMID = 0x2b00;
            WriteData.psWTZoneReq.msgHead.msgType = 0x02;
            //写TEXT内容
            WriteData.psWTTextReq.msgHead.len = 3256;
            WriteData.psWTTextReq.msgHead.msgID = 4511;
            WriteData.psWTTextReq.msgHead.msgLen = 3244;
            WriteData.psWTTextReq.text[0].Textnum = 1;
            // "hello" is padded with the character '0', not '\0', to 8 * 20 = 160 characters,
            // which gives 320 bytes of UTF-16 content. Textlen counts only the five real
            // characters, 5 * 2 = 10 bytes.
            WriteData.psWTTextReq.text[0].Textcontent = Encoding.Unicode.GetBytes("hello".PadRight(8 * 20, '0'));//hello的unicode编码
            WriteData.psWTTextReq.text[0].Textlen = (byte)("hello".Length * 2);

            //读请求原始化
            WriteData.psReadReq.msgHead.len = 20;
            WriteData.psReadReq.msgHead.msgID = 4513;
            WriteData.psReadReq.msgHead.msgLen = 8;

            // Unlike the other templates, this one also sets the head marker and the tail fields,
            // with crc preset to 0xffff and tail 0xaa55, plus Freqscope 0x03.
            WriteData.psWTVERReq.msgHead.head = 0x5f5f;
            WriteData.psWTVERReq.msgHead.len = 74;
            WriteData.psWTVERReq.msgHead.receiverMID = 0x300;
            WriteData.psWTVERReq.msgHead.senderMID = 0x2b00;
            WriteData.psWTVERReq.msgHead.msgType = 0x02;
            WriteData.psWTVERReq.msgHead.msgID = 4503;
            WriteData.psWTVERReq.msgHead.msgLen = 62;
            WriteData.psWTVERReq.Freqscope = 0x03;
            WriteData.psWTVERReq.msgTail.crc = 0xffff;
            WriteData.psWTVERReq.msgTail.tail = 0xaa55;

            WriteData.psEffectReq.msgHead.receiverMID = 0x300;
            WriteData.psEffectReq.msgHead.senderMID = 0x2b00;
            WriteData.psEffectReq.msgHead.msgType = 0x02;
            WriteData.psEffectReq.msgHead.msgID = 0x1195;
            WriteData.psEffectReq.msgHead.len = 18;
            WriteData.psEffectReq.msgHead.msgLen = 6;
            // The same Reset value 0x12201220 is used again by pcEffectReq below.
            WriteData.psEffectReq.Reset = (uint)0x12201220;//生效

            WriteData.pcDisconnectReq.msgHead.receiverMID = 0x300;
            WriteData.pcDisconnectReq.msgHead.senderMID = 0x2b00;
            WriteData.pcDisconnectReq.msgHead.msgType = 0x02;
            // pcDisconnectReq and pcEffectReq share msgID 0x1158 (4440) and the 18/6 lengths. They
            // differ in their payload fields: DisconnectFlag, Opt and Reset 0x01 here, and Reset
            // 0x12201220 in the effect request.
            WriteData.pcDisconnectReq.msgHead.msgID = 0x1158;
            WriteData.pcDisconnectReq.msgHead.len = 18;
            WriteData.pcDisconnectReq.msgHead.msgLen = 6;
            WriteData.pcDisconnectReq.DisconnectFlag = 0x5ff50aa0;
            WriteData.pcDisconnectReq.Opt = 0x00;//操作为00
            WriteData.pcDisconnectReq.Reset = 0x01;//设备复位为01

            WriteData.pcEffectReq.msgHead.receiverMID = 0x300;
            WriteData.pcEffectReq.msgHead.senderMID = 0x2b00;
            WriteData.pcEffectReq.msgHead.msgType = 0x02;
            WriteData.pcEffectReq.msgHead.msgID = 0x1158;
            WriteData.pcEffectReq.msgHead.len = 18;
            WriteData.pcEffectReq.msgHead.msgLen = 6;
            WriteData.pcEffectReq.Reset = (uint)0x12201220;//生效

            if (WriteData.language == "English")
            {
                NodeStr = "digital intercom";
            }
            else if (WriteData.language == "Russian")
            {
                NodeStr = "цифровой домофон";
            }
            else
            {
                NodeStr = "数字对讲机";
            }
            // This replaces the root text set in the language block above, so it is the root label
            // the user sees.
            this.treeView1.Nodes[0].Text = NodeStr;
            // With debugOut at 0, child 2 of the settings node is removed before child 1, so index
            // 1 still refers to the original second child when it goes. After removing root child
            // 5, the children that followed it move down by one index.
            if (WriteData.debugOut == 0)
            {
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[2].Remove();
                this.treeView1.Nodes[0].Nodes[setNode].Nodes[1].Remove();
                this.treeView1.Nodes[0].Nodes[5].Remove();
            }
            #endregion
        }
        #endregion
        #endregion
        #region/*节点操作相关函数*/
        #region shurudian
        /// <summary>
        /// Counts slots whose ChType is 2. The starting 16 is always replaced by maxChannelNum, so
        /// every count walks maxChannelNum slots and WriteData.channels must hold at least that
        /// many, or indexing throws. For example, ChType values {1, 2, 2, 0, ...} give 2 here and 1
        /// from DigchannelC.
        /// </summary>
        public static int AnachannelC()//计算模拟信道个数
        {
            int maxNum = 16;
            {
                maxNum = maxChannelNum;
            }
            int num = 0;
            for (int i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    num++;
                }
            }
            return num;
        }
        /// <summary>
        /// Same walk as AnachannelC, counting ChType 1. DigPrichannelC and AnaPrichannelC below
        /// count ChType 3 and 4 the same way.
        /// </summary>
        public static int DigchannelC()//计算数字信道个数
        {
            int maxNum = 16;
            {
                maxNum = maxChannelNum;
            }
            int num = 0;
            for (int i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChType == 1)
                {
                    num++;
                }
            }
            return num;
        }
        /// <summary>
        /// 计算数字混合信道个数
        /// </summary>
        /// <returns></returns>
        public static int DigPrichannelC()
        {
            int maxNum = 16;
            {
                maxNum = maxChannelNum;
            }
            int num = 0;
            for (int i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChType == 3)
                {
                    num++;
                }
            }
            return num;
        }
        /// <summary>
        /// 计算模拟混合信道个数
        /// </summary>
        /// <returns></returns>
        public static int AnaPrichannelC()
        {
            int maxNum = 16;
            {
                maxNum = maxChannelNum;
            }
            int num = 0;
            for (int i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChType == 4)
                {
                    num++;
                }
            }
            return num;
        }
        /// <summary>
        /// Counts every one of the 32 group lists whose GroupListNum is not zero, even after a zero
        /// entry. FlushGroupNodes, by contrast, stops at the first zero. With numbers {1, 2, 0, 4}
        /// this returns 3, while the tree shows 2 lists.
        /// </summary>
        private int GrouplistsC()//计算群组个数
        {
            int num = 0;
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.groupLists[i].GroupListNum != 0)
                {
                    num++;
                }
            }
            return num;
        }
        #endregion
        #region 刷新节点
        /// <summary>
        /// 将RX群组列表显示在节点里
        /// </summary>
        public void FlushGroupNodes()
        {

            this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Clear();
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.groupLists[i].GroupListNum == 0)
                {
                    break;
                }

                // Each name is normalized in WriteData: decoded as UTF-16, trailing '\0' removed,
                // then padded back with '\0' to 8 characters (16 bytes). "Grp" becomes "Grp"
                // followed by five '\0'. PadRight never shortens, so a name longer than 8
                // characters keeps its length.
                string a = Encoding.Unicode.GetString(WriteData.groupLists[i].GroupListName).TrimEnd('\0');//FM：去除解析后字符串后的多余的'\0'字符
                WriteData.groupLists[i].GroupListName = Encoding.Unicode.GetBytes(a.PadRight(8, '\0'));
                // Because the list was cleared first and one node is added per pass, Count equals
                // i on each pass, so this branch adds the node and the next line sets its text.
                if (this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Count <= i)
                {
                    this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Add(Encoding.Unicode.GetString(WriteData.groupLists[i].GroupListName));
                }
                this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[i].Text = Encoding.Unicode.GetString(WriteData.groupLists[i].GroupListName);
            }
            GrouplistsC();
        }


        /// <summary>
        /// 将扫描列表显示到节点中
        /// </summary>
        public void FlushScanlistNodes()
        {
            this.treeView1.Nodes[0].Nodes[4].Nodes.Clear();
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.scanlist2_210[i].ScanListNum == 0)
                {
                    break;
                }
                                            
                string a=Encoding.Unicode.GetString(WriteData.scanlist2_210[i].ScanListName).TrimEnd('\0');//FM：去除解析后字符串后的多余的'\0'字符
                WriteData.scanlist2_210[i].ScanListName = Encoding.Unicode.GetBytes(a.PadRight(8, '\0'));
                if (this.treeView1.Nodes[0].Nodes[4].Nodes.Count<=i)
                {
                    this.treeView1.Nodes[0].Nodes[4].Nodes.Add(Encoding.Unicode.GetString(WriteData.scanlist2_210[i].ScanListName));
                }
                else
                {
                    this.treeView1.Nodes[0].Nodes[4].Nodes.Clear();
                    this.treeView1.Nodes[0].Nodes[4].Nodes.Add(Encoding.Unicode.GetString(WriteData.scanlist2_210[i].ScanListName));
                    this.treeView1.Nodes[0].Nodes[4].Nodes[0].ImageIndex = 14;
                    this.treeView1.Nodes[0].Nodes[4].Nodes[0].SelectedImageIndex = 14;
                }
            }
            // Every scan node gets image 14. SelectedImageIndex is not set in this loop.
            for (int i = 0; i < this.treeView1.Nodes[0].Nodes[4].Nodes.Count; i++)
            {
                this.treeView1.Nodes[0].Nodes[4].Nodes[i].ImageIndex = 14;
            }
        }
        /// <summary>
        /// 将区域信息显示到节点里
        /// </summary>
        public void FlushZoneNodes()
        {
            this.treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes.Clear();
            for (int i = 0; i < 16; i++)
            {
                if (WriteData.zones[i].ZoneNum == 0)
                {
                    break;
                }
                String zoneName = "";
                zoneName = Encoding.Unicode.GetString(WriteData.zones[i].ZoneName).TrimEnd('\0');//FM：去除解析后字符串后的多余的'\0'字符
                if (this.treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes.Count <= i)
                {
                    this.treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes.Add(zoneName);
                }
                else
                {
                    this.treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes.Clear();
                    this.treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes.Add(zoneName);
                }
            }

        }
        #endregion
        #endregion
    }
}
