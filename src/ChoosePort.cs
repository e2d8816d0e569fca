using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Set ▸ Connect Setting: the serial port name and baud rate the read and write use. OK puts
    /// them into WriteData.portname and WriteData.BaudRate.
    /// </summary>
    public partial class ChoosePort : Form
    {
        public ChoosePort()
        {
            InitializeComponent();
        }

        private void ChoosePort_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            if (WriteData.language == "English")
            {
                this.Text = "Connect Setting";
                this.label1.Text = "Port";
                this.label2.Text = "Baud rate";
                this.button1.Text = "OK";
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Выберите последовательный порт";
                this.label1.Text = "Порт";
                this.label2.Text = "Скорость";
                this.button1.Text = "ОК";
            }
            else
            {
                this.Text = "连接设置";
                this.label1.Text = "串口";
                this.label2.Text = "波特率";
                this.button1.Text = "确定";
            }
            // The ports the system has now, plus the one in use (e.g. TCP from data.ini).
            this.comboBox1.Items.Clear();
            this.comboBox1.Items.AddRange(SerialPort.GetPortNames());
            if (WriteData.portname != "" && !this.comboBox1.Items.Contains(WriteData.portname))
            {
                this.comboBox1.Items.Add(WriteData.portname);
            }
            this.comboBox1.Text = WriteData.portname;
            this.comboBox2.Text = WriteData.BaudRate.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            WriteData.portname = this.comboBox1.Text;
            WriteData.BaudRate = Convert.ToInt32(this.comboBox2.Text);
            this.Close();
        }
    }
}
