using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// The password prompt FrmMain shows when the radio answers a connect with FF 01. OK puts
    /// the typed number into WriteData.pcConnectReq.readKey (where sysSet.CPWriteKey goes
    /// otherwise); FrmMain then sends the connect again.
    /// </summary>
    public partial class InputPassWord : Form
    {
        public InputPassWord()
        {
            InitializeComponent();
        }

        private void InputPassWord_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            this.textBox1.Text = "";
            if (WriteData.language == "English")
            {
                this.Text = "Password";
                this.label1.Text = "The radio is password protected. Please enter the password:";
                this.button1.Text = "OK";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Пароль";
                this.label1.Text = "Радиостанция защищена паролем. Введите пароль:";
                this.button1.Text = "ОК";
            }
            else
            {
                this.Text = "密码";
                this.label1.Text = "对讲机已设置密码，请输入密码：";
                this.button1.Text = "确定";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            uint key;
            uint.TryParse(this.textBox1.Text, out key);
            WriteData.pcConnectReq.readKey = key;
            this.Close();
        }
    }
}
