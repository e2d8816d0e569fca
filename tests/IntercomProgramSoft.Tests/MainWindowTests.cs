/*
 * Checks the main window as it first comes up and how its MDI child editors are stacked when
 * opened from the tree. Both tests reset the static WriteData parts they depend on before starting
 * FrmMain, because the tree is built from that shared data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IntercomProgramSoft.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowLoadsWithTheReleaseTree()
        {
            Ui.Run(() =>
            {
                for (int i = 0; i < 32; i++)   // other tests may have left lists in WriteData
                {
                    WriteData.groupLists[i] = new sGrouplist(1);
                    WriteData.scanlist2_210[i] = new sScanlist_210(1);
                }
                FrmMain main = Ui.StartMain();
                TreeView tree = Ui.Get<TreeView>(main, "treeView1");
                TreeNode root = tree.Nodes[0];
                Assert.Equal(new[] { "Radio Information", "General Settings", "Channel Information", "DMR Service", "Scan Information", "Voice Encrypt" },
                    root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal(new[] { "Settings" }, root.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal(new[] { "Digital channel", "Analog channel", "Zone Set" }, root.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal(new[] { "Basic Settings", "Contact", "Rx Group List" }, root.Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // No "List 1" / "Scan 1" placeholder: once shown, the lists follow WriteData (empty here).
                Assert.Empty(root.Nodes[3].Nodes[2].Nodes);
                Assert.Empty(root.Nodes[4].Nodes);
                Assert.True(main.IsMdiContainer);
                main.Dispose();
            });
        }

        [Fact]
        public void AnEditorOpenedFromTheTreeComesInFrontOfTheChannelEditor()
        {
            Ui.Run(() =>
            {
                WriteData.sysInfo.FreqScope = 3;
                // Zones and channels are emptied so that the zone added next is the first one,
                // reachable as node 0 under Zone Set.
                for (int i = 0; i < WriteData.zones.Length; i++)
                    WriteData.zones[i] = new sZone(1);
                for (int i = 0; i < WriteData.channels.Length; i++)
                    WriteData.channels[i] = new sChannel(1);
                FrmMain main = Ui.StartMain();
                TreeView tree = Ui.Get<TreeView>(main, "treeView1");
                foreach (int type in new[] { 7, 1 })   // a zone, then a digital channel: its editor opens
                {
                    WriteData.AddNodeType = type;
                    Ui.Call(main, "添加ToolStripMenuItem_Click", null, EventArgs.Empty);
                    Application.DoEvents();
                }
                // After the channel add, the digital channel editor is the topmost child; each
                // tree click below must bring its own editor above it.
                Assert.Same(Ui.Get<Form>(main, "DigChannelInfo"), Ui.OnTop(main));
                // Contact under DMR Service opens frm10, and the first zone under Zone Set opens
                // zonelistForm.
                foreach (var open in new[] { Tuple.Create(tree.Nodes[0].Nodes[3].Nodes[1], "frm10"), Tuple.Create(tree.Nodes[0].Nodes[2].Nodes[2].Nodes[0], "zonelistForm") })
                {
                    // The tree gets the focus first, as a real mouse click would give it.
                    tree.Focus();
                    Ui.Call(main, "treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(open.Item1, MouseButtons.Left, 1, 0, 0));
                    Application.DoEvents();
                    Assert.Same(Ui.Get<Form>(main, open.Item2), Ui.OnTop(main));
                }
                main.Dispose();
            });
        }
    }
}
