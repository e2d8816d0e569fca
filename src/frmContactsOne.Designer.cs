namespace IntercomProgramSoft
{
    partial class frmContactsOne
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
            this.ContactDataGridView = new System.Windows.Forms.DataGridView();
            this.NumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TypeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.IDTextBox = new System.Windows.Forms.TextBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.EditButton = new System.Windows.Forms.Button();
            this.DelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ContactDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ContactDataGridView
            // 
            this.ContactDataGridView.AllowUserToAddRows = false;
            this.ContactDataGridView.AllowUserToDeleteRows = false;
            this.ContactDataGridView.AllowUserToResizeRows = false;
            this.ContactDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ContactDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumColumn,
            this.NameColumn,
            this.TypeColumn,
            this.IDColumn});
            this.ContactDataGridView.Location = new System.Drawing.Point(15, 15);
            this.ContactDataGridView.MultiSelect = false;
            this.ContactDataGridView.Name = "ContactDataGridView";
            this.ContactDataGridView.ReadOnly = true;
            this.ContactDataGridView.RowHeadersVisible = false;
            this.ContactDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ContactDataGridView.Size = new System.Drawing.Size(430, 300);
            this.ContactDataGridView.TabIndex = 0;
            this.ContactDataGridView.SelectionChanged += new System.EventHandler(this.ContactDataGridView_SelectionChanged);
            // 
            // NumColumn
            // 
            this.NumColumn.HeaderText = "序号";
            this.NumColumn.Name = "NumColumn";
            this.NumColumn.ReadOnly = true;
            this.NumColumn.Width = 50;
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "名称";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Width = 120;
            // 
            // TypeColumn
            // 
            this.TypeColumn.HeaderText = "呼叫类型";
            this.TypeColumn.Name = "TypeColumn";
            this.TypeColumn.ReadOnly = true;
            this.TypeColumn.Width = 140;
            // 
            // IDColumn
            // 
            this.IDColumn.HeaderText = "呼叫ID";
            this.IDColumn.Name = "IDColumn";
            this.IDColumn.ReadOnly = true;
            this.IDColumn.Width = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 333);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "名称";
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(120, 330);
            this.NameTextBox.MaxLength = 8;
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(150, 20);
            this.NameTextBox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 363);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "呼叫类型";
            // 
            // TypeComboBox
            // 
            this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeComboBox.Location = new System.Drawing.Point(120, 360);
            this.TypeComboBox.Name = "TypeComboBox";
            this.TypeComboBox.Size = new System.Drawing.Size(150, 21);
            this.TypeComboBox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 393);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "呼叫ID";
            // 
            // IDTextBox
            // 
            this.IDTextBox.Location = new System.Drawing.Point(120, 390);
            this.IDTextBox.MaxLength = 8;
            this.IDTextBox.Name = "IDTextBox";
            this.IDTextBox.Size = new System.Drawing.Size(150, 20);
            this.IDTextBox.TabIndex = 6;
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(300, 328);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(110, 25);
            this.AddButton.TabIndex = 7;
            this.AddButton.Text = "添加";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(300, 358);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(110, 25);
            this.EditButton.TabIndex = 8;
            this.EditButton.Text = "修改";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // DelButton
            // 
            this.DelButton.Location = new System.Drawing.Point(300, 388);
            this.DelButton.Name = "DelButton";
            this.DelButton.Size = new System.Drawing.Size(110, 25);
            this.DelButton.TabIndex = 9;
            this.DelButton.Text = "删除";
            this.DelButton.UseVisualStyleBackColor = true;
            this.DelButton.Click += new System.EventHandler(this.DelButton_Click);
            // 
            // frmContactsOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 430);
            this.Controls.Add(this.DelButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.IDTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TypeComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ContactDataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContactsOne";
            this.ShowIcon = false;
            this.Text = "联系人";
            this.Activated += new System.EventHandler(this.frmContactsOne_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmContactsOne_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmContactsOne_FormClosing);
            this.Load += new System.EventHandler(this.frmContactsOne_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ContactDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView ContactDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox TypeComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox IDTextBox;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.Button DelButton;
    }
}
