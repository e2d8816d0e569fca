using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class InputPassWord : Form
    {
    }
}
