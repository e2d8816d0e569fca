using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Blank MDI child (uselessf) that FrmMain shows and hides to move the focus off the active editor.
    public class Usefuless : Form
    {
    }
}
