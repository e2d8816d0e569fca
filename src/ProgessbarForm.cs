using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class ProgessbarForm : Form
    {
        public bool isClickClose;
        public void SetNotifyInfo(int percent, string text)
        {
        }
    }
}
