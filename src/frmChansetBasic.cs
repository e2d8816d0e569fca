using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Created by FrmMain (frm5); no node or menu shows it.
    public class frmChansetBasic : Form
    {
    }
}
