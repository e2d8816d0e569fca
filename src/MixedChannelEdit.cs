/*
 * Edits one record of the shared WriteData.channels table, the one at WriteData.actchn, in a form
 * tied to the channel type held in WriteData.AddPriChType. reloadData2Form copies that record into
 * the controls whenever the form is activated or the current channel changes. Each change handler
 * writes its value straight back into the same record, so the form has no separate save step. The
 * add, delete and four step buttons move or rewrite WriteData.actchn and then reload; add and
 * delete also renumber, update scan lists and the active zone, and raise modifyfreqevent for the
 * owner. The table has 1024, 32 or 16 slots depending on WriteData.chooseModel and
 * WriteData.IntercomModel, and each method that needs the size works it out again; closing only
 * hides the form, so one instance keeps its state.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public partial class MixedChannelEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 INI writer, declared beside the reader below with the same section, key and file
        /// arguments.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,string key,string val,string filePath);
        /// <summary>
        /// Win32 INI reader; when the key or file is missing it copies the default argument into
        /// retVal, so each read in the constructor keeps the current WriteData value unless
        /// data.ini supplies another.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section,string key,string def,StringBuilder retVal,int size,string filePath);
        /// <summary>
        /// This parameterless delegate hides System.EventHandler inside the class, which is why the
        /// designer file spells out System.EventHandler for every control event while
        /// modifyfreqevent uses this one.
        /// </summary>
        public delegate void EventHandler();
        /// <summary>
        /// Raised after a channel is added or deleted, when button2 is clicked, and when the name
        /// box loses focus while WriteData.loadchname is 0; it carries no data, so a handler has to
        /// read WriteData itself.
        /// </summary>
        public event EventHandler modifyfreqevent;
        /// <summary>
        /// Path of data.ini in the application's base directory, read by the constructor.
        /// </summary>
        private string FileName = System.AppDomain.CurrentDomain.BaseDirectory + "data.ini";
        /// <summary>
        /// One buffer shared by the three INI reads; each read overwrites it, so its text is taken
        /// with ToString right after each call.
        /// </summary>
        private StringBuilder temp = new StringBuilder(255);
        // The scan-list place (1-based, 0 = none) that each item of ScanlistcomboBox stands for.
        private int[] scanListOfItem = new int[33];
        /// <summary>
        /// Runs InitializeComponent first so the controls exist, then reads three display switches
        /// from data.ini into WriteData and fills the combo boxes whose items never change; the
        /// lists that depend on WriteData contents are rebuilt in reloadData2Form on every
        /// activation.
        /// </summary>
        public MixedChannelEdit()
        {
            InitializeComponent();
            GetPrivateProfileString("SingleCallVisible", "SingleCall", WriteData.SingleCall, temp, 256, FileName);
            WriteData.SingleCall = temp.ToString();
            GetPrivateProfileString("IntercomInfo", "IntercomModel", WriteData.IntercomModel, temp, 256, FileName);
            WriteData.IntercomModel = temp.ToString();
            GetPrivateProfileString("ChDcdmVisible", "ChDcdm", WriteData.ChDcdm, temp, 256, FileName);
            WriteData.ChDcdm = temp.ToString();
            // Color codes 0 to 15 are added in order, so the item index equals the code;
            // reloadData2Form uses ChCC directly as an index and
            // DigCCIndexComboBox_SelectedIndexChanged stores SelectedIndex as it is.
            for(int i = 0;i < 16;i++)
            {
                DigCCIndexComboBox.Items.Add(i.ToString());
            }
            // The call-confirm box is shown only when the SingleCall setting is exactly
            // "SINGLECALL"; any other text hides it.
            if (WriteData.SingleCall == "SINGLECALL")
            {
                P2PCallConfirmCheckBox.Visible = true;
            }
            else
            {
                P2PCallConfirmCheckBox.Visible = false;
            }
            // Likewise checkBox1 is shown only for the exact ChDcdm setting "CHDCDM".
            if (WriteData.ChDcdm == "CHDCDM")
            {
                checkBox1.Visible = true;
            }
            else
            {
                checkBox1.Visible = false;
            }
            // Item order fixes the stored values: PowerlevelComboBox index 0 and 1 are ChTxPower 0
            // and 1, and the EmergencyComboBox index is ChEmergency. The three polite items added
            // here are replaced in reloadData2Form by a two- or four-item list.
            if (WriteData.language == "English")
            {
                PoliteComboBox.Items.Add("Allow launch");
                PoliteComboBox.Items.Add("Channel free");
                PoliteComboBox.Items.Add("Color code idle");
                PowerlevelComboBox.Items.Add("Low power");
                PowerlevelComboBox.Items.Add("High power");
                EmergencyComboBox.Items.Add("none");
                EmergencyComboBox.Items.Add("DigiSys1");


            }
            else
            {
                PoliteComboBox.Items.Add("允许发射");
                PoliteComboBox.Items.Add("信道空闲");
                PoliteComboBox.Items.Add("色码空闲");
                PowerlevelComboBox.Items.Add("低功率");
                PowerlevelComboBox.Items.Add("高功率");
                EmergencyComboBox.Items.Add("无");
                EmergencyComboBox.Items.Add("紧急报警系统");
            }
            // Index 0 ("12.5") stands for ChInterval 1 and index 1 for any other value;
            // IntervalComboBox_SelectedIndexChanged writes 1 or 3.
            IntervalComboBox.Items.Add("12.5");
            IntervalComboBox.Items.Add("25");
            // TailPhaseComboBox index is stored as ChTailPhase, so 0 shows 120 and 1 shows 180.
            TailPhaseComboBox.Items.Add("120");
            TailPhaseComboBox.Items.Add("180");
            // Both type lists hold three items whose index is the stored signal type minus 1: the
            // CTCSS item is stored as 1, the CDCSS item as 2 and the inverted CDCSS item as 3.
            TxAnaSignalTypeComboBox.Items.Add("CTCSS频率");
            TxAnaSignalTypeComboBox.Items.Add("CDCSS序号");
            TxAnaSignalTypeComboBox.Items.Add("反向CDCSS序号");
            RxAnaSignalTypeComboBox.Items.Add("CTCSS频率");
            RxAnaSignalTypeComboBox.Items.Add("CDCSS序号");
            RxAnaSignalTypeComboBox.Items.Add("反向CDCSS序号");
            // The interval controls are hidden but still loaded, so reloadData2Form still selects
            // an item and its handler still writes ChInterval.
            label17.Visible = false;
            IntervalComboBox.Visible = false;
            // The four step buttons stay off until reloadData2Form has counted the channels of the
            // current type.
            button3.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = false;
            button6.Enabled = false;
        }

        /// <summary>
        /// Nothing is done on Load; the form is filled on Activated instead, which also runs each
        /// time the hidden form is shown again.
        /// </summary>
        private void MixedChannelEdit_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Compares two byte arrays element by element: false if either is null or the lengths
        /// differ, true for two empty arrays or equal contents; it stops at the first differing
        /// byte.
        /// </summary>
        private bool PasswordEquals(byte[] b1, byte[] b2)
        {
            if (b1 == null || b2 == null)
                return false;
            if (b1.Length != b2.Length)
                return false;
            for (int index = 0; index < b1.Length; index++) {
                if (b1[index] != b2[index])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reloading on every activation picks up any change made to WriteData while this form was
        /// inactive, and each reload also rewrites the record through the control handlers.
        /// </summary>
        private void MixedChannelEdit_Activated(object sender, EventArgs e)
        {
            reloadData2Form();
        }

        /// <summary>
        /// Fills every control from channels[actchn] and sets the add, delete and step buttons.
        /// Assigning Text to a drop-down-list combo selects the item with that text and, when the
        /// selection changes, runs its SelectedIndexChanged handler; check boxes and numeric boxes
        /// react the same way, so loading also writes the shown values back into the record. Each
        /// fallback in the catch blocks below is therefore stored, not only displayed.
        /// </summary>
        private void reloadData2Form()
        {
            // The index is read once; nothing in this method changes actchn, so the handlers that
            // run during loading, which use WriteData.actchn, address the same record.
            int curChannelIndex = WriteData.actchn;
            // The last slot index is 1023 for the chooseModel value tested here, 31 for the listed
            // IntercomModel values and 15 otherwise; standing on or past it turns Add off. The
            // ChNum test near the end of this method sets Add again, so that test has the final
            // say.
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                if (WriteData.actchn >= 1023)
                {
                    AddChannelButton.Enabled = false;
                }
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                if (WriteData.actchn >= 31)
                {
                    AddChannelButton.Enabled = false;
                }
            }
            else
            {
                if (WriteData.actchn >= 15)
                {
                    AddChannelButton.Enabled = false;
                }
            }
            // Delete is turned on for any channel but slot 0; this method never turns it off.
            if (WriteData.actchn != 0) { delChannelButton.Enabled = true; }
            try
            {
                
                 // ChName holds UTF-16 little-endian bytes padded with NULs to at least eight
                 // characters, so the padding is trimmed before display; for example "DCHP1" is
                 // stored as 16 bytes ending in three NUL characters.
                 ChnameTextBox.Text = Encoding.Unicode.GetString(WriteData.channels[curChannelIndex].ChName).TrimEnd('\0');
                this.Text = ChnameTextBox.Text;
                // AddPriChType follows the channel being shown, so counting, stepping, adding and
                // naming all work on that channel's type from here on.
                WriteData.AddPriChType = WriteData.channels[WriteData.actchn].ChType;
                // channelname keeps the name as stored, which ChnameTextBox_Leave puts back when
                // an edit is rejected.
                WriteData.channelname = Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd('\0');
            }
            catch
            {
                
            }
            
            // ChTxAuthorty 1 enables the transmit group, and 0 ticks receive-only and greys the
            // group out; TxAuthortyCheckBox_CheckedChanged keeps the two in step afterwards.
            groupBox2.Enabled = WriteData.channels[curChannelIndex].ChTxAuthorty == 1 ? true : false;
            TxAuthortyCheckBox.Checked = WriteData.channels[curChannelIndex].ChTxAuthorty == 0 ? true : false;
            // The scan list combo is rebuilt on each load with "none" always at index 0.
            ScanlistcomboBox.Items.Clear();
            if (WriteData.language == "English")
            {
                ScanlistcomboBox.Items.Add("none");
            }
            else
            {
                ScanlistcomboBox.Items.Add("无");
            }
            // Scan lists are read until the first one with ScanListNum 0, up to 32. A list with no
            // channels is skipped, so the combo position can differ from the list's slot in
            // scanlist2_210; scanListOfItem keeps the slot each item stands for.
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.scanlist2_210[i].ScanListNum == 0)
                {
                    break;
                }
                if(WriteData.scanlist2_210[i].ScanChnum>0)
                {
                    // scanListOfItem is written at the index the item is about to take, so writing
                    // starts at 1 and entry 0 stays 0 from the array's creation; with "none" plus
                    // at most 32 lists the highest index is 32, which is why the array has 33
                    // entries.
                    scanListOfItem[ScanlistcomboBox.Items.Count] = i + 1;
                    ScanlistcomboBox.Items.Add(Encoding.Unicode.GetString(WriteData.scanlist2_210[i].ScanListName));
                }                
            }
            // If no item stands for the stored ChScanList, it falls back to "none" (index 0) and
            // that reset is written into the channel.
            try
            {
                // IndexOf searches only the first Items.Count entries, so values left from an
                // earlier, longer list are ignored; a miss returns -1, Items[-1] throws and the
                // catch applies. Example: lists 1 and 3 have channels and list 2 is empty, so the
                // items are none, list 1, list 3 and scanListOfItem starts 0, 1, 3; a stored
                // ChScanList of 3 selects index 2.
                ScanlistcomboBox.Text = ScanlistcomboBox.Items[Array.IndexOf(scanListOfItem, (int)WriteData.channels[WriteData.actchn].ChScanList, 0, ScanlistcomboBox.Items.Count)].ToString();
            }
            catch
            {
                WriteData.channels[WriteData.actchn].ChScanList=0;
                ScanlistcomboBox.Text = ScanlistcomboBox.Items[0].ToString();
            }
            P2PCallConfirmCheckBox.Checked = WriteData.channels[curChannelIndex].ChP2PCallConfirm == 1 ? true : false;
            try
            {
                // ChSlot is 1 or 2 and maps to index 0 or 1; a stored 0 gives index -1 and
                // anything above 2 runs past the two items, and both throw and reset the slot to
                // 1.
                DigSlotComboBox.Text = DigSlotComboBox.Items[WriteData.channels[curChannelIndex].ChSlot - 1].ToString();          
            }
            catch
            {
                WriteData.channels[curChannelIndex].ChSlot = 1;
                DigSlotComboBox.Text = DigSlotComboBox.Items[0].ToString();
            }
            // ChCC is used as the index with no fallback, so it has to lie within 0 to 15 here.
            DigCCIndexComboBox.Text = DigCCIndexComboBox.Items[WriteData.channels[curChannelIndex].ChCC].ToString();           
            // Setting checkBox1 runs its handler, which also enables TxFreqTextBox only when
            // ChDcdm is 0.
            checkBox1.Checked = WriteData.channels[curChannelIndex].ChDcdm == 1 ? true : false;

            AutoScanCheckBox.Checked = WriteData.channels[curChannelIndex].ChAutoScan == 1 ? true : false;
            // Unlike scan lists, group lists are listed without gaps, so the combo index equals
            // ChRxGroupList and 0 is "none".
            RevGrpComboBox.Items.Clear();
            if (WriteData.language == "English")
            {
                RevGrpComboBox.Items.Add("none");
            }
            else
            {
                RevGrpComboBox.Items.Add("无");
            }
            for (int i = 0; i < 32; i++)
            {
                // The list ends at the first entry whose GroupListNum and GroupListMenNum are both
                // 0, or after 32 entries.
                if (WriteData.groupLists[i].GroupListNum == 0 && WriteData.groupLists[i].GroupListMenNum == 0)
                {
                    break;
                }
                RevGrpComboBox.Items.Add(Encoding.Unicode.GetString(WriteData.groupLists[i].GroupListName));
            }
            // A ChRxGroupList beyond the built list (its group list was deleted) falls back to
            // "none", as the scan list does above.
            try
            {
                RevGrpComboBox.Text = RevGrpComboBox.Items[WriteData.channels[curChannelIndex].ChRxGroupList].ToString();
            }
            catch
            {
                WriteData.channels[curChannelIndex].ChRxGroupList = 0;
                RevGrpComboBox.Text = RevGrpComboBox.Items[0].ToString();
            }
            ResidComboBox.Items.Clear();
            if (WriteData.language == "English")
            {
                ResidComboBox.Items.Add("None");
            }
            else
            {
                ResidComboBox.Items.Add("无");
            }
            // Contacts end at the first ContactNum of 0 or less, after at most 200; the combo
            // index is ChTxContact, with 0 as "none".
            for (int i = 0; i < 200; i++)
            {
                if (WriteData.contacts[i].ContactNum <= 0)
                {
                    break;
                }
                ResidComboBox.Items.Add(Encoding.Unicode.GetString(WriteData.contacts[i].ContactName));
            }
            try
            {
                ResidComboBox.Text = ResidComboBox.Items[WriteData.channels[curChannelIndex].ChTxContact].ToString();
            }
            catch
            {
                // An out-of-range ChTxContact is reset to 1, the first real contact, or to 0
                // ("none") when there are no contacts at all.
                WriteData.channels[curChannelIndex].ChTxContact = (Byte)(ResidComboBox.Items.Count > 1 ? 1 : 0);
                ResidComboBox.Text = ResidComboBox.Items[WriteData.channels[curChannelIndex].ChTxContact].ToString();
            }
            VoiceEncComboBox.Items.Clear();
            if (WriteData.language == "English")
            {
                VoiceEncComboBox.Items.Add("none");
            }
            else
            {
                VoiceEncComboBox.Items.Add("无");
            }
            // Voice keys end at the first Voicekeynum of 0, after at most 30; the combo index is
            // ChVoiceEncryption, with 0 as "none".
            for (int i = 0; i < 30; i++)
            {
                if (WriteData.vockeys[i].Voicekeynum == 0)
                {
                    break;
                }
                VoiceEncComboBox.Items.Add(Encoding.Unicode.GetString(WriteData.vockeys[i].Voicekeyname));
            }
            try
            {
                // An out-of-range ChVoiceEncryption is neither shown nor reset: the catch is
                // empty, so the stored value is left unchanged.
                VoiceEncComboBox.Text = VoiceEncComboBox.Items[WriteData.channels[WriteData.actchn].ChVoiceEncryption].ToString();
            }
            catch { }
            // ChEmergency indexes the two emergency items with no fallback, so it must be 0 or 1.
            EmergencyComboBox.Text = EmergencyComboBox.Items[WriteData.channels[WriteData.actchn].ChEmergency].ToString();
            // ChInterval 1 shows 12.5 and every other value shows 25; the handler then stores 1 or
            // 3 if the selection changed.
            if (WriteData.channels[curChannelIndex].ChInterval == 1)
            {
                IntervalComboBox.Text = IntervalComboBox.Items[0].ToString();
            }
            else
            {
                IntervalComboBox.Text = IntervalComboBox.Items[1].ToString();
            }

            // ChTailPhase is also used as an index with no fallback, so it must be 0 or 1.
            TailPhaseComboBox.Text = TailPhaseComboBox.Items[WriteData.channels[curChannelIndex].ChTailPhase].ToString();
            TxTailCheckBox.Checked = WriteData.channels[curChannelIndex].ChTxTail == 1 ? true : false;
            try
            {
                // Stored signal types start at 1, so the combo index is one less; a stored 0 gives
                // -1, which throws, and the catch shows the first type and builds its number list
                // instead. Selecting the type runs RxAnaSignalTypeComboBox_SelectedIndexChanged
                // first, and changeRxAnaSignalType then rebuilds the number list and reselects
                // ChRxSignal.
                int RxAnaSignalTypeIndex = WriteData.channels[curChannelIndex].ChRxSignalType - 1;
                RxAnaSignalTypeComboBox.Text = RxAnaSignalTypeComboBox.Items[RxAnaSignalTypeIndex].ToString();
                changeRxAnaSignalType(RxAnaSignalTypeIndex, curChannelIndex);
            }
            catch
            {
                RxAnaSignalTypeComboBox.Text = RxAnaSignalTypeComboBox.Items[0].ToString();
                changeRxAnaSignalType(0, curChannelIndex);
            }
            // This test sees ChRxSignalType after the selection above may have rewritten it
            // through the handler. A non-zero type gives four polite choices, the last two for
            // tone match and mismatch; otherwise only the first two are offered.
            if(WriteData.channels[curChannelIndex].ChRxSignalType!=0)
            {
                PoliteComboBox.Items.Clear();
                if (WriteData.language == "English")
                {
                    PoliteComboBox.Items.Add("Allow Tx");
                    PoliteComboBox.Items.Add("Channel Free");
                    PoliteComboBox.Items.Add("CT/CDCSS Correct");
                    PoliteComboBox.Items.Add("CT/CDCSS No Correct");
                }
                else
                {
                    PoliteComboBox.Items.Add("允许发射");
                    PoliteComboBox.Items.Add("信道空闲");
                    PoliteComboBox.Items.Add("亚音匹配");
                    PoliteComboBox.Items.Add("亚音不匹配");
                }
            }
            else
            {
                PoliteComboBox.Items.Clear();
                if (WriteData.language == "English")
                {
                    PoliteComboBox.Items.Add("Allow Tx");
                    PoliteComboBox.Items.Add("Channel Free");
                }
                else
                {
                    PoliteComboBox.Items.Add("允许发射");
                    PoliteComboBox.Items.Add("信道空闲");
                }
            }
            try
            {
                // The transmit type is loaded the same way as the receive type, one less than the
                // stored value with the first type as fallback, but it leaves the polite list
                // alone.
                int TxAnaSignalTypeIndex = WriteData.channels[curChannelIndex].ChTxSignalType - 1;
                TxAnaSignalTypeComboBox.Text = TxAnaSignalTypeComboBox.Items[TxAnaSignalTypeIndex].ToString();
                changeTxAnaSignalType(TxAnaSignalTypeIndex, curChannelIndex);
            }
            catch
            {
                TxAnaSignalTypeComboBox.Text = TxAnaSignalTypeComboBox.Items[0].ToString();
                changeTxAnaSignalType(0, curChannelIndex);
            }
            try
            {
               
                // ChPolite 3 and 4 sit at combo positions 2 and 3; other values are used as the
                // index directly. With only two items, a stored 2, 3 or 4 runs past the list and
                // the catch picks item 0, whose handler then stores 0.
                if (WriteData.channels[curChannelIndex].ChPolite == 3)
                {
                    PoliteComboBox.Text = PoliteComboBox.Items[2].ToString();
                }
                else if (WriteData.channels[curChannelIndex].ChPolite == 4)
                {
                    PoliteComboBox.Text = PoliteComboBox.Items[3].ToString();
                }
                else
                {
                    PoliteComboBox.Text = PoliteComboBox.Items[WriteData.channels[curChannelIndex].ChPolite].ToString();
                }
            }
            catch
            {
                PoliteComboBox.Text = PoliteComboBox.Items[0].ToString();
            }
            
            // Frequencies are stored in hertz as UInt32 and shown in megahertz with six decimals,
            // so 400125000 shows as 400.125000; PadRight only lengthens shorter results, such as
            // 0, which becomes 0.00000000. The TextChanged handler parses the text back into the
            // record.
            RxFreqTextBox.Text = ((double)WriteData.channels[curChannelIndex].ChRxFreq / 1000000).ToString("F6").PadRight(10, '0');
            TxFreqTextBox.Text = ((double)WriteData.channels[curChannelIndex].ChTxFreq / 1000000).ToString("F6").PadRight(10, '0');
            // ChTxPower indexes the two power items with no fallback.
            PowerlevelComboBox.Text = PowerlevelComboBox.Items[WriteData.channels[curChannelIndex].ChTxPower].ToString();
            try
            {
                // ChTOTTime counts tens of seconds, so 18 shows as 180; the box allows 0 to 600,
                // and setting a Value outside that range throws, which falls back to 180.
                TOTTimeNumericUpDown.Value = WriteData.channels[curChannelIndex].ChTOTTime * 10;
                
            }
            catch { TOTTimeNumericUpDown.Value = 180; }
            try
            {
                // These three boxes hold seconds directly; the designer caps pre-alert and re-key
                // delay at 60 and reset at 30, and a stored value beyond its cap falls back to 0.
                PreTOTTimeNumericUpDown.Value = WriteData.channels[curChannelIndex].ChPreTOTtime;
            }
            catch { PreTOTTimeNumericUpDown.Value = 0; }
            try
            {
                TOTRekeyDelayNumericUpDown.Value = WriteData.channels[curChannelIndex].ChTOTRekeyDelay;
            }
            catch { TOTRekeyDelayNumericUpDown.Value = 0; }
            try
            {
                TOTResetNumericUpDown.Value = WriteData.channels[curChannelIndex].ChResettime;
            }
            catch { TOTResetNumericUpDown.Value = 0; }

            // Auto-scan can be set only while a scan list other than "none" is selected;
            // ScanlistcomboBox_SelectedIndexChanged keeps this in step afterwards.
            if (ScanlistcomboBox.Text != ScanlistcomboBox.Items[0].ToString())
            {
                AutoScanCheckBox.Enabled = true;
            }
            else
            {
                AutoScanCheckBox.Enabled = false;
            }

            UInt32 RXfreq;
            UInt32 TXfreq;

            // The frequencies are parsed back from the text boxes; checkBox1 can be set only while
            // receive and transmit are equal in hertz.
            RXfreq = (UInt32)(Convert.ToDouble(this.RxFreqTextBox.Text) * 1000000);
            TXfreq = (UInt32)(Convert.ToDouble(this.TxFreqTextBox.Text) * 1000000);
            if (RXfreq != TXfreq) { checkBox1.Enabled = false; }
            else { checkBox1.Enabled = true; }
            ChannelCount();
            // n is the last slot index, 1023, 31 or 15 as above; Add is allowed only while that
            // slot is still free (ChNum 0), since channels are kept packed at the front of the
            // table.
            int n = 15;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                n = 1023;
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                n = 31;
            }
            if (WriteData.channels[n].ChNum == 0)
            {
                AddChannelButton.Enabled = true;
            }
            else
            {
                AddChannelButton.Enabled = false;
            }
            int firstOfType = 0;
            int lastOfType = 0;
            // firstOfType becomes the first channel of the type being edited, or stays 0 if there
            // is none.
            for (int i = 0; i < n; i++)
            {
                if (WriteData.channels[i].ChType == WriteData.AddPriChType)
                {
                    firstOfType = i;
                    break;
                }
            }
            // ChannelCount counts by the type of channels[actchn], which equals AddPriChType after
            // it was set above; the last channel of the type is looked up only when there is more
            // than one.
            int typeCount = ChannelCount();
            if (typeCount > 1)
            {
                lastOfType = getlastMix();
            }
            // button3 goes to the first channel of this type, button4 back one, button5 forward
            // one and button6 to the last. Example: with the type at slots 2, 5 and 7, slot 2
            // enables only forward and last, slot 7 only first and back, and slot 5 all four.
            if (typeCount == 1)
            {
                button3.Enabled = false;
                button4.Enabled = false;
                button5.Enabled = false;
                button6.Enabled = false;
            }
            else if (WriteData.actchn == firstOfType)
            {
                button3.Enabled = false; 
                button4.Enabled = false; 
                button5.Enabled = true; 
                button6.Enabled = true;
            }
            else if (WriteData.actchn == lastOfType)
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
        /// Counts the slots over the model's whole table whose ChType equals the current channel's
        /// type; cleared slots have ChType 0 and so are not counted for any other type.
        /// </summary>
        private int ChannelCount()
        {
            int sum = 0;
            int type = WriteData.channels[WriteData.actchn].ChType;
            int n = 16;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                n = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                n = 32;
            }
            for (int i = 0; i < n; i++)
            {
                if (WriteData.channels[i].ChType == type)
                {
                    sum++;
                }
            }
            return sum;
        }


        /// <summary>
        /// Takes a combo index, not a stored type: adding 1 turns it into the stored type compared
        /// with the TypeDefine values. The number list gets the CTCSS table for the CTCSS type, the
        /// CDCSS table for both CDCSS types, and stays empty for any other type.
        /// </summary>
        private void changeRxAnaSignalType(int RxAnaSignalTypeIndex, int curChannelIndex)
        {
            RxAnaSignalTypeIndex = RxAnaSignalTypeIndex + 1;

            RxAnaSignalNumComboBox.Items.Clear();
            if (RxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_NONE)) RxAnaSignalNumComboBox.Enabled = false;
            else RxAnaSignalNumComboBox.Enabled = true;

            if (RxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_CTCSS))
            {
                for (int i = 0; i < WriteData.CTCSS.Length; i++)
                {
                    RxAnaSignalNumComboBox.Items.Add(WriteData.CTCSS[i].ToString());
                }
            }
            else if (RxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_CDCSS) || RxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_INV_CDCSS))
            {
                for (int i = 0; i < WriteData.CDCSS.Length; i++)
                {
                    RxAnaSignalNumComboBox.Items.Add(WriteData.CDCSS[i].ToString());
                }
            }
            // ChRxSignal counts from 1, so 1 selects item 0; a stored 0 is left at 0 and also
            // selects item 0, after which its handler stores 1. An index past the list is ignored
            // by the empty catch.
            int RxAnaSignalNumIndex = WriteData.channels[curChannelIndex].ChRxSignal;
            if (RxAnaSignalNumIndex > 0)
            {
                RxAnaSignalNumIndex = RxAnaSignalNumIndex - 1;
            }
            try
            {
                RxAnaSignalNumComboBox.Text = RxAnaSignalNumComboBox.Items[RxAnaSignalNumIndex].ToString();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Transmit counterpart of the method above, reading ChTxSignal and filling
        /// TxAnaSignalNumComboBox with the same tables and the same 1-based selection.
        /// </summary>
        private void changeTxAnaSignalType(int TxAnaSignalTypeIndex, int curChannelIndex)
        {
            TxAnaSignalTypeIndex = TxAnaSignalTypeIndex + 1;
            TxAnaSignalNumComboBox.Items.Clear();

            if (TxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_NONE)) TxAnaSignalNumComboBox.Enabled = false;
            else TxAnaSignalNumComboBox.Enabled = true;

            if (TxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_CTCSS))
            {
                for (int num = 0; num < WriteData.CTCSS.Length; num++)
                {
                    TxAnaSignalNumComboBox.Items.Add(WriteData.CTCSS[num].ToString());

                }
            }
            else if (TxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_CDCSS) || TxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_INV_CDCSS))
            {
                for (int num = 0; num < WriteData.CDCSS.Length; num++)
                {
                    TxAnaSignalNumComboBox.Items.Add(WriteData.CDCSS[num].ToString());
                }
            }
            int TxAnaSignalNumIndex = WriteData.channels[curChannelIndex].ChTxSignal;
            if (TxAnaSignalNumIndex > 0)
            {
                TxAnaSignalNumIndex = TxAnaSignalNumIndex - 1;
            }
            try
            {
                TxAnaSignalNumComboBox.Text = TxAnaSignalNumComboBox.Items[TxAnaSignalNumIndex].ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Every combo on this form is owner-drawn with 16-pixel items, and each DrawItem handler
        /// draws the same way: index -1, the edit area with no item, draws nothing; otherwise the
        /// system background and focus rectangle are drawn and the item text is written 3 pixels
        /// below the item's top.
        /// </summary>
        private void ScanlistcomboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            // The brush takes the foreground colour the event supplies, which differs for the
            // highlighted item, and is disposed at the end of the using statement.
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(ScanlistcomboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);

        }

        private void RevGrpComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(RevGrpComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void ResidComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(ResidComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void VoiceEncComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(VoiceEncComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void EmergencyComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(EmergencyComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void IntervalComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(IntervalComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void TailPhaseComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(TailPhaseComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void RxAnaSignalTypeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(RxAnaSignalTypeComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void RxAnaSignalNumComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(RxAnaSignalNumComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void TxAnaSignalTypeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(TxAnaSignalTypeComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void TxAnaSignalNumComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(TxAnaSignalNumComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void DigSlotComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(DigSlotComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void DigCCIndexComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(DigCCIndexComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void PowerlevelComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(PowerlevelComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        private void PoliteComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(PoliteComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
        }

        /// <summary>
        /// Runs on every keystroke and on every assignment to Text, so the record always holds the
        /// visible name, padded with NULs to at least eight characters; the designer limits the box
        /// to eight.
        /// </summary>
        private void ChnameTextBox_TextChanged(object sender, EventArgs e){
            try
            {
                WriteData.channels[WriteData.actchn].ChName = Encoding.Unicode.GetBytes(ChnameTextBox.Text.PadRight(8, '\0'));
            }
            catch { }
                
        }
        
        /// <summary>
        /// Rejects an empty name or either of the two fixed labels tested here, then a name already
        /// used by another slot, and only then raises modifyfreqevent and updates the caption.
        /// </summary>
        private void ChnameTextBox_Leave(object sender, EventArgs e)
        {
            if (this.ChnameTextBox.Text == "" || this.ChnameTextBox.Text == "模拟信道" || this.ChnameTextBox.Text == "数字信道")
            {
                if (WriteData.language != "English")
                {
                    FrmMain.MessageBox_show("信道别名不合理", "警告");
                }
                else
                {
                    FrmMain.MessageBox_show("channelname is unreasonable", "Warning");
                }
                // Putting the old name back fires TextChanged, which writes it into ChName again.
                this.ChnameTextBox.Text = WriteData.channelname;
            }
            int num = 16;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                num = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                num = 32;
            }
            // Scans every slot of the model's table, empty ones included; a cleared slot's name is
            // all NULs and trims to an empty string.
            for (int i = 0; i < num; i++)
            {
                if (Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0') == this.ChnameTextBox.Text)
                {
                    // Matching its own slot is not a clash.
                    if (WriteData.actchn != i)
                    {
                        if (WriteData.language != "English")
                        {
                            FrmMain.MessageBox_show("信道名已存在，请重新修改", "警告");
                            this.ChnameTextBox.Text = WriteData.channelname;
                        }
                        else
                        {
                            FrmMain.MessageBox_show("Channelname already exists, please re-edit", "Warning");
                            // In English a clash renames the channel to DCHP plus the slot index,
                            // for example DCHP4 for slot 4, instead of restoring the old name.
                            this.ChnameTextBox.Text = "DCHP" + WriteData.actchn;
                        }
                        break;
                    }
                    
                    
                }
            }
            // The event is raised only when WriteData.loadchname is 0.
            if (WriteData.loadchname == 0)
            {
                modifyfreqevent();
            }
            this.Text = this.ChnameTextBox.Text;
        }

        /// <summary>
        /// Raises modifyfreqevent on demand; the tooltip set in Button2_MouseEnter describes it as
        /// refreshing the channel name.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.modifyfreqevent();
        }

        private void ScanlistcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stored value is the list's slot number taken from scanListOfItem, not the combo
            // index; in the example in reloadData2Form, choosing the third item stores 3, and
            // "none" stores 0.
            WriteData.channels[WriteData.actchn].ChScanList = (Byte)scanListOfItem[ScanlistcomboBox.SelectedIndex];

            // Choosing "none" also unticks auto-scan, whose handler then stores ChAutoScan 0.
            if (ScanlistcomboBox.Text == ScanlistcomboBox.Items[0].ToString())
            {
                AutoScanCheckBox.Enabled = false;
                AutoScanCheckBox.Checked = false;
            }
            else
            {
                AutoScanCheckBox.Enabled = true;
            }

        }

        /// <summary>
        /// Receive-only is stored as ChTxAuthorty 0, the inverse of the check box, and disables the
        /// whole transmit group.
        /// </summary>
        private void TxAuthortyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (TxAuthortyCheckBox.CheckState == CheckState.Checked)
            {
                WriteData.channels[WriteData.actchn].ChTxAuthorty = 0;
                groupBox2.Enabled = false;
            }
            else
            {
                WriteData.channels[WriteData.actchn].ChTxAuthorty = 1;
                groupBox2.Enabled = true;
            }

        }

        /// <summary>
        /// CheckState Unchecked is 0 and Checked is 1, so the byte is 0 or 1; the same cast is used
        /// for ChAutoScan, ChDcdm and ChTxTail.
        /// </summary>
        private void P2PCallConfirmCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChP2PCallConfirm = (Byte)(int)(P2PCallConfirmCheckBox.CheckState);

        }

        /// <summary>
        /// Slot items "1" and "2" sit at index 0 and 1, so adding 1 stores the slot number.
        /// </summary>
        private void DigSlotComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChSlot = (Byte)(DigSlotComboBox.SelectedIndex + 1);

        }

        private void DigCCIndexComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index equals the color code because the constructor added 0 to 15 in order.
            WriteData.channels[WriteData.actchn].ChCC = (Byte)(DigCCIndexComboBox.SelectedIndex);

        }

        private void AutoScanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChAutoScan = (Byte)(int)(AutoScanCheckBox.CheckState);

        }

        /// <summary>
        /// With ChDcdm on, the transmit box is greyed out, and the UI2Data methods copy the receive
        /// text into it.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChDcdm = (Byte)(int)(checkBox1.CheckState);
            TxFreqTextBox.Enabled = WriteData.channels[WriteData.actchn].ChDcdm == 0 ? true : false;
        }

        private void RevGrpComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChRxGroupList = (Byte)RevGrpComboBox.SelectedIndex;

        }

        /// <summary>
        /// Index 0 is "none" and index k is the k-th contact in the order reloadData2Form listed
        /// them.
        /// </summary>
        private void ResidComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChTxContact = (Byte)ResidComboBox.SelectedIndex;

        }

        /// <summary>
        /// Index 0 is "none" and index k is the k-th voice key listed by reloadData2Form.
        /// </summary>
        private void VoiceEncComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChVoiceEncryption = (Byte)VoiceEncComboBox.SelectedIndex;

        }

        /// <summary>
        /// Choosing an emergency system also sets the global WriteData.digEme.AlarmType to 1 when
        /// it is still 0; a value already set is left alone.
        /// </summary>
        private void EmergencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChEmergency = (Byte)EmergencyComboBox.SelectedIndex;

            if ((WriteData.channels[WriteData.actchn].ChEmergency != 0) && (WriteData.digEme.AlarmType == 0))
            {
                WriteData.digEme.AlarmType = (Byte)(1);
            }
        }

        /// <summary>
        /// Any selection other than the first stores 3.
        /// </summary>
        private void IntervalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IntervalComboBox.SelectedIndex == 0)
            {
                WriteData.channels[WriteData.actchn].ChInterval = 1;
            }
            else
            {
                WriteData.channels[WriteData.actchn].ChInterval = 3;
            }

        }

        /// <summary>
        /// Index 0 is the 120 item and 1 the 180 item, stored as they are.
        /// </summary>
        private void TailPhaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChTailPhase = (Byte)TailPhaseComboBox.SelectedIndex;
        }

        /// <summary>
        /// Unlike the two-argument version, this takes the stored type itself, the combo index plus
        /// 1 added by the caller, and reads the signal number from channels[actchn].
        /// </summary>
        private void changeRxAnaSignalType(int RxAnaSignalTypeIndex)
        {
            

            RxAnaSignalNumComboBox.Items.Clear();
            if (RxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_NONE)) RxAnaSignalNumComboBox.Enabled = false;
            else RxAnaSignalNumComboBox.Enabled = true;

            if (RxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_CTCSS))
            {
                for (int i = 0; i < WriteData.CTCSS.Length; i++)
                {
                    RxAnaSignalNumComboBox.Items.Add(WriteData.CTCSS[i].ToString());
                }
            }
            else if (RxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_CDCSS) || RxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_INV_CDCSS))
            {
                for (int i = 0; i < WriteData.CDCSS.Length; i++)
                {
                    RxAnaSignalNumComboBox.Items.Add(WriteData.CDCSS[i].ToString());
                }
            }
            int RxAnaSignalNumIndex = WriteData.channels[WriteData.actchn].ChRxSignal;
            if (RxAnaSignalNumIndex > 0)
            {
                RxAnaSignalNumIndex = RxAnaSignalNumIndex - 1;
            }
            try
            {
                RxAnaSignalNumComboBox.Text = RxAnaSignalNumComboBox.Items[RxAnaSignalNumIndex].ToString();
            }
            catch
            {
            }
        }

        private void RxAnaSignalTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int signalType = RxAnaSignalTypeComboBox.SelectedIndex + 1;
            WriteData.channels[WriteData.actchn].ChRxSignalType = (Byte)signalType;

            // The number list is rebuilt before the polite list, so ChRxSignal is reselected for
            // the new type.
            changeRxAnaSignalType(signalType);
            // signalType is SelectedIndex + 1, so it is 0 only when nothing is selected. In that
            // case the tone-match polite options are dropped, and a stored 3 or 4 is reset to 0.
            if (signalType == 0)
            {
                
                PoliteComboBox.Items.Clear();
                if (WriteData.language == "English")
                {
                    PoliteComboBox.Items.Add("Allow Tx");
                    PoliteComboBox.Items.Add("Channel Free");
                }
                else
                {
                    PoliteComboBox.Items.Add("允许发射");
                    PoliteComboBox.Items.Add("信道空闲");
                }
                if(WriteData.channels[WriteData.actchn].ChPolite==3||WriteData.channels[WriteData.actchn].ChPolite==4)
                {
                    WriteData.channels[WriteData.actchn].ChPolite = 0;
                    PoliteComboBox.Text = PoliteComboBox.Items[0].ToString();
                }
                else
                {
                    PoliteComboBox.Text = PoliteComboBox.Items[WriteData.channels[WriteData.actchn].ChPolite].ToString();
                }         
                
            }
            else
            {
                // With a receive tone type, the two tone items are offered again and a stored 3 or
                // 4 is shown at position 2 or 3; a stored 2 has no item of its own and shows the
                // tone-match item, whose handler then stores 3.
                PoliteComboBox.Items.Clear();
                if (WriteData.language == "English")
                {
                    PoliteComboBox.Items.Add("Allow Tx");
                    PoliteComboBox.Items.Add("Channel Free");
                    PoliteComboBox.Items.Add("CT/CDCSS Correct");
                    PoliteComboBox.Items.Add("CT/CDCSS No Correct");
                }
                else
                {
                    PoliteComboBox.Items.Add("允许发射");
                    PoliteComboBox.Items.Add("信道空闲");
                    PoliteComboBox.Items.Add("亚音匹配");
                    PoliteComboBox.Items.Add("亚音不匹配");
                }
                try
                {
                   
                    if (WriteData.channels[WriteData.actchn].ChPolite == 3)
                    {
                        PoliteComboBox.Text = PoliteComboBox.Items[2].ToString();
                    }
                    else if (WriteData.channels[WriteData.actchn].ChPolite == 4)
                    {
                        PoliteComboBox.Text = PoliteComboBox.Items[3].ToString();
                    }
                    else
                    {
                        PoliteComboBox.Text = PoliteComboBox.Items[WriteData.channels[WriteData.actchn].ChPolite].ToString();
                    }
                }
                catch
                {
                    PoliteComboBox.Text = PoliteComboBox.Items[0].ToString();
                }
                
            }
        }

        private void changeTxAnaSignalType(int TxAnaSignalTypeIndex)
        {
            TxAnaSignalNumComboBox.Items.Clear();
            if (TxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_NONE)) {
                TxAnaSignalNumComboBox.Enabled = false;
                
            }
            else TxAnaSignalNumComboBox.Enabled = true;

            if (TxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_CTCSS))
            {
                for (int num = 0; num < WriteData.CTCSS.Length; num++)
                {
                    TxAnaSignalNumComboBox.Items.Add(WriteData.CTCSS[num].ToString());
                    
                }
            }
            else if (TxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_CDCSS) || TxAnaSignalTypeIndex == ((int)TypeDefine.AVAILABLE_INV_CDCSS))
            {
                for (int num = 0; num < WriteData.CDCSS.Length; num++)
                {
                    TxAnaSignalNumComboBox.Items.Add(WriteData.CDCSS[num].ToString());
                }
            }
            int TxAnaSignalNumIndex = WriteData.channels[WriteData.actchn].ChTxSignal;
            if (TxAnaSignalNumIndex > 0)
            {
                TxAnaSignalNumIndex = TxAnaSignalNumIndex - 1;
            }
            try
            {
                TxAnaSignalNumComboBox.Text = TxAnaSignalNumComboBox.Items[TxAnaSignalNumIndex].ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same for transmit; the polite list depends only on the receive type and is left alone
        /// here.
        /// </summary>
        private void TxAnaSignalTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int signalType = TxAnaSignalTypeComboBox.SelectedIndex + 1;
            WriteData.channels[WriteData.actchn].ChTxSignalType = (Byte)signalType;
            changeTxAnaSignalType(signalType);
        }



        /// <summary>
        /// The number is stored counting from 1, so item 0 stores 1; if the handler runs with no
        /// selection, SelectedIndex -1 stores 0.
        /// </summary>
        private void RxAnaSignalNumComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                WriteData.channels[WriteData.actchn].ChRxSignal = (Byte)(RxAnaSignalNumComboBox.SelectedIndex + 1);
            }
            catch { }


        }

        private void TxAnaSignalNumComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                WriteData.channels[WriteData.actchn].ChTxSignal = (Byte)(TxAnaSignalNumComboBox.SelectedIndex + 1);
            }
            catch { }

        }

        private void TxTailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChTxTail = (Byte)(int)(TxTailCheckBox.CheckState);
        }

        /// <summary>
        /// Backspace, digits and '.' pass; every other key is swallowed. Enter is swallowed too,
        /// but it still commits the text through RxFreqTextBoxUI2Data, as leaving the box does.
        /// </summary>
        private void RxFreqTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
            if (e.KeyChar == '\r')
            {
                RxFreqTextBoxUI2Data();

            }
        }
        /// <summary>
        /// Checks the receive text against the band chosen by sysInfo.FreqScope and replaces it
        /// with the band default when out of range, stores it in hertz, mirrors it into the
        /// transmit box when ChDcdm is 1, and then sets checkBox1 and the slot box from whether the
        /// two frequencies match.
        /// </summary>
        private void RxFreqTextBoxUI2Data()
        {
            double low = 400, up = 470;
            string defaultText = "400.125000";
            if ((WriteData.IntercomModel == "D703") ||
                (WriteData.IntercomModel == "PD628S") ||
                (WriteData.IntercomModel == "PD660"))
            {
                up = 480;
            }
            // Bands in MHz, limits inclusive: 1 is 136-174, 2 is 350-390, 3 is 400-470, 4 is
            // 400-480, 5 is 400-520, 6 is 320-400, 7 is 350-400, 8 is 136-150, 9 is 150-174, and
            // any other value 400-470. Each default is the lower limit plus 0.125.
            if (WriteData.sysInfo.FreqScope == 1)
            {
                low = 136;
                up = 174;
                defaultText = "136.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 2)
            {
                low = 350;
                up = 390;
                defaultText = "350.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 3)
            {
                low = 400;
                up = 470;
                defaultText = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 4)
            {
                low = 400;
                up = 480;
                defaultText = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 5)
            {
                low = 400;
                up = 520;
                defaultText = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 6)
            {
                low = 320;
                up = 400;
                defaultText = "320.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 7)
            {
                low = 350;
                up = 400;
                defaultText = "350.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 8)
            {
                low = 136;
                up = 150;
                defaultText = "136.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 9)
            {
                low = 150;
                up = 174;
                defaultText = "150.125000";
            }
            else
            {
                low = 400;
                up = 470;
                defaultText = "400.125000";
            }
            // An empty box is turned into 0, which is below every lower limit and so is replaced
            // by the default; for example FreqScope 1 and an empty box give 136.125000.
            if (RxFreqTextBox.Text == "")
            {
                RxFreqTextBox.Text = (0).ToString();
            }
            double num = Convert.ToDouble(RxFreqTextBox.Text);
            if (num < low || num > up)
            {
                RxFreqTextBox.Text = defaultText;
            }

            WriteData.channels[WriteData.actchn].ChRxFreq = (UInt32)(Convert.ToDouble(this.RxFreqTextBox.Text) * 1000000);
            // Writing TxFreqTextBox fires its TextChanged handler, which stores ChTxFreq as well.
            if (WriteData.channels[WriteData.actchn].ChDcdm == 1)
            {
                this.TxFreqTextBox.Text = this.RxFreqTextBox.Text;
            }
            UInt32 RXfreq;
            UInt32 TXfreq;

            // Equal frequencies with checkBox1 ticked enable the slot box; different frequencies
            // disable checkBox1 and enable the slot box; equal ones with checkBox1 unticked enable
            // checkBox1 and leave the slot box as it is.
            RXfreq = (UInt32)(Convert.ToDouble(this.RxFreqTextBox.Text) * 1000000);
            TXfreq = (UInt32)(Convert.ToDouble(this.TxFreqTextBox.Text) * 1000000);
            if (RXfreq == TXfreq && checkBox1.Checked)
            {
                this.DigSlotComboBox.Enabled = true;
            }
            else if (RXfreq != TXfreq)
            {
                checkBox1.Enabled = false;
                this.DigSlotComboBox.Enabled = true;
            }
            else if (RXfreq == TXfreq && !checkBox1.Checked)
            {
                checkBox1.Enabled = true;
            }

        }

        /// <summary>
        /// Any exception from the check, such as unparseable text, puts in the band's default text,
        /// which TextChanged then stores; the defaults match those in RxFreqTextBoxUI2Data.
        /// </summary>
        private void RxFreqTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                RxFreqTextBoxUI2Data();
            }
            catch
            {
                this.RxFreqTextBox.Text = "400.125000";
                if (WriteData.sysInfo.FreqScope == 1)
                {
                    this.RxFreqTextBox.Text = "136.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 2)
                {
                    this.RxFreqTextBox.Text = "350.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 3)
                {
                    this.RxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 4)
                {
                    this.RxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 5)
                {
                    this.RxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 6)
                {
                    this.RxFreqTextBox.Text = "320.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 7)
                {
                    this.RxFreqTextBox.Text = "350.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 8)
                {
                    this.RxFreqTextBox.Text = "136.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 9)
                {
                    this.RxFreqTextBox.Text = "150.125000";
                }
                else
                {
                    this.RxFreqTextBox.Text = "400.125000";
                }
            }
           
        }

        /// <summary>
        /// Stores each edit as it is typed, so the record follows the box even before Leave; text
        /// that does not parse keeps the previous value, and range checks happen only in
        /// RxFreqTextBoxUI2Data.
        /// </summary>
        private void RxFreqTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                WriteData.channels[WriteData.actchn].ChRxFreq = (UInt32)(Convert.ToDouble(this.RxFreqTextBox.Text) * 1000000);
            }
            catch { }


        }

        /// <summary>
        /// Screens keys for the offset box: digits, backspace, '.' and '-' pass the first test, and
        /// each later rule both swallows the key and empties the box. As a result '-' may only
        /// start the text, '.' may appear once and not first, nothing but '.' may follow a lone
        /// "0", and '.' may not follow a lone "-". Example: typing "0" then "5" empties the box.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != '\b' && e.KeyChar != '.' && e.KeyChar != '-')
                {
                    textBox1.Text = "";
                    e.Handled = true;
                }
            }
            if (e.KeyChar == '-') {
                if (textBox1.Text != "")
                {
                    textBox1.Text = "";
                    e.Handled = true;
                }
            }
            if (e.KeyChar == '.'){
                if(((TextBox)sender).Text.IndexOf('.') != -1)
                {
                    textBox1.Text = "";
                    e.Handled=true;
                }
            }
            if (e.KeyChar == '.') {

                if (((TextBox)sender).Text == "")
                {
                    textBox1.Text = "";
                    e.Handled=true;
                }
            }
            if(e.KeyChar!='.'){
                if(((TextBox)sender).Text=="0")
                {
                    textBox1.Text = "";
                    e.Handled=true;
                }
            }

            if(((TextBox)sender).Text=="-"){
                if(e.KeyChar=='.')
                {
                    textBox1.Text = "";
                    e.Handled=true;
                }
            }
        }

        /// <summary>
        /// The offset is clamped so that RX plus the offset stays within the FreqScope band, as
        /// RxFreqTextBoxUI2Data checks it (400 to the model's upper limit for other bands). For
        /// example, RX 460 in the 400-470 band gives an offset range of -60 to +10. An offset that
        /// does not parse, such as a lone "-", counts as 0, as an empty box does.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            double up = 470;
            double low = 400;
            if ((WriteData.IntercomModel == "D703") ||
                (WriteData.IntercomModel == "PD628S") ||
                (WriteData.IntercomModel == "PD660"))
            {
                up = 480;
            }
            // Lower and upper limits for FreqScope 1 to 9, indexed by FreqScope minus 1; they are
            // the same bands RxFreqTextBoxUI2Data checks.
            double[] lows = { 136, 350, 400, 400, 400, 320, 350, 136, 150 };
            double[] ups = { 174, 390, 470, 480, 520, 400, 400, 150, 174 };
            if (WriteData.sysInfo.FreqScope >= 1 && WriteData.sysInfo.FreqScope <= 9)
            {
                low = lows[WriteData.sysInfo.FreqScope - 1];
                up = ups[WriteData.sysInfo.FreqScope - 1];
            }
            if (textBox1.Text == "")
            {
                this.textBox1.Text = "0.000000";
            }
            double offset = 0;
            try
            {
                offset = Convert.ToDouble(textBox1.Text);
            }
            catch { }
            double rx = Convert.ToDouble(this.RxFreqTextBox.Text);

            double maxOffset = up - rx;
            double minOffset = low - rx;
            if (offset > maxOffset)
            {
                offset = maxOffset;
            }
            if (offset < minOffset)
            {
                offset = minOffset;
            }
            // The offset is rewritten with six decimals, for example 10 as 10.000000 and -60 as
            // -60.000000; PadRight only lengthens shorter text.
            textBox1.Text = offset.ToString("F6").PadRight(8, '0');
        }

        /// <summary>
        /// Sets the transmit frequency to receive plus offset, first capping the offset so the
        /// result does not pass the band's upper limit; the lower limit is left unchecked here.
        /// Clicking the button takes the focus from textBox1, so its Leave handler has normally
        /// clamped and reformatted the offset already.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            double up = 470;
            if ((WriteData.IntercomModel == "D703") ||
                (WriteData.IntercomModel == "PD628S") ||
                (WriteData.IntercomModel == "PD660"))
            {
                up = 480;
            }
            // Upper limits per FreqScope, the same as in RxFreqTextBoxUI2Data.
            if (WriteData.sysInfo.FreqScope == 1)
            {
                up = 174;
            }
            else if (WriteData.sysInfo.FreqScope == 2)
            {
                up = 390;
            }
            else if (WriteData.sysInfo.FreqScope == 3)
            {
                up = 470;
            }
            else if (WriteData.sysInfo.FreqScope == 4)
            {
                up = 480;
            }
            else if (WriteData.sysInfo.FreqScope == 5)
            {
                up = 520;
            }
            else if (WriteData.sysInfo.FreqScope == 6)
            {
                up = 400;
            }
            else if (WriteData.sysInfo.FreqScope == 7)
            {
                up = 400;
            }
            else if (WriteData.sysInfo.FreqScope == 8)
            {
                up = 150;
            }
            else if (WriteData.sysInfo.FreqScope == 9)
            {
                up = 174;
            }
            else
            {
                up = 470;
            }
            double offset = Convert.ToDouble(this.textBox1.Text);
            double rx = Convert.ToDouble(this.RxFreqTextBox.Text);

            double maxOffset = up - rx;

            // Example: a band up to 470, receive 465 and offset 8 give a cap of 5, so transmit
            // becomes 470.000000.
            if (offset > maxOffset)
            {
                offset = maxOffset;
            }
            double tx = rx + offset;

            // Writing the text fires TxFreqTextBox_TextChanged, which stores ChTxFreq; the band
            // check in TxFreqTextBoxUI2Data does not run here.
            this.TxFreqTextBox.Text = tx.ToString("F6").PadRight(10, '0');

            UInt32 RXfreq;
            UInt32 TXfreq;

            RXfreq = (UInt32)(Convert.ToDouble(this.RxFreqTextBox.Text) * 1000000);
            TXfreq = (UInt32)(Convert.ToDouble(this.TxFreqTextBox.Text) * 1000000);
            // Same enable rules as at the end of RxFreqTextBoxUI2Data.
            if (RXfreq == TXfreq && checkBox1.Checked)
            {
                this.DigSlotComboBox.Enabled = true;
            }
            else if (RXfreq != TXfreq)
            {
                checkBox1.Enabled = false;
                this.DigSlotComboBox.Enabled = true;
            }
            else if (RXfreq == TXfreq && !checkBox1.Checked)
            {
                checkBox1.Enabled = true;
            }
        }
        /// <summary>
        /// Transmit counterpart of RxFreqTextBoxUI2Data with the same bands and defaults. After
        /// storing, a ChDcdm of 1 replaces the transmit text with the receive text, and TextChanged
        /// stores that as ChTxFreq, so in that mode transmit ends equal to receive.
        /// </summary>
        private void TxFreqTextBoxUI2Data()
        {
            double low = 400, up = 470;
            string defaultText = "400.125000";
            if ((WriteData.IntercomModel == "D703") ||
                (WriteData.IntercomModel == "PD628S") ||
                (WriteData.IntercomModel == "PD660"))
            {
                up = 480;
            }
            if (WriteData.sysInfo.FreqScope == 1)
            {
                low = 136;
                up = 174;
                defaultText = "136.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 2)
            {
                low = 350;
                up = 390;
                defaultText = "350.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 3)
            {
                low = 400;
                up = 470;
                defaultText = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 4)
            {
                low = 400;
                up = 480;
                defaultText = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 5)
            {
                low = 400;
                up = 520;
                defaultText = "400.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 6)
            {
                low = 320;
                up = 400;
                defaultText = "320.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 7)
            {
                low = 350;
                up = 400;
                defaultText = "350.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 8)
            {
                low = 136;
                up = 150;
                defaultText = "136.125000";
            }
            else if (WriteData.sysInfo.FreqScope == 9)
            {
                low = 150;
                up = 174;
                defaultText = "150.125000";
            }
            else
            {
                low = 400;
                up = 470;
                defaultText = "400.125000";
            }
            if (TxFreqTextBox.Text == "")
            {
                TxFreqTextBox.Text = (0).ToString();
            }
            double num = Convert.ToDouble(TxFreqTextBox.Text);
            if (num < low || num > up)
            {
                TxFreqTextBox.Text = defaultText;
            }
            WriteData.channels[WriteData.actchn].ChTxFreq = (UInt32)(Convert.ToDouble(this.TxFreqTextBox.Text) * 1000000);
            if (WriteData.channels[WriteData.actchn].ChDcdm == 1)
            {
                this.TxFreqTextBox.Text = this.RxFreqTextBox.Text;
            }
            UInt32 RXfreq;
            UInt32 TXfreq;

            RXfreq = (UInt32)(Convert.ToDouble(this.RxFreqTextBox.Text) * 1000000);
            TXfreq = (UInt32)(Convert.ToDouble(this.TxFreqTextBox.Text) * 1000000);
            if (RXfreq == TXfreq && checkBox1.Checked)
            {
                this.DigSlotComboBox.Enabled = true;
            }
            else if (RXfreq != TXfreq)
            {
                checkBox1.Enabled = false;
                this.DigSlotComboBox.Enabled = true;
            }
            else if (RXfreq == TXfreq && !checkBox1.Checked)
            {
                checkBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Same key filter as the receive box; Enter commits through TxFreqTextBoxUI2Data.
        /// </summary>
        private void TxFreqTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != '.')
                    {
                        e.Handled = true;

                    }
                }
            }
            if (e.KeyChar == '\r')
            {
                TxFreqTextBoxUI2Data();
            }

        }

        /// <summary>
        /// Any exception from the check puts in the band default, which TextChanged stores; the
        /// final else of the FreqScope chain covers every value outside 1 to 9.
        /// </summary>
        private void TxFreqTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                TxFreqTextBoxUI2Data();
            }
            catch
            {
                if (WriteData.sysInfo.FreqScope == 1)
                {
                    this.TxFreqTextBox.Text = "136.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 2)
                {
                    this.TxFreqTextBox.Text = "350.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 3)
                {
                    this.TxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 4)
                {
                    this.TxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 5)
                {
                    this.TxFreqTextBox.Text = "400.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 6)
                {
                    this.TxFreqTextBox.Text = "320.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 7)
                {
                    this.TxFreqTextBox.Text = "350.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 8)
                {
                    this.TxFreqTextBox.Text = "136.125000";
                }
                else if (WriteData.sysInfo.FreqScope == 9)
                {
                    this.TxFreqTextBox.Text = "150.125000";
                }
                else
                {
                    this.TxFreqTextBox.Text = "400.125000";
                }
            }

        }

        /// <summary>
        /// Stores each edit in hertz as it is typed; text that does not parse keeps the previous
        /// value.
        /// </summary>
        private void TxFreqTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                WriteData.channels[WriteData.actchn].ChTxFreq = (UInt32)(Convert.ToDouble(this.TxFreqTextBox.Text) * 1000000);
            }
            catch { }

        }

        private void PowerlevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChTxPower = (Byte)PowerlevelComboBox.SelectedIndex;

        }

        /// <summary>
        /// The index is stored first and then replaced by 3 or 4 when the selected text is one of
        /// the tone items in either language. Example: with four items, index 1 stores 1 and index
        /// 2 stores 3; reloadData2Form maps 3 and 4 back to positions 2 and 3.
        /// </summary>
        private void PoliteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChPolite = (Byte)PoliteComboBox.SelectedIndex;
            if (PoliteComboBox.Text == "亚音匹配" || PoliteComboBox.Text == "CT/CDCSS Correct")
            {
                WriteData.channels[WriteData.actchn].ChPolite = 3;
            }
            else if (PoliteComboBox.Text == "亚音不匹配" || PoliteComboBox.Text == "CT/CDCSS No Correct")
            {
                WriteData.channels[WriteData.actchn].ChPolite = 4;
            }

        }

        /// <summary>
        /// The box steps by 10 up to 600, and the value is stored in tens of seconds: 180 stores 18
        /// and 600 stores 60. A typed 185 gives 18.5, which the decimal-to-byte cast truncates to
        /// 18.
        /// </summary>
        private void TOTTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChTOTTime = (Byte)(TOTTimeNumericUpDown.Value / 10);

        }

        /// <summary>
        /// Seconds are stored directly; the box's maximum of 60 keeps them within a byte.
        /// </summary>
        private void PreTOTTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChPreTOTtime = (Byte)PreTOTTimeNumericUpDown.Value;

        }

        private void TOTRekeyDelayNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChTOTRekeyDelay = (Byte)TOTRekeyDelayNumericUpDown.Value;
        }

        /// <summary>
        /// Seconds stored directly, at most 30 by the box's maximum.
        /// </summary>
        private void TOTResetNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            WriteData.channels[WriteData.actchn].ChResettime = (Byte)TOTResetNumericUpDown.Value;
        }

        private void AddChannelButton_Click(object sender, EventArgs e)
        {
            AddChannelButton_DIG();
        }

        /// <summary>
        /// Counts the leading non-zero entries of the active zone's 16 channel numbers, where 0
        /// ends the list. Example: 5, 2, 0, ... gives 2, and sixteen non-zero entries give 16.
        /// </summary>
        private int ChannelCountInZone()
        {
            int count = 16;
            for (int i = 0; i < 16; i++)
            {
                if (WriteData.zones[WriteData.actZone].ZoneChannelNum[i] == 0)
                {
                    count = i;
                    break;
                }
            }
            return (count);
        }

        /// <summary>
        /// Deletes the current channel. The steps are: drop its ChNum from every scan list, with
        /// that list's count, remove it from the active zone, and choose the neighbouring
        /// channel of the same type. Then the table is shifted down one place from actchn, and the
        /// freed last slot is blanked.
        /// </summary>
        private void delOldChannelData()
        {
            // Both counts are taken before anything is removed.
            int chacount = ChannelCountInZone();		//区域内信道计数
            int digchacount = PChannelCount();
            // The channel number is kept because the record at actchn is overwritten by the shift
            // further down.
            int ChNum = WriteData.channels[WriteData.actchn].ChNum;

            for (int i = 0; i < 32; i++)
            {
                int scanPos = 0;
                for (int j = 0; j < 16; j++)
                {
                    // Each entry is a two-byte channel number, high byte first; the entries are
                    // packed at the front with 255 255 after. The shift below keeps the ChNum of
                    // later channels, so the other entries stay as they are.
                    int entry = (WriteData.scanlist2_210[i].ScanListChannel[j * 2] << 8) | WriteData.scanlist2_210[i].ScanListChannel[j * 2 + 1];
                    if (ChNum == entry)
                    {
                        WriteData.scanlist2_210[i].ScanChnum--;
                    }
                    else if (entry != 0xFFFF)
                    {
                        WriteData.scanlist2_210[i].ScanListChannel[scanPos * 2] = (byte)(entry >> 8);
                        WriteData.scanlist2_210[i].ScanListChannel[scanPos * 2 + 1] = (byte)entry;
                        scanPos++;
                    }
                }
                // Example: a list holding 3, 7 and 9 loses 7, keeps 3 and 9 in its first four
                // bytes, has the remaining 28 bytes set to 255 and its ScanChnum lowered by one.
                for (int j = scanPos * 2; j < 32; j++)
                {
                    WriteData.scanlist2_210[i].ScanListChannel[j] = 255;
                }
            }

            // Only the first match in the active zone is removed: the entries after it move one
            // place left and the sixteenth is set to 0. Zones other than WriteData.actZone are
            // left unchanged.
            for (int i = 0; i < chacount; i++)
            {
                if (WriteData.zones[WriteData.actZone].ZoneChannelNum[i] == WriteData.channels[WriteData.actchn].ChNum)		//删除当前区域内的该信道
                {
                    for (int j = i; j < (15); j++)
                    {
                        WriteData.zones[WriteData.actZone].ZoneChannelNum[j] = WriteData.zones[WriteData.actZone].ZoneChannelNum[j + 1];
                    }
                    WriteData.zones[WriteData.actZone].ZoneChannelNum[15] = 0;
                    break;
                }
            }
            try
            {
                // The name is recorded before the shift overwrites the record.
                WriteData.delChannelName = Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd('\0');
            }
            catch { }
            int flag = 0;
            int num = 16;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                num = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || 
                (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || 
                (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || 
                (WriteData.IntercomModel == "PD660"))
            {
                num = 32;
            }
            if (WriteData.actchn < (digchacount - 1))
            {
                for (int i = WriteData.actchn; i < (num); i++)
                {
                    if (WriteData.channels[i].ChType == WriteData.AddPriChType)
                    {
                        WriteData.actchn = i;
                        flag = 1;
                        break;
                    }
                    else if (flag == 0)
                    {
                        findCurChannel(WriteData.actchn);
                    }
                }
            }
            else
            {
                findCurChannel(WriteData.actchn);
            }
            // From actchn upward each slot takes the record of the slot above it, so the deleted
            // record disappears and the channels stay packed at the front.
            for (int i = WriteData.actchn; i < (num - 1); i++)
            {
                WriteData.channels[i] = WriteData.channels[i + 1];
            }
            // The last slot is blanked because after the shift it would otherwise repeat the
            // record now in the slot below it.
            clearDataOfChannel(num - 1);
            int otherPriType;
            // otherPriType is the other priority type (3 vs 4). After the shift, if actchn lands on
            // an empty, type 1, type 2 or other-priority channel, it walks back to the nearest
            // channel of this type.
            if (WriteData.AddPriChType == 3)
                otherPriType = 4;
            else
                otherPriType = 3;
            if (WriteData.channels[WriteData.actchn].ChNum == 0 || WriteData.channels[WriteData.actchn].ChType == 1 || WriteData.channels[WriteData.actchn].ChType == 2 || WriteData.channels[WriteData.actchn].ChType == otherPriType)
            {
                // Example: with this type at slots 0 to 2 and another type from slot 3, deleting
                // slot 2 moves the slot-3 record into slot 2, and the walk back lands on slot 1.
                for (int i = WriteData.actchn; i >= 0; i--)
                {
                    if (WriteData.channels[i].ChType == WriteData.AddPriChType)
                    {
                        WriteData.actchn = i;
                        break;
                    }

                }

            }

        }

        /// <summary>
        /// Walks back from index to 1 and moves actchn to the first slot of the current type; slot
        /// 0 is not tested, so when no slot from 1 to index matches, actchn is left as it was.
        /// </summary>
        private void findCurChannel(int index)
        {
            for (int i = index; i > 0; i--)
            {
                if (WriteData.channels[i].ChType == WriteData.AddPriChType)
                {
                    WriteData.actchn = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Resets a slot to the empty state: ChNum 0 marks it free for AddChannelButton_DIG and
        /// ends the occupied range scanned by button6_Click and getlastMix, and ChType 0 keeps it
        /// out of every type count. Both frequencies are set to the band default from getResonFreq.
        /// </summary>
        private void clearDataOfChannel(int index)
        {
            UInt32 freq = getResonFreq();
            // Eight NUL characters, 16 bytes, the same size as a padded eight-character name.
            WriteData.channels[index].ChName = Encoding.Unicode.GetBytes("".PadRight(8, '\0'));
            WriteData.channels[index].ChNum = 0;
            WriteData.channels[index].ChType = 0;
            WriteData.channels[index].ChScanList = 0;
            WriteData.channels[index].ChAutoScan = 0;
            WriteData.channels[index].ChTalkaround = 0;
            WriteData.channels[index].ChMode = 0;
            WriteData.channels[index].ChTxPower = 0;
            WriteData.channels[index].ChTOTTime = (Byte)(0);
            WriteData.channels[index].ChTOTRekeyDelay = 0;
            WriteData.channels[index].ChPreTOTtime = 0;
            WriteData.channels[index].ChResettime = 0;
            WriteData.channels[index].CHVox = 0;
            WriteData.channels[index].ChRssiThrd = 0;
            WriteData.channels[index].ChDcdm = 0;
            WriteData.channels[index].ChTimingleaderPrefer=0;

            WriteData.channels[index].ChTxFreq = freq;
            WriteData.channels[index].ChRxFreq = freq;
            WriteData.channels[index].ChInterval = 1;
            WriteData.channels[index].ChAnaSpeechEnhanceLevel = 0;
            WriteData.channels[index].ChTxSignalType = 1;
            WriteData.channels[index].ChTxSignal = 1;
            WriteData.channels[index].ChRxSignalType = 1;
            WriteData.channels[index].ChRxSignal = 1;
            WriteData.channels[index].ChTailPhase = 0;
            WriteData.channels[index].ChTxTail = 1;
            WriteData.channels[index].ChPolite = 0;

            WriteData.channels[index].ChCC = 0;
            WriteData.channels[index].ChSlot = 1;
            WriteData.channels[index].ChRxGroupList = 0;
            WriteData.channels[index].ChTxContact = 0;
            WriteData.channels[index].ChP2PDataConfirm = 0;
            WriteData.channels[index].ChP2PCallConfirm = 0;
            WriteData.channels[index].ChVoiceEncryption = 0;
            WriteData.channels[index].ChDigPoliteInCall = 1;

            WriteData.channels[index].ChEmergency = 1;
            WriteData.channels[index].ChAlarmACK = 0;
            WriteData.channels[index].ChEmgAlamInd = 0;
            WriteData.channels[index].ChEmgCallInd = 0;

        }
        /// <summary>
        /// Counts the channels of WriteData.AddPriChType over the model's table; delete uses it to
        /// pick the next channel and to close the form once none are left.
        /// </summary>
        private int PChannelCount()
        {
            int sum = 0;
            int n = 16;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                n = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                n = 32;
            }
            for (int i = 0; i < n; i++)
            {
                if (WriteData.channels[i].ChType == WriteData.AddPriChType)
                {
                    sum++;
                }
            }
            return sum;
        }
        /// <summary>
        /// Order matters: the record is removed first, listeners are told, and reloadData2Form then
        /// shows whichever channel delOldChannelData left in actchn. Add is re-enabled because a
        /// slot has been freed.
        /// </summary>
        private void delChannelButton_Click(object sender, EventArgs e)
        {
            delOldChannelData();
            modifyfreqevent();
            int curchacount = PChannelCount();
            reloadData2Form();
            AddChannelButton.Enabled = true;
            // Close is turned into Hide by MixedChannelEdit_FormClosing, so the form stays alive
            // for reuse.
            if (curchacount <= 0) { this.Close(); }
        }

        /// <summary>
        /// Public, so the owner can add a channel without a click. It moves actchn to a free slot,
        /// fills it with defaults of the current type, raises modifyfreqevent and reloads.
        /// </summary>
        public void AddChannelButton_DIG()
        {
            int freeIndex = 0;
            int n = 16;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                n = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                n = 32;
            }
            // Channels are kept packed at the front by the delete shift, so the first ChNum of 0
            // is the first free slot; for example slots 0 to 4 in use give slot 5.
            for (int i = 0; i < (n); i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    freeIndex = i;
                    break;
                }

            }
            if (WriteData.channels[n - 1].ChNum != 0)
            {
                freeIndex = n;
            }
            WriteData.actchn = freeIndex;
            delChannelButton.Enabled = true;
            addNewChannelData();

            modifyfreqevent();
            reloadData2Form();
            // Add is turned off once the new channel sits in the last slot.
            if (WriteData.actchn >= (n-1)) { AddChannelButton.Enabled = false; }
        }

        /// <summary>
        /// Returns the band default in hertz, the band's lower limit plus 125 kHz, such as
        /// 320125000 for FreqScope 6; it matches the default texts of the frequency boxes.
        /// </summary>
        private UInt32 getResonFreq()
        {
            UInt32 freq = 400125000;
            if (WriteData.sysInfo.FreqScope == 1)
            {
                freq = 136125000;
            }
            else if (WriteData.sysInfo.FreqScope == 2)
            {
                freq = 350125000;
            }
            else if (WriteData.sysInfo.FreqScope == 3)
            {
                freq = 400125000;
            }
            else if (WriteData.sysInfo.FreqScope == 4)
            {
                freq = 400125000;
            }
            else if (WriteData.sysInfo.FreqScope == 5)
            {
                freq = 400125000;
            }
            else if (WriteData.sysInfo.FreqScope == 6)
            {
                freq = 320125000;
            }
            else if (WriteData.sysInfo.FreqScope == 7)
            {
                freq = 350125000;
            }
            else if (WriteData.sysInfo.FreqScope == 8)
            {
                freq = 136125000;
            }
            else if (WriteData.sysInfo.FreqScope == 9)
            {
                freq = 150125000;
            }
            else
            {
                freq = 400125000;
            }
            return freq;
        }

        /// <summary>
        /// Picks the smallest positive number not already used. The name is the type label plus
        /// that number in Chinese (for example 数字优先1), or DCHP/ACHP plus the number in English.
        /// Only channels before actchn are checked for clashes. Setting suffix to -10 ends the
        /// do-while loop.
        /// </summary>
        private void channelName()
        {
            int suffix = 1, unique = 1;
            string chinesePrefix = "";
            string englishPrefix = "";
            if (WriteData.AddPriChType == 3)
            {
                chinesePrefix = "数字优先";
                englishPrefix = "DCHP";
            }
            else if (WriteData.AddPriChType == 4)
            {
                chinesePrefix = "模拟优先";
                englishPrefix = "ACHP";
            }
            // Example: with DCHP1 and DCHP2 already in slots before actchn, suffixes 1 and 2 clash
            // and 3 is used, giving DCHP3. When AddPriChType is neither 3 nor 4 both prefixes stay
            // empty and the name is just the number.
            do
            {
                if (WriteData.language != "English")
                {
                    unique = 1;
                    for (int j = 0; j < WriteData.actchn; j++)
                    {
                        if (chinesePrefix + suffix.ToString() == Encoding.Unicode.GetString(WriteData.channels[j].ChName).TrimEnd('\0'))
                        {
                            unique = 0;
                            break;
                        }
                    }
                    if (unique == 1)
                    {
                        WriteData.channels[WriteData.actchn].ChName = Encoding.Unicode.GetBytes((chinesePrefix + suffix.ToString()).PadRight(8, '\0'));//取名 数字优先1或模拟优先1
                        suffix = -10;
                    }
                    suffix++;
                }
                else
                {
                    unique = 1;
                    for (int j = 0; j < WriteData.actchn; j++)
                    {
                        if (englishPrefix + suffix.ToString() == Encoding.Unicode.GetString(WriteData.channels[j].ChName).TrimEnd('\0'))
                        {
                            unique = 0;
                            break;
                        }
                    }
                    if (unique == 1)
                    {
                        WriteData.channels[WriteData.actchn].ChName = Encoding.Unicode.GetBytes((englishPrefix + suffix.ToString()).PadRight(8, '\0'));
                        suffix = -10;
                    }
                    suffix++;
                }
            } while (suffix > 0);
        }

        /// <summary>
        /// Fills the slot at actchn: the name from channelName, the smallest positive ChNum not
        /// used by any slot, the current type, and the default settings below with both frequencies
        /// at the band default.
        /// </summary>
        private void addNewChannelData()
        {
            int index = WriteData.actchn;
            UInt32 freq = getResonFreq();
            channelName();
            int flag = 0;
            int candidate = 1;
            int searching = 1;
            int n = 16;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                n = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                n = 32;
            }
            // Each pass scans the whole table for candidate; a hit moves on to the next number and
            // a miss stores it. Example: ChNums 1, 2 and 4 in use give 3. The slot being filled
            // has ChNum 0, so it never blocks a number.
            do
            {
                for (int i = 0; i < (n); i++)
                {
                    if (WriteData.channels[i].ChNum == candidate)
                    {
                        flag = 1;
                        break;
                    }
                }
                if (flag == 0)
                {
                    WriteData.channels[index].ChNum = (UInt16)candidate;//设置当前信道编号
                    searching = -10;
                }
                else
                {
                    candidate++;
                    flag = 0;
                }
            } while (searching > 0);
            // Setting the type makes the new channel visible to the counts and step buttons, which
            // all match on AddPriChType.
            WriteData.channels[index].ChType = WriteData.AddPriChType;
            WriteData.channels[index].ChScanList = 0;//信道对应的扫描列表2中的扫描列表名
            WriteData.channels[index].ChAutoScan = 0;//自动扫描关闭
            WriteData.channels[index].ChTxAuthorty = 1;
            WriteData.channels[index].ChTalkaround = 0;
            WriteData.channels[index].ChMode = 0;//默认为直通模式
            // 1 selects the second power item.
            WriteData.channels[index].ChTxPower = 1;
            // ChTOTTime is in units of 10 s, so 18 is shown as 180 s.
            WriteData.channels[index].ChTOTTime = (Byte)(18);
            WriteData.channels[index].ChTOTRekeyDelay = 0;
            WriteData.channels[index].ChPreTOTtime = 0;
            WriteData.channels[index].ChResettime = 0;
            WriteData.channels[index].CHVox = 0;
            WriteData.channels[index].ChPolite = 0;
            WriteData.channels[index].ChRssiThrd = 0;
            WriteData.channels[index].ChTxFreq = freq;
            WriteData.channels[index].ChRxFreq = freq;
            WriteData.channels[index].ChInterval = 1;
            WriteData.channels[index].ChSqlLevel = 3;
            WriteData.channels[index].ChAnaSpeechEnhanceLevel = 0;
            WriteData.channels[index].ChTxSignalType = 1;
            WriteData.channels[index].ChTxSignal = 1;
            WriteData.channels[index].ChRxSignalType = 1;
            WriteData.channels[index].ChRxSignal = 1;
            WriteData.channels[index].ChTailPhase = 0;
            WriteData.channels[index].ChTxTail = 1;
            // Color code 1, shown as "1" in DigCCIndexComboBox.
            WriteData.channels[index].ChCC = 1;
            WriteData.channels[index].ChDcdm = 0;
            WriteData.channels[index].ChTimingleaderPrefer = 0;
            WriteData.channels[index].ChSlot = 1;
            WriteData.channels[index].ChRxGroupList = 0;
            // Contact 1 is the first listed contact; reloadData2Form resets it to 0 when there is
            // no contact.
            WriteData.channels[index].ChTxContact = 1;
            WriteData.channels[index].ChP2PDataConfirm = 1;
            WriteData.channels[index].ChP2PCallConfirm = 0;
            WriteData.channels[index].ChVoiceEncryption = 0;
            WriteData.channels[index].ChDigPoliteInCall = 1;
            WriteData.channels[index].ChEmergency = 1;
            WriteData.channels[index].ChAlarmACK = 1;
            WriteData.channels[index].ChEmgAlamInd = 1;
            WriteData.channels[index].ChEmgCallInd = 1;
        }
        
        /// <summary>
        /// Cancelling and hiding keeps the instance and its state; showing it again fires
        /// Activated, which reloads the current channel.
        /// </summary>
        private void MixedChannelEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// When focus leaves the form, ChMode is set from the two boxes: 0 when both frequencies
        /// are equal in hertz and 1 otherwise. New channels start with equal frequencies and ChMode
        /// 0.
        /// </summary>
        private void MixedChannelEdit_Leave(object sender, EventArgs e)
        {
            UInt32 RXfreq;
            UInt32 TXfreq;

            RXfreq = (UInt32)(Convert.ToDouble(this.RxFreqTextBox.Text) * 1000000);
            TXfreq = (UInt32)(Convert.ToDouble(this.TxFreqTextBox.Text) * 1000000);
            if (RXfreq == TXfreq)
            {
                WriteData.channels[WriteData.actchn].ChMode = 0;
            }
            else
            {
                WriteData.channels[WriteData.actchn].ChMode = 1;
            }
        }

        /// <summary>
        /// Jumps to the lowest slot holding the current type; with none, actchn is left as it was,
        /// and reloadData2Form runs either way. Any exception during the reload is swallowed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            int n = 16;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                n = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                n = 32;
            }
            
            try
            {
                for(int i=0;i<n;i++)
                {
                    if (WriteData.channels[i].ChType == WriteData.AddPriChType)
                    {
                        WriteData.actchn = i;
                        break;
                    }
                }
                reloadData2Form();
            }
            catch { }
        }

        /// <summary>
        /// Steps back to the previous channel of the same type, checking each slot in turn:
        /// firstflag skips the step at the top of the loop once a miss has already stepped.
        /// Running below 0 throws, and the catch then puts actchn back on the channel it started
        /// from.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            int start = WriteData.actchn;
            try
            {
                int count = 0;
                int firstflag = 0;
                while (count == 0)
                {
                    // Example: from slot 5 with the type at slot 2, the first pass steps to 4,
                    // misses and steps to 3; the next pass tests 3 without stepping, misses and
                    // steps to 2; the third pass finds 2 and reloads.
                    if (firstflag != 1) WriteData.actchn--;
                    if (WriteData.channels[WriteData.actchn].ChType == WriteData.AddPriChType)
                    {
                        reloadData2Form();
                        break;
                    }
                    else
                    {
                        WriteData.actchn--;
                        firstflag = 1;
                    }

                }
            }
            catch { WriteData.actchn = start; }
        }

        /// <summary>
        /// Steps forward the same way as button4_Click, one slot at a time, with the same exception
        /// behaviour past the end.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            int start = WriteData.actchn;
            try
            {
                int count = 0;
                int firstflag = 0;
                while (count == 0)
                {
                    // Example: from slot 2 with the next match at 5, the passes test 3, 4 and 5 in
                    // turn.
                    if (firstflag != 1) WriteData.actchn++;
                    if (WriteData.channels[WriteData.actchn].ChType == WriteData.AddPriChType)
                    {
                        reloadData2Form();
                        break;
                    }
                    else
                    {
                        WriteData.actchn++;
                        firstflag = 1;
                    }

                }
            }
            catch { WriteData.actchn = start; }
        }

        /// <summary>
        /// Jumps to the highest slot of the current type: it starts at the last occupied slot, the
        /// one before the first ChNum of 0 or the last slot when all are in use, and walks back to
        /// the first slot of this type.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            int counts = 16;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                counts = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || (WriteData.IntercomModel == "PD660"))
            {
                counts = 32;
            }
            WriteData.actchn = counts - 1;
            for (int i = 0; i < counts; i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    WriteData.actchn = i-1;
                    break;
                }
            }
            int count = 0;
            // Example: slots 0 to 6 in use with this type at slots 0 to 4 start the walk at 6 and
            // stop at 4.
            while (count == 0)
            {
                if (WriteData.channels[WriteData.actchn].ChType == WriteData.AddPriChType)
                {
                    reloadData2Form();
                    break;
                }
                else
                {

                    WriteData.actchn--;
                }

            }

        }

        /// <summary>
        /// Returns the index of the last channel of the current type, working back from the last
        /// occupied slot, or -1 when there is none (a slot emptied by deleting the last one). It is
        /// used to disable next/last at the end of the list.
        /// </summary>
        private int getlastMix()
        {
            int n = 16;
            int last = 0;
            if(WriteData.chooseModel=="DMR有屏有键盘")
            {
                n = 1024;
            }
            else if ((WriteData.IntercomModel == "D644") || 
                (WriteData.IntercomModel == "D643") ||
                (WriteData.IntercomModel == "D632") || 
                (WriteData.IntercomModel == "D641") ||
                (WriteData.IntercomModel == "D702") || 
                (WriteData.IntercomModel == "PD660"))
            {
                n = 32;
            }
            
            last = n - 1;
            // Example: slots 0 to 6 in use and this type last at slot 4 give 6 as the start and 4
            // as the result.
            for (int i = 0; i < n; i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    last = i-1;
                    break;
                }
            }
            int count = 0;
            while (count == 0)
            {
                // last is tested against 0 first, so an empty slot 0 or a table without this type
                // ends the loop at -1 without indexing below the array.
                if (last < 0 || WriteData.channels[last].ChType == WriteData.AddPriChType)
                {
                    break;
                }
                else
                {

                    last--;
                }

            }
            return last;
        }

        /// <summary>
        /// Each time the pointer enters button2, the tooltip text is set in the current language;
        /// ShowAlways lets it appear even while the form is not the active window.
        /// </summary>
        private void Button2_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ShowAlways = true;
            if (WriteData.language == "English")
            {
                this.toolTip1.SetToolTip(this.button2, "click to refresh or detect the channel name");
            }
            else
            {
                this.toolTip1.SetToolTip(this.button2, "单击用于刷新检测信道名称");
            }
        }
    }

}
