using System.IO;

namespace SysLicensGeneration
{
    /// <summary>
    /// Gives the licence XML that SecurityManager decrypted.
    /// </summary>
    public class XMLDetails
    {
        /// <summary>
        /// Path of the decrypted licence XML, or null when none was written.
        /// </summary>
        public string ReadXMLData()
        {
            string strPath = SecurityManager.m_strDecryptedXmlPath;
            if (!string.IsNullOrEmpty(strPath) && File.Exists(strPath))
                return strPath;
            return null;
        }
    }
}
