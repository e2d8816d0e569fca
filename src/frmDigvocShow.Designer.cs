namespace IntercomProgramSoft
{
    partial class frmDigvocShow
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
            this.label1 = new System.Windows.Forms.Label();
            this.IDTextBox = new System.Windows.Forms.TextBox();
            this.AddNumCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "电台ID";
            // 
            // IDTextBox
            // 
            this.IDTextBox.Location = new System.Drawing.Point(170, 30);
            this.IDTextBox.MaxLength = 8;
            this.IDTextBox.Name = "IDTextBox";
            this.IDTextBox.Size = new System.Drawing.Size(140, 20);
            this.IDTextBox.TabIndex = 1;
            this.IDTextBox.TextChanged += new System.EventHandler(this.IDTextBox_TextChanged);
            this.IDTextBox.Leave += new System.EventHandler(this.IDTextBox_Leave);
            // 
            // AddNumCheckBox
            // 
            this.AddNumCheckBox.AutoSize = true;
            this.AddNumCheckBox.Location = new System.Drawing.Point(30, 70);
            this.AddNumCheckBox.Name = "AddNumCheckBox";
            this.AddNumCheckBox.Size = new System.Drawing.Size(146, 17);
            this.AddNumCheckBox.TabIndex = 2;
            this.AddNumCheckBox.Text = "写频后ID自动加1";
            this.AddNumCheckBox.UseVisualStyleBackColor = true;
            this.AddNumCheckBox.CheckedChanged += new System.EventHandler(this.AddNumCheckBox_CheckedChanged);
            // 
            // frmDigvocShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.AddNumCheckBox);
            this.Controls.Add(this.IDTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDigvocShow";
            this.ShowIcon = false;
            this.Text = "DMR基本设置";
            this.Activated += new System.EventHandler(this.frmDigvocShow_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmDigvocShow_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDigvocShow_FormClosing);
            this.Load += new System.EventHandler(this.frmDigvocShow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox IDTextBox;
        private System.Windows.Forms.CheckBox AddNumCheckBox;
    }
}
