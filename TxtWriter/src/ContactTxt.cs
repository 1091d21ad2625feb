/*
 * Writes a contact item as labelled text rows, either to its own .txt file or appended to one
 * shared file, and copies its attachments into a folder named after that file. SaveContact drives
 * the flow. It builds a per-contact path, renders the text with getContatcsFormattedTxt, and lets
 * GetShortFilePathIfExceedsLongPath rename or relocate the path. In single-file mode it swaps in
 * the shared file path before writing. Failures are logged with CLASS_NAME and not thrown; a full
 * disk raises eExportDriveFull, and a relocated long path raises eExportFileNameChanged. The
 * Helper from the constructor supplies the property list, name cleaning, body conversion and
 * renaming of taken names.
 */
using System;
using System.Linq;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using log4net.Repository.Hierarchy;
using System.IO;
using System.Reflection;
using log4net;

namespace TxtWriter
{
    /// <summary>
    /// Keeps no per-contact state: each call gets everything through CreateParams or its arguments,
    /// and single-file output accumulates on disk, not in memory.
    /// </summary>
    class ContactTxt
    {
        /// <summary>
        /// Prefix for every log entry written here, joined with the method name as
        /// "ContactTxt-&gt;method :: ".
        /// </summary>
        public string CLASS_NAME = "ContactTxt";

        /// <summary>
        /// Set only by the constructor; rendering, attachment renaming and path shortening all call
        /// through it.
        /// </summary>
        private Helper m_objHelper = null;

        #region Constructor
        public ContactTxt(Helper p_objHelper)
        {
            m_objHelper = p_objHelper;
        }
        #endregion

        #region save contact
        /// <summary>
        /// Returns true only when the text was written or appended; the attachment result does not
        /// affect it. SavedFilePath holds the path actually used, and FileNameChanged is left false
        /// on every path. With f_diskFullInfo false, nothing is written and false is returned.
        /// </summary>
        internal bool SaveContact(CreateParams p_objParams, out string SavedFilePath, out bool FileNameChanged, bool f_diskFullInfo)
        {
            string functionName = "SaveContact";
            bool blResult = false;
            SavedFilePath = string.Empty;
            FileNameChanged = false;
            string strSavePath = string.Empty;
            bool blFilePathChanged = false;
            string fileName = string.Empty;
            try
            {
                // Picking a file name for the contact text file.
                fileName = m_objHelper.RemoveInvalidCharsFromFileName(p_objParams.DestinationFileNameWithoutExtension);

                // Trailing backslashes are trimmed so one separator joins folder and name:
                // "C:\Export\\" and "Jane Roe" give "C:\Export\Jane Roe.txt".
                SavedFilePath = p_objParams.DestinationFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + fileName + @".txt";

                // Rendering happens before any path change, so the text is the same whichever file
                // it lands in.
                strSavePath = getContatcsFormattedTxt(p_objParams);
                
                // May rewrite SavedFilePath: a taken name gets the helper's new name, and a path
                // over 242 characters is moved or cut.
                blFilePathChanged = GetShortFilePathIfExceedsLongPath(p_objParams.ShortFolderPath, ref SavedFilePath);
                // Single-file mode replaces whatever the shortening step produced with a file
                // named after the destination folder itself: "C:\Export\Contacts" gives
                // "C:\Export\Contacts\Contacts.txt". Every contact exported with the same folder
                // therefore lands in that one file.
                if (p_objParams.ExportIntoSingleTXT)
                {
                    SavedFilePath = p_objParams.DestinationFolderPath + @"\" + Path.GetFileName(p_objParams.DestinationFolderPath) + ".txt";
                }

                // The overload taking p_objParams is the one that appends in single-file mode;
                // here it receives the path chosen above.
                blResult = writeFileToDisk(SavedFilePath, f_diskFullInfo, strSavePath, p_objParams);
                // The attachment folder follows SavedFilePath. In single-file mode, attachments of
                // all contacts share one folder named after the combined file, where a taken name
                // is numbered.
                saveAttachmentToDisk(SavedFilePath, p_objParams.objGenericMsgItem, f_diskFullInfo);

            }
            catch (Exception ex) { Message.m_objLogger.Error(CLASS_NAME + "->" + functionName + " :: ", ex); Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace); }
            return blResult;
        }

        /// <summary>
        /// Reads each name from the helper's contact list by reflection and writes it as a row, a
        /// body block or an attachment line. Only the first non-empty body among HTMLBody, RTFBody
        /// and Body, in list order, is written, so the list order decides which body wins.
        /// </summary>
        private string getContatcsFormattedTxt(CreateParams p_objParams)
        {
            string functionName = "getContatcsFormattedTxt";
            StringBuilder objString = null;
            string propertyName = string.Empty;
            object propertyValue = null;

            ContactItem msgContactItem = null;
            PropertyInfo[] objPropertyInfo = null;
            bool isBodyPending = true;
            try
            {
                // The item must be a ContactItem; any other type gives null here, and the next
                // line throws into the catch below.
                msgContactItem = p_objParams.objGenericMsgItem as ContactItem;
                objPropertyInfo = msgContactItem.GetType().GetProperties();
                objString = new StringBuilder();
                
                // Rows follow the order of the helper's contact list, not the declaration order of
                // the item's properties.
                foreach (string item in m_objHelper.m_ObjContactList)
                {
                    propertyName = item;
                    propertyValue = null;

                    // A name the item does not have makes GetProperty return null and GetValue
                    // throw; the empty catch leaves propertyValue null, so the name writes
                    // nothing.
                    try { propertyValue = msgContactItem.GetType().GetProperty(propertyName).GetValue(msgContactItem); }
                    catch (Exception) { }

                    // isBodyPending lets only one of the three body branches write. HTML and RTF
                    // are converted to plain text by the helper through the temporary folder;
                    // {0,-12} merely pads short bodies to 12 characters.
                    if (propertyName == "HTMLBody" && propertyValue != null && !string.IsNullOrEmpty(propertyValue.ToString()) && isBodyPending)
                    {
                        objString.AppendLine();
                        objString.AppendLine();
                        objString.AppendFormat(@"{0,-12}", m_objHelper.getHtmlBodyToTxtFormat(propertyValue.ToString(), p_objParams.TempStorageFolderPath, Message.HtmlFileExtension));
                        objString.AppendLine();
                        isBodyPending = false;
                    }
                    if (propertyName == "RTFBody" && propertyValue != null && !string.IsNullOrEmpty(propertyValue.ToString()) && isBodyPending)
                    {
                        objString.AppendLine();
                        objString.AppendLine();
                        objString.AppendFormat(@"{0,-12}", m_objHelper.getHtmlBodyToTxtFormat(propertyValue.ToString(), p_objParams.TempStorageFolderPath, Message.RtfFileExtension));
                        objString.AppendLine();
                        isBodyPending = false;
                    }
                    // A plain Body needs only to be non-null: an empty one writes two blank lines
                    // and 12 spaces and prevents any later body.
                    if (propertyName == "Body" && propertyValue != null && isBodyPending)
                    {
                        objString.AppendLine();
                        objString.AppendLine();
                        objString.AppendFormat(@"{0,-12}", propertyValue.ToString());
                        objString.AppendLine();
                        isBodyPending = false;
                    }
                    // The attachment line uses the item's own collection, not propertyValue, and
                    // is skipped when there are no attachments; the three line breaks close the
                    // row and leave two blank lines.
                    if (propertyName == "Attachments")
                    {
                        if (p_objParams.objGenericMsgItem.Attachments != null && p_objParams.objGenericMsgItem.Attachments.Count > 0)
                        {
                            objString.AppendFormat(getFormattedValue(),
                                                      "Attachments:",
                                                      m_objHelper.getAttchmentName(p_objParams.objGenericMsgItem));
                            objString.AppendLine();
                            objString.AppendLine();
                            objString.AppendLine();
                        }
                    }
                    // Every other readable property becomes one row: the label padded to 12, a
                    // space, then the value padded to 46. For example, FullName "Jane Roe" gives
                    // "FullName:" plus 3 spaces, a space, then "Jane Roe" plus 38 spaces. Longer
                    // labels push the value right instead of being cut.
                    if (propertyValue != null && propertyName != "HTMLBody" && propertyName != "RTFBody" && propertyName != "Body" && propertyName != "Attachments")
                    {
                        // SenderEmailAddress is labelled "From:"; every other name, Importance
                        // included, is printed as its own label with the raw value.
                        if (propertyName == "SenderEmailAddress")
                            objString.AppendFormat(getFormattedValue(),
                                                      "From:",
                                                      propertyValue.ToString()).AppendLine();
                        else
                            objString.AppendFormat(getFormattedValue(),
                                                      propertyName + ConcatenateColon(),
                                                      propertyValue.ToString()).AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error(CLASS_NAME + "->" + functionName + " :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                objPropertyInfo = null;
            }
            return objString.ToString();
        }

        /// <summary>
        /// Supplies the colon appended to each property name to form its row label.
        /// </summary>
        private string ConcatenateColon()
        {
            return ":";
        }

        //this function write a file to disk.
        //after adding space check too
        private bool writeFileToDisk(string SavedFilePath, bool p_diskFullInfo, string p_strContactsContent)
        {
            // Writes one contact per file: the loop body runs at most once, so a false
            // p_diskFullInfo writes nothing and returns false. A missing directory is created, and
            // an existing file is overwritten.
            bool blSaveResult = false;
            while (p_diskFullInfo)
            {
                try
                {
                    
                    string directory = Path.GetDirectoryName(SavedFilePath);
                    if (!Directory.Exists(directory))
                        Directory.CreateDirectory(directory);
                    File.WriteAllText(SavedFilePath, p_strContactsContent);
                    blSaveResult = true;
                }
                catch (Exception ex)
                {
                    Message.m_objLogger.Error(CLASS_NAME + "->writeFileToDisk :: ", ex);
                    Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
                    // The full-disk case is recognised only by this text in the exception message.
                    // It raises eExportDriveFull before returning false; other failures just
                    // return false.
                    if (ex.Message.Contains("There is not enough space on the disk"))
                    {
                        raiseEvent();
                        blSaveResult = false;
                        break;
                    }
                    blSaveResult = false;
                }
                break;
            }
            return blSaveResult;
        }

        /// <summary>
        /// Like the three-argument overload, but in single-file mode it appends instead of
        /// overwriting. A null p_objParams falls back to the per-file write.
        /// </summary>
        private bool writeFileToDisk(string SavedFilePath, bool p_diskFullInfo, string p_strContactsContent, CreateParams p_objParams)
        {
            bool blSaveResult = false;
            while (p_diskFullInfo)
            {
                try
                {
                    //A txt file is created for all the exported files.
                    if (p_objParams !=null && p_objParams.ExportIntoSingleTXT)
                    {
                        // CreateDirectory does nothing when the folder exists, so no check is
                        // needed. AppendAllText creates the file on the first contact and extends
                        // it afterwards.
                        Directory.CreateDirectory(Path.GetDirectoryName(SavedFilePath));
                        // Each contact's text is followed by a dashed separator line and a blank
                        // line, which keeps contacts apart in the shared file; contacts appear in
                        // the order of the calls.
                        File.AppendAllText(SavedFilePath, p_strContactsContent + "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - " + System.Environment.NewLine + System.Environment.NewLine);
                        blSaveResult = true;
                        break;
                    }
                    //A separate txt for each file is created.
                    string directory = Path.GetDirectoryName(SavedFilePath);
                    if (!Directory.Exists(directory))
                        Directory.CreateDirectory(directory);
                    File.WriteAllText(SavedFilePath, p_strContactsContent);
                    blSaveResult = true;
                }
                catch (Exception ex)
                {
                    Message.m_objLogger.Error(CLASS_NAME + "->writeFileToDisk :: ", ex);
                    Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
                    // Same message-text test for a full disk as elsewhere here; the event fires
                    // before false is returned.
                    if (ex.Message.Contains("There is not enough space on the disk"))
                    {
                        raiseEvent();
                        blSaveResult = false;
                        break;
                    }
                    blSaveResult = false;
                }
                break;
            }
            return blSaveResult;
        }
       
        //this method saves all the attachements in a txt folder    
        public bool saveAttachmentToDisk(string p_savePath, GenericMessageItem p_GenericMessageItem, bool p_blDiskFullInfo)
        {
            // Attachments go into a folder beside the text file named after its base name:
            // "C:\Export\Jane Roe.txt" gives "C:\Export\Jane Roe". With p_blDiskFullInfo false,
            // nothing is saved and false is returned. With no attachments, no folder is made and
            // true is returned.
            string functionName = "saveAttachmentToDisk";
            FileStream objFileStream = null;
            bool blSaveResult = false;
            try
            {
                string fileName = Path.GetFileNameWithoutExtension(p_savePath);
                string directory = Path.GetDirectoryName(p_savePath);
                string folderName = directory + Path.DirectorySeparatorChar + fileName;

                // The loop body runs once: success and failure both break, so the first failing
                // attachment stops the remaining ones.
                while (p_blDiskFullInfo)
                {
                    try
                    {
                        if (p_GenericMessageItem.Attachments != null && p_GenericMessageItem.Attachments.Count > 0)
                        {
                            if (!Directory.Exists(folderName))
                                Directory.CreateDirectory(folderName);
                            foreach (Attachment objAttachment in p_GenericMessageItem.Attachments)
                            {
                                // Null names, and names that getAttachmentFileName reduces to
                                // empty, are skipped, and the loop continues.
                                if (string.IsNullOrEmpty(getAttachmentFileName(objAttachment.FileName)))
                                    continue;
                                String savePath = folderName + Path.DirectorySeparatorChar + getAttachmentFileName(objAttachment.FileName);

                                // Embedded messages are recognised by the exact runtime type name
                                // of the Mail type; any other type takes the byte-copy branch.
                                if (objAttachment.IsEmbeded && objAttachment.EmbeddedMessage != null
                                        && objAttachment.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    TORTEZA.MessagingHelper.MailManipulator objMailManipulator = new TORTEZA.MessagingHelper.MailManipulator();

                                    // An empty or .eml extension converts the message to EML, and
                                    // .msg converts it to MSG; any other extension writes nothing
                                    // for this attachment. The path is used as built, without
                                    // renaming a taken name.
                                    if (string.IsNullOrEmpty(objAttachment.Extension) || (objAttachment.Extension).ToLower() == ".eml")
                                    {
                                        Mail objSource = (Mail)objAttachment.EmbeddedMessage;
                                        objMailManipulator.convertEmailItemToEml(ref objSource, savePath, savePath);
                                    }
                                    else if (string.IsNullOrEmpty(objAttachment.Extension) || (objAttachment.Extension).ToLower() == ".msg")
                                    {
                                        Mail objSource = (Mail)objAttachment.EmbeddedMessage;
                                        objMailManipulator.convertEmailItemToMsg(ref objSource, savePath, savePath);
                                    }

                                    objMailManipulator = null;
                                }
                                else
                                {
                                    // An attachment whose name is already on disk gets a new name
                                    // from the helper. A null byte array leaves an empty file.
                                    if (File.Exists(savePath))
                                        savePath = m_objHelper.CreateNewFileIfFileExistAlready(savePath);
                                    // FileMode.Create makes the file or truncates it; the using
                                    // block closes the stream even if Write throws.
                                    using (objFileStream = new FileStream(savePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                                    {
                                        if (objAttachment.AsArray != null)
                                            objFileStream.Write(objAttachment.AsArray, 0, objAttachment.AsArray.Length);
                                        
                                    }
                                }
                            }
                        }
                        // Also reached with no attachments, so true means only that nothing threw.
                        blSaveResult = true;
                        break;
                    }
                    catch (Exception ex1)
                    {
                        Message.m_objLogger.Error(CLASS_NAME + "->" + functionName + " :: ", ex1);
                        Message.m_objLogger.Error("StackTrace :: " + ex1.StackTrace);
                        if (ex1.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            blSaveResult = false;
                            break;
                        }
                        blSaveResult = false;
                        break;
                    }
                }
            }
            catch (Exception ex2)
            {
                // Catches failures while deriving the folder from p_savePath, which sit outside
                // the inner try.
                blSaveResult = false;
                Message.m_objLogger.Error(CLASS_NAME + "->" + functionName + " :: ", ex2);
                Message.m_objLogger.Error("StackTrace :: " + ex2.StackTrace);
            }
            return blSaveResult;
        }

        /// <summary>
        /// Raised with no arguments when a write fails for lack of disk space.
        /// </summary>
        public event ExportDriveFull eExportDriveFull;
        /// <summary>
        /// Invokes only when a subscriber exists, since invoking a null event would throw.
        /// </summary>
        private void raiseEvent()
        {
            if (eExportDriveFull != null)
                eExportDriveFull.Invoke();
        }

        /// <summary>
        /// Keeps the last path segment, with / treated as \, and strips trailing dots and spaces.
        /// For example, "cards/photo.jpg " becomes "photo.jpg", while "cards/" becomes empty and is
        /// skipped by the caller.
        /// </summary>
        private static string getAttachmentFileName(string p_fileName)
        {
            if (string.IsNullOrEmpty(p_fileName))
                return p_fileName;
            return Path.GetFileName(p_fileName.Replace('/', '\\')).TrimEnd('.', ' ');
        }

    #endregion
        #region Helper Methods
        /// <summary>
        /// Row layout: the label left-aligned in 12 characters, one space, then the value
        /// left-aligned in 46.
        /// </summary>
        private static string getFormattedValue()
        {
            return "{0,-12} {1,-46}";
        }

        #region Short File Path

        /// <summary>
        /// Handlers receive the original path and the folder the long path was moved into.
        /// </summary>
        public delegate void ExportFileNameChanged(ExportFileInfo p_ObjFileInfo);
        public event ExportFileNameChanged eExportFileNameChanged;


        /// <summary>
        /// Rewrites DestinationFilePath in place and returns true only when it was longer than 242
        /// characters. Even on false, a path already on disk is replaced by the helper's new name.
        /// Null or empty input is left alone. An exception is logged, and DestinationFilePath keeps
        /// whatever was set before it.
        /// </summary>
        public bool GetShortFilePathIfExceedsLongPath(String ShortFolderPath, ref String DestinationFilePath)
        {
            bool IsShortened = false;
            string TempFilepath = DestinationFilePath;
            string exposedFileName = null;
            string extn = null;

            try
            {
                if (!String.IsNullOrEmpty(TempFilepath))
                {
                    if (System.IO.File.Exists(TempFilepath))
                    {
                        DestinationFilePath = m_objHelper.CreateNewFileIfFileExistAlready(TempFilepath);
                        TempFilepath = DestinationFilePath;
                    }
                    // The name is split at its last dot: "C:\Export\J.Roe.txt" gives "J.Roe" and
                    // ".txt". With no dot, Substring throws; the empty catch keeps the whole name
                    // and leaves extn null, which appends as nothing.
                    exposedFileName = DestinationFilePath.Substring((DestinationFilePath.LastIndexOf('\\') + 1));

                    try
                    {
                        exposedFileName = exposedFileName.Substring(0, exposedFileName.LastIndexOf('.'));
                        extn = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch (Exception) { }

                    //Max Path length is 259 (Directory path) + 1 (Backslash (\)) + 1 (Null)
                    //Hence 242
                    if ((DestinationFilePath.Length) > 242)
                        IsShortened = true;


                    // A long path stays in its own folder when ShortFolderPath is empty. Otherwise
                    // it moves to the IssueFileFolderName subfolder of ShortFolderPath, created if
                    // missing, and only that case raises eExportFileNameChanged.
                    if (IsShortened)
                    {

                        if (String.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }
                        else
                        {
                            if (!Directory.Exists(ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + Message.IssueFileFolderName))
                            {
                                Directory.CreateDirectory(ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + Message.IssueFileFolderName);
                                ShortFolderPath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + Message.IssueFileFolderName;
                                ExportFileInfo objFileInfo = new ExportFileInfo();
                                objFileInfo.OriginalFileName = TempFilepath;
                                objFileInfo.ChangedFileName = ShortFolderPath;
                                if (eExportFileNameChanged != null)
                                    eExportFileNameChanged.Invoke(objFileInfo);
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + Message.IssueFileFolderName;
                                ExportFileInfo objFileInfo = new ExportFileInfo();
                                objFileInfo.OriginalFileName = TempFilepath;
                                objFileInfo.ChangedFileName = ShortFolderPath;
                                if (eExportFileNameChanged != null)
                                    eExportFileNameChanged.Invoke(objFileInfo);
                            }
                        }

                        // Trimming works on the name without its extension, which is added
                        // afterwards, so the result can exceed 242 by the extension length.
                        TempFilepath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + exposedFileName;

                        Int32 filePathLength = exposedFileName.Length;

                        if ((TempFilepath.Length) > 242)
                        {
                            // Removes one trailing character per pass until the path fits or one
                            // character is left. For example, a 235-character folder plus a
                            // backslash and a 15-character name gives 251; nine passes leave 6
                            // characters and 242, and ".txt" brings it to 246.
                            while ((TempFilepath.Length) > 242)
                            {
                                //deduct 1 for every loop
                                if (filePathLength == 1)
                                {
                                    break;
                                }

                                TempFilepath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + exposedFileName.Substring(0, (filePathLength - 1));
                                filePathLength--;
                            }
                        }
                        else
                        {
                            DestinationFilePath = TempFilepath + extn;
                        }

                        // The shortened name may already exist; the helper's new name then
                        // replaces it.
                        string strDestinationFilePath = TempFilepath + extn;

                        if (System.IO.File.Exists(strDestinationFilePath))
                        {
                            strDestinationFilePath = m_objHelper.CreateNewFileIfFileExistAlready(strDestinationFilePath);
                            TempFilepath = strDestinationFilePath;
                        }
                        else
                        {
                            TempFilepath = TempFilepath + extn;
                        }
                    }
                    else
                    {
                        TempFilepath = DestinationFilePath;
                    }

                }
                // Every branch ends here, so this assignment decides the path handed back to the
                // caller.
                DestinationFilePath = TempFilepath;
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error(CLASS_NAME + "->GetShortFilePathIfExceedsLongPath :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return IsShortened;
        }
        #endregion
        #endregion
    }
}
