using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Created by FrmMain (textform); the node that would show it is never made.
    public class Text : Form
    {
    }
}
