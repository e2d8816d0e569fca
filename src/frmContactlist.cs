using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmContactlist : Form
    {
        public delegate void EventHandler();
        public event EventHandler addGroupEvent;
        public event EventHandler delGroupEvent;
        public void AddGroup()
        {
        }
        public void TextBox1_Leave()
        {
        }
    }
}
