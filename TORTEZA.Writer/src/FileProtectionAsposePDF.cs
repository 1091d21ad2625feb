namespace TORTEZA.Writer
{
    /// <summary>
    /// Licence check of the document and PDF library used by the DOCX and printer writers
    /// (unis000.dat beside the program). It is the same check as FileProtection: no licence file
    /// or key ships and none is made, so it stays in force and always refuses.
    /// </summary>
    public class FileProtectionAsposePDF : TORTEZA.MailExaminerCommon.FileProtection
    {
    }
}
