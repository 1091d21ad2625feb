/*
 * Exports one mail item as a plain-text .txt file, with its attachments saved in a folder beside
 * it. SaveMail cleans the requested name and builds the text with generateEmailTxtWithMailObject.
 * It passes the path through GetShortFilePathIfExceedsLongPath to keep it within 242 characters,
 * then writes the text with writeFileToDisk and the attachments with saveAttachmentToDisk. Both
 * writers act only when the disk-full flag passed in is true, and they make a single attempt; a
 * failure whose message reports a full disk raises eExportDriveFull. SaveMail and the methods it
 * calls catch errors and log them through Message.m_objLogger instead of throwing.
 */
using System;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using System.IO;
using System.Text;



namespace TxtWriter
{
    internal class EmailTxt
    {
        #region Variables and Constructors

        /// <summary>
        /// Shared by every method here for name cleaning, renaming of files that already exist,
        /// importance and attachment-name text, and HTML or RTF to text conversion.
        /// </summary>
        Helper m_objHelper = null;

        public EmailTxt(Helper p_objHelper)
        {
            m_objHelper = p_objHelper;
        }
   
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns only whether the .txt text was written; the attachment result is ignored.
        /// SavedFilePath is set after the write attempt even if it failed, and stays null if
        /// anything before it throws. FileNameChanged reports whether the final path differs from
        /// the requested one.
        /// </summary>
        internal bool SaveMail(CreateParams p_objParams, out string SavedFilePath, out bool FileNameChanged,bool f_diskFullInfo)
        {
            bool blReturnValue = false;
            SavedFilePath = null;
            FileNameChanged = false;
            string strValue = string.Empty;
            string strDestfilePath = string.Empty;
            string destFileName = string.Empty;
            bool isShortPath = false;
            string strTextValue = string.Empty;

            try
            {
                //Removing special characters from filename.
                destFileName = m_objHelper.RemoveInvalidCharsFromFileName(p_objParams.DestinationFileNameWithoutExtension);
           
                // The folder is trimmed of trailing backslashes so exactly one separator joins it
                // to the name, e.g. "D:\out\" plus "Mail1" gives "D:\out\Mail1.txt".
                strDestfilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + destFileName + ".txt"; ;
                // The text does not depend on the path, so it is built before the path is
                // adjusted.
                strTextValue = generateEmailTxtWithMailObject(p_objParams, f_diskFullInfo);
                //if destination file path exceeds the MAX_PATH length allowed by OS then the email will be saved under ShortFolderPath as Txt
                string strRequestedPath = strDestfilePath;
                isShortPath = GetShortFilePathIfExceedsLongPath(p_objParams.ShortFolderPath, ref strDestfilePath);
                // Also true when the path was not shortened but an existing file forced a new
                // name; the case-insensitive compare ignores differences only in letter case.
                FileNameChanged = isShortPath || !string.Equals(strRequestedPath, strDestfilePath, StringComparison.OrdinalIgnoreCase);

                blReturnValue = writeFileToDisk(strDestfilePath, f_diskFullInfo, strTextValue);
                SavedFilePath = strDestfilePath;
                // Uses the final path so the attachment folder is named after the .txt file
                // actually written, even if it was moved or renamed.
                saveAttachmentToDisk(strDestfilePath, p_objParams.objGenericMsgItem, f_diskFullInfo);
            }
            catch (Exception exc)
            {
                Message.m_objLogger.Error("EmailTxt->SaveMail :: ", exc);
                Message.m_objLogger.Error("StackTrace :: " + exc.StackTrace);                               
            }
            return blReturnValue;
        }
        /// <summary>
        /// Method to Save the Attachments
        /// </summary>
        /// <param name="p_savePath">path of file</param>
        /// <param name="p_GenericMessageItem">Message object containing Attached file info</param>
        public bool saveAttachmentToDisk(string p_savePath, GenericMessageItem p_GenericMessageItem, bool p_blDiskFullInfo)
        {
            string strProcedureName = "saveAttachmentToDisk";
            // FileStream object to write file.
           FileStream objFileStream = null;
            bool blReturnValue = false;
            
           try
            {
                string strFilename = Path.GetFileNameWithoutExtension(p_savePath);
                string strDirectorypath = Path.GetDirectoryName(p_savePath);
                string strDirectoryCreatePath = strDirectorypath + System.IO.Path.DirectorySeparatorChar + strFilename;
                // The loop body ends in a break on every path, so this acts as a single guarded
                // attempt that runs only when p_blDiskFullInfo is true.
                while (p_blDiskFullInfo)
                {
                    try
                    {
                        if (p_GenericMessageItem.Attachments != null && p_GenericMessageItem.Attachments.Count > 0)
                        {
                            foreach (Attachment objAttachment in p_GenericMessageItem.Attachments)
                            {
                                // Folder parts are dropped from the stored name; names that reduce
                                // to nothing are skipped rather than written.
                                string strAttachmentName = getAttachmentFileName(objAttachment.FileName);
                                if (string.IsNullOrEmpty(strAttachmentName))
                                    continue;
                                string strSavePath = strDirectoryCreatePath + System.IO.Path.DirectorySeparatorChar + strAttachmentName;
                                // The embedded item is recognised by its full runtime type name,
                                // so only a Mail, and not another message type, is converted.
                                if (objAttachment.IsEmbeded && objAttachment.EmbeddedMessage != null && objAttachment.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    if (!Directory.Exists(strDirectoryCreatePath))
                                        Directory.CreateDirectory(strDirectoryCreatePath);

                                    TORTEZA.MessagingHelper.MailManipulator objEmailToConvert = new TORTEZA.MessagingHelper.MailManipulator();
                                    // An embedded mail with no extension, or with ".eml", is
                                    // written as .eml; ".msg" gives .msg; any other extension
                                    // writes nothing for that attachment.
                                    if (string.IsNullOrEmpty(objAttachment.Extension) || objAttachment.Extension.ToLower() == ".eml")
                                    {
                                        Mail objEmail = (Mail)objAttachment.EmbeddedMessage;
                                        objEmailToConvert.convertEmailItemToEml(ref objEmail, strSavePath, strSavePath);
                                    }
                                    else if (string.IsNullOrEmpty(objAttachment.Extension) || objAttachment.Extension.ToLower() == ".msg")
                                    {
                                        if (!Directory.Exists(strDirectoryCreatePath))
                                            Directory.CreateDirectory(strDirectoryCreatePath);

                                        Mail objEmail = (Mail)objAttachment.EmbeddedMessage;
                                        objEmailToConvert.convertEmailItemToMsg(ref objEmail, strSavePath, strSavePath);
                                    }
                                    objEmailToConvert = null;
                                }
                                else
                                {
                                    // Attachments without byte content are skipped, producing no
                                    // file.
                                    if (objAttachment.AsArray != null)
                                    {
                                        // creating the Directory in which Attachments will be saved.
                                        if (!Directory.Exists(strDirectoryCreatePath))
                                            Directory.CreateDirectory(strDirectoryCreatePath);
                                        // An existing file of the same name is not overwritten;
                                        // the helper supplies another path for it.
                                        if (File.Exists(strSavePath))
                                            strSavePath = m_objHelper.CreateNewFileIfFileExistAlready(strSavePath);

                                        //creating the new file.
                                        using (objFileStream = new FileStream(strSavePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                                        {
                                            //Writing file.
                                            objFileStream.Write(objAttachment.AsArray, 0, objAttachment.AsArray.Length);
                                        }
                                    }
                                }
                            }
                        }
                        // Reached only when every attachment was handled; one failing attachment
                        // ends the pass and leaves the rest unsaved.
                        blReturnValue = true;                       
                        break;
                    }
                    catch (Exception exc)
                    {
                        // A full disk is recognised only from the exception message text. The
                        // event is raised and saving stops; any other error is logged and also
                        // stops the loop.
                        Message.m_objLogger.Error("EmailTxt->" + strProcedureName + " :: ", exc);
                        Message.m_objLogger.Error("StackTrace :: " + exc.StackTrace);
                        if (exc.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            blReturnValue = false;
                            break;
                        }

                        blReturnValue = false;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                blReturnValue = false;
                Message.m_objLogger.Error("EmailTxt->" + strProcedureName + " :: ", exc);
                Message.m_objLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            return blReturnValue;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Generate Email Text Content From the mail object
        /// </summary>
        /// <param name="p_CreateParam">Message Info Object</param>
        /// <param name="p_DiskFullInfo">if disk is full or not</param>
        private string generateEmailTxtWithMailObject(CreateParams p_CreateParam, bool p_DiskFullInfo)
        {
            StringBuilder sbMailContent = null;

            Mail objMail = null;

            try
            {
                objMail = p_CreateParam.objGenericMsgItem as Mail;
                sbMailContent = new StringBuilder();

                try
                {

                    // Kept in its own try so a failure reading the sender skips only the From line
                    // and not the rest of the headers.
                    if (!string.IsNullOrEmpty(objMail.SenderEmailAddress))
                        sbMailContent.AppendFormat(getFormattedValue(), "From:", objMail.SenderEmailAddress + " (" + objMail.SenderName + ")").AppendLine();
                }
                catch (Exception)
                { }
                // The DateTime's ToString is never empty, so a SentOn line is always written when
                // objMail is set.
                if (!string.IsNullOrEmpty(objMail.SentOn.ToString()))
                    sbMailContent.AppendFormat(getFormattedValue(), "SentOn:", objMail.SentOn.ToString()).AppendLine();
                if (!string.IsNullOrEmpty(objMail.To))
                    sbMailContent.AppendFormat(getFormattedValue(), "To:", objMail.To).AppendLine();
                if (!string.IsNullOrEmpty(objMail.CC))
                    sbMailContent.AppendFormat(getFormattedValue(), "Cc:", objMail.CC).AppendLine();
                if (!string.IsNullOrEmpty(objMail.BCC))
                    sbMailContent.AppendFormat(getFormattedValue(), "Bcc:", objMail.BCC).AppendLine();
                if (!string.IsNullOrEmpty(objMail.Subject))
                    sbMailContent.AppendFormat(getFormattedValue(), "Subject:", objMail.Subject).AppendLine();
                if (!string.IsNullOrEmpty(objMail.Importance.ToString()))
                    sbMailContent.AppendFormat(getFormattedValue(), "Importance:", m_objHelper.getImportance(objMail.Importance.ToString())).AppendLine();
                if (p_CreateParam.objGenericMsgItem.Attachments != null && p_CreateParam.objGenericMsgItem.Attachments.Count > 0)
                    sbMailContent.AppendFormat(getFormattedValue(), "Attachments:", m_objHelper.getAttchmentName(p_CreateParam.objGenericMsgItem)).AppendLine().AppendLine().AppendLine();
                if (!string.IsNullOrEmpty(objMail.HTMLBody))
                    sbMailContent.AppendFormat("{0,-12}", m_objHelper.getHtmlBodyToTxtFormat(objMail.HTMLBody,p_CreateParam.TempStorageFolderPath,Message.HtmlFileExtension)).AppendLine();
                if ((string.IsNullOrEmpty(objMail.HTMLBody) && !string.IsNullOrEmpty(objMail.RTFBody)))
                    sbMailContent.AppendFormat("{0,-12}", m_objHelper.getHtmlBodyToTxtFormat(objMail.RTFBody,p_CreateParam.TempStorageFolderPath,Message.RtfFileExtension)).AppendLine();
                if ((string.IsNullOrEmpty(objMail.HTMLBody) && string.IsNullOrEmpty(objMail.RTFBody) && !string.IsNullOrEmpty(objMail.Body)))
                    sbMailContent.AppendFormat("{0,-12}", objMail.Body).AppendLine();

            }
            catch (Exception exc)
            {
                Message.m_objLogger.Error("EmailTxt->generateEmailTxtWithMailObject :: ", exc);
                Message.m_objLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            finally
            {
            }

            return sbMailContent.ToString();
        }

        /// <summary>
        /// write text content To physical
        /// </summary>
        /// <param name="SavedFilePath">path of txt file</param>
        /// <param name="p_diskFullInfo"></param>
        /// <param name="p_strMailContent">Content of the Email</param>
        private bool writeFileToDisk(string SavedFilePath, bool p_diskFullInfo, string p_strMailContent)
        {
            bool blReturnValue = false;
            while (p_diskFullInfo)
            {
                try
                {
                    string strdirectoryPath = Path.GetDirectoryName(SavedFilePath);
                    if (!Directory.Exists(strdirectoryPath))
                        Directory.CreateDirectory(strdirectoryPath);
                     File.WriteAllText(SavedFilePath, p_strMailContent);
                     blReturnValue = true;
                }
                catch (Exception exc)
                {
                    Message.m_objLogger.Error("EmailTxt->writeFileToDisk :: ", exc);
                    Message.m_objLogger.Error("StackTrace :: " + exc.StackTrace);
                    if (exc.Message.Contains("There is not enough space on the disk"))
                    {
                        raiseEvent();
                        blReturnValue = false;
                        break;
                    }
                    blReturnValue = false;
                }
                break;
            }

            return blReturnValue;
        }
       
        #endregion

        #region Events
        /// <summary>
        /// delegate to handle event for giving info
        /// to Service as dialog or file name is already exists
        /// </summary>
        /// <param name="p_ObjFileInfo">Information of exported file as According to new file name</param>
        public delegate void ExportFileNameChanged(ExportFileInfo p_ObjFileInfo);
        /// <summary>
        /// Raised by GetShortFilePathIfExceedsLongPath with the original path and the folder the
        /// file is moved to, which is a folder path rather than a file name.
        /// </summary>
        public event ExportFileNameChanged eExportFileNameChanged;
       
        /// <summary>
        /// Event to be raised when Disk is Full
        /// </summary>
        public event ExportDriveFull eExportDriveFull;

        /// <summary>
        /// Copes with having no subscriber; the delegate takes no arguments, so listeners learn
        /// only that the disk is full.
        /// </summary>
        private void raiseEvent()
        {
            if (eExportDriveFull != null)
                eExportDriveFull();
        }
        #endregion
        #region private functions
        /// <summary>
        /// Shared layout for header lines: the label is left-aligned in 12 characters, then a
        /// space, then the value is padded to 46. For example, "To:" becomes "To:" followed by 9
        /// spaces, a space, then the address.
        /// </summary>
        private static String getFormattedValue()
        {
            return "{0,-12} {1,-46}";
        }

        /// <summary>
        /// Keeps the text after the last '\', '/' or ':', e.g. "C:\docs\a.pdf" gives "a.pdf".
        /// Returns empty for names made only of dots and spaces, such as "..". Null or empty input
        /// is returned as given.
        /// </summary>
        private static string getAttachmentFileName(string p_strFileName)
        {
            if (string.IsNullOrEmpty(p_strFileName))
                return p_strFileName;
            string strName = p_strFileName.Substring(p_strFileName.LastIndexOfAny(new char[] { '\\', '/', ':' }) + 1);
            if (strName.Trim().Trim('.').Length == 0)
                return string.Empty;
            return strName;
        }
        #endregion
       
        #region GetShortFilePath if destination file path exceed the limit of MAX_PATH

        /// <summary>
        /// Get Short File Path If Exceeds LongPath
        /// </summary>
        /// <param name="ShortFolderPath">file path of short folder</param>
        /// <param name="DestinationFilePath">destination file path</param>
        public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            bool isShortPath = false;
            string strOriginalDestinationPath = DestinationFilePath;
            string FileName = null;
            string strExn = null;
            try
            {
                if (!string.IsNullOrEmpty(strOriginalDestinationPath))
                {
                
                // An existing target is renamed first, so the length check below measures the name
                // that will actually be used.
                if (File.Exists(strOriginalDestinationPath))
                {
                    DestinationFilePath = m_objHelper.CreateNewFileIfFileExistAlready(strOriginalDestinationPath);
                    strOriginalDestinationPath = DestinationFilePath;
                }
                FileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                try
	            {
                    // A name without a dot makes LastIndexOf return -1 and Substring throw; the
                    // catch then leaves FileName whole and strExn null, so no extension is
                    // appended later.
                    FileName = FileName.Substring(0, FileName.LastIndexOf('.'));
                    strExn = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
	            }
	            catch (Exception)
	            {}
                if (DestinationFilePath.Length > 242)
                {
                    isShortPath = true;
                }
                //ShortFolderPath is the Path of folder where  destinationfile path exceeds 242 chars and its parent path also exceeds more than 242 chars
                //in this case we cannot operate with the FilePath and we would have to create new folder to store these mail documents but this path length should be < 242
                if (isShortPath)
                {
                    int iFilenameLength = 0;
                    if (string.IsNullOrEmpty(ShortFolderPath))
                    {
                       // Without a short folder, only the file name is shortened, inside its
                       // original folder.
                       ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                    }
                    else
                    {
                        if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName))
                        {
                            Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName);
                            ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                            ExportFileInfo objFileInfo = new ExportFileInfo();
                            objFileInfo.OriginalFileName = strOriginalDestinationPath;
                            objFileInfo.ChangedFileName = ShortFolderPath;

                                if (eExportFileNameChanged != null)
                                    eExportFileNameChanged(objFileInfo);
                        }
                        else
                        {
                            ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                            ExportFileInfo objFileInfo = new ExportFileInfo();
                            objFileInfo.OriginalFileName = strOriginalDestinationPath;
                            objFileInfo.ChangedFileName = ShortFolderPath;
                            if (eExportFileNameChanged != null)
                                eExportFileNameChanged(objFileInfo);
                        }
                    }
                    // The 242 limit is tested on folder plus name, without the extension. Example:
                    // a 230-character folder gives 231 with the backslash; a 20-character name
                    // makes 251, so 9 characters are cut to reach 242. Adding ".txt" then gives
                    // 246.
                    strOriginalDestinationPath = ShortFolderPath.TrimEnd('\\') + "\\" + FileName;
                    iFilenameLength = FileName.Length;
                    if(strOriginalDestinationPath.Length>242)
                    { 
                     while (strOriginalDestinationPath.Length > 242)
                     {
                        // At least one character of the name is kept, so a folder that is itself
                        // too long ends the loop with a one-character name still over the limit.
                        if (iFilenameLength == 1)
                       {
                        break;
                         }
                        strOriginalDestinationPath = ShortFolderPath.TrimEnd('\\') + "\\" + FileName.Substring(0, iFilenameLength - 1);
                        iFilenameLength = iFilenameLength - 1;
                     }
                    }
                    else { DestinationFilePath = strOriginalDestinationPath + strExn; }
                    string strShortPath = strOriginalDestinationPath + strExn;
                    // The shortened name may clash with an existing file, so the helper is asked
                    // for a free name in that case.
                    if (File.Exists(strShortPath))
                    {
                        strShortPath = m_objHelper.CreateNewFileIfFileExistAlready(strShortPath);
                        strOriginalDestinationPath = strShortPath;
                    }
                    else
                        strOriginalDestinationPath = strOriginalDestinationPath + strExn; 
                }
                else
                {
                    strOriginalDestinationPath = DestinationFilePath;
                }
                }       
                DestinationFilePath = strOriginalDestinationPath;
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error("EmailTxt->GetShortFilePathIfExceedsLongPath :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return isShortPath;
        }
        #endregion
    }
}
