using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class BERTest : Form
    {
    }
}
