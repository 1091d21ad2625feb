/*
 * Saves a note item as a plain-text file and writes its attachments into a folder named after that
 * file. SaveNote cleans the name, renders NoteItem properties in the order of the helper's notes
 * list, moves an over-long path into a short folder, writes the text and then the attachments.
 * Every step uses the helper passed to the constructor. A full disk is reported through
 * eExportDriveFull and a relocated file through eExportFileNameChanged; other errors are logged
 * and not thrown.
 */
namespace TxtWriter
{
    using TORTEZA;
    using TORTEZA.MessagingHelper;
    using TORTEZA.SysMessagingItems;
    using TORTEZA.Writer;
    using log4net;
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    internal class StickyNotesTxt
    {
        /// <summary>
        /// Raised from the text write and the attachment write when the exception message reports a
        /// full disk.
        /// </summary>
        public event ExportDriveFull eExportDriveFull;
        /// <summary>
        /// Handlers receive the intended full path as OriginalFileName and the short folder, not
        /// the final file, as ChangedFileName.
        /// </summary>
        public delegate void ExportFileNameChanged(ExportFileInfo p_ObjFileInfo);
        public event ExportFileNameChanged eExportFileNameChanged;
        /// <summary>
        /// Assigned only in the constructor; supplies the notes key list, name cleaning, body
        /// conversion and unique names.
        /// </summary>
        private Helper m_objHelper;
        private string CLASS_NAME = "StickyNotesTxt";

        public StickyNotesTxt(Helper p_objHelper) 
        {
            m_objHelper = p_objHelper;
        }

        /// <summary>
        /// Save Sticky Note As Txt file At Given Path
        /// </summary>
        /// <param name="p_objParams">p_objParams type CreateParams</param>
        /// <returns>bool typed true or false</returns>
        internal bool SaveNote(CreateParams p_objParams, out string SavedFilePath, out bool FileNameChanged,bool f_diskFullInfo)
        {
            bool blSaveToDisk = false;
            SavedFilePath = string.Empty;
            FileNameChanged = false;
            string strNoteTxtContent = string.Empty;
            bool blChange = false;
            string fileName = string.Empty;
            try
            {
                // The attachment folder is later derived from this path, so it shares the cleaned
                // name.
                fileName = m_objHelper.RemoveInvalidCharsFromFileName(p_objParams.DestinationFileNameWithoutExtension);
                SavedFilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + fileName + ".txt";
                strNoteTxtContent = getNotesFormattedTxt(p_objParams);
                //InEx Changes for Long Path
                blChange = GetShortFilePathIfExceedsLongPath(p_objParams.ShortFolderPath, ref SavedFilePath);
                blSaveToDisk = writeFileToDisk(SavedFilePath, f_diskFullInfo, strNoteTxtContent);
                saveAttachmentToDisk(SavedFilePath, p_objParams.objGenericMsgItem, f_diskFullInfo);
            }
            catch (Exception exc)
            {
                Message.m_objLogger.Error(CLASS_NAME + "->SaveNote :: ", exc);
                Message.m_objLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            return blSaveToDisk;
        }

        /// <summary>
        /// Method to create Notes file content
        /// </summary>
        /// <param name="p_objParams">p_objParams type CreateParams</param>
        /// <returns>string type txt content</returns>
        private string getNotesFormattedTxt(CreateParams p_objParams)
        {
            string FunctionName = "getNotesFormattedTxt";
            StringBuilder sbNote = null;
            string strKey = string.Empty;
            object objValue = null;
            NoteItem noteItem = null;
            PropertyInfo[] noteItemProperty = null;
            // Once any body is written this turns false, so later body keys in the list are
            // ignored.
            bool blHTML = true;
            try
            {
                noteItem = p_objParams.objGenericMsgItem as NoteItem;
                noteItemProperty = noteItem.GetType().GetProperties();
                sbNote = new StringBuilder();

                foreach (string item in m_objHelper.m_ObjNotesList)
                {
                    strKey = item;

                    // A key that is not a property of the item throws here, and the exception is
                    // ignored so rendering continues.
                    try { objValue = noteItem.GetType().GetProperty(strKey).GetValue(noteItem, null); }
                    catch (Exception ex) { }
                    // HTMLBody and RTFBody count only when non-empty and are converted to text by
                    // the helper using the temp folder and the matching extension.
                    if (strKey == "HTMLBody" && objValue != null && !string.IsNullOrEmpty(objValue.ToString()) && blHTML)
                    {
                        sbNote.AppendLine().AppendLine();
                        sbNote.AppendFormat("{0,-12}", m_objHelper.getHtmlBodyToTxtFormat(objValue.ToString(),p_objParams.TempStorageFolderPath, Message.HtmlFileExtension)).AppendLine();
                        blHTML = false;
                    }
                    if (strKey == "RTFBody" && objValue != null && !string.IsNullOrEmpty(objValue.ToString()) && blHTML)
                    {
                        sbNote.AppendLine().AppendLine();
                        sbNote.AppendFormat("{0,-12}", m_objHelper.getHtmlBodyToTxtFormat(objValue.ToString(), p_objParams.TempStorageFolderPath, Message.RtfFileExtension)).AppendLine();
                        blHTML = false;
                    }
                    // Body is taken as it is, even when empty, provided no earlier body was
                    // written.
                    if (strKey == "Body" && objValue != null && blHTML)
                    {
                        sbNote.AppendLine().AppendLine();
                        sbNote.AppendFormat("{0,-12}", objValue.ToString()).AppendLine();
                        blHTML = false;
                    }
                    // Uses the item's attachment collection rather than the reflected value and
                    // ends with two blank lines; nothing is written when there are none.
                    if (strKey == "Attachments" && p_objParams.objGenericMsgItem.Attachments != null && p_objParams.objGenericMsgItem.Attachments.Count > 0)
                        sbNote.AppendFormat(getFormattedValue(), "Attachments"+ConcatenateColon(), m_objHelper.getAttchmentName(p_objParams.objGenericMsgItem)).AppendLine().AppendLine().AppendLine();

                    // Remaining keys with a value become aligned lines. For example, "Subject" and
                    // "Call" give "Subject:" padded to 12, a space, then "Call" padded to 46.
                    // SenderEmailAddress is shown as "From:".
                    if (objValue != null && strKey != "HTMLBody" && strKey != "RTFBody" && strKey != "Body"  && strKey != "Attachments")
                    {
                        if (strKey == "SenderEmailAddress")
                            sbNote.AppendFormat(getFormattedValue(), "From"+ConcatenateColon(), objValue.ToString()).AppendLine();
                        else
                            sbNote.AppendFormat(getFormattedValue(), strKey+ConcatenateColon(), objValue.ToString()).AppendLine();
                    }
                }
            }
            catch (Exception exc)
            {
                Message.m_objLogger.Error(CLASS_NAME + "->" + FunctionName + " :: ", exc);
                Message.m_objLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            finally
            {
                noteItemProperty = null;
            }
            return sbNote.ToString();
        }
        private string ConcatenateColon()
        {
            return ":";
        }

        /// <summary>
        /// Save the Note content to specified path
        /// </summary>
        /// <param name="SavedFilePath"></param>
        /// <param name="p_diskFullInfo"></param>
        /// <param name="p_strNoteContent"></param>
        /// <returns></returns>
        private bool writeFileToDisk(string SavedFilePath, bool p_diskFullInfo, string p_strNoteContent)
        {
            bool blSaveToDisk = false;
            while (p_diskFullInfo)
            {
                try
                {
                    string strFilePath = Path.GetDirectoryName(SavedFilePath);
                    if (!Directory.Exists(strFilePath))
                        Directory.CreateDirectory(strFilePath);
                    File.WriteAllText(SavedFilePath, p_strNoteContent);
                    blSaveToDisk = true;
                }
                catch (Exception ex)
                {
                    Message.m_objLogger.Error(CLASS_NAME + "->writeFileToDisk :: ", ex);
                    Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
                    if (ex.Message.Contains("There is not enough space on the disk"))
                    {
                        raiseEvent();
                        blSaveToDisk = false;
                        break;
                    }
                    else
                    {
                        blSaveToDisk = false;
                    }
                }
                break;
            }
            return blSaveToDisk;
        }

        /// <summary>
        /// Save the attachment along with the file and method return true or false if file has been saved.
        /// </summary>
        /// <param name="p_savePath">p_savePath type string</param>
        /// <param name="p_GenericMessageItem">p_GenericMessageItem type GenericMessageItem</param>
        /// <param name="p_blDiskFullInfo">p_blDiskFullInfo type bool</param>
        /// <returns>bool type true/false</returns>
        public bool saveAttachmentToDisk(string p_savePath, GenericMessageItem p_GenericMessageItem, bool p_blDiskFullInfo)
        {
            string FunctionName = "saveAttachmentToDisk";
            FileStream fileStream = null;
            bool blReturnValue = false;
            try
            {
                string attachmentFolder = Path.GetFileNameWithoutExtension(p_savePath);

                string attachmentPath = Path.GetDirectoryName(p_savePath) + Path.DirectorySeparatorChar + attachmentFolder;
                while (p_blDiskFullInfo)
                {
                    try
                    {
                        // The folder is only created when there is something to put in it.
                        if (p_GenericMessageItem.Attachments != null && p_GenericMessageItem.Attachments.Count > 0)
                        {
                            if (!Directory.Exists(attachmentPath))
                                Directory.CreateDirectory(attachmentPath);

                            foreach (Attachment att in p_GenericMessageItem.Attachments)
                            {
                                // An attachment whose name reduces to null or empty is skipped.
                                if (string.IsNullOrEmpty(getAttachmentFileName(att.FileName)))
                                    continue;
                                string attachmentName = attachmentPath + Path.DirectorySeparatorChar + getAttachmentFileName(att.FileName);

                                // Only embedded messages whose runtime type name is the Mail type
                                // are converted. Any other embedded item is written as raw bytes.
                                if (att.IsEmbeded && att.EmbeddedMessage != null && att.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    MailManipulator email = new MailManipulator();
                                    // An empty extension or ".eml" in any case gives EML, and
                                    // ".msg" gives MSG; other extensions write nothing for this
                                    // attachment.
                                    if (string.IsNullOrEmpty(att.Extension) || att.Extension.ToLower() == ".eml")
                                    {
                                        Mail blMail = (Mail)att.EmbeddedMessage;
                                        email.convertEmailItemToEml(ref blMail, attachmentName, attachmentName);
                                    }
                                    else if (string.IsNullOrEmpty(att.Extension) || att.Extension.ToLower() == ".msg")
                                    {
                                        Mail blMail = (Mail)att.EmbeddedMessage;
                                        email.convertEmailItemToMsg(ref blMail, attachmentName, attachmentName);
                                    }
                                    email = null;
                                }
                                else
                                {
                                    // An attachment whose name is already on disk gets a new name
                                    // from the helper, so duplicate names are all kept.
                                    if (File.Exists(attachmentName))
                                        attachmentName = m_objHelper.CreateNewFileIfFileExistAlready(attachmentName);
                                    // An existing file at this name is truncated, and a null
                                    // AsArray produces an empty file.
                                    using (fileStream = new FileStream(attachmentName, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                                    {
                                        if (att.AsArray != null)
                                            fileStream.Write(att.AsArray, 0, att.AsArray.Length);
                                    }
                                }
                            }
                        }
                        blReturnValue = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        //change for diskfull 02/09/2020
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            blReturnValue = false;
                            break;
                        }
                        else
                        {
                            Message.m_objLogger.Error(CLASS_NAME + "->" + FunctionName + " :: ", ex);
                            Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
                            blReturnValue = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                blReturnValue = false;
                Message.m_objLogger.Error(CLASS_NAME + "->" + FunctionName + " :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return blReturnValue;
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void raiseEvent()
        {
            if (this.eExportDriveFull != null)
                this.eExportDriveFull();
        }

        /// <summary>
        /// Strips any folder part, so "x\b.doc" becomes "b.doc". A name made only of dots and
        /// spaces has its dots replaced by underscores, e.g. "..." becomes "___".
        /// </summary>
        private static string getAttachmentFileName(string p_fileName)
        {
            string name = Path.GetFileName(p_fileName);
            if (!string.IsNullOrEmpty(name) && name.Trim('.', ' ').Length == 0)
                name = name.Replace('.', '_');
            return name;
        }
        /// <summary>
        /// Parameters specification for formatting the output
        /// </summary>
        /// <returns></returns>
        private static string getFormattedValue()
        {
            return "{0,-12} {1,-46}";
        }

        /// <summary>
        /// The path is first made unique if it exists, and true is returned when it is then over
        /// 242 characters. It is then rebuilt in the short folder, and the name is cut one
        /// character at a time until the path without its extension fits in 242. For example, a
        /// 240-character folder with a 6-character name gives 247, so the name is cut to 1
        /// character and the loop stops at 242. Errors are logged and may leave a partial change.
        /// </summary>
        public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            //Get File Path if File Path Exceeds Long File Path.
            bool blChangeFilePath = false;
            string filePath = DestinationFilePath;
            string fileName = null;
            string fileType = null;
            try
            {
                if (!string.IsNullOrEmpty(filePath))
                {
                    if (File.Exists(filePath))
                    {
                        DestinationFilePath = m_objHelper.CreateNewFileIfFileExistAlready(filePath);
                        filePath = DestinationFilePath;
                    }

                    fileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        // A name without a dot makes Substring throw; the exception is ignored,
                        // fileName stays whole and fileType stays null.
                        fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
                        fileType = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch (Exception exc) { }

                    if (DestinationFilePath.Length > 242)
                        blChangeFilePath = true;

                    if (blChangeFilePath)
                    {
                        // An empty ShortFolderPath keeps the file in its current folder and
                        // shortens only the name.
                        if (string.IsNullOrEmpty(ShortFolderPath))
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        else
                        {
                            // Both branches end with ShortFolderPath inside the issue subfolder
                            // and notify listeners; only the first creates it.
                            if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName))
                            {
                                Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName);
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                                ExportFileInfo objFileInfo = new ExportFileInfo();
                                objFileInfo.OriginalFileName = filePath;
                                objFileInfo.ChangedFileName = ShortFolderPath;

                                if (this.eExportFileNameChanged != null)
                                    this.eExportFileNameChanged(objFileInfo);
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                                ExportFileInfo objFileInfo = new ExportFileInfo();
                                objFileInfo.OriginalFileName = filePath;
                                objFileInfo.ChangedFileName = ShortFolderPath;

                                //InexChanges for File Retention
                                if (this.eExportFileNameChanged != null)
                                    this.eExportFileNameChanged(objFileInfo);
                            }
                        }

                        filePath = ShortFolderPath.TrimEnd('\\') + "\\" + fileName;

                        int tempNumberOfCharsInFileName = fileName.Length;

                        //Set filePath length to 242 so taht we can add File type 
                        if (filePath.Length > 242)
                        {
                            // The loop ends at a one-character name, so an over-long folder still
                            // gives a path above 242.
                            while (filePath.Length > 242)
                            {
                                if (tempNumberOfCharsInFileName == 1)
                                {
                                    break;
                                }
                                filePath = ShortFolderPath.TrimEnd('\\') + "\\" +
                                    fileName.Substring(0, (tempNumberOfCharsInFileName - 1));
                                tempNumberOfCharsInFileName--;
                            }
                        }
                        else
                            DestinationFilePath = filePath + fileType;

                        // The shortened path can collide with an existing file, so the helper
                        // renames it in that case.
                        string newPath = filePath + fileType;
                        if (File.Exists(newPath))
                        {
                            newPath = m_objHelper.CreateNewFileIfFileExistAlready(newPath);
                            filePath = newPath;
                        }
                        else
                            filePath = filePath + fileType;
                    }
                    else
                    {
                        filePath = DestinationFilePath;
                    }
                }

                // An empty input path is returned unchanged.
                DestinationFilePath = filePath;
            }
            catch (Exception exc)
            {
                Message.m_objLogger.Error(CLASS_NAME + "->GetShortFilePathIfExceedsLongPath :: ", exc);
                Message.m_objLogger.Error("StackTrace :: " + exc.StackTrace);
            }

            return blChangeFilePath;
        }
    }
}
