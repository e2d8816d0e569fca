using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class ModelChoose : Form
    {
    }
}
