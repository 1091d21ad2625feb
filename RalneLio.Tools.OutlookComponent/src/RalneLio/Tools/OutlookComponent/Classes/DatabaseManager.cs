using System;
using System.IO;
using System.Xml;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    /// <summary>
    /// Saved scans: each reader is serialized (IReader.Serialize) into the Scans folder of the
    /// program's application data, and Scans.xml maps the scanned file to its saved reader.
    /// </summary>
    internal static class DatabaseManager
    {
        private const string CLASS_NAME = "DatabaseManager";
        private static Logger.ExceptionLogger LogObj = new Logger.ExceptionLogger(CLASS_NAME);

        internal static string ScanFolderPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), UserInput.AppDirname), "Scans");

        /// <summary>
        /// Saves the scan of p_strFilePath read by p_Reader; a file saved before is saved again.
        /// </summary>
        /// <returns>true when the reader was serialized and listed</returns>
        internal static bool AddReaderToDatabase(IReader2 p_Reader, string p_strFilePath)
        {
            try
            {
                Directory.CreateDirectory(ScanFolderPath);
                string l_strSavedPath = Path.Combine(ScanFolderPath, ((IReader)p_Reader).m_ReaderGuid.ToString() + ".scan");
                if (!((IReader)p_Reader).Serialize(l_strSavedPath))
                {
                    return false;
                }
                string l_strIndexPath = Path.Combine(ScanFolderPath, "Scans.xml");
                XmlDocument l_XmlDoc = new XmlDocument();
                if (File.Exists(l_strIndexPath))
                {
                    l_XmlDoc.Load(l_strIndexPath);
                }
                else
                {
                    l_XmlDoc.AppendChild(l_XmlDoc.CreateElement("Scans"));
                }
                foreach (XmlElement l_Old in l_XmlDoc.DocumentElement.SelectNodes("Scan"))
                {
                    if (l_Old.GetAttribute("FilePath") == p_strFilePath)
                    {
                        l_XmlDoc.DocumentElement.RemoveChild(l_Old);
                    }
                }
                XmlElement l_Scan = l_XmlDoc.CreateElement("Scan");
                l_Scan.SetAttribute("FilePath", p_strFilePath);
                l_Scan.SetAttribute("SavedPath", l_strSavedPath);
                l_XmlDoc.DocumentElement.AppendChild(l_Scan);
                l_XmlDoc.Save(l_strIndexPath);
                return true;
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "AddReaderToDatabase", ex);
            }
            return false;
        }
    }
}
