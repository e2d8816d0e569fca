using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmContactlist : Form
    {
        public void TextBox1_Leave()
        {
        }
    }
}
