using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmDigvocShow : Form
    {
        public void AddID()
        {
        }
    }
}
