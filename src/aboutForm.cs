/*
 * Shows the program's name, version and an OK button, labelled in one of three languages; the
 * language is chosen once in the constructor from WriteData.language, and OK closes the form.
 */
using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// About ▸ About for every model but the four FrmMain names for AboutForm_TT: the program's
    /// name and version.
    /// </summary>
    public partial class aboutForm : Form
    {
        public aboutForm()
        {
            InitializeComponent();
            // English and Russian are matched exactly, and any other value gets the Chinese texts;
            // WriteData.language is read only here, so a language change after construction does
            // not relabel an open form.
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
