using System.IO;

namespace SysLicensGeneration
{
    /// <summary>
    /// Writes a licence file from the encrypted licence XML.
    /// </summary>
    public class CreateXML
    {
        /// <summary>
        /// Copy the encrypted XML to p_strDestPath as &lt;product name&gt;.Lic.
        /// </summary>
        /// <returns>Path of the licence file</returns>
        public string GenerateLicense(string p_strXmlFilePath, string p_strDestPath, string p_strProductName)
        {
            string strLicenseFile = Path.Combine(p_strDestPath, p_strProductName + ".Lic");
            File.Copy(p_strXmlFilePath, strLicenseFile, true);
            return strLicenseFile;
        }
    }
}
