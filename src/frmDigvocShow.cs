using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// DMR Basic Settings (FrmMain.frm9): the radio's own ID (sysSet.RadioID) and the
    /// auto-increment switch (WriteData.addnumflag).
    /// </summary>
    public partial class frmDigvocShow : Form
    {
        public frmDigvocShow()
        {
            InitializeComponent();
        }

        private void frmDigvocShow_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                this.Text = "DMR Basic Settings";
                label1.Text = "Radio ID";
                AddNumCheckBox.Text = "Raise the ID by one after each write";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Основные настройки DMR";
                label1.Text = "ID радиостанции";
                AddNumCheckBox.Text = "Увеличивать ID на 1 после записи";
            }
        }

        // Also VisibleChanged: Mono does not always raise Activated for an MDI child shown again.
        private void frmDigvocShow_Activated(object sender, EventArgs e)
        {
            IDTextBox.Text = WriteData.sysSet.RadioID.ToString();
            AddNumCheckBox.Checked = (WriteData.addnumflag == 1);
        }

        /// <summary>
        /// FrmMain.addid: after a successful write with addnumflag 1.
        /// </summary>
        public void AddID()
        {
            WriteData.sysSet.RadioID++;
        }

        /// <summary>
        /// A radio ID must pass FrmMain.PCJudgeCallNumberEn as an individual number (type 1).
        /// </summary>
        private static bool IDAccepted(string text)
        {
            uint id;
            // PCJudgeCallNumberEn throws on text that is not a number.
            return uint.TryParse(text, out id) && FrmMain.PCJudgeCallNumberEn(1, text);
        }

        private void IDTextBox_TextChanged(object sender, EventArgs e)
        {
            // An accepted ID is kept at once, so a write or a reload on Activated loses no edit.
            if (IDAccepted(IDTextBox.Text))
            {
                WriteData.sysSet.RadioID = Convert.ToUInt32(IDTextBox.Text);
            }
        }

        private void IDTextBox_Leave(object sender, EventArgs e)
        {
            // The stored ID, even one the check refuses, is not refused again when left unchanged.
            if (IDAccepted(IDTextBox.Text) || IDTextBox.Text == WriteData.sysSet.RadioID.ToString())
            {
                return;
            }
            if (WriteData.language == "English")
            {
                FrmMain.MessageBox_show("The radio ID is invalid", "Error");
            }
            else if (WriteData.language == "Russian")
            {
                FrmMain.MessageBox_show("Неверный ID радиостанции", "Ошибка");
            }
            else
            {
                FrmMain.MessageBox_show("电台ID无效", "错误");
            }
            IDTextBox.Text = WriteData.sysSet.RadioID.ToString();
        }

        private void AddNumCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.addnumflag = AddNumCheckBox.Checked ? 1 : 0;
        }

        private void frmDigvocShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
}
