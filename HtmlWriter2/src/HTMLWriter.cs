using System;
using System.IO;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TORTEZA.WriterCommon
{
    /// <summary>
    /// The HTML writer of the console start (HtmlWriter2.exe &lt;file&gt;): an HtmlManager whose
    /// output goes beside the file it is given.
    /// </summary>
    public class HTMLWriter : HtmlWriter2.HtmlManager
    {
        public HTMLWriter()
            : base(null)
        {
        }
    }

    /// <summary>
    /// Runs a single mail file through a writer.
    /// </summary>
    public static class WriterFileProcessor
    {
        /// <summary>
        /// Reads an .eml or .msg file and adds it to the writer as one item, written into the
        /// file's folder under the file's name. Returns false when the file cannot be read or
        /// the writer fails.
        /// </summary>
        public static bool ProcessFile(this IWriter p_objWriter, string p_strFilePath)
        {
            MailManipulator l_objManipulator = new MailManipulator();
            Mail l_objMail = new Mail();
            string l_strTempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            bool l_bMapped = false;
            try
            {
                if (!File.Exists(p_strFilePath))
                    throw new FileNotFoundException("File does not exist.", p_strFilePath);
                Directory.CreateDirectory(l_strTempPath);
                if (Path.GetExtension(p_strFilePath).ToLower() == ".msg")
                    l_bMapped = l_objManipulator.MailHeaderPropertyMapping_MSG(p_strFilePath, null, l_strTempPath, null, ref l_objMail);
                else
                {
                    l_objManipulator.m_objMail = l_objMail;
                    l_bMapped = l_objManipulator.MailHeaderPropertiesMapping(p_strFilePath, null, l_strTempPath, null);
                }
                if (!l_bMapped)
                    return false;

                CreateParams l_objParams = new CreateParams();
                l_objParams.objGenericMsgItem = l_objMail;
                l_objParams.DestinationFolderPath = Path.GetDirectoryName(Path.GetFullPath(p_strFilePath));
                l_objParams.DestinationFileNameWithoutExtension = Path.GetFileNameWithoutExtension(p_strFilePath);
                l_objParams.ShortFolderPath = l_objParams.DestinationFolderPath;
                // No temp folder is given: the HTML writer then writes the .html file itself.
                if (Path.GetExtension(p_strFilePath).ToLower() != ".msg")
                    l_objMail.m_strEMLFilePath = p_strFilePath;
                return p_objWriter.AddItem(null, l_objParams);
            }
            finally
            {
                if (Directory.Exists(l_strTempPath))
                    Directory.Delete(l_strTempPath, true);
            }
        }
    }
}
