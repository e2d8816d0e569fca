using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// The program's message box (FrmMain.MessageBox_show): WriteData.promes is the text,
    /// WriteData.maintext the caption.
    /// </summary>
    public partial class MSG_Show : Form
    {
        public MSG_Show()
        {
            InitializeComponent();
            this.Text = WriteData.maintext;
            this.label1.Text = WriteData.promes;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
