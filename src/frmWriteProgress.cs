using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Settings (FrmMain.frm3): the programming password and the VOX level in WriteData.sysSet.
    /// </summary>
    public partial class frmWriteProgress : Form
    {
        public delegate void EventHandler();
        public event EventHandler pswplay;
        /// <summary>The password last shown or accepted; a refused entry brings it back.</summary>
        uint acceptedKey;

        public frmWriteProgress()
        {
            InitializeComponent();
        }

        private void frmWriteProgress_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                this.Text = "Settings";
                PswCheckBox.Text = "Programming password";
                ShowPswCheckBox.Text = "Show password";
                label1.Text = "Password";
                label2.Text = "VOX level";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Установки";
                PswCheckBox.Text = "Пароль программирования";
                ShowPswCheckBox.Text = "Показать пароль";
                label1.Text = "Пароль";
                label2.Text = "Уровень VOX";
            }
        }

        // Also VisibleChanged: Mono does not always raise Activated for an MDI child shown again.
        private void frmWriteProgress_Activated(object sender, EventArgs e)
        {
            ShowPassWord();
        }

        /// <summary>
        /// Shows sysSet in the boxes (after a file is opened or data is read: FrmMain.displayPSW).
        /// </summary>
        public void ShowPassWord()
        {
            PswCheckBox.Checked = (WriteData.sysSet.CPKey == 1);
            acceptedKey = WriteData.sysSet.CPWriteKey;
            PswTextBox.Text = acceptedKey.ToString();
            // A level outside 1..9 shows as the nearer end; FrmMain likewise stores a 0 read as 1.
            VoxNumericUpDown.Value = Math.Max((int)VoxNumericUpDown.Minimum, Math.Min((int)VoxNumericUpDown.Maximum, WriteData.sysSet.VoxLevel));
        }

        /// <summary>
        /// Writes the boxes into sysSet; called before each read and write and by FrmMain.pswadd.
        /// </summary>
        public void addindata_psw()
        {
            uint key;
            if (!uint.TryParse(PswTextBox.Text, out key))
            {
                if (WriteData.language == "English")
                {
                    FrmMain.MessageBox_show("The password must be a number", "Error");
                }
                else if (WriteData.language == "Russian")
                {
                    FrmMain.MessageBox_show("Пароль должен быть числом", "Ошибка");
                }
                else
                {
                    FrmMain.MessageBox_show("密码必须是数字", "错误");
                }
                // TextChanged puts the password shown back into sysSet.
                PswTextBox.Text = acceptedKey.ToString();
                return;
            }
            WriteData.sysSet.CPKey = (byte)(PswCheckBox.Checked ? 1 : 0);
            WriteData.sysSet.CPWriteKey = acceptedKey = key;
            WriteData.sysSet.VoxLevel = (byte)VoxNumericUpDown.Value;
        }

        private void PswCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteData.sysSet.CPKey = (byte)(PswCheckBox.Checked ? 1 : 0);
        }

        private void PswTextBox_TextChanged(object sender, EventArgs e)
        {
            // Each number typed is kept at once, so a reload on Activated loses no edit; other
            // text waits for Leave or addindata_psw to refuse it.
            uint key;
            if (uint.TryParse(PswTextBox.Text, out key))
            {
                WriteData.sysSet.CPWriteKey = key;
            }
        }

        private void PswTextBox_Leave(object sender, EventArgs e)
        {
            addindata_psw();
        }

        private void VoxNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            WriteData.sysSet.VoxLevel = (byte)VoxNumericUpDown.Value;
        }

        private void ShowPswCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PswTextBox.PasswordChar = ShowPswCheckBox.Checked ? '\0' : '*';
            // As Form12's show-password box: FrmMain.psw3 shows the form again.
            this.pswplay();
        }

        private void frmWriteProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
}
