using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmWriteProgress : Form
    {
        public void addindata_psw()
        {
        }
    }
}
