using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class MessageBox_RW : Form
    {
    }
}
