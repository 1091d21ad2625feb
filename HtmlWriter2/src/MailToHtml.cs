/*
 * Converts one mail into an HTML page and, for an HTML export, copies the page and its attachments
 * to the destination. SaveMail chooses the route. A mail whose EML file exists goes through
 * GenerateHtmlFromEml, which parses the file with MailBee, Chilkat and Aspose. Any other mail is
 * rendered from its Mail object by GenerateHtmlFromMailObject, after SaveAttachToTempFolder has
 * written its attachments to the temporary folder. Path helpers number clashing names "(n)" and
 * keep paths within 242 characters; renames are reported through onExportFileNameChanged and full
 * disks through eDriveFullInfo. The static ExportType, set by each SaveMail call, is shared by
 * every instance.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using MailBee.Mime;
using MailBee.Outlook;
using TORTEZA;
using TORTEZA.SysMessagingItems;
using TORTEZA.MessagingHelper;
using System.Text;
using System.Diagnostics;
using System.Text.RegularExpressions;
namespace HtmlWriter2
{
    public class MailToHtml
    {
        /// <summary>
        /// Prefix of the error logged by ApplyFontSizeFontandFontclr; the other methods write their
        /// own names into their log lines.
        /// </summary>
        public const String CLASS_NAME = "MailToHtml";
        /// <summary>
        /// Copy of SaveMail's p_diskFullInfo, which GenerateHtmlFromEml hands to the per-attachment
        /// save. Every copy or save loop below runs only while its flag is true, so false skips the
        /// writes: CreateHtml then returns false, and the attachment savers return their starting
        /// value, true.
        /// </summary>
        bool m_diskFullInfo = true;
        /// <summary>
        /// When true, the ref overload of GetShortFilePathIfExceedsLongPath raises
        /// onExportFileNameChanged as it moves a long path into the issue folder. That overload
        /// sets the flag back to true on every exit, so clearing it, as the per-attachment save
        /// does, silences only the next call.
        /// </summary>
        bool m_isRaiseLongFilePath = true;
        /// <summary>
        /// "HTML" when SaveMail was called without a temporary folder, otherwise empty. Being
        /// static, it is shared by every instance and thread and reflects the last SaveMail call.
        /// GenerateHtmlFromEml reads it to decide whether attachments are saved to the destination
        /// and whether Sys_Html.html is written.
        /// </summary>
        public static string ExportType = string.Empty;
        /// <summary>
        /// Handler type of onExportFileNameChanged; the info carries the path before a long path
        /// was moved or shortened and the path after.
        /// </summary>
        public delegate void ExportFileNameChanged(TORTEZA.Writer.ExportFileInfo p_exportFileNameChangedInfo);
        /// <summary>
        /// Each new instance reloads the log4net configuration from the application's configuration
        /// file.
        /// </summary>
        public MailToHtml() { log4net.Config.XmlConfigurator.Configure(); }

        /// <summary>
        /// This is the main converter function. It gets an .eml
        /// filename and converts this into a html file.
        /// </summary>
        /// <param name="SavedFilePath"></param>
        /// <returns>bool</returns>
        internal bool SaveMail(TORTEZA.Writer.CreateParams p_Params, out string SavedFilePath, out bool FileNameChanged, bool p_diskFullInfo)
        {
            // Result of the HTML export. The non-HTML route returns true before this is ever set,
            // and any exception leaves it false.
            bool retVal = false;
            // Default page path in the caller's temporary folder. Both generators replace it
            // through their out parameter, and GenerateHtmlFromEml hands back an empty string when
            // it writes no page.
            string HtmlCreated = p_Params.TempStorageFolderPath + "\\Sys_Html.html";
            List<string> AttchList = new List<string>();
            SavedFilePath = null;
            m_diskFullInfo = p_diskFullInfo;
            FileNameChanged = false;
            string FileNameWithoutExtension = null;
            string EMLFilePath = null;
            TORTEZA.SysMessagingItems.Mail objMail = null;
            bool isLongFilePath = false;
            Random objRandom = null;
            string TempPath = string.Empty;

            try
            {
                // Invalid file-name characters become underscores, e.g. "Re: Budget?" becomes "Re_
                // Budget_". DestinationFileNameWithoutExtension itself keeps the raw name, and the
                // attachment savers build their folder from that raw name.
                FileNameWithoutExtension = RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);

                #region Replacing if path has multiple \\ at the end to avoid length error

                // Rebuilds the destination folder from its non-empty segments: "C:\Out\\Mails\\"
                // becomes "C:\Out\Mails", so doubled or trailing backslashes cannot lengthen the
                // path. Leading backslashes are dropped too. The first segment is kept as it is,
                // so a drive's colon survives.
                string sCleanFolderPath = "";
                string[] foldernames = p_Params.DestinationFolderPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < foldernames.Length; i++)
                {
                    if (i == 0)
                    {
                        sCleanFolderPath = foldernames[i];
                    }
                    else
                    {
                        //Removing Invalid file characters
                        foreach (char c in Path.GetInvalidFileNameChars())
                        {
                            // Segments after the first lose every invalid file-name character,
                            // e.g. a folder "Q1|Q2" becomes "Q1_Q2".
                            foldernames[i] = foldernames[i].Replace(c, '_');
                        }
                        sCleanFolderPath = sCleanFolderPath + "\\" + foldernames[i];
                    }
                }
                // The cleaned folder is written back into p_Params, so the attachment saves later
                // in this call see it, and so does the caller holding the same object.
                p_Params.DestinationFolderPath = sCleanFolderPath;

                #endregion

                // Page target: cleaned folder, sanitized name and ".html", e.g. "C:\Out\Mails\Re_
                // Budget_.html". For an HTML export, GetShortFilePathIfExceedsLongPath may still
                // number or move it before writing.
                SavedFilePath = p_Params.DestinationFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension + ".html";

                if (p_Params != null)
                {
                    // The item must be a Mail. Any other type makes the cast throw; the catch
                    // below logs it and SaveMail returns false.
                    objMail = (TORTEZA.SysMessagingItems.Mail)p_Params.objGenericMsgItem;
                    EMLFilePath = ((TORTEZA.SysMessagingItems.Mail)p_Params.objGenericMsgItem).m_strEMLFilePath;
                }
                // Set on every call: a writer converting through this one gives a temporary folder and is no HTML export.
                ExportType = String.IsNullOrEmpty(p_Params.TempStorageFolderPath) ? "HTML" : string.Empty;
                // HTML export: the given temporary folder is empty, so the work folder is named
                // only by a random number in brackets, e.g. "(1804289383)". That name resolves
                // against the process's current directory. It replaces TempStorageFolderPath for
                // the rest of the call and is deleted at the end.
                if (ExportType == "HTML")
                {
                    objRandom = new Random();
                    TempPath = p_Params.TempStorageFolderPath + "(" + objRandom.Next().ToString() + ")";
                    p_Params.TempStorageFolderPath = null;
                    p_Params.TempStorageFolderPath = TempPath;
                    Directory.CreateDirectory(TempPath);
                }

                // An existing EML file wins, and GenerateHtmlFromEml saves its attachments itself,
                // so AttchList stays empty on this route. Without such a file, the Mail object is
                // rendered instead.
                if (!string.IsNullOrEmpty(EMLFilePath) && System.IO.File.Exists(EMLFilePath))
                    GenerateHtmlFromEml(out HtmlCreated, EMLFilePath, p_Params, p_Params.TempStorageFolderPath, true);
                else if (objMail != null)
                {
                    // Writes the attachments into the temporary folder and records their paths in
                    // AttchList; the copies to the destination read from those files.
                    SaveAttachToTempFolder((TORTEZA.SysMessagingItems.Mail)p_Params.objGenericMsgItem, p_Params.TempStorageFolderPath, ref AttchList, p_Params);
                    GenerateHtmlFromMailObject(p_Params, out HtmlCreated);
                    // Without pdfPageDetails and outside an HTML export, attachments go straight
                    // to the destination here. An HTML export copies them below, once the page
                    // path is settled, and with pdfPageDetails set they are not copied at all.
                    if (p_Params.pdfPageDetails == null && ExportType != "HTML")
                        SaveAllMailObjectAttachmentsToDest(p_Params, AttchList, SavedFilePath, p_diskFullInfo);
                }
                // Conversion for another writer ends here with true, whatever the generators
                // returned. The page stays in the caller's temporary folder or in HtmlContent, and
                // that folder is left for the caller.
                if (ExportType != "HTML")
                {
                    return true;
                }
                // Settles SavedFilePath before anything is written. An existing page gets "(1)",
                // "(2)" and so on, and a path over 242 characters moves into the issue folder with
                // a trimmed name.
                isLongFilePath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref SavedFilePath);

                // Copies the temporary attachments into a folder named after the mail beside the
                // final page path; on the EML route the list is empty and nothing is copied.
                retVal = SaveAllAttachmentsToDestFolder(p_Params, AttchList, SavedFilePath, HtmlCreated, p_diskFullInfo);

                // SaveMail's result is whether the temporary Sys_Html.html could be copied, with
                // overwrite, to its final path.
                retVal = CreateHtml(SavedFilePath, p_diskFullInfo, HtmlCreated);

                // Removes the bracketed work folder with everything in it. A failure is ignored,
                // so a locked file does not turn a written page into a failed call.
                if (Directory.Exists(TempPath))
                {
                    try
                    {
                        Directory.Delete(TempPath, true);
                    }
                    catch (Exception)
                    { }
                }

            }
            catch (Exception e)
            {
                // Any failure in the steps above lands here, and SaveMail returns the last result
                // set, which is false unless the page had already been copied.
                Message.ObjLogger.Error("MailToHtml->SaveMail :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }
            finally
            {
                p_Params = null;
                objMail = null;
            }
            return retVal;

        }
        /// <summary>
        /// Appends a counter to the file name while a file with that path already exists
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
        {
            string directory = string.Empty;
            string filename = string.Empty;
            string ext = string.Empty;
            // Numbering starts at 1, and each try is built from the original name: "a.html" is
            // tried as "a(1).html", then "a(2).html", never as "a(1)(2).html".
            int count = 1;
            try
            {
                filename = Path.GetFileNameWithoutExtension(p_strFilePath);
                directory = Path.GetDirectoryName(p_strFilePath);
                ext = Path.GetExtension(p_strFilePath);
                // Only files count, so the loop stops at the first candidate with no file of that
                // name, even if a folder of that name exists. An error stops the search and the
                // last candidate is returned.
                while (File.Exists(p_strFilePath))
                {
                    p_strFilePath = directory + @"\" + filename + "(" + (count++) + ")" + ext;
                }
            }
            catch (Exception)
            {

            }
            return p_strFilePath;
        }

        /// <summary>
        /// Settles a target path in place and returns whether it was longer than 242 characters.
        /// The steps run in order: number a clashing name; measure the length; pick the folder,
        /// which is the file's own when ShortFolderPath is empty and the issue folder under it
        /// otherwise; trim the name until the path fits; number the result again if that name is
        /// taken.
        /// </summary>
        internal bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            bool isLongFilePath = false;
            string filePath = DestinationFilePath;

            string fileName = null;
            string extension = null;

            try
            {
                if (!string.IsNullOrEmpty(filePath))
                {
                    // Numbering comes first, so the length test below measures the name that will
                    // really be used.
                    if (File.Exists(filePath))
                    {
                        //To providing dynamically file  name for exist files
                        DestinationFilePath = CreateNewFileIsFileExistAlready(filePath);
                        filePath = DestinationFilePath;
                    }
                    // Name and extension split at the last dot. A path without one, such as the
                    // attachment folder SaveAllAttachmentsToDestFolder passes in, keeps a null
                    // extension and is never trimmed below, only moved.
                    fileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        if (fileName.Contains("."))
                        {
                            fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
                            extension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                        }
                    }
                    catch (Exception)
                    {

                    }

                    // Over 242 characters counts as long. Shorter paths keep their folder, and
                    // only the numbering above applies to them.
                    if (DestinationFilePath.Length > 242)
                    {
                        isLongFilePath = true;
                    }

                    if (isLongFilePath)
                    {
                        // Without a ShortFolderPath, a long file stays in its own folder and is
                        // only shortened by trimming its name, and no rename event is raised.
                        if (String.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }
                        else
                        {
                            // This branch runs only when neither the issue folder nor
                            // ShortFolderPath itself exists. Creating the issue folder also
                            // creates ShortFolderPath, since CreateDirectory makes missing
                            // parents.
                            if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName ) && !Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName);
                                }
                                catch (System.IO.IOException exc)
                                {
                                    // The low 16 bits of the HRESULT hold the Windows error code,
                                    // and 39 or 112 raise eDriveFullInfo. Any IOException is
                                    // swallowed, and the path still switches to the issue folder.
                                    int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                                    if (errorCode == 39 || errorCode == 112)
                                    {
                                        raiseEvent();
                                    }
                                }
                                // From here on the file goes into the issue folder, whether or not
                                // that folder could be created.
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                                // The event's ChangedFileName is the issue folder, not the final
                                // file path; OriginalFileName is the path after any numbering
                                // above.
                                if (m_isRaiseLongFilePath)
                                {
                                    TORTEZA.Writer.ExportFileInfo FileNameChangedInfo = new TORTEZA.Writer.ExportFileInfo();
                                    FileNameChangedInfo.OriginalFileName = filePath;
                                    FileNameChangedInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(FileNameChangedInfo);
                                }
                            }
                            else
                            {
                                // With either folder present, a ShortFolderPath that already
                                // contains the issue folder name anywhere is used as it is.
                                // Otherwise the issue folder is appended, e.g. "D:\Export" becomes
                                // "D:\Export\" followed by that name.
                                if ((ShortFolderPath.TrimEnd('\\') + "\\").Contains(Message.IssueFileFolderName))
                                    ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\";
                                else
                                    ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                                if (m_isRaiseLongFilePath)
                                {
                                    TORTEZA.Writer.ExportFileInfo FileNameChangedInfo = new TORTEZA.Writer.ExportFileInfo();
                                    FileNameChangedInfo.OriginalFileName = filePath;
                                    FileNameChangedInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(FileNameChangedInfo);
                                }
                            }
                        }

                        // Makes sure the chosen folder exists. A failure is only logged, and the
                        // path is still built on that folder.
                        try
                        {
                            if (!Directory.Exists(ShortFolderPath))
                            {
                                Directory.CreateDirectory(ShortFolderPath);
                            }
                        }

                        catch (Exception e)
                        {
                            Message.ObjLogger.Error("MailToHtml->GetShortFilePathIfExceedsLongPath :: ", e);
                            Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
                        }

                        // Trimming restarts from the full name under the new folder. Example: a
                        // 230-character folder, a 20-character name and ".html" give 231+20+5=256,
                        // so the name is cut to 6 characters, the first length at which the total
                        // fits 242. The loop stops at one character however long the folder is,
                        // and names without an extension are not trimmed.
                        filePath = ShortFolderPath.TrimEnd('\\') + "\\" + fileName;
                        int fileNameLengh = fileName.Length;
                        if (!string.IsNullOrEmpty(extension))
                        {
                            if ((filePath.Length + extension.Length) > 242)
                            {
                                while ((filePath.Length + extension.Length) > 242)
                                {
                                    if (fileNameLengh == 1)
                                    {
                                        break;
                                    }
                                    filePath = ShortFolderPath.TrimEnd('\\') + "\\" + fileName.Substring(0, fileNameLengh - 1);
                                    fileNameLengh--;
                                }
                            }
                            else
                            {
                                DestinationFilePath = filePath + extension;
                            }
                        }
                        else
                            DestinationFilePath = filePath + extension;

                        // The shortened name can clash with an existing file, so
                        // CreateNewFileIsFileExistAlready numbers it again.
                        string fileNamepath = (filePath + extension);
                        if (File.Exists(fileNamepath))
                        {
                            fileNamepath = CreateNewFileIsFileExistAlready(fileNamepath);
                            filePath = fileNamepath;
                        }
                        else
                            filePath = filePath + extension;
                    }
                    else
                    {
                        filePath = DestinationFilePath;
                    }
                }
                // Every pass without an error ends here: a short path comes back with only its
                // numbering, a long one with its new folder and name. An exception leaves whatever
                // value had been set so far.
                DestinationFilePath = filePath;
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->GetShortFilePathIfExceedsLongPath :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }
            m_isRaiseLongFilePath = true;

            return isLongFilePath;
        }

        /// <summary>
        /// Returns a target path without changing the argument. When the folder of
        /// DestinationFilePath exists and SaveFileDirectlyInShortFolderPath is false, only paths
        /// over 242 characters are rerouted. When the folder is missing or the flag is set, the
        /// path always goes through ProcessLongPath, whatever its length; that places it in the
        /// issue folder, or in its own folder when ShortFolderPath is empty.
        /// </summary>
        internal string GetShortFilePathIfExceedsLongPath(string ShortFolderPath, string DestinationFilePath, bool SaveFileDirectlyInShortFolderPath)
        {
            bool isLongFilePath = false;
            string filePath = DestinationFilePath;

            string fileName = null;
            string extension = null;

            try
            {
                if (!string.IsNullOrEmpty(filePath))
                {
                    if (!SaveFileDirectlyInShortFolderPath)
                    {
                        if (CheckIfFolderIsPresent(DestinationFilePath))
                        {
                            fileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                            // Needs a dot in the file name. Without one, Substring throws, the
                            // error is logged and the path comes back unchanged.
                            fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
                            extension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));

                            if (DestinationFilePath.Length > 242)
                            {
                                isLongFilePath = true;
                            }

                            if (isLongFilePath)
                            {
                                ShortFolderPath = CreateIssueFileFolder(ShortFolderPath, DestinationFilePath);
                                // The extension is everything from the last dot of the whole path,
                                // so "D:\Out\report.final.pdf" gives ".pdf".
                                string extendedExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                                bool saveAttachInNativeFormat = false;

                                filePath = ProcessLongPath(ShortFolderPath, DestinationFilePath, extendedExtension, saveAttachInNativeFormat);
                            }
                            else
                            {
                                filePath = DestinationFilePath;
                            }
                        }
                        else
                        {
                            string extendedExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                            bool saveAttachInNativeFormat = false;

                            filePath = ProcessLongPath(ShortFolderPath, DestinationFilePath, extendedExtension, saveAttachInNativeFormat);
                        }
                    }
                    else
                    {
                        string extendedExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                        bool saveAttachInNativeFormat = false;

                        filePath = ProcessLongPath(ShortFolderPath, DestinationFilePath, extendedExtension, saveAttachInNativeFormat);
                    }
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->GetShortFilePathIfExceedsLongPath :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }

            return filePath;
        }


        /// <summary>
        /// Moves a file path into the folder CreateIssueFileFolder picks and numbers the name
        /// against existing files. It then trims the name to fit 242 characters with
        /// GetShortFilePath and reports the original and new paths through onExportFileNameChanged.
        /// </summary>
        private string ProcessLongPath(string ShortFolderPath, string FilePath, string Extension, bool saveAttachInNativeFormat)
        {
            string fileName = null;

            string DestinationFilePath = FilePath;

            try
            {
                TORTEZA.Writer.ExportFileInfo FileNameChangedInfo = new TORTEZA.Writer.ExportFileInfo();
                // Captured before any change, so the event reports the path the caller asked for.
                FileNameChangedInfo.OriginalFileName = DestinationFilePath;

                ShortFolderPath = CreateIssueFileFolder(ShortFolderPath, DestinationFilePath);
                fileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf("\\") + 1).Trim();
                // Message.IssueFilePath is shared state held outside this class. It first holds
                // the plain candidate in the issue folder and then, below, the numbered one.
                Message.IssueFilePath = ShortFolderPath + "\\" + fileName;

                //Checks for duplicate name in Issue file
                string newFileName = this.GetNewFileName(Message.IssueFilePath, saveAttachInNativeFormat);

                Message.IssueFilePath = ShortFolderPath + "\\" + newFileName;

                // Only the base name goes on, because GetShortFilePath adds the extension the
                // caller passed, the one taken from the original path.
                string fileNameoutextension = GetFileNameWithoutExtension(newFileName);

                DestinationFilePath = GetShortFilePath(ShortFolderPath, fileNameoutextension, Extension);

                // Unlike the ref overload, the event here reports the full new file path.
                FileNameChangedInfo.ChangedFileName = DestinationFilePath;
                if (onExportFileNameChanged != null)
                    onExportFileNameChanged(FileNameChangedInfo);
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->ProcessLongPath :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }

            // On an exception, the last path computed is returned, which is the original until
            // GetShortFilePath has answered.
            return DestinationFilePath;
        }


        /// <summary>
        /// Joins folder, name and extension, trimming the name until folder plus name is within 242
        /// characters; the extension is not counted in that test. A path that already fits is
        /// returned at once, without a clash check. A trimmed one is numbered against existing
        /// files. If the number pushes it back over 242, the number replaces the last characters of
        /// the trimmed name instead.
        /// </summary>
        internal string GetShortFilePath(string ShortFolderPath, string FileNameWithoutExtension, string FileExtension)
        {
            string filePath = null;

            try
            {
                filePath = ShortFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension;
                int fileNameLengh = FileNameWithoutExtension.Length;

                if (filePath.Length > 242)
                {
                    // Cuts one character per pass from the original name and stops at a single
                    // character. A 235-character folder, for example, leaves room for a
                    // 6-character name (236 + 6 = 242).
                    while (filePath.Length > 242)
                    {
                        if (fileNameLengh == 1)
                        {
                            break;
                        }
                        filePath = ShortFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension.Substring(0, fileNameLengh - 1);
                        fileNameLengh--;
                    }
                }
                else
                {
                    return filePath + FileExtension;
                }

                string fileName = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                string originalFileName = fileName;

                // The number comes from GetNewFileName: if "Quarterly.pdf" is taken, the answer is
                // "Quarterly(1).pdf". isModified records that a number was added.
                string newFileNameWithExtension = this.GetNewFileName(filePath + FileExtension, false);
                bool isModified = false;
                if (fileName + FileExtension != newFileNameWithExtension)
                {
                    isModified = true;
                }

                string fileDirPath = filePath.Substring(0, filePath.LastIndexOf("\\"));
                string newFileName = newFileNameWithExtension.Substring(0, newFileNameWithExtension.LastIndexOf(FileExtension));
                filePath = fileDirPath.TrimEnd('\\') + "\\" + newFileName;

                if (filePath.Length > 242)
                {
                    if (isModified)
                    {
                        // Keeps the length by overwriting the tail: trimmed name "Quarterly" with
                        // "(1)" becomes "Quarte(1)". A name no longer than the number stays
                        // unnumbered.
                        int openIndex = newFileNameWithExtension.LastIndexOf("(");
                        string addedNumInFileName = newFileNameWithExtension.Substring(openIndex, newFileNameWithExtension.LastIndexOf(")") - openIndex + 1);
                        string modifiedFileName = originalFileName;
                        if (originalFileName.Length > addedNumInFileName.Length)
                        {
                            modifiedFileName = originalFileName.Substring(0, originalFileName.Length - addedNumInFileName.Length);
                            modifiedFileName += addedNumInFileName;
                        }
                        filePath = fileDirPath.TrimEnd('\\') + "\\" + modifiedFileName;
                    }
                    else
                    {
                        return filePath + FileExtension;
                    }
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->GetShortFilePath :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }
            finally
            {
                ShortFolderPath = null;
                FileNameWithoutExtension = null;
            }

            // The extension is added back only now. After an exception this is the trimmed path so
            // far, or just the extension if no path was built.
            return filePath + FileExtension;
        }

        internal string GetFileNameWithoutExtension(string FilePath)
        {
            string fileName = null;

            try
            {
                if (!string.IsNullOrEmpty(FilePath))
                {
                    // Takes the part after the last backslash and cuts it at its last dot:
                    // "C:\a\b.tar.gz" gives "b.tar" and "C:\a\readme" gives "readme". Null or
                    // empty input returns null.
                    fileName = FilePath.Substring(FilePath.LastIndexOf('\\') + 1);

                    if (fileName.Contains("."))
                    {
                        fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
                    }
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->GetFileNameWithoutExtension :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }
            return fileName;
        }

        /// <summary>
        /// Returns the first free file name, without its folder, in the file's folder:
        /// "report.pdf", then "report(1).pdf", "report(2).pdf" and so on, each built from the
        /// original base name. A path without a backslash makes Substring throw before a name is
        /// set, so null is returned.
        /// </summary>
        internal string GetNewFileName(string FilePath, bool saveAttachInNativeFormat)
        {
            string strMergedName = null;
            int iOccurrence = 0;
            string FolderPath = null;

            try
            {
                FolderPath = FilePath.Substring(0, FilePath.LastIndexOf('\\'));
                FolderPath = FolderPath.TrimEnd('\\');
                string FileName = Path.GetFileNameWithoutExtension(FilePath);
                string Ext = Path.GetExtension(FilePath);

                if (!string.IsNullOrEmpty(Ext))
                {
                    if (!Ext.Contains("."))
                    {
                        Ext = "." + Ext;
                    }
                }
                string sComputedNewName = FileName;
                strMergedName = FileName;

                string sRslt = FolderPath.TrimEnd('\\') + "\\" + sComputedNewName + Ext;
                // Only files are checked; the loop ends at the first candidate with no file of
                // that name.
                while (File.Exists(sRslt))
                {
                    iOccurrence++;
                    sComputedNewName = FileName + "(" + iOccurrence.ToString() + ")";
                    sRslt = FolderPath.TrimEnd('\\') + "\\" + sComputedNewName + Ext;
                }

                strMergedName = sComputedNewName + Ext;
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->GetNewFileName :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }

            return strMergedName;
        }

        /// <summary>
        /// Returns the folder long paths are moved into. With no ShortFolderPath, that is the
        /// destination file's own folder. Otherwise it is ShortFolderPath with the issue folder
        /// name appended, created when missing. Any exception other than an IOException returns
        /// null, e.g. a null DestinationFilePath with an empty ShortFolderPath.
        /// </summary>
        internal string CreateIssueFileFolder(string ShortFolderPath, string DestinationFilePath)
        {
            string shortFolderPath = null;
            try
            {
                if (String.IsNullOrEmpty(ShortFolderPath))
                {
                    ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                }
                else
                {
                    if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName))
                    {
                        try
                        {
                            Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName);
                        }
                        catch (System.IO.IOException exc)
                        {
                            // As elsewhere, codes 39 or 112 in the low 16 bits raise
                            // eDriveFullInfo. The folder path is returned even when it could not
                            // be created.
                            int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                            if (errorCode == 39 || errorCode == 112)
                            {
                                raiseEvent();
                            }
                        }
                        ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                    }
                    else
                    {
                        ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + Message.IssueFileFolderName;
                    }
                }
                shortFolderPath = ShortFolderPath;
            }

            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->CreateIssueFileFolder :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);

            }
            finally
            {
                DestinationFilePath = null;
            }

            return shortFolderPath;
        }

        private bool CheckIfFolderIsPresent(string DestinationFilePath)
        {
            bool folderIsPresent = false;
            try
            {
                if (!string.IsNullOrEmpty(DestinationFilePath))
                {
                    // The folder is everything before the last backslash. A path without one
                    // throws; the error is logged and false is returned.
                    string folderDirectory = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));
                    if (Directory.Exists(folderDirectory))
                    {
                        folderIsPresent = true;
                    }
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->CheckIfFolderIsPresent :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }
            return folderIsPresent;
        }

        private bool CreateHtml(string SavedFilePath, bool p_diskFullInfo, string HtmlCreated)
        {
            bool retVal = false;

            // The loop body runs at most once, breaking after the first attempt whether or not the
            // copy worked. With p_diskFullInfo false, nothing is copied and false is returned.
            while (p_diskFullInfo)
            {
                try
                {
                    // Overwrites any file already at SavedFilePath.
                    System.IO.File.Copy(HtmlCreated, SavedFilePath, true);
                    retVal = true;
                }
                catch (Exception ex)
                {
                    Message.ObjLogger.Error("MailToHtml->CreateHtml :: ", ex);
                    Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);

                    //check if disk full exception, then raise event here(DriveFullInfo)
                    if (ex.Message.Contains("There is not enough space on the disk"))
                    {
                        // A full disk is recognised by the exception message containing that fixed
                        // text and raises eDriveFullInfo; any other error just returns false.
                        raiseEvent();
                        retVal = false;
                        break;
                    }
                    retVal = false;
                }

                break;
            }
            return retVal;
        }

        /// <summary>
        /// To save the mail object attachments in destination folder.
        /// </summary>
        /// <param name="p_Params"></param>
        /// <param name="AttchList"></param>
        /// <param name="SavedFilePath"></param>
        /// <param name="p_diskFullInfo"></param>
        /// <returns></returns>
        private bool SaveAllMailObjectAttachmentsToDest(TORTEZA.Writer.CreateParams p_Params, List<string> AttchList, string SavedFilePath, bool p_diskFullInfo)
        {
            bool retval = true;

            // Attachments go beside the page, into the page's folder plus
            // DestinationFileNameWithoutExtension, e.g. "C:\Out\Mails\Budget" for
            // "C:\Out\Mails\Budget.html".
            string DestinationPath = Path.GetDirectoryName(SavedFilePath);
            string NativeWindowsPath = null;
            string NewFileWithPath = null;

            try
            {
                // Runs at most once, since each branch below breaks. A false p_diskFullInfo skips
                // the copy and returns true.
                while (p_diskFullInfo)
                {
                    try
                    {
                        // A mail without attachments creates no folder and returns true.
                        if (AttchList.Count > 0)
                        {
                            try
                            {
                                DestinationPath = DestinationPath + "\\" + p_Params.DestinationFileNameWithoutExtension;

                                // GetNewFilePathIfFileAlreadyExists looks for files only, so an
                                // existing folder of the same name is reused rather than numbered.
                                DestinationPath = GetNewFilePathIfFileAlreadyExists(DestinationPath);

                                if (!System.IO.Directory.Exists(DestinationPath))
                                    System.IO.Directory.CreateDirectory(DestinationPath);
                            }
                            catch (System.IO.IOException exc)
                            {
                                int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                                if (errorCode == 39 || errorCode == 112)
                                {
                                    raiseEvent();
                                }
                            }
                            catch (Exception e)
                            {
                                // Any non-IO failure falls back to an "Attach" folder beside the
                                // page. An IOException keeps the planned folder after reporting
                                // codes 39 or 112.
                                DestinationPath = Path.GetDirectoryName(SavedFilePath);
                                DestinationPath += @"\Attach";
                                if (!System.IO.Directory.Exists(DestinationPath))
                                    System.IO.Directory.CreateDirectory(DestinationPath);
                                Message.ObjLogger.Error("MailToHtml->SaveAllAttachmentsToDestFolder :: ", e);
                                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
                            }

                            foreach (string NativeFileName in AttchList)
                            {
                                NativeWindowsPath = NativeFileName;
                                // The target keeps the temporary file's name, everything after its
                                // last backslash, sanitized and numbered: temporary "...\a.pdf"
                                // goes to "C:\Out\Mails\Budget\a.pdf", and a second one to
                                // "a(1).pdf".
                                NewFileWithPath = NativeFileName.Remove(0, NativeFileName.LastIndexOf("\\") + 1);
                                NewFileWithPath = DestinationPath + "\\" + NewFileWithPath;
                                NewFileWithPath = RemoveInvalidCharsFromFilePath(NewFileWithPath);

                                NewFileWithPath = GetNewFilePathIfFileAlreadyExists(NewFileWithPath);
                                // Overwrite is allowed, but the path was just numbered, so it
                                // names a new file. The first failing copy ends the loop, leaving
                                // later attachments uncopied and returning false.
                                System.IO.File.Copy(NativeWindowsPath,NewFileWithPath, true);
                            }

                        }
                        retval = true;
                        break;
                    }
                    catch (System.IO.IOException exc)
                    {
                        int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                        if (errorCode == 39 || errorCode == 112)
                        {
                            raiseEvent();
                        }
                        retval = false;
                        break;
                    }
                    catch (Exception ex)
                    {
                        //check if disk full exception, then raise event here(DriveFullInfo)
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            retval = false;
                            break;
                        }
                        retval = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                retval = false;
                Message.ObjLogger.Error("MailToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            return retval;
        }

        /// <summary>
        /// HTML export of a Mail object: copies the temporary attachments into a folder named after
        /// the mail beside the final page. Unlike SaveAllMailObjectAttachmentsToDest, the folder
        /// and each file path go through GetShortFilePathIfExceedsLongPath, so long paths move into
        /// the issue folder and raise onExportFileNameChanged. Any failure ends the copying and
        /// returns false.
        /// </summary>
        private bool SaveAllAttachmentsToDestFolder(TORTEZA.Writer.CreateParams p_Params, List<string> AttchList, string SavedFilePath, string p_HtmlCreated, bool p_diskFullInfo)
        {
            bool retval = true;
            string DestinationPath = Path.GetDirectoryName(SavedFilePath);
            string NativeWindowsPath = null;
            string NewFileWithPath = null;
            bool isLongFilePath = false;

            // Rename events are wanted for every path settled here.
            m_isRaiseLongFilePath = true;
            try
            {
                while (p_diskFullInfo)
                {
                    try
                    {
                        if (AttchList.Count > 0)
                        {
                            DestinationPath = DestinationPath + "\\" + p_Params.DestinationFileNameWithoutExtension;
                            // The folder path has no extension, so when it is too long it is moved
                            // to the issue folder with its full name but not trimmed.
                            isLongFilePath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref DestinationPath);
                            try
                            {
                                if (!System.IO.Directory.Exists(DestinationPath))
                                    System.IO.Directory.CreateDirectory(DestinationPath);

                            }
                            catch (System.IO.IOException exc)
                            {
                                int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                                if (errorCode == 39 || errorCode == 112)
                                {
                                    raiseEvent();
                                }
                            }

                            catch (Exception e)
                            {
                                Message.ObjLogger.Error("MailToHtml->SaveAllAttachmentsToDestFolder :: ", e);
                                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
                            }

                            // Each attachment keeps the name after the last backslash of its
                            // temporary path.
                            foreach (string NativeFileName in AttchList)
                            {
                                NativeWindowsPath = NativeFileName;
                                NewFileWithPath = NativeFileName.Remove(0, NativeFileName.LastIndexOf("\\") + 1);
                                NewFileWithPath = DestinationPath + "\\" + NewFileWithPath;

                                NewFileWithPath = RemoveInvalidCharsFromFilePath(NewFileWithPath);
                                // Each file path is first settled for length and clashes by the
                                // ref overload. GetNewFilePathIfFileAlreadyExists then numbers it
                                // once more, trimming again if the number crossed 242 characters.
                                isLongFilePath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref NewFileWithPath);
                                NewFileWithPath = GetNewFilePathIfFileAlreadyExists(NewFileWithPath);
                                System.IO.File.Copy(NativeWindowsPath, NewFileWithPath, true);
                            }
                        }
                        retval = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        //check if disk full exception, then raise event here(DriveFullInfo)
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            retval = false;
                            break;
                        }
                        retval = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                retval = false;
                Message.ObjLogger.Error("MailToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }

            return retval;

        }

        /// <summary>
        /// HTML export from an EML file: saves one MailBee attachment into a folder named after the
        /// mail under DestinationFolderPath and returns, through p_AttachName, the link text the
        /// page uses. The result is false when saving fails and true otherwise. That includes a
        /// null p_attach, when only the folder is made and p_AttachName stays null.
        /// </summary>
        private bool SaveAllAttachmentsToDestFolder(TORTEZA.Writer.CreateParams p_Params, out string p_AttachName, MailBee.Mime.Attachment p_attach, bool p_diskFullInfo)
        {
            bool retval = true;
            string AttachmentFilePath = null;

            p_AttachName = null;
            string NewFileWithPath = null;
            bool isLongFilePath = false;
            // Silences the rename event for the folder path settled first. The ref overload sets
            // the flag back, so the file path settled later does raise the event.
            m_isRaiseLongFilePath = false;
            try
            {
                while (p_diskFullInfo)
                {
                    try
                    {
                        try
                        {
                            AttachmentFilePath = p_Params.DestinationFolderPath.TrimEnd('\\');
                            // The folder is DestinationFolderPath, as SaveMail cleaned it, plus
                            // the raw DestinationFileNameWithoutExtension, e.g. "D:\Out\Budget".
                            NewFileWithPath = AttachmentFilePath + "\\" + p_Params.DestinationFileNameWithoutExtension;


                            isLongFilePath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref NewFileWithPath);


                            // Sanitizing after the length check is harmless, since each replaced
                            // character becomes one underscore and the length stays the same.
                            NewFileWithPath = RemoveInvalidCharsFromFilePath(NewFileWithPath);
                            if (!Directory.Exists(NewFileWithPath))
                            {
                                Directory.CreateDirectory(NewFileWithPath);
                            }
                        }
                        catch (System.IO.IOException exc)
                        {
                            int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                            if (errorCode == 39 || errorCode == 112)
                            {
                                raiseEvent();
                            }
                        }

                        catch (Exception)
                        {
                            // Any non-IO error falls back to an "Attach" folder under
                            // DestinationFolderPath, while an IOException keeps the planned
                            // folder.
                            NewFileWithPath = p_Params.DestinationFolderPath.TrimEnd('\\');
                            NewFileWithPath += "\\Attach";

                            if (!Directory.Exists(NewFileWithPath))
                                Directory.CreateDirectory(NewFileWithPath);
                        }

                        if (p_attach != null)
                        {

                            // File name preference: the attachment's Name, then its Filename, then
                            // "Attachment", each sanitized.
                            if (!string.IsNullOrEmpty(p_attach.Name))
                                NewFileWithPath = NewFileWithPath + "\\" + RemoveInvalidCharsFromFileName(p_attach.Name);
                            else if (!string.IsNullOrEmpty(p_attach.Filename))
                                NewFileWithPath = NewFileWithPath + "\\" + RemoveInvalidCharsFromFileName(p_attach.Filename);
                            else
                                NewFileWithPath = NewFileWithPath + @"\Attachment";

                            NewFileWithPath = RemoveInvalidCharsFromFilePath(NewFileWithPath);

                            isLongFilePath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref NewFileWithPath);

                            // After the length handling, a clash gets "(n)", so two attachments
                            // named "a.pdf" become "a.pdf" and "a(1).pdf".
                            NewFileWithPath = GetNewFilePathIfFileAlreadyExists(NewFileWithPath);

                            // Overwrite is allowed, but the path was numbered just before, so an
                            // earlier attachment is not replaced.
                            p_attach.Save(NewFileWithPath, true);
                            // The link names the file as saved, numbered when an attachment of the same name came before.
                            string l_strSavedName = Path.GetFileName(NewFileWithPath);

                            // The link text is the saved file's folder name plus its file name,
                            // relative to DestinationFolderPath, e.g. "Budget\a(1).pdf".
                            string newFilePath = Path.GetDirectoryName(NewFileWithPath);
                            NewFileWithPath = newFilePath.Remove(0, newFilePath.LastIndexOf("\\") + 1);
                            // A folder named exactly "CDTPL" gets a different link. With a Name,
                            // the link is the full folder path plus the attachment's Name;
                            // otherwise it is the folder name plus its Filename. Neither is
                            // numbered.
                            if (NewFileWithPath != "CDTPL")
                            {
                                p_AttachName = NewFileWithPath + "\\" + l_strSavedName;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(p_attach.Name))
                                    p_AttachName = newFilePath + "\\" + RemoveInvalidCharsFromFileName(p_attach.Name);
                                else
                                    p_AttachName = NewFileWithPath + "\\" + RemoveInvalidCharsFromFileName(p_attach.Filename);
                            }
                        }
                        retval = true;

                        break;
                    }
                    catch (Exception ex)
                    {
                        // Every failure is logged; the disk-full text also raises eDriveFullInfo.
                        Message.ObjLogger.Error("MailToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);

                        //check if disk full exception, then raise event here(DriveFullInfo)
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            retval = false;
                            break;
                        }

                        retval = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                retval = false;
                Message.ObjLogger.Error("MailToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            return retval;
        }

        /// <summary>
        /// Returns the path with a free name in the same folder, numbered by GetNewFileName. If
        /// numbering pushes it past 242 characters, the characters numbering added are cut from the
        /// end of the numbered name and the name is numbered again; TrimFilePath trims it as a last
        /// resort. Returns null on error, e.g. a path without a backslash.
        /// </summary>
        internal static string GetNewFilePathIfFileAlreadyExists(string DestinationFilePath)
        {
            string DestinationFilePathTemp = null;

            try
            {
                string actualDestinationFilePath = DestinationFilePath;
                string newFileName = GetNewFileName(DestinationFilePath);

                DestinationFilePathTemp = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                DestinationFilePathTemp = DestinationFilePathTemp + "\\" + newFileName;

                bool isLongFilePath = IsLongFilePath(DestinationFilePathTemp);
                if (isLongFilePath)
                {
                    // The cut equals the characters numbering added, taken from the end of the
                    // numbered base name: 3 from "report(1)" leaves "report".
                    newFileName = TrimNCharsInFileName(newFileName, DestinationFilePathTemp.Length - actualDestinationFilePath.Length);

                    DestinationFilePathTemp = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                    DestinationFilePathTemp = DestinationFilePathTemp + "\\" + newFileName;

                    newFileName = GetNewFileName(DestinationFilePathTemp);

                    //if file exist then it wil trim the string and add (1) in the file name
                    DestinationFilePathTemp = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                    DestinationFilePathTemp = DestinationFilePathTemp + "\\" + newFileName;

                    // Still too long after renumbering, so TrimFilePath numbers once more and cuts
                    // the name until it fits.
                    if (IsLongFilePath(DestinationFilePathTemp))
                    {
                        //here actual file no need to care of file already exist
                        DestinationFilePathTemp = TrimFilePath(DestinationFilePathTemp);
                    }
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->GetNewFilePathIfFileAlreadyExists::" + e.Message);
                Message.ObjLogger.Error("Stack Strace :: " + e.StackTrace);
            }
            return DestinationFilePathTemp;
        }

        /// <summary>
        /// Numbers the name with GetNewFileName, then drops characters from its end until folder
        /// plus name is at most 242 characters, extension not counted, and adds the extension back.
        /// A numbered name without a dot makes Substring throw, and null is returned.
        /// </summary>
        internal static string TrimFilePath(string NewFilePath)
        {
            string DestinationFilePath = null;

            string extension = null;
            string directoryPath = null;
            string FileName = null;
            int pathLength = 0;
            try
            {
                extension = Path.GetExtension(NewFilePath);

                if (!string.IsNullOrEmpty(extension))
                {
                    if (!extension.Contains("."))
                    {
                        extension = "." + extension;
                    }
                }

                FileName = GetNewFileName(NewFilePath);
                FileName = FileName.Substring(0, FileName.LastIndexOf('.'));

                directoryPath = NewFilePath.Substring(0, NewFilePath.LastIndexOf('\\'));
                pathLength = (directoryPath + @"\" + FileName).Length;
                // A 238-character folder leaves 3 characters, so "report(1)" becomes "rep" before
                // ".pdf" is added.
                while (pathLength > 242)
                {
                    FileName = FileName.Remove(FileName.Length - 1, 1);
                    pathLength = (directoryPath + @"\" + FileName).Length;
                }

                DestinationFilePath = directoryPath + @"\" + FileName + extension;
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->TrimFilePath :: ", e);
                Message.ObjLogger.Error("StackTrace :: ", e);
            }
            return DestinationFilePath;
        }

        internal static bool IsLongFilePath(string DestinationFilePath)
        {
            bool isLongFilePath = false;
            try
            {
                // True only for a non-empty path over 242 characters; null or empty counts as
                // short.
                if (!string.IsNullOrEmpty(DestinationFilePath))
                {
                    if (DestinationFilePath.Length > 242)
                    {
                        isLongFilePath = true;
                    }
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->IsLongFilePath :: ", e);
            }
            finally
            {
                DestinationFilePath = null;
            }

            return isLongFilePath;
        }

        /// <summary>
        /// Static twin of the instance GetNewFileName, used by the static path helpers. It returns
        /// the first free name in the file's folder ("a.pdf", "a(1).pdf", "a(2).pdf" and so on)
        /// without the folder.
        /// </summary>
        internal static string GetNewFileName(string FilePath)
        {
            string strMergedName = null;
            int iOccurrence = 0;
            string FolderPath = null;

            try
            {
                // A path without a backslash throws here, and null is returned.
                FolderPath = FilePath.Substring(0, FilePath.LastIndexOf('\\'));
                FolderPath = FolderPath.TrimEnd('\\');

                string FileName = Path.GetFileNameWithoutExtension(FilePath);
                string Ext = Path.GetExtension(FilePath);

                if (!string.IsNullOrEmpty(Ext))
                {
                    if (!Ext.Contains("."))
                    {
                        Ext = "." + Ext;
                    }
                }
                string sComputedNewName = FileName;
                strMergedName = FileName;

                string sRslt = FolderPath.TrimEnd('\\') + "\\" + sComputedNewName + Ext;
                while (File.Exists(sRslt))
                {
                    iOccurrence++;
                    sComputedNewName = FileName + "(" + iOccurrence.ToString() + ")";
                    sRslt = FolderPath.TrimEnd('\\') + "\\" + sComputedNewName + Ext;
                }

                strMergedName = sComputedNewName + Ext;
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->GetNewFileName :: ", e);
                Message.ObjLogger.Error("StackTrace :: ", e);
            }

            return strMergedName;
        }

        internal static string TrimNCharsInFileName(string FileName, int NumOfCharsToTrim)
        {
            string newFileName = null;

            try
            {
                if (!string.IsNullOrEmpty(FileName))
                {
                    // Splits at the last dot and trims only the part before it: ("Quarterly.pdf",
                    // 3) gives "Quarte.pdf". A count not smaller than that part leaves the name
                    // whole. A name without a dot throws and returns null, as does null or empty
                    // input.
                    string ext = FileName.Substring(FileName.LastIndexOf('.'));
                    string fileName = FileName.Substring(0, FileName.LastIndexOf('.'));

                    if (fileName.Length > NumOfCharsToTrim)
                        FileName = fileName.Substring(0, fileName.Length - NumOfCharsToTrim);

                    newFileName = FileName + ext;
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml -> TrimNCharsInFileName :: Error due to  " + e.Message);
                Message.ObjLogger.Error("Stack Strace :: " + e.StackTrace);
            }
            return newFileName;
        }

        /// <summary>
        /// Saves all the embedded message to a temp file. Also saves the rest of
        /// the attachments to the disk
        /// </summary>
        /// <param name="p_mail">message object</param>
        private void SaveAttachToTempFolder(TORTEZA.SysMessagingItems.Mail p_mail, string p_strTempPath, ref List<string> AttchList, TORTEZA.Writer.CreateParams p_Params)
        {
            MailManipulator objMailManipulator = null;
            ArrayList arrEmailaddress = null;
            MsgConvert.LicenseKey = "YOUR_MAILBEE_OUTLOOK_LICENSE_KEY";

            MailBee.Outlook.MsgConvert msgTool = null;
            int nEmailCount = 0;
            int nMsgCount = 0;
            try
            {
                objMailManipulator = new MailManipulator();
                msgTool = new MailBee.Outlook.MsgConvert();

                // Each attachment is handled on its own: an error is logged and the next one is
                // tried, so AttchList can end up shorter than the attachment list.
                if (((GenericMessageItem)p_mail).Attachments != null)
                {
                    foreach (TORTEZA.SysMessagingItems.Attachment att in ((GenericMessageItem)p_mail).Attachments)
                    {
                        try
                        {
                            // An embedded .eml is written back out by MailManipulator as an EML
                            // file named FileName plus Extension in the temporary folder.
                            if (att.IsEmbeded && att.Extension.ToLower() == ".eml")
                            {
                                TORTEZA.SysMessagingItems.Mail objMessageItem = (TORTEZA.SysMessagingItems.Mail)att.EmbeddedMessage;
                                string attName = RemoveInvalidCharsFromFileName(att.FileName);
                                string attExtension = RemoveInvalidCharsFromFileName(att.Extension);
                                string sMSGFilePath = p_strTempPath + "\\" + attName + attExtension;
                                // On a clash, the suffix is the count of embedded mails handled so
                                // far: "(0)" when the first one already exists there. The count
                                // grows with every embedded mail, whether it clashed or not.
                                if (System.IO.File.Exists(sMSGFilePath))
                                    sMSGFilePath = p_strTempPath + "\\" + attName + "(" + nEmailCount.ToString() + ")" + attExtension;

                                objMailManipulator.convertEmailItemToEml(ref objMessageItem, sMSGFilePath, p_strTempPath);
                                AttchList.Add(sMSGFilePath);
                                nEmailCount++;
                            }

                            else if (att.Extension.ToLower() == ".msg")
                            {
                                // A .msg attachment, embedded flag or not, is first written as a
                                // temporary EML and then converted to MSG with MailBee's
                                // MsgConvert. Only the MSG path goes into AttchList, and the EML
                                // is deleted.
                                TORTEZA.SysMessagingItems.Mail objMessageItem = (TORTEZA.SysMessagingItems.Mail)att.EmbeddedMessage;
                                string attName = RemoveInvalidCharsFromFileName(att.FileName);
                                string attExtension = RemoveInvalidCharsFromFileName(att.Extension);
                                // The EML intermediate gets no clash numbering, so two .msg
                                // attachments of the same name reuse it in turn; it is deleted
                                // after each conversion.
                                string pathName = p_strTempPath + "\\" + attName + ".eml";
                                string sMSGFilePath = p_strTempPath + "\\" + attName + attExtension;
                                if (System.IO.File.Exists(sMSGFilePath))
                                    sMSGFilePath = p_strTempPath + "\\" + attName + "(" + nMsgCount.ToString() + ")" + attExtension;

                                pathName = RemoveInvalidCharsFromFilePath(pathName);
                                sMSGFilePath = RemoveInvalidCharsFromFilePath(sMSGFilePath);

                                objMailManipulator.convertEmailItemToEml(ref objMessageItem, pathName, p_strTempPath);
                                msgTool.EmlToMsg(pathName, sMSGFilePath);

                                AttchList.Add(sMSGFilePath);

                                if (!string.IsNullOrEmpty(pathName) && File.Exists(pathName))
                                    File.Delete(pathName);

                                nMsgCount++;
                            }
                            else
                            {
                                // Any other attachment is written from its bytes under its
                                // sanitized FileName alone. The path is added even if that write
                                // failed, because saveAttchmentToDisk logs its own errors.
                                saveAttchmentToDisk(att, p_strTempPath);
                                AttchList.Add(p_strTempPath + "\\" + RemoveInvalidCharsFromFileName(att.FileName));
                            }
                        }
                        catch (Exception e)
                        {
                            Message.ObjLogger.Error("MailToHtml->SaveAttachToTempFolder :: ", e);
                            Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
                        }
                    }
                }
            }

            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->SaveAttachToTempFolder :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }
            finally
            {
                objMailManipulator = null;
                msgTool = null;
                if (arrEmailaddress != null)
                    arrEmailaddress = null;
            }
        }

        private void saveAttchmentToDisk(TORTEZA.SysMessagingItems.Attachment att, string p_strTempPath)
        {
            string newFilename = null;

            FileStream fs = null;
            try
            {
                newFilename = p_strTempPath + "\\" + RemoveInvalidCharsFromFileName(att.FileName);
                newFilename = RemoveInvalidCharsFromFilePath(newFilename);

                // FileMode.Create overwrites a file of the same name, so a later attachment with
                // the same name replaces the earlier one here. An attachment without bytes leaves
                // an empty file.
                fs = new FileStream(newFilename, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                if (att.AsArray != null)
                    fs.Write(att.AsArray, 0, att.AsArray.Length);
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->saveAttchmentToDisk :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }
            finally
            {
                if (fs != null)
                {
                    // Closed in finally, so the file is released for the later copy even when
                    // writing failed.
                    fs.Close();
                    fs = null;
                }
            }
        }

        internal string CreateFolder(string PathToCreateFolderIn, string FolderName, out bool FolderCreated)
        {
            string FolderPath = null;
            FolderCreated = false;
            try
            {
                String folderToCreate = PathToCreateFolderIn + "\\" + FolderName;
                // A folder is made only when missing and shorter than 245 characters. Otherwise
                // the path is returned with FolderCreated true, whether it already existed or was
                // too long. After an exception, the result is null and FolderCreated is false.
                if (!Directory.Exists(folderToCreate) && (folderToCreate.Length < 245))
                {
                    Directory.CreateDirectory(folderToCreate);
                    FolderPath = folderToCreate;
                    FolderCreated = true;
                }
                else
                {
                    FolderPath = folderToCreate;
                    FolderCreated = true;
                }
            }
            catch (System.IO.IOException exc)
            {
                int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                if (errorCode == 39 || errorCode == 112)
                {
                    raiseEvent();
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->CreateFolder :: ", e);
                Message.ObjLogger.Error("StackTrace :: " + e.StackTrace);
            }
            finally
            {
                PathToCreateFolderIn = null;
                FolderName = null;
            }
            return FolderPath;
        }

        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string sanitisedNameString = filename;
            try
            {
                //Removing Invalid file characters
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    // Every character in Path.GetInvalidFileNameChars, backslash included, becomes
                    // '_', so "a\b:c" gives "a_b_c". Null input throws inside the try and comes
                    // back as null.
                    sanitisedNameString = sanitisedNameString.Replace(c, '_');
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->RemoveInvalidCharsFromFileName :: ", e);
                Message.ObjLogger.Error("StackTrace :: " + e.StackTrace);
            }

            return sanitisedNameString;
        }


        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string sanitisedNameString = p_strFilePath;
            string strFolder = null;
            string strFile = null;
            try
            {
                // Splits at the first backslash: the head, such as "C:", is kept as it is so its
                // colon survives, and everything from that backslash on is sanitized. A path
                // without a backslash makes Substring throw, and since both parts are still null
                // the result is an empty string.
                strFolder = p_strFilePath.Substring(0, p_strFilePath.IndexOf(@"\", 0));
                strFile = p_strFilePath.Substring(p_strFilePath.IndexOf(@"\", 0));

                //Removing Invalid file characters
                foreach (char c in Path.GetInvalidPathChars())
                {
                    // Invalid path characters, then * " ? / > < :, become '_', so "C:\Out\a?b.txt"
                    // gives "C:\Out\a_b.txt"; backslashes stay.
                    strFile = strFile.Replace(c, '_');
                }
                strFile = strFile.Replace("*", "_");
                strFile = strFile.Replace("\"", "_");
                strFile = strFile.Replace("?", "_");
                strFile = strFile.Replace("/", "_");
                strFile = strFile.Replace(">", "_");
                strFile = strFile.Replace("<", "_");
                strFile = strFile.Replace(":", "_");
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->RemoveInvalidCharsFromFilePath :: " + e.Message);
                Message.ObjLogger.Error("StackTrace ::" + e.StackTrace);
            }
            return strFolder + strFile;
        }
        private String _FormatHtmlTag(String src)
        {
            // Escapes only angle brackets, so markup in a field shows as text: "<b>" becomes
            // "&lt;b&gt;". Ampersands and quotes pass unchanged, and null input throws.
            src = src.Replace(">", "&gt;");
            src = src.Replace("<", "&lt;");
            return src;
        }

        #region HTML Helpers (Content-ID cid rewriting + path->file URI)

        // Normalizes a Content-ID that may be formatted like <cid-1234@host>
        private static string NormalizeContentId(string p_contentId)
        {
            if (string.IsNullOrEmpty(p_contentId)) return p_contentId;
            // " <img001@host> " becomes "img001@host", the form cid: links use.
            return p_contentId.Trim().Trim('<', '>');
        }

        // Converts an absolute Windows path to a file:// URI so HTML renderers can load it.
        // Example: "C:\\Folder\\Image.jpg" -> "file:///C:/Folder/Image.jpg"
        private static string ToFileUri(string p_path)
        {
            // Null or empty comes back as it is.
            if (string.IsNullOrEmpty(p_path)) return p_path;
            try
            {
                // A relative path, such as the link text from the per-attachment save or a path in
                // a bracketed work folder, makes Uri throw. The raw path is then returned, and the
                // page resolves it relative to itself.
                return new Uri(p_path).AbsoluteUri;
            }
            catch
            {
                // As a fallback, at least send the raw path.
                return p_path;
            }
        }

        // Replaces any cid:<contentId> references in the HTML body with the provided file:// URI/path.
        // This lets the browser resolve inline images that are attached to the email.
        private static string ReplaceCid(string p_html, string p_contentId, string p_replacement)
        {
            // Any missing piece leaves the HTML unchanged.
            if (string.IsNullOrEmpty(p_html) || string.IsNullOrEmpty(p_contentId) || string.IsNullOrEmpty(p_replacement))
                return p_html;

            // Regex.Escape keeps dots and other characters of the id literal. Only the "cid:id"
            // text is replaced, in any letter case, so the quotes around src stay.
            string pattern = "cid:" + Regex.Escape(p_contentId);
            return Regex.Replace(p_html, pattern, p_replacement, RegexOptions.IgnoreCase);
        }

        #endregion
        /// <summary>
        /// Renders a Mail object as HTML: a header table of sender, sent time, recipients, subject
        /// and attachment names above the body, with inline images pointed at the temporary
        /// attachment files. With pdfPageDetails, the markup goes to HtmlContent. Otherwise it is
        /// written as Sys_Html.html in the temporary folder, and its path comes back through
        /// htmlFileName.
        /// </summary>
        private bool GenerateHtmlFromMailObject(TORTEZA.Writer.CreateParams p_Params, out string htmlFileName)
        {
            TORTEZA.SysMessagingItems.Mail objMailObject = null;
            bool retval = true;
            htmlFileName = null;
            string strBody = null;
            StringBuilder strHeader = null;
            string[] arrTo = null;
            string[] arrCC = null;
            string[] arrBCC = null;
            string NativeWindowsPath = null;

            StringBuilder strAllAttachment = new StringBuilder();
            int j = 0;
            try
            {
                // A non-Mail item makes this cast throw, and the method returns false through the
                // catch.
                objMailObject = (TORTEZA.SysMessagingItems.Mail)p_Params.objGenericMsgItem;
                if (objMailObject != null)
                {
                    if (objMailObject.To != null)
                        arrTo = objMailObject.To.Split(';');
                    if (objMailObject.CC != null)
                        arrCC = objMailObject.CC.Split(';');

                    if (objMailObject.BCC != null)
                        arrBCC = objMailObject.BCC.Split(';');

                    // The HTML body wins; a plain body is wrapped in <html> with each newline
                    // turned into <br>. With neither, strBody stays null and the page has only its
                    // header.
                    strBody = objMailObject.HTMLBody;

                    if (string.IsNullOrEmpty(strBody) && !string.IsNullOrEmpty(objMailObject.Body))
                        strBody = "<html>" + objMailObject.Body.Replace("\n", "<br>") + "</html>";

                    strHeader = new StringBuilder();

                    // PDF settings give the header's font face, size and color; otherwise Courier
                    // New or Arial at size 4.
                    if (p_Params.pdfPageDetails != null)
                        strHeader.Append(@"<html><font face=""" + p_Params.pdfPageDetails.Font_Family + @""" size=" + p_Params.pdfPageDetails.Font_Size + " color=" + p_Params.pdfPageDetails.Font_Color + ">");
                    else
                        strHeader.Append(@"<html><font face=""Courier New,Arial"" size=4>");

                    strHeader.Append("<table>");
                    // From appears only when there is a sender name; Sent always appears.
                    if (!string.IsNullOrEmpty(objMailObject.SenderName))
                        strHeader.Append("<tr><td style = 'vertical-align:top;'><b>From:</b> </td><td>" + _FormatHtmlTag(objMailObject.SenderName.ToString()) + "</td></tr>");

                    strHeader.Append("<tr><td><b>Sent:</b> </td><td>" + _FormatHtmlTag(objMailObject.SentOn.ToString()) + "</td></tr>");
                    //Display "TO" recipients on a separate line
                    if (objMailObject.To != null)
                    {
                        // Recipient lists are shown as stored, semicolons included, with angle
                        // brackets escaped.
                        strHeader.Append("<tr><td style = 'vertical-align:top;'><b>To:</b> </td>");
                        strHeader.Append("<td>" + _FormatHtmlTag(objMailObject.To.ToString()) + "</td>");
                        strHeader.Append("</tr>");
                        strHeader.Append("<br>");
                    }
                    if (objMailObject.CC != null)
                    {
                        strHeader.Append("<tr><td style = 'vertical-align:top;'><b>Cc:</b> </td>");
                        strHeader.Append("<td>" + _FormatHtmlTag(objMailObject.CC.ToString()) + "</td>");
                        strHeader.Append("</tr>");
                        strHeader.Append("<br>");
                    }

                    // The Bcc row depends on arrBCC, which is set exactly when BCC is not null.
                    if (arrBCC != null)
                    {
                        strHeader.Append("<tr><td style = 'vertical-align:top;'><b>Bcc:</b> </td>");
                        strHeader.Append("<td>" + _FormatHtmlTag(objMailObject.BCC.ToString()) + "</td>");
                        strHeader.Append("</tr>");
                        strHeader.Append("<br>");
                    }
                    // The Subject row appears only when there is a subject, but a closing row tag
                    // and a break follow either way.
                    if (objMailObject.Subject != null)
                        strHeader.Append(string.Format("<tr><td style = 'vertical-align:top;'><b>Subject:</b>{0}<br>\r\n</td>", "<td>" + _FormatHtmlTag(objMailObject.Subject) + "</td>"));
                    strHeader.Append("</tr>");
                    strHeader.Append("<br>");
                    //Attachments should be here
                    if (((GenericMessageItem)objMailObject).Attachments != null && ((GenericMessageItem)objMailObject).Attachments.Count > 0)
                    {
                        // The row opens only when the mail has attachments, but the cell and the
                        // row end below are added either way.
                        strHeader.Append("<tr><td style = 'vertical-align:top;'><b>Attachments:</b></td>");

                        strHeader.Append("<b>Attachment:</b> ");

                        for (j = 0; j < ((GenericMessageItem)objMailObject).Attachments.Count; j++)
                        {
                            string FileName = null;
                            TORTEZA.SysMessagingItems.Attachment att = (TORTEZA.SysMessagingItems.Attachment)(((GenericMessageItem)objMailObject).Attachments[j]);

                            // Displayed name: FileName, else DisplayName, else "Attach".
                            if (att.FileName != null)
                                FileName = att.FileName;
                            else if (att.DisplayName != null)
                                FileName = att.DisplayName;
                            else
                                FileName = "Attach";

                            //If attachment is winmail.dat then there no use of exporting it
                            if (String.Compare(FileName, "winmail.dat") == 0)
                            {
                                // Skipped only on an exact, case-sensitive match of "winmail.dat";
                                // it gets neither a link nor an inline image.
                                continue;
                            }

                            //handle attachment path exceed 245 characters
                            if (FileName.Length - 4 > 100)
                            {
                                // Names longer than 104 characters are cut to their first 96 plus
                                // the extension from the last dot, so a 120-character ".pdf" name
                                // becomes 100 characters.
                                string fname = FileName;
                                string extn = string.Empty;
                                if (fname.Contains("."))
                                    extn = fname.Substring(fname.LastIndexOf("."));

                                FileName = FileName.Substring(0, 96) + extn;
                            }

                            //get attachment name and include path to it.
                            NativeWindowsPath = string.Format(@"{0}\{1}", p_Params.TempStorageFolderPath, RemoveInvalidCharsFromFileName(FileName));
                            // The link target is the attachment's file in the temporary folder,
                            // built from the displayed name.
                            NativeWindowsPath = RemoveInvalidCharsFromFilePath(NativeWindowsPath);
                            FileName = _FormatHtmlTag(FileName);

                            // PDF output lists names as blue underlined text without links, and
                            // other output links each name to its temporary file. A comma follows
                            // every entry except the one at the last index.
                            if (p_Params.pdfPageDetails != null)
                            {
                                if (j == ((GenericMessageItem)objMailObject).Attachments.Count - 1)
                                    strAllAttachment.Append("<font color='blue'><u>" + FileName + "</u></font>");
                                else
                                    strAllAttachment.Append("<font color='blue'><u>" + FileName + "</u></font>,");
                            }
                            else
                            {
                                if (j == ((GenericMessageItem)objMailObject).Attachments.Count - 1)
                                    strAllAttachment.Append("<a href='" + NativeWindowsPath + "'><font color='blue'><u>" + FileName + "</u></font></a>");
                                else
                                    strAllAttachment.Append("<a href='" + NativeWindowsPath + "'><font color='blue'><u>" + FileName + "</u></font></a>,");
                            }

                            //Check for Content ID or Attachment is Hidden in message body (inline images)
                            if (!string.IsNullOrEmpty(att.ContentID) && (att.ContentID.Length > 0) && strBody != null)
                            {
                                // Normalize ContentID and replace cid: references so the inline image loads from disk
                                string normalizedCid = NormalizeContentId(att.ContentID);
                                strBody = ReplaceCid(strBody, normalizedCid, ToFileUri(NativeWindowsPath));
                            }
                            else if (att.Hidden)
                            {
                                // If the attachment was flagged as hidden (often inline), embed it via file URI
                                strBody = strBody + string.Format("<hr><img src=\"{0}\">", ToFileUri(NativeWindowsPath));
                            }
                        }
                    }

                    // Closes the attachment row; its cell holds the collected names and is empty
                    // when there were none.
                    strHeader.Append("<td>" + strAllAttachment.ToString() + "</td>");
                    strHeader.Append("</tr>");

                    // The table closes before the body starts.
                    strHeader.Append("</table>");

                    //Regular Expression to find Meta tag in the body
                    Regex ReMeta = new Regex("(<meta[^>]*charset[ \t]*=[ \t\"]*)([^<> \r\n\"]*)",
                        RegexOptions.IgnoreCase | RegexOptions.Multiline);

                    // A charset already declared in a body meta tag is replaced by utf-8, matching
                    // the UTF-8 bytes written below. When the body declares none, a meta tag is
                    // placed before the header.
                    if (strBody != null)
                    {
                        //Replace charset if Meta tag is already present in the body
                        strBody = ReMeta.Replace(strBody, "$1utf-8");

                        //Insert Charset only if Meta tag is not present in the body
                        if (!ReMeta.IsMatch(strBody))
                        {
                            strHeader.Insert(0, "<meta HTTP-EQUIV=\"Content-Type\" Content=\"text-html; charset=utf-8\">");
                        }
                    }

                    // ProcessTags adds "/" before the ">" of upper-case META and IMG tags, as
                    // traced at its definition.
                    if (strBody != null)
                        strBody = ProcessTags(strBody);
                    // Header, a rule and the body make the page. The body sits in a span at most
                    // 700 pixels wide that wraps long words.
                    strBody = strHeader.ToString() + "<hr>" +
                        "<span style='max-width:700px;word-wrap:break-word;'>" + strBody +
                        "</span></table>" + "</body></html>";
                }
                // PDF output keeps the page in HtmlContent and writes no file, leaving
                // htmlFileName null.
                if (p_Params.pdfPageDetails == null)
                {
                    if (!System.IO.Directory.Exists(p_Params.TempStorageFolderPath))
                    {
                        System.IO.Directory.CreateDirectory(p_Params.TempStorageFolderPath);
                    }
                    // The page file name is fixed, so each call in the same temporary folder
                    // replaces the page written before.
                    htmlFileName = p_Params.TempStorageFolderPath + "\\Sys_Html.html";

                    // FileShare.None keeps other writers out while the UTF-8 bytes are written.
                    FileStream fs = new System.IO.FileStream(htmlFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                    byte[] hl7Body = System.Text.Encoding.UTF8.GetBytes(strBody);
                    fs.Write(hl7Body, 0, hl7Body.Length);
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
                else
                {
                    p_Params.HtmlContent = null;
                    p_Params.HtmlContent = strBody;
                }

                objMailObject = null;
            }
            catch (System.IO.IOException exc)
            {
                // An IOException leaves the result true; only codes 39 or 112 are reported,
                // through eDriveFullInfo. Other exceptions return false.
                int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                if (errorCode == 39 || errorCode == 112)
                {
                    raiseEvent();
                }
            }
            catch (Exception e)
            {
                retval = false;
                Message.ObjLogger.Error("MailToHtml->convertMailToHtml :: ", e);
                Message.ObjLogger.Error(" StackTrace:: " + e.StackTrace);
            }
            finally
            {
                if (strHeader != null)
                    strHeader = null;
                if (strAllAttachment != null)
                    strAllAttachment = null;
                if (objMailObject != null)
                {
                    objMailObject = null;
                }
            }
            return retval;
        }
        /// <summary>
        /// Raises eDriveFullInfo as raiseEvent does; a handler's exception is logged rather than
        /// passed on.
        /// </summary>
        private void objMethods_eDriveFullInfo()
        {
            try
            {
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("MailToHtml->objMethods_eDriveFullInfo :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Raised without arguments whenever a write fails for lack of space on the drive.
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;
        /// <summary>
        /// Renders an EML file, or a .msg converted to EML first, as HTML. MailBee supplies the
        /// body, addresses and attachments, Chilkat the recipient lists and priority, and Aspose
        /// the raw headers. The Mail item's To, CC and BCC are overwritten with MailBee's text. In
        /// an HTML export, attachments are saved to the destination and linked, and Sys_Html.html
        /// is written; HtmlContent always gets the markup. Returns false on non-IO errors.
        /// </summary>
        public bool GenerateHtmlFromEml(out string htmlFileName, string emlFile, TORTEZA.Writer.CreateParams objWriterParam, string tempFolder, bool p_MailBee)
        {
            bool retValue = true;
            StringBuilder strAllAttachment = null;
            htmlFileName = string.Empty;
            // Splits MailBee's address text on semicolons to count recipients.
            char[] chrSplitter = new char[] { ';' };
            DateTime dtSentTime = default(DateTime);
            MailBee.Mime.MailMessage objMM = null;
            StringBuilder strHeader = new StringBuilder();
            TORTEZA.SysMessagingItems.Mail emailItem = (TORTEZA.SysMessagingItems.Mail)objWriterParam.objGenericMsgItem;

            // A fresh list on each call; the non-HTML route fills it with the attachment paths in
            // the temporary folder.
            objWriterParam.AttachmentsName = new System.Collections.ArrayList();

            MailBee.Mime.Attachment att = null;
            int attachmentCount;
            Chilkat.Email objChilkat = new Chilkat.Email();
            Aspose.Email.MailMessage objAspose = new Aspose.Email.MailMessage();
            Aspose.Email.Mime.HeaderCollection objHeaders = null;
            StringBuilder objEmailHeader = null;
            TORTEZA.SysMessagingItems.Attachment attach;
            string pdffontstyle;
            string pdffontstyleend = "";
            try
            {
                // With PDF settings, every header cell's text is wrapped in a styled paragraph.
                // Without them, an opening font tag is used, and pdffontstyleend stays empty.
                if (objWriterParam.pdfPageDetails != null)
                {
                    pdffontstyle = "<p style='font-size:" + objWriterParam.pdfPageDetails.Font_Size + ".0pt;color:" + objWriterParam.pdfPageDetails.Font_Color + ";font-family:" + objWriterParam.pdfPageDetails.Font_Family + ";'>";
                    pdffontstyleend = "</p>";

                }
                else
                {
                    pdffontstyle = @"<font size=4 color=black face=""Arial"">";
                }

                if (emailItem.LastModificationTime.ToString() == "01-01-0001 12.00.00 AM" || emailItem.LastModificationTime.ToString() == "01-01-0001 12:00:00 AM")
                {
                    dtSentTime = emailItem.SentOn;
                }
                else
                {
                    dtSentTime = emailItem.SentOn;
                }

                //if given source is a MSG file, convert it to EML first
                if (emlFile.EndsWith(".msg", StringComparison.OrdinalIgnoreCase))
                {
                    // The converted .eml is written beside the .msg under the same base name, e.g.
                    // "D:\In\a.msg" to "D:\In\a.eml", and is not removed afterwards.
                    string date = System.IO.Path.GetDirectoryName(emlFile);
                    char ch = System.IO.Path.DirectorySeparatorChar;
                    string transferDtPath = date + ch + System.IO.Path.GetFileNameWithoutExtension(emlFile) + ".eml";

                    MailBee.Global.LicenseKey = "YOUR_MAILBEE_LICENSE_KEY";
                    MailBee.Outlook.MsgConvert msgConverter = null;
                    msgConverter = null;
                    msgConverter = new MailBee.Outlook.MsgConvert();
                    msgConverter.MsgAsUnicode = true;
                    msgConverter.MsgToEml(emlFile, transferDtPath);
                    msgConverter = null;

                    // The converted file is rendered by a recursive call, and this call returns
                    // true whatever that one returned.
                    GenerateHtmlFromEml(out htmlFileName, transferDtPath, objWriterParam, tempFolder, p_MailBee);
                    transferDtPath = null;
                    return true;
                }
                objMM = new MailBee.Mime.MailMessage();
                // MailBee loads the file only when it exists; Aspose and Chilkat load it
                // unconditionally.
                if (!string.IsNullOrEmpty(emlFile) && System.IO.File.Exists(emlFile))
                    objMM.LoadMessage(emlFile);
                objAspose = Aspose.Email.MailMessage.Load(emlFile);

                objChilkat.LoadEml(emlFile);

                // count serves the To, Cc and Bcc loops in turn and is reset before each.
                int count = 0;
                string receipient = string.Empty;
                while (objChilkat.GetTo(count) != null)
                {
                    receipient = receipient + " " + objChilkat.GetTo(count);
                    count++;
                }
                receipient = receipient.Replace(";", ", ");

                count = 0;
                string copyRecepient = string.Empty;
                while (objChilkat.GetCC(count) != null)
                {
                    copyRecepient = copyRecepient + " " + objChilkat.GetCC(count);
                    count++;
                }
                copyRecepient = copyRecepient.Replace(";", ", ");

                count = 0;
                string blindRecepient = string.Empty;
                // Bcc entries are joined the same way but keep their semicolons.
                while (objChilkat.GetBcc(count) != null)
                {
                    blindRecepient = blindRecepient + " " + objChilkat.GetBcc(count);
                    count++;
                }

                // Chilkat's body is the first candidate.
                string strBody = objChilkat.Body;
                // With no Chilkat body and no MailBee HTML body, the last non-empty MailBee text
                // part is used.
                if (string.IsNullOrEmpty(strBody) && string.IsNullOrEmpty(objMM.BodyHtmlText))
                {
                    foreach (MailBee.Mime.TextBodyPart bodyParts in objMM.BodyParts)
                        if (!string.IsNullOrEmpty(bodyParts.Text))
                            strBody = bodyParts.Text;
                }
                // MailBee's HTML body wins. Otherwise the text found above is wrapped in <html>
                // with CRLF turned into <br>, and failing that MailBee's plain text is wrapped the
                // same way.
                if (!string.IsNullOrEmpty(objMM.BodyHtmlText))
                    strBody = objMM.BodyHtmlText;
                else if (!string.IsNullOrEmpty(strBody))
                    strBody = "<html>" + strBody.Replace("\r\n", "<br>") + "</html>";
                else
                    strBody = "<html>" + objMM.BodyPlainText.Replace("\r\n", "<br>") + "</html>";


                strHeader = new StringBuilder();

                //head tag for applying font formatting for non-ascii characters

                string mailImportance = objChilkat.GetHeaderField("X-Priority");
                strHeader.Append("<html xmlns:v=urn:schemas-microsoft-com:vml" +
                        "xmlns:o=urn:schemas-microsoft-com:office:office" +
                        "xmlns:w=urn:schemas-microsoft-com:office:word" +
                        "xmlns:m=http://schemas.microsoft.com/office/2004/12/omml" +
                        "xmlns=http://www.w3.org/TR/REC-html40>");
                // The head's style gives the "test" paragraph class, which wraps the header and
                // the body, margins of 0.8 cm on the top, left and right.
                strHeader.Append("<head>" +

              "<meta http-equiv=Content-Typecontent=text/html;charset=UTF-8></meta>" +
               "<style> p.test{margin-top: 0.8cm ;" +
       "margin-left: 0.8cm ;" +
        "margin-right: 0.8cm ;}</style>" +
               "</head>"
            );
                // The header's base font is Courier New or Arial at size 4 on every route; the
                // per-cell wrappers come from pdffontstyle.
                strHeader.Append(@"<body><font face=""Courier New,Arial"" size=4>");

                strHeader.Append("<p class='test'>");
                strHeader.Append("<table>");
                // The Sent row shows SentOn in the current culture's default date and time format.
                strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>Sent:</b> " + pdffontstyleend + "</td>");
                strHeader.Append("<td><span style='max-width:700px;word-wrap:break-word;'><dt>" + pdffontstyle + dtSentTime.ToString() + pdffontstyleend + "</dt></span></td>");
                strHeader.Append("</tr>");

                if (true)
                {
                    // From prefers MailBee's From text with its double quotes removed, so quotes
                    // around a display name disappear; without a MailBee sender, SenderName is
                    // used.
                    String sFrom = emailItem.SenderName;
                    string sFrommail = string.Empty;
                    if (objMM.From != null)
                    {
                        sFrommail = objMM.From.ToString();
                        sFrommail = sFrommail.Replace("\"", "");
                    }
                    else if (emailItem.SenderName != null && sFrommail != emailItem.SenderName)
                    {
                        sFrommail = emailItem.SenderName;
                    }

                    strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>From:</b> " + pdffontstyleend);


                    if (!(sFrommail == null && !sFrommail.Contains("<")) || sFrommail.Contains(">"))
                    {
                        strHeader.Append("<td><dt>" + pdffontstyle + _FormatHtmlTag(sFrommail) + pdffontstyleend + "</dt></td>");
                    }
                    else
                        strHeader.Append("<td>" + pdffontstyle + "<dt>" + sFrom + "</dt>" + pdffontstyleend + "</td>");
                    strHeader.Append("</tr>");
                    String sTo = null;
                    MailBee.Mime.EmailAddressCollection toList = objMM.To;
                    sTo = objMM.To.ToString();
                    if (toList != null)
                    {
                        sTo = null;
                        // Overwrites the Mail item's To with MailBee's text, which is split only
                        // to count recipients; the row shows Chilkat's list either way.
                        sTo = emailItem.To = objMM.To.ToString();
                        string[] TempTo = emailItem.To.Split(chrSplitter, StringSplitOptions.RemoveEmptyEntries);
                        if (TempTo.Length > 1)
                        {
                            strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>To:</b> " + pdffontstyleend + "</td>");

                            if (!(receipient == null && !receipient.Contains("<")) || receipient.Contains(">"))
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + _FormatHtmlTag(receipient) + pdffontstyleend + "</dt></td>");
                            }
                            else
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + receipient + pdffontstyleend + "</dt></td>");
                            }
                            strHeader.Append("</tr>");
                        }
                        else
                        {
                            strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>To:</b> " + pdffontstyleend);

                            if (!(receipient == null && !receipient.Contains("<")) || receipient.Contains(">"))
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + _FormatHtmlTag(receipient) + pdffontstyleend + "</dt></td>");
                            }
                            else
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + receipient + pdffontstyleend + "</dt></td>");
                            }
                            strHeader.Append("</tr>");
                        }
                    }
                    String ccList = null;
                    MailBee.Mime.EmailAddressCollection objToList = objMM.Cc;
                    ccList = objMM.Cc.ToString();
                    if (objToList != null)
                    {
                        ccList = null;
                        string strCcText = null;
                        // CC is handled like To: the item's CC is replaced, and the row shows
                        // Chilkat's Cc list.
                        strCcText = emailItem.CC = objMM.Cc.ToString();
                        ccList = strCcText;
                        string[] TempCC = emailItem.CC.Split(chrSplitter, StringSplitOptions.RemoveEmptyEntries);
                        if (TempCC.Length > 1)
                        {
                            strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>Cc:</b> " + pdffontstyleend);

                            if (!(copyRecepient == null && !copyRecepient.Contains("<")) || copyRecepient.Contains(">"))
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + _FormatHtmlTag(copyRecepient) + pdffontstyleend + "</dt></td>");
                            }
                            else
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + copyRecepient + pdffontstyleend + "</dt></td>");
                            }
                            strHeader.Append("</tr>");
                        }
                        else
                        {
                            strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>Cc:</b> " + pdffontstyleend + "</td>");

                            if (!(copyRecepient == null && !copyRecepient.Contains("<")) || copyRecepient.Contains(">"))
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + _FormatHtmlTag(copyRecepient) + pdffontstyleend + "</dt></td>");
                            }
                            else
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + copyRecepient + pdffontstyleend + "</dt></td>");
                            }
                            strHeader.Append("</tr>");
                        }
                    }
                    MailBee.Mime.EmailAddressCollection objBccList = objMM.Bcc;
                    if (objBccList != null)
                    {
                        string strBccText = null;
                        // Bcc likewise replaces the item's BCC, and the row shows Chilkat's Bcc
                        // entries.
                        emailItem.BCC = strBccText = objMM.Bcc.ToString();
                        string BCC = strBccText;
                        string[] TempBCC = emailItem.BCC.Split(chrSplitter, StringSplitOptions.RemoveEmptyEntries);
                        if (TempBCC.Length > 1)
                        {
                            strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>Bcc:</b> " + pdffontstyleend + "</td>");

                            if (!(blindRecepient == null && !blindRecepient.Contains("<")) || blindRecepient.Contains(">"))
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + _FormatHtmlTag(blindRecepient) + pdffontstyleend + "</dt></td>");
                            }
                            else
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + blindRecepient + pdffontstyleend + "</dt></td>");
                            }
                            strHeader.Append("</tr>");
                        }
                        else
                        {
                            strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>Bcc:</b> " + pdffontstyleend);

                            if (!(blindRecepient == null && !blindRecepient.Contains("<")) || blindRecepient.Contains(">"))
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + _FormatHtmlTag(blindRecepient) + pdffontstyleend + "</dt></td>");
                            }
                            else
                            {
                                strHeader.Append("<td><dt>" + pdffontstyle + blindRecepient + pdffontstyleend + "</dt></td>");
                            }
                            strHeader.Append("</tr>");
                        }
                    }
                    // The raw X-Priority header value from Chilkat is shown, escaped, when
                    // present.
                    if (!string.IsNullOrEmpty(mailImportance))
                    {
                        strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>Importance:</b> " + pdffontstyleend + "</td>");
                        strHeader.Append("<td><span style='max-width:700px;word-wrap:break-word;'><dt>" + pdffontstyle + _FormatHtmlTag(mailImportance) + pdffontstyleend + "</dt> </span></td>");
                        strHeader.Append("</tr>");
                    }
                }
                // The subject's angle brackets are escaped first. The meta search on it therefore
                // cannot match, and the utf-8 meta tag is always placed at the start of the
                // header.
                string strSubject = _FormatHtmlTag(objMM.Subject);
                //Regular Expression to find Meta tag in the body
                Regex ReMeta = new Regex("(<meta[^>]*charset[ \t]*=[ \t\"]*)([^<> \r\n\"]*)",
                    RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strSubject = ReMeta.Replace(strSubject, "$1utf-8");

                //Insert Charset only if Meta tag is not present in the body
                if (!ReMeta.IsMatch(strSubject))
                {
                    strHeader.Insert(0, "<meta HTTP-EQUIV=\"Content-Type\" Content=\"text-html; charset=utf-8\">");
                }

                strSubject = ProcessTags(strSubject);
                strHeader.Append(string.Format("<tr> <td style = 'vertical-align:top;'>" + pdffontstyle + "<b>Subject:</b>{0}\r\n" + pdffontstyleend + "</td>", "<td><dt>" + pdffontstyle + _FormatHtmlTag(strSubject) + "</font></dt></td>"));
                strHeader.Append("</tr>");
                //get attachments from the mail item
                ArrayList objAttachmentPath = new ArrayList();
                // The Mail item's attachment list is kept as the fallback for the listing below.
                objAttachmentPath.Add(((GenericMessageItem)emailItem).Attachments);

                ArrayList attachmentList;
                // The attachments must be an ArrayList; another collection type fails this cast
                // and ends in the outer catch.
                attachmentList = (ArrayList)objAttachmentPath[0];
                attachmentCount = 0;

                MailBee.Mime.AttachmentCollection objChilkatAttachList = objMM.Attachments;
                // The count is MailBee's attachment count when it has any, otherwise the Mail
                // item's.
                if (attachmentList != null && attachmentList.Count > 0)
                    attachmentCount = attachmentList.Count;
                if (objChilkatAttachList != null && objChilkatAttachList.Count > 0)
                    attachmentCount = objChilkatAttachList.Count;

                att = null;

                strAllAttachment = new System.Text.StringBuilder();

                if (attachmentCount > 0)
                {
                    try
                    {
                        // The temporary folder is created before any attachment is saved into it.
                        if (!System.IO.Directory.Exists(tempFolder))
                            System.IO.Directory.CreateDirectory(tempFolder);

                        strHeader.Append("<tr><td style = 'vertical-align:top;'>" + pdffontstyle + "<b>Attachments:</b>" + pdffontstyleend + "</td>");

                        for (int j = 0; j < attachmentCount; j++)
                        {
                            string FileName = null;
                            // Entries come from MailBee's list. When only the Mail item has
                            // attachments, att stays null, the first use throws, and the catch
                            // below lists the item's names instead.
                            if (objChilkatAttachList.Count > 0 && objChilkatAttachList.Count > j)
                                att = objChilkatAttachList[j];

                            string fileName = Path.GetExtension(att.Filename);
                            // Displayed name: the attachment's Filename, or "Attach" without one.
                            if (!string.IsNullOrEmpty(att.Filename))
                                FileName = att.Filename;
                            else
                                FileName = "Attach";

                            //if extension is missing
                            if (Path.GetExtension(att.Filename) == null || Path.GetExtension(att.Filename) == "")
                            {
                                if (fileName != null && FileName != null)
                                {
                                    if (!string.IsNullOrEmpty(FileName))
                                    {
                                        if (string.IsNullOrEmpty(Path.GetExtension(FileName)) && !string.IsNullOrEmpty(fileName))
                                            FileName = FileName + fileName;
                                    }
                                    else
                                        FileName = "Attach.eml";
                                }
                            }
                            //If attachment is winmail.dat then there no use of exporting it
                            if (String.Compare(FileName, "winmail.dat") == 0)
                            {
                                // As on the object route, winmail.dat is left out of both the list
                                // and the body.
                                continue;
                            }

                            //handle attachment path exceed 245 characters
                            if (FileName.Length - 4 > 100)
                            {
                                // Same cut as on the object route: a name over 104 characters
                                // keeps its first 96 plus the extension.
                                string fname = FileName;
                                string extn = string.Empty;
                                if (fname.Contains("."))
                                    extn = fname.Substring(fname.LastIndexOf("."));

                                FileName = FileName.Substring(0, 96) + extn;
                            }

                            //get attachment name and include path to it.
                            string NativeWindowsPath = string.Format(@"{0}\{1}", tempFolder, RemoveInvalidCharsFromFileName(FileName));
                            // Default target in the temporary folder, e.g.
                            // "C:\Temp\Work\logo.png".
                            NativeWindowsPath = RemoveInvalidCharsFromFilePath(NativeWindowsPath);
                            // The display name is escaped only after the path is built, so the
                            // path keeps the raw characters.
                            FileName = _FormatHtmlTag(FileName);


                            if (ExportType == "HTML")
                            {
                                // HTML export: the attachment is saved beside the page, and
                                // NativeWindowsPath becomes the link text from
                                // SaveAllAttachmentsToDestFolder, e.g. "Budget\a(1).pdf", or null
                                // when the save failed. The entry at the last index shows that
                                // saved name; earlier ones show the display name.
                                SaveAllAttachmentsToDestFolder(objWriterParam, out NativeWindowsPath, att, m_diskFullInfo);
                                if (j == attachmentCount - 1)
                                    strAllAttachment.Append("<a href='" + NativeWindowsPath + "'><font color='blue'><u>" + _FormatHtmlTag(Path.GetFileName(NativeWindowsPath)) + "</u></font></a>");
                                else
                                    strAllAttachment.Append("<a href='" + NativeWindowsPath + "'><font color='blue'><u>" + FileName + "</u></font></a>,");
                            }
                            else
                            {
                                // Other exports save only inline attachments and image files to
                                // the temporary folder, but every path goes into AttachmentsName
                                // for the caller.
                                if (att != null && (att.IsInline || (att.IsFile && att.ContentType.Contains("image"))))
                                    att.Save(NativeWindowsPath, true);
                                objWriterParam.AttachmentsName.Add(NativeWindowsPath);
                                // The PDF listing uses the PDF font size and family in blue, and
                                // other output a blue font tag. Every entry ends with a newline
                                // character, and every one except the last index with a comma.
                                if (objWriterParam.pdfPageDetails != null)
                                {
                                    if (j == attachmentCount - 1)
                                        strAllAttachment.Append("<span style='font-size:" + objWriterParam.pdfPageDetails.Font_Size + ".0pt;color:blue;font-family:" + objWriterParam.pdfPageDetails.Font_Family + ";'><u>" + FileName + "\n" + "</u></span>");
                                    else
                                        strAllAttachment.Append("<span style='font-size:" + objWriterParam.pdfPageDetails.Font_Size + ".0pt;color:blue;font-family:" + objWriterParam.pdfPageDetails.Font_Family + ";'><u>" + FileName + "\n" + "</u></span>" + ",");
                                }
                                else
                                {
                                    if (j == attachmentCount - 1)
                                        strAllAttachment.Append("<font color='blue'><u>" + FileName + "\n" + "</u></font>");
                                    else
                                        strAllAttachment.Append("<font color='blue'><u>" + FileName + "\n" + "</u></font>" + ",");
                                }
                            }

                            // Taken once the HTML export has saved the attachment, so the page shows the saved file.
                            string filePath = ToFileUri(NativeWindowsPath);
                            //Check for Content ID or image attachment (inline images)
                            if (att != null && !string.IsNullOrEmpty(att.ContentID) && (att.ContentID.Length > 0))
                            {
                                // Use ContentID reference rather than raw attachment name
                                strBody = ReplaceCid(strBody, NormalizeContentId(att.ContentID), filePath);
                            }
                            else if (att != null && string.Compare(att.ContentType, 0, "image/", 0, ("image/").Length, true) == 0)
                            {
                                // An image attachment without a Content-ID is appended below the
                                // body after a rule.
                                strBody = strBody + string.Format("<hr><img src=\"{0}\">", filePath);
                            }
                        }

                    }
                    catch (Exception)
                    {
                        // Fallback listing when the attachment loop throws, for non-HTML exports
                        // only. Names come from the Mail item, FileName plus Extension or ".eml",
                        // styled with the PDF font and without separators. Without pdfPageDetails,
                        // that styling throws and the method returns false.
                        if (ExportType != "HTML")
                        {
                            for (int j = 0; j < attachmentList.Count; j++)
                            {
                                string FileName = null;
                                attach = (TORTEZA.SysMessagingItems.Attachment)attachmentList[j];
                                if (attach.Extension != null)
                                {
                                    FileName = attach.FileName + attach.Extension;
                                }
                                else
                                {
                                    FileName = attach.FileName + ".eml";
                                }
                                strAllAttachment.Append("<span style='font-size:" + objWriterParam.pdfPageDetails.Font_Size + ".0pt;color:blue;font-family:" + objWriterParam.pdfPageDetails.Font_Family + ";'><u>" + FileName + "\n" + "</u></span>");
                            }
                        }
                    }
                }

                // The attachment cell and row close even when no attachments were listed.
                strHeader.Append("<td>" + strAllAttachment.ToString() + "</td>");
                strHeader.Append("</tr>");
                strHeader.Append("</table>");

                //Regular Expression to find Meta tag in the body
                Regex ReMeta1 = new Regex("(<meta[^>]*charset[ \t]*=[ \t\"]*)([^<> \r\n\"]*)",
                  RegexOptions.IgnoreCase | RegexOptions.Multiline);

                //replace charset only if one Meta tag is already present in the body
                strBody = ReMeta1.Replace(strBody, "$1utf-8");


                //Insert Charset only if Meta tag is not present in the body

                if (!ReMeta1.IsMatch(strBody))
                {
                    // When the body declares no charset, another utf-8 meta tag goes to the start
                    // of the header.
                    strHeader.Insert(0, "<meta HTTP-EQUIV=\"Content-Type\" Content=\"text-html; charset=utf-8\">");
                }
                if (objWriterParam.pdfPageDetails != null)
                {
                    // With PDF settings, every text run of the body takes the PDF font size, color
                    // and family through ApplyFontSizeFontandFontclr.
                    strBody = ApplyFontSizeFontandFontclr(strBody, objWriterParam);
                }
                strBody = ProcessTags(strBody);

                strHeader.Append("</p>");
                //apply font properties for non-ascii emails
                if (objWriterParam.pdfPageDetails != null)
                {
                    // PDF pages close the span, table, body and html here; the other page closes
                    // them after the optional header dump.
                    strBody = strHeader.ToString() + "<hr>" +
                   "<span style='font-size:" + objWriterParam.pdfPageDetails.Font_Size + ".0pt;color:" + objWriterParam.pdfPageDetails.Font_Color + ";font-family:" + objWriterParam.pdfPageDetails.Font_Family + "; max-width:700px;word-wrap:break-word;'>" + strBody +
                   "</span></table>" + "</body></html>";
                }
                else
                {
                    strBody = strHeader.ToString() + "<hr>" + "<p class='test'>" +
                   "<span style='max-width:700px;word-wrap:break-word;'>" + strBody +
                   "</span>";
                }


                // The raw header dump is added only when ExportType is set and is not "PDF",
                // pdfPageDetails exists and its MIMEView is on.
                if (ExportType != null && ExportType != "" && ExportType != "PDF" && objWriterParam.pdfPageDetails != null && objWriterParam.pdfPageDetails.MIMEView)
                {
                    if (!string.IsNullOrEmpty(emlFile) && System.IO.File.Exists(emlFile))
                    {
                        objAspose = Aspose.Email.MailMessage.Load(emlFile);
                        objHeaders = objAspose.Headers;

                        objEmailHeader = new StringBuilder();
                        // After four line breaks, each header follows on its own line as "Key :
                        // first value".
                        objEmailHeader.Append("<html><font face=\"Courier New,Arial\" size=4>" + "<br>" + "<br>" + "<br>" + "<br>");
                        objEmailHeader.Append("<b>Email Header:</b> " + "<br>");

                        for (int i = 0; i < objHeaders.Count; i++)
                        {
                            //add new line if header value is large, users can able to view whole header value.
                            int charcount = 1;
                            string[] keys = objHeaders.AllKeys;
                            string[] values = objHeaders.GetValues(keys[i]);
                            // The SendTo value gets a newline after every 100th character, so a
                            // 250-character list gets them after characters 100 and 200.
                            if (keys[i] == "SendTo")
                            {
                                char[] newHeader = values[0].ToCharArray();
                                StringBuilder sb = new StringBuilder();
                                foreach (char newLine in newHeader)
                                {
                                    sb.Append(newLine);
                                    if (charcount++ % 100 == 0)
                                    {
                                        sb.Append("\n");
                                    }
                                }
                                values[0] = sb.ToString();
                            }
                            if (keys[i] == "CopyTo")
                            {
                                char[] newHeader = values[0].ToCharArray();
                                StringBuilder sb = new StringBuilder();
                                foreach (char newLine in newHeader)
                                {
                                    sb.Append(newLine);
                                    if (count++ % 100 == 0)
                                    {
                                        sb.Append("\n");
                                    }
                                }
                                values[0] = sb.ToString();
                            }
                            if (keys[i] == "BlindCopyTo")
                            {
                                char[] newHeader = values[0].ToCharArray();
                                StringBuilder sb = new StringBuilder();
                                foreach (char newLine in newHeader)
                                {
                                    sb.Append(newLine);
                                    if (count++ % 100 == 0)
                                    {
                                        sb.Append("\n");
                                    }
                                }
                                values[0] = sb.ToString();
                            }
                            // Only the first value of each header is shown.
                            objEmailHeader.Append(keys[i] + " : " + values[0] + "<br>");

                        }
                        objEmailHeader.Append("</body></html>");
                        strBody += objEmailHeader;
                    }
                }
                else
                {
                    // Without the dump, the paragraph, body and page are closed here.
                    strBody += "</p>" + "</body></html>";
                }
                if (!System.IO.Directory.Exists(tempFolder))
                    System.IO.Directory.CreateDirectory(tempFolder);
                // HTML export writes the page as UTF-8 to Sys_Html.html in TempStorageFolderPath,
                // which is the bracketed work folder when SaveMail runs the export, and returns
                // its path.
                if (ExportType == "HTML")
                {
                    htmlFileName = objWriterParam.TempStorageFolderPath + "\\Sys_Html.html";
                    FileStream objFileStream = null;
                    byte[] HtmlByte = null;
                    objFileStream = new System.IO.FileStream(htmlFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);

                    HtmlByte = System.Text.Encoding.UTF8.GetBytes(strBody);

                    objFileStream.Write(HtmlByte, 0, HtmlByte.Length);
                    objFileStream.Close();
                    objFileStream.Dispose();
                }
                objWriterParam.HtmlContent = null;
                // HtmlContent gets the markup on every route, the HTML export included.
                objWriterParam.HtmlContent = strBody;
                objMM.Dispose();
                objMM = null;
                objChilkatAttachList = null;
                att = null;
            }
            catch (System.IO.IOException exc)
            {
                // An IOException leaves the result true; only codes 39 or 112 are reported,
                // through eDriveFullInfo.
                int errorCode = Marshal.GetHRForException(exc) & ((1 << 16) - 1);
                if (errorCode == 39 || errorCode == 112)
                {
                    raiseEvent();
                }
            }
            catch (Exception e)
            {
                retValue = false;
                Message.ObjLogger.Error(e.Message + "\n" + e.StackTrace);
            }
            finally
            {
                if (strHeader != null)
                    strHeader = null;
                if (strAllAttachment != null)
                    strAllAttachment = null;
                if (emailItem != null)
                {
                    emailItem = null;

                }
            }
            return retValue;
        }

        /// <summary>
        /// Applies the PDF font to every text run of an HTML fragment. Aspose.Words loads it, each
        /// Run takes the size, color and family, and the document is saved as Sys_HtmlBody.html in
        /// the temporary folder. HtmlAgilityPack then makes every img src absolute against that
        /// file, and the body's inner HTML is returned. On any error, the input comes back
        /// unchanged.
        /// </summary>
        public string ApplyFontSizeFontandFontclr(string html, TORTEZA.Writer.CreateParams objWriterParam)
        {
            const string methodName = nameof(ApplyFontSizeFontandFontclr);
            Uri baseUri = null;
            HtmlAgilityPack.HtmlDocument htmlDoc = null;
            string htmlFilePath = "";
            Aspose.Words.Loading.HtmlLoadOptions loadOptions = null;
            Aspose.Words.Document docAspose = null;

            try
            {
                htmlFilePath = objWriterParam.TempStorageFolderPath + "\\Sys_HtmlBody.html";
                loadOptions = new Aspose.Words.Loading.HtmlLoadOptions();
                loadOptions.ResourceLoadingCallback = new SkipExternalResources();
                // The fragment is wrapped in <html> and read from memory as UTF-8.
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes("<html>" + html + "</html>")))
                {
                    docAspose = new Aspose.Words.Document(ms, loadOptions);
                }

                foreach (Aspose.Words.Node node in docAspose.GetChildNodes(Aspose.Words.NodeType.Run, true))
                {
                    Aspose.Words.Run run = (Aspose.Words.Run)node;
                    // double.Parse uses the current culture, so reading a size such as "10.5"
                    // depends on its decimal separator; a failure ends in the catch and returns
                    // the input.
                    run.Font.Size = double.Parse(objWriterParam.pdfPageDetails.Font_Size);
                    run.Font.Color = System.Drawing.Color.FromName(objWriterParam.pdfPageDetails.Font_Color);
                    run.Font.Name = objWriterParam.pdfPageDetails.Font_Family;
                }

                docAspose.Save(htmlFilePath, Aspose.Words.SaveFormat.Html);
                htmlDoc = new HtmlAgilityPack.HtmlDocument();
                htmlDoc.Load(htmlFilePath, System.Text.Encoding.UTF8);
                baseUri = new Uri(htmlFilePath);

                try
                {
                    var imgNodes = htmlDoc.DocumentNode.SelectNodes("//img[@src]");
                    if (imgNodes != null)
                    {
                        foreach (var img in imgNodes)
                        {
                            string src = img.GetAttributeValue("src", "");
                            if (string.IsNullOrEmpty(src))
                                continue;

                            Uri imgUri;
                            if (!Uri.TryCreate(src, UriKind.Absolute, out imgUri))
                            {
                                imgUri = new Uri(baseUri, src);
                            }

                            img.SetAttributeValue("src", imgUri.AbsoluteUri);
                        }
                    }
                }
                catch
                {
                }

                // A document without a body element yields null.
                html = htmlDoc.DocumentNode.SelectSingleNode("//body")?.InnerHtml;

                if (File.Exists(htmlFilePath))
                {
                    try
                    {
                        File.Delete(htmlFilePath);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error(CLASS_NAME + "->" + methodName + " :: " + ex.Message);
            }
            finally
            {
                // The saved HTML file is removed whatever happened, and delete errors are ignored.
                if (File.Exists(htmlFilePath))
                {
                    try
                    {
                        File.Delete(htmlFilePath);
                    }
                    catch
                    {
                    }
                }
            }
            return html;
        }


        #region strikeOutString
        private string strikeOutString(string p_str)
        {
            string redaktedString = null;
            try
            {
                // One asterisk per character, so "secret" gives "******". An empty string gives
                // null, and so does null input once the error is logged.
                for (int i = 0; i < p_str.Length; i++)
                {
                    redaktedString += "*";
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error("MailToHtml->strikeOutString :: " + e.Message);
                Message.ObjLogger.Error("StackTrace :: " + e.StackTrace);
            }
            return redaktedString;
        }
        #endregion

        #region addSpace
        private string addSpace(int p_SpaceCount)
        {
            string p_space = "";
            // Returns p_SpaceCount non-breaking spaces, so 3 gives "&nbsp;&nbsp;&nbsp;"; zero or
            // less gives an empty string.
            for (int i = 0; i < p_SpaceCount; i++)
            {
                p_space += "&nbsp;";
            }
            return p_space;
        }
        #endregion

        #region ProcessTags

        /// <summary>
        /// Adds "/" before the closing "&gt;" of META and IMG tags. The loops start only when
        /// "META" or "IMG" appears in upper case in the rest of the text, while the searches inside
        /// ignore case. Trace: "&lt;META charset=x&gt;&lt;IMG src=a&gt;" becomes "&lt;META
        /// charset=x/&gt;&lt;IMG src=a/&gt;". Any error is logged, and the text as changed so far
        /// is returned.
        /// </summary>
        private string ProcessTags(string html)
        {
            string subsString = "/";
            string completeString = html;
            int tagStartIndex = 0, tagEndIndex = 0;
            try
            {
                if (string.IsNullOrEmpty(html))
                    return html;
                // Each pass searches from the last tag end and keeps only the text from the new
                // ">" onward in completeString, so the loop ends once no later "META" remains.
                while (completeString.Contains("META"))
                {
                    tagStartIndex = html.IndexOf("meta", tagEndIndex, StringComparison.OrdinalIgnoreCase);
                    tagEndIndex = html.IndexOf(">", tagStartIndex, StringComparison.OrdinalIgnoreCase);
                    completeString = html.Substring(tagEndIndex);
                    html = html.Insert(tagEndIndex, subsString);
                }
                completeString = html;
                // The IMG pass continues from where the META pass ended.
                while (completeString.Contains("IMG"))
                {
                    tagStartIndex = html.IndexOf("IMG", tagEndIndex, StringComparison.OrdinalIgnoreCase);
                    tagEndIndex = html.IndexOf(">", tagStartIndex, StringComparison.OrdinalIgnoreCase);
                    completeString = html.Substring(tagEndIndex);
                    html = html.Insert(tagEndIndex, subsString);
                }
            }
            catch (Exception e)
            {
                Message.ObjLogger.Error(e.Message + "\n" + e.StackTrace);
            }
            return html;
        }


        #endregion

        /// <summary>
        /// Shared disk-full signal called by every space or drive error path; a handler's exception
        /// is logged, so the failing save still ends normally.
        /// </summary>
        private void raiseEvent()
        {
            try
            {
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("MailToHtml->raiseEvent :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Raised when a long path is moved: by the ref overload of
        /// GetShortFilePathIfExceedsLongPath with the new folder, and by ProcessLongPath with the
        /// full new path.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;

    }
}
