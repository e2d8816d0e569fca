using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Scan list editor (FrmMain.frm7): the name and the channels of
    /// scanlist2_210[WriteData.curScanList]. Lists are kept packed from the front
    /// (FlushScanlistNodes stops at the first ScanListNum 0) and ScanListNum is the slot position
    /// plus one. ScanListChannel holds 16 two-byte entries packed from the front: the channel
    /// number (ChNum) with its low byte second, where the channel editors look for it, and 255 255
    /// for an unused entry, as ClearZonesandScanlistData fills them; ScanChnum is their count.
    /// </summary>
    public partial class frmBaseinfo : Form
    {
        public delegate void EventHandler();
        public event EventHandler addScanEvent;
        public event EventHandler delScanEvent;
        public event EventHandler renameScanEvent;

        // The slot shown in the form, -1 when none; the name commits to this slot even when
        // curScanList has already moved on to the next clicked list.
        int scanIndex = -1;
        // The name box as loaded: only a name typed since then is committed, so a hidden editor
        // never writes its old name over data opened or read in the meantime.
        string shownName = "";
        // ChNum of each item in listBox1 (channels) and listBox2 (the list's channels)
        List<int> channelNums = new List<int>();
        List<int> memberNums = new List<int>();

        public frmBaseinfo()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // Under Mono an MDI child shown again, or made active again by hiding another one
            // (FrmMain's uselessf), often gets only VisibleChanged or GotFocus and no Activated, so
            // all three reload the record.
            this.GotFocus += new System.EventHandler(this.frmBaseinfo_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmBaseinfo_Activated);
        }

        private void frmBaseinfo_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                label1.Text = "Scan List Name";
                label2.Text = "Channels";
                label3.Text = "Scan Channels";
                addButton.Text = "Add >>";
                removeButton.Text = "<< Remove";
                delScanButton.Text = "Delete Scan List";
            }
            else if (WriteData.language == "Russian")
            {
                label1.Text = "Имя списка";
                label2.Text = "Каналы";
                label3.Text = "Каналы сканирования";
                addButton.Text = "Добавить >>";
                removeButton.Text = "<< Удалить";
                delScanButton.Text = "Удалить список";
            }
            else
            {
                label1.Text = "扫描列表名称";
                label2.Text = "信道";
                label3.Text = "扫描信道";
                addButton.Text = "添加 >>";
                removeButton.Text = "<< 移除";
                delScanButton.Text = "删除扫描列表";
            }
        }

        private void frmBaseinfo_Activated(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            // An empty slot has nothing to edit, so the form hides, as the channel editors do.
            if (WriteData.scanlist2_210[WriteData.curScanList].ScanListNum == 0)
            {
                this.Hide();
                return;
            }
            reloadData2Form();
        }

        private void frmBaseinfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Shows scanlist2_210[curScanList]: its name, its channels and the channels it could take.
        /// </summary>
        private void reloadData2Form()
        {
            scanIndex = WriteData.curScanList;
            textBox3.Text = Encoding.Unicode.GetString(WriteData.scanlist2_210[scanIndex].ScanListName).TrimEnd('\0');
            shownName = textBox3.Text;
            this.Text = "[" + (scanIndex + 1).ToString() + "]" + textBox3.Text;
            memberNums.Clear();
            for (int i = 0; i < 16; i++)
            {
                int num = (WriteData.scanlist2_210[scanIndex].ScanListChannel[i * 2] << 8) | WriteData.scanlist2_210[scanIndex].ScanListChannel[i * 2 + 1];
                if (num == 0xFFFF)
                {
                    break;
                }
                memberNums.Add(num);
            }
            listBox2.Items.Clear();
            foreach (int num in memberNums)
            {
                listBox2.Items.Add(channelText(num));
            }
            // Channels are filled from the front, as Channel_flush reads them.
            channelNums.Clear();
            listBox1.Items.Clear();
            for (int i = 0; i < FrmMain.maxChannelNum; i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    break;
                }
                if (!memberNums.Contains(WriteData.channels[i].ChNum))
                {
                    channelNums.Add(WriteData.channels[i].ChNum);
                    listBox1.Items.Add(channelText(WriteData.channels[i].ChNum));
                }
            }
        }

        private string channelText(int num)
        {
            for (int i = 0; i < FrmMain.maxChannelNum; i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    break;
                }
                if (WriteData.channels[i].ChNum == num)
                {
                    return "[" + num.ToString() + "]" + Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0');
                }
            }
            return "[" + num.ToString() + "]";
        }

        /// <summary>
        /// The right-click Add on Scan Information: the first free of the 32 slots becomes
        /// "Scan n" ("扫描 n") with the smallest n no list uses, the tree gets its node and the
        /// editor opens on it. With all 32 in use nothing is added.
        /// </summary>
        public void AddScan()
        {
            int index = -1;
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.scanlist2_210[i].ScanListNum == 0)
                {
                    index = i;
                    break;
                }
            }
            if (index < 0)
            {
                return;
            }
            string prefix = "扫描 ";
            if (WriteData.language == "English" || WriteData.language == "Russian")
            {
                prefix = "Scan ";
            }
            int n = 1;
            while (nameUsed(prefix + n.ToString(), index))
            {
                n++;
            }
            WriteData.scanlist2_210[index] = new sScanlist_210(1);
            WriteData.scanlist2_210[index].ScanListNum = (byte)(index + 1);
            WriteData.scanlist2_210[index].ScanListName = Encoding.Unicode.GetBytes((prefix + n.ToString()).PadRight(8, '\0'));
            WriteData.scanlist2_210[index].ScanTxChannel[0] = 255;
            WriteData.scanlist2_210[index].ScanTxChannel[1] = 255;
            for (int j = 0; j < 32; j++)
            {
                WriteData.scanlist2_210[index].ScanListChannel[j] = 255;
            }
            WriteData.curScanList = index;
            addScanEvent();
            reloadData2Form();
            this.Location = new Point(270, 0);
            this.Show();
            this.Activate();
        }

        private bool nameUsed(string name, int index)
        {
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.scanlist2_210[i].ScanListNum == 0)
                {
                    break;
                }
                if (i != index && name == Encoding.Unicode.GetString(WriteData.scanlist2_210[i].ScanListName).TrimEnd('\0'))
                {
                    return true;
                }
            }
            return false;
        }

        private void textBox3_Leave(object sender, EventArgs e)
        {
            TextBox3_Leave();
        }

        /// <summary>
        /// Commits the name box to the list shown (also called by FrmMain before a save or an
        /// export). An empty name or one another list has is refused and the old name comes back.
        /// </summary>
        public void TextBox3_Leave()
        {
            if (scanIndex < 0)
            {
                return;
            }
            string oldName = shownName;
            if (textBox3.Text == oldName)
            {
                return;
            }
            if (textBox3.Text == "")
            {
                if (WriteData.language == "English")
                {
                    FrmMain.MessageBox_show("Scan list name unreasonable", "prompt");
                }
                else if (WriteData.language == "Russian")
                {
                    FrmMain.MessageBox_show("Недопустимое имя списка", "prompt");
                }
                else
                {
                    FrmMain.MessageBox_show("扫描列表名称不合理", "警告");
                }
                textBox3.Text = oldName;
                return;
            }
            if (nameUsed(textBox3.Text, scanIndex))
            {
                if (WriteData.language == "English")
                {
                    FrmMain.MessageBox_show("Scan list name already exists,please re-edit", "warning");
                }
                else if (WriteData.language == "Russian")
                {
                    FrmMain.MessageBox_show("Имя списка уже существует", "warning");
                }
                else
                {
                    FrmMain.MessageBox_show("扫描列表名称已存在，请重新修改", "警告");
                }
                textBox3.Text = oldName;
                return;
            }
            WriteData.scanlist2_210[scanIndex].ScanListName = Encoding.Unicode.GetBytes(textBox3.Text.PadRight(8, '\0'));
            shownName = textBox3.Text;
            this.Text = "[" + (scanIndex + 1).ToString() + "]" + textBox3.Text;
            renameScanEvent();
        }

        /// <summary>
        /// Moves the chosen channels into the list, after its channels; a 17th is refused.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            if (scanIndex < 0)
            {
                return;
            }
            foreach (int item in listBox1.SelectedIndices)
            {
                if (memberNums.Count >= 16)
                {
                    if (WriteData.language == "English")
                    {
                        FrmMain.MessageBox_show("A scan list holds at most 16 channels", "prompt");
                    }
                    else if (WriteData.language == "Russian")
                    {
                        FrmMain.MessageBox_show("В списке не более 16 каналов", "prompt");
                    }
                    else
                    {
                        FrmMain.MessageBox_show("每个扫描列表最多16个信道", "警告");
                    }
                    break;
                }
                memberNums.Add(channelNums[item]);
            }
            writeMembers();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (scanIndex < 0)
            {
                return;
            }
            List<int> removed = new List<int>();
            foreach (int item in listBox2.SelectedIndices)
            {
                removed.Add(memberNums[item]);
            }
            memberNums.RemoveAll(removed.Contains);
            writeMembers();
        }

        private void writeMembers()
        {
            for (int i = 0; i < 16; i++)
            {
                int num = (i < memberNums.Count ? memberNums[i] : 0xFFFF);
                WriteData.scanlist2_210[scanIndex].ScanListChannel[i * 2] = (byte)(num >> 8);
                WriteData.scanlist2_210[scanIndex].ScanListChannel[i * 2 + 1] = (byte)num;
            }
            WriteData.scanlist2_210[scanIndex].ScanChnum = (byte)memberNums.Count;
            reloadData2Form();
        }

        /// <summary>
        /// Deletes the list shown: the later lists move up one slot and are renumbered, so the
        /// lists stay packed as FlushScanlistNodes reads them, and the tree loses the node.
        /// </summary>
        private void delScanButton_Click(object sender, EventArgs e)
        {
            if (scanIndex < 0)
            {
                return;
            }
            for (int i = scanIndex; i < 31; i++)
            {
                WriteData.scanlist2_210[i] = WriteData.scanlist2_210[i + 1];
                if (WriteData.scanlist2_210[i].ScanListNum != 0)
                {
                    WriteData.scanlist2_210[i].ScanListNum = (byte)(i + 1);
                }
            }
            WriteData.scanlist2_210[31] = new sScanlist_210(1);
            WriteData.delScanList = scanIndex;
            scanIndex = -1;
            delScanEvent();
            this.Hide();
        }
    }
}
