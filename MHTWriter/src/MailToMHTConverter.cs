/*
 * Converts a mail item to an MHT file through the Methods helper, using the EML file path already
 * stored on the item, then writes each attachment into a folder named after the saved MHT file.
 * Embedded mail messages are written as .eml or .msg through MailManipulator, and other
 * attachments are written as raw bytes. SaveMail runs the conversion first, and only on success
 * runs the attachment pass, which needs the SavedFilePath the conversion returns. The remaining
 * methods are path helpers: they add "(n)" suffixes to avoid existing files, replace invalid
 * characters with '_', and shorten paths longer than 242 characters by moving them into an issue
 * folder and trimming the file name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TORTEZA;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using IO = System.IO;

namespace MHTWriter
{
    /// <summary>
    /// Exposes SaveMail for one mail item per call, plus path helpers, around a single Methods
    /// helper created in the constructor.
    /// </summary>
    internal class MailToMHTConverter
    {
        #region Events
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;
        #endregion
        #region Private Variables

        /// <summary>
        /// Read in GetShortFilePathIfExceedsLongPath and set back to true at the end of each of its
        /// calls.
        /// </summary>
        private bool m_isRaiseLongFilePath = true;
        private Methods objMethods;
        #endregion
        #region Public Method

        /// <summary>
        /// If configuration or helper creation throws, the error is logged and objMethods may stay
        /// null, which later makes convertMailToMHT throw, log and return false.
        /// </summary>
        public MailToMHTConverter()
        {
            objMethods = null;
            try
            {
                log4net.Config.XmlConfigurator.Configure();
                objMethods = new Methods();
                objMethods.eDriveFullInfo += new ExportDriveFull(objMethods_eDriveFullInfo);
            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"MailToMHTConverter->MailToMHTConverter :: ", objException);
                MessageClass.ObjLogger.Error(@" StackTrace:: " + objException.StackTrace);
            }
        }

        /// <summary>
        /// Passes the helper's drive-full event on to this class's subscribers, logging any
        /// exception a handler throws.
        /// </summary>
        private void objMethods_eDriveFullInfo()
        {
            try
            {
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"MailToMHTConverter->objMethods_eDriveFullInfo :: ", objException);
                MessageClass.ObjLogger.Error(@" StackTrace:: " + objException.StackTrace);
            }
        }

        /// <summary>
        /// Convert Mail to MHT Format and save its attachments beside it.
        /// </summary>
        /// <param name="ObjParams">CreateParams ObjParams</param>
        /// <param name="SavedFilePath">string SavedFilePath</param>
        /// <returns>bool true/false</returns>
        internal bool SaveMail(CreateParams ObjParams, out string SavedFilePath)
        {
            List<string> AttachmentList = new List<string>();
            bool IsCompletedSuccefullyMail = false;
            SavedFilePath = null;

            try
            {
                // The attachment pass needs the MHT's saved path, so it runs only after a
                // successful conversion.
                IsCompletedSuccefullyMail = convertMailToMHT(ObjParams, out SavedFilePath);
                if (IsCompletedSuccefullyMail && (ObjParams) != (null))
                {
                    // Unlike the journal path, this runs even with no attachments; an empty list
                    // returns true, so the result then equals the conversion result.
                    IsCompletedSuccefullyMail = SaveAllAttachmentsToDestFolder(ObjParams, AttachmentList, SavedFilePath) && IsCompletedSuccefullyMail;
                }
            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"MailToMHTConverter->SaveMail :: ", objException);
                MessageClass.ObjLogger.Error(@" StackTrace:: " + objException.StackTrace);
            }
            finally
            {
                ObjParams = null;
            }
            return IsCompletedSuccefullyMail;
        }

        /// <summary>
        /// Creates the target directory if it is missing, cleans the file name, and adds "(1)",
        /// "(2)" and so on until no file exists. Example: with "C:\A\rep.pdf" and "C:\A\rep(1).pdf"
        /// present, "C:\A\rep.pdf" gives "C:\A\rep(2).pdf". Null or empty input returns null.
        /// </summary>
        private string GetFileNameifAlreadyExists(string p_filepath)
        {
            string FinalPath = null;
            int iCounter = 0;
            string FileDirectory = string.Empty;
            string filename = string.Empty;
            string fileExtension = string.Empty;
            string TempFileName = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(p_filepath) == false)
                {
                    FileDirectory = IO.Path.GetDirectoryName(p_filepath);
                    if (!IO.Directory.Exists(FileDirectory)) IO.Directory.CreateDirectory(FileDirectory);
                    filename = IO.Path.GetFileNameWithoutExtension(p_filepath);
                    filename = RemoveInvalidCharsFromFileName(filename);
                    fileExtension = IO.Path.GetExtension(p_filepath);
                    TempFileName = filename;
                    FinalPath = filename;
                    // Each try rebuilds the name from the cleaned base name, so suffixes are
                    // replaced rather than stacked, giving "rep(2)" and not "rep(1)(2)".
                    while (IO.File.Exists(FileDirectory.TrimEnd('\\') + "\\" + TempFileName + fileExtension))
                    {
                        iCounter++;
                        TempFileName = filename + "(" + iCounter.ToString() + ")";
                    }
                    FinalPath = FileDirectory + IO.Path.DirectorySeparatorChar + TempFileName + fileExtension;
                }
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("MailToMHTConverterGetFileNameifAlreadyExists", ex);
            }
            return FinalPath;
        }

        /// <summary>
        /// Replaces each character from Path.GetInvalidFileNameChars with '_'; for example "a/b:c"
        /// becomes "a_b_c" on Windows. A null name makes Replace throw, and the catch returns null
        /// unchanged.
        /// </summary>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string sanitisedNameFile = filename;
            try
            {
                char[] invalidFileChars = IO.Path.GetInvalidFileNameChars();

                foreach (char badChar in invalidFileChars)
                {
                    sanitisedNameFile = sanitisedNameFile.Replace(badChar, '_');
                }
            }
            catch (Exception) { }
            return sanitisedNameFile;
        }
        /// <summary>
        /// Writes every attachment into a folder beside the MHT named after it; for example
        /// "D:\Out\Trip.mht" gives "D:\Out\Trip". Failures on one attachment are logged and
        /// skipped, so the result stays true after such failures.
        /// </summary>
        private bool SaveAllAttachmentsToDestFolder(CreateParams ObjParams, List<string> AttchList, string SavedFilePath)
        {

            string strEmbedAttchExtractionMethod = "saveAttachmentToDisk";

            IO.FileStream strEmbedAttchSaveToDisk = null;
            int inRenameFile = 0;
            bool IsAttachmentExtracted = false;
            bool isCont = true;
            try
            {
                string sMhtFileName = IO.Path.GetFileNameWithoutExtension(SavedFilePath);
                string dMhtDirName = IO.Path.GetDirectoryName(SavedFilePath);
                // The folder is created only when some attachment is actually written, so a mail
                // whose attachments are all skipped leaves no empty folder.
                string dMhtAttchDirPath = dMhtDirName + IO.Path.DirectorySeparatorChar + sMhtFileName;
                int mhtFilePathLength = dMhtAttchDirPath.Length;

                while (isCont)
                {
                    try
                    {
                        if (ObjParams.objGenericMsgItem.Attachments != null && ObjParams.objGenericMsgItem.Attachments.Count > 0)
                        {
                            foreach (Attachment objAttachment in ObjParams.objGenericMsgItem.Attachments)
                            {
                                try
                                {
                                    string attachmentFileName = RemoveInvalidCharsFromFileName(objAttachment.DisplayName);
                                    string mhtFilePath = dMhtAttchDirPath + IO.Path.DirectorySeparatorChar + attachmentFileName;

                                    // The extension is added only when the path does not already
                                    // end with it, and the check is case-sensitive. For example
                                    // "Report" with ".pdf" becomes "Report.pdf", but "Report.PDF"
                                    // becomes "Report.PDF.pdf".
                                    if (!string.IsNullOrEmpty(objAttachment.Extension))
                                    {
                                        if (!mhtFilePath.EndsWith(objAttachment.Extension))
                                            mhtFilePath += objAttachment.Extension;
                                    }
                                    // Besides choosing a free "(n)" name, this call creates the
                                    // attachment folder if it is missing.
                                    mhtFilePath = GetFileNameifAlreadyExists(mhtFilePath);
                                    // Embedded messages are detected by comparing the runtime type
                                    // name as a string, so only items whose exact type is
                                    // TORTEZA.SysMessagingItems.Mail take this branch.
                                    if (objAttachment.IsEmbeded && objAttachment.EmbeddedMessage != null && objAttachment.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                    {
                                        if (!IO.Directory.Exists(dMhtAttchDirPath))
                                        {
                                            IO.Directory.CreateDirectory(dMhtAttchDirPath);
                                        }
                                        MailManipulator objMailManipulator = new MailManipulator();
                                        // An empty extension or ".eml" writes an EML file, and
                                        // ".msg" writes an MSG file; an embedded mail with any
                                        // other extension gets no file.
                                        if (string.IsNullOrEmpty(objAttachment.Extension) || objAttachment.Extension.ToLower() == ".eml")
                                        {
                                            Mail objMail = (Mail)objAttachment.EmbeddedMessage;
                                            // The same path is passed for both path arguments of
                                            // the conversion.
                                            objMailManipulator.convertEmailItemToEml(ref objMail, mhtFilePath, mhtFilePath);
                                        }
                                        else if (string.IsNullOrEmpty(objAttachment.Extension) || objAttachment.Extension.ToLower() == ".msg")
                                        {
                                            if (!IO.Directory.Exists(dMhtAttchDirPath))
                                            {
                                                IO.Directory.CreateDirectory(dMhtAttchDirPath);
                                            }
                                            Mail objMail = (Mail)objAttachment.EmbeddedMessage;
                                            objMailManipulator.convertEmailItemToMsg(ref objMail, mhtFilePath, mhtFilePath);
                                        }
                                        objMailManipulator = null;
                                    }
                                    else
                                    {
                                        // Attachments with a null byte array are skipped without
                                        // any log entry.
                                        if (objAttachment.AsArray != null)
                                        {
                                            if (!IO.Directory.Exists(dMhtAttchDirPath))
                                            {
                                                IO.Directory.CreateDirectory(dMhtAttchDirPath);
                                            }
                                            // After the "(n)" renaming above, the file normally
                                            // does not exist; if it does, the else branch writes
                                            // to a name with a plain counter added instead.
                                            if (!IO.File.Exists(mhtFilePath))
                                            {
                                                #region Test

                                                // Paths longer than 250 characters are first
                                                // shortened by the helper, with the attachment
                                                // folder given as the folder for short paths.
                                                if (mhtFilePath.Length > 250)
                                                {
                                                    mhtFilePath = objMethods.GetShortFilePathIfExceedsLongPath(dMhtAttchDirPath, mhtFilePath);
                                                    // FileMode.Create makes a new file or truncates an
                                                    // existing one, and the whole byte array is written
                                                    // in a single call.
                                                    using (strEmbedAttchSaveToDisk = new IO.FileStream(mhtFilePath, IO.FileMode.Create, IO.FileAccess.ReadWrite, IO.FileShare.Write))
                                                    {
                                                        strEmbedAttchSaveToDisk.Write(objAttachment.AsArray, 0, objAttachment.AsArray.Length);
                                                    }
                                                }
                                                else
                                                {
                                                    using (strEmbedAttchSaveToDisk = new IO.FileStream(mhtFilePath, IO.FileMode.Create, IO.FileAccess.ReadWrite, IO.FileShare.Write))
                                                    {
                                                        strEmbedAttchSaveToDisk.Write(objAttachment.AsArray, 0, objAttachment.AsArray.Length);
                                                    }
                                                }

                                                #endregion
                                            }
                                            else
                                            {
                                                // The counter is shared by all attachments in this
                                                // call and goes after the display name, which may
                                                // already contain an extension; for example
                                                // "Report.pdf" becomes "Report.pdf0", then the next
                                                // clash gives "...1".
                                                mhtFilePath = dMhtAttchDirPath + IO.Path.DirectorySeparatorChar + attachmentFileName + inRenameFile++;

                                                using (strEmbedAttchSaveToDisk = new IO.FileStream(mhtFilePath, IO.FileMode.Create, IO.FileAccess.ReadWrite, IO.FileShare.Write))
                                                {
                                                    strEmbedAttchSaveToDisk.Write(objAttachment.AsArray, 0, objAttachment.AsArray.Length);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception objException)
                                {
                                    MessageClass.ObjLogger.Error(@"MailToMHTConverter" + strEmbedAttchExtractionMethod, objException);
                                }
                            }
                        }
                        IsAttachmentExtracted = true;
                        break;
                    }
                    catch (Exception objException)
                    {
                        // A disk-full message and any other error both end the pass with false;
                        // per-attachment errors never reach here because they are caught inside
                        // the loop.
                        if (objException.Message.Contains("There is not enough space on the disk"))
                        {
                            IsAttachmentExtracted = false;
                            break;
                        }
                        else
                        {
                            IsAttachmentExtracted = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                IsAttachmentExtracted = false;
            }
            return IsAttachmentExtracted;
        }
        /// <summary>
        /// Returns true when the destination path is longer than 242 characters, and replaces
        /// DestinationFilePath through ref with the path to use. An existing file first gets a
        /// "(n)" name. A long path is then moved into ShortFolderPath's issue folder, or into its
        /// own folder when ShortFolderPath is empty, and the file name is trimmed from the end.
        /// Null or empty input is returned unchanged with false.
        /// </summary>
        internal bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            bool isLongPathExist = false;
            string ShortPath = DestinationFilePath;
            string FileName = null;
            string extension = null;
            try
            {
                #region If File with same path exist!!

                if (string.IsNullOrEmpty(ShortPath) == false)
                {
                    if (System.IO.File.Exists(ShortPath))// condition added on 14-07-2015 to avoid system error.
                    {
                        DestinationFilePath = CreateNewFileIsFileExistAlready(ShortPath);
                        ShortPath = DestinationFilePath;
                    }
                    #endregion

                    // The name is the text after the last backslash. If it has no '.',
                    // Substring(0, -1) throws and the catch leaves the full name in place with a
                    // null extension.
                    FileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        FileName = FileName.Substring(0, FileName.LastIndexOf('.'));
                        extension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch (Exception)
                    {
                    }
                    if (DestinationFilePath.Length > 242)
                    {
                        isLongPathExist = true;
                    }
                    if (isLongPathExist)
                    {
                        // With no ShortFolderPath, the file stays in its own folder and only its
                        // name is trimmed.
                        if (string.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }
                        else
                        {
                            // The issue folder is created on first use; an IOException from
                            // creating it is swallowed, so the path is still redirected into that
                            // folder.
                            if (!IO.Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName))
                            {
                                try
                                {
                                    IO.Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName);
                                }
                                catch (IO.IOException ioe)
                                {
                                    int iExceptionCode = Marshal.GetHRForException(ioe) & ((1 << 16) - 1);
                                    if (iExceptionCode == 39 || iExceptionCode == 112)//0x27 || 0x70
                                    {
                                    }
                                }
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                                if (m_isRaiseLongFilePath)
                                {
                                    #region Logic to rename file
                                    ExportFileInfo objExportInfo = new ExportFileInfo();
                                    objExportInfo.OriginalFileName = ShortPath;
                                    objExportInfo.ChangedFileName = ShortFolderPath;
                                    #endregion
                                }

                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                                if (m_isRaiseLongFilePath)
                                {
                                    ExportFileInfo objExportInfo = new ExportFileInfo();
                                    objExportInfo.OriginalFileName = ShortPath;
                                    objExportInfo.ChangedFileName = ShortFolderPath;
                                }
                            }
                        }
                        // Trimming example: a 200-character folder and a 60-character name give
                        // 261 characters. The loop cuts one character at a time down to a
                        // 41-character name, leaving ShortPath at 242 characters before the
                        // extension is added back.
                        ShortPath = ShortFolderPath.TrimEnd('\\') + "\\" + FileName;
                        int length = FileName.Length;
                        if (ShortPath.Length > 242)
                        {
                            while (ShortPath.Length > 242)
                            {
                                // The name is never cut below one character, so a folder path that
                                // is long enough on its own can still leave the result above 242.
                                if (length == 1)
                                {
                                    break;
                                }
                                ShortPath = ShortFolderPath.TrimEnd('\\') + "\\" + FileName.Substring(0, length - 1);
                                length--;
                            }
                        }
                        else
                        {
                            DestinationFilePath = ShortPath + extension;
                        }
                        // If the trimmed name clashes with an existing file, a "(n)" suffix is
                        // added using the same rule as CreateNewFileIsFileExistAlready.
                        string path = ShortPath + extension;
                        if (IO.File.Exists(path))
                        {
                            path = CreateNewFileIsFileExistAlready(path);
                            ShortPath = path;
                        }
                        else
                            ShortPath += extension;

                    }
                    else
                    {
                        ShortPath = DestinationFilePath;
                    }
                }

                // Both the short and the long branch end here, so the ref parameter always
                // receives the final ShortPath unless an exception was thrown earlier.
                DestinationFilePath = ShortPath;
            }
            catch (Exception)
            {

            }
            // This runs even after a swallowed exception, because the catch above does not return.
            m_isRaiseLongFilePath = true;
            return isLongPathExist;
        }
        /// <summary>
        /// Adds "(1)", "(2)" and so on before the extension until no file exists; for example, with
        /// "D:\Out\a.mht" and "D:\Out\a(1).mht" present, the result is "D:\Out\a(2).mht". A path
        /// that does not exist is returned as is, and the folder is neither created nor cleaned.
        /// </summary>
        internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
        {
            string sFolderPath = string.Empty;
            string sTempFileName = string.Empty;
            string strExtension = string.Empty;
            int iCounter = 1;
            try
            {
                sTempFileName = IO.Path.GetFileNameWithoutExtension(p_strFilePath);
                sFolderPath = IO.Path.GetDirectoryName(p_strFilePath);
                strExtension = IO.Path.GetExtension(p_strFilePath);
                while (IO.File.Exists(p_strFilePath))
                {
                    p_strFilePath = sFolderPath + "\\" + sTempFileName + @"(" + iCounter++ + @")" + strExtension;
                }
            }
            catch (Exception)
            {
            }
            return p_strFilePath;
        }

        /// <summary>
        /// Splits at the first backslash, keeps the part before it (such as "C:") untouched, and
        /// replaces invalid path characters plus * " ? / &gt; &lt; : in the rest with '_'. Example:
        /// "C:\a?b\c:d.txt" becomes "C:\a_b\c_d.txt". With no backslash, Substring throws, and the
        /// catch returns the concatenation of two nulls, which is an empty string.
        /// </summary>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string strValidFileName = p_strFilePath;
            string p_sDriveLetter = null;
            string p_sFileName = null;
            try
            {
                p_sDriveLetter = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                p_sFileName = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));

                char[] invalidFileChars = IO.Path.GetInvalidPathChars();

                foreach (char badChar in invalidFileChars)
                {
                    p_sFileName = p_sFileName.Replace(badChar, '_');
                }
                p_sFileName = p_sFileName.Replace("*", "_");
                p_sFileName = p_sFileName.Replace("\"", "_");
                p_sFileName = p_sFileName.Replace("?", "_");
                p_sFileName = p_sFileName.Replace("/", "_");
                p_sFileName = p_sFileName.Replace(">", "_");
                p_sFileName = p_sFileName.Replace("<", "_");
                p_sFileName = p_sFileName.Replace(":", "_");
            }
            catch (Exception) { }
            return p_sDriveLetter + p_sFileName;
        }

        /// <summary>
        /// Converting De-encapsulated mail item to MHT, which can be viewed directly.
        /// </summary>
        /// <param name="ObjParams">CreateParams ObjParams</param>
        /// <param name="SavedFilePath">string SavedFilePath</param>
        /// <returns>bool true/false</returns>
        private bool convertMailToMHT(CreateParams ObjParams, out string SavedFilePath)
        {
            bool isSuccesfullyCompletedConvertMailToMHT = false;
            string DestinationHtmlFilePath = null;
            SavedFilePath = null;

            try
            {
                // Unlike the journal path, no temporary storage folder is validated here, because
                // no temporary file is written.
                bool isValidParams = objMethods.ValidateParameters(ObjParams.DestinationFolderPath, ObjParams.DestinationFileNameWithoutExtension, ObjParams.objGenericMsgItem);
                if (!isValidParams)
                {
                    return isSuccesfullyCompletedConvertMailToMHT;
                }

                #region New Code(Log Throttling)

                // The name is cleaned before the destination path is built, so the MHT is written
                // under the cleaned name.
                ObjParams.DestinationFileNameWithoutExtension = objMethods.RemoveInvalidCharsFromFileName(ObjParams.DestinationFileNameWithoutExtension);
                DestinationHtmlFilePath = objMethods.GetShortFilePathIfExceedsLongPath(ObjParams.ShortFolderPath,
                    ObjParams.DestinationFolderPath.TrimEnd('\\') + "\\" + ObjParams.DestinationFileNameWithoutExtension + MessageClass.FileExtension);

                #endregion

                // The item must be a Mail whose m_strEMLFilePath is already set, because that file
                // is the conversion's only input; any other item type makes the cast throw and the
                // method return false.
                isSuccesfullyCompletedConvertMailToMHT = objMethods.ConvertToMHT(((Mail)ObjParams.objGenericMsgItem).m_strEMLFilePath, DestinationHtmlFilePath, out SavedFilePath);
            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"MailToMHTConverter->convertMailToMHT :: ", objException);
                MessageClass.ObjLogger.Error(@"Stack Strace :: " + objException.StackTrace);
            }
            finally
            {
                ObjParams = null;
                DestinationHtmlFilePath = null;
            }
            return isSuccesfullyCompletedConvertMailToMHT;
        }
        #endregion
    }
}
