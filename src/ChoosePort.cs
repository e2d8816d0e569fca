using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class ChoosePort : Form
    {
    }
}
