using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Created by FrmMain (zaxian); no node or menu shows it.
    public class ZaxianShowchoose : Form
    {
    }
}
