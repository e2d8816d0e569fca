using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Behind the voice gain menu items, which FrmMain hides or never wires.
    public class SetMicSpkGainOk : Form
    {
    }
}
