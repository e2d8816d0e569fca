using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Behind the New Password menu item, which FrmMain always hides.
    public class ChangePassWord : Form
    {
    }
}
