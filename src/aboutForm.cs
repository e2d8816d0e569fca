using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class aboutForm : Form
    {
    }
}
