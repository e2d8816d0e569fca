using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Created by FrmMain (setup); no node or menu shows it.
    public class SetupForm : Form
    {
    }
}
