using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Created only by FrmMain's key handlers, which nothing calls.
    public class inputPassWordOfWrite : Form
    {
    }
}
