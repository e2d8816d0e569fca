using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// About ▸ About for the models DM281, TT-281, DM326 and TT481 (FrmMain picks it): the
    /// program's name and version.
    /// </summary>
    public partial class AboutForm_TT : Form
    {
        public AboutForm_TT()
        {
            InitializeComponent();
            if (WriteData.language == "English")
            {
                this.Text = "About";
                this.label1.Text = "Dorledex_Cpsc Programming software";
                this.label2.Text = "Version V1.0";
                this.button1.Text = "OK";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "О программе";
                this.label1.Text = "Dorledex_Cpsc Программное обеспечение";
                this.label2.Text = "Версия V1.0";
                this.button1.Text = "OK";
            }
            else
            {
                this.Text = "关于";
                this.label1.Text = "Dorledex_Cpsc 编程软件";
                this.label2.Text = "版本 V1.0";
                this.button1.Text = "确定";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
