/*
 * Writes a task item as a plain-text file, with its attachments in a folder beside it. SaveTask
 * drives the flow: it cleans the file name, builds the text with getTasksFormattedTxt from the
 * property names listed in the shared Helper, and shortens or renames the target through
 * GetShortFilePathIfExceedsLongPath. It then passes that final path to writeFileToDisk and
 * saveAttachmentToDisk. A shortened path is reported through eExportFileNameChanged and a full
 * disk through eExportDriveFull. Errors caught in each method are logged through
 * Message.m_objLogger and end as a false result or partial text rather than being rethrown.
 */
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using System;
using System.IO;
using System.Text;

namespace TxtWriter
{
    /// <summary>
    /// Keeps no per-save state in fields; each SaveTask call works from its CreateParams and the
    /// Helper given at construction.
    /// </summary>
    class TaskTxt
    {
        #region Global Variables

        /// <summary>
        /// Tracks class name which is using in the error logs.
        /// </summary>
        private string CLASS_NAME;

        /// <summary>
        /// Declaring delegate to inform Application srgent file path changed.
        /// </summary>
        /// <param name="p_ObjFileInfo"></param>
        public delegate void ExportFileNameChanged(ExportFileInfo p_ObjFileInfo);

        /// <summary>
        /// Event is used to raise event to inform the Exported File path has been changed.
        /// </summary>
        public event ExportFileNameChanged eExportFileNameChanged;

        /// <summary>
        /// Declaring delegate handler when disk full.
        /// </summary>

        /// <summary>
        /// Event is used to raise event to inform the disk is full.
        /// </summary>
        public event ExportDriveFull eExportDriveFull;

        /// <summary>
        /// Supplies the ordered property list, file name cleanup, unique renaming, priority text
        /// and body conversion used by the methods below.
        /// </summary>
        Helper m_objHelper = null;
        #endregion

        /// <summary>
        /// Constructor for TaskTxt which is being used to set the initial configurations.
        /// </summary>
        /// <param name="p_objHelper">Helper</param>
        public TaskTxt(Helper p_objHelper)
        {
            CLASS_NAME = "TaskTxt";
            m_objHelper = p_objHelper;
        }

        /// <summary>
        /// Returns only whether the text file was written; the attachment result does not affect
        /// it, and any exception before the write leaves it false with SavedFilePath holding
        /// whatever path was built so far.
        /// </summary>
        internal bool SaveTask(CreateParams p_objParams, out string SavedFilePath, out bool FileNameChanged, bool f_diskFullInfo)
        {
            bool blnSuccess = false;
            string TaskTxtContent = string.Empty;
            bool isShortPath = false;
            string strFileName = string.Empty;
            SavedFilePath = string.Empty;
            FileNameChanged = false;
            try
            {
                strFileName = m_objHelper.RemoveInvalidCharsFromFileName(p_objParams.DestinationFileNameWithoutExtension);
                // Trimming the trailing backslash first means "C:\out\" and "C:\out" both give
                // "C:\out\Name.txt".
                SavedFilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + strFileName + ".txt";
                TaskTxtContent = getTasksFormattedTxt(p_objParams);
                // Must run before both writes, because it may rename or move the file and the
                // attachment folder name is taken from the final path.
                isShortPath = GetShortFilePathIfExceedsLongPath(p_objParams.ShortFolderPath, ref SavedFilePath);
                blnSuccess = writeFileToDisk(SavedFilePath, f_diskFullInfo, TaskTxtContent);
                saveAttachmentToDisk(SavedFilePath, p_objParams.objGenericMsgItem, f_diskFullInfo);
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error(CLASS_NAME + "->SaveTask :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return blnSuccess;
        }

        private string getTasksFormattedTxt(CreateParams p_objParams)
        {
            string strMethodName = "getTasksFormattedTxt";
            TaskItem objTaskItem = null;
            StringBuilder objStrBuilder = null;
            string strPropertyName = string.Empty;
            object value = null;
            System.Reflection.PropertyInfo[] propInfo = null;
            bool bodyavailable = true;
            try
            {
                // The order of m_ObjTaskList decides both the line order in the output and which
                // body variant is reached first.
                objTaskItem = p_objParams.objGenericMsgItem as TaskItem;
                propInfo = objTaskItem.GetType().GetProperties();
                objStrBuilder = new StringBuilder();
                foreach (string propertyName in m_objHelper.m_ObjTaskList)
                {
                    strPropertyName = propertyName;
                    try
                    {
                        // Properties are read by name through reflection; a name the item does not
                        // have throws here and is swallowed, so that pass appends no new value.
                        value = objTaskItem.GetType().GetProperty(strPropertyName).GetValue(objTaskItem);
                    }
                    catch (Exception)
                    { }

                    // Only the first non-empty body among HTMLBody, RTFBody and Body is written, in
                    // list order. bodyavailable blocks the rest.
                    if (propertyName == "HTMLBody" && value != null && !string.IsNullOrEmpty(value.ToString()) && bodyavailable)
                    {
                        // Two blank lines set the body apart from the header lines above it.
                        objStrBuilder.AppendLine().AppendLine();
                        // HTML is converted to text by the Helper, which is given the temporary
                        // folder and the HTML extension; the RTF branch below does the same with
                        // the RTF extension.
                        objStrBuilder.AppendFormat("{0,-12}", m_objHelper.getHtmlBodyToTxtFormat(value.ToString(), p_objParams.TempStorageFolderPath, Message.HtmlFileExtension)).AppendLine();
                        bodyavailable = false;
                    }
                    if (propertyName == "RTFBody" && value != null && !string.IsNullOrEmpty(value.ToString()) && bodyavailable)
                    {
                        objStrBuilder.AppendLine().AppendLine();
                        objStrBuilder.AppendFormat("{0,-12}", m_objHelper.getHtmlBodyToTxtFormat(value.ToString(), p_objParams.TempStorageFolderPath, Message.RtfFileExtension)).AppendLine();
                        bodyavailable = false;
                    }
                    // Unlike the two branches above, Body is taken even when its text is empty, as
                    // long as it is not null.
                    if (propertyName == "Body" && value != null && bodyavailable)
                    {
                        objStrBuilder.AppendLine().AppendLine();
                        objStrBuilder.AppendFormat("{0,-12}", value.ToString()).AppendLine();
                        bodyavailable = false;
                    }
                    // The attachment line is built from the item's Attachments collection, not
                    // from the reflected value, and is followed by three line breaks.
                    if (propertyName == "Attachments" && p_objParams.objGenericMsgItem.Attachments != null && p_objParams.objGenericMsgItem.Attachments.Count > 0)
                        objStrBuilder.AppendFormat(getFormattedValue(), "Attachments:", m_objHelper.getAttchmentName(p_objParams.objGenericMsgItem)).AppendLine().AppendLine().AppendLine();
                    // Every listed property other than the body variants and Attachments becomes
                    // one "label value" line when its value is not null.
                    if (value != null && propertyName != "HTMLBody" && propertyName != "RTFBody" && propertyName != "Body" && propertyName != "Attachments")
                    {
                        // SenderEmailAddress is printed under the label "From:", and Priority is
                        // passed through the Helper before printing.
                        if (propertyName == "SenderEmailAddress")
                            objStrBuilder.AppendFormat(getFormattedValue(), "From:", value.ToString()).AppendLine();
                        else if (propertyName == "Priority")
                            objStrBuilder.AppendFormat(getFormattedValue(), propertyName + ConcatenateColon(), m_objHelper.getPriority(value.ToString())).AppendLine();
                        else
                            objStrBuilder.AppendFormat(getFormattedValue(), propertyName + ConcatenateColon(), value.ToString()).AppendLine();
                    }
                }

            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error(CLASS_NAME + "->" + strMethodName + " :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                propInfo = null;
            }
            // Returns whatever text was built before any caught error, so a failure partway gives
            // a shortened listing rather than an exception.
            return objStrBuilder.ToString();
        }

        /// <summary>
        /// Appended to property names to form labels, for example "Subject" becomes "Subject:".
        /// </summary>
        string ConcatenateColon()
        {
            return ":";
        }

        /// <summary>
        /// Creates the parent folder when missing, then writes the text with File.WriteAllText,
        /// which replaces any file at that path.
        /// </summary>
        private bool writeFileToDisk(string SavedFilePath, bool p_diskFullInfo, string p_strTaskContent)
        {
            bool returnBool = false;
            // The loop body runs at most once because every path ends in break; when
            // p_diskFullInfo is false nothing is written and false is returned.
            while (p_diskFullInfo)
            {
                try
                {
                    string foldername = Path.GetDirectoryName(SavedFilePath);
                    if (!Directory.Exists(foldername))
                        Directory.CreateDirectory(foldername);
                    File.WriteAllText(SavedFilePath, p_strTaskContent);

                    returnBool = true;
                }
                catch (Exception ex)
                {
                    Message.m_objLogger.Error(CLASS_NAME + "->writeFileToDisk :: ", ex);
                    Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
                    // A full disk is recognised only by this text in the exception message; it
                    // raises eExportDriveFull, while other errors just return false.
                    if (ex.Message.Contains("There is not enough space on the disk"))
                    {
                        raiseEvent();
                        returnBool = false;
                        break;
                    }
                    returnBool = false;
                }
                break;
            }
            return returnBool;
        }

        /// <summary>
        /// Used to save attachment of task
        /// </summary>
        /// <param name="p_savePath">Path of the saved task file</param>
        /// <param name="p_GenericMessageItem">GenericMessageItem</param>
        /// <param name="p_blDiskFullInfo">Bool variable used to get diskrfull info</param>
        /// <returns>returns bool</returns>
        public bool saveAttachmentToDisk(string p_savePath, GenericMessageItem p_GenericMessageItem, bool p_blDiskFullInfo)
        {
            string strMethodName = "saveAttachmentToDisk";
            FileStream attachment = null;
            bool blnReturn = false;
            try
            {
                // The attachment folder sits next to the text file and takes its name, for example
                // "C:\out\Task1.txt" gives "C:\out\Task1".
                string strFileNameWithoutExt = Path.GetFileNameWithoutExtension(p_savePath);
                string attachmentSavePath = Path.GetDirectoryName(p_savePath);
                attachmentSavePath += Path.DirectorySeparatorChar + strFileNameWithoutExt;
                // As in writeFileToDisk, a false flag skips all work and returns false, and each
                // path through the loop ends with break.
                while (p_blDiskFullInfo)
                {
                    try
                    {
                        if (p_GenericMessageItem.Attachments != null && p_GenericMessageItem.Attachments.Count > 0)
                        {
                            if (!Directory.Exists(attachmentSavePath))
                                Directory.CreateDirectory(attachmentSavePath);

                            foreach (Attachment atchmnt in p_GenericMessageItem.Attachments)
                            {
                                // Attachments without a file name are skipped, since no target
                                // path can be built for them.
                                if (string.IsNullOrEmpty(atchmnt.FileName))
                                    continue;
                                string strTempAttachmentFilePath = attachmentSavePath + Path.DirectorySeparatorChar + atchmnt.FileName;
                                // Rejects names that resolve outside the attachment folder, such
                                // as ones containing "..\", so each file lands inside that folder.
                                if (!IsWithinFolder(attachmentSavePath, strTempAttachmentFilePath))
                                {
                                    Message.m_objLogger.Error(CLASS_NAME + "->" + strMethodName + " :: attachment name outside the attachment folder skipped: " + atchmnt.FileName);
                                    continue;
                                }
                                // An existing file is not overwritten; the Helper supplies another
                                // path to use instead.
                                if (File.Exists(strTempAttachmentFilePath))
                                    strTempAttachmentFilePath = m_objHelper.CreateNewFileIfFileExistAlready(strTempAttachmentFilePath);
                                // Only embedded items whose runtime type is exactly
                                // TORTEZA.SysMessagingItems.Mail are converted. Any other
                                // embedded item is written out as raw bytes.
                                if ((atchmnt.IsEmbeded) && ((atchmnt.EmbeddedMessage) != null) && ((atchmnt.EmbeddedMessage.GetType().ToString()) == "TORTEZA.SysMessagingItems.Mail"))
                                {
                                    MailManipulator objMailManipulator = new MailManipulator();
                                    // An empty extension or ".eml" produces an EML file and ".msg"
                                    // produces an MSG file; an embedded mail with any other
                                    // extension is not written.
                                    if (string.IsNullOrEmpty(atchmnt.Extension) || atchmnt.Extension.ToLower() == ".eml")
                                    {
                                        Mail ObjConvetedMail = (Mail)atchmnt.EmbeddedMessage;
                                        objMailManipulator.convertEmailItemToEml(ref ObjConvetedMail, strTempAttachmentFilePath, strTempAttachmentFilePath);
                                    }
                                    else if (string.IsNullOrEmpty(atchmnt.Extension) || atchmnt.Extension.ToLower() == ".msg")
                                    {
                                        Mail ObjConvetedMail = (Mail)atchmnt.EmbeddedMessage;
                                        objMailManipulator.convertEmailItemToMsg(ref ObjConvetedMail, strTempAttachmentFilePath, strTempAttachmentFilePath);
                                    }
                                }
                                else
                                {
                                    // FileMode.Create truncates an existing file, and when AsArray
                                    // is null the attachment is still left as an empty file.
                                    using (attachment = new FileStream(strTempAttachmentFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                                    {
                                        if (atchmnt.AsArray != null)
                                            attachment.Write(atchmnt.AsArray, 0, atchmnt.AsArray.Length);
                                    }
                                }
                            }
                        }
                        // Reached also when there are no attachments, so an item without
                        // attachments reports success.
                        blnReturn = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        // A full disk is detected by matching the exception message text, so only
                        // that wording raises eExportDriveFull. Other failures are logged and
                        // return false.
                        Message.m_objLogger.Error(CLASS_NAME + "->" + strMethodName + " :: ", ex);
                        Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            blnReturn = false;
                            break;
                        }
                        blnReturn = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors from building the folder path before the loop, such as an invalid
                // p_savePath.
                blnReturn = false;
                Message.m_objLogger.Error(CLASS_NAME + "->" + strMethodName + " :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return blnReturn;
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks that the file path starts with the
        /// folder path, ignoring case.
        /// </summary>
        private static bool IsWithinFolder(string p_strFolder, string p_strPath)
        {
            // The added trailing separator stops "C:\out\Task1" from matching a path under
            // "C:\out\Task10".
            string strFullFolder = Path.GetFullPath(p_strFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(p_strPath).StartsWith(strFullFolder, StringComparison.OrdinalIgnoreCase);
        }

        private void raiseEvent()
        {
            // Checking for subscribers first avoids invoking a null event when no handler is
            // attached.
            if (eExportDriveFull != null)
                eExportDriveFull();
        }

        /// <summary>
        /// Pads the label to 12 characters and the value to 46, left-aligned; "From:" becomes
        /// "From:" plus seven spaces, then one space and the value.
        /// </summary>
        private static string getFormattedValue()
        {
            return "{0,-12} {1,-46}";
        }
        /// <summary>
        /// Returns true when the path exceeded the length limit; DestinationFilePath always
        /// receives the final path to write, renamed if a file already exists there.
        /// </summary>
        public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            bool isShortPath = false;
            string strFileName = DestinationFilePath;
            string filename = null;
            string strExtension = null;

            try
            {
                if (!string.IsNullOrEmpty(strFileName))
                {
                    // An existing target is renamed first, so the length check below works on the
                    // name that will actually be used.
                    if (File.Exists(strFileName))
                    {
                        DestinationFilePath = m_objHelper.CreateNewFileIfFileExistAlready(strFileName);
                        strFileName = DestinationFilePath;
                    }
                    filename = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        // Splits at the last dot; with no dot, Substring throws on index -1, the
                        // catch leaves the whole name as filename, and the extension stays null,
                        // which appends as nothing.
                        filename = filename.Substring(0, filename.LastIndexOf('.'));
                        strExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch (Exception) { }
                    // The limit is 242 characters for the full path including its extension.
                    if (DestinationFilePath.Length > 242) isShortPath = true;

                    if (isShortPath)
                    {
                        int filenameLength;
                        // With no short folder given, the file stays in its own folder and only
                        // its name is trimmed.
                        if (string.IsNullOrEmpty(ShortFolderPath))
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        else
                        {
                            // Otherwise the file moves into the IssueFileFolderName subfolder of
                            // ShortFolderPath, created if missing, and subscribers are told the
                            // original path and the new folder.
                            if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName))
                            {
                                Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName);
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                                ExportFileInfo objFileInfor = new ExportFileInfo();
                                objFileInfor.OriginalFileName = strFileName;
                                objFileInfor.ChangedFileName = ShortFolderPath;
                                if (eExportFileNameChanged != null)
                                    eExportFileNameChanged(objFileInfor);
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                                ExportFileInfo objFileInfor = new ExportFileInfo();
                                objFileInfor.OriginalFileName = strFileName;
                                objFileInfor.ChangedFileName = ShortFolderPath;
                                if (eExportFileNameChanged != null)
                                    eExportFileNameChanged(objFileInfor);
                            }
                        }
                        // From here the limit is checked without the extension, so the final path
                        // can be up to 242 characters plus the extension length.
                        strFileName = ShortFolderPath.TrimEnd('\\') + "\\" + filename;
                        filenameLength = filename.Length;
                        if (strFileName.Length > 242)
                        {
                            // Drops one trailing character per pass, keeping at least one; for a
                            // 240-character folder and name "abcdef", 247 shrinks to 242 and
                            // leaves the name "a".
                            while (strFileName.Length > 242)
                            {
                                if (filenameLength == 1)
                                {
                                    break;
                                }
                                else
                                {
                                    strFileName = ShortFolderPath.TrimEnd('\\') + "\\" + filename.Substring(0, (filenameLength - 1));
                                    filenameLength--;
                                }
                            }
                        }
                        else
                            DestinationFilePath = strFileName + strExtension;

                        // The extension is added back and the shortened path is renamed again if
                        // that file already exists.
                        string tmpStrMsgFileName = strFileName + strExtension;
                        if (File.Exists(tmpStrMsgFileName))
                        {
                            tmpStrMsgFileName = m_objHelper.CreateNewFileIfFileExistAlready(tmpStrMsgFileName);
                            strFileName = tmpStrMsgFileName;
                        }
                        else
                            strFileName = strFileName + strExtension;
                    }
                    else
                    {
                        strFileName = DestinationFilePath;
                    }
                }
                // When DestinationFilePath is empty, strFileName holds that same value, so it is
                // passed back unchanged.
                DestinationFilePath = strFileName;

            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error(CLASS_NAME + "->GetShortFilePathIfExceedsLongPath :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return isShortPath;
        }
    }
}
