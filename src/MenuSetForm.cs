using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Created by FrmMain (menusetform); the node that would show it is never made.
    public class MenuSetForm : Form
    {
    }
}
