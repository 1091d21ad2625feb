namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// What a scan is asked to read: the file (or folder) path.
    /// </summary>
    public class ReaderScanParam
    {
        public string FILE_PATH;
    }
}
