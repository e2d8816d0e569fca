namespace IntercomProgramSoft
{
    partial class frmWriteProgress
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
            this.PswCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PswTextBox = new System.Windows.Forms.TextBox();
            this.ShowPswCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.VoxNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.VoxNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PswCheckBox
            // 
            this.PswCheckBox.AutoSize = true;
            this.PswCheckBox.Location = new System.Drawing.Point(30, 30);
            this.PswCheckBox.Name = "PswCheckBox";
            this.PswCheckBox.Size = new System.Drawing.Size(74, 17);
            this.PswCheckBox.TabIndex = 0;
            this.PswCheckBox.Text = "编程密码";
            this.PswCheckBox.UseVisualStyleBackColor = true;
            this.PswCheckBox.CheckedChanged += new System.EventHandler(this.PswCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "密码";
            // 
            // PswTextBox
            // 
            this.PswTextBox.Location = new System.Drawing.Point(170, 65);
            this.PswTextBox.MaxLength = 10;
            this.PswTextBox.Name = "PswTextBox";
            this.PswTextBox.PasswordChar = '*';
            this.PswTextBox.Size = new System.Drawing.Size(140, 20);
            this.PswTextBox.TabIndex = 2;
            this.PswTextBox.TextChanged += new System.EventHandler(this.PswTextBox_TextChanged);
            this.PswTextBox.Leave += new System.EventHandler(this.PswTextBox_Leave);
            // 
            // ShowPswCheckBox
            // 
            this.ShowPswCheckBox.AutoSize = true;
            this.ShowPswCheckBox.Location = new System.Drawing.Point(170, 95);
            this.ShowPswCheckBox.Name = "ShowPswCheckBox";
            this.ShowPswCheckBox.Size = new System.Drawing.Size(74, 17);
            this.ShowPswCheckBox.TabIndex = 3;
            this.ShowPswCheckBox.Text = "密码显示";
            this.ShowPswCheckBox.UseVisualStyleBackColor = true;
            this.ShowPswCheckBox.CheckedChanged += new System.EventHandler(this.ShowPswCheckBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "声控等级";
            // 
            // VoxNumericUpDown
            // 
            this.VoxNumericUpDown.Location = new System.Drawing.Point(170, 132);
            this.VoxNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.VoxNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.VoxNumericUpDown.Name = "VoxNumericUpDown";
            this.VoxNumericUpDown.Size = new System.Drawing.Size(60, 20);
            this.VoxNumericUpDown.TabIndex = 5;
            this.VoxNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.VoxNumericUpDown.ValueChanged += new System.EventHandler(this.VoxNumericUpDown_ValueChanged);
            // 
            // frmWriteProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.VoxNumericUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ShowPswCheckBox);
            this.Controls.Add(this.PswTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PswCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWriteProgress";
            this.ShowIcon = false;
            this.Text = "设置";
            this.Activated += new System.EventHandler(this.frmWriteProgress_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmWriteProgress_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWriteProgress_FormClosing);
            this.Load += new System.EventHandler(this.frmWriteProgress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.VoxNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox PswCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox PswTextBox;
        private System.Windows.Forms.CheckBox ShowPswCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown VoxNumericUpDown;
    }
}
