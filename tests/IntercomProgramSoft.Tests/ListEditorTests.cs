/*
 * Each test resets the static WriteData arrays through StartWithData, which also seeds three
 * channels and three contacts, and then works only through FrmMain's handlers and the editors' own
 * controls. The three list tests share one pattern: two Adds, a rename and two chosen members on
 * the second entry, then a delete of the first entry. After the delete, the survivor must sit in
 * slot 0 with number 1 and slot 1 must be empty again. Every step is checked twice, in the
 * WriteData records and in the tree's node texts, because the tree is built from that data.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IntercomProgramSoft.Tests
{
    /// <summary>
    /// The zone, Rx group list and scan list editors, driven as FrmMain drives them: the
    /// right-click Add, a click on the list's node, the editor's own name box and buttons.
    /// </summary>
    public class ListEditorTests
    {
        /// <summary>
        /// WriteData is static and shared by every test class, so all zones, channels and contacts
        /// and the first 32 group and scan lists are first replaced with records made by the (1)
        /// constructor; nothing left by an earlier test can reach these checks.
        /// </summary>
        static FrmMain StartWithData()
        {
            FrmMain main = Ui.StartMain();
            for (int i = 0; i < WriteData.zones.Length; i++)
                WriteData.zones[i] = new sZone(1);
            for (int i = 0; i < 32; i++)
            {
                WriteData.groupLists[i] = new sGrouplist(1);
                WriteData.scanlist2_210[i] = new sScanlist_210(1);
            }
            for (int i = 0; i < WriteData.channels.Length; i++)
                WriteData.channels[i] = new sChannel(1);
            for (int i = 0; i < WriteData.contacts.Length; i++)
                WriteData.contacts[i] = new sContact(1);
            string[] names = { "Dig1", "Dig2", "Ana1" };
            // Channels 1 and 2 get ChType 1 and channel 3 gets ChType 2, and the contacts are
            // numbered 1 to 3. The tests rely on the editors' candidate boxes listing these in
            // number order, so box index 0 is number 1 and index 2 is number 3.
            for (int i = 0; i < 3; i++)
            {
                WriteData.channels[i].ChNum = (ushort)(i + 1);
                WriteData.channels[i].ChType = (byte)(i < 2 ? 1 : 2);
                // Names are padded to 8 characters before UTF-16 encoding, giving the 16-byte
                // width the name fields are checked for below.
                WriteData.channels[i].ChName = Encoding.Unicode.GetBytes(names[i].PadRight(8, '\0'));
                WriteData.contacts[i].ContactNum = (byte)(i + 1);
                WriteData.contacts[i].ContactName = Encoding.Unicode.GetBytes(new[] { "Alice", "Bob", "Carol" }[i].PadRight(8, '\0'));
            }
            // What the main window's activation does on screen: the tree follows WriteData.
            Ui.Call(main, "Form1_Activated", main, EventArgs.Empty);
            return main;
        }

        /// <summary>
        /// Walks child indices down from the single root node: (2, 2) is Channel Information then
        /// Zone Set, (3, 2) is DMR Service then Rx Group List, and (4) is Scan Information, as
        /// MainWindowTests checks the tree.
        /// </summary>
        static TreeNode Node(FrmMain main, params int[] path)
        {
            TreeNode node = Ui.Get<TreeView>(main, "treeView1").Nodes[0];
            foreach (int i in path)
                node = node.Nodes[i];
            return node;
        }

        static string[] Names(TreeNode parent)
        {
            // Node texts come from the padded name fields, so trailing NULs are trimmed before
            // comparing with plain strings.
            return parent.Nodes.Cast<TreeNode>().Select(n => n.Text.TrimEnd('\0')).ToArray();
        }

        static void RightClickAdd(FrmMain main, int nodeType)
        {
            // AddNodeType chooses what the Add handler creates, and it must be set before the
            // handler runs: these tests use 7 for a zone, 3 for an Rx group list and 4 for a scan
            // list. DoEvents then processes the window messages the add queued before the test
            // looks at the tree.
            WriteData.AddNodeType = nodeType;
            Ui.Call(main, "添加ToolStripMenuItem_Click", main, EventArgs.Empty);
            Application.DoEvents();
        }

        static void Click(FrmMain main, TreeNode node)
        {
            // A mouse click gives the tree the focus first.
            node.TreeView.Focus();
            // Left button, one click, at (0, 0): the arguments the tree gives for a plain click on
            // that node, which opens the node's editor.
            Ui.Call(main, "treeView1_NodeMouseClick", main, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            Application.DoEvents();
        }

        static string Name(byte[] name)
        {
            // Undoes the padding of StartWithData: decodes UTF-16 and drops the NUL fill.
            return Encoding.Unicode.GetString(name).TrimEnd('\0');
        }

        static void Choose(Form editor, string list, params int[] items)
        {
            ListBox box = Ui.Get<ListBox>(editor, list);
            // Clearing first means only the given indices end up selected, whatever the editor had
            // selected before.
            box.ClearSelected();
            foreach (int i in items)
                box.SetSelected(i, true);
        }

        [Fact]
        public void ZonesAreAddedFilledRenamedAndDeleted()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartWithData();
                ZoneListShow editor = Ui.Get<ZoneListShow>(main, "zonelistForm");
                TreeNode zoneSet = Node(main, 2, 2);
                // Two adds give Zone 1 and Zone 2 in slots 0 and 1 with ZoneNum 1 and 2; slot 2
                // keeps ZoneNum 0, the value an unused slot has after a delete.
                RightClickAdd(main, 7);
                RightClickAdd(main, 7);
                Assert.Equal(new[] { "Zone 1", "Zone 2" }, Names(zoneSet));
                Assert.Equal(new ushort[] { 1, 2, 0 }, WriteData.zones.Take(3).Select(z => z.ZoneNum).ToArray());
                Assert.Equal(1, WriteData.actZone);

                Click(main, zoneSet.Nodes[1]);
                Ui.Get<TextBox>(editor, "ZoneNameTextBox").Text = "North";
                // The typed name is taken in by ZoneName_Leave, called here as losing focus would
                // call it; Text must already hold the new name when it runs.
                editor.ZoneName_Leave();
                // Candidate indices 0 and 2 are channels 1 and 3, so ZoneChannelNum becomes 1, 3
                // and then 0 in the free places.
                Choose(editor, "listBox1", 0, 2);
                Ui.Call(editor, "addButton_Click", editor, EventArgs.Empty);
                Assert.Equal("North", Name(WriteData.zones[1].ZoneName));
                // 16 bytes: the stored name keeps the 8-character padded width, not the length of
                // North.
                Assert.Equal(16, WriteData.zones[1].ZoneName.Length);
                Assert.Equal(new ushort[] { 1, 3, 0 }, WriteData.zones[1].ZoneChannelNum.Take(3).ToArray());
                Assert.Equal(new[] { "Zone 1", "North" }, Names(zoneSet));

                Click(main, zoneSet.Nodes[0]);
                Assert.Equal("Zone 1", Ui.Get<TextBox>(editor, "ZoneNameTextBox").Text);
                // Deleting the selected first zone packs the rest down: North moves to slot 0 with
                // its members and is renumbered 1, and slot 1 goes back to ZoneNum 0.
                Ui.Call(editor, "delZoneButton_Click", editor, EventArgs.Empty);
                Assert.Equal(new[] { "North" }, Names(zoneSet));
                Assert.Equal(1, WriteData.zones[0].ZoneNum);
                Assert.Equal("North", Name(WriteData.zones[0].ZoneName));
                Assert.Equal(new ushort[] { 1, 3, 0 }, WriteData.zones[0].ZoneChannelNum.Take(3).ToArray());
                Assert.Equal(0, WriteData.zones[1].ZoneNum);
                main.Dispose();
            });
        }

        [Fact]
        public void RxGroupListsAreAddedFilledRenamedAndDeleted()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartWithData();
                frmContactlist editor = Ui.Get<frmContactlist>(main, "frm11");
                TreeNode lists = Node(main, 3, 2);
                // Type 3 adds Rx group lists, named List 1 and List 2, under DMR Service then Rx
                // Group List.
                RightClickAdd(main, 3);
                RightClickAdd(main, 3);
                Assert.Equal(new[] { "List 1", "List 2" }, Names(lists));

                Click(main, lists.Nodes[1]);
                Ui.Get<TextBox>(editor, "textBox1").Text = "Ops";
                editor.TextBox1_Leave();
                // Contacts 1 and 3 are chosen; ConNum stores their numbers as bytes, and
                // GroupListMenNum counts them, giving 2.
                Choose(editor, "listBox1", 0, 2);
                Ui.Call(editor, "addButton_Click", editor, EventArgs.Empty);
                Assert.Equal("Ops", Name(WriteData.groupLists[1].GroupListName));
                Assert.Equal(new byte[] { 1, 3, 0 }, WriteData.groupLists[1].ConNum.Take(3).ToArray());
                Assert.Equal(2, WriteData.groupLists[1].GroupListMenNum);
                Assert.Equal(new[] { "List 1", "Ops" }, Names(lists));

                Click(main, lists.Nodes[0]);
                // As with zones, deleting List 1 moves Ops to slot 0 as number 1 and empties slot
                // 1.
                Ui.Call(editor, "delGroupButton_Click", editor, EventArgs.Empty);
                Assert.Equal(new[] { "Ops" }, Names(lists));
                Assert.Equal(1, WriteData.groupLists[0].GroupListNum);
                Assert.Equal(new byte[] { 1, 3, 0 }, WriteData.groupLists[0].ConNum.Take(3).ToArray());
                Assert.Equal(0, WriteData.groupLists[1].GroupListNum);
                main.Dispose();
            });
        }

        [Fact]
        public void ScanListsAreAddedFilledRenamedAndDeleted()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartWithData();
                frmBaseinfo editor = Ui.Get<frmBaseinfo>(main, "frm7");
                TreeNode lists = Node(main, 4);
                // Type 4 adds scan lists directly under Scan Information; a new list's
                // ScanListChannel is all 255, the value every unused byte keeps.
                RightClickAdd(main, 4);
                RightClickAdd(main, 4);
                Assert.Equal(new[] { "Scan 1", "Scan 2" }, Names(lists));
                Assert.All(WriteData.scanlist2_210[1].ScanListChannel, b => Assert.Equal(255, b));

                Click(main, lists.Nodes[1]);
                Ui.Get<TextBox>(editor, "textBox3").Text = "Fast";
                editor.TextBox3_Leave();
                // Each chosen channel takes two bytes, high byte first, so channels 1 and 3 give
                // 0, 1, 0, 3, the remaining bytes stay 255, and ScanChnum counts 2.
                Choose(editor, "listBox1", 0, 2);
                Ui.Call(editor, "addButton_Click", editor, EventArgs.Empty);
                Assert.Equal("Fast", Name(WriteData.scanlist2_210[1].ScanListName));
                Assert.Equal(new byte[] { 0, 1, 0, 3, 255, 255 }, WriteData.scanlist2_210[1].ScanListChannel.Take(6).ToArray());
                Assert.Equal(2, WriteData.scanlist2_210[1].ScanChnum);
                Assert.Equal(new[] { "Scan 1", "Fast" }, Names(lists));

                Click(main, lists.Nodes[0]);
                // The delete packs the scan lists down just as it does for zones and group lists.
                Ui.Call(editor, "delScanButton_Click", editor, EventArgs.Empty);
                Assert.Equal(new[] { "Fast" }, Names(lists));
                Assert.Equal(1, WriteData.scanlist2_210[0].ScanListNum);
                Assert.Equal(new byte[] { 0, 1, 0, 3, 255, 255 }, WriteData.scanlist2_210[0].ScanListChannel.Take(6).ToArray());
                Assert.Equal(0, WriteData.scanlist2_210[1].ScanListNum);
                main.Dispose();
            });
        }

        [Fact]
        public void ADuplicateNameIsRefusedAndTheOldNameComesBack()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartWithData();
                ZoneListShow editor = Ui.Get<ZoneListShow>(main, "zonelistForm");
                // Two zones are added so that a second name exists for the rename to collide with.
                RightClickAdd(main, 7);
                RightClickAdd(main, 7);
                Click(main, Node(main, 2, 2, 0));
                TextBox name = Ui.Get<TextBox>(editor, "ZoneNameTextBox");
                // Renaming Zone 1 to Zone 2 must be refused with exactly one warning. The box must
                // be put back to Zone 1, and neither the record nor the tree may change.
                name.Text = "Zone 2";
                using (var d = new Ui.Dialogs())
                {
                    editor.ZoneName_Leave();
                    Assert.Equal(new[] { "warning: Zone name already exists,please re-edit" }, d.Shown);
                }
                Assert.Equal("Zone 1", name.Text);
                Assert.Equal("Zone 1", Name(WriteData.zones[0].ZoneName));
                Assert.Equal(new[] { "Zone 1", "Zone 2" }, Names(Node(main, 2, 2)));
                main.Dispose();
            });
        }

        [Fact]
        public void ASeventeenthMemberIsRefused()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartWithData();
                // Channels 4 to 17 are made from the first digital channel with their own numbers
                // and the names Dig3 to Dig16, giving 17 candidates in number order.
                for (int i = 3; i < 17; i++)
                {
                    WriteData.channels[i] = WriteData.channels[0];
                    WriteData.channels[i].ChNum = (ushort)(i + 1);
                    WriteData.channels[i].ChName = Encoding.Unicode.GetBytes(("Dig" + i).PadRight(8, '\0'));
                }
                frmBaseinfo editor = Ui.Get<frmBaseinfo>(main, "frm7");
                RightClickAdd(main, 4);
                // All 17 are chosen at once. A scan list's 32 bytes hold 16 two-byte entries, so
                // the add stops at 16 with a prompt. Index 31, the low byte of the last entry, is
                // channel 16, and only channel 17 is left in the candidate box.
                Choose(editor, "listBox1", Enumerable.Range(0, 17).ToArray());
                using (var d = new Ui.Dialogs())
                {
                    Ui.Call(editor, "addButton_Click", editor, EventArgs.Empty);
                    Assert.Equal(new[] { "prompt: A scan list holds at most 16 channels" }, d.Shown);
                }
                Assert.Equal(16, WriteData.scanlist2_210[0].ScanChnum);
                Assert.Equal(16, WriteData.scanlist2_210[0].ScanListChannel[31]);
                Assert.Equal(1, Ui.Get<ListBox>(editor, "listBox1").Items.Count);
                main.Dispose();
            });
        }
    }
}
