namespace IntercomProgramSoft
{
    partial class DMRAnaChannelInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScanCheckBox = new System.Windows.Forms.CheckBox();
            this.VoxCheckBox = new System.Windows.Forms.CheckBox();
            this.delChannelButton = new System.Windows.Forms.Button();
            this.IntervalComboBox = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.AddChannelButton = new System.Windows.Forms.Button();
            this.TxGroupBox = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TxAnaSignalNumComboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TxAnaSignalTypeComboBox = new System.Windows.Forms.ComboBox();
            this.TOTResetNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.TOTTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PoliteComboBox = new System.Windows.Forms.ComboBox();
            this.TOTRekeyDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.PreTOTTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TxFreqTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PowerlevelComboBox = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.RxGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.RxAnaSignalTypeComboBox = new System.Windows.Forms.ComboBox();
            this.RxAnaSignalNumComboBox = new System.Windows.Forms.ComboBox();
            this.RxFreqTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TalkAroundCheckBox = new System.Windows.Forms.CheckBox();
            this.ChnameTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ModeComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ScanlistcomboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button7 = new System.Windows.Forms.Button();
            this.TxTailCheckBox = new System.Windows.Forms.CheckBox();
            this.TailPhaseComboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.TxAuthortyCheckBox = new System.Windows.Forms.CheckBox();
            this.TxGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TOTResetNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TOTTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TOTRekeyDelayNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreTOTTimeNumericUpDown)).BeginInit();
            this.RxGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoScanCheckBox
            // 
            this.AutoScanCheckBox.AutoSize = true;
            this.AutoScanCheckBox.Location = new System.Drawing.Point(208, 103);
            this.AutoScanCheckBox.Name = "AutoScanCheckBox";
            this.AutoScanCheckBox.Size = new System.Drawing.Size(74, 17);
            this.AutoScanCheckBox.TabIndex = 69;
            this.AutoScanCheckBox.Text = "自动扫描";
            this.AutoScanCheckBox.UseVisualStyleBackColor = true;
            this.AutoScanCheckBox.CheckedChanged += new System.EventHandler(this.AutoScanCheckBox_CheckedChanged);
            // 
            // VoxCheckBox
            // 
            this.VoxCheckBox.AutoSize = true;
            this.VoxCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.VoxCheckBox.Location = new System.Drawing.Point(1060, 392);
            this.VoxCheckBox.Name = "VoxCheckBox";
            this.VoxCheckBox.Size = new System.Drawing.Size(50, 17);
            this.VoxCheckBox.TabIndex = 68;
            this.VoxCheckBox.Text = "耳语";
            this.VoxCheckBox.UseVisualStyleBackColor = true;
            this.VoxCheckBox.CheckedChanged += new System.EventHandler(this.VoxCheckBox_CheckedChanged);
            // 
            // delChannelButton
            // 
            this.delChannelButton.Location = new System.Drawing.Point(667, 518);
            this.delChannelButton.Name = "delChannelButton";
            this.delChannelButton.Size = new System.Drawing.Size(105, 25);
            this.delChannelButton.TabIndex = 67;
            this.delChannelButton.Text = "删除";
            this.delChannelButton.UseVisualStyleBackColor = true;
            this.delChannelButton.Click += new System.EventHandler(this.delChannelButton_Click);
            // 
            // IntervalComboBox
            // 
            this.IntervalComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.IntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IntervalComboBox.FormattingEnabled = true;
            this.IntervalComboBox.ItemHeight = 20;
            this.IntervalComboBox.Location = new System.Drawing.Point(718, 38);
            this.IntervalComboBox.Name = "IntervalComboBox";
            this.IntervalComboBox.Size = new System.Drawing.Size(140, 26);
            this.IntervalComboBox.TabIndex = 59;
            this.IntervalComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.IntervalComboBox_DrawItem);
            this.IntervalComboBox.SelectionChangeCommitted += new System.EventHandler(this.IntervalComboBox_SelectionChangeCommitted);
            // 
            // label17
            // 
            this.label17.AutoEllipsis = true;
            this.label17.Location = new System.Drawing.Point(533, 38);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(180, 26);
            this.label17.TabIndex = 57;
            this.label17.Text = "信道间隔";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AddChannelButton
            // 
            this.AddChannelButton.Location = new System.Drawing.Point(534, 518);
            this.AddChannelButton.Name = "AddChannelButton";
            this.AddChannelButton.Size = new System.Drawing.Size(105, 25);
            this.AddChannelButton.TabIndex = 66;
            this.AddChannelButton.Text = "添加";
            this.AddChannelButton.UseVisualStyleBackColor = true;
            this.AddChannelButton.Click += new System.EventHandler(this.AddChannelButton_Click);
            // 
            // TxGroupBox
            // 
            this.TxGroupBox.Controls.Add(this.label11);
            this.TxGroupBox.Controls.Add(this.TxAnaSignalNumComboBox);
            this.TxGroupBox.Controls.Add(this.label10);
            this.TxGroupBox.Controls.Add(this.label6);
            this.TxGroupBox.Controls.Add(this.label12);
            this.TxGroupBox.Controls.Add(this.label1);
            this.TxGroupBox.Controls.Add(this.TxAnaSignalTypeComboBox);
            this.TxGroupBox.Controls.Add(this.TOTResetNumericUpDown);
            this.TxGroupBox.Controls.Add(this.label14);
            this.TxGroupBox.Controls.Add(this.TOTTimeNumericUpDown);
            this.TxGroupBox.Controls.Add(this.PoliteComboBox);
            this.TxGroupBox.Controls.Add(this.TOTRekeyDelayNumericUpDown);
            this.TxGroupBox.Controls.Add(this.label21);
            this.TxGroupBox.Controls.Add(this.PreTOTTimeNumericUpDown);
            this.TxGroupBox.Controls.Add(this.TxFreqTextBox);
            this.TxGroupBox.Controls.Add(this.label7);
            this.TxGroupBox.Controls.Add(this.label4);
            this.TxGroupBox.Controls.Add(this.PowerlevelComboBox);
            this.TxGroupBox.Location = new System.Drawing.Point(503, 153);
            this.TxGroupBox.Name = "TxGroupBox";
            this.TxGroupBox.Size = new System.Drawing.Size(401, 316);
            this.TxGroupBox.TabIndex = 65;
            this.TxGroupBox.TabStop = false;
            this.TxGroupBox.Text = "发射";
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Location = new System.Drawing.Point(29, 181);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(180, 26);
            this.label11.TabIndex = 38;
            this.label11.Text = "超时禁发时间[秒]";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxAnaSignalNumComboBox
            // 
            this.TxAnaSignalNumComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TxAnaSignalNumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TxAnaSignalNumComboBox.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxAnaSignalNumComboBox.FormattingEnabled = true;
            this.TxAnaSignalNumComboBox.ItemHeight = 20;
            this.TxAnaSignalNumComboBox.Location = new System.Drawing.Point(214, 86);
            this.TxAnaSignalNumComboBox.Name = "TxAnaSignalNumComboBox";
            this.TxAnaSignalNumComboBox.Size = new System.Drawing.Size(140, 26);
            this.TxAnaSignalNumComboBox.TabIndex = 49;
            this.TxAnaSignalNumComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TxAnaSignalNumComboBox_DrawItem);
            this.TxAnaSignalNumComboBox.SelectedIndexChanged += new System.EventHandler(this.TxAnaSignalNumComboBox_SelectedIndexChanged);
            this.TxAnaSignalNumComboBox.SelectionChangeCommitted += new System.EventHandler(this.TxAnaSignalNumComboBox_SelectionChangeCommitted);
            this.TxAnaSignalNumComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxAnaSignalNumComboBox_KeyPress);
            this.TxAnaSignalNumComboBox.Leave += new System.EventHandler(this.TxAnaSignalNumComboBox_Leave);
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.Location = new System.Drawing.Point(29, 208);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(180, 26);
            this.label10.TabIndex = 39;
            this.label10.Text = "超时禁发预告警时间[秒]";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(29, 235);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(180, 26);
            this.label6.TabIndex = 40;
            this.label6.Text = "超时禁发再按键时间[秒]";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoEllipsis = true;
            this.label12.Location = new System.Drawing.Point(29, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(180, 26);
            this.label12.TabIndex = 48;
            this.label12.Text = "发射亚音频";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(29, 262);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 26);
            this.label1.TabIndex = 41;
            this.label1.Text = "超时禁发复位时间[秒]";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxAnaSignalTypeComboBox
            // 
            this.TxAnaSignalTypeComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TxAnaSignalTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TxAnaSignalTypeComboBox.FormattingEnabled = true;
            this.TxAnaSignalTypeComboBox.ItemHeight = 20;
            this.TxAnaSignalTypeComboBox.Location = new System.Drawing.Point(214, 53);
            this.TxAnaSignalTypeComboBox.Name = "TxAnaSignalTypeComboBox";
            this.TxAnaSignalTypeComboBox.Size = new System.Drawing.Size(140, 26);
            this.TxAnaSignalTypeComboBox.TabIndex = 47;
            this.TxAnaSignalTypeComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TxAnaSignalTypeComboBox_DrawItem);
            this.TxAnaSignalTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.TxAnaSignalTypeComboBox_SelectionChangeCommitted);
            // 
            // TOTResetNumericUpDown
            // 
            this.TOTResetNumericUpDown.Font = new System.Drawing.Font("等线", 10F);
            this.TOTResetNumericUpDown.Location = new System.Drawing.Point(214, 266);
            this.TOTResetNumericUpDown.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.TOTResetNumericUpDown.Name = "TOTResetNumericUpDown";
            this.TOTResetNumericUpDown.Size = new System.Drawing.Size(141, 21);
            this.TOTResetNumericUpDown.TabIndex = 45;
            this.TOTResetNumericUpDown.ValueChanged += new System.EventHandler(this.TOTResetNumericUpDown_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(29, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(180, 26);
            this.label14.TabIndex = 46;
            this.label14.Text = "发射亚音频类型";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TOTTimeNumericUpDown
            // 
            this.TOTTimeNumericUpDown.Font = new System.Drawing.Font("等线", 10F);
            this.TOTTimeNumericUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.TOTTimeNumericUpDown.Location = new System.Drawing.Point(214, 185);
            this.TOTTimeNumericUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.TOTTimeNumericUpDown.Name = "TOTTimeNumericUpDown";
            this.TOTTimeNumericUpDown.Size = new System.Drawing.Size(140, 21);
            this.TOTTimeNumericUpDown.TabIndex = 42;
            this.TOTTimeNumericUpDown.Value = new decimal(new int[] { 180, 0, 0, 0 });
            this.TOTTimeNumericUpDown.ValueChanged += new System.EventHandler(this.TOTTimeNumericUpDown_ValueChanged);
            // 
            // PoliteComboBox
            // 
            this.PoliteComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.PoliteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PoliteComboBox.FormattingEnabled = true;
            this.PoliteComboBox.ItemHeight = 20;
            this.PoliteComboBox.Location = new System.Drawing.Point(214, 153);
            this.PoliteComboBox.Name = "PoliteComboBox";
            this.PoliteComboBox.Size = new System.Drawing.Size(140, 26);
            this.PoliteComboBox.TabIndex = 27;
            this.PoliteComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.PoliteComboBox_DrawItem);
            this.PoliteComboBox.SelectionChangeCommitted += new System.EventHandler(this.PoliteComboBox_SelectionChangeCommitted);
            // 
            // TOTRekeyDelayNumericUpDown
            // 
            this.TOTRekeyDelayNumericUpDown.Font = new System.Drawing.Font("等线", 10F);
            this.TOTRekeyDelayNumericUpDown.Location = new System.Drawing.Point(214, 239);
            this.TOTRekeyDelayNumericUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.TOTRekeyDelayNumericUpDown.Name = "TOTRekeyDelayNumericUpDown";
            this.TOTRekeyDelayNumericUpDown.Size = new System.Drawing.Size(140, 21);
            this.TOTRekeyDelayNumericUpDown.TabIndex = 44;
            this.TOTRekeyDelayNumericUpDown.ValueChanged += new System.EventHandler(this.TOTRekeyDelayNumericUpDown_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoEllipsis = true;
            this.label21.Location = new System.Drawing.Point(29, 153);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(180, 26);
            this.label21.TabIndex = 26;
            this.label21.Text = "发射权限";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PreTOTTimeNumericUpDown
            // 
            this.PreTOTTimeNumericUpDown.Font = new System.Drawing.Font("等线", 10F);
            this.PreTOTTimeNumericUpDown.Location = new System.Drawing.Point(214, 212);
            this.PreTOTTimeNumericUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.PreTOTTimeNumericUpDown.Name = "PreTOTTimeNumericUpDown";
            this.PreTOTTimeNumericUpDown.Size = new System.Drawing.Size(141, 21);
            this.PreTOTTimeNumericUpDown.TabIndex = 43;
            this.PreTOTTimeNumericUpDown.ValueChanged += new System.EventHandler(this.PreTOTTimeNumericUpDown_ValueChanged);
            // 
            // TxFreqTextBox
            // 
            this.TxFreqTextBox.Location = new System.Drawing.Point(214, 19);
            this.TxFreqTextBox.MaxLength = 10;
            this.TxFreqTextBox.Multiline = true;
            this.TxFreqTextBox.Name = "TxFreqTextBox";
            this.TxFreqTextBox.Size = new System.Drawing.Size(140, 26);
            this.TxFreqTextBox.TabIndex = 37;
            this.TxFreqTextBox.TextChanged += new System.EventHandler(this.TxFreqTextBox_TextChanged);
            this.TxFreqTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxFreqTextBox_KeyPress);
            this.TxFreqTextBox.Leave += new System.EventHandler(this.TxFreqTextBox_Leave);
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Location = new System.Drawing.Point(30, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 26);
            this.label7.TabIndex = 33;
            this.label7.Text = "发射频率(MHz)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(29, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(180, 26);
            this.label4.TabIndex = 27;
            this.label4.Text = "发射功率";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PowerlevelComboBox
            // 
            this.PowerlevelComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.PowerlevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PowerlevelComboBox.FormattingEnabled = true;
            this.PowerlevelComboBox.ItemHeight = 20;
            this.PowerlevelComboBox.Location = new System.Drawing.Point(214, 121);
            this.PowerlevelComboBox.Name = "PowerlevelComboBox";
            this.PowerlevelComboBox.Size = new System.Drawing.Size(140, 26);
            this.PowerlevelComboBox.TabIndex = 28;
            this.PowerlevelComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.PowerlevelComboBox_DrawItem);
            this.PowerlevelComboBox.SelectionChangeCommitted += new System.EventHandler(this.PowerlevelComboBox_SelectionChangeCommitted);
            // 
            // comboBox3
            // 
            this.comboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.ItemHeight = 20;
            this.comboBox3.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBox3.Location = new System.Drawing.Point(1043, 211);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(140, 26);
            this.comboBox3.TabIndex = 88;
            this.comboBox3.Visible = false;
            this.comboBox3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox3_DrawItem);
            this.comboBox3.SelectionChangeCommitted += new System.EventHandler(this.comboBox3_SelectionChangeCommitted);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(961, 218);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 13);
            this.label20.TabIndex = 87;
            this.label20.Text = "静噪级别";
            this.label20.Visible = false;
            // 
            // RxGroupBox
            // 
            this.RxGroupBox.Controls.Add(this.label2);
            this.RxGroupBox.Controls.Add(this.label13);
            this.RxGroupBox.Controls.Add(this.RxAnaSignalTypeComboBox);
            this.RxGroupBox.Controls.Add(this.RxAnaSignalNumComboBox);
            this.RxGroupBox.Controls.Add(this.RxFreqTextBox);
            this.RxGroupBox.Controls.Add(this.label8);
            this.RxGroupBox.Location = new System.Drawing.Point(35, 153);
            this.RxGroupBox.Name = "RxGroupBox";
            this.RxGroupBox.Size = new System.Drawing.Size(362, 316);
            this.RxGroupBox.TabIndex = 64;
            this.RxGroupBox.TabStop = false;
            this.RxGroupBox.Text = "接收";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(6, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 26);
            this.label2.TabIndex = 39;
            this.label2.Text = "接收亚音频";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.Location = new System.Drawing.Point(9, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(158, 26);
            this.label13.TabIndex = 37;
            this.label13.Text = "接收亚音频类型";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RxAnaSignalTypeComboBox
            // 
            this.RxAnaSignalTypeComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.RxAnaSignalTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RxAnaSignalTypeComboBox.FormattingEnabled = true;
            this.RxAnaSignalTypeComboBox.ItemHeight = 20;
            this.RxAnaSignalTypeComboBox.Location = new System.Drawing.Point(173, 53);
            this.RxAnaSignalTypeComboBox.Name = "RxAnaSignalTypeComboBox";
            this.RxAnaSignalTypeComboBox.Size = new System.Drawing.Size(140, 26);
            this.RxAnaSignalTypeComboBox.TabIndex = 38;
            this.RxAnaSignalTypeComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.RxAnaSignalTypeComboBox_DrawItem);
            this.RxAnaSignalTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.RxAnaSignalTypeComboBox_SelectionChangeCommitted);
            // 
            // RxAnaSignalNumComboBox
            // 
            this.RxAnaSignalNumComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.RxAnaSignalNumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RxAnaSignalNumComboBox.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RxAnaSignalNumComboBox.FormattingEnabled = true;
            this.RxAnaSignalNumComboBox.ItemHeight = 20;
            this.RxAnaSignalNumComboBox.Location = new System.Drawing.Point(173, 86);
            this.RxAnaSignalNumComboBox.Name = "RxAnaSignalNumComboBox";
            this.RxAnaSignalNumComboBox.Size = new System.Drawing.Size(140, 26);
            this.RxAnaSignalNumComboBox.TabIndex = 40;
            this.RxAnaSignalNumComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.RxAnaSignalNumComboBox_DrawItem);
            this.RxAnaSignalNumComboBox.SelectedIndexChanged += new System.EventHandler(this.RxAnaSignalNumComboBox_SelectedIndexChanged);
            this.RxAnaSignalNumComboBox.SelectionChangeCommitted += new System.EventHandler(this.RxAnaSignalNumComboBox_SelectionChangeCommitted);
            this.RxAnaSignalNumComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RxAnaSignalNumComboBox_KeyDown);
            this.RxAnaSignalNumComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RxAnaSignalNumComboBox_KeyPress);
            this.RxAnaSignalNumComboBox.Leave += new System.EventHandler(this.RxAnaSignalNumComboBox_Leave);
            // 
            // RxFreqTextBox
            // 
            this.RxFreqTextBox.Location = new System.Drawing.Point(173, 19);
            this.RxFreqTextBox.MaxLength = 10;
            this.RxFreqTextBox.Multiline = true;
            this.RxFreqTextBox.Name = "RxFreqTextBox";
            this.RxFreqTextBox.Size = new System.Drawing.Size(140, 26);
            this.RxFreqTextBox.TabIndex = 36;
            this.RxFreqTextBox.TextChanged += new System.EventHandler(this.RxFreqTextBox_TextChanged);
            this.RxFreqTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RxFreqTextBox_KeyDown);
            this.RxFreqTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RxFreqTextBox_KeyPress);
            this.RxFreqTextBox.Leave += new System.EventHandler(this.RxFreqTextBox_Leave);
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Location = new System.Drawing.Point(6, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(161, 26);
            this.label8.TabIndex = 32;
            this.label8.Text = "接收频率(MHz)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TalkAroundCheckBox
            // 
            this.TalkAroundCheckBox.AutoSize = true;
            this.TalkAroundCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TalkAroundCheckBox.Location = new System.Drawing.Point(1043, 467);
            this.TalkAroundCheckBox.Name = "TalkAroundCheckBox";
            this.TalkAroundCheckBox.Size = new System.Drawing.Size(50, 17);
            this.TalkAroundCheckBox.TabIndex = 63;
            this.TalkAroundCheckBox.Text = "脱网";
            this.TalkAroundCheckBox.UseVisualStyleBackColor = true;
            this.TalkAroundCheckBox.CheckedChanged += new System.EventHandler(this.TalkAroundCheckBox_CheckedChanged);
            // 
            // ChnameTextBox
            // 
            this.ChnameTextBox.Location = new System.Drawing.Point(208, 38);
            this.ChnameTextBox.MaxLength = 8;
            this.ChnameTextBox.Multiline = true;
            this.ChnameTextBox.Name = "ChnameTextBox";
            this.ChnameTextBox.Size = new System.Drawing.Size(140, 26);
            this.ChnameTextBox.TabIndex = 51;
            this.ChnameTextBox.TextChanged += new System.EventHandler(this.ChnameTextBox_TextChanged);
            this.ChnameTextBox.Leave += new System.EventHandler(this.ChnameTextBox_Leave);
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.Location = new System.Drawing.Point(62, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 26);
            this.label9.TabIndex = 60;
            this.label9.Text = "信道别名";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ModeComboBox
            // 
            this.ModeComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModeComboBox.FormattingEnabled = true;
            this.ModeComboBox.ItemHeight = 20;
            this.ModeComboBox.Location = new System.Drawing.Point(1043, 258);
            this.ModeComboBox.Name = "ModeComboBox";
            this.ModeComboBox.Size = new System.Drawing.Size(140, 26);
            this.ModeComboBox.TabIndex = 58;
            this.ModeComboBox.Visible = false;
            this.ModeComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ModeComboBox_DrawItem);
            this.ModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ModeComboBox_SelectedIndexChanged);
            this.ModeComboBox.SelectionChangeCommitted += new System.EventHandler(this.ModeComboBox_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(946, 261);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 55;
            this.label5.Text = "信道工作模式";
            this.label5.Visible = false;
            // 
            // ScanlistcomboBox
            // 
            this.ScanlistcomboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ScanlistcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScanlistcomboBox.FormattingEnabled = true;
            this.ScanlistcomboBox.ItemHeight = 20;
            this.ScanlistcomboBox.Location = new System.Drawing.Point(208, 70);
            this.ScanlistcomboBox.Name = "ScanlistcomboBox";
            this.ScanlistcomboBox.Size = new System.Drawing.Size(140, 26);
            this.ScanlistcomboBox.TabIndex = 53;
            this.ScanlistcomboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ScanlistcomboBox_DrawItem);
            this.ScanlistcomboBox.SelectedIndexChanged += new System.EventHandler(this.ScanlistcomboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(62, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 26);
            this.label3.TabIndex = 52;
            this.label3.Text = "扫描列表";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(425, 209);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 25);
            this.button1.TabIndex = 73;
            this.button1.Text = "->";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("等线", 10F);
            this.textBox2.Location = new System.Drawing.Point(407, 179);
            this.textBox2.MaxLength = 8;
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(90, 24);
            this.textBox2.TabIndex = 76;
            this.textBox2.Text = "0.000000";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            this.textBox2.Leave += new System.EventHandler(this.textBox2_Leave);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(396, 153);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 13);
            this.label15.TabIndex = 75;
            this.label15.Text = "偏移(MHz)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(951, 173);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 13);
            this.label16.TabIndex = 83;
            this.label16.Text = "接听条件";
            this.label16.Visible = false;
            // 
            // comboBox2
            // 
            this.comboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.ItemHeight = 20;
            this.comboBox2.Items.AddRange(new object[] {
            "始终呼叫",
            "接听标准"});
            this.comboBox2.Location = new System.Drawing.Point(1043, 167);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(140, 26);
            this.comboBox2.TabIndex = 82;
            this.comboBox2.Visible = false;
            this.comboBox2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox2_DrawItem);
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(918, 296);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(103, 13);
            this.label18.TabIndex = 85;
            this.label18.Text = "模拟语音增强等级";
            this.label18.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ItemHeight = 20;
            this.comboBox1.Items.AddRange(new object[] {
            "关闭",
            "1:1",
            "1:2",
            "1:3",
            "1:4"});
            this.comboBox1.Location = new System.Drawing.Point(1043, 296);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(140, 26);
            this.comboBox1.TabIndex = 84;
            this.comboBox1.Visible = false;
            this.comboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox1_DrawItem);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button2.Location = new System.Drawing.Point(887, 91);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(17, 16);
            this.button2.TabIndex = 86;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(416, 518);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(87, 25);
            this.button6.TabIndex = 90;
            this.button6.Text = "->|";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(322, 518);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(87, 25);
            this.button5.TabIndex = 89;
            this.button5.Text = "->>";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(227, 518);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(87, 25);
            this.button4.TabIndex = 88;
            this.button4.Text = "<<-";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(133, 518);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(87, 25);
            this.button3.TabIndex = 87;
            this.button3.Text = "|<-";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipTitle = "说明";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(814, 518);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(74, 17);
            this.checkBox1.TabIndex = 91;
            this.checkBox1.Text = "单独工作";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(814, 541);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(87, 25);
            this.button7.TabIndex = 95;
            this.button7.Text = "test";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // TxTailCheckBox
            // 
            this.TxTailCheckBox.AutoSize = true;
            this.TxTailCheckBox.Font = new System.Drawing.Font("等线", 9F);
            this.TxTailCheckBox.Location = new System.Drawing.Point(718, 70);
            this.TxTailCheckBox.Name = "TxTailCheckBox";
            this.TxTailCheckBox.Size = new System.Drawing.Size(74, 17);
            this.TxTailCheckBox.TabIndex = 98;
            this.TxTailCheckBox.Text = "尾音消除";
            this.TxTailCheckBox.UseVisualStyleBackColor = true;
            this.TxTailCheckBox.CheckedChanged += new System.EventHandler(this.TxTailCheckBox_CheckedChanged);
            // 
            // TailPhaseComboBox
            // 
            this.TailPhaseComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TailPhaseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TailPhaseComboBox.FormattingEnabled = true;
            this.TailPhaseComboBox.ItemHeight = 20;
            this.TailPhaseComboBox.Location = new System.Drawing.Point(719, 94);
            this.TailPhaseComboBox.Name = "TailPhaseComboBox";
            this.TailPhaseComboBox.Size = new System.Drawing.Size(140, 26);
            this.TailPhaseComboBox.TabIndex = 97;
            this.TailPhaseComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TailPhaseComboBox_DrawItem);
            this.TailPhaseComboBox.SelectionChangeCommitted += new System.EventHandler(this.TailPhaseComboBox_SelectionChangeCommitted);
            // 
            // label19
            // 
            this.label19.AutoEllipsis = true;
            this.label19.Location = new System.Drawing.Point(534, 94);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(180, 26);
            this.label19.TabIndex = 96;
            this.label19.Text = "亚音频尾音消除[度]";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxAuthortyCheckBox
            // 
            this.TxAuthortyCheckBox.AutoSize = true;
            this.TxAuthortyCheckBox.Location = new System.Drawing.Point(208, 130);
            this.TxAuthortyCheckBox.Name = "TxAuthortyCheckBox";
            this.TxAuthortyCheckBox.Size = new System.Drawing.Size(62, 17);
            this.TxAuthortyCheckBox.TabIndex = 71;
            this.TxAuthortyCheckBox.Text = "只接收";
            this.TxAuthortyCheckBox.UseVisualStyleBackColor = true;
            this.TxAuthortyCheckBox.CheckedChanged += new System.EventHandler(this.TxAuthortyCheckBox_CheckedChanged);
            // 
            // DMRAnaChannelInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 573);
            this.Controls.Add(this.TxAuthortyCheckBox);
            this.Controls.Add(this.TxTailCheckBox);
            this.Controls.Add(this.TailPhaseComboBox);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.AutoScanCheckBox);
            this.Controls.Add(this.VoxCheckBox);
            this.Controls.Add(this.delChannelButton);
            this.Controls.Add(this.IntervalComboBox);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.AddChannelButton);
            this.Controls.Add(this.TxGroupBox);
            this.Controls.Add(this.RxGroupBox);
            this.Controls.Add(this.TalkAroundCheckBox);
            this.Controls.Add(this.ChnameTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ModeComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ScanlistcomboBox);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DMRAnaChannelInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模拟信道";
            this.Activated += new System.EventHandler(this.DMRAnaChannelInfo_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DMRAnaChannelInfo_FormClosing);
            this.Load += new System.EventHandler(this.DMRAnaChannelInfo_Load);
            this.Leave += new System.EventHandler(this.DMRAnaChannelInfo_Leave);
            this.TxGroupBox.ResumeLayout(false);
            this.TxGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TOTResetNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TOTTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TOTRekeyDelayNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreTOTTimeNumericUpDown)).EndInit();
            this.RxGroupBox.ResumeLayout(false);
            this.RxGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox AutoScanCheckBox;
        private System.Windows.Forms.CheckBox VoxCheckBox;
        private System.Windows.Forms.Button delChannelButton;
        private System.Windows.Forms.ComboBox IntervalComboBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox TxGroupBox;
        private System.Windows.Forms.NumericUpDown TOTResetNumericUpDown;
        private System.Windows.Forms.NumericUpDown TOTRekeyDelayNumericUpDown;
        private System.Windows.Forms.NumericUpDown PreTOTTimeNumericUpDown;
        private System.Windows.Forms.NumericUpDown TOTTimeNumericUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox PoliteComboBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox TxFreqTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox PowerlevelComboBox;
        private System.Windows.Forms.GroupBox RxGroupBox;
        private System.Windows.Forms.TextBox RxFreqTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox TalkAroundCheckBox;
        private System.Windows.Forms.TextBox ChnameTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox ModeComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox ScanlistcomboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox RxAnaSignalTypeComboBox;
        private System.Windows.Forms.ComboBox RxAnaSignalNumComboBox;
        private System.Windows.Forms.ComboBox TxAnaSignalNumComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox TxAnaSignalTypeComboBox;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.Button AddChannelButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.CheckBox TxAuthortyCheckBox;
        private System.Windows.Forms.CheckBox TxTailCheckBox;
        private System.Windows.Forms.ComboBox TailPhaseComboBox;
        private System.Windows.Forms.Label label19;
    }
}
