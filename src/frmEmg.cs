using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Created by FrmMain (frm8_emg); no node or menu shows it.
    public class frmEmg : Form
    {
    }
}
