using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Created by FrmMain (channelInfoForm); only shown and hidden at load.
    public class WorkChannelInfo : Form
    {
    }
}
