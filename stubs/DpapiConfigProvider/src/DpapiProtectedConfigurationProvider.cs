// Stand-in for the Windows DPAPI provider of protected configuration sections
// ("DataProtectionConfigurationProvider"), which Mono does not implement: there, protecting a section
// fails half-way through the save and leaves the program's .config without its settings. This one
// protects the section with System.Security.Cryptography.ProtectedData for the current user, as the
// Windows provider does, and the programs' App.config registers it under that provider name.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace DpapiConfigProvider
{
    public class DpapiProtectedConfigurationProvider : ProtectedConfigurationProvider
    {
        public override XmlNode Encrypt(XmlNode p_node)
        {
            byte[] l_btData = ProtectedData.Protect(Encoding.UTF8.GetBytes(p_node.OuterXml), null, DataProtectionScope.CurrentUser);
            XmlDocument l_Doc = new XmlDocument();
            l_Doc.LoadXml("<EncryptedData><CipherData><CipherValue>" + Convert.ToBase64String(l_btData) + "</CipherValue></CipherData></EncryptedData>");
            return l_Doc.DocumentElement;
        }

        public override XmlNode Decrypt(XmlNode p_encryptedNode)
        {
            XmlNode l_Value = p_encryptedNode.SelectSingleNode(".//CipherValue");
            byte[] l_btData = ProtectedData.Unprotect(Convert.FromBase64String(l_Value.InnerText), null, DataProtectionScope.CurrentUser);
            XmlDocument l_Doc = new XmlDocument();
            l_Doc.PreserveWhitespace = true;
            l_Doc.LoadXml(Encoding.UTF8.GetString(l_btData));
            return l_Doc.DocumentElement;
        }
    }
}
