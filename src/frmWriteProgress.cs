using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmWriteProgress : Form
    {
        public delegate void EventHandler();
        public event EventHandler pswplay;
        public void addindata_psw()
        {
        }
        public void ShowPassWord()
        {
        }
    }
}
