namespace IntercomProgramSoft
{
    // Created by FrmMain (file); nothing uses it.
    public class XmlFile
    {
    }
}
