namespace IntercomProgramSoft
{
    partial class MixedChannelEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button2 = new System.Windows.Forms.Button();
            this.ChnameTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ScanlistcomboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxAuthortyCheckBox = new System.Windows.Forms.CheckBox();
            this.DigCCIndexComboBox = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.DigSlotComboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.AutoScanCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.RxFreqTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.PoliteComboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TxFreqTextBox = new System.Windows.Forms.TextBox();
            this.PowerlevelComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TOTResetNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TOTTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PreTOTTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TOTRekeyDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TxAnaSignalNumComboBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TxAnaSignalTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.RxAnaSignalTypeComboBox = new System.Windows.Forms.ComboBox();
            this.RxAnaSignalNumComboBox = new System.Windows.Forms.ComboBox();
            this.TxTailCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TailPhaseComboBox = new System.Windows.Forms.ComboBox();
            this.IntervalComboBox = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.RevGrpComboBox = new System.Windows.Forms.ComboBox();
            this.VoiceEncComboBox = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.EmergencyComboBox = new System.Windows.Forms.ComboBox();
            this.ResidComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.delChannelButton = new System.Windows.Forms.Button();
            this.AddChannelButton = new System.Windows.Forms.Button();
            this.P2PCallConfirmCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TOTResetNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TOTTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreTOTTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TOTRekeyDelayNumericUpDown)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button2.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(286, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(15, 15);
            this.button2.TabIndex = 71;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.Button2_MouseEnter);
            // 
            // ChnameTextBox
            // 
            this.ChnameTextBox.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChnameTextBox.Location = new System.Drawing.Point(148, 23);
            this.ChnameTextBox.MaxLength = 8;
            this.ChnameTextBox.Name = "ChnameTextBox";
            this.ChnameTextBox.Size = new System.Drawing.Size(121, 20);
            this.ChnameTextBox.TabIndex = 67;
            this.ChnameTextBox.TextChanged += new System.EventHandler(this.ChnameTextBox_TextChanged);
            this.ChnameTextBox.Leave += new System.EventHandler(this.ChnameTextBox_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(61, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 70;
            this.label9.Text = "信道别名";
            // 
            // ScanlistcomboBox
            // 
            this.ScanlistcomboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ScanlistcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScanlistcomboBox.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ScanlistcomboBox.FormattingEnabled = true;
            this.ScanlistcomboBox.ItemHeight = 16;
            this.ScanlistcomboBox.Location = new System.Drawing.Point(148, 64);
            this.ScanlistcomboBox.Name = "ScanlistcomboBox";
            this.ScanlistcomboBox.Size = new System.Drawing.Size(121, 22);
            this.ScanlistcomboBox.TabIndex = 69;
            this.ScanlistcomboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ScanlistcomboBox_DrawItem);
            this.ScanlistcomboBox.SelectedIndexChanged += new System.EventHandler(this.ScanlistcomboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(61, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 68;
            this.label3.Text = "扫描列表";
            // 
            // TxAuthortyCheckBox
            // 
            this.TxAuthortyCheckBox.AutoSize = true;
            this.TxAuthortyCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TxAuthortyCheckBox.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxAuthortyCheckBox.Location = new System.Drawing.Point(62, 101);
            this.TxAuthortyCheckBox.Name = "TxAuthortyCheckBox";
            this.TxAuthortyCheckBox.Size = new System.Drawing.Size(62, 17);
            this.TxAuthortyCheckBox.TabIndex = 72;
            this.TxAuthortyCheckBox.Text = "只接收";
            this.TxAuthortyCheckBox.UseVisualStyleBackColor = true;
            this.TxAuthortyCheckBox.CheckedChanged += new System.EventHandler(this.TxAuthortyCheckBox_CheckedChanged);
            // 
            // DigCCIndexComboBox
            // 
            this.DigCCIndexComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.DigCCIndexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigCCIndexComboBox.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DigCCIndexComboBox.FormattingEnabled = true;
            this.DigCCIndexComboBox.ItemHeight = 16;
            this.DigCCIndexComboBox.Location = new System.Drawing.Point(541, 60);
            this.DigCCIndexComboBox.Name = "DigCCIndexComboBox";
            this.DigCCIndexComboBox.Size = new System.Drawing.Size(121, 22);
            this.DigCCIndexComboBox.TabIndex = 76;
            this.DigCCIndexComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DigCCIndexComboBox_DrawItem);
            this.DigCCIndexComboBox.SelectedIndexChanged += new System.EventHandler(this.DigCCIndexComboBox_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(500, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 75;
            this.label16.Text = "色码";
            // 
            // DigSlotComboBox
            // 
            this.DigSlotComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.DigSlotComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigSlotComboBox.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DigSlotComboBox.FormattingEnabled = true;
            this.DigSlotComboBox.ItemHeight = 16;
            this.DigSlotComboBox.Items.AddRange(new object[] {
            "1",
            "2"});
            this.DigSlotComboBox.Location = new System.Drawing.Point(541, 18);
            this.DigSlotComboBox.Name = "DigSlotComboBox";
            this.DigSlotComboBox.Size = new System.Drawing.Size(121, 22);
            this.DigSlotComboBox.TabIndex = 74;
            this.DigSlotComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DigSlotComboBox_DrawItem);
            this.DigSlotComboBox.SelectedIndexChanged += new System.EventHandler(this.DigSlotComboBox_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(500, 23);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 73;
            this.label19.Text = "时隙";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.Location = new System.Drawing.Point(529, 101);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(122, 17);
            this.checkBox1.TabIndex = 78;
            this.checkBox1.Text = "双倍容量直通模式";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // AutoScanCheckBox
            // 
            this.AutoScanCheckBox.AutoSize = true;
            this.AutoScanCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AutoScanCheckBox.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AutoScanCheckBox.Location = new System.Drawing.Point(577, 125);
            this.AutoScanCheckBox.Name = "AutoScanCheckBox";
            this.AutoScanCheckBox.Size = new System.Drawing.Size(74, 17);
            this.AutoScanCheckBox.TabIndex = 77;
            this.AutoScanCheckBox.Text = "自动扫描";
            this.AutoScanCheckBox.UseVisualStyleBackColor = true;
            this.AutoScanCheckBox.CheckedChanged += new System.EventHandler(this.AutoScanCheckBox_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.RxFreqTextBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(440, 148);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 87);
            this.groupBox1.TabIndex = 79;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "接收";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(48, 54);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 13);
            this.label23.TabIndex = 87;
            this.label23.Text = "偏移(MHz)：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(231, 49);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(35, 23);
            this.button1.TabIndex = 86;
            this.button1.Text = "->";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(145, 51);
            this.textBox1.MaxLength = 8;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(70, 20);
            this.textBox1.TabIndex = 85;
            this.textBox1.Text = "0.000000";
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // RxFreqTextBox
            // 
            this.RxFreqTextBox.Location = new System.Drawing.Point(143, 20);
            this.RxFreqTextBox.MaxLength = 10;
            this.RxFreqTextBox.Name = "RxFreqTextBox";
            this.RxFreqTextBox.Size = new System.Drawing.Size(121, 20);
            this.RxFreqTextBox.TabIndex = 84;
            this.RxFreqTextBox.TextChanged += new System.EventHandler(this.RxFreqTextBox_TextChanged);
            this.RxFreqTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RxFreqTextBox_KeyPress);
            this.RxFreqTextBox.Leave += new System.EventHandler(this.RxFreqTextBox_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 13);
            this.label8.TabIndex = 83;
            this.label8.Text = "接收频率(MHz)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.PoliteComboBox);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.TxFreqTextBox);
            this.groupBox2.Controls.Add(this.PowerlevelComboBox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.TOTResetNumericUpDown);
            this.groupBox2.Controls.Add(this.TOTTimeNumericUpDown);
            this.groupBox2.Controls.Add(this.PreTOTTimeNumericUpDown);
            this.groupBox2.Controls.Add(this.TOTRekeyDelayNumericUpDown);
            this.groupBox2.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(440, 241);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(290, 298);
            this.groupBox2.TabIndex = 80;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "发射";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(32, 142);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(87, 13);
            this.label11.TabIndex = 46;
            this.label11.Text = "超时定时器[秒]";
            // 
            // PoliteComboBox
            // 
            this.PoliteComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.PoliteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PoliteComboBox.FormattingEnabled = true;
            this.PoliteComboBox.ItemHeight = 16;
            this.PoliteComboBox.Location = new System.Drawing.Point(145, 98);
            this.PoliteComboBox.Name = "PoliteComboBox";
            this.PoliteComboBox.Size = new System.Drawing.Size(121, 22);
            this.PoliteComboBox.TabIndex = 42;
            this.PoliteComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.PoliteComboBox_DrawItem);
            this.PoliteComboBox.SelectedIndexChanged += new System.EventHandler(this.PoliteComboBox_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 182);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(111, 13);
            this.label10.TabIndex = 47;
            this.label10.Text = "超时预告警时间[秒]";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(54, 105);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(55, 13);
            this.label21.TabIndex = 40;
            this.label21.Text = "发射权限";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 221);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 13);
            this.label6.TabIndex = 48;
            this.label6.Text = "超时再按键时间[秒]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 258);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "超时复位时间[秒]";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "发射功率";
            // 
            // TxFreqTextBox
            // 
            this.TxFreqTextBox.Location = new System.Drawing.Point(145, 25);
            this.TxFreqTextBox.MaxLength = 10;
            this.TxFreqTextBox.Name = "TxFreqTextBox";
            this.TxFreqTextBox.Size = new System.Drawing.Size(121, 20);
            this.TxFreqTextBox.TabIndex = 45;
            this.TxFreqTextBox.TextChanged += new System.EventHandler(this.TxFreqTextBox_TextChanged);
            this.TxFreqTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxFreqTextBox_KeyPress);
            this.TxFreqTextBox.Leave += new System.EventHandler(this.TxFreqTextBox_Leave);
            // 
            // PowerlevelComboBox
            // 
            this.PowerlevelComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.PowerlevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PowerlevelComboBox.FormattingEnabled = true;
            this.PowerlevelComboBox.ItemHeight = 16;
            this.PowerlevelComboBox.Location = new System.Drawing.Point(145, 60);
            this.PowerlevelComboBox.Name = "PowerlevelComboBox";
            this.PowerlevelComboBox.Size = new System.Drawing.Size(121, 22);
            this.PowerlevelComboBox.TabIndex = 43;
            this.PowerlevelComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.PowerlevelComboBox_DrawItem);
            this.PowerlevelComboBox.SelectedIndexChanged += new System.EventHandler(this.PowerlevelComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 44;
            this.label7.Text = "发射频率(MHz)";
            // 
            // TOTResetNumericUpDown
            // 
            this.TOTResetNumericUpDown.Location = new System.Drawing.Point(144, 254);
            this.TOTResetNumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.TOTResetNumericUpDown.Name = "TOTResetNumericUpDown";
            this.TOTResetNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.TOTResetNumericUpDown.TabIndex = 53;
            this.TOTResetNumericUpDown.ValueChanged += new System.EventHandler(this.TOTResetNumericUpDown_ValueChanged);
            // 
            // TOTTimeNumericUpDown
            // 
            this.TOTTimeNumericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TOTTimeNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.TOTTimeNumericUpDown.Location = new System.Drawing.Point(145, 140);
            this.TOTTimeNumericUpDown.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.TOTTimeNumericUpDown.Name = "TOTTimeNumericUpDown";
            this.TOTTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.TOTTimeNumericUpDown.TabIndex = 50;
            this.TOTTimeNumericUpDown.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.TOTTimeNumericUpDown.ValueChanged += new System.EventHandler(this.TOTTimeNumericUpDown_ValueChanged);
            // 
            // PreTOTTimeNumericUpDown
            // 
            this.PreTOTTimeNumericUpDown.Location = new System.Drawing.Point(144, 177);
            this.PreTOTTimeNumericUpDown.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.PreTOTTimeNumericUpDown.Name = "PreTOTTimeNumericUpDown";
            this.PreTOTTimeNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.PreTOTTimeNumericUpDown.TabIndex = 51;
            this.PreTOTTimeNumericUpDown.ValueChanged += new System.EventHandler(this.PreTOTTimeNumericUpDown_ValueChanged);
            // 
            // TOTRekeyDelayNumericUpDown
            // 
            this.TOTRekeyDelayNumericUpDown.Location = new System.Drawing.Point(144, 216);
            this.TOTRekeyDelayNumericUpDown.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.TOTRekeyDelayNumericUpDown.Name = "TOTRekeyDelayNumericUpDown";
            this.TOTRekeyDelayNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.TOTRekeyDelayNumericUpDown.TabIndex = 52;
            this.TOTRekeyDelayNumericUpDown.ValueChanged += new System.EventHandler(this.TOTRekeyDelayNumericUpDown_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.TxAnaSignalNumComboBox);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.TxAnaSignalTypeComboBox);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.RxAnaSignalTypeComboBox);
            this.groupBox3.Controls.Add(this.RxAnaSignalNumComboBox);
            this.groupBox3.Controls.Add(this.TxTailCheckBox);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.TailPhaseComboBox);
            this.groupBox3.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(45, 273);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(290, 266);
            this.groupBox3.TabIndex = 81;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "模拟";
            // 
            // TxAnaSignalNumComboBox
            // 
            this.TxAnaSignalNumComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TxAnaSignalNumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TxAnaSignalNumComboBox.FormattingEnabled = true;
            this.TxAnaSignalNumComboBox.ItemHeight = 16;
            this.TxAnaSignalNumComboBox.Location = new System.Drawing.Point(145, 216);
            this.TxAnaSignalNumComboBox.Name = "TxAnaSignalNumComboBox";
            this.TxAnaSignalNumComboBox.Size = new System.Drawing.Size(121, 22);
            this.TxAnaSignalNumComboBox.TabIndex = 84;
            this.TxAnaSignalNumComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TxAnaSignalNumComboBox_DrawItem);
            this.TxAnaSignalNumComboBox.SelectedIndexChanged += new System.EventHandler(this.TxAnaSignalNumComboBox_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(52, 222);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 83;
            this.label15.Text = "发射亚音频";
            // 
            // TxAnaSignalTypeComboBox
            // 
            this.TxAnaSignalTypeComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TxAnaSignalTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TxAnaSignalTypeComboBox.FormattingEnabled = true;
            this.TxAnaSignalTypeComboBox.ItemHeight = 16;
            this.TxAnaSignalTypeComboBox.Location = new System.Drawing.Point(145, 175);
            this.TxAnaSignalTypeComboBox.Name = "TxAnaSignalTypeComboBox";
            this.TxAnaSignalTypeComboBox.Size = new System.Drawing.Size(121, 22);
            this.TxAnaSignalTypeComboBox.TabIndex = 82;
            this.TxAnaSignalTypeComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TxAnaSignalTypeComboBox_DrawItem);
            this.TxAnaSignalTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.TxAnaSignalTypeComboBox_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(29, 179);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(91, 13);
            this.label22.TabIndex = 81;
            this.label22.Text = "发射亚音频类型";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(42, 136);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 79;
            this.label13.Text = "接收亚音频";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(29, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 13);
            this.label14.TabIndex = 77;
            this.label14.Text = "接收亚音频类型";
            // 
            // RxAnaSignalTypeComboBox
            // 
            this.RxAnaSignalTypeComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.RxAnaSignalTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RxAnaSignalTypeComboBox.FormattingEnabled = true;
            this.RxAnaSignalTypeComboBox.ItemHeight = 16;
            this.RxAnaSignalTypeComboBox.Location = new System.Drawing.Point(145, 89);
            this.RxAnaSignalTypeComboBox.Name = "RxAnaSignalTypeComboBox";
            this.RxAnaSignalTypeComboBox.Size = new System.Drawing.Size(121, 22);
            this.RxAnaSignalTypeComboBox.TabIndex = 78;
            this.RxAnaSignalTypeComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.RxAnaSignalTypeComboBox_DrawItem);
            this.RxAnaSignalTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.RxAnaSignalTypeComboBox_SelectedIndexChanged);
            // 
            // RxAnaSignalNumComboBox
            // 
            this.RxAnaSignalNumComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.RxAnaSignalNumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RxAnaSignalNumComboBox.FormattingEnabled = true;
            this.RxAnaSignalNumComboBox.ItemHeight = 16;
            this.RxAnaSignalNumComboBox.Location = new System.Drawing.Point(145, 133);
            this.RxAnaSignalNumComboBox.Name = "RxAnaSignalNumComboBox";
            this.RxAnaSignalNumComboBox.Size = new System.Drawing.Size(121, 22);
            this.RxAnaSignalNumComboBox.TabIndex = 80;
            this.RxAnaSignalNumComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.RxAnaSignalNumComboBox_DrawItem);
            this.RxAnaSignalNumComboBox.SelectedIndexChanged += new System.EventHandler(this.RxAnaSignalNumComboBox_SelectedIndexChanged);
            // 
            // TxTailCheckBox
            // 
            this.TxTailCheckBox.AutoSize = true;
            this.TxTailCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TxTailCheckBox.Location = new System.Drawing.Point(44, 61);
            this.TxTailCheckBox.Name = "TxTailCheckBox";
            this.TxTailCheckBox.Size = new System.Drawing.Size(74, 17);
            this.TxTailCheckBox.TabIndex = 76;
            this.TxTailCheckBox.Text = "尾音消除";
            this.TxTailCheckBox.UseVisualStyleBackColor = true;
            this.TxTailCheckBox.CheckedChanged += new System.EventHandler(this.TxTailCheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 13);
            this.label5.TabIndex = 72;
            this.label5.Text = "亚音频尾音消除（度）";
            // 
            // TailPhaseComboBox
            // 
            this.TailPhaseComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TailPhaseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TailPhaseComboBox.FormattingEnabled = true;
            this.TailPhaseComboBox.ItemHeight = 16;
            this.TailPhaseComboBox.Location = new System.Drawing.Point(145, 28);
            this.TailPhaseComboBox.Name = "TailPhaseComboBox";
            this.TailPhaseComboBox.Size = new System.Drawing.Size(121, 22);
            this.TailPhaseComboBox.TabIndex = 73;
            this.TailPhaseComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TailPhaseComboBox_DrawItem);
            this.TailPhaseComboBox.SelectedIndexChanged += new System.EventHandler(this.TailPhaseComboBox_SelectedIndexChanged);
            // 
            // IntervalComboBox
            // 
            this.IntervalComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.IntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IntervalComboBox.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IntervalComboBox.FormattingEnabled = true;
            this.IntervalComboBox.ItemHeight = 16;
            this.IntervalComboBox.Location = new System.Drawing.Point(385, 95);
            this.IntervalComboBox.Name = "IntervalComboBox";
            this.IntervalComboBox.Size = new System.Drawing.Size(121, 22);
            this.IntervalComboBox.TabIndex = 75;
            this.IntervalComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.IntervalComboBox_DrawItem);
            this.IntervalComboBox.SelectedIndexChanged += new System.EventHandler(this.IntervalComboBox_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(274, 98);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 13);
            this.label17.TabIndex = 74;
            this.label17.Text = "信道间隔（KHz）";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.RevGrpComboBox);
            this.groupBox4.Controls.Add(this.VoiceEncComboBox);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.EmergencyComboBox);
            this.groupBox4.Controls.Add(this.ResidComboBox);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(45, 123);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(290, 144);
            this.groupBox4.TabIndex = 82;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "数字";
            // 
            // RevGrpComboBox
            // 
            this.RevGrpComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.RevGrpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RevGrpComboBox.FormattingEnabled = true;
            this.RevGrpComboBox.ItemHeight = 16;
            this.RevGrpComboBox.Location = new System.Drawing.Point(145, 20);
            this.RevGrpComboBox.Name = "RevGrpComboBox";
            this.RevGrpComboBox.Size = new System.Drawing.Size(121, 22);
            this.RevGrpComboBox.TabIndex = 25;
            this.RevGrpComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.RevGrpComboBox_DrawItem);
            this.RevGrpComboBox.SelectedIndexChanged += new System.EventHandler(this.RevGrpComboBox_SelectedIndexChanged);
            // 
            // VoiceEncComboBox
            // 
            this.VoiceEncComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.VoiceEncComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VoiceEncComboBox.FormattingEnabled = true;
            this.VoiceEncComboBox.ItemHeight = 16;
            this.VoiceEncComboBox.Location = new System.Drawing.Point(145, 82);
            this.VoiceEncComboBox.Name = "VoiceEncComboBox";
            this.VoiceEncComboBox.Size = new System.Drawing.Size(121, 22);
            this.VoiceEncComboBox.TabIndex = 54;
            this.VoiceEncComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.VoiceEncComboBox_DrawItem);
            this.VoiceEncComboBox.SelectedIndexChanged += new System.EventHandler(this.VoiceEncComboBox_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(27, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 13);
            this.label20.TabIndex = 24;
            this.label20.Text = "接收组列表";
            // 
            // EmergencyComboBox
            // 
            this.EmergencyComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.EmergencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EmergencyComboBox.FormattingEnabled = true;
            this.EmergencyComboBox.ItemHeight = 16;
            this.EmergencyComboBox.Location = new System.Drawing.Point(145, 113);
            this.EmergencyComboBox.Name = "EmergencyComboBox";
            this.EmergencyComboBox.Size = new System.Drawing.Size(121, 22);
            this.EmergencyComboBox.TabIndex = 56;
            this.EmergencyComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.EmergencyComboBox_DrawItem);
            this.EmergencyComboBox.SelectedIndexChanged += new System.EventHandler(this.EmergencyComboBox_SelectedIndexChanged);
            // 
            // ResidComboBox
            // 
            this.ResidComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ResidComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResidComboBox.FormattingEnabled = true;
            this.ResidComboBox.ItemHeight = 16;
            this.ResidComboBox.Location = new System.Drawing.Point(145, 51);
            this.ResidComboBox.Name = "ResidComboBox";
            this.ResidComboBox.Size = new System.Drawing.Size(121, 22);
            this.ResidComboBox.TabIndex = 39;
            this.ResidComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ResidComboBox_DrawItem);
            this.ResidComboBox.SelectedIndexChanged += new System.EventHandler(this.ResidComboBox_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(27, 116);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 55;
            this.label12.Text = "紧急报警系统";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(27, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 13);
            this.label18.TabIndex = 38;
            this.label18.Text = "发射默认联系人";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 53;
            this.label2.Text = "语音加密";
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button6.Location = new System.Drawing.Point(350, 549);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 88;
            this.button6.Text = "->|";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button5.Location = new System.Drawing.Point(269, 549);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 87;
            this.button5.Text = "->>";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.Location = new System.Drawing.Point(188, 549);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 86;
            this.button4.Text = "<<-";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(107, 549);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 85;
            this.button3.Text = "|<-";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // delChannelButton
            // 
            this.delChannelButton.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.delChannelButton.Location = new System.Drawing.Point(556, 549);
            this.delChannelButton.Name = "delChannelButton";
            this.delChannelButton.Size = new System.Drawing.Size(75, 23);
            this.delChannelButton.TabIndex = 84;
            this.delChannelButton.Text = "删除";
            this.delChannelButton.UseVisualStyleBackColor = true;
            this.delChannelButton.Click += new System.EventHandler(this.delChannelButton_Click);
            // 
            // AddChannelButton
            // 
            this.AddChannelButton.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddChannelButton.Location = new System.Drawing.Point(475, 549);
            this.AddChannelButton.Name = "AddChannelButton";
            this.AddChannelButton.Size = new System.Drawing.Size(75, 23);
            this.AddChannelButton.TabIndex = 83;
            this.AddChannelButton.Text = "添加";
            this.AddChannelButton.UseVisualStyleBackColor = true;
            this.AddChannelButton.Click += new System.EventHandler(this.AddChannelButton_Click);
            // 
            // P2PCallConfirmCheckBox
            // 
            this.P2PCallConfirmCheckBox.AutoSize = true;
            this.P2PCallConfirmCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.P2PCallConfirmCheckBox.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.P2PCallConfirmCheckBox.Location = new System.Drawing.Point(188, 103);
            this.P2PCallConfirmCheckBox.Name = "P2PCallConfirmCheckBox";
            this.P2PCallConfirmCheckBox.Size = new System.Drawing.Size(74, 17);
            this.P2PCallConfirmCheckBox.TabIndex = 89;
            this.P2PCallConfirmCheckBox.Text = "个呼确认";
            this.P2PCallConfirmCheckBox.UseVisualStyleBackColor = true;
            this.P2PCallConfirmCheckBox.Visible = false;
            this.P2PCallConfirmCheckBox.CheckedChanged += new System.EventHandler(this.P2PCallConfirmCheckBox_CheckedChanged);
            // 
            // MixedChannelEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 584);
            this.Controls.Add(this.P2PCallConfirmCheckBox);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.delChannelButton);
            this.Controls.Add(this.AddChannelButton);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.IntervalComboBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.AutoScanCheckBox);
            this.Controls.Add(this.DigCCIndexComboBox);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.DigSlotComboBox);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.TxAuthortyCheckBox);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.ChnameTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ScanlistcomboBox);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MixedChannelEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数字优先";
            this.Activated += new System.EventHandler(this.MixedChannelEdit_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MixedChannelEdit_FormClosing);
            this.Load += new System.EventHandler(this.MixedChannelEdit_Load);
            this.Leave += new System.EventHandler(this.MixedChannelEdit_Leave);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TOTResetNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TOTTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreTOTTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TOTRekeyDelayNumericUpDown)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox ChnameTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox ScanlistcomboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox TxAuthortyCheckBox;
        private System.Windows.Forms.ComboBox DigCCIndexComboBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox DigSlotComboBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox AutoScanCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox RxFreqTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox RevGrpComboBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown TOTResetNumericUpDown;
        private System.Windows.Forms.NumericUpDown TOTTimeNumericUpDown;
        private System.Windows.Forms.NumericUpDown PreTOTTimeNumericUpDown;
        private System.Windows.Forms.NumericUpDown TOTRekeyDelayNumericUpDown;
        private System.Windows.Forms.ComboBox PoliteComboBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxFreqTextBox;
        private System.Windows.Forms.ComboBox PowerlevelComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox ResidComboBox;
        private System.Windows.Forms.ComboBox VoiceEncComboBox;
        private System.Windows.Forms.ComboBox EmergencyComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox TxTailCheckBox;
        private System.Windows.Forms.ComboBox IntervalComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox TailPhaseComboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox RxAnaSignalTypeComboBox;
        private System.Windows.Forms.ComboBox RxAnaSignalNumComboBox;
        private System.Windows.Forms.ComboBox TxAnaSignalNumComboBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox TxAnaSignalTypeComboBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button delChannelButton;
        private System.Windows.Forms.Button AddChannelButton;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox P2PCallConfirmCheckBox;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
