using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Set ▸ Test Mode. The radio commands of a test mode appear nowhere in the code: the dialog has
    /// only its title and a close button.
    /// </summary>
    public partial class TestMode : Form
    {
        public TestMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FrmMain builds this dialog before it reads the language, so the texts are set when it
        /// is first shown.
        /// </summary>
        private void TestMode_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                this.Text = "Test Mode";
                this.button1.Text = "Close";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Режим тестирования";
                this.button1.Text = "Закрыть";
            }
            else
            {
                this.Text = "测试模式";
                this.button1.Text = "关闭";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
