using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// The write progress dialog FrmMain shows modally while the write worker runs: SetNotifyInfo shows
    /// the percent in the bar and the text in the label. FrmMain clears isClickClose before it
    /// closes the dialog itself; any other close is the user's, which raises userClose so that
    /// FrmMain ends the transfer (notifyFormClose).
    /// </summary>
    public partial class ProgessbarFormbywrite : Form
    {
        public delegate void EventHandler();
        public static event EventHandler userClose;
        public bool isClickClose;

        public ProgessbarFormbywrite()
        {
            InitializeComponent();
        }

        public void SetNotifyInfo(int percent, string text)
        {
            this.progressBar1.Value = percent;
            this.label1.Text = text;
        }

        private void ProgessbarFormbywrite_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                this.Text = "Write data";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Запись";
            }
            else
            {
                this.Text = "写频";
            }
        }

        private void ProgessbarFormbywrite_Shown(object sender, EventArgs e)
        {
            isClickClose = true;
        }

        private void ProgessbarFormbywrite_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isClickClose && userClose != null)
            {
                userClose();
            }
        }
    }
}
