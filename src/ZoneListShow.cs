using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public class ZoneListShow : Form
    {
        public delegate void EventHandler();
        public event EventHandler addZoneEvent;
        public event EventHandler delZoneEvent;
        public void AddZone()
        {
        }
        public void CheckZonelistItems(int index)
        {
        }
        public void ZoneName_Leave()
        {
        }
    }
}
