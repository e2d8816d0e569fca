using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmContactsOne : Form
    {
    }
}
