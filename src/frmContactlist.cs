using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Rx group list editor (FrmMain.frm11): the name and the members of
    /// groupLists[WriteData.curGroup]. Lists are kept packed from the front (FlushGroupNodes stops
    /// at the first GroupListNum 0), GroupListNum is the slot position plus one, ConNum holds up to
    /// 16 contact numbers (ContactNum) packed from the front, 0 = empty, and GroupListMenNum their
    /// count.
    /// </summary>
    public partial class frmContactlist : Form
    {
        public delegate void EventHandler();
        public event EventHandler addGroupEvent;
        public event EventHandler delGroupEvent;
        public event EventHandler renameGroupEvent;

        // The slot shown in the form, -1 when none; the name commits to this slot even when
        // curGroup has already moved on to the next clicked list.
        int groupIndex = -1;
        // The name box as loaded: only a name typed since then is committed, so a hidden editor
        // never writes its old name over data opened or read in the meantime.
        string shownName = "";
        // ContactNum of each item in listBox1 (contacts) and listBox2 (the list's members)
        List<int> contactNums = new List<int>();
        List<int> memberNums = new List<int>();

        public frmContactlist()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // Under Mono an MDI child shown again, or made active again by hiding another one
            // (FrmMain's uselessf), often gets only VisibleChanged or GotFocus and no Activated, so
            // all three reload the record.
            this.GotFocus += new System.EventHandler(this.frmContactlist_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmContactlist_Activated);
        }

        private void frmContactlist_Load(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                label1.Text = "Rx Group List Name";
                label2.Text = "Contacts";
                label3.Text = "Members";
                addButton.Text = "Add >>";
                removeButton.Text = "<< Remove";
                delGroupButton.Text = "Delete List";
            }
            else if (WriteData.language == "Russian")
            {
                label1.Text = "Имя списка";
                label2.Text = "Контакты";
                label3.Text = "Участники";
                addButton.Text = "Добавить >>";
                removeButton.Text = "<< Удалить";
                delGroupButton.Text = "Удалить список";
            }
            else
            {
                label1.Text = "接收组列表名称";
                label2.Text = "联系人";
                label3.Text = "成员";
                addButton.Text = "添加 >>";
                removeButton.Text = "<< 移除";
                delGroupButton.Text = "删除列表";
            }
        }

        private void frmContactlist_Activated(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            // An empty slot has nothing to edit, so the form hides, as the channel editors do.
            if (WriteData.groupLists[WriteData.curGroup].GroupListNum == 0)
            {
                this.Hide();
                return;
            }
            reloadData2Form();
        }

        private void frmContactlist_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Shows groupLists[curGroup]: its name, its members and the contacts it could take.
        /// </summary>
        private void reloadData2Form()
        {
            groupIndex = WriteData.curGroup;
            textBox1.Text = Encoding.Unicode.GetString(WriteData.groupLists[groupIndex].GroupListName).TrimEnd('\0');
            shownName = textBox1.Text;
            this.Text = "[" + (groupIndex + 1).ToString() + "]" + textBox1.Text;
            memberNums.Clear();
            for (int i = 0; i < WriteData.groupLists[groupIndex].GroupListMenNum && i < 16; i++)
            {
                memberNums.Add(WriteData.groupLists[groupIndex].ConNum[i]);
            }
            listBox2.Items.Clear();
            foreach (int num in memberNums)
            {
                listBox2.Items.Add(contactText(num));
            }
            // Contacts end at the first one numbered 0, as the channel editors read them.
            contactNums.Clear();
            listBox1.Items.Clear();
            for (int i = 0; i < 200; i++)
            {
                if (WriteData.contacts[i].ContactNum <= 0)
                {
                    break;
                }
                if (!memberNums.Contains(WriteData.contacts[i].ContactNum))
                {
                    contactNums.Add(WriteData.contacts[i].ContactNum);
                    listBox1.Items.Add(contactText(WriteData.contacts[i].ContactNum));
                }
            }
        }

        private string contactText(int num)
        {
            for (int i = 0; i < 200; i++)
            {
                if (WriteData.contacts[i].ContactNum <= 0)
                {
                    break;
                }
                if (WriteData.contacts[i].ContactNum == num)
                {
                    return "[" + num.ToString() + "]" + Encoding.Unicode.GetString(WriteData.contacts[i].ContactName).TrimEnd('\0');
                }
            }
            return "[" + num.ToString() + "]";
        }

        /// <summary>
        /// The right-click Add on Rx Group List: the first free of the 32 slots becomes "List n"
        /// ("列表 n") with the smallest n no list uses, the tree gets its node and the editor opens
        /// on it. With all 32 in use nothing is added.
        /// </summary>
        public void AddGroup()
        {
            int index = -1;
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.groupLists[i].GroupListNum == 0)
                {
                    index = i;
                    break;
                }
            }
            if (index < 0)
            {
                return;
            }
            string prefix = "列表 ";
            if (WriteData.language == "English" || WriteData.language == "Russian")
            {
                prefix = "List ";
            }
            int n = 1;
            while (nameUsed(prefix + n.ToString(), index))
            {
                n++;
            }
            WriteData.groupLists[index] = new sGrouplist(1);
            WriteData.groupLists[index].GroupListNum = (byte)(index + 1);
            WriteData.groupLists[index].GroupListName = Encoding.Unicode.GetBytes((prefix + n.ToString()).PadRight(8, '\0'));
            WriteData.curGroup = index;
            addGroupEvent();
            reloadData2Form();
            this.Show();
            this.Activate();
        }

        private bool nameUsed(string name, int index)
        {
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.groupLists[i].GroupListNum == 0)
                {
                    break;
                }
                if (i != index && name == Encoding.Unicode.GetString(WriteData.groupLists[i].GroupListName).TrimEnd('\0'))
                {
                    return true;
                }
            }
            return false;
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            TextBox1_Leave();
        }

        /// <summary>
        /// Commits the name box to the list shown (also called by FrmMain before a save or an
        /// export). An empty name or one another list has is refused and the old name comes back.
        /// </summary>
        public void TextBox1_Leave()
        {
            if (groupIndex < 0)
            {
                return;
            }
            string oldName = shownName;
            if (textBox1.Text == oldName)
            {
                return;
            }
            if (textBox1.Text == "")
            {
                if (WriteData.language == "English")
                {
                    FrmMain.MessageBox_show("Rx group list name unreasonable", "prompt");
                }
                else if (WriteData.language == "Russian")
                {
                    FrmMain.MessageBox_show("Недопустимое имя списка", "prompt");
                }
                else
                {
                    FrmMain.MessageBox_show("接收组列表名称不合理", "警告");
                }
                textBox1.Text = oldName;
                return;
            }
            if (nameUsed(textBox1.Text, groupIndex))
            {
                if (WriteData.language == "English")
                {
                    FrmMain.MessageBox_show("Rx group list name already exists,please re-edit", "warning");
                }
                else if (WriteData.language == "Russian")
                {
                    FrmMain.MessageBox_show("Имя списка уже существует", "warning");
                }
                else
                {
                    FrmMain.MessageBox_show("接收组列表名称已存在，请重新修改", "警告");
                }
                textBox1.Text = oldName;
                return;
            }
            WriteData.groupLists[groupIndex].GroupListName = Encoding.Unicode.GetBytes(textBox1.Text.PadRight(8, '\0'));
            shownName = textBox1.Text;
            this.Text = "[" + (groupIndex + 1).ToString() + "]" + textBox1.Text;
            renameGroupEvent();
        }

        /// <summary>
        /// Moves the chosen contacts into the list, after its members; a 17th is refused.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            if (groupIndex < 0)
            {
                return;
            }
            foreach (int item in listBox1.SelectedIndices)
            {
                if (memberNums.Count >= 16)
                {
                    if (WriteData.language == "English")
                    {
                        FrmMain.MessageBox_show("An Rx group list holds at most 16 contacts", "prompt");
                    }
                    else if (WriteData.language == "Russian")
                    {
                        FrmMain.MessageBox_show("В списке не более 16 контактов", "prompt");
                    }
                    else
                    {
                        FrmMain.MessageBox_show("每个接收组列表最多16个联系人", "警告");
                    }
                    break;
                }
                memberNums.Add(contactNums[item]);
            }
            writeMembers();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (groupIndex < 0)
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
                WriteData.groupLists[groupIndex].ConNum[i] = (byte)(i < memberNums.Count ? memberNums[i] : 0);
            }
            WriteData.groupLists[groupIndex].GroupListMenNum = (byte)memberNums.Count;
            reloadData2Form();
        }

        /// <summary>
        /// Deletes the list shown: the later lists move up one slot and are renumbered, so the
        /// lists stay packed as FlushGroupNodes reads them, and the tree loses the node.
        /// </summary>
        private void delGroupButton_Click(object sender, EventArgs e)
        {
            if (groupIndex < 0)
            {
                return;
            }
            for (int i = groupIndex; i < 31; i++)
            {
                WriteData.groupLists[i] = WriteData.groupLists[i + 1];
                if (WriteData.groupLists[i].GroupListNum != 0)
                {
                    WriteData.groupLists[i].GroupListNum = (byte)(i + 1);
                }
            }
            WriteData.groupLists[31] = new sGrouplist(1);
            WriteData.delGroup = groupIndex;
            groupIndex = -1;
            delGroupEvent();
            this.Hide();
        }
    }
}
