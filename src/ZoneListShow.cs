using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class ZoneListShow : Form
    {
        public void CheckZonelistItems(int index)
        {
        }
        public void ZoneName_Leave()
        {
        }
    }
}
