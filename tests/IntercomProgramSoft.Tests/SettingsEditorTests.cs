/*
 * Drives FrmMain's editor forms frm2, frm3, frm9 and frm10 through their controls and FrmMain's
 * events. It checks that values pass both ways between the boxes and the static WriteData records.
 * Each test starts its own FrmMain, resets the WriteData records it touches and disposes the form
 * at the end. Several tests restore globals such as addnumflag, channels and groupLists so that
 * later tests see defaults. Each refusal is checked by the one error message expected and by the
 * stored value staying unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IntercomProgramSoft.Tests
{
    /// <summary>
    /// Radio Information (frm2), Settings (frm3), DMR Basic Settings (frm9) and Contact (frm10),
    /// driven as FrmMain drives them.
    /// </summary>
    public class SettingsEditorTests
    {
        /// <summary>
        /// Reads FrmMain's event field by name as a Delegate and calls it with no arguments, the
        /// way FrmMain raises it. DynamicInvoke on a null field throws, so the event must have a
        /// subscriber.
        /// </summary>
        static void Raise(FrmMain main, string evt)
        {
            Ui.Get<Delegate>(main, evt).DynamicInvoke();
        }

        /// <summary>
        /// DoEvents lets the messages queued by Show and Activate run. Handlers that load data when
        /// the form appears have therefore run before the test reads the boxes.
        /// </summary>
        static void ShowNode(Form form)
        {
            form.Show();
            form.Activate();
            Application.DoEvents();
        }

        [Fact]
        public void RadioInformationShowsSysInfoWhenShown()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                // Eight ASCII bytes: the model followed by NULs, which the box is expected to
                // drop.
                WriteData.sysInfo.Protype = Encoding.ASCII.GetBytes("DMX1\0\0\0\0");
                // FreqScope 1 is expected to show as [136-174MHz] both in frm2 and in the status
                // bar.
                WriteData.sysInfo.FreqScope = 1;
                WriteData.sysInfo.SWVer = 7;
                WriteData.sysInfo.CPYear = 2024;
                WriteData.sysInfo.CPMonth = 3;
                WriteData.sysInfo.CPDay = 9;
                WriteData.sysInfo.CPHour = 8;
                WriteData.sysInfo.CPMinute = 5;
                WriteData.sysInfo.CPSecond = 1;
                // As before each read and write: every editor is hidden and frm2 shown.
                Ui.Call(main, "CloseALLFrm_Displayfrm2");
                Application.DoEvents();
                frmReadProgress frm2 = Ui.Get<frmReadProgress>(main, "frm2");
                Assert.Equal("DMX1", Ui.Get<TextBox>(frm2, "ModelTextBox").Text);
                Assert.Equal("[136-174MHz]", Ui.Get<TextBox>(frm2, "FreqTextBox").Text);
                Assert.Equal("[136-174MHz]", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel4").Text);
                Assert.Equal("7", Ui.Get<TextBox>(frm2, "VersionTextBox").Text);
                // Date and time come out as yyyy-MM-dd HH:mm:ss with zero padding: month 3 becomes
                // 03 and minute 5 becomes 05.
                Assert.Equal("2024-03-09 08:05:01", Ui.Get<TextBox>(frm2, "TimeTextBox").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void SettingsBoxesGoIntoSysSetAndComeBackAfterOpen()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                frmWriteProgress frm3 = Ui.Get<frmWriteProgress>(main, "frm3");
                WriteData.sysSet = new sSYSSet(1);
                ShowNode(frm3);
                Ui.Get<CheckBox>(frm3, "PswCheckBox").Checked = true;
                Ui.Get<TextBox>(frm3, "PswTextBox").Text = "1234";
                Ui.Get<NumericUpDown>(frm3, "VoxNumericUpDown").Value = 3;
                // The checked box gives CPKey 1, the text is parsed to CPWriteKey 1234 and the
                // numeric box gives VoxLevel 3.
                frm3.addindata_psw();   // as PCStart_WriteData does
                Assert.Equal(1, WriteData.sysSet.CPKey);
                Assert.Equal(1234u, WriteData.sysSet.CPWriteKey);
                Assert.Equal(3, WriteData.sysSet.VoxLevel);

                // An opened file puts its settings into sysSet and raises displayPSW.
                WriteData.sysSet.CPKey = 0;
                WriteData.sysSet.CPWriteKey = 42;
                WriteData.sysSet.VoxLevel = 5;
                // displayPSW fills the boxes from sysSet, then pswadd reads them back. The asserts
                // show the round trip keeps CPKey 0, key 42 and VoxLevel 5 unchanged.
                Raise(main, "displayPSW");
                Raise(main, "pswadd");
                Assert.False(Ui.Get<CheckBox>(frm3, "PswCheckBox").Checked);
                Assert.Equal("42", Ui.Get<TextBox>(frm3, "PswTextBox").Text);
                Assert.Equal(0, WriteData.sysSet.CPKey);
                Assert.Equal(42u, WriteData.sysSet.CPWriteKey);
                Assert.Equal(5, WriteData.sysSet.VoxLevel);
                main.Dispose();
            });
        }

        [Fact]
        public void ShowPasswordUnmasksTheBoxAndShowsTheFormAgain()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                frmWriteProgress frm3 = Ui.Get<frmWriteProgress>(main, "frm3");
                // Hidden first, so Visible being true afterwards can only come from ticking
                // ShowPswCheckBox.
                frm3.Hide();
                Ui.Get<CheckBox>(frm3, "ShowPswCheckBox").Checked = true;   // pswplay -> FrmMain.psw3
                Assert.True(frm3.Visible);
                // In WinForms, a PasswordChar of '\0' means the text is shown unmasked.
                Assert.Equal('\0', Ui.Get<TextBox>(frm3, "PswTextBox").PasswordChar);
                main.Dispose();
            });
        }

        [Fact]
        public void PasswordThatIsNotANumberIsRefused()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                frmWriteProgress frm3 = Ui.Get<frmWriteProgress>(main, "frm3");
                WriteData.sysSet = new sSYSSet(1);
                WriteData.sysSet.CPWriteKey = 77;
                ShowNode(frm3);
                TextBox box = Ui.Get<TextBox>(frm3, "PswTextBox");
                // A valid 4321 is stored first, so the refused entry can be checked to leave it in
                // sysSet and to put it back in the box.
                box.Text = "4321";
                frm3.addindata_psw();
                box.Text = "";
                foreach (char c in "12a4")   // typed a key at a time
                    box.AppendText(c.ToString());
                using (var d = new Ui.Dialogs())
                {
                    // With "12a4" in the box, the call shows the one error and keeps CPWriteKey at
                    // 4321.
                    frm3.addindata_psw();
                    Assert.Equal(new[] { "Error: The password must be a number" }, d.Shown);
                }
                Assert.Equal(4321u, WriteData.sysSet.CPWriteKey);
                Assert.Equal("4321", box.Text);
                main.Dispose();
            });
        }

        [Fact]
        public void RadioIDGoesIntoSysSetAndRisesAfterAWrite()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                frmDigvocShow frm9 = Ui.Get<frmDigvocShow>(main, "frm9");
                WriteData.sysSet = new sSYSSet(1);
                ShowNode(frm9);
                // The ID box feeds RadioID straight away, without addindata_psw, and the check box
                // sets addnumflag to 1.
                Ui.Get<TextBox>(frm9, "IDTextBox").Text = "32820201";
                Ui.Get<CheckBox>(frm9, "AddNumCheckBox").Checked = true;
                Assert.Equal(32820201u, WriteData.sysSet.RadioID);
                Assert.Equal(1, WriteData.addnumflag);
                // addid adds one to RadioID, so 32820201 becomes 32820202. Hiding and showing frm9
                // again reloads the box from sysSet.
                Raise(main, "addid");   // after a successful write with addnumflag 1
                frm9.Hide();
                ShowNode(frm9);
                Assert.Equal(32820202u, WriteData.sysSet.RadioID);
                Assert.Equal("32820202", Ui.Get<TextBox>(frm9, "IDTextBox").Text);
                // addnumflag is a static global, reset so that later tests do not bump the ID.
                WriteData.addnumflag = 0;
                main.Dispose();
            });
        }

        [Fact]
        public void RadioIDTheCheckRefusesIsTurnedDown()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                frmDigvocShow frm9 = Ui.Get<frmDigvocShow>(main, "frm9");
                WriteData.sysSet = new sSYSSet(1);
                WriteData.sysSet.RadioID = 32820201;
                ShowNode(frm9);
                // Prefix 123 is below 328, so PCJudgeCallNumberEn(1, ...) refuses it.
                Ui.Get<TextBox>(frm9, "IDTextBox").Text = "12320201";
                using (var d = new Ui.Dialogs())
                {
                    // The Leave handler is invoked directly. After the refusal, RadioID and the
                    // box both keep 32820201.
                    Ui.Call(frm9, "IDTextBox_Leave", frm9, EventArgs.Empty);
                    Assert.Equal(new[] { "Error: The radio ID is invalid" }, d.Shown);
                }
                Assert.Equal(32820201u, WriteData.sysSet.RadioID);
                Assert.Equal("32820201", Ui.Get<TextBox>(frm9, "IDTextBox").Text);
                main.Dispose();
            });
        }

        /// <summary>
        /// Fills the three inputs in order: name, then type by combo index, then ID. In these
        /// tests, index 1 is stored as CallType 2.
        /// </summary>
        static void EnterContact(frmContactsOne frm10, string name, int typeIndex, string id)
        {
            Ui.Get<TextBox>(frm10, "NameTextBox").Text = name;
            Ui.Get<ComboBox>(frm10, "TypeComboBox").SelectedIndex = typeIndex;
            Ui.Get<TextBox>(frm10, "IDTextBox").Text = id;
        }

        /// <summary>
        /// Fresh sContact(1) records leave ContactNum 0, which the tests read as an empty slot.
        /// </summary>
        static void ClearContacts()
        {
            for (int i = 0; i < WriteData.contacts.Length; i++)
            {
                WriteData.contacts[i] = new sContact(1);
            }
        }

        [Fact]
        public void ContactsAddedShowInADigitalChannelsContactList()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                frmContactsOne frm10 = Ui.Get<frmContactsOne>(main, "frm10");
                ClearContacts();
                ShowNode(frm10);
                EnterContact(frm10, "Alice", 0, "32820201");
                Ui.Get<Button>(frm10, "AddButton").PerformClick();
                EnterContact(frm10, "Team", 1, "32820901");
                Ui.Get<Button>(frm10, "AddButton").PerformClick();
                Assert.Equal(2, Ui.Get<DataGridView>(frm10, "ContactDataGridView").Rows.Count);
                // Slots are numbered 1 and 2 in the order they were added; the third stays 0.
                Assert.Equal(new byte[] { 1, 2, 0 }, new[] { WriteData.contacts[0].ContactNum, WriteData.contacts[1].ContactNum, WriteData.contacts[2].ContactNum });
                // Names are stored as UTF-16, padded with NULs to 8 characters, which makes 16
                // bytes.
                Assert.Equal(Encoding.Unicode.GetBytes("Team\0\0\0\0"), WriteData.contacts[1].ContactName);
                Assert.Equal(2, WriteData.contacts[1].CallType);
                Assert.Equal(32820901u, WriteData.contacts[1].CallID);

                // The first row is edited to an individual ID of another range.
                Ui.Get<DataGridView>(frm10, "ContactDataGridView").CurrentCell = Ui.Get<DataGridView>(frm10, "ContactDataGridView").Rows[0].Cells[0];
                EnterContact(frm10, "Bob", 0, "32850300");
                Ui.Get<Button>(frm10, "EditButton").PerformClick();
                Assert.Equal(Encoding.Unicode.GetBytes("Bob\0\0\0\0\0"), WriteData.contacts[0].ContactName);
                Assert.Equal(32850300u, WriteData.contacts[0].CallID);

                // The digital channel editor lists them when it is shown.
                DMRDigChannelInfo dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                // reloadData2Form is called directly so the combo is rebuilt from
                // WriteData.contacts.
                Ui.Call(dig, "reloadData2Form");
                ComboBox contacts = Ui.Get<ComboBox>(dig, "ResidComboBox");
                // Three items: one entry ahead of the two contacts, which follow as
                // [ContactNum]name.
                Assert.Equal(3, contacts.Items.Count);
                Assert.StartsWith("[1]Bob", contacts.Items[1].ToString());
                Assert.StartsWith("[2]Team", contacts.Items[2].ToString());
                main.Dispose();
            });
        }

        [Fact]
        public void DeletingAContactRenumbersTheRestAndTheirReferences()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                frmContactsOne frm10 = Ui.Get<frmContactsOne>(main, "frm10");
                ClearContacts();
                ShowNode(frm10);
                foreach (string name in new[] { "A", "B", "C" })
                {
                    EnterContact(frm10, name, 1, "32820901");
                    Ui.Get<Button>(frm10, "AddButton").PerformClick();
                }
                // References before the delete: channel 1 transmits to contact 3 (C), channel 2 to
                // contact 2 (B), and group list 0 holds all three.
                WriteData.channels[0].ChNum = 1;
                WriteData.channels[0].ChTxContact = 3;
                WriteData.channels[1].ChNum = 2;
                WriteData.channels[1].ChTxContact = 2;
                WriteData.groupLists[0].GroupListMenNum = 3;
                WriteData.groupLists[0].ConNum = new byte[16];
                WriteData.groupLists[0].ConNum[0] = 1;
                WriteData.groupLists[0].ConNum[1] = 2;
                WriteData.groupLists[0].ConNum[2] = 3;
                DataGridView grid = Ui.Get<DataGridView>(frm10, "ContactDataGridView");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // Deleting row 1 removes B. C moves to slot 1 and becomes number 2, so channel 1's
                // reference changes from 3 to 2. Channel 2's reference to B drops to 0. The group
                // list loses B, leaving members 1, 2 and 0 with a count of 2.
                Ui.Get<Button>(frm10, "DelButton").PerformClick();

                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(Encoding.Unicode.GetBytes("C\0\0\0\0\0\0\0"), WriteData.contacts[1].ContactName);
                Assert.Equal(new byte[] { 1, 2, 0 }, new[] { WriteData.contacts[0].ContactNum, WriteData.contacts[1].ContactNum, WriteData.contacts[2].ContactNum });
                Assert.Equal(2, WriteData.channels[0].ChTxContact);
                Assert.Equal(0, WriteData.channels[1].ChTxContact);
                Assert.Equal(2, WriteData.groupLists[0].GroupListMenNum);
                Assert.Equal(new byte[] { 1, 2, 0 }, new[] { WriteData.groupLists[0].ConNum[0], WriteData.groupLists[0].ConNum[1], WriteData.groupLists[0].ConNum[2] });
                // channels and groupLists are shared globals, reset here so other tests see empty
                // records.
                WriteData.channels[0] = new sChannel(1);
                WriteData.channels[1] = new sChannel(1);
                WriteData.groupLists[0] = new sGrouplist(1);
                main.Dispose();
            });
        }

        /// <summary>
        /// Each case first adds a valid contact A with ID 32820201, then tries one refused entry:
        /// an empty name, the name A again, or a type-1 contact using that same ID.
        /// </summary>
        [Theory]
        [InlineData("", 0, "32820201", "Error: The contact name is empty")]
        [InlineData("A", 0, "32820202", "Error: The contact name already exists")]
        [InlineData("B", 1, "32820201", "Error: The call ID is invalid")]
        public void ContactTheChecksRefuseIsTurnedDown(string name, int typeIndex, string id, string message)
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                frmContactsOne frm10 = Ui.Get<frmContactsOne>(main, "frm10");
                ClearContacts();
                ShowNode(frm10);
                EnterContact(frm10, "A", 0, "32820201");
                Ui.Get<Button>(frm10, "AddButton").PerformClick();
                EnterContact(frm10, name, typeIndex, id);
                using (var d = new Ui.Dialogs())
                {
                    Ui.Get<Button>(frm10, "AddButton").PerformClick();
                    Assert.Equal(new[] { message }, d.Shown);
                }
                // Slot 1 still has ContactNum 0, so the refused contact was not stored.
                Assert.Equal(0, WriteData.contacts[1].ContactNum);
                main.Dispose();
            });
        }
    }
}
