using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class AboutForm_TT : Form
    {
    }
}
