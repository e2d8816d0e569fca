using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Keys Setting (frm4): its node is removed in the release tree (WriteData.debugOut 0).
    public class frmDownLoadProgress : Form
    {
    }
}
