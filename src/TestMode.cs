using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class TestMode : Form
    {
    }
}
