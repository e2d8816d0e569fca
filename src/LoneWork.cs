using System.Windows.Forms;

namespace IntercomProgramSoft
{
    // Lone worker node, shown only when data.ini says OPEN; its data appears nowhere in the code.
    public class LoneWork : Form
    {
    }
}
