using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;
using System.Security.Cryptography;

namespace IntercomProgramSoft
{
    public partial class Form1 : Form
    {
     
    }


}
