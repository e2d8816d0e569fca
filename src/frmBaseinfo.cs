using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmBaseinfo : Form
    {
        public void TextBox3_Leave()
        {
        }
    }
}
