using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class ProgessbarForm : Form
    {
        public delegate void EventHandler();
        public static event EventHandler userClose;
        public bool isClickClose;
        public void SetNotifyInfo(int percent, string text)
        {
        }
    }
}
