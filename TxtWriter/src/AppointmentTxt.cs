/*
 * Turns an appointment item into a fixed-layout text file and copies its attachments into a folder
 * beside it. SaveCalendar drives the flow. It builds the target .txt path from the destination
 * folder and a cleaned file name, renders the text with getAppointmentTxt, and lets
 * GetShortFilePathIfExceedsLongPath rename or relocate that path. It then writes the text and,
 * last, the attachments under the final path. Errors are logged through Message.m_objLogger rather
 * than thrown; a full disk is reported through eExportDriveFull and a relocated long path through
 * eExportFileNameChanged. The Helper given to the constructor supplies the property list, name
 * cleaning, body conversion and renaming of names already on disk.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using TORTEZA.Writer;
using System.IO;
using TORTEZA.SysMessagingItems;
using log4net;

namespace TxtWriter
{
    /// <summary>
    /// Keeps no per-item state; everything about an item arrives in the CreateParams or arguments
    /// of each call, and the only fields are the helper and the two events.
    /// </summary>
    class AppointmentTxt
    {
        /// <summary>
        /// Set only by the constructor; rendering, attachment renaming and path shortening all call
        /// through it.
        /// </summary>
        private Helper m_objHelper = null;

        public AppointmentTxt(Helper p_objHelper)
        {
            m_objHelper = p_objHelper;
        }

        #region save calendar using fixed no of fields

            /// <summary>
            /// Returns true only when the text file itself was written; the attachment result does
            /// not affect it. SavedFilePath holds the final adjusted path even when the write
            /// fails, and FileNameChanged is left false on every path. With f_diskFullInfo false,
            /// neither text nor attachments are written and false is returned.
            /// </summary>
            internal bool SaveCalendar(CreateParams p_objParams, out string SavedFilePath, out bool FileNameChanged, bool f_diskFullInfo)
        {
            bool blResult = false;
            SavedFilePath = string.Empty;
            FileNameChanged = false;
            string strSavePath = string.Empty;
            bool blFilePathChanged = false;
            try
            {
                // Picking a file name for the Appointment text file.
                string fileName = m_objHelper.RemoveInvalidCharsFromFileName(p_objParams.DestinationFileNameWithoutExtension);

                // Trailing backslashes are trimmed so exactly one separator joins folder and name:
                // folder "C:\Out\\" and name "Team sync" give "C:\Out\Team sync.txt".
                SavedFilePath = p_objParams.DestinationFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + fileName + @".txt";

                // The text is rendered before the path is adjusted, so its content does not depend
                // on the final file name.
                strSavePath = getAppointmentTxt(p_objParams);

                // May rewrite SavedFilePath: a name already on disk is replaced by the helper's
                // new name, and a path over 242 characters is moved or has its name cut.
                blFilePathChanged = GetShortFilePathIfExceedsLongPath(p_objParams.ShortFolderPath, ref SavedFilePath);
                blResult = writeFileToDisk(SavedFilePath, f_diskFullInfo, strSavePath);

                // Runs after the text write whatever its outcome, and uses the final
                // SavedFilePath, so the attachment folder shares the text file's base name.
                saveAttachmentToDisk(SavedFilePath, p_objParams.objGenericMsgItem, f_diskFullInfo);
            
            }
            catch (Exception ex) { Message.m_objLogger.Error("AppointmentTxt->SaveCalendar :: ", ex); Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace); }
            return blResult;
        }

        /// <summary>
        /// Reads each name from the helper's appointment list by reflection and appends it as a
        /// row, a body block or an attachment line. Only the first non-empty body among HTMLBody,
        /// RTFBody and Body, in list order, is written, so the list order decides which body wins.
        /// </summary>
        private string getAppointmentTxt(CreateParams p_objParams)
        {
            string functionName = "getAppointmentTxt";
            StringBuilder objString = null;
            string propertyName = string.Empty;
            object propertyValue = null; 

            AppointmentItem msgAppointmentItem = null;
            PropertyInfo[] objPropertyInfo = null;
            bool isBodyPending = true;
            try
            {
                // The item must be an AppointmentItem; any other type gives null here, and the
                // next line throws into the catch below.
                msgAppointmentItem = p_objParams.objGenericMsgItem as AppointmentItem;
                objPropertyInfo = msgAppointmentItem.GetType().GetProperties();
                objString = new StringBuilder();

                // Rows appear in the order of the helper's list, not in the declaration order of
                // the item's properties.
                foreach (string item in m_objHelper.m_ObjAppointmentList)
                {
                    propertyName = item;
                    propertyValue = null;

                    // A name with no public property makes GetProperty return null and the call
                    // throw; the empty catch leaves propertyValue null, so that name writes
                    // nothing.
                    try { propertyValue = msgAppointmentItem.GetType().GetProperty(propertyName).GetValue(msgAppointmentItem, null); }
                    catch (Exception) { }

                    // isBodyPending makes the three body branches exclusive. HTML and RTF text is
                    // converted to plain text by the helper through the temporary folder, and
                    // {0,-12} only pads bodies shorter than 12 characters.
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
                    // Unlike the HTML and RTF branches, an empty plain Body still counts: it
                    // writes two blank lines and 12 spaces, and it blocks any later body.
                    if (propertyName == "Body" && propertyValue != null && isBodyPending)
                    {
                        objString.AppendLine();
                        objString.AppendLine();
                        objString.AppendFormat(@"{0,-12}", propertyValue.ToString());
                        objString.AppendLine();
                        isBodyPending = false;
                    }
                    // The attachment line reads the collection straight from the item rather than
                    // from propertyValue, and nothing is written when there are none. The three
                    // line breaks end the row and leave two blank lines.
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
                    // space, then the value padded to 46. For example, Subject "Review" gives
                    // "Subject:" plus 4 spaces, a space, then "Review" plus 40 spaces. A label
                    // longer than 12 pushes the value right instead of being cut.
                    if (propertyValue != null && propertyName != "HTMLBody" && propertyName != "RTFBody" && propertyName != "Body" && propertyName != "Attachments")
                    {
                        // SenderEmailAddress is labelled "From:", and Importance is passed through
                        // the helper's getImportance before printing; every other name serves as
                        // its own label.
                        if (propertyName == "SenderEmailAddress")
                            objString.AppendFormat(getFormattedValue(),
                                                      "From:",
                                                      propertyValue.ToString()).AppendLine();
                        else if (propertyName == "Importance")
                            objString.AppendFormat(getFormattedValue(),
                                                      propertyName + ConcatenateColon(),
                                                      m_objHelper.getImportance(propertyValue.ToString())).AppendLine();
                        else
                            objString.AppendFormat(getFormattedValue(),
                                                      propertyName + ConcatenateColon(),
                                                      propertyValue.ToString()).AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error("AppointmentTxt->" + functionName + " :: ", ex);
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
        private bool writeFileToDisk(string SavedFilePath, bool p_diskFullInfo, string p_strAppointmentContent)
        {
            bool blSaveResult = false;
            while (p_diskFullInfo)
            {
                try
                {
                    string directory = Path.GetDirectoryName(SavedFilePath);
                    if (!Directory.Exists(directory))
                        Directory.CreateDirectory(directory);
                    File.WriteAllText(SavedFilePath, p_strAppointmentContent);
                    blSaveResult = true;
                }
                catch (Exception ex)
                {
                    Message.m_objLogger.Error("AppointmentTxt->writeFileToDisk :: ", ex);
                    Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
                    // A full disk is recognised only by this text in the exception message. It
                    // raises eExportDriveFull before returning false; any other failure just
                    // returns false.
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
            // Attachments go into a folder named after the text file without its extension:
            // "C:\Out\Team sync.txt" gives "C:\Out\Team sync". With p_blDiskFullInfo false,
            // nothing is saved and false is returned. With no attachments, the folder is not
            // created and true is returned.
            string functionName = "saveAttachmentToDisk";
            FileStream objFileStream = null;
            bool blSaveResult = false;
            try
            {
                string fileName = Path.GetFileNameWithoutExtension(p_savePath);
                string directory = Path.GetDirectoryName(p_savePath);
                string folderName = directory + Path.DirectorySeparatorChar + fileName;
                // The loop body runs once: both the success path and the catch break out, so the
                // first failing attachment stops the rest.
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
                                // empty, are skipped without stopping the loop.
                                if (string.IsNullOrEmpty(getAttachmentFileName(objAttachment.FileName)))
                                    continue;
                                String savePath = folderName + Path.DirectorySeparatorChar + getAttachmentFileName(objAttachment.FileName);

                                // Embedded messages are recognised by the exact runtime type name
                                // of the Mail type, so any other type, even one derived from it,
                                // takes the byte-copy branch below.
                                if(objAttachment.IsEmbeded && objAttachment.EmbeddedMessage != null 
                                        && objAttachment.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    TORTEZA.MessagingHelper.MailManipulator objMailManipulator = new TORTEZA.MessagingHelper.MailManipulator();
                                    // An empty or .eml extension converts the message to EML, and
                                    // .msg converts it to MSG; any other extension writes nothing
                                    // for this attachment. The save path is passed as built, with
                                    // no renaming of taken names.
                                    if(string.IsNullOrEmpty(objAttachment.Extension) || (objAttachment.Extension).ToLower() == ".eml")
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
                                    // from the helper, so duplicate names are all kept. A null byte
                                    // array leaves an empty file.
                                    if (File.Exists(savePath))
                                        savePath = m_objHelper.CreateNewFileIfFileExistAlready(savePath);
                                    // FileMode.Create makes the file or truncates it, and the
                                    // using block closes the stream even if Write throws.
                                    using (objFileStream = new FileStream(savePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                                    {
                                        if (objAttachment.AsArray != null)
                                            objFileStream.Write(objAttachment.AsArray, 0, objAttachment.AsArray.Length);
                                        
                                    }
                                }
                            }
                        }
                        // Also reached when there are no attachments, so true means only that
                        // nothing threw.
                        blSaveResult = true;
                        break;
                    }
                    catch (Exception ex1)
                    {
                        Message.m_objLogger.Error("AppointmentTxt->" + functionName + " :: ", ex1);
                        Message.m_objLogger.Error("StackTrace :: " + ex1.StackTrace);
                        // Uses the same message-text test for a full disk as writeFileToDisk.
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
                // Catches failures while building the folder name from p_savePath, which sit
                // outside the inner try.
                blSaveResult = false;
                Message.m_objLogger.Error("AppointmentTxt->" + functionName + " :: ", ex2);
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
        /// Keeps only the last path segment, with / treated as \, and strips trailing dots and
        /// spaces. For example, "docs/report.pdf. " becomes "report.pdf", while "folder/" becomes
        /// empty and that attachment is skipped.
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
        /// Row layout: {0,-12} left-aligns the label in 12 characters and {1,-46} the value in 46,
        /// separated by one space.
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
        /// Rewrites DestinationFilePath in place and returns true only when the path was longer
        /// than 242 characters. Even when it returns false, a path already on disk is swapped for
        /// the helper's new name. Null or empty input is left as it is. On an exception the error
        /// is logged, and DestinationFilePath keeps whatever was assigned before it.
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
                    // Splits the name at its last dot: "C:\Out\Team.sync.txt" gives "Team.sync"
                    // and ".txt". A name with no dot makes the Substring throw; the empty catch
                    // then keeps the whole name and leaves extn null, which concatenates as
                    // nothing.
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
                    // it goes to the IssueFileFolderName subfolder of ShortFolderPath, created if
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

                        // The extension is left off while trimming and added afterwards, so the
                        // final path can exceed 242 by the extension length.
                        TempFilepath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\" + exposedFileName;

                        Int32 filePathLength = exposedFileName.Length;

                        if ((TempFilepath.Length) > 242)
                        {
                            // Drops one character from the end of the base name per pass until the
                            // path fits or one character remains. For example, a 230-character
                            // folder and a 20-character name give 251; nine passes cut the name to
                            // 11 and the path to 242, and ".txt" then makes 246.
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

                        // The shortened name may already exist on disk; in that case the helper's
                        // new name replaces it.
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
                // Every branch ends here, so this assignment decides the returned path.
                DestinationFilePath = TempFilepath;
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error("AppointmentTxt->GetShortFilePathIfExceedsLongPath :: ", ex);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return IsShortened;
        } 
        #endregion


        #endregion
    }
}
