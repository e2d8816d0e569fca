namespace IntercomProgramSoft
{
    /// <summary>
    /// About ▸ About for the models DM281, TT-281, DM326 and TT481 (FrmMain picks it): the same
    /// name and version as aboutForm.
    /// </summary>
    public class AboutForm_TT : aboutForm
    {
    }
}
