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

        /// <summary>
        /// Text of a settings XML file that ships beside the program. The files ship as plain
        /// XML, so the text is returned as read; null when the file is missing or unreadable.
        /// </summary>
        public string DecryptXMLFile(string p_strXmlFilePath)
        {
            try
            {
                return System.IO.File.ReadAllText(p_strXmlFilePath);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Encrypts a password for the export settings file with the current Windows user's data
        /// protection key; the result is Base64.
        /// </summary>
        public string EnryptTextWithKey(string p_strText)
        {
            byte[] l_bytes = System.Text.Encoding.UTF8.GetBytes(p_strText ?? "");
            return System.Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(l_bytes, null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
        }
    }
}
