namespace DocxWriter
{
    /// <summary>
    /// RTF converter of the document writer. The writer only declares it; RTF output goes through
    /// MailToDocxConverter with the DOCUMNET_RTF_Type document type, so it has no members.
    /// </summary>
    internal class MailToRtfConverter
    {
    }
}
