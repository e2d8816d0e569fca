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
                FrmMain main = Ui.StartMain();
                TreeView tree = Ui.Get<TreeView>(main, "treeView1");
                TreeNode root = tree.Nodes[0];
                Assert.Equal(new[] { "Radio Information", "General Settings", "Channel Information", "DMR Service", "Scan Information", "Voice Encrypt" },
                    root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal(new[] { "Settings" }, root.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal(new[] { "Digital channel", "Analog channel", "Zone Set" }, root.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal(new[] { "Basic Settings", "Contact", "Rx Group List" }, root.Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.True(main.IsMdiContainer);
                main.Dispose();
            });
        }
    }
}
