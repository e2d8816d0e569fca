using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class frmBaseinfo : Form
    {
        public delegate void EventHandler();
        public event EventHandler addScanEvent;
        public event EventHandler delScanEvent;
        public void AddScan()
        {
        }
        public void TextBox3_Leave()
        {
        }
    }
}
