using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Behind a mic/speaker gain menu handler that no menu item is wired to.
    public class SetMicSpkForm : Form
    {
    }
}
