using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Tones Set (frm14): its node is removed in the release tree (WriteData.debugOut 0).
    public class frmSetgg_jmj : Form
    {
    }
}
