using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class MessageBox_RW : Form
    {
        public delegate void EventHandler();
        public event EventHandler RWEvent;
    }
}
