namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Checks the licence file of the mail library (unis000.dat beside the program). No licence
    /// file or key ships with the suite and none is made, and a file cannot be proved valid here,
    /// so the check stays in force and always refuses.
    /// </summary>
    public class FileProtection
    {
        public bool IsValidAsposeLicense(string p_strLicFilePath)
        {
            return false;
        }
    }
}
