using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Behind a mic gain menu handler that no menu item is wired to.
    public class SetMicSpkGain2 : Form
    {
    }
}
