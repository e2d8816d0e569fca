using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Zone editor (FrmMain.zonelistForm): the name and the channels of zones[WriteData.actZone].
    /// Zones are kept packed from the front in the first 16 slots (FlushZoneNodes stops at the first
    /// ZoneNum 0), ZoneNum is the slot position plus one, and ZoneChannelNum holds up to 16 channel
    /// numbers (ChNum) packed from the front, 0 = empty.
    /// </summary>
    public partial class ZoneListShow : Form
    {
        public delegate void EventHandler();
        public event EventHandler addZoneEvent;
        public event EventHandler delZoneEvent;
        public event EventHandler renameZoneEvent;

        // The slot shown in the form, -1 when none; the name commits to this slot even when
        // actZone has already moved on to the next clicked zone.
        int zoneIndex = -1;
        // The name box as loaded: only a name typed since then is committed, so a hidden editor
        // never writes its old name over data opened or read in the meantime.
        string shownName = "";
        // ChNum of each item in listBox1 (channels) and listBox2 (the zone's channels)
        List<int> channelNums = new List<int>();
        List<int> memberNums = new List<int>();

        public ZoneListShow()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // Under Mono an MDI child shown again, or made active again by hiding another one
            // (FrmMain's uselessf), often gets only VisibleChanged or GotFocus and no Activated, so
            // all three reload the record.
            this.GotFocus += new System.EventHandler(this.ZoneListShow_Activated);
            this.VisibleChanged += new System.EventHandler(this.ZoneListShow_Activated);
            for (int i = 0; i < 16; i++)
            {
                zoneCheckedListBox.Items.Add((i + 1).ToString());
            }
        }

        private void ZoneListShow_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                label1.Text = "Zone Name";
                label2.Text = "Channels";
                label3.Text = "Zone Channels";
                label4.Text = "Zone List";
                addButton.Text = "Add >>";
                removeButton.Text = "<< Remove";
                delZoneButton.Text = "Delete Zone";
            }
            else if (WriteData.language == "Russian")
            {
                label1.Text = "Имя зоны";
                label2.Text = "Каналы";
                label3.Text = "Каналы зоны";
                label4.Text = "Список зон";
                addButton.Text = "Добавить >>";
                removeButton.Text = "<< Удалить";
                delZoneButton.Text = "Удалить зону";
            }
            else
            {
                label1.Text = "区域名称";
                label2.Text = "信道";
                label3.Text = "区域信道";
                label4.Text = "区域列表";
                addButton.Text = "添加 >>";
                removeButton.Text = "<< 移除";
                delZoneButton.Text = "删除区域";
            }
        }

        private void ZoneListShow_Activated(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            // An empty slot has nothing to edit, so the form hides, as the channel editors do.
            if (WriteData.zones[WriteData.actZone].ZoneNum == 0)
            {
                this.Hide();
                return;
            }
            reloadData2Form();
        }

        private void ZoneListShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Shows zones[actZone]: its name, the channels it holds and the channels it could take,
        /// and marks the zones in use in the zone list.
        /// </summary>
        private void reloadData2Form()
        {
            zoneIndex = WriteData.actZone;
            ZoneNameTextBox.Text = Encoding.Unicode.GetString(WriteData.zones[zoneIndex].ZoneName).TrimEnd('\0');
            shownName = ZoneNameTextBox.Text;
            this.Text = "[" + (zoneIndex + 1).ToString() + "]" + ZoneNameTextBox.Text;
            for (int i = 0; i < 16; i++)
            {
                if (WriteData.zones[i].ZoneNum != 0 && WriteData.zones[i].ZoneNum != 255)
                {
                    CheckZonelistItems(i);
                }
                else
                {
                    zoneCheckedListBox.Items[i] = (i + 1).ToString();
                    zoneCheckedListBox.SetItemChecked(i, false);
                }
            }
            memberNums.Clear();
            for (int i = 0; i < 16; i++)
            {
                if (WriteData.zones[zoneIndex].ZoneChannelNum[i] == 0)
                {
                    break;
                }
                memberNums.Add(WriteData.zones[zoneIndex].ZoneChannelNum[i]);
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
        /// Marks zone slot index (0-based) as in use in the zone list, under its name. OpenProjectFile
        /// calls it for each zone in use after a file is opened.
        /// </summary>
        public void CheckZonelistItems(int index)
        {
            zoneCheckedListBox.Items[index] = (index + 1).ToString() + " " + Encoding.Unicode.GetString(WriteData.zones[index].ZoneName).TrimEnd('\0');
            zoneCheckedListBox.SetItemChecked(index, true);
        }

        /// <summary>
        /// The right-click Add on Zone Set (FrmMain checked that slot 16 is free): the first free
        /// slot becomes "Zone n" ("区域 n") with the smallest n no zone uses, the tree gets its node
        /// and the editor opens on it.
        /// </summary>
        public void AddZone()
        {
            int index = 0;
            for (int i = 0; i < 16; i++)
            {
                if (WriteData.zones[i].ZoneNum == 0)
                {
                    index = i;
                    break;
                }
            }
            string prefix = "区域 ";
            if (WriteData.language == "English" || WriteData.language == "Russian")
            {
                prefix = "Zone ";
            }
            int n = 1;
            while (nameUsed(prefix + n.ToString(), index))
            {
                n++;
            }
            WriteData.zones[index] = new sZone(1);
            WriteData.zones[index].ZoneNum = (ushort)(index + 1);
            WriteData.zones[index].ZoneName = Encoding.Unicode.GetBytes((prefix + n.ToString()).PadRight(8, '\0'));
            WriteData.actZone = index;
            addZoneEvent();
            reloadData2Form();
            this.Location = new Point(265, 5);
            this.Show();
            this.Activate();
        }

        private bool nameUsed(string name, int index)
        {
            for (int i = 0; i < 16; i++)
            {
                if (WriteData.zones[i].ZoneNum == 0)
                {
                    break;
                }
                if (i != index && name == Encoding.Unicode.GetString(WriteData.zones[i].ZoneName).TrimEnd('\0'))
                {
                    return true;
                }
            }
            return false;
        }

        private void ZoneNameTextBox_Leave(object sender, EventArgs e)
        {
            ZoneName_Leave();
        }

        /// <summary>
        /// Commits the name box to the zone shown (also called by FrmMain before a save or an
        /// export). An empty name or one another zone has is refused and the old name comes back.
        /// </summary>
        public void ZoneName_Leave()
        {
            if (zoneIndex < 0)
            {
                return;
            }
            string oldName = shownName;
            if (ZoneNameTextBox.Text == oldName)
            {
                return;
            }
            if (ZoneNameTextBox.Text == "")
            {
                if (WriteData.language == "English")
                {
                    FrmMain.MessageBox_show("Zone name unreasonable", "prompt");
                }
                else if (WriteData.language == "Russian")
                {
                    FrmMain.MessageBox_show("Недопустимое имя зоны", "prompt");
                }
                else
                {
                    FrmMain.MessageBox_show("区域名称不合理", "警告");
                }
                ZoneNameTextBox.Text = oldName;
                return;
            }
            if (nameUsed(ZoneNameTextBox.Text, zoneIndex))
            {
                if (WriteData.language == "English")
                {
                    FrmMain.MessageBox_show("Zone name already exists,please re-edit", "warning");
                }
                else if (WriteData.language == "Russian")
                {
                    FrmMain.MessageBox_show("Имя зоны уже существует", "warning");
                }
                else
                {
                    FrmMain.MessageBox_show("区域名称已存在，请重新修改", "警告");
                }
                ZoneNameTextBox.Text = oldName;
                return;
            }
            WriteData.zones[zoneIndex].ZoneName = Encoding.Unicode.GetBytes(ZoneNameTextBox.Text.PadRight(8, '\0'));
            shownName = ZoneNameTextBox.Text;
            this.Text = "[" + (zoneIndex + 1).ToString() + "]" + ZoneNameTextBox.Text;
            CheckZonelistItems(zoneIndex);
            renameZoneEvent();
        }

        /// <summary>
        /// Moves the chosen channels into the zone, after those it holds; a 17th is refused.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            if (zoneIndex < 0)
            {
                return;
            }
            foreach (int item in listBox1.SelectedIndices)
            {
                if (memberNums.Count >= 16)
                {
                    if (WriteData.language == "English")
                    {
                        FrmMain.MessageBox_show("A zone holds at most 16 channels", "prompt");
                    }
                    else if (WriteData.language == "Russian")
                    {
                        FrmMain.MessageBox_show("В зоне не более 16 каналов", "prompt");
                    }
                    else
                    {
                        FrmMain.MessageBox_show("每个区域最多16个信道", "警告");
                    }
                    break;
                }
                memberNums.Add(channelNums[item]);
            }
            writeMembers();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (zoneIndex < 0)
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
                WriteData.zones[zoneIndex].ZoneChannelNum[i] = (ushort)(i < memberNums.Count ? memberNums[i] : 0);
            }
            reloadData2Form();
        }

        /// <summary>
        /// Deletes the zone shown: the later zones move up one slot and are renumbered, so the
        /// zones stay packed as FlushZoneNodes reads them, and the tree loses the node.
        /// </summary>
        private void delZoneButton_Click(object sender, EventArgs e)
        {
            if (zoneIndex < 0)
            {
                return;
            }
            for (int i = zoneIndex; i < 15; i++)
            {
                WriteData.zones[i] = WriteData.zones[i + 1];
                if (WriteData.zones[i].ZoneNum != 0)
                {
                    WriteData.zones[i].ZoneNum = (ushort)(i + 1);
                }
            }
            WriteData.zones[15] = new sZone(1);
            WriteData.delZoneNode = zoneIndex;
            zoneIndex = -1;
            delZoneEvent();
            this.Hide();
        }
    }
}
