using System;
using System.Xml;

namespace RalneLio.Tools.OutlookComponent
{
    internal static partial class ViewManager
    {
        /// <summary>
        /// Reads XML\Writer.xml beside the program: the Writer element named p_WriterName gives the
        /// factory class name (ClassName) and the DLL file name (Path) of that export format. Both
        /// stay null when the file or the writer is missing.
        /// </summary>
        internal static void GetClassNameFromWriterXMLFile(string p_WriterName, out string p_ClassName, out string p_DllFileName)
        {
            p_ClassName = null;
            p_DllFileName = null;
            try
            {
                XmlDocument l_XmlDoc = new XmlDocument();
                l_XmlDoc.Load(UserInput.WriterXmlFilePath);
                foreach (XmlNode l_Node in l_XmlDoc.GetElementsByTagName("Writer"))
                {
                    if (l_Node.Attributes["Name"] != null && string.Equals(l_Node.Attributes["Name"].Value, p_WriterName, StringComparison.OrdinalIgnoreCase))
                    {
                        p_ClassName = l_Node.Attributes["ClassName"].Value;
                        p_DllFileName = l_Node.Attributes[UserInput.RdrWriXMlAttributes.Path].Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "GetClassNameFromWriterXMLFile", ex);
            }
        }
    }
}
