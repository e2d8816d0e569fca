/*
 * Edits one analog channel record in the shared WriteData.channels table, the one at index
 * WriteData.actchn, through a WinForms dialog. reloadData2Form copies that record into the
 * controls, and each control's change handler writes its value straight back into the same record,
 * so there is no separate save step. Adding and deleting work on the table packed from the front:
 * deleting renumbers scan lists and zones, and both paths call modifyfreqevent. The navigation
 * buttons move actchn among slots whose ChType is 2. Frequencies are stored in Hz, shown in MHz
 * and checked against limits chosen by WriteData.sysInfo.FreqScope; closing only hides the form,
 * which is refilled each time it is activated.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Drawing;


namespace IntercomProgramSoft
{
    public partial class DMRAnaChannelInfo : Form
    {
        /// <summary>
        /// Windows profile API for the INI file. Of the two imports, only the reader is called in
        /// this class.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// Copies the value of key in section into retVal, or def when the key or the file is
        /// missing; size is the buffer length in characters.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        //delegate add
        public delegate void EventHandler();
        /// <summary>
        /// The event itself is never raised here. AddChannelButton_ANA only checks that a handler
        /// is attached before it builds the new record.
        /// </summary>
        public event EventHandler addANAChannelBtnClick;
        /// <summary>
        /// Used the same way by delChannelButton_Click: an attached handler is the condition for
        /// deleting, and the event is not raised.
        /// </summary>
        public event EventHandler delANAChannelBtnClick;
        /// <summary>
        /// Called directly after an add, a delete, a name edit and the hidden refresh button.
        /// ChnameTextBox_Leave and delChannelButton_Click call it outside any try, so a handler
        /// must be attached before those paths run.
        /// </summary>
        public event EventHandler modifyfreqevent;

        /// <summary>
        /// The INI file beside the executable. The constructor reads the model, the language and
        /// the answer-condition switch from it.
        /// </summary>
        string FileName = AppDomain.CurrentDomain.BaseDirectory + "data.ini";
        /// <summary>
        /// One buffer is reused for every GetPrivateProfileString call, so each result is read with
        /// ToString before the next call overwrites it.
        /// </summary>
        StringBuilder temp = new StringBuilder(255);
        // The scan-list place (1-based, 0 = none) that each item of ScanlistcomboBox stands for.
        int[] scanListOfItem = new int[33];
        /// <summary>
        /// Builds the fixed item lists with their Chinese texts; DMRAnaChannelInfo_Load later
        /// replaces them for English or Russian in the same order. The model and the language are
        /// read from the INI with the current WriteData values as defaults, so both are settled
        /// before Load and before any reload tests them.
        /// </summary>
        public DMRAnaChannelInfo()
        {
            InitializeComponent();
            byte sendvalue = 24;
            getvaluereq(sendvalue);
            sendvalue = 0x4B;
            getvaluereq(sendvalue);

            //读取 intercom module model
            GetPrivateProfileString("IntercomInfo", "IntercomModel", WriteData.IntercomModel, temp, 256, FileName);
            // The INI value, or the earlier WriteData.IntercomModel when the key is missing,
            // replaces the global. Every model test in this class reads this value.
            WriteData.IntercomModel = temp.ToString();
            //读取 language
            GetPrivateProfileString("Setup", "Language", WriteData.language, temp, 256, FileName);
            // The language read here selects the texts in Load, in the scan-list "none" item, in
            // the default channel names and in the messages.
            WriteData.language = temp.ToString();

            FormBorderStyle = FormBorderStyle.FixedSingle;
            label3.Visible = true;
            ScanlistcomboBox.Visible = true;
            // The navigation buttons start disabled. reloadData2Form enables them according to
            // where actchn sits among the analog channels.
            button3.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = false;
            button6.Enabled = false;
            VoxCheckBox.Visible = false;
            TalkAroundCheckBox.Enabled = false;
            // There are three mode items, and reloadData2Form picks one by ChMode, so ChMode must
            // stay in the range 0 to 2.
            ModeComboBox.Items.Add("直通模式");
            ModeComboBox.Items.Add("中转模式");
            ModeComboBox.Items.Add("中转脱网模式");
            TalkAroundCheckBox.Visible = false;
            // Item 0 stands for ChInterval 1 and item 1 for every other value, both when reading
            // in reloadData2Form and when writing in IntervalComboBox_SelectionChangeCommitted.
            IntervalComboBox.Items.Add("12.5 KHz");
            IntervalComboBox.Items.Add("25 KHz");
            IntervalComboBox.SelectedIndex = 1;
            // ChTailPhase is the index into these two items, so a stored 0 shows 120 and a stored
            // 1 shows 180.
            TailPhaseComboBox.Items.Add("120");
            TailPhaseComboBox.Items.Add("180");
            // The item index is stored as ChTxSignalType and compared with the TypeDefine values
            // AVAILABLE_NONE, AVAILABLE_CTCSS, AVAILABLE_CDCSS and AVAILABLE_INV_CDCSS, so this
            // order is part of the stored data.
            TxAnaSignalTypeComboBox.Items.Add("无");
            TxAnaSignalTypeComboBox.Items.Add("CTCSS频率");
            TxAnaSignalTypeComboBox.Items.Add("DCS序号");
            TxAnaSignalTypeComboBox.Items.Add("反向DCS序号");
            RxAnaSignalTypeComboBox.Items.Add("无");
            RxAnaSignalTypeComboBox.Items.Add("CTCSS频率");
            RxAnaSignalTypeComboBox.Items.Add("DCS序号");
            RxAnaSignalTypeComboBox.Items.Add("反向DCS序号");
            // ChPolite is the index into these two items, and ChTxPower is the index into the two
            // power items below.
            PoliteComboBox.Items.Add("允许发射");
            PoliteComboBox.Items.Add("信道空闲");
            PowerlevelComboBox.Items.Add("低功率");
            PowerlevelComboBox.Items.Add("高功率");
            // The answer-condition label and box stay hidden unless the INI value equals the
            // marker string; the designer hides both as well.
            GetPrivateProfileString("ChDcdmVisible", "ChDcdm", WriteData.ChDcdm, temp, 256, FileName);
            WriteData.ChDcdm = temp.ToString();
            if (WriteData.ChDcdm != "CHDCDM")
            {
                label16.Visible = false;
                comboBox2.Visible = false;
            }
            checkBox1.Visible = false;
            // The lone-work box appears only when WriteData.LoneWorkVisible is exactly "OPEN".
            if (WriteData.LoneWorkVisible == "OPEN")
            {
                checkBox1.Visible = true;
            }
            // For these model strings only the label text changes; the two interval items stay the
            // same.
            if ((WriteData.IntercomModel == "D480") || (WriteData.IntercomModel == "D481") || (WriteData.IntercomModel == "CP396")||(WriteData.IntercomModel == "N9D"))//带宽选择
            {
                label17.Text = "带宽选择(KHz)";
            }
            if (WriteData.IntercomModel == "F615")
            {
                TxTailCheckBox.Visible = true;
                label19.Visible = true;
                TailPhaseComboBox.Visible = true;
            }

            SetDefaultCulture(CultureInfo.InvariantCulture);//decimal point decode
        }
        public  void getvaluereq(byte value)
        {
            if (value != 0)//0 not equal 
            {
                if (value >= 0x01 && value <= 0x33)//1-51
                {
                }
            }
        }
        /// <summary>
        /// Writes the culture into the private static default-culture fields of CultureInfo through
        /// reflection. Two sets of field names are tried in separate try blocks and every failure
        /// is swallowed. A runtime that has only one of the sets still gets that one, and a runtime
        /// with neither is left unchanged.
        /// </summary>
        private static void SetDefaultCulture(CultureInfo culture)
        {
            Type type = typeof(CultureInfo);
            try
            {
                type.InvokeMember("s_userDefaultCulture",
                                    BindingFlags.SetField |
                                    BindingFlags.NonPublic | BindingFlags.Static, null,
                                    culture, new object[] { culture });

                type.InvokeMember("s_userDefaultUICulture",
                                    BindingFlags.SetField |
                                    BindingFlags.NonPublic | BindingFlags.Static, null,
                                    culture, new object[] { culture });
            }
            catch
            {
            }
            try
            {
                type.InvokeMember("m_userDefaultCulture",
                                    BindingFlags.SetField |
                                    BindingFlags.NonPublic | BindingFlags.Static, null,
                                    culture, new object[] { culture });
                type.InvokeMember("m_userDefaultUICulture",
                                    BindingFlags.SetField |
                                    BindingFlags.NonPublic | BindingFlags.Static, null,
                                    culture, new object[] { culture });

            }
            catch
            {
            }
        }

        private void DMRAnaChannelInfo_Load(object sender, EventArgs e)
        {
            // Only "English" and "Russian" change the texts; any other value keeps the
            // constructor's Chinese texts. Each list is cleared and refilled in the same order, so
            // indexes already stored in the channel records keep their meaning.
            if (WriteData.language == "English" )
            {
                TxAnaSignalTypeComboBox.Items.Clear();
                TxAnaSignalTypeComboBox.Items.Add("None");
                TxAnaSignalTypeComboBox.Items.Add("CTCSS Freq");
                TxAnaSignalTypeComboBox.Items.Add("DCS No.");
                TxAnaSignalTypeComboBox.Items.Add("Reverse DCS No.");
                RxAnaSignalTypeComboBox.Items.Clear();
                RxAnaSignalTypeComboBox.Items.Add("None");
                RxAnaSignalTypeComboBox.Items.Add("CTCSS Freq");
                RxAnaSignalTypeComboBox.Items.Add("DCS No.");
                RxAnaSignalTypeComboBox.Items.Add("Reverse DCS No.");
                PoliteComboBox.Items.Clear();
                PoliteComboBox.Items.Add("Allow launch");
                PoliteComboBox.Items.Add("Channel free");
                PowerlevelComboBox.Items.Clear();
                PowerlevelComboBox.Items.Add("Low power");
                PowerlevelComboBox.Items.Add("High power");

                checkBox1.Text = "LoneWork";


                label9.Text = "Channel name";
                label3.Text = "ScanList";

                label16.Text = "Answer term";
                comboBox2.Items.Clear();
                comboBox2.Items.Add("always call");
                comboBox2.Items.Add("normal answer");

                TxAuthortyCheckBox.Text = "Only Rx";

                label17.Text = "Band width(Khz)";


                label19.Text = "CTCSS Tail Elimination(Radians)";
                TxTailCheckBox.Text = "Tail cancellation";

                AutoScanCheckBox.Text = "Auto Scan";

                label15.Text = "Offset[MHz]";

                RxGroupBox.Text = "RX";
                TxGroupBox.Text = "TX";

                AddChannelButton.Text = "Add Channel";
                delChannelButton.Text = "Del Channel";

                label7.Text = "TX Freq[MHz]";
                label8.Text = "RX Freq[MHz]";
                label13.Text = "Rx CT/CD Type";
                label14.Text = "Tx CT/CD Type";
                label2.Text = "Rx CT/CD No.";
                label12.Text = "Tx CT/CD No.";
                label21.Text = "Polite way";
                label4.Text = "Transmit power";
                label11.Text = "Timeout timer";
                label10.Text = "Timeout pre-alert";
                label6.Text = "Timeout re-key";
                label1.Text = "Timeout reset";
            }
            else if (WriteData.language == "Russian")
            {
                // The Russian branch also moves several labels to new absolute positions, besides
                // changing their texts.
                TxAnaSignalTypeComboBox.Items.Clear();
                TxAnaSignalTypeComboBox.Items.Add("Отсутствует");

                TxAnaSignalTypeComboBox.Items.Add("Частота CTCSS");
                TxAnaSignalTypeComboBox.Items.Add("DCS №");
                TxAnaSignalTypeComboBox.Items.Add("Обратный DCS №");
                RxAnaSignalTypeComboBox.Items.Clear();
                RxAnaSignalTypeComboBox.Items.Add("Отсутствует");

                RxAnaSignalTypeComboBox.Items.Add("Частота CTCSS");
                RxAnaSignalTypeComboBox.Items.Add("DCS №");
                RxAnaSignalTypeComboBox.Items.Add("Обратный DCS №");
                PoliteComboBox.Items.Clear();
                PoliteComboBox.Items.Add("Разрешено всегда");
                PoliteComboBox.Items.Add("Свободный канал");
                PowerlevelComboBox.Items.Clear();
                PowerlevelComboBox.Items.Add("Низкая мощность");
                PowerlevelComboBox.Items.Add("Высокая мощность");

                checkBox1.Text = "\u00A0Работа в одиночку\u00A0";

                label9.Text = "Название канала";
                label9.Location = new System.Drawing.Point(70, 18);
                label3.Text = "Список сканирования";
                label3.Location = new System.Drawing.Point(40, 53);
                comboBox2.Items.Clear();
                comboBox2.Items.Add("always call");
                comboBox2.Items.Add("normal answer");

                TxAuthortyCheckBox.Text = "Только прием";

                label17.Text = "Полоса пропускания (кГц)";
                label17.Location = new System.Drawing.Point(520, 32);

                label19.Text = "CTCSS Tail Elimination(Radians)";
                TxTailCheckBox.Text = "Tail cancellation";

                AutoScanCheckBox.Text = "Автоматическое сканирование";

                label15.Text = "Смещение (МГц)";
                label15.Location = new System.Drawing.Point(405, 143);

                RxGroupBox.Text = "RX";
                TxGroupBox.Text = "TX";

                AddChannelButton.Text = "Добавить канал\u00A0";
                delChannelButton.Text = "Удалить канал\u00A0";

                label7.Text = "Частота TX (МГц)";
                label7.Location = new System.Drawing.Point(75, 29);

                label14.Text = "Тип Tx CT/CD";
                label14.Location = new System.Drawing.Point(95, 64);

                label8.Text = "Частота RX (МГц)";

                label13.Text = "Тип Rx CT/CD";
                label13.Location = new System.Drawing.Point(65, 82);

                label2.Text = "Номер Rx CT/CD";
                label2.Location = new System.Drawing.Point(50, 144);

                label12.Text = "Номер Tx CT/CD";

                label21.Text = "Критерий передачи";

                label4.Text = "Мощность передачи";

                label11.Text = "Таймер тайм-аута";
                label11.Location = new System.Drawing.Point(65, 237);
                label10.Text = "Предупреждение о тайм-ауте";
                label10.Location = new System.Drawing.Point(25, 272);
                label6.Text = "Повторный ввод тайм-аута";

                label1.Text = "Сброс тайм-аута";
                label1.Location = new System.Drawing.Point(65, 343);
            }
        }

        /// <summary>
        /// Runs whenever the form gets focus. An empty current slot (ChNum 0) hides the form;
        /// otherwise the controls are refilled from WriteData, so changes made elsewhere appear
        /// here.
        /// </summary>
        private void DMRAnaChannelInfo_Activated(object sender, EventArgs e)
        {
            if (WriteData.channels[WriteData.actchn].ChNum == 0)
            {
                this.Hide();
                return; ;
            }
            reloadData2Form();
        }

        /// <summary>
        /// Returns the default frequency in Hz for the configured band. New channels and cleared
        /// slots start on it. Example: FreqScope 2 gives 350125000, shown as 350.125000 MHz. Scope
        /// values not listed fall back to 400125000.
        /// </summary>
        private UInt32 getResonFreq()
        {
            UInt32 resonableFreq = 400125000;
            // Scopes 1, 3 and 4 also test the model string to choose the start; the other scopes
            // depend only on FreqScope.
            if (WriteData.sysInfo.FreqScope == 0x01)
            {
                if (WriteData.IntercomModel == "DM181")
                {
                    resonableFreq = 137125000;
                }
                else
                {
                    resonableFreq = 136125000;
                }
            }
            else if (WriteData.sysInfo.FreqScope == 0x02)
            {
                resonableFreq = 350125000;
            }
            else if (WriteData.sysInfo.FreqScope == 0x03)
            {
                if (WriteData.IntercomModel == "P3688")
                {
                    resonableFreq = 403125000;//valid start freq
                }
                else
                {
                    resonableFreq = 400125000;
                }
            }
            else if (WriteData.sysInfo.FreqScope == 0x04)
            {
                if ((WriteData.IntercomModel == "D430") || (WriteData.IntercomModel == "XiR C1200") || (WriteData.IntercomModel == "C1200"))//valid start freq
                {
                    resonableFreq = 403125000;
                }
                else
                {
                    resonableFreq = 400125000;
                }
            }
            else if (WriteData.sysInfo.FreqScope == 0x05)
            {
                resonableFreq = 400125000;
            }
            else if (WriteData.sysInfo.FreqScope == 0x06)
            {
                resonableFreq = 320125000;

            }
            else if (WriteData.sysInfo.FreqScope == 7)
            {
                resonableFreq = 350025000;
            }
            else if (WriteData.sysInfo.FreqScope == 8)
            {
                resonableFreq = 136125000;
            }
            else if (WriteData.sysInfo.FreqScope == 9)
            {
                resonableFreq = 150125000;
            }
            else if (WriteData.sysInfo.FreqScope == 10)
            {
                resonableFreq = 450125000;
            }
            else if (WriteData.sysInfo.FreqScope == 11)
            {
                resonableFreq = 740125000;
            }
            else if (WriteData.sysInfo.FreqScope == 12)
            {
                resonableFreq = 200125000;
            }
            else
            {
                resonableFreq = 400125000;
            }
            return resonableFreq;
        }

        /// <summary>
        /// ChRxSignal is 1-based, with 0 treated like 1. A stored 5 selects item 4, and both 0 and
        /// 1 select item 0. An index outside the current list, or an empty list, throws; the catch
        /// ignores it and leaves the box as it was.
        /// </summary>
        public void DisplayCurChRxAnaSignal()
        {
            int curRxAnaSignalIndex = WriteData.channels[WriteData.actchn].ChRxSignal;
            if (curRxAnaSignalIndex > 0)
            {
                curRxAnaSignalIndex--;
            }
            try
            {
                RxAnaSignalNumComboBox.Text = this.RxAnaSignalNumComboBox.Items[curRxAnaSignalIndex].ToString();
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Same as the receive version, but it reads ChTxSignal and sets the transmit code box.
        /// </summary>
        public void DisplayCurChTxAnaSignal()
        {
            int curTxAnaSignalIndex = WriteData.channels[WriteData.actchn].ChTxSignal;
            if (curTxAnaSignalIndex > 0)
            {
                curTxAnaSignalIndex--;
            }
            try
            {
                TxAnaSignalNumComboBox.Text = this.TxAnaSignalNumComboBox.Items[curTxAnaSignalIndex].ToString();
            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// RxAnaSignalType ComboBox发动变化时的响应函数，
        /// 更新Rx Ana Signal Num ComboBox所显示的内容，
        /// 得到用户更改的临时数据。
        /// </summary>
        /// <param name="RxAnaSignalTypeIndex">
        /// RxAnaSignalType comboBox当前选中项的index
        /// </param>
        /// <param name="curChannelIndex">
        /// 当前信道的index
        /// </param>
        private void changeRxAnaSignalType(int RxAnaSignalTypeIndex, int curChannelIndex)
        {
            // Rebuilds the code list for the chosen type: CTCSS tones for CTCSS, the DCS table for
            // both DCS and inverted DCS, and an empty, disabled list for NONE. The stored code is
            // then selected again.
            this.RxAnaSignalNumComboBox.Items.Clear();
            //"行路通话" 和 “回叫音” 的signal值为0
            //此时RxAnaSignalNumComboBox并不使用，做禁用处理
            this.RxAnaSignalNumComboBox.Enabled = (RxAnaSignalTypeIndex != (int)TypeDefine.AVAILABLE_NONE);
            {
                if (RxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_CTCSS)
                {
                    // Two model strings use the alternative tone and code tables. For every other
                    // model the standard tables are used.
                    if( WriteData.IntercomModel == "D640" || WriteData.IntercomModel == "D645")
                    {
                        for( int i = 0; i < WriteData.Korea_CTCSS.Length; i++ )
                        {
                            RxAnaSignalNumComboBox.Items.Add(WriteData.Korea_CTCSS[i].ToString());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < WriteData.CTCSS.Length; i++)
                        {
                            RxAnaSignalNumComboBox.Items.Add(WriteData.CTCSS[i].ToString());
                        }
                    }
                }
                else if ((RxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_CDCSS) || (RxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_INV_CDCSS))
                {
                    if (WriteData.IntercomModel == "D640" || WriteData.IntercomModel == "D645")
                    {
                        for (int i = 0; i < WriteData.Korea_CDCSS.Length; i++)
                        {
                            RxAnaSignalNumComboBox.Items.Add(WriteData.Korea_CDCSS[i].ToString());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < WriteData.CDCSS.Length; i++)
                        {
                            RxAnaSignalNumComboBox.Items.Add(WriteData.CDCSS[i].ToString());
                        }
                    }
                }
            }

            // Selects the stored code again after the rebuild. With NONE the list is empty, so
            // Items[0] throws and the catch leaves the box blank.
            int curRxAnaSignalIndex = WriteData.channels[WriteData.actchn].ChRxSignal;
            if (curRxAnaSignalIndex > 0)
            {
                curRxAnaSignalIndex--;
            }
            try
            {
                RxAnaSignalNumComboBox.Text = this.RxAnaSignalNumComboBox.Items[curRxAnaSignalIndex].ToString();
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// TxAnaSignalType ComboBox发动变化时的响应函数，
        /// 更新Tx Ana Signal Num ComboBox所显示的内容，
        /// 得到用户更改的临时数据。
        /// </summary>
        /// <param name="TxAnaSignalTypeIndex">
        /// TxAnaSignalType comboBox当前选中项的index
        /// </param>
        /// <param name="curChannelIndex">
        /// 当前信道的index
        /// </param>
        private void changeTxAnaSignalType(int TxAnaSignalTypeIndex, int curChannelIndex)
        {
            // Transmit twin of the receive rebuild. It fills TxAnaSignalNumComboBox and selects
            // the stored ChTxSignal.
            this.TxAnaSignalNumComboBox.Items.Clear();
            //"行路通话" 和 “回叫音” 的signal值为0
            //此时TxAnaSignalNumComboBox并不使用，做禁用处理
            this.TxAnaSignalNumComboBox.Enabled = (TxAnaSignalTypeIndex != (int)TypeDefine.AVAILABLE_NONE);
            {
                if (TxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_CTCSS)
                {
                    if (WriteData.IntercomModel == "D640" || WriteData.IntercomModel == "D645")
                    {
                        for (int i = 0; i < WriteData.Korea_CTCSS.Length; i++)
                        {
                            TxAnaSignalNumComboBox.Items.Add(WriteData.Korea_CTCSS[i].ToString());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < WriteData.CTCSS.Length; i++)
                        {
                            TxAnaSignalNumComboBox.Items.Add(WriteData.CTCSS[i].ToString());
                        }
                    }
                }
                else if ((TxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_CDCSS) || (TxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_INV_CDCSS))
                {
                    if (WriteData.IntercomModel == "D640" || WriteData.IntercomModel == "D645")
                    {
                        for (int i = 0; i < WriteData.Korea_CDCSS.Length; i++)
                        {
                            TxAnaSignalNumComboBox.Items.Add(WriteData.Korea_CDCSS[i].ToString());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < WriteData.CDCSS.Length; i++)
                        {
                            TxAnaSignalNumComboBox.Items.Add(WriteData.CDCSS[i].ToString());
                        }
                    }
                }
            }
            int curTxAnaSignalIndex = WriteData.channels[WriteData.actchn].ChTxSignal;
            if (curTxAnaSignalIndex > 0)
            {
                curTxAnaSignalIndex--;
            }
            try
            {
                TxAnaSignalNumComboBox.Text = this.TxAnaSignalNumComboBox.Items[curTxAnaSignalIndex].ToString();
            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// Copies every field of the record at actchn into the controls and sets which dependent
        /// controls are enabled. Setting Text, Value or Checked raises the matching changed
        /// handlers, and they write the shown value back into the record, so a value that falls
        /// back, such as a time out of range, is stored too. SelectionChangeCommitted handlers
        /// answer only user picks, so the signal lists are rebuilt by direct calls instead.
        /// </summary>
        public void reloadData2Form()
        {
            int curZoneChannelIndex = WriteData.actchn;

            try
            {
                // Names are kept as UTF-16 bytes padded with NUL characters; trimming the NULs
                // gives the text shown. A decoding error keeps the previous text.
                ChnameTextBox.Text = Encoding.Unicode.GetString(WriteData.channels[curZoneChannelIndex].ChName).TrimEnd('\0');
            }
            catch
            {
            }
            if (WriteData.actchn != 1)
            {
                delChannelButton.Enabled = true;
            }
            // ChSqlLevel 0 to 9 selects the matching digit item of the squelch box.
            comboBox3.Text = comboBox3.Items[(Int32)WriteData.channels[WriteData.actchn].ChSqlLevel].ToString();

            // The transmit settings can be edited only when ChTxAuthorty is 1. The receive-only
            // check box set further down shows the opposite state.
            TxGroupBox.Enabled = (WriteData.channels[curZoneChannelIndex].ChTxAuthorty == 1);
            // ChAnaSpeechEnhanceLevel selects one of the five designer items, and
            // ChDigPoliteInCall selects one of the two answer-condition items.
            comboBox1.Text = comboBox1.Items[(Int32)WriteData.channels[WriteData.actchn].ChAnaSpeechEnhanceLevel].ToString();
            comboBox2.Text = comboBox2.Items[(Int32)WriteData.channels[curZoneChannelIndex].ChDigPoliteInCall].ToString();


            //控制软件的标题，显示当前信道所在的信道索引和信道名称
            Int32 displayIndex = curZoneChannelIndex + 1;
            // The title shows the 1-based slot and the name, so slot 0 named A gives "[1]A".
            // WriteData.channelname, set next, is the name ChnameTextBox_Leave restores when it
            // rejects an edit.
            this.Text = "[" + displayIndex.ToString() +
                        "]" + this.ChnameTextBox.Text;

            //记录当前信道的名称
            WriteData.channelname = Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd('\0');

            //信道工作模式分中转和直通模式。 信道工作模式不配置时设置为通话直通模式
            TalkAroundCheckBox.Enabled = WriteData.channels[WriteData.actchn].ChMode != 0;

            // Item 0 is always the "none" entry in the current language. Later code compares with
            // Items[0].ToString() to tell that no scan list is chosen.
            ScanlistcomboBox.Items.Clear();
            if (WriteData.language == "English")
            {
                ScanlistcomboBox.Items.Add("none");

            }
            else if (WriteData.language == "Russian")
            {
                ScanlistcomboBox.Items.Add("Отсутствует");
            }
            else
            {
                ScanlistcomboBox.Items.Add("无");
            }
            // The scan-list table is packed; the first entry with ScanListNum 0 ends it. Lists
            // with no channels are left out of the box, so scanListOfItem keeps the list's position
            // plus one (0 for "none") that each item stands for.
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.scanlist2_210[i].ScanListNum == 0)
                {
                    break;
                }
                if (WriteData.scanlist2_210[i].ScanChnum > 0)
                {
                    // Example: lists at positions 0 and 2 have channels and position 1 has none.
                    // The items are then none, list 0 and list 2, and scanListOfItem begins 0, 1,
                    // 3. Entries past the item count can hold values from an earlier reload, so
                    // the lookup below searches only the first Items.Count entries.
                    scanListOfItem[ScanlistcomboBox.Items.Count] = i + 1;
                    ScanlistcomboBox.Items.Add(Encoding.Unicode.GetString(WriteData.scanlist2_210[i].ScanListName));
                }
            }
            //After the scan list is read, you need to check its validity
            try
            {
                // When no item stands for the stored scan list, the channel is reset to "none"
                // both here and in the data.
                ScanlistcomboBox.Text = ScanlistcomboBox.Items[Array.IndexOf(scanListOfItem, (int)WriteData.channels[WriteData.actchn].ChScanList, 0, ScanlistcomboBox.Items.Count)].ToString();
            }
            catch
            {
                // Array.IndexOf returns -1 when nothing matches, and Items[-1] throws into this
                // catch.
                WriteData.channels[WriteData.actchn].ChScanList = 0;
                ScanlistcomboBox.Text = ScanlistcomboBox.Items[0].ToString();
            }

            // ChMode selects the mode item. ChInterval 1 selects item 0 and any other value, 3
            // included, selects item 1.
            ModeComboBox.Text = ModeComboBox.Items[(Int32)WriteData.channels[curZoneChannelIndex].ChMode].ToString();
            if (WriteData.channels[curZoneChannelIndex].ChInterval == 1)
            {
                IntervalComboBox.Text = IntervalComboBox.Items[0].ToString();
            }
            else
            {
                IntervalComboBox.Text = IntervalComboBox.Items[1].ToString();
            }
            // ChTailPhase selects the phase item and ChTxTail sets the tail check box.
            TailPhaseComboBox.Text = TailPhaseComboBox.Items[(Int32)WriteData.channels[curZoneChannelIndex].ChTailPhase].ToString();
            TxTailCheckBox.Checked = (WriteData.channels[curZoneChannelIndex].ChTxTail == 1);

            TalkAroundCheckBox.Checked =  WriteData.channels[curZoneChannelIndex].ChTalkaround == 1;

            checkBox1.Checked = (WriteData.channels[WriteData.actchn].ChLoneWorked==1);

            AutoScanCheckBox.Checked = (WriteData.channels[curZoneChannelIndex].ChAutoScan == 1);
            // The receive-only box is checked when ChTxAuthorty is 0. Its CheckedChanged handler
            // then also disables the transmit group.
            TxAuthortyCheckBox.Checked = (WriteData.channels[curZoneChannelIndex].ChTxAuthorty == 0);
            VoxCheckBox.Checked = (WriteData.channels[curZoneChannelIndex].CHVox == 1);

            // Example: 400125000 Hz / 1e6 = 400.125, which F6 writes as 400.125000. PadRight(10,
            // '0') adds zeros only when that text is shorter than ten characters, which happens
            // below 100 MHz. The TextChanged handlers store the shown value again.
            RxFreqTextBox.Text = (((Double)WriteData.channels[curZoneChannelIndex].ChRxFreq) / 1000000.0).ToString("F6").PadRight(10, '0');
            TxFreqTextBox.Text = (((Double)WriteData.channels[curZoneChannelIndex].ChTxFreq) / 1000000.0).ToString("F6").PadRight(10, '0');

            PowerlevelComboBox.Text = PowerlevelComboBox.Items[(Int32)WriteData.channels[curZoneChannelIndex].ChTxPower].ToString();
            try
            {
                // ChTOTTime counts 10-second steps, so 18 is shown as 180 s. A stored value above
                // 36 would exceed the 360 maximum; Value then throws ArgumentOutOfRangeException,
                // and 180 is shown and written back as 18.
                TOTTimeNumericUpDown.Value = (Decimal)(WriteData.channels[curZoneChannelIndex].ChTOTTime * 10);
            }
            catch
            {
                TOTTimeNumericUpDown.Value = 180;
            }
            try
            {

                // The pre-alert and re-key times are whole seconds from 0 to 60. A value outside
                // the range is shown as 0 and written back as 0.
                PreTOTTimeNumericUpDown.Value = (Decimal)(WriteData.channels[curZoneChannelIndex].ChPreTOTtime);
            }
            catch
            {
                PreTOTTimeNumericUpDown.Value = 0;
            }
            try
            {

                TOTRekeyDelayNumericUpDown.Value = (Decimal)(WriteData.channels[curZoneChannelIndex].ChTOTRekeyDelay);
            }
            catch
            {
                TOTRekeyDelayNumericUpDown.Value = 0;
            }
            try
            {

                // The reset time allows 0 to 30 seconds. A value outside that range falls back to
                // 0 in the same way.
                TOTResetNumericUpDown.Value = (Decimal)(WriteData.channels[curZoneChannelIndex].ChResettime);
            }
            catch
            {
                TOTResetNumericUpDown.Value = 0;
            }



            //ANA 下面设置tx rx ana signal

            Int32 rxAnaSignalTypeIndex = (Int32)WriteData.channels[curZoneChannelIndex].ChRxSignalType;
            // The type box is set first. The code list is then rebuilt for that type and the
            // stored code selected again; the transmit side follows the same order.
            RxAnaSignalTypeComboBox.Text = RxAnaSignalTypeComboBox.Items[rxAnaSignalTypeIndex].ToString();
            changeRxAnaSignalType(rxAnaSignalTypeIndex, curZoneChannelIndex);

            Int32 txAnaSignalTypeIndex = (Int32)WriteData.channels[curZoneChannelIndex].ChTxSignalType;
            TxAnaSignalTypeComboBox.Text = TxAnaSignalTypeComboBox.Items[txAnaSignalTypeIndex].ToString();
            changeTxAnaSignalType(txAnaSignalTypeIndex, curZoneChannelIndex);

            try
            {
                // A ChPolite value with no matching item falls back to item 0.
                PoliteComboBox.Text = PoliteComboBox.Items[(Int32)WriteData.channels[curZoneChannelIndex].ChPolite].ToString();
            }
            catch
            {
                PoliteComboBox.Text = PoliteComboBox.Items[0].ToString();
            }

            AnaChannelCount();


            // maxNum is the table length taken from FrmMain. Adding stays allowed while the last
            // slot is empty, since the table is filled from the front.
            Int32 maxNum = 16;
            maxNum = FrmMain.maxChannelNum;
            if (WriteData.channels[(maxNum - 1)].ChNum == 0)
            {
                AddChannelButton.Enabled = true;
            }
            else
            {
                AddChannelButton.Enabled = false;
            }
            // Auto scan can be switched only while a scan list other than "none" is chosen.
            if (ScanlistcomboBox.Text == ScanlistcomboBox.Items[0].ToString())
            {
                AutoScanCheckBox.Enabled = false;
            }
            else
            {
                AutoScanCheckBox.Enabled = true;
            }
            // firstAnaChannelIndex is the lowest slot with type 2, or 0 when there is none. The
            // last analog slot is looked up only when two or more analog channels exist, so
            // getlastAna always finds one. One channel disables all four buttons, the first
            // enables only forward, the last enables only back, and any other enables all.
            int firstAnaChannelIndex = 0;
            int lastAnaChannelIndex = 0;
            for (int i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    firstAnaChannelIndex = i;
                    break;
                }
            }
            int num = FrmMain.AnachannelC();

            if (num > 1)
            {
                lastAnaChannelIndex = getlastAna();
            }

            if (num == 1)
            {
                button3.Enabled = false;
                button4.Enabled = false;
                button5.Enabled = false;
                button6.Enabled = false;
            }
            else if (WriteData.actchn == firstAnaChannelIndex)
            {
                button3.Enabled = false;
                button4.Enabled = false;
                button5.Enabled = true;
                button6.Enabled = true;
            }
            else if (WriteData.actchn == lastAnaChannelIndex)
            {
                button3.Enabled = true;
                button4.Enabled = true;
                button5.Enabled = false;
                button6.Enabled = false;
            }
            else
            {
                button3.Enabled = true;
                button4.Enabled = true;
                button5.Enabled = true;
                button6.Enabled = true;
            }


        }


        /// <summary>
        /// Cancels the close and hides the form, so the same instance is reused and refilled by
        /// Activated. The Close call in delChannelButton_Click also ends here and only hides.
        /// </summary>
        private void DMRAnaChannelInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }


        /// <summary>
        /// AddChannelButton响应函数
        /// 在第一个空位置添加新的模拟信道
        /// </summary>
        public void AddChannelButton_ANA()
        {
            Int32 curZoneChannelIndex = 0;
            Int32 maxNum = 16;
            maxNum = FrmMain.maxChannelNum;
            // Takes the first slot whose ChNum is 0. Example: slots 0 to 2 in use gives index 3.
            for (int i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    curZoneChannelIndex = i;
                    break;
                }
            }
            if (WriteData.channels[(maxNum - 1)].ChNum != 0)
            {

                curZoneChannelIndex = maxNum;

            }
            // actchn moves to the new slot before the record is built, because addNewChannelData
            // and reloadData2Form both work on actchn.
            WriteData.actchn = curZoneChannelIndex;
            delChannelButton.Enabled = true;
            // The record is built only when a handler is attached to addANAChannelBtnClick.
            // modifyfreqevent is called right after it.
            if (addANAChannelBtnClick != null)
            {
                addNewChannelData();
                modifyfreqevent();
            }
            reloadData2Form();

            // Once the new channel takes the last slot, the add button is disabled.
            if ((curZoneChannelIndex + 1) >= maxNum)
            {
                AddChannelButton.Enabled = false;
            }

        }
        private void AddChannelButton_Click(object sender, EventArgs e)
        {
            AddChannelButton_ANA();
        }

        /// <summary>
        /// Fills a slot with default analog settings. Receive and transmit both start on the band
        /// default frequency, with no scan list and no signalling. Power is index 1 (high), the
        /// time-out is 0x12 = 18 steps = 180 s and the tail phase is item 1 (180). ChNum and ChName
        /// are not set here; addNewChannelData and channelName set them.
        /// </summary>
        private void addInitchannelData(Int32 curZoneChannelIndex)
        {
            UInt32 resonableFreq = getResonFreq();
            WriteData.channels[curZoneChannelIndex].ChType = 2;
            WriteData.channels[curZoneChannelIndex].ChScanList = 0x00;
            WriteData.channels[curZoneChannelIndex].ChAutoScan = 0;
            WriteData.channels[curZoneChannelIndex].ChTalkaround = 0;
            WriteData.channels[curZoneChannelIndex].ChMode = 0;
            WriteData.channels[curZoneChannelIndex].ChTxPower = 1;
            WriteData.channels[curZoneChannelIndex].ChTOTTime = 0x12;
            WriteData.channels[curZoneChannelIndex].ChTOTRekeyDelay = 0;
            WriteData.channels[curZoneChannelIndex].ChPreTOTtime = 0;
            WriteData.channels[curZoneChannelIndex].ChResettime = 0;
            WriteData.channels[curZoneChannelIndex].CHVox = 0;
            WriteData.channels[curZoneChannelIndex].ChRssiThrd = 0x00;
            WriteData.channels[curZoneChannelIndex].ChDcdm = 0;
            WriteData.channels[curZoneChannelIndex].ChTimingleaderPrefer = 0;
            WriteData.channels[curZoneChannelIndex].ChTxFreq = resonableFreq;
            WriteData.channels[curZoneChannelIndex].ChRxFreq = resonableFreq;
            if( WriteData.IntercomModel == "D472" )
            {
                WriteData.channels[ curZoneChannelIndex ].ChInterval =3;
            }
            else
            {
                WriteData.channels[curZoneChannelIndex].ChInterval = 1;
            }
            WriteData.channels[curZoneChannelIndex].ChInterval = 3;
            WriteData.channels[curZoneChannelIndex].ChAnaSpeechEnhanceLevel = 0;
            WriteData.channels[curZoneChannelIndex].ChTxSignalType = 0;
            WriteData.channels[curZoneChannelIndex].ChTxSignal = 0;
            WriteData.channels[curZoneChannelIndex].ChRxSignalType = 0;
            WriteData.channels[curZoneChannelIndex].ChRxSignal = 0;
            WriteData.channels[curZoneChannelIndex].ChTailPhase = 1;
            WriteData.channels[curZoneChannelIndex].ChTxTail = 1;
            WriteData.channels[curZoneChannelIndex].ChPolite = 0;
            WriteData.channels[curZoneChannelIndex].ChTxAuthorty = 1;
            WriteData.channels[curZoneChannelIndex].ChCC = 0x00;
            WriteData.channels[curZoneChannelIndex].ChSlot = 1;
            WriteData.channels[curZoneChannelIndex].ChRxGroupList = 0;
            WriteData.channels[curZoneChannelIndex].ChTxContact = 0;
            WriteData.channels[curZoneChannelIndex].ChP2PDataConfirm = 0;
            WriteData.channels[curZoneChannelIndex].ChP2PCallConfirm = 0;
            WriteData.channels[curZoneChannelIndex].ChVoiceEncryption = 0;
            WriteData.channels[curZoneChannelIndex].ChDigPoliteInCall = 0x01;
            WriteData.channels[curZoneChannelIndex].ChEmergency = 1;

            WriteData.channels[curZoneChannelIndex].ChAlarmACK = 0;
            WriteData.channels[curZoneChannelIndex].ChEmgAlamInd = 0;
            WriteData.channels[curZoneChannelIndex].ChEmgCallInd = 0;
        }

        /// <summary>
        /// Gives the slot at actchn the lowest channel number not yet in use. Example: numbers 1, 2
        /// and 4 in the table mean candidates 1 and 2 are found and 3 is free, so the new channel
        /// gets 3. The slot then gets default settings, or for one model the settings of an earlier
        /// analog channel, and finally a unique default name.
        /// </summary>
        private void addNewChannelData()
        {
            int curZoneChannelIndex = WriteData.actchn;
            UInt32 resonableFreq = getResonFreq();
            UInt16 ChannelNumber = 0;
            Int32 num = AnaChannelCount();
            Int32 found = 0;
            Int32 searching = 1;
            Int32 candidate = 1;
            Int32 maxs = 16;
            maxs = FrmMain.maxChannelNum;
            // Each candidate is checked against every slot; setting searching to -10 ends the loop
            // once a free number is stored.
            while (searching > 0)
            {
                for (int i = 0; i < maxs; i++)
                {
                    if (WriteData.channels[i].ChNum == candidate)
                    {
                        found = 1;
                        break;
                    }
                }
                if (found == 0)
                {
                    WriteData.channels[curZoneChannelIndex].ChNum = (UInt16)candidate;
                    WriteData.channels[curZoneChannelIndex].ChType = 2;
                    ChannelNumber = (UInt16)candidate;
                    searching = -10;
                }
                else
                {
                    candidate++;
                    found = 0;
                }

            }

            //D930M 批量添加模拟信道时 会多添加出来模拟信道可用数量
            if( WriteData.IntercomModel == "D930M")
            {
                // For one model string: arr lists, in slot order, the indexes of the analog slots
                // up to the first empty slot, with 0xFFFF marking unused entries. The new slot
                // already has type 2 and a number, so it is the last one listed.
                UInt16[] arr = new UInt16[256];
                for( Int32 i = 0; i < 256; i++ )
                {
                    arr[ i ] = 0xFFFF;
                }
                for (Int32 i = 0; i < 256; i++)
                {
                    if (WriteData.channels[i].ChNum == 0)
                        break;
                    if (WriteData.channels[i].ChType == 2)
                    {
                        for( Int32 s = 0; s < 256; s++ )
                        {
                            if( arr[s] == 0xFFFF )
                            {
                                arr[ s ] = (UInt16)i;
                                break;
                            }

                        }

                    }
                }
                // i is the last filled entry of arr. When it is the only one, the new channel gets
                // defaults. Otherwise the slot takes the record of the analog channel listed just
                // before it, and its type and new number are set again. Example: analog slots 2
                // and 5 and the new slot 7 give arr = 2, 5, 7, and slot 7 takes the record of slot
                // 5.
                for (Int32 i = 0; i < 255; i++)
                {
                    if( arr[i] != 0xFFFF && arr[i+1]==0xFFFF )
                    {
                        if( i == 0 )
                        {
                            addInitchannelData( curZoneChannelIndex );
                        }
                        else
                        {
                            WriteData.channels[ WriteData.actchn ] = WriteData.channels[ arr[ i - 1 ] ];
                        }
                        WriteData.channels[ WriteData.actchn ].ChType = 2;
                        WriteData.channels[ WriteData.actchn ].ChNum = ChannelNumber;
                    }
                }

            }
            else
            {
                addInitchannelData(curZoneChannelIndex);
            }

            // channelName replaces any name that came with a copied record.
            channelName();
        }

        /// <summary>
        /// Picks the lowest suffix whose default name ("Ana" + suffix, or the Chinese name +
        /// suffix) is not used by any channel before actchn. Setting suffix to -10 and then
        /// incrementing ends the loop, since suffix becomes -9.
        /// </summary>
        private void channelName()
        {
            Int32 suffix = 1;
            Int32 unique = 1;
            while (suffix > 0)
            {
                if (WriteData.language == "English" || WriteData.language == "Russian")
                {
                    {
                        unique = 1;

                        // Only slots before actchn are compared. Example: with Ana1 and Ana3
                        // already used, suffix 1 clashes, suffix 2 is free, and the new name is
                        // Ana2.
                        for (Int32 i = 0; i < WriteData.actchn; i++)
                        {
                            if ("Ana" + suffix.ToString() == Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0'))
                            {
                                unique = 0;
                                break;

                            }
                        }
                        if (unique == 1)
                        {
                            // English and Russian names are padded with NUL characters to 16
                            // characters; the Chinese branch pads its names to 8.
                            WriteData.channels[WriteData.actchn].ChName = Encoding.Unicode.GetBytes(("Ana" + suffix.ToString()).PadRight(16, '\0'));
                            suffix = -10;
                        }
                        suffix++;
                    }
                }
                else
                {
                    {
                        unique = 1;

                        for (Int32 i = 0; i < WriteData.actchn; i++)
                        {
                            if ("模拟信道" + suffix.ToString() == Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0'))
                            {
                                unique = 0;
                                break;

                            }
                        }
                        if (unique == 1)
                        {
                            WriteData.channels[WriteData.actchn].ChName = Encoding.Unicode.GetBytes(("模拟信道" + suffix.ToString()).PadRight(8, '\0'));
                            suffix = -10;
                        }
                        suffix++;
                    }
                }


            }
        }
        /// <summary>
        /// DelChannelButton响应函数
        /// 1、删除相应界面的数据
        /// 2、根据临时数据更改相应界面的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void delChannelButton_Click(Object sender, EventArgs e)
        {
            // Deletes only when a handler is attached to delANAChannelBtnClick. The reload then
            // shows the channel delOldChannelData chose, and the add button is enabled again
            // because a slot is now free. When no analog channel is left, Close runs, and
            // FormClosing turns it into hiding.
            if (delANAChannelBtnClick != null)
            {
                delOldChannelData();
                modifyfreqevent();
            }
            reloadData2Form();
            Int32 num = AnaChannelCount();
            AddChannelButton.Enabled = true;
            if (num < 1)
            {
                Close();
            }

        }

        /// <summary>
        /// Counts the slots with ChType 2 over the whole table. Empty slots are included in the
        /// scan, but clearDataOfChannel gives them type 0.
        /// </summary>
        private Int32 AnaChannelCount()
        {
            Int32 count = 0;
            Int32 maxNum = 16;
            maxNum = FrmMain.maxChannelNum;
            for (int i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    count++;
                }
            }
            return (count);
        }

        /// <summary>
        /// Returns the position of the first 0 in the active zone's 16 entries, which is how many
        /// channels the zone lists. A full zone gives 16.
        /// </summary>
        private Int32 ChannelCountInZone()
        {
            Int32 index = 16;
            for (Int32 i = 0; i < 16; i++)
            {
                if (WriteData.zones[WriteData.actZone].ZoneChannelNum[i] == 0)
                {
                    index = i;
                    break;
                }
            }
            return (index);
        }

        /// <summary>
        /// Removes the current channel: fixes scan lists and zone lists, records its name,
        /// packs the channel table, clears the freed last slot and picks a new current analog
        /// channel.
        /// </summary>
        private void delOldChannelData()
        {


            // Both counts are taken before any record moves; anaAmount is the analog count
            // including the channel being deleted.
            int chanelAmount = ChannelCountInZone();
            int anaAmount = AnaChannelCount();
            // num is the deleted channel's number. Scan lists and zones store channel numbers, not
            // slot indexes.
            int num = WriteData.channels[WriteData.actchn].ChNum;
            // Scan lists hold channel numbers as two bytes, high byte first, packed at the front
            // with 255 255 after. As in the zones below, the deleted number is dropped (and the
            // member count with it), higher numbers shift down by one and the tail is refilled.
            for (Int32 si = 0; si < 32; si++)
            {
                Int32 pos = 0;
                for (Int32 j = 0; j < 16; j++)
                {
                    // Example: bytes 00 02 00 05 FF FF and on, with num 2. Entry 2 is dropped and
                    // ScanChnum falls by one; 5 becomes 4 and is written at position 0, so bytes 0
                    // and 1 are 00 04 and bytes 2 to 31 are set to 255.
                    Int32 entry = (WriteData.scanlist2_210[si].ScanListChannel[j * 2] << 8) | WriteData.scanlist2_210[si].ScanListChannel[(j * 2) + 1];
                    if (num == entry)
                    {
                        WriteData.scanlist2_210[si].ScanChnum = (byte)(WriteData.scanlist2_210[si].ScanChnum - 1);
                    }
                    else if (entry != 0xFFFF)
                    {
                        if (entry > num)
                        {
                            entry--;
                        }
                        WriteData.scanlist2_210[si].ScanListChannel[pos * 2] = (byte)(entry >> 8);
                        WriteData.scanlist2_210[si].ScanListChannel[(pos * 2) + 1] = (byte)entry;
                        pos++;
                    }
                }
                for (Int32 j = pos * 2; j < 32; j++)
                {
                    WriteData.scanlist2_210[si].ScanListChannel[j] = 255;
                }
            }
            // Zones are scanned until the first one with ZoneNum 0. Example: entries 1, 3, 4, 0
            // with channel 3 deleted become 1, 3, 0: 1 is kept, 3 is dropped and 4 becomes 3. The
            // trailing zeros are below the deleted number, so they are copied unchanged before the
            // tail is zeroed.
            for (int i = 0; i < 16; i++)
            {
                Int32 pos = 0;
                if (WriteData.zones[i].ZoneNum == 0)
                    break;
                for ( int j=0;j<16;j++)
                {
                    if (WriteData.zones[i].ZoneChannelNum[j] != WriteData.channels[WriteData.actchn].ChNum)
                    {
                        if( WriteData.zones[i].ZoneChannelNum[j] < WriteData.channels[WriteData.actchn].ChNum )
                        {
                            WriteData.zones[i].ZoneChannelNum[pos++] = WriteData.zones[i].ZoneChannelNum[j];
                        }
                        else
                        {
                            WriteData.zones[i].ZoneChannelNum[pos++] = (UInt16)(WriteData.zones[i].ZoneChannelNum[j] - 1);
                        }
                    }
                }
                for( Int32 j = pos; j < 16; j++ )
                {
                    WriteData.zones[i].ZoneChannelNum[ j ]=0;
                }
                
            }
            try
            {
                // Records the deleted name in WriteData.delChannelName. A decoding error is
                // ignored.
                WriteData.delChannelName = Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd('\0');
            }
            catch
            {
            }

            //遍历之后的信道数据，依次向前移动一位
            Int32 maxNum = 16;
            maxNum = FrmMain.maxChannelNum;
            Int32 curPosIndex = -1;
            Int32 i1 = WriteData.actchn;
            // Each record after actchn moves down one slot until the next slot is empty, and
            // channel numbers above 1 drop by one, in step with the renumbered lists. i1 ends on
            // the last occupied slot, now a duplicate, which clearDataOfChannel empties. Example:
            // slots 0 to 3 hold numbers 1 to 4 and slot 1 is deleted; slot 1 then holds number 2,
            // slot 2 holds 3, and slot 3 is cleared.
            for (; i1 < maxNum - 1; i1++)
            {
                if (WriteData.channels[i1 + 1].ChNum == 0)
                    break;
                WriteData.channels[i1] = WriteData.channels[i1 + 1];
                if (WriteData.channels[i1].ChNum > 1)
                {
                    WriteData.channels[i1].ChNum--;
                }
                 // curPosIndex is the first analog record among those moved, which is the next
                 // analog channel after the deleted one.
                 if ((-1 == curPosIndex) && (WriteData.channels[i1].ChType == 2))
                {
                    curPosIndex = i1;
                }

            }
            clearDataOfChannel(i1);
            // When other analog channels remain, actchn moves to the next one. When none follows,
            // it moves to the nearest analog slot at or before actchn. When the deleted channel
            // was the only analog one, actchn stays, and delChannelButton_Click closes the form.
            if (1 != anaAmount)
            {
                if (-1 == curPosIndex)
                {
                    for (Int32 i = WriteData.actchn; i >= 0; i--)
                    {
                        if (WriteData.channels[i].ChType == 2)
                        {
                            WriteData.actchn = i;
                            break;
                        }
                    }
                    return;
                }
                WriteData.actchn = curPosIndex;
            }
        }
        /// <summary>
        /// Sets actchn to the nearest slot from index down to 1 whose type is 2. Slot 0 is not
        /// examined, and actchn is left unchanged when nothing matches.
        /// </summary>
        private void findCurChannel(int index)
        {
            for (int i = index; i > 0; i--)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    WriteData.actchn = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Returns a slot to the empty state tested elsewhere: ChNum 0, ChType 0 and a name of
        /// eight NUL characters. Both frequencies go to the band default. Two model strings get
        /// interval 3 and all others get 1.
        /// </summary>
        private void clearDataOfChannel(Int32 index)
        {
            UInt32 resonableFreq = getResonFreq();
            WriteData.channels[index].ChName = System.Text.Encoding.Unicode.GetBytes("".PadRight(8, '\0'));
            WriteData.channels[index].ChNum = 0;
            WriteData.channels[index].ChType = 0;
            WriteData.channels[index].ChScanList = 0x00;
            WriteData.channels[index].ChAutoScan = 0;
            WriteData.channels[index].ChTalkaround = 0;
            WriteData.channels[index].ChMode = 0;
            WriteData.channels[index].ChTxPower = 0;
            WriteData.channels[index].ChTOTTime = 0x00;
            WriteData.channels[index].ChTOTRekeyDelay = 0x00;
            WriteData.channels[index].ChPreTOTtime = 0;
            WriteData.channels[index].ChResettime = 0x00;
            WriteData.channels[index].CHVox = 0;
            WriteData.channels[index].ChRssiThrd = 0x00;
            WriteData.channels[index].ChDcdm = 0;
            WriteData.channels[index].ChTimingleaderPrefer = 0;
            WriteData.channels[index].ChTxFreq = resonableFreq;
            WriteData.channels[index].ChRxFreq = resonableFreq;
            if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643"))
            {
                WriteData.channels[index].ChInterval = 3;
            }
            else
            {
                WriteData.channels[index].ChInterval = 1;
            }
            WriteData.channels[index].ChAnaSpeechEnhanceLevel = 0;
            WriteData.channels[index].ChTxSignalType = 0;
            WriteData.channels[index].ChTxSignal = 0;
            WriteData.channels[index].ChRxSignalType = 0;
            WriteData.channels[index].ChRxSignal = 0;
            WriteData.channels[index].ChTailPhase = 1;
            WriteData.channels[index].ChTxTail = 1;
            WriteData.channels[index].ChPolite = 0;
            WriteData.channels[index].ChCC = 0x00;
            WriteData.channels[index].ChSlot = 1;
            WriteData.channels[index].ChRxGroupList = 0;
            WriteData.channels[index].ChTxContact = 0;
            WriteData.channels[index].ChP2PDataConfirm = 0;
            WriteData.channels[index].ChP2PCallConfirm = 0;
            WriteData.channels[index].ChVoiceEncryption = 0;
            WriteData.channels[index].ChDigPoliteInCall = 1;
            WriteData.channels[index].ChEmergency =1;

            WriteData.channels[index].ChAlarmACK = 0;
            WriteData.channels[index].ChEmgAlamInd = 0;
            WriteData.channels[index].ChEmgCallInd = 0;
        }

        private void ScanlistcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the list position behind the chosen item, taken from scanListOfItem, not the
            // item index, because empty lists are left out of the box. With the mapping 0, 1, 3,
            // choosing the third item stores 3. This also runs when reloadData2Form sets Text,
            // which stores the same value again.
            WriteData.channels[WriteData.actchn].ChScanList = (byte)scanListOfItem[ScanlistcomboBox.SelectedIndex];
            if (ScanlistcomboBox.Text == ScanlistcomboBox.Items[0].ToString())
            {
                AutoScanCheckBox.Enabled = false;
            }
            else
            {
                AutoScanCheckBox.Enabled = true;
            }
        }

        private void ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Talk-around can be switched only when the mode item is not 0.
            if (ModeComboBox.SelectedIndex != 0)
            {
                TalkAroundCheckBox.Enabled = true;
            }
            else
            {
                TalkAroundCheckBox.Enabled = false;
            }
        }

        private void ModeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChMode = 0;
        }

        private void TalkAroundCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // CheckState.Unchecked is 0 and Checked is 1, so the cast gives the stored on/off
            // flag. The other check-box handlers use the same cast.
            WriteData.channels[WriteData.actchn].ChTalkaround = (byte)TalkAroundCheckBox.CheckState;
        }

        private void TxAuthortyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means receive only: it stores 0 and locks the transmit group. Unchecked
            // stores 1 and unlocks the group.
            if (TxAuthortyCheckBox.CheckState == CheckState.Checked)
            {
                WriteData.channels[WriteData.actchn].ChTxAuthorty = 0;
                TxGroupBox.Enabled = false;
            }
            else
            {
                WriteData.channels[WriteData.actchn].ChTxAuthorty = 1;
                TxGroupBox.Enabled = true;
            }
        }

        private void IntervalComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Item 0 is stored as 1 and item 1 as 3. reloadData2Form reads 1 as item 0 and any
            // other value as item 1, so both values keep their item on the next reload.
            if (IntervalComboBox.SelectedIndex == 0)
            {
                WriteData.channels[WriteData.actchn].ChInterval = 1;

            }
            else
            {
                WriteData.channels[WriteData.actchn].ChInterval = 3;
            }
        }

        private void TailPhaseComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The item index is stored, so 120 is stored as 0 and 180 as 1.
            WriteData.channels[WriteData.actchn].ChTailPhase = (byte)TailPhaseComboBox.SelectedIndex;
        }
        private void TxTailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChTxTail = (byte)TxTailCheckBox.CheckState;
            // The phase can be chosen only while tail elimination is switched on.
            if (TxTailCheckBox.Checked)
            {
                TailPhaseComboBox.Enabled = true;
            }
            else
            {
                TailPhaseComboBox.Enabled = false;
            }
        }
        private void AutoScanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChAutoScan = (byte)AutoScanCheckBox.CheckState;

        }

        private void VoxCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].CHVox = (byte)VoxCheckBox.CheckState;
        }

        private void RxFreqTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {


            // Only digits, '.', ',' and backspace (8) get through; Enter (0x0D) is not let through
            // but still triggers validation, as leaving the box does.
            if (e.KeyChar != 8)
            {
                // 48 to 57 are the digits, 46 is '.' and 44 is ','.
                if ((e.KeyChar < 48 | e.KeyChar > 57) & (e.KeyChar != 46) & (e.KeyChar != 44))
                {
                    e.Handled = true;


                }
            }
            if (e.KeyChar == 0x0D)
            {
                RxFreqTextBox_Leave(sender, EventArgs.Empty);
            }

        }

        /// <summary>
        /// RxFreqTextBoxUI2Data throws when the text cannot be parsed, for example "4..1". The
        /// catch then writes the band start text chosen by FreqScope, and RxFreqTextBox_TextChanged
        /// stores that value.
        /// </summary>
        private void RxFreqTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                RxFreqTextBoxUI2Data();
            }
            catch
            {
                RxFreqTextBox.Text = "400.125000";
                if (WriteData.sysInfo.FreqScope == 0x01)
                {
                    if (WriteData.IntercomModel == "DM181")
                    {
                        RxFreqTextBox.Text = "137.125000";
                    }
                    else
                    {
                        RxFreqTextBox.Text = "136.125000";
                    }
                }
                else if (WriteData.sysInfo.FreqScope == 0x02)
                {
                    RxFreqTextBox.Text = "350.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x03)
                {
                    RxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x04)
                {
                    //valid start freq
                    if ((WriteData.IntercomModel == "D430") || (WriteData.IntercomModel == "XiR C1200"))
                    {
                        RxFreqTextBox.Text = "403.125000";
                    }
                    else
                    {
                        RxFreqTextBox.Text = "400.125000";
                    }
                }
                else if (WriteData.sysInfo.FreqScope == 0x05)
                {
                    RxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x06)
                {
                    RxFreqTextBox.Text = "320.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 7)
                {
                    RxFreqTextBox.Text = "350.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 8)
                {
                    RxFreqTextBox.Text = "136.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 9)
                {
                    RxFreqTextBox.Text = "150.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 10)
                {
                    RxFreqTextBox.Text = "450.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 11)
                {
                    RxFreqTextBox.Text = "740.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 12)
                {
                    RxFreqTextBox.Text = "200.125000";
                }
                else
                {
                    RxFreqTextBox.Text = "400.125000";
                }
            }


        }

        /// <summary>
        /// checks invalid float point values - unmatch frequency scope
        /// </summary>
        private void RxFreqTextBoxUI2Data()
        {
            // Chooses the limits in MHz and a fallback text from FreqScope, and for scopes 1 and 4
            // also from the model or the WriteData.DM181_start_137 flag. Text outside the limits
            // is replaced by the fallback, and the value is stored in Hz. Example: scope 1 (136 to
            // 174) with 180 typed sets the box to 136.125000 and ChRxFreq to 136125000.
            double start = 400.0;
            double end = 470.0;
            string resonableFreq = "400.125000";
            if ((WriteData.IntercomModel == "D703") || (WriteData.IntercomModel == "PD628S") || (WriteData.IntercomModel == "PD660"))
            {
                end = 480.0;
            }
            if (WriteData.sysInfo.FreqScope == 0x01)
            {
                if (WriteData.DM181_start_137 == 1 && WriteData.IntercomModel == "DM181")//walkie 
                {
                    start = 137.0;
                    end = 174.0;
                    resonableFreq = "137.125000";
                }
                else
                {
                    start = 136.0;
                    end = 174.0;
                    resonableFreq = "136.125000";
                }
            }
            else if (WriteData.sysInfo.FreqScope == 0x02)
            {
                start = 350.0;
                end = 390.0;
                resonableFreq = "350.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x03)
            {
                start = 400.0;
                end = 470.0;
                resonableFreq = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x04)
            {
                if ((WriteData.IntercomModel == "D430") || (WriteData.IntercomModel == "XiR C1200"))
                {
                    start = 403.0;
                    end = 480.0;
                    resonableFreq = "403.125000";
                }
                else
                {
                    start = 400.0;
                    end = 480.0;
                    resonableFreq = "400.125000";
                }
            }
            else if (WriteData.sysInfo.FreqScope == 0x05)
            {
                start = 400.0;
                end = 520.0;
                resonableFreq = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x06)
            {
                start = 320.0;
                end = 400.0;
                resonableFreq = "320.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x07)
            {
                start = 350.0;
                end = 400.0;
                resonableFreq = "350.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x08)
            {
                start = 136.0;
                end = 150.0;
                resonableFreq = "136.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x09)
            {
                start = 150.0;
                end = 174.0;
                resonableFreq = "150.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x0A)
            {
                start = 450.0;
                end = 520.0;
                resonableFreq = "450.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x0B)
            {
                start = 740.0;
                end = 1120.0;
                resonableFreq = "740.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x0C)
            {
                start = 200.0;
                end = 260.0;
                resonableFreq = "200.125000";
            }
            else
            {
                start = 400.0;
                end = 470.0;
                resonableFreq = "400.125000";
            }
            // An empty box becomes "0", which is below every start value and so also falls back.
            if (RxFreqTextBox.Text == "")
            {
                RxFreqTextBox.Text = 0.ToString();
            }
            double RxFreqTextBoxValue = Convert.ToDouble(RxFreqTextBox.Text);
            if (RxFreqTextBoxValue < start || RxFreqTextBoxValue > end)
            {
                RxFreqTextBox.Text = resonableFreq;
            }
            // The cast to UInt32 drops any fraction of a hertz left after multiplying by 1e6.
            WriteData.channels[WriteData.actchn].ChRxFreq = (UInt32)(Convert.ToDouble(RxFreqTextBox.Text) * 1.0e6);
        }

        private void RxAnaSignalTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The code is reset to 1, the first entry, unless the pick switches between DCS and
            // inverted DCS, which share one table. Example: stored DCS code 7 and a pick of
            // inverted DCS keeps 7. Stored CTCSS and a pick of DCS gives 1, and picking the type
            // already stored also gives 1.
            Int32 curRxAnaSignalTypeIndex = RxAnaSignalTypeComboBox.SelectedIndex;

            if (((curRxAnaSignalTypeIndex != (int)TypeDefine.AVAILABLE_CDCSS) || (WriteData.channels[WriteData.actchn].ChRxSignalType != (int)TypeDefine.AVAILABLE_INV_CDCSS))
            && ((curRxAnaSignalTypeIndex != (int)TypeDefine.AVAILABLE_INV_CDCSS) || (WriteData.channels[WriteData.actchn].ChRxSignalType != (int)TypeDefine.AVAILABLE_CDCSS)))
            {
                WriteData.channels[WriteData.actchn].ChRxSignal = 1;
            }
            WriteData.channels[WriteData.actchn].ChRxSignalType = (byte)curRxAnaSignalTypeIndex;
            changeRxAnaSignalType(curRxAnaSignalTypeIndex);
        }

        private void changeRxAnaSignalType(Int32 RxAnaSignalTypeIndex)
        {
            // Rebuilds the code list for the chosen type, as the two-argument overload does, and
            // selects the stored code again; the selection handler uses this version.
            this.RxAnaSignalNumComboBox.Items.Clear();
            //"行路通话" 和 “回叫音” 的signal值为0
            //此时RxAnaSignalNumComboBox并不使用，做禁用处理
            this.RxAnaSignalNumComboBox.Enabled = (RxAnaSignalTypeIndex != (int)TypeDefine.AVAILABLE_NONE);
            {
                if (RxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_CTCSS)
                {
                    if (WriteData.IntercomModel == "D640" || WriteData.IntercomModel == "D645")
                    {
                        for (int i = 0; i < WriteData.Korea_CTCSS.Length; i++)
                        {
                            RxAnaSignalNumComboBox.Items.Add(WriteData.Korea_CTCSS[i].ToString());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < WriteData.CTCSS.Length; i++)
                        {
                            RxAnaSignalNumComboBox.Items.Add(WriteData.CTCSS[i].ToString());
                        }
                    }
                }
                else if ((RxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_CDCSS) || (RxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_INV_CDCSS))
                {
                    if (WriteData.IntercomModel == "D640" || WriteData.IntercomModel == "D645")
                    {
                        for (int i = 0; i < WriteData.Korea_CDCSS.Length; i++)
                        {
                            RxAnaSignalNumComboBox.Items.Add(WriteData.Korea_CDCSS[i].ToString());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < WriteData.CDCSS.Length; i++)
                        {
                            RxAnaSignalNumComboBox.Items.Add(WriteData.CDCSS[i].ToString());
                        }
                    }
                }
            }

            Int32 curRxAnaSignalIndex = WriteData.channels[WriteData.actchn].ChRxSignal;
            if (curRxAnaSignalIndex > 0)
            {
                curRxAnaSignalIndex--;
            }
            try
            {
                RxAnaSignalNumComboBox.Text = this.RxAnaSignalNumComboBox.Items[curRxAnaSignalIndex].ToString();
            }
            catch
            {
                ;
            }
        }

        private void RxAnaSignalNumComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The first item is stored as 1, so ChRxSignal stays 1-based.
            WriteData.channels[WriteData.actchn].ChRxSignal = (byte)(RxAnaSignalNumComboBox.SelectedIndex + 1);
        }

        private void RxAnaSignalNumComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing Items sets SelectedIndex to -1 without raising this event, so the
                // rebuild reads the stored code back unchanged and selecting it stores the same
                // value again.
                WriteData.channels[WriteData.actchn].ChRxSignal = (byte)(RxAnaSignalNumComboBox.SelectedIndex + 1);
            }
            catch
            {
                ;
            }
        }

        private void TxFreqTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Same filter as the receive box: digits, '.', ',' and backspace get through, and
            // Enter also runs the Leave check.
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 | e.KeyChar > 57) & (e.KeyChar != 46) & (e.KeyChar != 44))
                {
                    e.Handled = true;


                }
            }
            if (e.KeyChar == 0x0D)
            {
                TxFreqTextBox_Leave(sender, EventArgs.Empty);
            }
        }

        private void TxFreqTextBox_Leave(object sender, EventArgs e)
        {
            // An unparseable text makes TxFreqTextBoxUI2Data throw. The catch writes the band
            // start text, and TxFreqTextBox_TextChanged stores it.
            try
            {
                TxFreqTextBoxUI2Data();
            }
            catch
            {

                if (WriteData.sysInfo.FreqScope == 0x01)
                {
                    if (WriteData.IntercomModel == "DM181")
                    {
                        TxFreqTextBox.Text = "137.125000";
                    }
                    else
                    {
                        TxFreqTextBox.Text = "136.125000";
                    }
                }
                else if (WriteData.sysInfo.FreqScope == 0x02)
                {
                    TxFreqTextBox.Text = "350.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x03)
                {
                    TxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x04)
                {
                    //valid start freq
                    if ((WriteData.IntercomModel == "D430") || (WriteData.IntercomModel == "XiR C1200"))
                    {
                        TxFreqTextBox.Text = "403.125000";
                    }
                    else
                    {
                        TxFreqTextBox.Text = "400.125000";
                    }
                }
                else if (WriteData.sysInfo.FreqScope == 0x05)
                {
                    TxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x06)
                {
                    TxFreqTextBox.Text = "320.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x07)
                {
                    TxFreqTextBox.Text = "350.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x08)
                {
                    TxFreqTextBox.Text = "136.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x09)
                {
                    TxFreqTextBox.Text = "150.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x0A)
                {
                    TxFreqTextBox.Text = "450.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x0B)
                {
                    TxFreqTextBox.Text = "740.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 0x0C)
                {
                    TxFreqTextBox.Text = "200.125000";
                }
                else
                {
                    TxFreqTextBox.Text = "400.125000";
                }
            }
        }
        /// <summary>
        /// Uses the same limit table as the receive check, applied to the transmit box and
        /// ChTxFreq. Example: scope 10 allows 450 to 520, so 449 typed is replaced by 450.125000
        /// and 450125000 is stored.
        /// </summary>
        private void TxFreqTextBoxUI2Data()
        {
            double start = 400.0;
            double end = 470.0;
            string resonableFreq = "400.125000";
            if ((WriteData.IntercomModel == "D703") || (WriteData.IntercomModel == "PD628S") || (WriteData.IntercomModel == "PD660"))
            {
                end = 480.0;
            }
            if (WriteData.sysInfo.FreqScope == 0x01)
            {
                if (WriteData.DM181_start_137 == 1 && WriteData.IntercomModel == "DM181")//walkie mode
                {
                    start = 137.0;
                    end = 174.0;
                    resonableFreq = "137.125000";
                }
                else
                {
                    start = 136.0;
                    end = 174.0;
                    resonableFreq = "136.125000";
                }
            }
            else if (WriteData.sysInfo.FreqScope == 0x02)
            {
                start = 350.0;
                end = 390.0;
                resonableFreq = "350.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x03)
            {
                start = 400.0;
                end = 470.0;
                resonableFreq = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x04)
            {
                if ((WriteData.IntercomModel == "D430") || (WriteData.IntercomModel == "XiR C1200"))
                {
                    start = 403.0;
                    end = 480.0;
                    resonableFreq = "403.125000";
                }
                else
                {
                    start = 400.0;
                    end = 480.0;
                    resonableFreq = "400.125000";
                }
                //valid start freq for model checking
            }
            else if (WriteData.sysInfo.FreqScope == 0x05)
            {
                start = 400.0;
                end = 520.0;
                resonableFreq = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x06)
            {
                start = 320.0;
                end = 400.0;
                resonableFreq = "320.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x07)
            {
                start = 350.0;
                end = 400.0;
                resonableFreq = "350.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x08)
            {
                start = 136.0;
                end = 150.0;
                resonableFreq = "136.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x09)
            {
                start = 150.0;
                end = 174.0;
                resonableFreq = "150.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x0A)
            {
                start = 450.0;
                end = 520.0;
                resonableFreq = "450.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x0B)
            {
                start = 740.0;
                end = 1120.0;
                resonableFreq = "740.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 0x0C)
            {
                start = 200.0;
                end = 260.0;
                resonableFreq = "200.125000";
            }
            else
            {
                start = 400.0;
                end = 470.0;
                resonableFreq = "400.125000";
            }
            if (TxFreqTextBox.Text == "")
            {
                TxFreqTextBox.Text = 0.ToString();
            }
            double TxFreqTextBoxValue = Convert.ToDouble(TxFreqTextBox.Text);
            if (TxFreqTextBoxValue < start || TxFreqTextBoxValue > end)
            {
                TxFreqTextBox.Text = resonableFreq;
            }
            WriteData.channels[WriteData.actchn].ChTxFreq = (UInt32)(Convert.ToDouble(TxFreqTextBox.Text) * 1.0e6);
        }

        private void TxAnaSignalTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same rule as on the receive side: the code resets to 1 except when the pick switches
            // between DCS and inverted DCS.
            Int32 curTxAnaSignalTypeIndex = TxAnaSignalTypeComboBox.SelectedIndex;

            if (((curTxAnaSignalTypeIndex != (int)TypeDefine.AVAILABLE_CDCSS) || (WriteData.channels[WriteData.actchn].ChTxSignalType != (int)TypeDefine.AVAILABLE_INV_CDCSS))
            && ((curTxAnaSignalTypeIndex != (int)TypeDefine.AVAILABLE_INV_CDCSS) || (WriteData.channels[WriteData.actchn].ChTxSignalType != (int)TypeDefine.AVAILABLE_CDCSS)))
            {
                WriteData.channels[WriteData.actchn].ChTxSignal = 1;
            }
            WriteData.channels[WriteData.actchn].ChTxSignalType = (byte)curTxAnaSignalTypeIndex;
            changeTxAnaSignalType(curTxAnaSignalTypeIndex);
        }

        private void changeTxAnaSignalType(Int32 TxAnaSignalTypeIndex)
        {
            this.TxAnaSignalNumComboBox.Items.Clear();
            // Transmit twin of the one-argument receive rebuild: NONE leaves the list empty and
            // disabled.
            this.TxAnaSignalNumComboBox.Enabled = (TxAnaSignalTypeIndex != (int)TypeDefine.AVAILABLE_NONE);
            {
                if (TxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_CTCSS)
                {
                    if (WriteData.IntercomModel == "D640" || WriteData.IntercomModel == "D645")
                    {
                        for (int i = 0; i < WriteData.Korea_CTCSS.Length; i++)
                        {
                            TxAnaSignalNumComboBox.Items.Add(WriteData.Korea_CTCSS[i].ToString());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < WriteData.CTCSS.Length; i++)
                        {
                            TxAnaSignalNumComboBox.Items.Add(WriteData.CTCSS[i].ToString());
                        }
                    }
                }
                else if ((TxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_CDCSS) || (TxAnaSignalTypeIndex == (int)TypeDefine.AVAILABLE_INV_CDCSS))
                {
                    if (WriteData.IntercomModel == "D640" || WriteData.IntercomModel == "D645")
                    {
                        for (int i = 0; i < WriteData.Korea_CDCSS.Length; i++)
                        {
                            TxAnaSignalNumComboBox.Items.Add(WriteData.Korea_CDCSS[i].ToString());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < WriteData.CDCSS.Length; i++)
                        {
                            TxAnaSignalNumComboBox.Items.Add(WriteData.CDCSS[i].ToString());
                        }
                    }
                }
            }
            Int32 curTxAnaSignalIndex = WriteData.channels[WriteData.actchn].ChTxSignal;
            if (curTxAnaSignalIndex > 0)
            {
                curTxAnaSignalIndex--;
            }
            try
            {
                TxAnaSignalNumComboBox.Text = this.TxAnaSignalNumComboBox.Items[curTxAnaSignalIndex].ToString();
            }
            catch
            {
                ;
            }
        }

        private void TxAnaSignalNumComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Keeps ChTxSignal 1-based: the first code is stored as 1.
            WriteData.channels[WriteData.actchn].ChTxSignal = (byte)(TxAnaSignalNumComboBox.SelectedIndex + 1);
        }

        private void TxAnaSignalNumComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the receive handler, it writes the 1-based position of the selected code.
                // When the rebuild selects the stored code again, the same value is written back.
                WriteData.channels[WriteData.actchn].ChTxSignal = (byte)(TxAnaSignalNumComboBox.SelectedIndex + 1);
            }
            catch
            {
                ;
            }
        }

        private void PoliteComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The polite choice is stored as its item index, 0 or 1.
            WriteData.channels[WriteData.actchn].ChPolite = (byte)PoliteComboBox.SelectedIndex;
        }

        private void PowerlevelComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The power choice is stored as its item index, 0 for low and 1 for high.
            WriteData.channels[WriteData.actchn].ChTxPower = (byte)PowerlevelComboBox.SelectedIndex;
        }

        private void TOTTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Stored in 10-second steps: 180 is stored as 18. A value such as 185 typed by hand
            // gives 18.5, and the cast truncates it to 18.
            WriteData.channels[WriteData.actchn].ChTOTTime = (byte)(TOTTimeNumericUpDown.Value / 10);
        }

        private void PreTOTTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // 0 to 60 seconds fits in a byte and is stored as is, and so are the re-key and reset
            // values below.
            WriteData.channels[WriteData.actchn].ChPreTOTtime = (byte)PreTOTTimeNumericUpDown.Value;
        }

        private void TOTRekeyDelayNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChTOTRekeyDelay = (byte)TOTRekeyDelayNumericUpDown.Value;
        }

        private void TOTResetNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChResettime = (byte)TOTResetNumericUpDown.Value;
        }

        private void TxFreqTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores on every change, including text set by code, so reloads and the offset
                // button also update ChTxFreq. Text that does not parse, such as a half-typed
                // value, leaves the old value; range checks wait for Leave.
                WriteData.channels[WriteData.actchn].ChTxFreq = (UInt32)(Convert.ToDouble(TxFreqTextBox.Text) * 1.0e6);
            }
            catch
            {
            }
        }

        private void RxFreqTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Receive twin: each parseable change updates ChRxFreq at once, and the range
                // check waits for Leave.
                WriteData.channels[WriteData.actchn].ChRxFreq = (UInt32)(Convert.ToDouble(RxFreqTextBox.Text) * 1.0e6);
            }
            catch
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Applies the offset: TX = RX + offset, capped so TX does not pass the band end.
            // Example: RX 465, end 470 and offset 10 give TX 470.000000, while offset -5 gives
            // 460.000000. Setting the TX text stores the value through TxFreqTextBox_TextChanged.
            double end = 470.0;
            if ((WriteData.IntercomModel == "D703") || (WriteData.IntercomModel == "PD628S") || (WriteData.IntercomModel == "PD660"))
            {
                end = 480.0;
            }
            if (WriteData.sysInfo.FreqScope == 0x01)
            {
                end = 174.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x02)
            {
                end = 390.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x03)
            {
                end = 470.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x04)
            {
                end = 480.0;
            }
            else if ((WriteData.sysInfo.FreqScope == 0x05) || (WriteData.sysInfo.FreqScope == 0x0A) || (WriteData.freqrange == 10))
            {
                end = 520.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x06)
            {
                end = 400.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x07)
            {
                end = 400.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x08)
            {
                end = 150.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x09)
            {
                end = 174.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x0B)
            {
                end = 1120.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x0C)
            {
                end = 260.0;
            }
            else
            {
                end = 470.0;
            }
            double txrxoff = Convert.ToDouble(textBox2.Text);
            double curFreq = Convert.ToDouble(RxFreqTextBox.Text);
            double max = end - curFreq;
            if (txrxoff > max)
            {
                txrxoff = max;
            }
            double tx = curFreq + txrxoff;
            TxFreqTextBox.Text = tx.ToString("F6").PadRight(10, '0');
        }

        private void RxFreqTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyCode;

        }

        private void ScanlistcomboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 arrives when there is no item to paint and is skipped. Each item's text is
            // drawn in the event's colour 3 pixels below the top of its 20-pixel row, and the
            // brush is disposed after use. The other DrawItem handlers below do the same for their
            // own boxes.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.ScanlistcomboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);

        }

        private void ModeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints the three mode items added in the constructor.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.ModeComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);

        }

        private void comboBox3_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints the ten squelch digits from the designer.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.comboBox3.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void IntervalComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints the two interval items.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.IntervalComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void TailPhaseComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.TailPhaseComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }
        private void RxAnaSignalTypeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.RxAnaSignalTypeComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }
        private void RxAnaSignalNumComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.RxAnaSignalNumComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }
        private void TxAnaSignalTypeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.TxAnaSignalTypeComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);

        }
        private void TxAnaSignalNumComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.TxAnaSignalNumComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }
        private void PoliteComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.PoliteComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }
        private void PowerlevelComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.PowerlevelComboBox.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }
        private void comboBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.comboBox2.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void comboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.comboBox1.Items[e.Index].ToString(),
                                      e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void DMRAnaChannelInfo_Leave(object sender, EventArgs e)
        {
            UInt32 rx = (UInt32)(Convert.ToDouble(RxFreqTextBox.Text) * 1.0e6);
            UInt32 tx = (UInt32)(Convert.ToDouble(TxFreqTextBox.Text) * 1.0e6);
            if (rx == tx)
            {
                WriteData.channels[WriteData.actchn].ChMode = 0;
            }
            else
            {
                WriteData.channels[WriteData.actchn].ChMode = 1;
            }
            WriteData.channels[WriteData.actchn].ChMode = 0;
        }

        /// <summary>
        /// Only digits, backspace, '.' (0x2E) and '-' (0x2D) are accepted. Any other key empties
        /// the box and is dropped.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 0x30) || (e.KeyChar > 0x39))
            {
                if ((e.KeyChar != 8) && (e.KeyChar != 0x2E) && (e.KeyChar != 0X2D))
                {
                    textBox2.Text = "";
                    e.Handled = true;
                }

            }
            // '-' is accepted only as the first character; typed into a non-empty box it empties
            // it.
            if ((e.KeyChar == 0X2D) && (textBox2.Text != ""))
            {
                textBox2.Text = "";
                e.Handled = true;
            }

            // A second decimal point, or one typed into an empty box, empties the box.
            if ((e.KeyChar == 0x2E) && ((( System.Windows.Forms.TextBox ) sender).Text.IndexOf( '.')!=-1))
            {
                textBox2.Text = "";
                e.Handled = true;
            }
            if ((e.KeyChar == 0x2E) && ((( System.Windows.Forms.TextBox ) sender ).Text==""))
            {
                textBox2.Text = "";
                e.Handled = true;
            }
            // After a lone "0" only '.' may follow. Any other key, backspace included, empties the
            // box, so a value like 05 cannot be typed.
            if ((e.KeyChar != 0X2E) && (( System.Windows.Forms.TextBox ) sender).Text == "0")
            {
                textBox2.Text = "";
                e.Handled = true;
            }
            // A '.' right after a lone '-' also empties the box.
            if ((( System.Windows.Forms.TextBox)sender).Text=="-" && e.KeyChar == 0x2E)
            {
                textBox2.Text = "";
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clamps the offset so that receive frequency plus offset stays inside [start, end].
        /// Example: RX 465, limits 400-470: an offset of 10 becomes 5, and an offset of
        /// -70 becomes -65.
        /// </summary>
        private void textBox2_Leave(object sender, EventArgs e)
        {
            double end = 470.0;
            double start = 400.0;
            // These five model strings raise the upper limit to 480 before the band branches below
            // adjust it.
            if ((WriteData.IntercomModel == "D703") || (WriteData.IntercomModel == "PD628S") || (WriteData.IntercomModel == "C1200") || (WriteData.IntercomModel == "PD660") || (WriteData.IntercomModel == "D709"))
            {
                end = 480.0;
            }
            if (WriteData.sysInfo.FreqScope == 0x05 || WriteData.sysInfo.FreqScope == 0x0A || WriteData.freqrange == 10)
            {
                end = 520.0;
            }
            else if( WriteData.sysInfo.FreqScope == 0x0B )
            {
                end = 1120.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x0C)
            {
                end = 260.0;
                start = 200.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x06)
            {
                end = 400.0;
                start = 320.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x01)
            {
                end = 174.0;
                start = 136.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x02)
            {
                end = 390.0;
                start = 350.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x07)
            {
                end = 400.0;
                start = 350.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x08)
            {
                end = 150.0;
                start = 136.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x09)
            {
                end = 174.0;
                start = 150.0;
            }
            else if (WriteData.sysInfo.FreqScope == 0x04)
            {
                end = 480.0;
            }

            // An empty box or a lone minus sign counts as 0.
            if (textBox2.Text == "" || textBox2.Text == "-")
            {
                textBox2.Text = "0.000000";
            }
            double txrxoff = Convert.ToDouble(textBox2.Text);
            double curFreq = Convert.ToDouble(RxFreqTextBox.Text);
            double max = end - curFreq;
            double min = start - curFreq;

            if (txrxoff < min)
            {
                txrxoff = min;
            }
            if (txrxoff > max)
            {
                txrxoff = max;
            }
            // F6 always writes six decimals, so PadRight(8) adds zeros only to very short results.
            // Example: 5 gives 5.000000.
            textBox2.Text = txrxoff.ToString("F6").PadRight(8, '0'); ;
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The answer condition is stored as its item index.
            WriteData.channels[WriteData.actchn].ChDigPoliteInCall = (byte)comboBox2.SelectedIndex;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The enhancement level is stored as its item index, 0 for off up to 4.
            WriteData.channels[WriteData.actchn].ChAnaSpeechEnhanceLevel = (byte)(comboBox1.SelectedIndex);
        }

        private void ChnameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Stores each edit as UTF-16 padded with NUL characters to 8 characters, which is 16
            // bytes for a name of up to MaxLength 8. It then calls modifyfreqevent; any exception,
            // including one from that call, is swallowed.
            try
            {
                WriteData.channels[WriteData.actchn].ChName = System.Text.Encoding.Unicode.GetBytes(ChnameTextBox.Text.PadRight(8, '\0'));
                modifyfreqevent();
            }
            catch
            {
            }
        }

        private void ChnameTextBox_Leave(object sender, EventArgs e)
        {
            // An empty name, or a bare default prefix without a number, is refused with a message
            // in the current language, and WriteData.channelname, the name from the last reload,
            // is put back.
            if ((ChnameTextBox.Text == "") || (ChnameTextBox.Text == "模拟信道") || (ChnameTextBox.Text == "数字信道"))
            {
                if (WriteData.language == "English")
                {
                    FrmMain.MessageBox_show("Chname unreasonable alias", "prompt");
                }
                else if (WriteData.language == "Russian")
                {
                    FrmMain.MessageBox_show("Имя вероисповедания неразумно", "prompt");
                }
                else
                {
                    FrmMain.MessageBox_show("信道别名不合理", "警告");
                }
                ChnameTextBox.Text = WriteData.channelname;
            }
            int maxChannel = 16;
            maxChannel = FrmMain.maxChannelNum;
            if (WriteData.language == "English")
            {
                // Each slot except actchn is compared by its NUL-trimmed name. Only the first
                // clash is reported, and the name is restored.
                for (int i = 0; i < maxChannel; i++)
                {
                    if ((ChnameTextBox.Text == Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0')) &&
                    (i != WriteData.actchn))
                    {
                         FrmMain.MessageBox_show("Chname already exists,please re-edit", "warning");
                        ChnameTextBox.Text = WriteData.channelname;
                        break;
                    }
                }
            }
            else if (WriteData.language == "Russian")
            {

                for (int i = 0; i < maxChannel; i++)
                {
                    if ((ChnameTextBox.Text == Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0')) &&
                    (i != WriteData.actchn))
                    {
                        FrmMain.MessageBox_show("Имя веры уже существует.\u00A0", "warning");
                        ChnameTextBox.Text = WriteData.channelname;
                        break;
                    }
                }
            }
            else
            {

                for (int i = 0; i < maxChannel; i++)
                {
                    if ((ChnameTextBox.Text == Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0')) &&
                    (i != WriteData.actchn))
                    {
                        MessageBox.Show("信道名已存在，请重新修改", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        ChnameTextBox.Text = WriteData.channelname;
                        break;
                    }
                }
            }
            // modifyfreqevent is called only while WriteData.loadchname is 0. The title is then
            // rebuilt from the final name.
            if( WriteData.loadchname == 0)
            {
                modifyfreqevent();
            }
            Int32 displayIndex = WriteData.actchn + 1;
            this.Text = "[" + displayIndex.ToString() +
            "]" + this.ChnameTextBox.Text;
        }


        private void button2_Click(object sender, EventArgs e)
        {
            // Hidden button; a click only calls modifyfreqevent.
            modifyfreqevent();

        }

        private void RxAnaSignalNumComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string Rx = e.KeyCode.ToString().Substring(6, 1);
                string Ry = RxAnaSignalNumComboBox.Items[15].ToString();
            }
            catch
            {
            }



        }

        private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The squelch level is stored as the index of the chosen digit item.
            WriteData.channels[WriteData.actchn].ChSqlLevel = (Byte)comboBox3.SelectedIndex;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 maxNum = 16;
                maxNum = FrmMain.maxChannelNum;
                // Jumps to the lowest slot with type 2.
                for (int i = 0; i < maxNum; i++)
                {
                    if (WriteData.channels[i].ChType == 2)
                    {
                        WriteData.actchn = i;
                        break;
                    }
                }
                reloadData2Form();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves back to the previous analog channel, checking each slot in turn: k skips the
        /// step at the top of the loop once the end of the loop has already stepped. The button
        /// is disabled on the first analog channel so the index cannot go negative.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 i = 0;
                Int32 k = 0;
                while(i==0)
                {
                    if( k!=1)
                    {
                        WriteData.actchn--;
                    }
                    if( WriteData.channels[WriteData.actchn].ChType==2)
                    {
                        reloadData2Form();
                        break;
                    }
                    WriteData.actchn--;
                    k = 1;
                }

            }
            catch
            {; }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                // Forward twin of button4_Click, with the same k step logic. The button is
                // disabled on the last analog channel, so the index stays inside the table.
                Int32 i = 0;
                Int32 k = 0;
                while( i == 0)
                {
                    if( k!=1)
                    {
                        WriteData.actchn++;
                    }
                    if (WriteData.channels[WriteData.actchn].ChType == 2)
                    {
                        reloadData2Form();
                        break;
                    }
                    WriteData.actchn++;
                    k = 1;
                }

            }
            catch
            {; }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Finds the last occupied slot, the one before the first empty slot or the last slot
            // when none is empty. It then steps back to the nearest slot with type 2 and reloads.
            Int32 maxNum = 16;
            maxNum = FrmMain.maxChannelNum;
            WriteData.actchn = maxNum - 1;
            for (Int32 i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    WriteData.actchn = i - 1;
                    break;
                }
            }
            Int32 flag = 0;
            while (flag == 0)
            {
                if( WriteData.channels[ WriteData.actchn ].ChType == 2 )
                {
                    reloadData2Form();
                    break;
                }
                WriteData.actchn--;
            }
        }

        /// <summary>
        /// Same search as button6_Click, but it returns the index without moving actchn.
        /// reloadData2Form calls it only when two or more analog channels exist, so the backward
        /// walk ends on an analog slot.
        /// </summary>
        private Int32 getlastAna()
        {
            Int32 maxNum = 16;
            Int32 last = 0;
            maxNum = FrmMain.maxChannelNum;
            last = maxNum - 1;
            for (Int32 i = 0; i < maxNum; i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    last = i - 1;
                    break;
                }
            }
            Int32 flag = 0;
            while (flag == 0)
            {
                if( WriteData.channels[ last ].ChType ==2 )
                {
                    break;
                }
                last--;
            }
            return (last);
        }

        private void button2_MouseEnter(object sender, EventArgs e)
        {
            // Shows the English tooltip for "English"; every other language gets the Chinese text.
            toolTip1.ShowAlways = true;
            if (WriteData.language == "English")
            {
                toolTip1.SetToolTip((Control)this.button2, "click to refresh or detect the channel name");
            }
            else
            {
                toolTip1.SetToolTip((Control)this.button2, "单击用于刷新检测信道名称");
            }
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The lone-work flag is stored as 0 or 1 from the check state.
            WriteData.channels[WriteData.actchn].ChLoneWorked = (byte)checkBox1.CheckState;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Hidden button; a click shows the stored 1-based receive code of the current channel.
            MessageBox.Show("Curindex = " + WriteData.channels[WriteData.actchn].ChRxSignal.ToString());
        }

        private void RxAnaSignalNumComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void TxAnaSignalNumComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void RxAnaSignalNumComboBox_Leave(object sender, EventArgs e)
        {
        }

        private void TxAnaSignalNumComboBox_Leave(object sender, EventArgs e)
        {
        }
    }
}
