/*
 * Round-trips project, channel and contact files through FrmMain's own save, open, export and
 * import handlers, with each file dialog filled in by Answer and each result message collected.
 * MakeData builds a small, known set of records in the static WriteData arrays. Snapshot and
 * Channels turn those records into bytes with FrmMain.StructureToByteArray, so each round trip is
 * compared byte for byte with the state before it. Tests that expect a refusal compare a snapshot
 * taken just before the open or import with one taken after it. Each test instance works in its
 * own temporary directory, made in the constructor and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IntercomProgramSoft.Tests
{
    /// <summary>
    /// File ▸ Open / Save (.dat), Channel Export / Import (.ch) and Contact Export / Import (.cts),
    /// each run through FrmMain's own handler with its file dialog answered as a user would.
    /// </summary>
    public class ProjectFileTests : IDisposable
    {
        /// <summary>
        /// A new Guid in N form keeps the directories of different instances apart; xunit builds a
        /// new instance for each test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ProjectFileTests-" + Guid.NewGuid().ToString("N"));

        public ProjectFileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete removes every file the test wrote, along with the directory.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SaveThenOpenBringsBackTheSavedData()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                MakeData();
                Ui.Get<frmWriteProgress>(main, "frm3").ShowPassWord();   // Settings shows the password, as after an open
                byte[] saved = Snapshot();
                string path = Path.Combine(dir, "radio.dat");
                Answer(main, "SaveProjectFile", path);
                // The expected length is a sum of parts: 34, 50, 14, 26 and 4 bytes and the system
                // settings, then 64 zones of 50 bytes, 1024 channels, 200 contacts of 22, 32 group
                // lists of 34, 32 scan lists, 30 keys of 50 and 20 texts. These counts match the
                // arrays that ClearData resets.
                Assert.Equal(34 + 50 + Marshal.SizeOf(WriteData.sysSet) + 14 + 26 + 4 + 64 * 50 + 1024 * Marshal.SizeOf(WriteData.channel)
                    + 200 * 22 + 32 * 34 + 32 * Marshal.SizeOf(WriteData.scanlist1_210) + 30 * 50 + 20 * Marshal.SizeOf(WriteData.text),
                    new FileInfo(path).Length);

                // The data is cleared before opening, so only the open can bring it back.
                ClearData();
                List<string> shown = Answer(main, "OpenProjectFile", path);

                Assert.Equal(saved, Snapshot());
                Assert.Equal(new[] { "prompt: Open successfully" }, shown);
                Assert.EndsWith(" - " + path, main.Text);
                TreeNode channels = Ui.Get<TreeView>(main, "treeView1").Nodes[0].Nodes[2];
                // The tree is rebuilt from the opened data: channel nodes read as [number]name,
                // and the zone appears under Zone Set.
                Assert.Equal(new[] { "[1]Dig One" }, channels.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "[2]Ana Two" }, channels.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Zone A" }, channels.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
                main.Dispose();
            });
        }

        [Fact]
        public void SaveOverALongerFileStillOpens()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                MakeData();
                Ui.Get<frmWriteProgress>(main, "frm3").ShowPassWord();   // Settings shows the password, as after an open
                byte[] saved = Snapshot();
                string path = Path.Combine(dir, "old.dat"), fresh = Path.Combine(dir, "new.dat");
                // The old file holds 200000 bytes of 0xA5, far longer than a save, so any bytes
                // left over after the data would show.
                File.WriteAllBytes(path, Enumerable.Repeat((byte)0xA5, 200000).ToArray());
                // The same data saved to a new file gives the exact bytes the overwritten file
                // must match.
                Answer(main, "SaveProjectFile", fresh);
                Answer(main, "SaveProjectFile", path);
                Assert.Equal(File.ReadAllBytes(fresh), File.ReadAllBytes(path));   // no old bytes left after the data

                ClearData();
                List<string> shown = Answer(main, "OpenProjectFile", path);

                Assert.Equal(saved, Snapshot());
                Assert.Equal(new[] { "prompt: Open successfully" }, shown);
                main.Dispose();
            });
        }

        [Fact]
        public void OpenRefusesAFileOfAnotherVersion()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                MakeData();
                Ui.Get<frmWriteProgress>(main, "frm3").ShowPassWord();   // Settings shows the password, as after an open
                string path = Path.Combine(dir, "other.dat");
                Answer(main, "SaveProjectFile", path);
                byte[] file = File.ReadAllBytes(path);
                // V1.0.6 is written in UTF-16 over the start of the file, replacing the version
                // text that the save put there.
                Encoding.Unicode.GetBytes("V1.0.6").CopyTo(file, 0);
                file[20] = 0x5A;   // in the version block's reserved bytes, which a save writes back
                File.WriteAllBytes(path, file);
                ClearData();
                // Taken after ClearData, so the refused open must leave the cleared state exactly
                // as it is.
                byte[] before = Snapshot();
                string title = main.Text;

                List<string> shown = Answer(main, "OpenProjectFile", path);

                Assert.Equal(new[] { "error: save the data version error" }, shown);
                Assert.Equal(before, Snapshot());
                // reserved[4] still being 0 shows that the marked version block was not copied
                // into dataLimit3 either.
                Assert.Equal(0, WriteData.dataLimit3.reserved[4]);
                Assert.Equal(title, main.Text);
                main.Dispose();
            });
        }

        [Fact]
        public void ChannelExportThenImportBringsBackTheChannels()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                MakeData();
                Ui.Get<frmWriteProgress>(main, "frm3").ShowPassWord();   // Settings shows the password, as after an open
                byte[] channels = Channels();
                string path = Path.Combine(dir, "channels.ch");
                Answer(main, "信道导出ToolStripMenuItem_Click", path);
                // A channel export holds 256 channels after a 50-byte head, not all 1024.
                Assert.Equal(50 + 256 * Marshal.SizeOf(WriteData.channel), new FileInfo(path).Length);

                // Only the second channel is cleared, giving the import something to restore.
                WriteData.channels[1] = new sChannel(1);
                List<string> shown = Answer(main, "信道导入ToolStripMenuItem_Click", path);

                Assert.Equal(new[] { "Prompt: Import succeeded" }, shown);
                Assert.Equal(channels, Channels());
                // Besides restoring the channels, the import empties zones and scan lists: the
                // first zone loses its number and members, and the first scan list loses its
                // number and goes back to all 255. Contacts and group lists keep their data.
                Assert.Equal(0, WriteData.zones[0].ZoneNum);
                Assert.Equal(new ushort[16], WriteData.zones[0].ZoneChannelNum);
                Assert.Equal(0, WriteData.scanlist2_210[0].ScanListNum);
                Assert.Equal(Enumerable.Repeat((byte)255, 32), WriteData.scanlist2_210[0].ScanListChannel);
                Assert.Equal(Encoding.Unicode.GetBytes("Contact1".PadRight(8, '\0')), WriteData.contacts[0].ContactName);
                Assert.Equal(1, WriteData.groupLists[0].GroupListNum);
                TreeNode channelNode = Ui.Get<TreeView>(main, "treeView1").Nodes[0].Nodes[2];
                Assert.Equal(new[] { "[2]Ana Two" }, channelNode.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The Zone Set node follows the emptied zones and has no children.
                Assert.Empty(channelNode.Nodes[2].Nodes);
                Assert.EndsWith(" - " + path, main.Text);
                main.Dispose();
            });
        }

        [Fact]
        public void ChannelImportRefusesAContactsFile()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                MakeData();
                Ui.Get<frmWriteProgress>(main, "frm3").ShowPassWord();   // Settings shows the password, as after an open
                string path = Path.Combine(dir, "contacts.cts");
                Answer(main, "联系人导出ToolStripMenuItem_Click", path);
                byte[] before = Snapshot();

                // A contacts file given to the channel import is refused with a type error, and
                // every record stays as it was.
                List<string> shown = Answer(main, "信道导入ToolStripMenuItem_Click", path);

                Assert.Equal(new[] { "Error: The data does not match. The data type is channel data. Please check" }, shown);
                Assert.Equal(before, Snapshot());
                main.Dispose();
            });
        }

        [Fact]
        public void ContactImportRepointsChannelsAndEmptiesGroupLists()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                MakeData();
                Ui.Get<frmWriteProgress>(main, "frm3").ShowPassWord();   // Settings shows the password, as after an open
                string path = Path.Combine(dir, "contacts.cts");
                Answer(main, "联系人导出ToolStripMenuItem_Click", path);
                // A contact export is a 50-byte head plus all 200 contacts of 22 bytes each.
                Assert.Equal(50 + 200 * 22, new FileInfo(path).Length);
                byte[] contacts = WriteData.contacts.SelectMany(c => FrmMain.StructureToByteArray(c)).ToArray();

                // The first contact is cleared and a third one added, and the first channel is
                // pointed at contact 3, which the file does not have.
                WriteData.contacts[0] = new sContact(1);
                WriteData.contacts[2] = Contact("Extra", 3, 3003);
                WriteData.channels[0].ChTxContact = 3;
                List<string> shown = Answer(main, "联系人导入ToolStripMenuItem_Click", path);

                Assert.Equal(new[] { "Prompt: Import succeeded" }, shown);
                Assert.Equal(contacts, WriteData.contacts.SelectMany(c => FrmMain.StructureToByteArray(c)).ToArray());
                // After the import, the first channel points at contact 1 again and the second
                // keeps contact 2. Group list 0 loses its number and members, and the Rx Group
                // List node empties.
                Assert.Equal(1, WriteData.channels[0].ChTxContact);
                Assert.Equal(2, WriteData.channels[1].ChTxContact);
                Assert.Equal(0, WriteData.groupLists[0].GroupListNum);
                Assert.Equal(new byte[16], WriteData.groupLists[0].ConNum);
                Assert.Empty(Ui.Get<TreeView>(main, "treeView1").Nodes[0].Nodes[3].Nodes[2].Nodes);
                main.Dispose();
            });
        }

        /// <summary>
        /// Runs one of FrmMain's file jobs, fills its file dialog with path and accepts it (replacing
        /// the file if it exists); returns the messages the job showed.
        /// </summary>
        static List<string> Answer(FrmMain main, string job, string path)
        {
            using (var d = new Ui.Dialogs(f =>
            {
                if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                {
                    // Mono shows a FileDialog as this form: its file name box is filled and its
                    // Open/Save button clicked, as a user does.
                    object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    // Mono's "already exists, overwrite?" box is not among Application.OpenForms, so
                    // the answer "OK" is given beforehand.
                    if (dialog is SaveFileDialog)
                        ((SaveFileDialog)dialog).OverwritePrompt = false;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                }
                else
                {
                    // Any other form, such as the result message, is closed so the job can go on.
                    f.Close();
                }
            }))
            {
                // Click handlers take a sender and EventArgs; the other jobs, SaveProjectFile and
                // OpenProjectFile, are called with no arguments.
                if (job.EndsWith("_Click"))
                    Ui.Call(main, job, main, EventArgs.Empty);
                else
                    Ui.Call(main, job);
                return d.Shown;
            }
        }

        static void ClearData()
        {
            // Resets every record that Snapshot covers, in the counts the file length uses: 64
            // zones, 1024 channels, 200 contacts, 32 group and scan lists and 30 keys.
            WriteData.sysSet = new sSYSSet(1);
            for (int i = 0; i < 64; i++)
                WriteData.zones[i] = new sZone(1);
            for (int i = 0; i < 1024; i++)
                WriteData.channels[i] = new sChannel(1);
            for (int i = 0; i < 200; i++)
                WriteData.contacts[i] = new sContact(1);
            for (int i = 0; i < 32; i++)
            {
                WriteData.groupLists[i] = new sGrouplist(1);
                WriteData.scanlist2_210[i] = new sScanlist_210(1);
            }
            for (int i = 0; i < 30; i++)
                WriteData.vockeys_aes[i] = new sVockey_Aes(1);
        }

        /// <summary>A digital and an analog channel, a zone holding both, two contacts, a group list, a scan list and a key.</summary>
        static void MakeData()
        {
            ClearData();
            // Values that differ from a fresh sSYSSet make the settings part of the snapshot
            // differ from a cleared one.
            WriteData.sysSet.CPKey = 1;
            WriteData.sysSet.CPWriteKey = 123456;
            WriteData.sysSet.VoxLevel = 1;
            WriteData.channels[0] = Channel(1, "Dig One", 1, 438500000);
            WriteData.channels[0].ChTxContact = 1;
            WriteData.channels[0].ChRxGroupList = 1;
            WriteData.channels[0].ChCC = 3;
            WriteData.channels[1] = Channel(2, "Ana Two", 2, 145500000);
            WriteData.channels[1].ChTxContact = 2;
            // Channel 301 in slot 300 lies beyond the 256 channels a channel export holds.
            WriteData.channels[300] = Channel(301, "Far", 1, 440000000);
            WriteData.zones[0].ZoneNum = 1;
            WriteData.zones[0].ZoneName = Name("Zone A");
            WriteData.zones[0].ZoneChannelNum[0] = 1;
            WriteData.zones[0].ZoneChannelNum[1] = 2;
            WriteData.contacts[0] = Contact("Contact1", 1, 1001);
            WriteData.contacts[1] = Contact("Contact2", 2, 1002);
            WriteData.groupLists[0].GroupListNum = 1;
            WriteData.groupLists[0].GroupListName = Name("Group 1");
            WriteData.groupLists[0].GroupListMenNum = 2;
            WriteData.groupLists[0].ConNum[0] = 1;
            WriteData.groupLists[0].ConNum[1] = 2;
            WriteData.scanlist2_210[0].ScanListNum = 1;
            WriteData.scanlist2_210[0].ScanListName = Name("Scan 1");
            WriteData.scanlist2_210[0].ScanChnum = 1;
            WriteData.scanlist2_210[0].ScanListChannel[0] = 1;
            WriteData.vockeys_aes[0].Voicekeynum = 1;
            WriteData.vockeys_aes[0].Voicekeyname = Name("Key 1");
            // The key's 32 bytes each get a different value, so a lost or shifted key byte changes
            // the snapshot.
            for (int i = 0; i < 32; i++)
                WriteData.vockeys_aes[0].Voicekeykey[i] = (byte)(i + 1);
        }

        static sChannel Channel(ushort num, string name, byte type, uint freq)
        {
            // Receive and transmit frequency are given the same value.
            var c = new sChannel(1);
            c.ChNum = num;
            c.ChName = Name(name);
            c.ChType = type;
            c.ChRxFreq = freq;
            c.ChTxFreq = freq;
            return c;
        }

        static sContact Contact(string name, byte num, uint id)
        {
            var c = new sContact(1);
            c.ContactName = Name(name);
            c.ContactNum = num;
            c.CallType = 1;
            c.CallID = id;
            return c;
        }

        static byte[] Name(string name)
        {
            // Pads to 8 characters and encodes as UTF-16, giving 16 bytes; PadRight never shortens
            // a string, so a longer name would give more bytes.
            return Encoding.Unicode.GetBytes(name.PadRight(8, '\0'));
        }

        static byte[] Channels()
        {
            // All 1024 channels become bytes, so a channel import is also compared on the slots
            // outside the exported 256.
            return WriteData.channels.SelectMany(c => FrmMain.StructureToByteArray(c)).ToArray();
        }

        /// <summary>Key, channel, zone, contact, group list and scan list data as the .dat file holds them.</summary>
        static byte[] Snapshot()
        {
            // The order is fixed, so two snapshots compare record by record; texts and dataLimit3
            // are not part of it.
            var all = new List<object> { WriteData.sysSet };
            all.AddRange(WriteData.zones.Cast<object>());
            all.AddRange(WriteData.channels.Cast<object>());
            all.AddRange(WriteData.contacts.Cast<object>());
            all.AddRange(WriteData.groupLists.Cast<object>());
            all.AddRange(WriteData.scanlist2_210.Cast<object>());
            all.AddRange(WriteData.vockeys_aes.Cast<object>());
            return all.SelectMany(o => FrmMain.StructureToByteArray(o)).ToArray();
        }
    }
}
