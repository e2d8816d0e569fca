/*
 * Edits one digital channel record at a time in the shared WriteData.channels array, the record at
 * index WriteData.actchn. reloadData2Form copies that record into the controls and rebuilds the
 * scan-list, group-list, contact and voice-key combos from other WriteData tables. Each control's
 * handler then writes its value straight back into the same record, so edits land as they are
 * made. Adding picks the smallest free channel number; deleting shifts later records down and
 * renumbers zone and scan-list entries; both then raise modifyfreqevent so the owner can refresh.
 * Frequencies are held in Hz as uint and shown as MHz text with six decimals, range-checked by
 * WriteData.sysInfo.FreqScope.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
	public class DMRDigChannelInfo : Form
	{
		/// <summary>
		/// Takes no arguments, so subscribers of the three events below get no data and must read
		/// WriteData themselves.
		/// </summary>
		public delegate void EventHandler();

		/// <summary>
		/// INI file beside the executable; the constructor reads model and feature flags from it
		/// through GetPrivateProfileString.
		/// </summary>
		private string FileName = AppDomain.CurrentDomain.BaseDirectory + "data.ini";

		/// <summary>
		/// Shared buffer that each profile read overwrites; every read is followed at once by
		/// ToString so the next call can reuse it.
		/// </summary>
		private StringBuilder temp = new StringBuilder(255);

		// The scan-list place (1-based, 0 = none) that each item of ScanlistcomboBox stands for.
		private int[] scanListOfItem = new int[33];

		/// <summary>
		/// Owns toolTip1 and is disposed in Dispose.
		/// </summary>
		private IContainer components;

		private CheckBox TalkAroundCheckBox;

		private TextBox TxFreqTextBox;

		private TextBox RxFreqTextBox;

		private TextBox ChnameTextBox;

		private Label label7;

		private Label label8;

		private Label label9;

		private ComboBox ModeComboBox;

		private Label label5;

		private ComboBox PowerlevelComboBox;

		private Label label4;

		private ComboBox ScanlistcomboBox;

		private Label label3;

		private GroupBox TxGroupBox;

		private ComboBox DigCCIndexComboBox;

		private Label label16;

		private ComboBox DigSlotComboBox;

		private Label label18;

		private Label label19;

		private Label label20;

		private ComboBox PoliteComboBox;

		private ComboBox RevGrpComboBox;

		private Label label21;

		private ComboBox ResidComboBox;

		private GroupBox RxGroupBox;

		private Button delChannelButton;

		private Button AddChannelButton;

		private CheckBox VoxCheckBox;

		private CheckBox AutoScanCheckBox;

		private CheckBox TxAuthortyCheckBox;

		private CheckBox AlarmACKCheckBox;

		private CheckBox EmgAlamIndCheckBox;

		private CheckBox EmgCallIndCheckBox;

		private GroupBox groupBox1;

		private ComboBox VoiceEncComboBox;

		private Label label2;

		private CheckBox P2PCallConfirmCheckBox;

		private ComboBox EmergencyComboBox;

		private Label label12;

		private NumericUpDown TOTResetNumericUpDown;

		private NumericUpDown TOTRekeyDelayNumericUpDown;

		private NumericUpDown PreTOTTimeNumericUpDown;

		private NumericUpDown TOTTimeNumericUpDown;

		private Label label1;

		private Label label6;

		private Label label10;

		private Label label11;

		private Button button1;

		private Label label13;

		private TextBox textBox1;

		private Label label14;

		private ComboBox comboBox2;

		private Label label15;

		private ComboBox comboBox1;

		private CheckBox checkBox1;

		private Button button2;

		private ComboBox comboBox3;

		private Label label17;

		private Button button6;

		private Button button5;

		private Button button4;

		private Button button3;

		private ToolTip toolTip1;

		private Button button7;

		private CheckBox checkBox2;

		private ComboBox comboBox5;

		private ComboBox comboBox4;

		/// <summary>
		/// This event and the next are only tested for null, never raised here: a subscriber must
		/// be attached or add and delete leave the channel data untouched.
		/// </summary>
		public event EventHandler addDIGChannelBtnClick;

		public event EventHandler delDIGChannelBtnClick;

		/// <summary>
		/// Raised directly with no null check after add, delete, name edits and button2, so a
		/// handler must be attached before those paths run.
		/// </summary>
		public event EventHandler modifyfreqevent;

		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

		/// <summary>
		/// Win32 INI read: copies the value of key in section into retVal, or def when the key or
		/// file is missing.
		/// </summary>
		[DllImport("kernel32")]
		private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		/// <summary>
		/// Fills the fixed combo items, reads model and feature flags from data.ini into WriteData
		/// statics, replaces every channel record, and shows or hides controls by those flags.
		/// </summary>
		public DMRDigChannelInfo()
		{
			InitializeComponent();
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			label3.Visible = true;
			ScanlistcomboBox.Visible = true;
			// Stays off until a mode other than 0 is picked; ModeComboBox_SelectedIndexChanged
			// turns it on.
			TalkAroundCheckBox.Enabled = false;
			ModeComboBox.Items.Add("直通模式");
			ModeComboBox.Items.Add("中转模式");
			ModeComboBox.Items.Add("中转脱网模式");
			// The four navigation buttons start disabled; reloadData2Form enables them by the
			// channel's position among digital channels.
			button3.Enabled = false;
			button4.Enabled = false;
			button5.Enabled = false;
			button6.Enabled = false;
			// Items "1" and "2" match ChSlot, which is stored 1-based:
			// DigSlotComboBox_SelectionChangeCommitted adds 1 to the index.
			DigSlotComboBox.Items.Add("1");
			DigSlotComboBox.Items.Add("2");
			// Items 0 to 15, so an item's index equals its text and ChCC is stored as the index.
			for (int i = 0; i < 16; i++)
			{
				DigCCIndexComboBox.Items.Add(i.ToString());
			}
			// The current WriteData value is the default, so a missing key keeps it rather than
			// blanking it.
			GetPrivateProfileString("IntercomInfo", "IntercomModel", WriteData.IntercomModel, temp, 256, FileName);
			WriteData.IntercomModel = temp.ToString();
			GetPrivateProfileString("LoneWorkerDetail", "LoneWrorkerVisible", WriteData.LoneWorkVisible, temp, 256, FileName);
			WriteData.LoneWorkVisible = temp.ToString();
			// For this one model value the SingleCall key and, below, the ChDcdm key are not read,
			// and the previous WriteData values stand.
			if (WriteData.IntercomModel != "D930M")
			{
				GetPrivateProfileString("SingleCallVisible", "SingleCall", WriteData.SingleCall, temp, 256, FileName);
				WriteData.SingleCall = temp.ToString();
			}
			// Replaces all 1024 records with fresh sChannel(1) values each time a form is built;
			// reloadData2Form reads slot 1023, so the array must hold at least 1024.
			for (int j = 0; j < 1024; j++)
			{
				WriteData.channels[j] = new sChannel(1);
			}
			if (WriteData.IntercomModel != "D930M")
			{
				GetPrivateProfileString("ChDcdmVisible", "ChDcdm", WriteData.ChDcdm, temp, 256, FileName);
				WriteData.ChDcdm = temp.ToString();
			}
			// Only the exact flag "CHDCDM" shows the dual-slot box; otherwise the answer-term and
			// timing-priority controls are hidden with it.
			if (WriteData.ChDcdm == "CHDCDM")
			{
				checkBox1.Visible = true;
			}
			else
			{
				label14.Visible = false;
				comboBox2.Visible = false;
				label15.Visible = false;
				comboBox1.Visible = false;
				checkBox1.Visible = false;
			}
			// Handlers store SelectedIndex, so each list must keep the same item order in every
			// language; index 0 of the power list is low and 1 high.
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
			else if (WriteData.language == "Russian")
			{
				PoliteComboBox.Items.Add("Разрешено всегда");
				PoliteComboBox.Items.Add("Свободный канал");
				PoliteComboBox.Items.Add("Свободный СС");
				PowerlevelComboBox.Items.Add("Низкая мощность");
				PowerlevelComboBox.Items.Add("Высокая мощность");
				EmergencyComboBox.Items.Add("Отсутствует");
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
			checkBox2.Visible = false;
			// The lone-worker box is shown only for the exact flag "OPEN"; its state is stored by
			// CheckBox2_CheckedChanged.
			if (WriteData.LoneWorkVisible == "OPEN")
			{
				checkBox2.Visible = true;
			}
			// Called last, after every list is filled; see SetDefaultCulture.
			SetDefaultCulture(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Seeds slot 0 as digital channel 1 (ChType 1) and slot 1 as analog channel 2 (ChType 2),
		/// both on the band's default frequency from getResonFreq.
		/// </summary>
		public void LoadChdata()
		{
			uint resonFreq = getResonFreq();
			if (WriteData.language == "English" || WriteData.language == "Russian")
			{
				// "Dig1" padded to 16 characters gives 32 UTF-16 bytes; the other branch pads a
				// five-character name to 8, giving 16 bytes.
				WriteData.channels[0].ChName = Encoding.Unicode.GetBytes("Dig1".PadRight(16, '\0'));
			}
			else
			{
				WriteData.channels[0].ChName = Encoding.Unicode.GetBytes("数字信道1".PadRight(8, '\0'));
			}
			WriteData.channels[0].ChNum = 1;
			WriteData.channels[0].ChType = 1;
			WriteData.channels[0].ChScanList = 0;
			WriteData.channels[0].ChAutoScan = 0;
			WriteData.channels[0].ChTxAuthorty = 1;
			WriteData.channels[0].ChTalkaround = 0;
			WriteData.channels[0].ChMode = 0;
			WriteData.channels[0].ChTxPower = 1;
			// Stored in tens of seconds: 18 shows as 180 in TOTTimeNumericUpDown, since
			// reloadData2Form multiplies by 10.
			WriteData.channels[0].ChTOTTime = 18;
			WriteData.channels[0].ChTOTRekeyDelay = 0;
			WriteData.channels[0].ChPreTOTtime = 0;
			WriteData.channels[0].ChResettime = 0;
			WriteData.channels[0].CHVox = 0;
			WriteData.channels[0].ChRssiThrd = 0;
			WriteData.channels[0].ChDcdm = 0;
			WriteData.channels[0].ChTimingleaderPrefer = 0;
			// Tx equal to Rx, which FrmPage_Leave_SetChannelMode maps to ChMode 0.
			WriteData.channels[0].ChTxFreq = resonFreq;
			WriteData.channels[0].ChRxFreq = resonFreq;
			WriteData.channels[0].ChInterval = 1;
			WriteData.channels[0].ChAnaSpeechEnhanceLevel = 0;
			WriteData.channels[0].ChTxSignalType = 0;
			WriteData.channels[0].ChTxSignal = 0;
			WriteData.channels[0].ChRxSignalType = 0;
			WriteData.channels[0].ChRxSignal = 0;
			WriteData.channels[0].ChTailPhase = 0;
			WriteData.channels[0].ChTxTail = 1;
			WriteData.channels[0].ChPolite = 0;
			WriteData.channels[0].ChCC = 1;
			WriteData.channels[0].ChSlot = 1;
			WriteData.channels[0].ChRxGroupList = 1;
			// Indexes ResidComboBox, where item 0 is "none", so 2 selects the second contact in
			// WriteData.contacts.
			WriteData.channels[0].ChTxContact = 2;
			WriteData.channels[0].ChP2PDataConfirm = 1;
			WriteData.channels[0].ChP2PCallConfirm = 0;
			WriteData.channels[0].ChVoiceEncryption = 0;
			WriteData.channels[0].ChDigPoliteInCall = 1;
			WriteData.channels[0].ChEmergency = 1;
			WriteData.channels[0].ChAlarmACK = 1;
			WriteData.channels[0].ChEmgAlamInd = 1;
			WriteData.channels[0].ChEmgCallInd = 1;
			if (WriteData.language == "English" || WriteData.language == "Russian")
			{
				WriteData.channels[1].ChName = Encoding.Unicode.GetBytes("Ana1".PadRight(16, '\0'));
			}
			else
			{
				WriteData.channels[1].ChName = Encoding.Unicode.GetBytes("模拟信道1".PadRight(8, '\0'));
			}
			WriteData.channels[1].ChNum = 2;
			WriteData.channels[1].ChType = 2;
			WriteData.channels[1].ChScanList = 0;
			WriteData.channels[1].ChAutoScan = 0;
			WriteData.channels[1].ChTxAuthorty = 1;
			WriteData.channels[1].ChTalkaround = 0;
			WriteData.channels[1].ChMode = 0;
			WriteData.channels[1].ChTxPower = 1;
			WriteData.channels[1].ChTOTTime = 18;
			WriteData.channels[1].ChTOTRekeyDelay = 0;
			WriteData.channels[1].ChPreTOTtime = 0;
			WriteData.channels[1].ChResettime = 0;
			WriteData.channels[1].CHVox = 0;
			WriteData.channels[1].ChRssiThrd = 0;
			WriteData.channels[1].ChDcdm = 0;
			WriteData.channels[1].ChTimingleaderPrefer = 0;
			WriteData.channels[1].ChRxFreq = resonFreq;
			WriteData.channels[1].ChTxFreq = resonFreq;
			WriteData.channels[1].ChInterval = 3;
			WriteData.channels[1].ChAnaSpeechEnhanceLevel = 0;
			WriteData.channels[1].ChTxSignalType = 0;
			WriteData.channels[1].ChTxSignal = 0;
			WriteData.channels[1].ChRxSignalType = 0;
			WriteData.channels[1].ChRxSignal = 0;
			WriteData.channels[1].ChTailPhase = 1;
			WriteData.channels[1].ChTxTail = 1;
			WriteData.channels[1].ChPolite = 0;
			WriteData.channels[1].ChCC = 0;
			WriteData.channels[1].ChSlot = 1;
			WriteData.channels[1].ChRxGroupList = 1;
			WriteData.channels[1].ChTxContact = 2;
			WriteData.channels[1].ChP2PDataConfirm = 0;
			WriteData.channels[1].ChP2PCallConfirm = 0;
			WriteData.channels[1].ChVoiceEncryption = 0;
			WriteData.channels[1].ChDigPoliteInCall = 1;
			WriteData.channels[1].ChEmergency = 1;
			WriteData.channels[1].ChAlarmACK = 0;
			WriteData.channels[1].ChEmgAlamInd = 0;
			WriteData.channels[1].ChEmgCallInd = 0;
		}

		/// <summary>
		/// Writes culture into non-public static fields of CultureInfo through reflection
		/// (SetField); for static fields the target argument is not used. Each pair of field names
		/// sits in its own try, so a failure on the first pair, such as a field that does not
		/// exist, does not stop the second. All exceptions are swallowed, leaving the defaults as
		/// they were.
		/// </summary>
		private static void SetDefaultCulture(CultureInfo culture)
		{
			Type cultureType = typeof(CultureInfo);
			try
			{
				cultureType.InvokeMember("s_userDefaultCulture", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.SetField, null, culture, new object[1]
				{
					culture
				});
				cultureType.InvokeMember("s_userDefaultUICulture", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.SetField, null, culture, new object[1]
				{
					culture
				});
			}
			catch
			{
			}
			try
			{
				cultureType.InvokeMember("m_userDefaultCulture", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.SetField, null, culture, new object[1]
				{
					culture
				});
				cultureType.InvokeMember("m_userDefaultUICulture", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.SetField, null, culture, new object[1]
				{
					culture
				});
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs once, on first show: sets the Tx text and, for English or Russian, replaces the
		/// designer's Chinese captions; the Russian branch also moves labels to fit longer text.
		/// </summary>
		private void DMRDigChannelInfo_Load(object sender, EventArgs e)
		{
			// Hz to MHz text: 400125000 becomes "400.125000", ten characters, matching the box's
			// MaxLength of 10.
			TxFreqTextBox.Text = ((double)WriteData.channels[WriteData.actchn].ChTxFreq / 1000000.0).ToString("F6").PadRight(10, '0');
			if (WriteData.language == "English")
			{
				label9.Text = "Channel name";
				// Raised from the designer's 8 so Latin names may use 16 characters.
				ChnameTextBox.MaxLength = 16;
				label3.Text = "ScanList";
				label14.Text = "Answer term";
				TxAuthortyCheckBox.Text = "Only Rx";
				checkBox2.Text = "LoneWork";
				comboBox2.Items.Clear();
				comboBox2.Items.Add("always call");
				comboBox2.Items.Add("normal answer");
				label8.Text = "RX Freq[MHz]";
				label20.Text = "RX Group List";
				label11.Text = "Timeout timer";
				label10.Text = "Timeout pre-alert";
				label6.Text = "Timeout re-key";
				label1.Text = "Timeout reset";
				RxGroupBox.Text = "RX";
				TxGroupBox.Text = "TX";
				groupBox1.Text = "Encryption";
				label13.Text = "Offset[MHz]";
				label19.Text = "Timeslot";
				label16.Text = "Color code";
				label15.Text = "Timing priority";
				checkBox1.Text = "Direct dual-slot enable";
				comboBox1.Items.Clear();
				comboBox1.Items.Add("failed");
				comboBox1.Items.Add("qualified");
				comboBox1.Items.Add("preferred");
				AddChannelButton.Text = "Add Channel";
				delChannelButton.Text = "Del Channel";
				AutoScanCheckBox.Text = "AutoScan";
				label7.Text = "TX Freq[MHz]";
				label18.Text = "TX Contact ID";
				label21.Text = "Polite way";
				label4.Text = "Transmit power";
				label12.Text = "alarm system";
				label2.Text = "Voice encryption";
			}
			else if (WriteData.language == "Russian")
			{
				label9.Text = "Название канала";
				label9.Location = new Point(45, 32);
				ChnameTextBox.MaxLength = 16;
				label3.Text = "Список сканирования";
				label3.Location = new Point(30, 68);
				label14.Text = "Answer term";
				TxAuthortyCheckBox.Text = "Только прием";
				checkBox2.Text = "Работа в одиночку\u00A0";
				comboBox2.Items.Clear();
				comboBox2.Items.Add("always call");
				comboBox2.Items.Add("normal answer");
				label8.Text = "Частота RX (МГц)";
				label20.Text = "Список групп";
				label11.Text = "Таймер тайм-аута";
				label11.Location = new Point(49, 170);
				label10.Text = "Предупреждение о тайм-ауте";
				label10.Location = new Point(12, 202);
				label6.Text = "Повторный ввод тайм-аута";
				label6.Location = new Point(12, 234);
				label1.Text = "Сброс тайм-аута";
				label1.Location = new Point(50, 268);
				RxGroupBox.Text = "RX";
				TxGroupBox.Text = "TX";
				groupBox1.Text = "Шифрование";
				label13.Text = "Смещение (МГц)";
				label13.Location = new Point(390, 182);
				label19.Text = "Таймслот";
				label19.Location = new Point(540, 34);
				label16.Text = "Цветовой код ";
				label16.Location = new Point(520, 78);
				label15.Text = "Приоритет времени";
				label15.Location = new Point(435, 112);
				checkBox1.Text = "Режим двойной емкости";
				comboBox1.Items.Clear();
				comboBox1.Items.Add("failed");
				comboBox1.Items.Add("qualified");
				comboBox1.Items.Add("preferred");
				AddChannelButton.Text = "Добавить канал";
				delChannelButton.Text = "Удалить канал";
				AutoScanCheckBox.Text = "Автоматическое сканирование";
				AutoScanCheckBox.Location = new Point(533, 142);
				label7.Text = "Частота TX (МГц)";
				label18.Text = "Контакт по умолчанию";
				label21.Text = "Критерий передачи";
				label21.Location = new Point(60, 133);
				label4.Text = "Мощность передачи";
				label4.Location = new Point(60, 97);
				label2.Text = "Ключ шифрования";
				label2.Location = new Point(30, 52);
				label12.Text = "Система сигнализации\u00A0";
				label12.Location = new Point(30, 94);
			}
		}

		/// <summary>
		/// Runs each time the form gains focus. ChNum 0 marks an empty slot, for instance after a
		/// delete, and Close then only hides the form through DMRDigChannelInfo_FormClosing.
		/// </summary>
		private void DMRDigChannelInfo_Activated(object sender, EventArgs e)
		{
			if (WriteData.channels[WriteData.actchn].ChNum == 0)
			{
				Close();
			}
			else
			{
				reloadData2Form();
			}
		}

		/// <summary>
		/// True only when both arrays are non-null, of equal length and equal byte by byte; two
		/// empty arrays compare equal.
		/// </summary>
		private bool PasswordEquals(byte[] b1, byte[] b2)
		{
			if (b1 == null || b2 == null)
			{
				return false;
			}
			if (b1.Length != b2.Length)
			{
				return false;
			}
			for (int i = 0; i < b1.Length; i++)
			{
				if (b1[i] != b2[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Copies record actchn into every control. Each list is rebuilt before its selection is
		/// set, because selections are made by index into the new items. Setting Text on these
		/// drop-down lists selects the matching item and raises SelectedIndexChanged, so handlers
		/// wired to that event write the same value back; handlers wired to
		/// SelectionChangeCommitted do not run. Ends by enabling the navigation buttons by
		/// position.
		/// </summary>
		public void reloadData2Form()
		{
			int index = WriteData.actchn;
			// Slot 1023 is the last; the check on its ChNum further down sets this button again in
			// every case.
			if (WriteData.actchn >= 1023)
			{
				AddChannelButton.Enabled = false;
			}
			// Slot 0 cannot be deleted here; nothing in this method disables the button.
			if (WriteData.actchn != 0)
			{
				delChannelButton.Enabled = true;
			}
			checkBox2.Checked = (WriteData.channels[WriteData.actchn].ChLoneWorked == 1);
			// The box reads "receive only", so it is checked when ChTxAuthorty is 0, and the Tx
			// group is disabled with it.
			TxGroupBox.Enabled = (WriteData.channels[index].ChTxAuthorty == 1);
			TxAuthortyCheckBox.Checked = (WriteData.channels[index].ChTxAuthorty == 0);
			try
			{
				// UTF-16 bytes decoded and trailing NULs trimmed; on a decode failure the box
				// keeps its previous text.
				ChnameTextBox.Text = Encoding.Unicode.GetString(WriteData.channels[index].ChName).TrimEnd('\0');
			}
			catch
			{
			}
			// The stored byte is used directly as an item index, so ChSqlLevel must be 0 to 9 and
			// ChTimingleaderPrefer 0 to 2 below.
			comboBox3.Text = comboBox3.Items[WriteData.channels[WriteData.actchn].ChSqlLevel].ToString();
			checkBox1.Checked = (WriteData.channels[index].ChDcdm == 1);
			comboBox1.Text = comboBox1.Items[WriteData.channels[WriteData.actchn].ChTimingleaderPrefer].ToString();
			comboBox1.Enabled = (WriteData.channels[WriteData.actchn].ChDcdm == 1);
			comboBox2.Text = comboBox2.Items[WriteData.channels[index].ChDigPoliteInCall].ToString();
			// Last accepted name; ChnameTextBox_Leave restores it when a new name is rejected.
			WriteData.channelname = Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd('\0');
			int displayNum = WriteData.actchn + 1;
			// Title shows the 1-based slot: actchn 4 with name Dig5 gives "[5]Dig5".
			base.Text = "[" + displayNum.ToString() + "]" + ChnameTextBox.Text;
			TalkAroundCheckBox.Enabled = (WriteData.channels[WriteData.actchn].ChMode != 0);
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
			// Scan lists are read until the first unused entry (number 0). Lists with no channels
			// are skipped, so a combo index does not always equal a scan-list position;
			// scanListOfItem keeps the position each item stands for.
			for (int i = 0; i < 32; i++)
			{
				if (WriteData.scanlist2_210[i].ScanListNum == 0)
				{
					break;
				}
				if (WriteData.scanlist2_210[i].ScanChnum > 0)
				{
					// Example: lists 1 and 3 have channels, list 2 is empty, list 4 has number 0.
					// Items become none, list 1, list 3 and scanListOfItem starts 0, 1, 3; a
					// ChScanList of 3 selects item 2. Entry 0 is never written, so "none" stands
					// for 0.
					scanListOfItem[ScanlistcomboBox.Items.Count] = i + 1;
					ScanlistcomboBox.Items.Add(Encoding.Unicode.GetString(WriteData.scanlist2_210[i].ScanListName));
				}
			}
			// A stored scan-list position that no shown item stands for is reset to 0 ("none"),
			// both in the data and on screen.
			try
			{
				// IndexOf searches only the first Count entries, so values left from an earlier,
				// longer list are ignored; when it returns -1 the indexer throws and the catch
				// below runs.
				ScanlistcomboBox.Text = ScanlistcomboBox.Items[Array.IndexOf(scanListOfItem, (int)WriteData.channels[WriteData.actchn].ChScanList, 0, ScanlistcomboBox.Items.Count)].ToString();
			}
			catch
			{
				WriteData.channels[WriteData.actchn].ChScanList = 0;
				ScanlistcomboBox.Text = ScanlistcomboBox.Items[0].ToString();
			}
			// ModeComboBox has three items, so ChMode must be 0 to 2.
			ModeComboBox.Text = ModeComboBox.Items[WriteData.channels[index].ChMode].ToString();
			DigSlotComboBox.Text = WriteData.channels[index].ChSlot.ToString();
			DigCCIndexComboBox.Text = DigCCIndexComboBox.Items[WriteData.channels[index].ChCC].ToString();
			TalkAroundCheckBox.Checked = (WriteData.channels[index].ChTalkaround == 1);
			AutoScanCheckBox.Checked = (WriteData.channels[index].ChAutoScan == 1);
			VoxCheckBox.Checked = (WriteData.channels[index].CHVox == 1);
			// Setting the text raises TextChanged, which parses it back into ChRxFreq and
			// ChTxFreq, so both values round-trip through six-decimal text.
			RxFreqTextBox.Text = ((double)WriteData.channels[index].ChRxFreq / 1000000.0).ToString("F6").PadRight(10, '0');
			TxFreqTextBox.Text = ((double)WriteData.channels[index].ChTxFreq / 1000000.0).ToString("F6").PadRight(10, '0');
			// In dual-slot mode Tx follows Rx (see RxFreqTextBoxUI2Data), so the Tx box is locked.
			TxFreqTextBox.Enabled = (WriteData.channels[WriteData.actchn].ChDcdm == 0);
			RevGrpComboBox.Items.Clear();
			if (WriteData.language == "English")
			{
				RevGrpComboBox.Items.Add("none");
			}
			else if (WriteData.language == "Russian")
			{
				RevGrpComboBox.Items.Add("Отсутствует");
			}
			else
			{
				RevGrpComboBox.Items.Add("无");
			}
			// No list is skipped here, so item k+1 is list k and ChRxGroupList is the item index;
			// reading stops at a slot whose number and member count are both 0.
			for (int j = 0; j < 32; j++)
			{
				if (WriteData.groupLists[j].GroupListNum == 0 && WriteData.groupLists[j].GroupListMenNum == 0)
				{
					break;
				}
				RevGrpComboBox.Items.Add(Encoding.Unicode.GetString(WriteData.groupLists[j].GroupListName));
			}
			// The fallback changes only the display: ChRxGroupList is written only on
			// SelectionChangeCommitted, which a programmatic selection does not raise.
			if (RevGrpComboBox.Items.Count > WriteData.channels[index].ChRxGroupList)
			{
				RevGrpComboBox.Text = RevGrpComboBox.Items[WriteData.channels[index].ChRxGroupList].ToString();
			}
			else
			{
				RevGrpComboBox.SelectedIndex = 0;
			}
			EmgCallIndCheckBox.Checked = (WriteData.channels[index].ChEmgCallInd == 1);
			EmgAlamIndCheckBox.Checked = (WriteData.channels[index].ChEmgAlamInd == 1);
			AlarmACKCheckBox.Checked = (WriteData.channels[index].ChAlarmACK == 1);
			ResidComboBox.Items.Clear();
			if (WriteData.language == "English")
			{
				ResidComboBox.Items.Add("None");
			}
			else if (WriteData.language == "Russian")
			{
				ResidComboBox.Items.Add("Отсутствует");
			}
			else
			{
				ResidComboBox.Items.Add("无");
			}
			int contactNo = 0;
			// Stops at the first contact whose ContactNum is 0 or less. Item k+1 shows "[k+1]name"
			// for contact k, so ChTxContact 3 is the third contact.
			for (int k = 0; k < 200; k++)
			{
				if (WriteData.contacts[k].ContactNum <= 0)
				{
					break;
				}
				contactNo = k + 1;
				ResidComboBox.Items.Add("[" + contactNo.ToString() + "]" + Encoding.Unicode.GetString(WriteData.contacts[k].ContactName));
			}
			try
			{
				ResidComboBox.Text = ResidComboBox.Items[WriteData.channels[index].ChTxContact].ToString();
			}
			catch
			{
				// An out-of-range contact index is reset to 0 ("none") in the data, as the box
				// shows item 0.
				WriteData.channels[index].ChTxContact = 0;
				ResidComboBox.Text = ResidComboBox.Items[0].ToString();
			}
			// Both stored bytes index their lists directly: ChPolite 0 to 2 and ChTxPower 0 to 1.
			PoliteComboBox.Text = PoliteComboBox.Items[WriteData.channels[index].ChPolite].ToString();
			PowerlevelComboBox.Text = PowerlevelComboBox.Items[WriteData.channels[index].ChTxPower].ToString();
			try
			{
				// Stored in tens of seconds: 18 becomes 180. Above the control's maximum of 360
				// the setter throws, and the catch restores 180 on screen and 18 in the record.
				TOTTimeNumericUpDown.Value = WriteData.channels[index].ChTOTTime * 10;
			}
			catch
			{
				TOTTimeNumericUpDown.Value = 180m;
				WriteData.channels[index].ChTOTTime = 18;
			}
			try
			{
				// Out-of-range values fall back to 0 on screen (maxima are 60, 60 and 30);
				// ValueChanged then writes 0 only if the control's value actually changed.
				PreTOTTimeNumericUpDown.Value = WriteData.channels[index].ChPreTOTtime;
			}
			catch
			{
				PreTOTTimeNumericUpDown.Value = 0m;
			}
			try
			{
				TOTRekeyDelayNumericUpDown.Value = WriteData.channels[index].ChTOTRekeyDelay;
			}
			catch
			{
				TOTRekeyDelayNumericUpDown.Value = 0m;
			}
			try
			{
				TOTResetNumericUpDown.Value = WriteData.channels[index].ChResettime;
			}
			catch
			{
				TOTResetNumericUpDown.Value = 0m;
			}
			P2PCallConfirmCheckBox.Checked = (WriteData.channels[index].ChP2PCallConfirm == 1);
			EmergencyComboBox.Text = EmergencyComboBox.Items[WriteData.channels[WriteData.actchn].ChEmergency].ToString();
			// The Add button depends only on whether slot 1023 is still empty, overriding the
			// check at the top.
			int lastIndex = 1023;
			if (WriteData.channels[lastIndex].ChNum == 0)
			{
				AddChannelButton.Enabled = true;
			}
			else
			{
				AddChannelButton.Enabled = false;
			}
			VoiceEncComboBox.Items.Clear();
			if (WriteData.language == "English")
			{
				VoiceEncComboBox.Items.Add("None");
			}
			else if (WriteData.language == "Russian")
			{
				VoiceEncComboBox.Items.Add("Отсутствует");
			}
			else
			{
				VoiceEncComboBox.Items.Add("无");
			}
			// Keys come from one of two 30-entry tables chosen by FrmMain.BRILAREL_AES_SUPPORT,
			// read until the first key numbered 0; item k+1 is key k.
			if (FrmMain.BRILAREL_AES_SUPPORT)
			{
				for (int n = 0; n < 30; n++)
				{
					if (WriteData.vockeys_aes[n].Voicekeynum == 0)
					{
						break;
					}
					VoiceEncComboBox.Items.Add(Encoding.Unicode.GetString(WriteData.vockeys_aes[n].Voicekeyname));
				}
			}
			else
			{
				for (int keyIndex = 0; keyIndex < 30; keyIndex++)
				{
					if (WriteData.vockeys[keyIndex].Voicekeynum == 0)
					{
						break;
					}
					VoiceEncComboBox.Items.Add(Encoding.Unicode.GetString(WriteData.vockeys[keyIndex].Voicekeyname));
				}
			}
			// An index past the key list throws; the catch leaves whatever the box already shows.
			try
			{
				VoiceEncComboBox.Text = VoiceEncComboBox.Items[WriteData.channels[WriteData.actchn].ChVoiceEncryption].ToString();
			}
			catch
			{
			}
			// Auto-scan can only be set when a scan list other than "none" is chosen.
			if (ScanlistcomboBox.Text != ScanlistcomboBox.Items[0].ToString())
			{
				AutoScanCheckBox.Enabled = true;
			}
			else
			{
				AutoScanCheckBox.Enabled = false;
			}
			DigSlotComboBox.Text = WriteData.channels[index].ChSlot.ToString();
			// Every branch only enables the slot box; for mode 0 without dual-slot on this one
			// model the box keeps its earlier state.
			if (WriteData.channels[WriteData.actchn].ChMode == 0 && WriteData.channels[WriteData.actchn].ChDcdm == 0)
			{
				if (WriteData.IntercomModel != "D430")
				{
					DigSlotComboBox.Enabled = true;
				}
			}
			else
			{
				DigSlotComboBox.Enabled = true;
			}
			// A disabled slot box shows slot 1; only the display changes, as ChSlot is written on
			// SelectionChangeCommitted.
			if (!DigSlotComboBox.Enabled)
			{
				DigSlotComboBox.Text = DigSlotComboBox.Items[0].ToString();
			}
			// Parses the text boxes rather than the record; dual-slot is offered only when Rx and
			// Tx are the same frequency.
			uint rxFreq = (uint)(Convert.ToDouble(RxFreqTextBox.Text) * 1000000.0);
			uint txFreq = (uint)(Convert.ToDouble(TxFreqTextBox.Text) * 1000000.0);
			if (rxFreq != txFreq)
			{
				checkBox1.Enabled = false;
			}
			else
			{
				checkBox1.Enabled = true;
			}
			int firstDig = 0;
			int lastDig = 0;
			// Lowest digital slot below 1023; stays 0 when none is found.
			for (int chIndex = 0; chIndex < lastIndex; chIndex++)
			{
				if (WriteData.channels[chIndex].ChType == 1)
				{
					firstDig = chIndex;
					break;
				}
			}
			// lastDig is only looked up with two or more digital channels; with one, all four
			// buttons are disabled before lastDig is used.
			int digCount = FrmMain.DigchannelC();
			if (digCount > 1)
			{
				lastDig = getlastDig();
			}
			// First and back buttons are off on the first digital channel, next and last buttons
			// off on the last one, and all four on in between.
			if (digCount == 1)
			{
				button3.Enabled = false;
				button4.Enabled = false;
				button5.Enabled = false;
				button6.Enabled = false;
			}
			else if (WriteData.actchn == firstDig)
			{
				button3.Enabled = false;
				button4.Enabled = false;
				button5.Enabled = true;
				button6.Enabled = true;
			}
			else if (WriteData.actchn == lastDig)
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
		/// Mode 0 unchecks talk-around, and the check box handler then writes ChTalkaround 0.
		/// </summary>
		private void ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ModeComboBox.SelectedIndex != 0)
			{
				TalkAroundCheckBox.Enabled = true;
				return;
			}
			TalkAroundCheckBox.Checked = false;
			TalkAroundCheckBox.Enabled = false;
		}

		/// <summary>
		/// SelectionChangeCommitted fires only on a user pick, so reloadData2Form's programmatic
		/// selection does not write here.
		/// </summary>
		private void ModeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChMode = (byte)ModeComboBox.SelectedIndex;
		}

		private void TalkAroundCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// CheckState as a byte: Unchecked is 0 and Checked is 1.
			WriteData.channels[WriteData.actchn].ChTalkaround = (byte)TalkAroundCheckBox.CheckState;
		}

		private void TxAuthortyCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Inverse mapping: checked means receive only, so ChTxAuthorty 0 and the Tx settings
			// greyed out.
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

		private void DigSlotComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Item index 0 or 1 becomes slot 1 or 2.
			WriteData.channels[WriteData.actchn].ChSlot = (byte)(DigSlotComboBox.SelectedIndex + 1);
		}

		private void DigCCIndexComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChCC = (byte)DigCCIndexComboBox.SelectedIndex;
		}

		private void AutoScanCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChAutoScan = (byte)AutoScanCheckBox.CheckState;
		}

		private void VoxCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].CHVox = (byte)VoxCheckBox.CheckState;
		}

		/// <summary>
		/// Stores on every keystroke, so typing "4" briefly stores 4000000 Hz; unparsable text such
		/// as "." throws and leaves the last value. Range checks run only on Leave.
		/// </summary>
		private void RxFreqTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				WriteData.channels[WriteData.actchn].ChRxFreq = (uint)(Convert.ToDouble(RxFreqTextBox.Text) * 1000000.0);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only digits, '.', ',' and backspace get through; Enter is blocked like any other key but
		/// also runs the Leave validation at once.
		/// </summary>
		private void RxFreqTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b')
			{
				if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != '.' && e.KeyChar != ',')
					{
						e.Handled = true;
					}
				}
			}
			if (e.KeyChar == '\r')
			{
				RxFreqTextBox_Leave(sender, e);
			}
		}

		/// <summary>
		/// Validates the Rx text; any exception, such as unparsable text, puts the band's default
		/// frequency in the box and recomputes the channel mode.
		/// </summary>
		private void RxFreqTextBox_Leave(object sender, EventArgs e)
		{
			try
			{
				RxFreqTextBoxUI2Data();
			}
			catch
			{
				switch (WriteData.sysInfo.FreqScope)
				{
				case 1:
					if (WriteData.IntercomModel == "DM181")
					{
						RxFreqTextBox.Text = "137.125000";
					}
					else
					{
						RxFreqTextBox.Text = "136.125000";
					}
					break;
				case 2:
					RxFreqTextBox.Text = "350.125000";
					break;
				case 3:
					RxFreqTextBox.Text = "400.125000";
					break;
				case 4:
					if (WriteData.IntercomModel == "D430" || WriteData.IntercomModel == "XiR C1200")
					{
						RxFreqTextBox.Text = "403.125000";
					}
					else
					{
						RxFreqTextBox.Text = "400.125000";
					}
					break;
				case 5:
					RxFreqTextBox.Text = "400.125000";
					break;
				case 6:
					RxFreqTextBox.Text = "320.125000";
					break;
				case 7:
					RxFreqTextBox.Text = "350.025000";
					break;
				case 8:
					RxFreqTextBox.Text = "136.125000";
					break;
				case 9:
					RxFreqTextBox.Text = "150.125000";
					break;
				case 10:
					RxFreqTextBox.Text = "450.125000";
					break;
				case 11:
					RxFreqTextBox.Text = "740.125000";
					break;
				case 12:
					RxFreqTextBox.Text = "200.125000";
					break;
				default:
					RxFreqTextBox.Text = "400.125000";
					break;
				}
				// The text set above has already stored the default Hz through TextChanged; this
				// recomputes ChMode from the two boxes.
				FrmPage_Leave_SetChannelMode();
			}
		}

		/// <summary>
		/// Picks an inclusive band [min, max] and a default text by FreqScope, then replaces
		/// out-of-range text by the default. Example: scope 2 gives 350 to 390 MHz, so "395"
		/// becomes "350.125000" and 350125000 is stored. Empty text turns into "0", which is below
		/// every band and so also becomes the default.
		/// </summary>
		private void RxFreqTextBoxUI2Data()
		{
			double minFreq = 400.0;
			double maxFreq = 470.0;
			string defaultText = "400.125000";
			if (WriteData.IntercomModel == "D703" || WriteData.IntercomModel == "PD628S" || WriteData.IntercomModel == "PD660")
			{
				minFreq = 400.0;
				maxFreq = 480.0;
				defaultText = "400.125000";
			}
			switch (WriteData.sysInfo.FreqScope)
			{
			case 1:
				if (1 == WriteData.DM181_start_137 && WriteData.IntercomModel == "DM181")
				{
					minFreq = 137.0;
					maxFreq = 174.0;
					defaultText = "137.125000";
				}
				else
				{
					minFreq = 136.0;
					maxFreq = 174.0;
					defaultText = "136.125000";
				}
				break;
			case 2:
				minFreq = 350.0;
				maxFreq = 390.0;
				defaultText = "350.125000";
				break;
			case 3:
				minFreq = 400.0;
				maxFreq = 470.0;
				defaultText = "400.125000";
				break;
			case 4:
				if (WriteData.IntercomModel == "D430" || WriteData.IntercomModel == "XiR C1200")
				{
					minFreq = 403.0;
					maxFreq = 480.0;
					defaultText = "403.125000";
				}
				else
				{
					minFreq = 400.0;
					maxFreq = 480.0;
					defaultText = "400.125000";
				}
				break;
			case 5:
				minFreq = 400.0;
				maxFreq = 520.0;
				defaultText = "400.125000";
				break;
			case 6:
				minFreq = 320.0;
				maxFreq = 400.0;
				defaultText = "320.125000";
				break;
			case 7:
				minFreq = 350.0;
				maxFreq = 400.0;
				defaultText = "350.025000";
				break;
			case 8:
				minFreq = 136.0;
				maxFreq = 150.0;
				defaultText = "136.125000";
				break;
			case 9:
				minFreq = 150.0;
				maxFreq = 174.0;
				defaultText = "150.125000";
				break;
			case 10:
				minFreq = 450.0;
				maxFreq = 520.0;
				defaultText = "450.125000";
				break;
			case 12:
				minFreq = 200.0;
				maxFreq = 260.0;
				defaultText = "200.125000";
				break;
			case 11:
				minFreq = 740.0;
				maxFreq = 1120.0;
				defaultText = "740.125000";
				break;
			default:
				minFreq = 400.0;
				maxFreq = 470.0;
				defaultText = "400.125000";
				break;
			}
			if (RxFreqTextBox.Text == "")
			{
				RxFreqTextBox.Text = 0.ToString();
			}
			double value = Convert.ToDouble(RxFreqTextBox.Text);
			if (value < minFreq || value > maxFreq)
			{
				RxFreqTextBox.Text = defaultText;
			}
			WriteData.channels[WriteData.actchn].ChRxFreq = (uint)(Convert.ToDouble(RxFreqTextBox.Text) * 1000000.0);
			// In dual-slot mode Tx mirrors Rx; setting the Tx text raises its TextChanged, so
			// ChTxFreq follows too.
			if (WriteData.channels[WriteData.actchn].ChDcdm == 1)
			{
				TxFreqTextBox.Text = RxFreqTextBox.Text;
			}
			uint rxFreq = (uint)(Convert.ToDouble(RxFreqTextBox.Text) * 1000000.0);
			uint txFreq = (uint)(Convert.ToDouble(TxFreqTextBox.Text) * 1000000.0);
			// Split Rx and Tx disables the dual-slot box; equal frequencies with it unchecked
			// enable it. The slot box is enabled in each case except equal and unchecked on this
			// one model.
			if (rxFreq == txFreq && checkBox1.Checked)
			{
				DigSlotComboBox.Enabled = true;
			}
			else if (rxFreq != txFreq)
			{
				checkBox1.Enabled = false;
				DigSlotComboBox.Enabled = true;
			}
			else if (rxFreq == txFreq && !checkBox1.Checked)
			{
				checkBox1.Enabled = true;
				if (WriteData.IntercomModel != "D430")
				{
					DigSlotComboBox.Enabled = true;
				}
			}
		}

		private void RevGrpComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Item 0 is "none", so k+1 is group list k.
			WriteData.channels[WriteData.actchn].ChRxGroupList = (byte)RevGrpComboBox.SelectedIndex;
		}

		private void EmgCallIndCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChEmgCallInd = (byte)EmgCallIndCheckBox.CheckState;
		}

		private void EmgAlamIndCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChEmgAlamInd = (byte)EmgAlamIndCheckBox.CheckState;
		}

		private void AlarmACKCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChAlarmACK = (byte)AlarmACKCheckBox.CheckState;
		}

		private void checkBox7_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Empty: the voice key is written in VoiceEncComboBox_SelectedIndexChanged instead.
		/// </summary>
		private void VoiceEncComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Same as the Rx handler: stores on each keystroke and ignores unparsable text.
		/// </summary>
		private void TxFreqTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				WriteData.channels[WriteData.actchn].ChTxFreq = (uint)(Convert.ToDouble(TxFreqTextBox.Text) * 1000000.0);
			}
			catch
			{
			}
		}

		private void TxFreqTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b')
			{
				if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					if (e.KeyChar != '.' && e.KeyChar != ',')
					{
						e.Handled = true;
					}
				}
			}
			if (e.KeyChar == '\r')
			{
				TxFreqTextBox_Leave(sender, e);
			}
		}

		/// <summary>
		/// Mirrors RxFreqTextBox_Leave for the Tx box, with the same default texts by FreqScope.
		/// </summary>
		private void TxFreqTextBox_Leave(object sender, EventArgs e)
		{
			try
			{
				TxFreqTextBoxUI2Data();
			}
			catch
			{
				switch (WriteData.sysInfo.FreqScope)
				{
				case 1:
					if (WriteData.IntercomModel == "DM181")
					{
						TxFreqTextBox.Text = "137.125000";
					}
					else
					{
						TxFreqTextBox.Text = "136.125000";
					}
					break;
				case 2:
					TxFreqTextBox.Text = "350.125000";
					break;
				case 3:
					TxFreqTextBox.Text = "400.125000";
					break;
				case 4:
					if (WriteData.IntercomModel == "D430" || WriteData.IntercomModel == "XiR C1200")
					{
						TxFreqTextBox.Text = "403.125000";
					}
					else
					{
						TxFreqTextBox.Text = "400.125000";
					}
					break;
				case 5:
					TxFreqTextBox.Text = "400.125000";
					break;
				case 6:
					TxFreqTextBox.Text = "320.125000";
					break;
				case 7:
					TxFreqTextBox.Text = "350.025000";
					break;
				case 8:
					TxFreqTextBox.Text = "136.125000";
					break;
				case 9:
					TxFreqTextBox.Text = "150.125000";
					break;
				case 10:
					TxFreqTextBox.Text = "450.125000";
					break;
				case 11:
					TxFreqTextBox.Text = "740.125000";
					break;
				case 12:
					TxFreqTextBox.Text = "200.125000";
					break;
				default:
					TxFreqTextBox.Text = "400.125000";
					break;
				}
				FrmPage_Leave_SetChannelMode();
			}
		}

		/// <summary>
		/// Same band table and reset rule as RxFreqTextBoxUI2Data; unlike it, nothing is copied to
		/// the other box.
		/// </summary>
		private void TxFreqTextBoxUI2Data()
		{
			double minFreq = 400.0;
			double maxFreq = 470.0;
			string defaultText = "400.125000";
			if (WriteData.IntercomModel == "D703" || WriteData.IntercomModel == "PD628S" || WriteData.IntercomModel == "PD660")
			{
				maxFreq = 480.0;
			}
			switch (WriteData.sysInfo.FreqScope)
			{
			case 1:
				if (1 == WriteData.DM181_start_137 && WriteData.IntercomModel == "DM181")
				{
					minFreq = 137.0;
					maxFreq = 174.0;
					defaultText = "137.125000";
				}
				else
				{
					minFreq = 136.0;
					maxFreq = 174.0;
					defaultText = "136.125000";
				}
				break;
			case 2:
				minFreq = 350.0;
				maxFreq = 390.0;
				defaultText = "350.125000";
				break;
			case 3:
				minFreq = 400.0;
				maxFreq = 470.0;
				defaultText = "400.125000";
				break;
			case 4:
				if (WriteData.IntercomModel == "D430" || WriteData.IntercomModel == "XiR C1200")
				{
					minFreq = 403.0;
					maxFreq = 480.0;
					defaultText = "403.125000";
				}
				else
				{
					minFreq = 400.0;
					maxFreq = 480.0;
					defaultText = "400.125000";
				}
				break;
			case 5:
				minFreq = 400.0;
				maxFreq = 520.0;
				defaultText = "400.125000";
				break;
			case 6:
				minFreq = 320.0;
				maxFreq = 400.0;
				defaultText = "320.125000";
				break;
			case 7:
				minFreq = 350.0;
				maxFreq = 400.0;
				defaultText = "350.025000";
				break;
			case 8:
				minFreq = 136.0;
				maxFreq = 150.0;
				defaultText = "136.125000";
				break;
			case 9:
				minFreq = 150.0;
				maxFreq = 174.0;
				defaultText = "150.125000";
				break;
			case 10:
				minFreq = 450.0;
				maxFreq = 520.0;
				defaultText = "450.125000";
				break;
			case 11:
				minFreq = 740.0;
				maxFreq = 1120.0;
				defaultText = "740.125000";
				break;
			case 12:
				minFreq = 200.0;
				maxFreq = 260.0;
				defaultText = "200.125000";
				break;
			default:
				minFreq = 400.0;
				maxFreq = 470.0;
				defaultText = "400.125000";
				break;
			}
			if (TxFreqTextBox.Text == "")
			{
				TxFreqTextBox.Text = 0.ToString();
			}
			double value = Convert.ToDouble(TxFreqTextBox.Text);
			if (value < minFreq || value > maxFreq)
			{
				TxFreqTextBox.Text = defaultText;
			}
			WriteData.channels[WriteData.actchn].ChTxFreq = (uint)(Convert.ToDouble(TxFreqTextBox.Text) * 1000000.0);
			uint rxFreq = (uint)(Convert.ToDouble(RxFreqTextBox.Text) * 1000000.0);
			uint txFreq = (uint)(Convert.ToDouble(TxFreqTextBox.Text) * 1000000.0);
			if (rxFreq == txFreq && checkBox1.Checked)
			{
				DigSlotComboBox.Enabled = true;
			}
			else if (rxFreq != txFreq)
			{
				checkBox1.Enabled = false;
				DigSlotComboBox.Enabled = true;
			}
			else if (rxFreq == txFreq && !checkBox1.Checked)
			{
				checkBox1.Enabled = true;
				if (WriteData.IntercomModel != "D430")
				{
					DigSlotComboBox.Enabled = true;
				}
			}
		}

		private void ResidComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Item 0 is "none", so k+1 is contact k.
			WriteData.channels[WriteData.actchn].ChTxContact = (byte)ResidComboBox.SelectedIndex;
		}

		private void PoliteComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChPolite = (byte)PoliteComboBox.SelectedIndex;
		}

		private void PowerlevelComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChTxPower = (byte)PowerlevelComboBox.SelectedIndex;
		}

		private void EmergencyComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Any alarm system other than index 0 also sets the shared digEme.AlarmType to 1 when
			// it is still 0; choosing "none" leaves AlarmType as it is.
			WriteData.channels[WriteData.actchn].ChEmergency = (byte)EmergencyComboBox.SelectedIndex;
			if (WriteData.channels[WriteData.actchn].ChEmergency != 0 && WriteData.digEme.AlarmType == 0)
			{
				WriteData.digEme.AlarmType = 1;
			}
		}

		private void TOTTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Decimal division, then truncation to byte: 180 gives 18, 185 gives 18; the maximum
			// of 360 gives 36.
			WriteData.channels[WriteData.actchn].ChTOTTime = (byte)(TOTTimeNumericUpDown.Value / 10m);
		}

		private void PreTOTTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Seconds stored as they are; each maximum fits a byte.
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

		private void P2PCallConfirmCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			WriteData.channels[WriteData.actchn].ChP2PCallConfirm = (byte)P2PCallConfirmCheckBox.CheckState;
		}

		/// <summary>
		/// Cancelling and hiding keeps the instance alive, so every Close call in this class only
		/// hides it; Activated reloads the data on the next show.
		/// </summary>
		private void DMRDigChannelInfo_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			Hide();
		}

		/// <summary>
		/// Takes the first empty slot (ChNum 0) below FrmMain.maxChannelNum, makes it current,
		/// fills it and renames it, then reloads. Example: slots 0 to 4 in use gives slot 5. The
		/// group-list and contact defaults below use combo counts left from the previous reload.
		/// </summary>
		public void AddChannelButton_DIG()
		{
			int freeIndex = 0;
			int maxChannels = FrmMain.maxChannelNum;
			for (int i = 0; i < maxChannels; i++)
			{
				if (WriteData.channels[i].ChNum == 0)
				{
					freeIndex = i;
					break;
				}
			}
			// Set when the final slot is already in use.
			if (WriteData.channels[maxChannels - 1].ChNum != 0)
			{
				freeIndex = maxChannels;
			}
			WriteData.actchn = freeIndex;
			delChannelButton.Enabled = true;
			if (this.addDIGChannelBtnClick != null)
			{
				addNewChannelData();
				this.modifyfreqevent();
			}
			// More than one item means at least one group list exists; more than two contact items
			// means at least two contacts.
			if (RevGrpComboBox.Items.Count > 1)
			{
				WriteData.channels[freeIndex].ChRxGroupList = 1;
			}
			if (ResidComboBox.Items.Count > 2)
			{
				WriteData.channels[freeIndex].ChTxContact = 2;
			}
			reloadData2Form();
			if (WriteData.actchn >= maxChannels - 1)
			{
				AddChannelButton.Enabled = false;
			}
		}

		private void AddChannelButton_Click(object sender, EventArgs e)
		{
			AddChannelButton_DIG();
		}

		/// <summary>
		/// Counts records with ChType 2 among the first FrmMain.maxChannelNum slots.
		/// </summary>
		private int AnaChannelCount()
		{
			int count = 0;
			int maxChannels = FrmMain.maxChannelNum;
			for (int i = 0; i < maxChannels; i++)
			{
				if (WriteData.channels[i].ChType == 2)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Default frequency in Hz for new or cleared channels, chosen by FreqScope and in some
		/// scopes by model: scope 2 gives 350125000, that is 350.125 MHz.
		/// </summary>
		private uint getResonFreq()
		{
			uint result = 400125000u;
			switch (WriteData.sysInfo.FreqScope)
			{
			case 1:
				if (WriteData.IntercomModel == "DM181")
				{
					result = 137125000u;
				}
				else
				{
					result = 136125000u;
				}
				break;
			case 2:
				result = 350125000u;
				break;
			case 3:
				if (WriteData.IntercomModel == "P3688")
				{
					result = 403125000u;
				}
				else
				{
					result = 400125000u;
				}
				break;
			case 4:
				if (WriteData.IntercomModel == "D430" || WriteData.IntercomModel == "XiR C1200" || WriteData.IntercomModel == "C1200")
				{
					result = 403125000u;
				}
				else
				{
					result = 400125000u;
				}
				break;
			case 5:
				result = 400125000u;
				break;
			case 6:
				result = 320125000u;
				break;
			case 7:
				result = 350025000u;
				break;
			case 8:
				result = 136125000u;
				break;
			case 9:
				result = 150125000u;
				break;
			case 10:
				result = 450125000u;
				break;
			case 11:
				result = 740125000u;
				break;
			case 12:
				result = 200125000u;
				break;
			default:
				result = 400125000u;
				break;
			}
			return result;
		}

		/// <summary>
		/// Picks the smallest positive channel number not used by any slot: numbers 1, 2 and 4 in
		/// use give 3. It then fills the record at actchn with defaults, or for one model copies an
		/// earlier digital channel, and gives it a unique name.
		/// </summary>
		private void addNewChannelData()
		{
			ushort newNum = 0;
			int found = 0;
			int searching = 1;
			int candidate = 1;
			int maxChannels = FrmMain.maxChannelNum;
			while (searching > 0)
			{
				// Rescans the whole array for each candidate, resetting the found flag before the
				// next try.
				for (int i = 0; i < maxChannels; i++)
				{
					if (WriteData.channels[i].ChNum == (ushort)candidate)
					{
						found = 1;
						break;
					}
				}
				if (found == 0)
				{
					WriteData.channels[WriteData.actchn].ChNum = (ushort)candidate;
					WriteData.channels[WriteData.actchn].ChType = 1;
					newNum = (ushort)candidate;
					searching = -10;
				}
				else
				{
					candidate++;
					found = 0;
				}
			}
			if (WriteData.IntercomModel == "D930M")
			{
				// 65535 marks an unused entry; digIndexes gathers the slots of digital channels
				// among the first 256, in order, up to the first empty slot.
				ushort[] digIndexes = new ushort[256];
				for (int j = 0; j < 256; j++)
				{
					digIndexes[j] = 65535;
				}
				for (int k = 0; k < 256; k++)
				{
					if (WriteData.channels[k].ChNum == 0)
					{
						break;
					}
					if (WriteData.channels[k].ChType != 1)
					{
						continue;
					}
					for (int l = 0; l < 256; l++)
					{
						if (digIndexes[l] == 65535)
						{
							digIndexes[l] = (ushort)k;
							break;
						}
					}
				}
				// Stops at 255 because m+1 is read. Example: digital slots 0, 2 and new slot 5
				// give 0, 2, 5; m is 2, so slot 2 is copied.
				for (int m = 0; m < 255; m++)
				{
					if (digIndexes[m] != 65535 && digIndexes[m + 1] == 65535)
					{
						if (m == 0)
						{
							// The new channel is the only digital one, so it gets the defaults.
							addInitchannelData(WriteData.actchn);
						}
						else
						{
							// sChannel is a struct, so this copies the record; the type and number
							// are set again below.
							WriteData.channels[WriteData.actchn] = WriteData.channels[digIndexes[m - 1]];
						}
						WriteData.channels[WriteData.actchn].ChType = 1;
						WriteData.channels[WriteData.actchn].ChNum = newNum;
					}
				}
			}
			else
			{
				addInitchannelData(WriteData.actchn);
			}
			// Runs last, so a copied record's name is replaced too.
			channelName();
		}

		/// <summary>
		/// Resets every setting except ChName and ChNum to the digital defaults, with the frequency
		/// from getResonFreq.
		/// </summary>
		private void addInitchannelData(int curZoneChannelIndex)
		{
			uint resonFreq = getResonFreq();
			WriteData.channels[curZoneChannelIndex].ChType = 1;
			WriteData.channels[curZoneChannelIndex].ChScanList = 0;
			WriteData.channels[curZoneChannelIndex].ChAutoScan = 0;
			WriteData.channels[curZoneChannelIndex].ChTxAuthorty = 1;
			WriteData.channels[curZoneChannelIndex].ChTalkaround = 0;
			WriteData.channels[curZoneChannelIndex].ChMode = 0;
			WriteData.channels[curZoneChannelIndex].ChTxPower = 1;
			WriteData.channels[curZoneChannelIndex].ChTOTTime = 18;
			WriteData.channels[curZoneChannelIndex].ChTOTRekeyDelay = 0;
			WriteData.channels[curZoneChannelIndex].ChPreTOTtime = 0;
			WriteData.channels[curZoneChannelIndex].ChResettime = 0;
			WriteData.channels[curZoneChannelIndex].CHVox = 0;
			WriteData.channels[curZoneChannelIndex].ChRssiThrd = 0;
			WriteData.channels[curZoneChannelIndex].ChDcdm = 0;
			WriteData.channels[curZoneChannelIndex].ChTimingleaderPrefer = 0;
			WriteData.channels[curZoneChannelIndex].ChTxFreq = resonFreq;
			WriteData.channels[curZoneChannelIndex].ChRxFreq = resonFreq;
			WriteData.channels[curZoneChannelIndex].ChInterval = 1;
			WriteData.channels[curZoneChannelIndex].ChAnaSpeechEnhanceLevel = 0;
			WriteData.channels[curZoneChannelIndex].ChTxSignalType = 0;
			WriteData.channels[curZoneChannelIndex].ChTxSignal = 0;
			WriteData.channels[curZoneChannelIndex].ChRxSignalType = 0;
			WriteData.channels[curZoneChannelIndex].ChRxSignal = 0;
			WriteData.channels[curZoneChannelIndex].ChTailPhase = 0;
			WriteData.channels[curZoneChannelIndex].ChTxTail = 1;
			WriteData.channels[curZoneChannelIndex].ChPolite = 0;
			WriteData.channels[curZoneChannelIndex].ChCC = 1;
			WriteData.channels[curZoneChannelIndex].ChSlot = 1;
			WriteData.channels[curZoneChannelIndex].ChRxGroupList = 0;
			WriteData.channels[curZoneChannelIndex].ChTxContact = 1;
			WriteData.channels[curZoneChannelIndex].ChP2PDataConfirm = 0;
			WriteData.channels[curZoneChannelIndex].ChP2PCallConfirm = 0;
			WriteData.channels[curZoneChannelIndex].ChPolite = 0;
			WriteData.channels[curZoneChannelIndex].ChDigPoliteInCall = 1;
			WriteData.channels[curZoneChannelIndex].ChEmergency = 1;
			WriteData.channels[curZoneChannelIndex].ChAlarmACK = 1;
			WriteData.channels[curZoneChannelIndex].ChEmgAlamInd = 1;
			WriteData.channels[curZoneChannelIndex].ChEmgCallInd = 1;
		}

		/// <summary>
		/// Finds the smallest n such that no slot below actchn is named prefix+n, and uses that
		/// name: with Dig1 and Dig2 taken, Dig3 is chosen. Setting suffix to -10 and then adding 1
		/// ends the loop.
		/// </summary>
		private void channelName()
		{
			int suffix = 1;
			int unique = 1;
			while (suffix > 0)
			{
				if (WriteData.language == "English" || WriteData.language == "Russian")
				{
					unique = 1;
					for (int i = 0; i < WriteData.actchn; i++)
					{
						string name = Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0');
						if ("Dig" + suffix.ToString() == name)
						{
							unique = 0;
							break;
						}
					}
					if (unique == 1)
					{
						WriteData.channels[WriteData.actchn].ChName = Encoding.Unicode.GetBytes(("Dig" + suffix.ToString()).PadRight(16, '\0'));
						suffix = -10;
					}
					suffix++;
					continue;
				}
				unique = 1;
				for (int j = 0; j < WriteData.actchn; j++)
				{
					if ("数字信道" + suffix.ToString() == Encoding.Unicode.GetString(WriteData.channels[j].ChName).TrimEnd('\0'))
					{
						unique = 0;
						break;
					}
				}
				if (unique == 1)
				{
					// Padded to 16 characters, so 32 bytes, unlike the 8 used by LoadChdata.
					WriteData.channels[WriteData.actchn].ChName = Encoding.Unicode.GetBytes(("数字信道" + suffix.ToString()).PadRight(16, '\0'));
					suffix = -10;
				}
				suffix++;
			}
		}

		/// <summary>
		/// Deletes only when a delete handler is attached, then shows the channel delDataOfChannel
		/// selected; with no digital channel left the form hides.
		/// </summary>
		private void delChannelButton_Click(object sender, EventArgs e)
		{
			if (this.delDIGChannelBtnClick != null)
			{
				delOldChannelData();
				this.modifyfreqevent();
			}
			reloadData2Form();
			int digCount = DigChannelCount();
			AddChannelButton.Enabled = true;
			if (digCount <= 0)
			{
				Close();
			}
		}

		/// <summary>
		/// Counts records with ChType 1 among the first FrmMain.maxChannelNum slots.
		/// </summary>
		private int DigChannelCount()
		{
			int count = 0;
			int maxChannels = FrmMain.maxChannelNum;
			for (int i = 0; i < maxChannels; i++)
			{
				if (WriteData.channels[i].ChType == 1)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Number of leading non-zero entries in the current zone, or 16 when all are filled.
		/// </summary>
		private int ChannelCountInZone()
		{
			int result = 16;
			for (int i = 0; i < 16; i++)
			{
				if (WriteData.zones[WriteData.actZone].ZoneChannelNum[i] == 0)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Removes record actchn. Zone and scan-list entries are renumbered, later records shift
		/// down one slot with their numbers reduced by one, the freed last slot is cleared, and
		/// actchn moves to a nearby digital channel.
		/// </summary>
		private void delOldChannelData()
		{
			int digCount = DigChannelCount();
			// Taken before any shifting, since the record at actchn is overwritten below.
			int delNum = WriteData.channels[WriteData.actchn].ChNum;
			// Scan lists hold channel numbers as two bytes, high byte first, packed at the front
			// with 255 255 after. As in the zones below, the deleted number is dropped (and the
			// member count with it), higher numbers shift down by one and the tail is refilled.
			for (int i = 0; i < 32; i++)
			{
				int scanPos = 0;
				for (int j = 0; j < 16; j++)
				{
					int entry = (WriteData.scanlist2_210[i].ScanListChannel[j * 2] << 8) | WriteData.scanlist2_210[i].ScanListChannel[j * 2 + 1];
					if (delNum == entry)
					{
						// Counted once for each matching entry in the list.
						WriteData.scanlist2_210[i].ScanChnum--;
					}
					else if (entry != 0xFFFF)
					{
						if (entry > delNum)
						{
							entry--;
						}
						WriteData.scanlist2_210[i].ScanListChannel[scanPos * 2] = (byte)(entry >> 8);
						WriteData.scanlist2_210[i].ScanListChannel[scanPos * 2 + 1] = (byte)entry;
						scanPos++;
					}
				}
				for (int j = scanPos * 2; j < 32; j++)
				{
					WriteData.scanlist2_210[i].ScanListChannel[j] = 255;
				}
			}
			// Zones are read until the first with ZoneNum 0. Example: zone 3, 5, 7 with 5 deleted
			// becomes 3, 6, 0. Zero entries are below any channel number, so they are copied
			// unchanged and then zeroed in the tail.
			for (int k = 0; k < 16; k++)
			{
				int writePos = 0;
				if (WriteData.zones[k].ZoneNum == 0)
				{
					break;
				}
				for (int l = 0; l < 16; l++)
				{
					if (WriteData.zones[k].ZoneChannelNum[l] != WriteData.channels[WriteData.actchn].ChNum)
					{
						if (WriteData.zones[k].ZoneChannelNum[l] < WriteData.channels[WriteData.actchn].ChNum)
						{
							WriteData.zones[k].ZoneChannelNum[writePos++] = WriteData.zones[k].ZoneChannelNum[l];
						}
						else
						{
							WriteData.zones[k].ZoneChannelNum[writePos++] = (ushort)(WriteData.zones[k].ZoneChannelNum[l] - 1);
						}
					}
				}
				for (int m = writePos; m < 16; m++)
				{
					WriteData.zones[k].ZoneChannelNum[m] = 0;
				}
			}
			try
			{
				// Saved before the shift overwrites the record.
				WriteData.delChannelName = Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd('\0');
			}
			catch
			{
			}
			int maxChannels = FrmMain.maxChannelNum;
			int nextDig = -1;
			int last;
			// Copies each next record down until an empty slot; last ends at the final occupied
			// slot. Example: deleting slot 2 of slots 0 to 4 numbered 1 to 5 moves numbers 4 and 5
			// to slots 2 and 3 as 3 and 4.
			for (last = WriteData.actchn; last < maxChannels - 1; last++)
			{
				if (WriteData.channels[last + 1].ChNum == 0)
				{
					break;
				}
				WriteData.channels[last] = WriteData.channels[last + 1];
				if (WriteData.channels[last].ChNum > 1)
				{
					WriteData.channels[last].ChNum--;
				}
				// First digital record that moved into place, the next channel to show.
				if (-1 == nextDig && WriteData.channels[last].ChType == 1)
				{
					nextDig = last;
				}
			}
			// The final slot now duplicates the one before it, so it is emptied.
			clearDataOfChannel(last);
			// With nothing shifted in, the search runs down from actchn to the nearest digital
			// slot; when the deleted channel was the only digital one, actchn is left as is.
			if (1 != digCount)
			{
				if (-1 == nextDig)
				{
					for (int back = WriteData.actchn; back >= 0; back--)
					{
						if (WriteData.channels[back].ChType == 1)
						{
							WriteData.actchn = back;
							break;
						}
					}
				}
				else
				{
					WriteData.actchn = nextDig;
				}
			}
		}

		/// <summary>
		/// Walks down from index to the nearest digital slot; the loop stops above 0, so slot 0 is
		/// never chosen.
		/// </summary>
		private void findCurChannel(int index)
		{
			for (int i = index; i > 0; i--)
			{
				if (WriteData.channels[i].ChType == 1)
				{
					WriteData.actchn = i;
					break;
				}
			}
		}

		/// <summary>
		/// ChNum 0 marks the slot empty, the test used by adding, Activated and navigation; the
		/// name becomes 8 NUL characters, 16 bytes.
		/// </summary>
		private void clearDataOfChannel(int index)
		{
			uint resonFreq = getResonFreq();
			WriteData.channels[index].ChName = Encoding.Unicode.GetBytes("".PadRight(8, '\0'));
			WriteData.channels[index].ChNum = 0;
			WriteData.channels[index].ChType = 0;
			WriteData.channels[index].ChScanList = 0;
			WriteData.channels[index].ChAutoScan = 0;
			WriteData.channels[index].ChTalkaround = 0;
			WriteData.channels[index].ChMode = 0;
			WriteData.channels[index].ChTxPower = 0;
			WriteData.channels[index].ChTOTTime = 0;
			WriteData.channels[index].ChTOTRekeyDelay = 0;
			WriteData.channels[index].ChPreTOTtime = 0;
			WriteData.channels[index].ChResettime = 0;
			WriteData.channels[index].CHVox = 0;
			WriteData.channels[index].ChRssiThrd = 0;
			WriteData.channels[index].ChDcdm = 0;
			WriteData.channels[index].ChTimingleaderPrefer = 0;
			WriteData.channels[index].ChTxFreq = resonFreq;
			WriteData.channels[index].ChRxFreq = resonFreq;
			WriteData.channels[index].ChInterval = 1;
			WriteData.channels[index].ChAnaSpeechEnhanceLevel = 0;
			WriteData.channels[index].ChTxSignalType = 0;
			WriteData.channels[index].ChTxSignal = 0;
			WriteData.channels[index].ChRxSignalType = 0;
			WriteData.channels[index].ChRxSignal = 0;
			WriteData.channels[index].ChTailPhase = 0;
			WriteData.channels[index].ChTxTail = 1;
			WriteData.channels[index].ChPolite = 0;
			WriteData.channels[index].ChCC = 0;
			WriteData.channels[index].ChSlot = 1;
			WriteData.channels[index].ChRxGroupList = 1;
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

		private void VoiceEncComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Raised on programmatic selection too, so reloadData2Form's selection is written back
			// here.
			WriteData.channels[WriteData.actchn].ChVoiceEncryption = (byte)VoiceEncComboBox.SelectedIndex;
		}

		private void ScanlistcomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Maps the item back to its scan-list position through scanListOfItem; "none" stores
			// 0.
			WriteData.channels[WriteData.actchn].ChScanList = (byte)scanListOfItem[ScanlistcomboBox.SelectedIndex];
			if (ScanlistcomboBox.Text == ScanlistcomboBox.Items[0].ToString())
			{
				// Unchecking raises AutoScanCheckBox_CheckedChanged, which stores ChAutoScan 0.
				AutoScanCheckBox.Enabled = false;
				AutoScanCheckBox.Checked = false;
			}
			else
			{
				AutoScanCheckBox.Enabled = true;
			}
		}

		/// <summary>
		/// Sets Tx to Rx plus the offset in textBox1, capped at the band maximum; not run in
		/// dual-slot mode. Example: scope 3 with a maximum of 470, Rx 465 and offset 10 gives room
		/// 5, so Tx becomes "470.000000". Only the upper end is capped here.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (WriteData.channels[WriteData.actchn].ChDcdm != 1)
			{
				double maxFreq = 470.0;
				if (WriteData.IntercomModel == "D703" || WriteData.IntercomModel == "PD628S" || WriteData.IntercomModel == "PD660")
				{
					maxFreq = 480.0;
				}
				switch (WriteData.sysInfo.FreqScope)
				{
				case 1:
					maxFreq = 174.0;
					break;
				case 2:
					maxFreq = 390.0;
					break;
				case 3:
					maxFreq = 470.0;
					break;
				case 4:
					maxFreq = 480.0;
					break;
				case 5:
				case 10:
					maxFreq = 520.0;
					break;
				case 6:
					maxFreq = 400.0;
					break;
				case 7:
					maxFreq = 400.0;
					break;
				case 8:
					maxFreq = 150.0;
					break;
				case 9:
					maxFreq = 174.0;
					break;
				case 11:
					maxFreq = 1120.0;
					break;
				case 12:
					maxFreq = 260.0;
					break;
				default:
					maxFreq = 470.0;
					break;
				}
				// Text that is no number, such as a lone "-", counts as no offset, as on Leave.
				double offset = 0.0;
				try
				{
					offset = Convert.ToDouble(textBox1.Text);
				}
				catch
				{
				}
				double rxFreq = Convert.ToDouble(RxFreqTextBox.Text);
				double room = maxFreq - rxFreq;
				if (offset > room)
				{
					offset = room;
				}
				double txFreq = rxFreq + offset;
				// Setting the text raises TxFreqTextBox_TextChanged, which stores ChTxFreq.
				TxFreqTextBox.Text = txFreq.ToString("F6").PadRight(10, '0');
				uint rxHz = (uint)(Convert.ToDouble(RxFreqTextBox.Text) * 1000000.0);
				uint txHz = (uint)(Convert.ToDouble(TxFreqTextBox.Text) * 1000000.0);
				if (rxHz == txHz && checkBox1.Checked)
				{
					DigSlotComboBox.Enabled = true;
				}
				else if (rxHz != txHz)
				{
					checkBox1.Enabled = false;
					DigSlotComboBox.Enabled = true;
				}
				else if (rxHz == txHz && !checkBox1.Checked)
				{
					checkBox1.Enabled = true;
					if (WriteData.IntercomModel != "D430")
					{
						DigSlotComboBox.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Each combo is owner-drawn and this handler and the ones below draw the item text 3
		/// pixels down; index -1, meaning no item, draws nothing.
		/// </summary>
		private void comboBox4_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(comboBox4.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void comboBox5_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(comboBox5.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void ScanlistcomboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(ScanlistcomboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void ModeComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(ModeComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void comboBox3_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(comboBox3.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void DigSlotComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(DigSlotComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void DigCCIndexComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(DigCCIndexComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void RevGrpComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(RevGrpComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void ResidComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(ResidComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void PoliteComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(PoliteComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void PowerlevelComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(PowerlevelComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void EmergencyComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(EmergencyComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void VoiceEncComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(VoiceEncComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void comboBox2_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(comboBox2.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		private void comboBox1_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(comboBox1.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
				}
			}
		}

		/// <summary>
		/// Derives ChMode from the two text boxes: dual-slot forces Tx to Rx, sets ChDcdm 1 and
		/// mode 0; otherwise equal frequencies give 0 and different ones 1, so Rx 400.125 with Tx
		/// 410.125 gives 1. Both boxes must hold numeric text, and ModeComboBox is not updated.
		/// </summary>
		public void FrmPage_Leave_SetChannelMode()
		{
			uint rxFreq = (uint)(Convert.ToDouble(RxFreqTextBox.Text) * 1000000.0);
			uint txFreq = (uint)(Convert.ToDouble(TxFreqTextBox.Text) * 1000000.0);
			if (checkBox1.Checked)
			{
				TxFreqTextBox.Text = RxFreqTextBox.Text;
				WriteData.channels[WriteData.actchn].ChTxFreq = WriteData.channels[WriteData.actchn].ChRxFreq;
				WriteData.channels[WriteData.actchn].ChDcdm = 1;
				WriteData.channels[WriteData.actchn].ChMode = 0;
			}
			else if (rxFreq == txFreq)
			{
				WriteData.channels[WriteData.actchn].ChMode = 0;
			}
			else
			{
				WriteData.channels[WriteData.actchn].ChMode = 1;
			}
		}

		/// <summary>
		/// Also recomputes the mode when focus leaves the form.
		/// </summary>
		private void DMRDigChannelInfo_Leave(object sender, EventArgs e)
		{
			FrmPage_Leave_SetChannelMode();
		}

		/// <summary>
		/// Accepts digits, '.', '-' and backspace; any other key clears the box. '-' is allowed
		/// only in an empty box, '.' only once and not first or right after a lone "-", and after a
		/// lone "0" only '.' is kept. Typing "-", "1", ".", "5" gives "-1.5"; typing "05" clears
		/// the box on the 5.
		/// </summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.' && e.KeyChar != '-')
			{
				textBox1.Text = "";
				e.Handled = true;
			}
			if (e.KeyChar == '-' && textBox1.Text != "")
			{
				textBox1.Text = "";
				e.Handled = true;
			}
			if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
			{
				textBox1.Text = "";
				e.Handled = true;
			}
			if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
			{
				textBox1.Text = "";
				e.Handled = true;
			}
			if (e.KeyChar != '.' && ((TextBox)sender).Text == "0")
			{
				textBox1.Text = "";
				e.Handled = true;
			}
			if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
			{
				textBox1.Text = "";
				e.Handled = true;
			}
		}

		/// <summary>
		/// Clamps the offset so that Rx + offset stays within the band's [minFreq, maxFreq]. For
		/// example, with Rx 400.125 and min 400, an offset of -1 becomes -0.125000.
		/// </summary>
		private void textBox1_Leave(object sender, EventArgs e)
		{
			// Starts from 400 to 470 MHz, with a higher maximum for some models; FreqScope or
			// WriteData.freqrange 10 then takes priority over the other scopes.
			double maxFreq = 470.0;
			double minFreq = 400.0;
			if (WriteData.IntercomModel == "D703" || WriteData.IntercomModel == "PD628S" || WriteData.IntercomModel == "PD660" || WriteData.IntercomModel == "D709" || WriteData.IntercomModel == "C1200")
			{
				maxFreq = 480.0;
			}
			if (WriteData.sysInfo.FreqScope == 10 || WriteData.freqrange == 10)
			{
				maxFreq = 520.0;
			}
			else if (WriteData.sysInfo.FreqScope == 11)
			{
				maxFreq = 1120.0;
				minFreq = 740.0;
			}
			else if (WriteData.sysInfo.FreqScope == 6)
			{
				maxFreq = 400.0;
				minFreq = 320.0;
			}
			else if (WriteData.sysInfo.FreqScope == 12)
			{
				maxFreq = 260.0;
				minFreq = 200.0;
			}
			else if (WriteData.sysInfo.FreqScope == 1)
			{
				maxFreq = 174.0;
				minFreq = 136.0;
			}
			else if (WriteData.sysInfo.FreqScope == 2)
			{
				maxFreq = 390.0;
				minFreq = 350.0;
			}
			else if (WriteData.sysInfo.FreqScope == 4)
			{
				maxFreq = 480.0;
			}
			else if (WriteData.sysInfo.FreqScope == 5)
			{
				maxFreq = 520.0;
			}
			else if (WriteData.sysInfo.FreqScope == 7)
			{
				maxFreq = 400.0;
				minFreq = 350.0;
			}
			else if (WriteData.sysInfo.FreqScope == 8)
			{
				maxFreq = 150.0;
				minFreq = 136.0;
			}
			else if (WriteData.sysInfo.FreqScope == 9)
			{
				maxFreq = 174.0;
				minFreq = 150.0;
			}
			if (textBox1.Text == "")
			{
				textBox1.Text = "0.000000";
			}
			// Text that is no number, such as a lone "-", counts as 0 like an empty box.
			double offset = 0.0;
			try
			{
				offset = Convert.ToDouble(textBox1.Text);
			}
			catch
			{
			}
			double rxFreq = Convert.ToDouble(RxFreqTextBox.Text);
			double maxOffset = maxFreq - rxFreq;
			double minOffset = minFreq - rxFreq;
			if (offset < minOffset)
			{
				offset = minOffset;
			}
			if (offset > maxOffset)
			{
				offset = maxOffset;
			}
			// F6 always gives at least eight characters, so the padding never adds any; MaxLength
			// limits only typing, so "-0.125000" is still shown in full.
			textBox1.Text = offset.ToString("F6").PadRight(8, '0');
		}

		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Item 0 or 1, matching ChDigPoliteInCall.
			WriteData.channels[WriteData.actchn].ChDigPoliteInCall = (byte)comboBox2.SelectedIndex;
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Items 0 to 2, matching ChTimingleaderPrefer.
			WriteData.channels[WriteData.actchn].ChTimingleaderPrefer = (byte)comboBox1.SelectedIndex;
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Checked stores 1 and unchecked 0; the timing-priority box and the locked Tx box
			// follow it.
			WriteData.channels[WriteData.actchn].ChDcdm = (byte)checkBox1.CheckState;
			comboBox1.Enabled = (WriteData.channels[WriteData.actchn].ChDcdm == 1);
			if (WriteData.IntercomModel != "D430")
			{
				DigSlotComboBox.Enabled = true;
			}
			if (!DigSlotComboBox.Enabled)
			{
				// A disabled slot box shows slot 1 on screen only.
				DigSlotComboBox.Text = DigSlotComboBox.Items[0].ToString();
			}
			TxFreqTextBox.Enabled = (WriteData.channels[WriteData.actchn].ChDcdm == 0);
		}

		private void ChnameTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Stores the name on every keystroke as UTF-16 padded to at least 8 characters: 16
				// bytes, or 32 for a 16-character name. Any exception, including one from the
				// event call, is swallowed.
				WriteData.channels[WriteData.actchn].ChName = Encoding.Unicode.GetBytes(ChnameTextBox.Text.PadRight(8, '\0'));
				this.modifyfreqevent();
			}
			catch
			{
			}
		}

		private void ChnameTextBox_Leave(object sender, EventArgs e)
		{
			// An empty name or a bare prefix is refused and the last accepted name restored;
			// setting the text stores it again through TextChanged.
			if (ChnameTextBox.Text == "" || ChnameTextBox.Text == "模拟信道" || ChnameTextBox.Text == "数字信道")
			{
				if (WriteData.language == "English")
				{
					FrmMain.MessageBox_show("The channel name is unreasonable", "Warning");
				}
				else if (WriteData.language == "Russian")
				{
					FrmMain.MessageBox_show("Имя вероисповедания неразумно.\u00A0", "Warning");
				}
				else
				{
					FrmMain.MessageBox_show("信道别名不合理", "警告");
				}
				ChnameTextBox.Text = WriteData.channelname;
			}
			int maxChannels = FrmMain.maxChannelNum;
			// Compares with every other slot; on a match the last accepted name comes back and the
			// scan stops.
			for (int i = 0; i < maxChannels; i++)
			{
				if (Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0') == ChnameTextBox.Text && i != WriteData.actchn)
				{
					if (WriteData.language == "English")
					{
						FrmMain.MessageBox_show("The channel alias already exists, please modify it again", "Prompt");
					}
					else if (WriteData.language == "Russian")
					{
						FrmMain.MessageBox_show("псевдоним канала уже существует, пожалуйста, измените", "111");
					}
					else
					{
						MessageBox.Show("信道名已存在，请重新修改", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					ChnameTextBox.Text = WriteData.channelname;
					break;
				}
			}
			// Refresh is skipped while WriteData.loadchname is non-zero.
			if (WriteData.loadchname == 0)
			{
				this.modifyfreqevent();
			}
			int displayNum = WriteData.actchn + 1;
			base.Text = "[" + displayNum.ToString() + "]" + ChnameTextBox.Text;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Hidden button that only raises the refresh event.
			this.modifyfreqevent();
		}

		private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Items 0 to 9, so the index is the stored level.
			WriteData.channels[WriteData.actchn].ChSqlLevel = (byte)comboBox3.SelectedIndex;
		}

		/// <summary>
		/// Every navigation button first recomputes the mode of the channel being left, then jumps;
		/// this one goes to the lowest digital slot.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			FrmPage_Leave_SetChannelMode();
			int maxChannels = FrmMain.maxChannelNum;
			try
			{
				for (int i = 0; i < maxChannels; i++)
				{
					if (WriteData.channels[i].ChType == 1)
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
		/// Steps back to the previous digital channel, checking each slot in turn: the stepped
		/// flag skips the decrement at the top of the loop once the end of the loop has already
		/// decremented. An index below 0 throws, and the catch swallows it.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			FrmPage_Leave_SetChannelMode();
			try
			{
				int done = 0;
				int stepped = 0;
				while (done == 0)
				{
					if (stepped != 1)
					{
						WriteData.actchn--;
					}
					if (WriteData.channels[WriteData.actchn].ChType == 1)
					{
						reloadData2Form();
						break;
					}
					WriteData.actchn--;
					stepped = 1;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Steps forward to the next digital slot. Example: digital slots 2 and 5, actchn 2: it
		/// tries 3, then 4, then 5 and reloads. Running past the array end throws, and the catch
		/// swallows it.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			FrmPage_Leave_SetChannelMode();
			try
			{
				int done = 0;
				int stepped = 0;
				while (done == 0)
				{
					if (stepped != 1)
					{
						WriteData.actchn++;
					}
					if (WriteData.channels[WriteData.actchn].ChType == 1)
					{
						reloadData2Form();
						break;
					}
					WriteData.actchn++;
					stepped = 1;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Last used slot is the one before the first empty slot, or the final slot when none is
		/// empty; then it walks down to a digital one.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			FrmPage_Leave_SetChannelMode();
			int maxChannels = FrmMain.maxChannelNum;
			WriteData.actchn = maxChannels - 1;
			for (int i = 0; i < maxChannels; i++)
			{
				if (WriteData.channels[i].ChNum == 0)
				{
					WriteData.actchn = i - 1;
					break;
				}
			}
			int done = 0;
			while (done == 0)
			{
				if (WriteData.channels[WriteData.actchn].ChType == 1)
				{
					break;
				}
				WriteData.actchn--;
			}
			reloadData2Form();
		}

		/// <summary>
		/// Same search as button6_Click, returning the slot without moving actchn.
		/// </summary>
		private int getlastDig()
		{
			int maxChannels = FrmMain.maxChannelNum;
			int last = maxChannels - 1;
			for (int i = 0; i < maxChannels; i++)
			{
				if (WriteData.channels[i].ChNum == 0)
				{
					last = i - 1;
					break;
				}
			}
			int done = 0;
			while (done == 0)
			{
				if (WriteData.channels[last].ChType == 1)
				{
					break;
				}
				last--;
			}
			return last;
		}

		private void button2_MouseEnter(object sender, EventArgs e)
		{
			toolTip1.ShowAlways = true;
			// English gets the English tip; every other language gets the Chinese one.
			if (WriteData.language == "English")
			{
				toolTip1.SetToolTip(button2, "click to refresh or detect the channel name");
			}
			else
			{
				toolTip1.SetToolTip(button2, "单击用于刷新检测信道名称");
			}
		}

		/// <summary>
		/// Empty: the colour code is written on SelectionChangeCommitted.
		/// </summary>
		private void DigCCIndexComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void DigSlotComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void Button7_Click(object sender, EventArgs e)
		{
		}

		private void CheckBox2_CheckedChanged(object sender, EventArgs e)
		{
			// CheckState as a byte: Unchecked 0, Checked 1.
			WriteData.channels[WriteData.actchn].ChLoneWorked = (byte)checkBox2.CheckState;
		}

		private void ResidComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Parses the selected text as MHz into ChRxFreq; unparsable text is ignored.
		/// </summary>
		private void comboBox4_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				WriteData.channels[WriteData.actchn].ChRxFreq = (uint)(Convert.ToDouble(comboBox4.Text) * 1000000.0);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as comboBox4, for ChTxFreq.
		/// </summary>
		private void comboBox5_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				WriteData.channels[WriteData.actchn].ChTxFreq = (uint)(Convert.ToDouble(comboBox5.Text) * 1000000.0);
			}
			catch
			{
			}
		}

		private void PowerlevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Disposes the component container, and with it toolTip1, before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls and wires their events. Several controls start hidden,
		/// among them the mode, squelch, talk-around, voice-activation, emergency and call-confirm
		/// controls; the Tx settings sit inside TxGroupBox, so receive-only greys them out
		/// together. The TOT box steps by 10 up to 360 from 180.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			TalkAroundCheckBox = new CheckBox();
			TxFreqTextBox = new TextBox();
			RxFreqTextBox = new TextBox();
			ChnameTextBox = new TextBox();
			label7 = new Label();
			label8 = new Label();
			label9 = new Label();
			ModeComboBox = new ComboBox();
			label5 = new Label();
			PowerlevelComboBox = new ComboBox();
			label4 = new Label();
			ScanlistcomboBox = new ComboBox();
			label3 = new Label();
			TxGroupBox = new GroupBox();
			label11 = new Label();
			label10 = new Label();
			label6 = new Label();
			label1 = new Label();
			label18 = new Label();
			TOTResetNumericUpDown = new NumericUpDown();
			PoliteComboBox = new ComboBox();
			TOTTimeNumericUpDown = new NumericUpDown();
			label21 = new Label();
			PreTOTTimeNumericUpDown = new NumericUpDown();
			ResidComboBox = new ComboBox();
			TOTRekeyDelayNumericUpDown = new NumericUpDown();
			comboBox3 = new ComboBox();
			label17 = new Label();
			comboBox5 = new ComboBox();
			P2PCallConfirmCheckBox = new CheckBox();
			EmergencyComboBox = new ComboBox();
			label12 = new Label();
			DigCCIndexComboBox = new ComboBox();
			label16 = new Label();
			DigSlotComboBox = new ComboBox();
			label19 = new Label();
			label20 = new Label();
			RevGrpComboBox = new ComboBox();
			RxGroupBox = new GroupBox();
			comboBox4 = new ComboBox();
			AlarmACKCheckBox = new CheckBox();
			EmgAlamIndCheckBox = new CheckBox();
			EmgCallIndCheckBox = new CheckBox();
			delChannelButton = new Button();
			AddChannelButton = new Button();
			VoxCheckBox = new CheckBox();
			AutoScanCheckBox = new CheckBox();
			TxAuthortyCheckBox = new CheckBox();
			groupBox1 = new GroupBox();
			VoiceEncComboBox = new ComboBox();
			label2 = new Label();
			button1 = new Button();
			label13 = new Label();
			textBox1 = new TextBox();
			label14 = new Label();
			comboBox2 = new ComboBox();
			label15 = new Label();
			comboBox1 = new ComboBox();
			checkBox1 = new CheckBox();
			button2 = new Button();
			button6 = new Button();
			button5 = new Button();
			button4 = new Button();
			button3 = new Button();
			toolTip1 = new ToolTip(components);
			button7 = new Button();
			checkBox2 = new CheckBox();
			TxGroupBox.SuspendLayout();
			((ISupportInitialize)TOTResetNumericUpDown).BeginInit();
			((ISupportInitialize)TOTTimeNumericUpDown).BeginInit();
			((ISupportInitialize)PreTOTTimeNumericUpDown).BeginInit();
			((ISupportInitialize)TOTRekeyDelayNumericUpDown).BeginInit();
			RxGroupBox.SuspendLayout();
			groupBox1.SuspendLayout();
			SuspendLayout();
			TalkAroundCheckBox.AutoSize = true;
			TalkAroundCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			TalkAroundCheckBox.Location = new Point(1045, 47);
			TalkAroundCheckBox.Name = "TalkAroundCheckBox";
			TalkAroundCheckBox.Size = new Size(50, 17);
			TalkAroundCheckBox.TabIndex = 38;
			TalkAroundCheckBox.Text = "脱网";
			TalkAroundCheckBox.UseVisualStyleBackColor = true;
			TalkAroundCheckBox.Visible = false;
			TalkAroundCheckBox.CheckedChanged += TalkAroundCheckBox_CheckedChanged;
			TxFreqTextBox.Font = new Font("等线", 10f);
			TxFreqTextBox.Location = new Point(185, 30);
			TxFreqTextBox.MaxLength = 10;
			TxFreqTextBox.Multiline = true;
			TxFreqTextBox.Name = "TxFreqTextBox";
			TxFreqTextBox.Size = new Size(140, 26);
			TxFreqTextBox.TabIndex = 37;
			TxFreqTextBox.TextChanged += TxFreqTextBox_TextChanged;
			TxFreqTextBox.KeyPress += TxFreqTextBox_KeyPress;
			TxFreqTextBox.Leave += TxFreqTextBox_Leave;
			RxFreqTextBox.Font = new Font("等线", 10f);
			RxFreqTextBox.Location = new Point(160, 30);
			RxFreqTextBox.MaxLength = 10;
			RxFreqTextBox.Multiline = true;
			RxFreqTextBox.Name = "RxFreqTextBox";
			RxFreqTextBox.Size = new Size(140, 26);
			RxFreqTextBox.TabIndex = 36;
			RxFreqTextBox.TextChanged += RxFreqTextBox_TextChanged;
			RxFreqTextBox.KeyPress += RxFreqTextBox_KeyPress;
			RxFreqTextBox.Leave += RxFreqTextBox_Leave;
			ChnameTextBox.Font = new Font("等线", 10f);
			ChnameTextBox.Location = new Point(192, 30);
			ChnameTextBox.MaxLength = 8;
			ChnameTextBox.Multiline = true;
			ChnameTextBox.Name = "ChnameTextBox";
			ChnameTextBox.Size = new Size(178, 26);
			ChnameTextBox.TabIndex = 23;
			ChnameTextBox.TextChanged += ChnameTextBox_TextChanged;
			ChnameTextBox.Leave += ChnameTextBox_Leave;
			label7.AutoEllipsis = true;
			label7.Location = new Point(39, 30);
			label7.Name = "label7";
			label7.Size = new Size(140, 26);
			label7.TabIndex = 33;
			label7.Text = "发射频率(MHz)";
			label7.TextAlign = ContentAlignment.MiddleRight;
			label8.AutoEllipsis = true;
			label8.Location = new Point(14, 30);
			label8.Name = "label8";
			label8.Size = new Size(140, 26);
			label8.TabIndex = 32;
			label8.Text = "接收频率(MHz)";
			label8.TextAlign = ContentAlignment.MiddleRight;
			label9.AutoEllipsis = true;
			label9.Location = new Point(46, 28);
			label9.Name = "label9";
			label9.Size = new Size(140, 26);
			label9.TabIndex = 31;
			label9.Text = "信道别名";
			label9.TextAlign = ContentAlignment.MiddleRight;
			ModeComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			ModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ModeComboBox.FormattingEnabled = true;
			ModeComboBox.ItemHeight = 20;
			ModeComboBox.Location = new Point(996, 296);
			ModeComboBox.Name = "ModeComboBox";
			ModeComboBox.Size = new Size(117, 26);
			ModeComboBox.TabIndex = 30;
			ModeComboBox.Visible = false;
			ModeComboBox.DrawItem += ModeComboBox_DrawItem;
			ModeComboBox.SelectedIndexChanged += ModeComboBox_SelectedIndexChanged;
			ModeComboBox.SelectionChangeCommitted += ModeComboBox_SelectionChangeCommitted;
			label5.AutoSize = true;
			label5.Location = new Point(998, 280);
			label5.Name = "label5";
			label5.Size = new Size(79, 13);
			label5.TabIndex = 29;
			label5.Text = "信道工作模式";
			label5.Visible = false;
			PowerlevelComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			PowerlevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			PowerlevelComboBox.FormattingEnabled = true;
			PowerlevelComboBox.ItemHeight = 20;
			PowerlevelComboBox.Location = new Point(185, 94);
			PowerlevelComboBox.Name = "PowerlevelComboBox";
			PowerlevelComboBox.Size = new Size(140, 26);
			PowerlevelComboBox.TabIndex = 28;
			PowerlevelComboBox.DrawItem += PowerlevelComboBox_DrawItem;
			PowerlevelComboBox.SelectedIndexChanged += PowerlevelComboBox_SelectedIndexChanged;
			PowerlevelComboBox.SelectionChangeCommitted += PowerlevelComboBox_SelectionChangeCommitted;
			label4.AutoEllipsis = true;
			label4.Location = new Point(39, 94);
			label4.Name = "label4";
			label4.Size = new Size(140, 26);
			label4.TabIndex = 27;
			label4.Text = "发射功率";
			label4.TextAlign = ContentAlignment.MiddleRight;
			ScanlistcomboBox.DrawMode = DrawMode.OwnerDrawVariable;
			ScanlistcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ScanlistcomboBox.FormattingEnabled = true;
			ScanlistcomboBox.ItemHeight = 20;
			ScanlistcomboBox.Location = new Point(192, 65);
			ScanlistcomboBox.Name = "ScanlistcomboBox";
			ScanlistcomboBox.Size = new Size(140, 26);
			ScanlistcomboBox.TabIndex = 26;
			ScanlistcomboBox.DrawItem += ScanlistcomboBox_DrawItem;
			ScanlistcomboBox.SelectedIndexChanged += ScanlistcomboBox_SelectedIndexChanged;
			label3.AutoEllipsis = true;
			label3.Location = new Point(46, 67);
			label3.Name = "label3";
			label3.Size = new Size(140, 26);
			label3.TabIndex = 25;
			label3.Text = "扫描列表";
			label3.TextAlign = ContentAlignment.MiddleRight;
			TxGroupBox.Controls.Add(label11);
			TxGroupBox.Controls.Add(label10);
			TxGroupBox.Controls.Add(label6);
			TxGroupBox.Controls.Add(label1);
			TxGroupBox.Controls.Add(label18);
			TxGroupBox.Controls.Add(TOTResetNumericUpDown);
			TxGroupBox.Controls.Add(PoliteComboBox);
			TxGroupBox.Controls.Add(TOTTimeNumericUpDown);
			TxGroupBox.Controls.Add(label21);
			TxGroupBox.Controls.Add(PreTOTTimeNumericUpDown);
			TxGroupBox.Controls.Add(ResidComboBox);
			TxGroupBox.Controls.Add(TOTRekeyDelayNumericUpDown);
			TxGroupBox.Controls.Add(TxFreqTextBox);
			TxGroupBox.Controls.Add(label7);
			TxGroupBox.Controls.Add(label4);
			TxGroupBox.Controls.Add(PowerlevelComboBox);
			TxGroupBox.Location = new Point(501, 157);
			TxGroupBox.Name = "TxGroupBox";
			TxGroupBox.Size = new Size(357, 283);
			TxGroupBox.TabIndex = 40;
			TxGroupBox.TabStop = false;
			TxGroupBox.Text = "发射";
			label11.AutoEllipsis = true;
			label11.Location = new Point(39, 160);
			label11.Name = "label11";
			label11.Size = new Size(140, 24);
			label11.TabIndex = 38;
			label11.Text = "超时禁发时间[秒]";
			label11.TextAlign = ContentAlignment.MiddleRight;
			label10.AutoEllipsis = true;
			label10.Location = new Point(39, 190);
			label10.Name = "label10";
			label10.Size = new Size(140, 24);
			label10.TabIndex = 39;
			label10.Text = "超时禁发预告警时间[秒]";
			label10.TextAlign = ContentAlignment.MiddleRight;
			label6.AutoEllipsis = true;
			label6.Location = new Point(39, 217);
			label6.Name = "label6";
			label6.Size = new Size(140, 24);
			label6.TabIndex = 40;
			label6.Text = "超时禁发再按键时间[秒]";
			label6.TextAlign = ContentAlignment.MiddleRight;
			label1.AutoEllipsis = true;
			label1.Location = new Point(39, 244);
			label1.Name = "label1";
			label1.Size = new Size(140, 24);
			label1.TabIndex = 41;
			label1.Text = "超时禁发复位时间[秒]";
			label1.TextAlign = ContentAlignment.MiddleRight;
			label18.AutoEllipsis = true;
			label18.Location = new Point(39, 62);
			label18.Name = "label18";
			label18.Size = new Size(140, 26);
			label18.TabIndex = 24;
			label18.Text = "发射联系人ID";
			label18.TextAlign = ContentAlignment.MiddleRight;
			TOTResetNumericUpDown.Font = new Font("等线", 10f);
			TOTResetNumericUpDown.Location = new Point(185, 244);
			TOTResetNumericUpDown.Maximum = new decimal(new int[4] { 30, 0, 0, 0 });
			TOTResetNumericUpDown.Name = "TOTResetNumericUpDown";
			TOTResetNumericUpDown.Size = new Size(141, 21);
			TOTResetNumericUpDown.TabIndex = 45;
			TOTResetNumericUpDown.ValueChanged += TOTResetNumericUpDown_ValueChanged;
			PoliteComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			PoliteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			PoliteComboBox.FormattingEnabled = true;
			PoliteComboBox.ItemHeight = 16;
			PoliteComboBox.Location = new Point(185, 127);
			PoliteComboBox.Name = "PoliteComboBox";
			PoliteComboBox.Size = new Size(140, 22);
			PoliteComboBox.TabIndex = 27;
			PoliteComboBox.DrawItem += PoliteComboBox_DrawItem;
			PoliteComboBox.SelectionChangeCommitted += PoliteComboBox_SelectionChangeCommitted;
			TOTTimeNumericUpDown.Font = new Font("等线", 10f);
			TOTTimeNumericUpDown.Increment = new decimal(new int[4] { 10, 0, 0, 0 });
			TOTTimeNumericUpDown.Location = new Point(185, 163);
			TOTTimeNumericUpDown.Maximum = new decimal(new int[4] { 360, 0, 0, 0 });
			TOTTimeNumericUpDown.Name = "TOTTimeNumericUpDown";
			TOTTimeNumericUpDown.Size = new Size(140, 21);
			TOTTimeNumericUpDown.TabIndex = 42;
			TOTTimeNumericUpDown.Value = new decimal(new int[4] { 180, 0, 0, 0 });
			TOTTimeNumericUpDown.ValueChanged += TOTTimeNumericUpDown_ValueChanged;
			label21.AutoEllipsis = true;
			label21.Location = new Point(39, 127);
			label21.Name = "label21";
			label21.Size = new Size(140, 26);
			label21.TabIndex = 26;
			label21.Text = "发射权限";
			label21.TextAlign = ContentAlignment.MiddleRight;
			PreTOTTimeNumericUpDown.Font = new Font("等线", 10f);
			PreTOTTimeNumericUpDown.Location = new Point(185, 190);
			PreTOTTimeNumericUpDown.Maximum = new decimal(new int[4] { 60, 0, 0, 0 });
			PreTOTTimeNumericUpDown.Name = "PreTOTTimeNumericUpDown";
			PreTOTTimeNumericUpDown.Size = new Size(141, 21);
			PreTOTTimeNumericUpDown.TabIndex = 43;
			PreTOTTimeNumericUpDown.ValueChanged += PreTOTTimeNumericUpDown_ValueChanged;
			ResidComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			ResidComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ResidComboBox.FormattingEnabled = true;
			ResidComboBox.ItemHeight = 16;
			ResidComboBox.Location = new Point(185, 62);
			ResidComboBox.Name = "ResidComboBox";
			ResidComboBox.Size = new Size(140, 22);
			ResidComboBox.TabIndex = 25;
			ResidComboBox.DrawItem += ResidComboBox_DrawItem;
			ResidComboBox.SelectedIndexChanged += ResidComboBox_SelectedIndexChanged;
			ResidComboBox.SelectionChangeCommitted += ResidComboBox_SelectionChangeCommitted;
			TOTRekeyDelayNumericUpDown.Font = new Font("等线", 10f);
			TOTRekeyDelayNumericUpDown.Location = new Point(185, 217);
			TOTRekeyDelayNumericUpDown.Maximum = new decimal(new int[4] { 60, 0, 0, 0 });
			TOTRekeyDelayNumericUpDown.Name = "TOTRekeyDelayNumericUpDown";
			TOTRekeyDelayNumericUpDown.Size = new Size(140, 21);
			TOTRekeyDelayNumericUpDown.TabIndex = 44;
			TOTRekeyDelayNumericUpDown.ValueChanged += TOTRekeyDelayNumericUpDown_ValueChanged;
			comboBox3.DrawMode = DrawMode.OwnerDrawVariable;
			comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox3.FormattingEnabled = true;
			comboBox3.ItemHeight = 16;
			comboBox3.Items.AddRange(new object[10] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
			comboBox3.Location = new Point(1045, 19);
			comboBox3.Name = "comboBox3";
			comboBox3.Size = new Size(140, 22);
			comboBox3.TabIndex = 70;
			comboBox3.Visible = false;
			comboBox3.DrawItem += comboBox3_DrawItem;
			comboBox3.SelectionChangeCommitted += comboBox3_SelectionChangeCommitted;
			label17.AutoSize = true;
			label17.Location = new Point(984, 23);
			label17.Name = "label17";
			label17.Size = new Size(55, 13);
			label17.TabIndex = 69;
			label17.Text = "静噪级别";
			label17.Visible = false;
			comboBox5.DrawMode = DrawMode.OwnerDrawVariable;
			comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox5.FormattingEnabled = true;
			comboBox5.ItemHeight = 20;
			comboBox5.Location = new Point(1197, 58);
			comboBox5.Name = "comboBox5";
			comboBox5.Size = new Size(140, 26);
			comboBox5.TabIndex = 93;
			comboBox5.Visible = false;
			comboBox5.DrawItem += comboBox5_DrawItem;
			comboBox5.SelectionChangeCommitted += comboBox5_SelectionChangeCommitted;
			P2PCallConfirmCheckBox.AutoSize = true;
			P2PCallConfirmCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			P2PCallConfirmCheckBox.Location = new Point(1021, 142);
			P2PCallConfirmCheckBox.Name = "P2PCallConfirmCheckBox";
			P2PCallConfirmCheckBox.Size = new Size(74, 17);
			P2PCallConfirmCheckBox.TabIndex = 51;
			P2PCallConfirmCheckBox.Text = "个呼确认";
			P2PCallConfirmCheckBox.UseVisualStyleBackColor = true;
			P2PCallConfirmCheckBox.Visible = false;
			P2PCallConfirmCheckBox.CheckedChanged += P2PCallConfirmCheckBox_CheckedChanged;
			EmergencyComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			EmergencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			EmergencyComboBox.FormattingEnabled = true;
			EmergencyComboBox.ItemHeight = 20;
			EmergencyComboBox.Location = new Point(160, 87);
			EmergencyComboBox.Name = "EmergencyComboBox";
			EmergencyComboBox.Size = new Size(140, 26);
			EmergencyComboBox.TabIndex = 52;
			EmergencyComboBox.Visible = false;
			EmergencyComboBox.DrawItem += EmergencyComboBox_DrawItem;
			EmergencyComboBox.SelectionChangeCommitted += EmergencyComboBox_SelectionChangeCommitted;
			label12.AutoSize = true;
			label12.Location = new Point(59, 94);
			label12.Name = "label12";
			label12.Size = new Size(79, 13);
			label12.TabIndex = 51;
			label12.Text = "紧急报警系统";
			label12.Visible = false;
			DigCCIndexComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			DigCCIndexComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			DigCCIndexComboBox.FormattingEnabled = true;
			DigCCIndexComboBox.ItemHeight = 20;
			DigCCIndexComboBox.Location = new Point(686, 65);
			DigCCIndexComboBox.Name = "DigCCIndexComboBox";
			DigCCIndexComboBox.Size = new Size(140, 26);
			DigCCIndexComboBox.TabIndex = 33;
			DigCCIndexComboBox.DrawItem += DigCCIndexComboBox_DrawItem;
			DigCCIndexComboBox.SelectedIndexChanged += DigCCIndexComboBox_SelectedIndexChanged;
			DigCCIndexComboBox.SelectionChangeCommitted += DigCCIndexComboBox_SelectionChangeCommitted;
			label16.AutoEllipsis = true;
			label16.Location = new Point(540, 67);
			label16.Name = "label16";
			label16.Size = new Size(140, 26);
			label16.TabIndex = 32;
			label16.Text = "色码";
			label16.TextAlign = ContentAlignment.MiddleRight;
			DigSlotComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			DigSlotComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			DigSlotComboBox.FormattingEnabled = true;
			DigSlotComboBox.ItemHeight = 20;
			DigSlotComboBox.Location = new Point(686, 30);
			DigSlotComboBox.Name = "DigSlotComboBox";
			DigSlotComboBox.Size = new Size(140, 26);
			DigSlotComboBox.TabIndex = 29;
			DigSlotComboBox.DrawItem += DigSlotComboBox_DrawItem;
			DigSlotComboBox.SelectedIndexChanged += DigSlotComboBox_SelectedIndexChanged;
			DigSlotComboBox.SelectionChangeCommitted += DigSlotComboBox_SelectionChangeCommitted;
			label19.AutoEllipsis = true;
			label19.Location = new Point(540, 30);
			label19.Name = "label19";
			label19.Size = new Size(140, 26);
			label19.TabIndex = 28;
			label19.Text = "时隙";
			label19.TextAlign = ContentAlignment.MiddleRight;
			label20.AutoEllipsis = true;
			label20.Location = new Point(14, 65);
			label20.Name = "label20";
			label20.Size = new Size(140, 26);
			label20.TabIndex = 22;
			label20.Text = "接收组列表";
			label20.TextAlign = ContentAlignment.MiddleRight;
			RevGrpComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			RevGrpComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			RevGrpComboBox.FormattingEnabled = true;
			RevGrpComboBox.ItemHeight = 20;
			RevGrpComboBox.Location = new Point(160, 65);
			RevGrpComboBox.Name = "RevGrpComboBox";
			RevGrpComboBox.Size = new Size(140, 26);
			RevGrpComboBox.TabIndex = 23;
			RevGrpComboBox.DrawItem += RevGrpComboBox_DrawItem;
			RevGrpComboBox.SelectionChangeCommitted += RevGrpComboBox_SelectionChangeCommitted;
			RxGroupBox.Controls.Add(RxFreqTextBox);
			RxGroupBox.Controls.Add(label8);
			RxGroupBox.Controls.Add(RevGrpComboBox);
			RxGroupBox.Controls.Add(label20);
			RxGroupBox.Location = new Point(32, 157);
			RxGroupBox.Name = "RxGroupBox";
			RxGroupBox.Size = new Size(338, 184);
			RxGroupBox.TabIndex = 39;
			RxGroupBox.TabStop = false;
			RxGroupBox.Text = "接收";
			comboBox4.DrawMode = DrawMode.OwnerDrawVariable;
			comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox4.FormattingEnabled = true;
			comboBox4.ItemHeight = 20;
			comboBox4.Location = new Point(1197, 90);
			comboBox4.Name = "comboBox4";
			comboBox4.Size = new Size(142, 26);
			comboBox4.TabIndex = 93;
			comboBox4.Visible = false;
			comboBox4.DrawItem += comboBox4_DrawItem;
			comboBox4.SelectionChangeCommitted += comboBox4_SelectionChangeCommitted;
			AlarmACKCheckBox.AutoSize = true;
			AlarmACKCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			AlarmACKCheckBox.Location = new Point(48, 163);
			AlarmACKCheckBox.Name = "AlarmACKCheckBox";
			AlarmACKCheckBox.Size = new Size(98, 17);
			AlarmACKCheckBox.TabIndex = 49;
			AlarmACKCheckBox.Text = "紧急警报回复";
			AlarmACKCheckBox.UseVisualStyleBackColor = true;
			AlarmACKCheckBox.Visible = false;
			AlarmACKCheckBox.CheckedChanged += AlarmACKCheckBox_CheckedChanged;
			EmgAlamIndCheckBox.AutoSize = true;
			EmgAlamIndCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			EmgAlamIndCheckBox.Location = new Point(48, 145);
			EmgAlamIndCheckBox.Name = "EmgAlamIndCheckBox";
			EmgAlamIndCheckBox.Size = new Size(98, 17);
			EmgAlamIndCheckBox.TabIndex = 48;
			EmgAlamIndCheckBox.Text = "紧急警报指示";
			EmgAlamIndCheckBox.UseVisualStyleBackColor = true;
			EmgAlamIndCheckBox.Visible = false;
			EmgAlamIndCheckBox.CheckedChanged += EmgAlamIndCheckBox_CheckedChanged;
			EmgCallIndCheckBox.AutoSize = true;
			EmgCallIndCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			EmgCallIndCheckBox.Location = new Point(48, 123);
			EmgCallIndCheckBox.Name = "EmgCallIndCheckBox";
			EmgCallIndCheckBox.Size = new Size(98, 17);
			EmgCallIndCheckBox.TabIndex = 47;
			EmgCallIndCheckBox.Text = "紧急呼叫指示";
			EmgCallIndCheckBox.UseVisualStyleBackColor = true;
			EmgCallIndCheckBox.Visible = false;
			EmgCallIndCheckBox.CheckedChanged += EmgCallIndCheckBox_CheckedChanged;
			delChannelButton.Location = new Point(689, 521);
			delChannelButton.Name = "delChannelButton";
			delChannelButton.Size = new Size(106, 25);
			delChannelButton.TabIndex = 43;
			delChannelButton.Text = "删除";
			delChannelButton.UseVisualStyleBackColor = true;
			delChannelButton.Click += delChannelButton_Click;
			AddChannelButton.Location = new Point(565, 521);
			AddChannelButton.Name = "AddChannelButton";
			AddChannelButton.Size = new Size(105, 25);
			AddChannelButton.TabIndex = 42;
			AddChannelButton.Text = "添加";
			AddChannelButton.UseVisualStyleBackColor = true;
			AddChannelButton.Click += AddChannelButton_Click;
			VoxCheckBox.AutoSize = true;
			VoxCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			VoxCheckBox.Location = new Point(1045, 67);
			VoxCheckBox.Name = "VoxCheckBox";
			VoxCheckBox.Size = new Size(50, 17);
			VoxCheckBox.TabIndex = 44;
			VoxCheckBox.Text = "耳语";
			VoxCheckBox.UseVisualStyleBackColor = true;
			VoxCheckBox.Visible = false;
			VoxCheckBox.CheckedChanged += VoxCheckBox_CheckedChanged;
			AutoScanCheckBox.AutoSize = true;
			AutoScanCheckBox.Location = new Point(192, 97);
			AutoScanCheckBox.Name = "AutoScanCheckBox";
			AutoScanCheckBox.Size = new Size(74, 17);
			AutoScanCheckBox.TabIndex = 45;
			AutoScanCheckBox.Text = "自动扫描";
			AutoScanCheckBox.UseVisualStyleBackColor = true;
			AutoScanCheckBox.CheckedChanged += AutoScanCheckBox_CheckedChanged;
			TxAuthortyCheckBox.AutoSize = true;
			TxAuthortyCheckBox.Location = new Point(192, 120);
			TxAuthortyCheckBox.Name = "TxAuthortyCheckBox";
			TxAuthortyCheckBox.Size = new Size(62, 17);
			TxAuthortyCheckBox.TabIndex = 46;
			TxAuthortyCheckBox.Text = "只接收";
			TxAuthortyCheckBox.UseVisualStyleBackColor = true;
			TxAuthortyCheckBox.CheckedChanged += TxAuthortyCheckBox_CheckedChanged;
			groupBox1.Controls.Add(VoiceEncComboBox);
			groupBox1.Controls.Add(EmergencyComboBox);
			groupBox1.Controls.Add(label12);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(EmgAlamIndCheckBox);
			groupBox1.Controls.Add(EmgCallIndCheckBox);
			groupBox1.Controls.Add(AlarmACKCheckBox);
			groupBox1.Location = new Point(32, 360);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(338, 80);
			groupBox1.TabIndex = 50;
			groupBox1.TabStop = false;
			groupBox1.Text = "其他";
			VoiceEncComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			VoiceEncComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			VoiceEncComboBox.FormattingEnabled = true;
			VoiceEncComboBox.ItemHeight = 20;
			VoiceEncComboBox.Location = new Point(160, 32);
			VoiceEncComboBox.Name = "VoiceEncComboBox";
			VoiceEncComboBox.Size = new Size(140, 26);
			VoiceEncComboBox.TabIndex = 23;
			VoiceEncComboBox.DrawItem += VoiceEncComboBox_DrawItem;
			VoiceEncComboBox.SelectedIndexChanged += VoiceEncComboBox_SelectedIndexChanged;
			VoiceEncComboBox.SelectionChangeCommitted += VoiceEncComboBox_SelectionChangeCommitted;
			label2.AutoEllipsis = true;
			label2.Location = new Point(14, 32);
			label2.Name = "label2";
			label2.Size = new Size(140, 26);
			label2.TabIndex = 22;
			label2.Text = "语音加密";
			label2.TextAlign = ContentAlignment.MiddleRight;
			button1.Location = new Point(405, 223);
			button1.Name = "button1";
			button1.Size = new Size(58, 25);
			button1.TabIndex = 52;
			button1.Text = "->";
			button1.UseVisualStyleBackColor = true;
			button1.Click += button1_Click;
			label13.Location = new Point(376, 167);
			label13.Name = "label13";
			label13.Size = new Size(119, 13);
			label13.TabIndex = 53;
			label13.Text = "偏移(MHz)";
			label13.TextAlign = ContentAlignment.MiddleCenter;
			textBox1.Font = new Font("等线", 10f);
			textBox1.Location = new Point(379, 187);
			textBox1.MaxLength = 8;
			textBox1.Multiline = true;
			textBox1.Name = "textBox1";
			textBox1.Size = new Size(116, 24);
			textBox1.TabIndex = 54;
			textBox1.Text = "0.000000";
			textBox1.TextAlign = HorizontalAlignment.Center;
			textBox1.KeyPress += textBox1_KeyPress;
			textBox1.Leave += textBox1_Leave;
			label14.AutoSize = true;
			label14.Location = new Point(1031, 232);
			label14.Name = "label14";
			label14.Size = new Size(55, 13);
			label14.TabIndex = 61;
			label14.Text = "接听条件";
			label14.Visible = false;
			comboBox2.DrawMode = DrawMode.OwnerDrawVariable;
			comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox2.FormattingEnabled = true;
			comboBox2.ItemHeight = 20;
			comboBox2.Items.AddRange(new object[2] { "始终呼叫", "接听标准" });
			comboBox2.Location = new Point(996, 249);
			comboBox2.Name = "comboBox2";
			comboBox2.Size = new Size(117, 26);
			comboBox2.TabIndex = 60;
			comboBox2.Visible = false;
			comboBox2.DrawItem += comboBox2_DrawItem;
			comboBox2.SelectedIndexChanged += comboBox2_SelectedIndexChanged;
			label15.AutoSize = true;
			label15.Location = new Point(1013, 177);
			label15.Name = "label15";
			label15.Size = new Size(79, 13);
			label15.TabIndex = 65;
			label15.Text = "主时序优先级";
			label15.Visible = false;
			comboBox1.DrawMode = DrawMode.OwnerDrawVariable;
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox1.FormattingEnabled = true;
			comboBox1.ItemHeight = 20;
			comboBox1.Items.AddRange(new object[3] { "不合格", "合格", "首选" });
			comboBox1.Location = new Point(996, 193);
			comboBox1.Name = "comboBox1";
			comboBox1.Size = new Size(117, 26);
			comboBox1.TabIndex = 64;
			comboBox1.Visible = false;
			comboBox1.DrawItem += comboBox1_DrawItem;
			comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
			checkBox1.AutoSize = true;
			checkBox1.CheckAlign = ContentAlignment.MiddleRight;
			checkBox1.Location = new Point(650, 120);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(122, 17);
			checkBox1.TabIndex = 63;
			checkBox1.Text = "双倍容量直通模式";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.CheckedChanged += checkBox1_CheckedChanged;
			button2.BackColor = SystemColors.ActiveCaption;
			button2.Location = new Point(1160, 55);
			button2.Name = "button2";
			button2.Size = new Size(17, 16);
			button2.TabIndex = 66;
			button2.UseVisualStyleBackColor = false;
			button2.Visible = false;
			button2.Click += button2_Click;
			button2.MouseEnter += button2_MouseEnter;
			button6.Location = new Point(335, 521);
			button6.Name = "button6";
			button6.Size = new Size(87, 25);
			button6.TabIndex = 70;
			button6.Text = "->|";
			button6.UseVisualStyleBackColor = true;
			button6.Click += button6_Click;
			button5.Location = new Point(241, 521);
			button5.Name = "button5";
			button5.Size = new Size(87, 25);
			button5.TabIndex = 69;
			button5.Text = "->>";
			button5.UseVisualStyleBackColor = true;
			button5.Click += button5_Click;
			button4.Location = new Point(146, 521);
			button4.Name = "button4";
			button4.Size = new Size(87, 25);
			button4.TabIndex = 68;
			button4.Text = "<<-";
			button4.UseVisualStyleBackColor = true;
			button4.Click += button4_Click;
			button3.Location = new Point(52, 521);
			button3.Name = "button3";
			button3.Size = new Size(87, 25);
			button3.TabIndex = 67;
			button3.Text = "|<-";
			button3.UseVisualStyleBackColor = true;
			button3.Click += button3_Click;
			button7.Location = new Point(952, 521);
			button7.Name = "button7";
			button7.Size = new Size(87, 25);
			button7.TabIndex = 71;
			button7.Text = "test";
			button7.UseVisualStyleBackColor = true;
			button7.Visible = false;
			button7.Click += Button7_Click;
			checkBox2.AutoSize = true;
			checkBox2.CheckAlign = ContentAlignment.MiddleRight;
			checkBox2.Location = new Point(1021, 90);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(74, 17);
			checkBox2.TabIndex = 92;
			checkBox2.Text = "单独工作";
			checkBox2.UseVisualStyleBackColor = true;
			checkBox2.CheckedChanged += CheckBox2_CheckedChanged;
			base.AutoScaleDimensions = new SizeF(7f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(893, 573);
			base.Controls.Add(comboBox5);
			base.Controls.Add(comboBox4);
			base.Controls.Add(comboBox3);
			base.Controls.Add(checkBox2);
			base.Controls.Add(label17);
			base.Controls.Add(button7);
			base.Controls.Add(button6);
			base.Controls.Add(button5);
			base.Controls.Add(P2PCallConfirmCheckBox);
			base.Controls.Add(button4);
			base.Controls.Add(button3);
			base.Controls.Add(button2);
			base.Controls.Add(label15);
			base.Controls.Add(comboBox1);
			base.Controls.Add(checkBox1);
			base.Controls.Add(label14);
			base.Controls.Add(comboBox2);
			base.Controls.Add(textBox1);
			base.Controls.Add(label13);
			base.Controls.Add(button1);
			base.Controls.Add(groupBox1);
			base.Controls.Add(TxAuthortyCheckBox);
			base.Controls.Add(AutoScanCheckBox);
			base.Controls.Add(VoxCheckBox);
			base.Controls.Add(DigCCIndexComboBox);
			base.Controls.Add(label16);
			base.Controls.Add(delChannelButton);
			base.Controls.Add(AddChannelButton);
			base.Controls.Add(DigSlotComboBox);
			base.Controls.Add(TxGroupBox);
			base.Controls.Add(label19);
			base.Controls.Add(RxGroupBox);
			base.Controls.Add(TalkAroundCheckBox);
			base.Controls.Add(ChnameTextBox);
			base.Controls.Add(label9);
			base.Controls.Add(ModeComboBox);
			base.Controls.Add(label5);
			base.Controls.Add(ScanlistcomboBox);
			base.Controls.Add(label3);
			Font = new Font("等线", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "DMRDigChannelInfo";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = "DMRDigChannelInfo";
			base.Activated += DMRDigChannelInfo_Activated;
			base.FormClosing += DMRDigChannelInfo_FormClosing;
			base.Load += DMRDigChannelInfo_Load;
			base.Leave += DMRDigChannelInfo_Leave;
			TxGroupBox.ResumeLayout(false);
			TxGroupBox.PerformLayout();
			((ISupportInitialize)TOTResetNumericUpDown).EndInit();
			((ISupportInitialize)TOTTimeNumericUpDown).EndInit();
			((ISupportInitialize)PreTOTTimeNumericUpDown).EndInit();
			((ISupportInitialize)TOTRekeyDelayNumericUpDown).EndInit();
			RxGroupBox.ResumeLayout(false);
			RxGroupBox.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
