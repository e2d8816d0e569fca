using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// The read progress dialog FrmMain shows modally while the read worker runs: SetNotifyInfo shows
    /// the percent in the bar and the text in the label. FrmMain clears isClickClose before it
    /// closes the dialog itself; any other close is the user's, which raises userClose so that
    /// FrmMain ends the transfer (notifyFormClose).
    /// </summary>
    public partial class ProgessbarForm : Form
    {
        public delegate void EventHandler();
        public static event EventHandler userClose;
        public bool isClickClose;

        public ProgessbarForm()
        {
            InitializeComponent();
        }

        public void SetNotifyInfo(int percent, string text)
        {
            this.progressBar1.Value = percent;
            this.label1.Text = text;
        }

        private void ProgessbarForm_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                this.Text = "Read data";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Чтение";
            }
            else
            {
                this.Text = "读频";
            }
        }

        private void ProgessbarForm_Shown(object sender, EventArgs e)
        {
            isClickClose = true;
        }

        private void ProgessbarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isClickClose && userClose != null)
            {
                userClose();
            }
        }
    }
}
