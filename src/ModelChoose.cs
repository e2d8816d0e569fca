using System;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Model ▸ Model Choose: the series kept in WriteData.chooseModel. "无屏无键盘系列" / "No Screen
    /// No Keypad Series" gives the main window its series title (FrmMain.Form1_Activated);
    /// "DMR有屏有键盘" lets the mixed channel editor use all 1024 channels.
    /// </summary>
    public partial class ModelChoose : Form
    {
        public ModelChoose()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FrmMain builds this dialog before it reads the language, so the texts are set when it
        /// is shown. Load runs at each ShowDialog: the list is built anew, and the kept series is
        /// read first, as clearing the list changes the selection.
        /// </summary>
        private void ModelChoose_Load(object sender, EventArgs e)
        {
            int index = (WriteData.chooseModel == "DMR有屏有键盘") ? 1 : 0;
            this.comboBox1.Items.Clear();
            if (WriteData.language == "English")
            {
                this.Text = "Model Choose";
                this.label1.Text = "Model";
                this.comboBox1.Items.AddRange(new object[] { "No Screen No Keypad Series", "DMR With Screen And Keypad" });
                this.button1.Text = "OK";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Выбор модели";
                this.label1.Text = "Модель";
                this.comboBox1.Items.AddRange(new object[] { "Серия без экрана", "DMR с экраном и клавиатурой" });
                this.button1.Text = "OK";
            }
            else
            {
                this.Text = "机型选择";
                this.label1.Text = "机型";
                this.comboBox1.Items.AddRange(new object[] { "无屏无键盘系列", "DMR有屏有键盘" });
                this.button1.Text = "确定";
            }
            this.comboBox1.SelectedIndex = index;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox1.SelectedIndex == 1)
            {
                WriteData.chooseModel = "DMR有屏有键盘";
            }
            else if (WriteData.language == "English")
            {
                WriteData.chooseModel = "No Screen No Keypad Series";
            }
            else
            {
                WriteData.chooseModel = "无屏无键盘系列";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
