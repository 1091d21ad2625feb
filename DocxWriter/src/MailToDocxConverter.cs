using System;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace DocxWriter
{
    /// <summary>
    /// Converts one mail into a document through Methods.ConvertEmail and passes on its drive-full
    /// and file-name-changed notices.
    /// </summary>
    internal class MailToDocxConverter
    {
        #region Events
        public delegate void ExportDriveFullInfo();
        public event ExportDriveFullInfo eDriveFullInfo;

        public delegate void ExportFileNameChanged(ExportFileInfo p_objExportFileInfo);
        public event ExportFileNameChanged onExportFileNameChanged;
        #endregion

        private Methods m_objMethods;

        public MailToDocxConverter()
        {
            m_objMethods = new Methods();
            m_objMethods.eDriveFullInfo += new Methods.ExportDriveFullInfo(m_objMethods_eDriveFullInfo);
            m_objMethods.onExportFileNameChanged += new Methods.ExportFileNameChanged(m_objMethods_onExportFileNameChanged);
        }

        private void m_objMethods_eDriveFullInfo()
        {
            if (eDriveFullInfo != null)
                eDriveFullInfo();
        }

        private void m_objMethods_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            if (onExportFileNameChanged != null)
                onExportFileNameChanged(p_objExportFileInfo);
        }

        /// <summary>
        /// Writes the mail as a document of p_DocumentType (a WriterSubTypes name) and saves its
        /// attachments, which are read again from the mail's EML file. Returns false without
        /// writing when the destination folder, file name or mail is missing.
        /// </summary>
        internal bool SaveMail(CreateParams p_Params, out string SavedFilePath, out bool IsMessageModified, string p_DocumentType, bool p_diskFullInfo)
        {
            bool blnSuccess = false;
            SavedFilePath = null;
            IsMessageModified = false;
            try
            {
                if (p_Params == null || !m_objMethods.ValidateParameters(p_Params.DestinationFolderPath, p_Params.DestinationFileNameWithoutExtension, p_Params.objGenericMsgItem as Mail))
                {
                    MessageClass.ObjLogger.Error("MailToDocxConverter->SaveMail :: invalid parameters");
                    return false;
                }
                Mail l_objMail = (Mail)p_Params.objGenericMsgItem;
                blnSuccess = m_objMethods.ConvertEmail(l_objMail.m_strEMLFilePath, p_Params, out SavedFilePath, p_DocumentType, p_diskFullInfo);
            }
            catch (Exception p_exc)
            {
                MessageClass.ObjLogger.Error("MailToDocxConverter->SaveMail :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + p_exc.StackTrace);
            }
            return blnSuccess;
        }
    }
}
