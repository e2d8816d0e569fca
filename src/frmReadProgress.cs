using System;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Radio Information (FrmMain.frm2): shows what WriteData.sysInfo holds.
    /// </summary>
    public partial class frmReadProgress : Form
    {
        public frmReadProgress()
        {
            InitializeComponent();
        }

        private void frmReadProgress_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                this.Text = "Radio Information";
                label1.Text = "Model";
                label2.Text = "Frequency band";
                label3.Text = "Software version";
                label4.Text = "Last programmed";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Информация о радиостанции";
                label1.Text = "Модель";
                label2.Text = "Диапазон частот";
                label3.Text = "Версия ПО";
                label4.Text = "Последняя запись";
            }
        }

        // Also VisibleChanged: Mono does not always raise Activated for an MDI child shown again.
        private void frmReadProgress_Activated(object sender, EventArgs e)
        {
            // After a read sysInfo holds the radio's record. The band is worded by FrmMain's
            // status bar mapping, which this call also brings up to date.
            string model = Encoding.ASCII.GetString(WriteData.sysInfo.Protype).TrimEnd('\0');
            ModelTextBox.Text = (model != "") ? model : WriteData.IntercomModel;
            FreqTextBox.Text = ((FrmMain)this.MdiParent).flushFreqscope();
            VersionTextBox.Text = WriteData.sysInfo.SWVer.ToString();
            TimeTextBox.Text = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", WriteData.sysInfo.CPYear,
                WriteData.sysInfo.CPMonth, WriteData.sysInfo.CPDay, WriteData.sysInfo.CPHour,
                WriteData.sysInfo.CPMinute, WriteData.sysInfo.CPSecond);
        }

        private void frmReadProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The one instance is kept; FrmMain shows it again.
            e.Cancel = true;
            this.Hide();
        }
    }
}
