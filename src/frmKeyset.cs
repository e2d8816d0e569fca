using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Digit Emergency System (frm8): its node is removed in the release tree (WriteData.debugOut 0).
    public class frmKeyset : Form
    {
    }
}
