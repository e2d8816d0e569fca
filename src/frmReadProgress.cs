using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmReadProgress : Form
    {
    }
}
