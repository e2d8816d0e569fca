using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// The English confirmation FrmMain shows before a read, a write or an exit; the question
    /// follows WriteData.ReadWritePrompt (0 read, 1 write, 2 exit). OK raises RWEvent (FrmMain.RWEnvt),
    /// Cancel only closes. The Russian and Chinese questions are FrmMain's own MessageBox calls.
    /// </summary>
    public partial class MessageBox_RW : Form
    {
        public delegate void EventHandler();
        public event EventHandler RWEvent;

        public MessageBox_RW()
        {
            InitializeComponent();
        }

        private void MessageBox_RW_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            if (WriteData.ReadWritePrompt == 0)
            {
                this.label1.Text = "Read data from the radio?";
            }
            else if (WriteData.ReadWritePrompt == 1)
            {
                this.label1.Text = "Write data to the radio?";
            }
            else
            {
                this.label1.Text = "Exit the program?";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The question is hidden before FrmMain starts the job, which shows its own dialogs.
            this.DialogResult = DialogResult.OK;
            this.Hide();
            if (RWEvent != null)
            {
                RWEvent();
            }
        }
    }
}
