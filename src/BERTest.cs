using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Set ▸ BER Calibration test. The radio commands of a BER test appear nowhere in the code: the
    /// dialog has only its title and a close button.
    /// </summary>
    public partial class BERTest : Form
    {
        public BERTest()
        {
            InitializeComponent();
            if (WriteData.language == "English")
            {
                this.Text = "BER Calibration test";
                this.button1.Text = "Close";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "BER Калибровочные испытания";
                this.button1.Text = "Закрыть";
            }
            else
            {
                this.Text = "BER校准测试";
                this.button1.Text = "关闭";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
