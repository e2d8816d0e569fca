/*
 * Edits the shared WriteData.contacts array through a grid and three input boxes. Load fills the
 * call type box in the chosen language. Activated, which is also wired to VisibleChanged, rebuilds
 * the grid from the array each time the form comes forward. Add, Modify and Delete write straight
 * into WriteData and then rebuild the grid. Delete also renumbers the contact references held in
 * WriteData.channels and WriteData.groupLists. Closing only hides the form, so one instance stays
 * in use.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Contact (FrmMain.frm10): the list of WriteData.contacts. Contacts fill the slots from 0
    /// without a gap and ContactNum is the slot number from 1, as the channel editor reads them.
    /// </summary>
    public partial class frmContactsOne : Form
    {
        public frmContactsOne()
        {
            InitializeComponent();
        }

        private void frmContactsOne_Load(object sender, EventArgs e)
        {
            // The combo index is the call type minus one: index 0 stands for type 1 and index 1
            // for type 2. The grid, the selection handler and StoreContact all rely on adding the
            // items in this order.
            TypeComboBox.Items.Clear();
            if (WriteData.language == "English")
            {
                this.Text = "Contact";
                label1.Text = "Name";
                label2.Text = "Call type";
                label3.Text = "Call ID";
                AddButton.Text = "Add";
                EditButton.Text = "Modify";
                DelButton.Text = "Delete";
                NumColumn.HeaderText = "No.";
                NameColumn.HeaderText = "Name";
                TypeColumn.HeaderText = "Call type";
                IDColumn.HeaderText = "Call ID";
                TypeComboBox.Items.Add("Individual call");
                TypeComboBox.Items.Add("Group call");
            }
            else if (WriteData.language == "Russian")
            {
                this.Text = "Контакты";
                label1.Text = "Имя";
                label2.Text = "Тип вызова";
                label3.Text = "ID вызова";
                AddButton.Text = "Добавить";
                EditButton.Text = "Изменить";
                DelButton.Text = "Удалить";
                NumColumn.HeaderText = "№";
                NameColumn.HeaderText = "Имя";
                TypeColumn.HeaderText = "Тип вызова";
                IDColumn.HeaderText = "ID вызова";
                TypeComboBox.Items.Add("Индивидуальный вызов");
                TypeComboBox.Items.Add("Групповой вызов");
            }
            else
            {
                TypeComboBox.Items.Add("单呼");
                TypeComboBox.Items.Add("组呼");
            }
            // A selected item keeps StoreContact from turning an index of -1 into call type 0.
            TypeComboBox.SelectedIndex = 0;
        }

        // Also VisibleChanged: Mono does not always raise Activated for an MDI child shown again.
        private void frmContactsOne_Activated(object sender, EventArgs e)
        {
            // Rows are rebuilt in slot order, so a grid row index is also the slot index that the
            // handlers below write to.
            ContactDataGridView.Rows.Clear();
            int count = ContactCount();
            for (int i = 0; i < count; i++)
            {
                // Any CallType other than 2 is shown as the first item.
                ContactDataGridView.Rows.Add(WriteData.contacts[i].ContactNum, ContactName(i),
                    TypeComboBox.Items[WriteData.contacts[i].CallType == 2 ? 1 : 0], WriteData.contacts[i].CallID);
            }
            // With every slot used, Add is disabled, so AddButton_Click never passes StoreContact
            // an index equal to the array length.
            AddButton.Enabled = (count < WriteData.contacts.Length);
        }

        /// <summary>
        /// Used slots: up to the first ContactNum of 0, as DMRDigChannelInfo reads them.
        /// </summary>
        private static int ContactCount()
        {
            int count = 0;
            // The length check stops a full array from being overrun. For example, numbers 1, 2,
            // 0, 4 give a count of 2, and the fourth slot is never shown.
            while (count < WriteData.contacts.Length && WriteData.contacts[count].ContactNum > 0)
            {
                count++;
            }
            return count;
        }

        private static string ContactName(int index)
        {
            // Names are held as UTF-16 bytes padded with NUL characters, and trimming the NULs
            // gives back the typed text.
            return Encoding.Unicode.GetString(WriteData.contacts[index].ContactName).TrimEnd('\0');
        }

        private void ContactDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty, for example after Rows.Clear.
            if (ContactDataGridView.CurrentRow == null)
            {
                return;
            }
            int index = ContactDataGridView.CurrentRow.Index;
            NameTextBox.Text = ContactName(index);
            TypeComboBox.SelectedIndex = (WriteData.contacts[index].CallType == 2) ? 1 : 0;
            IDTextBox.Text = WriteData.contacts[index].CallID.ToString();
        }

        /// <summary>
        /// Puts the boxes into slot index unless the name is empty or used by another contact, or
        /// the call ID fails FrmMain.PCJudgeCallNumberEn for the call type.
        /// </summary>
        private bool StoreContact(int index)
        {
            string name = NameTextBox.Text;
            // Combo index 0 becomes call type 1 and index 1 becomes type 2.
            byte callType = (byte)(TypeComboBox.SelectedIndex + 1);
            uint id;
            string en, ru, zh;
            bool duplicate = false;
            for (int i = 0; i < ContactCount(); i++)
            {
                // The check skips slot index itself, so modifying a contact without renaming it
                // passes. The comparison is exact and case-sensitive.
                duplicate |= (i != index && ContactName(i) == name);
            }
            if (name == "")
            {
                en = "The contact name is empty"; ru = "Имя контакта пустое"; zh = "联系人名称不能为空";
            }
            else if (duplicate)
            {
                en = "The contact name already exists"; ru = "Такое имя контакта уже существует"; zh = "联系人名称已存在";
            }
            // PCJudgeCallNumberEn throws on text that is not a number.
            else if (!uint.TryParse(IDTextBox.Text, out id) || !FrmMain.PCJudgeCallNumberEn(callType, IDTextBox.Text))
            {
                en = "The call ID is invalid"; ru = "Неверный ID вызова"; zh = "呼叫ID无效";
            }
            else
            {
                // With NameTextBox limited to 8 characters, padding to 8 gives a 16-byte name.
                WriteData.contacts[index].ContactName = Encoding.Unicode.GetBytes(name.PadRight(8, '\0'));
                // The number is the slot plus one and never 0, which keeps ContactCount's stop at
                // the first empty slot.
                WriteData.contacts[index].ContactNum = (byte)(index + 1);
                WriteData.contacts[index].CallType = callType;
                WriteData.contacts[index].CallID = id;
                return true;
            }
            if (WriteData.language == "English")
            {
                FrmMain.MessageBox_show(en, "Error");
            }
            else if (WriteData.language == "Russian")
            {
                FrmMain.MessageBox_show(ru, "Ошибка");
            }
            else
            {
                FrmMain.MessageBox_show(zh, "错误");
            }
            return false;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            int index = ContactCount();
            if (StoreContact(index))
            {
                frmContactsOne_Activated(sender, e);
                // The grid has to be rebuilt before the new row exists to be selected; selecting
                // it loads the stored values back into the boxes.
                ContactDataGridView.CurrentCell = ContactDataGridView.Rows[index].Cells[0];
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            if (ContactDataGridView.CurrentRow == null)
            {
                return;
            }
            int index = ContactDataGridView.CurrentRow.Index;
            if (StoreContact(index))
            {
                frmContactsOne_Activated(sender, e);
                ContactDataGridView.CurrentCell = ContactDataGridView.Rows[index].Cells[0];
            }
        }

        private void DelButton_Click(object sender, EventArgs e)
        {
            if (ContactDataGridView.CurrentRow == null)
            {
                return;
            }
            int index = ContactDataGridView.CurrentRow.Index;
            int count = ContactCount();
            // This is the number being deleted: removing grid row 2 gives num 3.
            byte num = (byte)(index + 1);
            // Later contacts move up one slot and take the number of their new slot.
            for (int i = index; i < count - 1; i++)
            {
                WriteData.contacts[i] = WriteData.contacts[i + 1];
                WriteData.contacts[i].ContactNum = (byte)(i + 1);
            }
            // After the shift, the last used slot still holds a copy of the entry above it. It is
            // replaced here.
            WriteData.contacts[count - 1] = new sContact(1);
            // Channels and Rx group lists refer to contacts by number: references to the deleted
            // one go (a channel then has no contact), higher numbers go down by one, as the
            // channel editor's delete renumbers zone members.
            for (int i = 0; i < WriteData.channels.Length; i++)
            {
                if (WriteData.channels[i].ChTxContact == num)
                {
                    WriteData.channels[i].ChTxContact = 0;
                }
                else if (WriteData.channels[i].ChTxContact > num)
                {
                    WriteData.channels[i].ChTxContact--;
                }
            }
            for (int g = 0; g < WriteData.groupLists.Length; g++)
            {
                byte[] members = WriteData.groupLists[g].ConNum;
                int kept = 0;
                for (int j = 0; j < WriteData.groupLists[g].GroupListMenNum; j++)
                {
                    if (members[j] != num)
                    {
                        // Survivors are packed to the front and renumbered. For example, members
                        // 1, 3, 4 with num 3 become 1, 3, because the old 4 drops to 3.
                        members[kept++] = (byte)(members[j] > num ? members[j] - 1 : members[j]);
                    }
                }
                // Slots freed by packing are zeroed, and the member count shrinks to the number
                // kept.
                for (int j = kept; j < WriteData.groupLists[g].GroupListMenNum; j++)
                {
                    members[j] = 0;
                }
                WriteData.groupLists[g].GroupListMenNum = (byte)kept;
            }
            frmContactsOne_Activated(sender, e);
        }

        private void frmContactsOne_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding the form keeps the instance for reuse; the edited
            // data already lives in WriteData.
            e.Cancel = true;
            this.Hide();
        }
    }
}
