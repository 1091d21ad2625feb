/*
 * Turns a journal item into an HTML table of its readable properties and writes it to a randomly
 * named temporary file. It then saves the item's attachments into a subfolder named after the
 * journal and, unless PDF page details are given, copies the HTML to the destination folder.
 * SaveJournal drives the work: it cleans names with RemoveInvalidCharsFromFileName and
 * RemoveInvalidCharsFromFilePath, renders rows through AppendProperty, and asks
 * GetShortFilePathIfExceedsLongPath for a unique, length-limited path before anything reaches the
 * destination. The m_isRaiseLongFilePath flag is shared between calls:
 * SaveAllAttachmentsToDestFolder clears it before each of its path checks, and the path check sets
 * it back afterwards. Disk-full conditions raise eDriveFullInfo rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using TORTEZA.MessagingHelper;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;
namespace HtmlWriter2
{
    /// <summary>
    /// Class responsible for converting a journal item to an HTML file
    /// </summary>
    internal class JournalToHtml
    {
        /// <summary>
        /// Export drive full
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;

        /// <summary>
        /// Export File Name Changed
        /// </summary>
        /// <param name="p_exportFileNameChangedInfo"></param>
        public delegate void ExportFileNameChanged(ExportFileInfo p_exportFileNameChangedInfo);
        /// <summary>
        /// Raised by GetShortFilePathIfExceedsLongPath when an over-long path is moved under the
        /// short folder; OriginalFileName carries the path before the move and ChangedFileName
        /// carries the new folder, not the final file name.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;

        #region Private Members

        private bool m_diskFullInfo = true;

        /// <summary>
        /// When true, the next path check may raise onExportFileNameChanged;
        /// SaveAllAttachmentsToDestFolder sets it false before each check and
        /// GetShortFilePathIfExceedsLongPath sets it back to true at its end, so the suppression
        /// covers one call only.
        /// </summary>
        private bool m_isRaiseLongFilePath = true;

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Ctor
        /// </summary>
        public JournalToHtml()
        {
            m_diskFullInfo = true;
            m_isRaiseLongFilePath = true;

            // configure logging
            log4net.Config.XmlConfigurator.Configure();
        }

        #endregion Constructor

        #region Private Methods

            #region objMethods_eDriveFullInfo
        //For DiskAlert

        /// <summary>
        /// Raises the drive full event
        /// </summary>
        private void objMethods_eDriveFullInfo()
        {
            // Exceptions thrown by a handler are logged here rather than passed on to the caller.
            try
            {
                // raise event
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception ex)
            {
                // log exception
                Message.ObjLogger.Error("JournalToHtml->objMethods_eDriveFullInfo :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }
        #endregion

        #region raiseEvent

        /// <summary>
        /// Raises the drive full event
        /// </summary>
        private void raiseEvent()
        {
            // Every disk-full branch in this class calls this method; a throwing handler is logged
            // and swallowed so the save that detected the condition can still return its own
            // result.
            try
            {
                // raise event
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception ex)
            {
                // log exception
                Message.ObjLogger.Error("JournalToHtml->raiseEvent :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }
        #endregion raiseEvent

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// remove invalid characters from file name
        /// </summary>
        /// <param name="filename">original file name</param>
        /// <returns>filename that do not have invalid characters</returns>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            // Starting from the input means a failure leaves the name as given; a null input
            // throws inside the try and comes back as null.
            string newFilename = filename;
            try
            {
                // The invalid file-name set includes both slash characters and the colon, so the
                // result is a single path segment, e.g. "Re: plan/v2" becomes "Re_ plan_v2".
                char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();

                foreach (char invalidChar in invalidChars)
                {
                    newFilename = newFilename.Replace(invalidChar, '_');
                }
            }
            catch (Exception ex)
            {
                // log exception
                Message.ObjLogger.Error("JournalToHtml->RemoveInvalidCharsFromFileName :: ", ex);
                Message.ObjLogger.Error("StackTrace :: "+ex.StackTrace);
            }

            return newFilename;
        }

        /// <summary>
        /// Convert RTF to HTML using MailManipulator
        /// </summary>
        /// <param name="p_strPropValue"></param>
        /// <returns></returns>
        public string ConvertRTFtoPlainUsingMailManipulator(string p_strPropValue)
        {
            // Converts the given RTF text to HTML; on success the HTML replaces the input, and if
            // the conversion throws the original text is returned unchanged.
            MailManipulator m_objMailManipulator = null;
            string strHTML = "";
            try
            {
                m_objMailManipulator = new MailManipulator();
                strHTML = m_objMailManipulator.convertRTF_To_HTML(p_strPropValue);
                p_strPropValue = strHTML;
            }
            catch (Exception)
            {
                m_objMailManipulator = null;
            }
            finally
            {
                m_objMailManipulator = null;
                strHTML = null;
            }

            return p_strPropValue;
        }

        /// <summary>
        /// To Save Journal in HTML format
        /// </summary>
        /// <param name="p_Params">Parameters for Journal.Contains all properties .</param>
        /// <param name="SavedFilePath">Return Saved File Path in this parameter</param>
        /// <param name="FileNameChanged">Return true or false on file name change.</param>
        /// <param name="f_diskFullInfo"></param>
        /// <returns>Returns value true/false</returns>
        internal bool SaveJournal(CreateParams p_Params, out string SavedFilePath, out bool FileNameChanged, bool f_diskFullInfo)
        {
            // Success is set only inside the copy loop, so any exception before that point leaves
            // the result false.
            bool blnSuccess = false;

            SavedFilePath = null;
            FileNameChanged = false;
            string strSourceFileName = null;
            StringBuilder objbuild = null;
            byte[] data = null;
            FileStream stream = null;
            bool blnFileNameChanged = false;
            Random objRandom = new Random();

            // The temporary file gets a random integer name under TempStorageFolderPath;
            // FileMode.Create below overwrites any file already there with that name.
            string strTempStorageFolderPath_FilePath = p_Params.TempStorageFolderPath + System.IO.Path.DirectorySeparatorChar.ToString() + objRandom.Next().ToString() + ".html";
            try
            {
                // write journal file
                strSourceFileName = RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);
                // Trailing backslashes are trimmed before joining, so "D:\Out\" and "Trip" give
                // "D:\Out\Trip.html" without a doubled separator.
                SavedFilePath = p_Params.DestinationFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + strSourceFileName + ".html";

                // A message item of any other type fails this cast and lands in the outer catch,
                // so the method returns false without writing anything.
                JournalItem p_objMessageItem = (JournalItem)p_Params.objGenericMsgItem;

                objbuild = new StringBuilder();

                // Rows come from every public property of the runtime type, in the order
                // reflection returns them, so a property added to the item type adds a row here
                // unless its name hits the skip filter below.
                PropertyInfo[] propertyInfos = p_objMessageItem.GetType().GetProperties();

                // With PDF page details the font size is halved by integer division, e.g. "21"
                // gives size 10; a non-numeric size throws FormatException, which the outer catch
                // handles before any file is created.
                if (p_Params.pdfPageDetails != null)
                {
                    objbuild.Append("<html><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2).ToString() + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">");
                    objbuild.Append("<h1 align ='center'>" + Message.HtmlEscape(p_objMessageItem.Subject) + "</h1>");
                    objbuild.Append("<body><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2).ToString() + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">");
                    objbuild.Append("<table border ='1' align ='center'>");
                }
                else
                {

                    // Without PDF page details a fixed font face and size are used for the heading
                    // and body.
                    objbuild.Append("<html><font face=\"Courier New,Arial\" size=4>");
                    objbuild.Append("<h1 align ='center'>" + Message.HtmlEscape(p_objMessageItem.Subject) + "</h1>");
                    objbuild.Append("<body><font face=\"Courier New,Arial\" size=4>");
                    objbuild.Append("<table border ='1' align ='center'>");
                }


                foreach (PropertyInfo propertyInfo in propertyInfos)
                {
                    try
                    {
                        string name = propertyInfo.Name;
                        bool isConvertedHtml = false;
                        //identifier, RTF, ICS path and attachment properties are not written
                        if ((name.Contains("_ID")) || (name.Contains("RTF")) || (name.Contains("ICSPath")) || (name.Contains("Attachments")))
                        {
                            // Matching is by substring, so RTFBody and any other name merely
                            // containing these fragments are dropped; the Body case below
                            // therefore converts RTFBody itself.
                            continue;
                        }

                        // The property is looked up by name on the runtime type; an exception
                        // while reading it goes to the per-property catch, so the remaining rows
                        // are still written.
                        object property = p_objMessageItem.GetType().GetProperty(name).GetValue(p_objMessageItem, null);

                        if (name.Equals("Body"))
                        {
                            // The RTF is converted only when Body is null and RTFBody is present;
                            // the result is already HTML, so it is flagged to bypass escaping. If
                            // the conversion throws, property stays null and the Body row is left
                            // out.
                            if (p_objMessageItem.Body == null && p_objMessageItem.RTFBody != null)
                            {
                                // Convert RTF body to HTML
                                try
                                {
                                    MailManipulator objManipulator = new MailManipulator();
                                    property = objManipulator.Convert_RTF_to_HTML_UsingAspose(p_objMessageItem.RTFBody);
                                    isConvertedHtml = true;
                                }
                                catch { }
                            }
                        }

                        // The comparison is on the text of the value, so it matches only when the
                        // current culture renders the minimum date in exactly this form.
                        if ((property != null) && (property.ToString() == "01-01-0001 12:00:00 AM"))
                        {
                            // if unable to convert null value to datetime then it set date to 1 jan 0001 at 12 AM 
                            // then return invalid dateTime string for property 
                            property = p_objMessageItem.GetType().GetProperty(TORTEZA.IPM.Common.PropertyCollectionUtility.SysCorePropStrings.PROP_UNDEFINED).GetValue(p_objMessageItem, null);
                        }

                        // Values are HTML-escaped unless they came from the RTF conversion; null
                        // values produce no row at all.
                        if (!string.IsNullOrEmpty(name) && property != null)
                            AppendProperty(name, ref objbuild, isConvertedHtml ? property.ToString() : Message.HtmlEscape(property.ToString()), p_Params);
                    }
                    catch (Exception ex)
                    {
                        // Skipping just this property keeps one unreadable value from dropping the
                        // whole document.
                        Message.ObjLogger.Error("JournalToHtml->SaveJournal :: " + ex.Message);
                        Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
                        continue;
                    }
                }
                objbuild.Append("</table></html>");

                // The finished HTML is stored on the parameters before any file work, so it is
                // available on p_Params even when the PDF case skips the copy below or a later
                // step fails.
                p_Params.HtmlContent = objbuild.ToString();
                // write to temp storage first
                stream = new FileStream(strTempStorageFolderPath_FilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                // The content is written as UTF-8 bytes, and the stream is disposed right away so
                // the temporary file is closed before File.Copy reads it.
                data = System.Text.Encoding.UTF8.GetBytes(objbuild.ToString());
                stream.Write(data, 0, data.Length);
                stream.Dispose();
                stream = null;
                data = null;

                // The journal path is made unique and, if it is longer than 242 characters, moved
                // under the short folder; a move can raise onExportFileNameChanged here, unlike
                // the attachment path checks, which clear the flag first.
                blnFileNameChanged = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref SavedFilePath);

                // Attachments are saved before the journal HTML is copied, and their outcome
                // becomes the method's result once the copy succeeds; the attachment folder is
                // named after the journal without its .html extension.
                bool attachmentsSaved = SaveAllAttachmentsToDestFolder(p_Params, null, SavedFilePath, f_diskFullInfo);

                // Only the part after the first backslash is cleaned, so a drive prefix such as
                // "C:" keeps its colon.
                SavedFilePath = RemoveInvalidCharsFromFilePath(SavedFilePath);

                // With f_diskFullInfo false the loop body never runs and the method returns false;
                // otherwise every branch breaks, so at most one copy is attempted.
                while (f_diskFullInfo)
                {
                    try
                    {
                        // When PDF page details are present, no HTML file is copied to the
                        // destination; only HtmlContent and the attachments are produced.
                        if (p_Params.pdfPageDetails == null)
                        {
                            // copy from temp storage to destination
                            System.IO.File.Copy(strTempStorageFolderPath_FilePath, SavedFilePath, true);
                        }
                        blnSuccess = attachmentsSaved;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Message.ObjLogger.Error("JournalToHtml->SaveJournal :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                        // Disk-full is recognised from the exception message text; both branches
                        // end the attempt as failed, and only disk-full also raises
                        // eDriveFullInfo.
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            // raise event
                            raiseEvent();
                            blnSuccess = false;
                            break;
                        }
                        else
                        {
                            blnSuccess = false;
                            break;
                        }
                    }
                }
             }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("JournalToHtml->SaveJournal :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                // This runs on every path, so the temporary file is removed whether the copy
                // succeeded, failed or was skipped.
                if (stream != null)
                    stream.Dispose();
                // Remove temp file from the path
                if (File.Exists(strTempStorageFolderPath_FilePath))
                    File.Delete(strTempStorageFolderPath_FilePath);
                objbuild = null;
                objRandom = null;
            }
            return blnSuccess;
        }

        #endregion Public Methods

        #region Private Methods

        #region AppendProperty
        /// <summary>
        /// Appending property value to the html.
        /// </summary>
        /// <param name="p_PropertyName"></param>
        /// <param name="p_objbuild"></param>
        /// <param name="p_item"></param>
        /// <param name="p_Params"></param>
        internal void AppendProperty(string p_PropertyName, ref StringBuilder p_objbuild, string p_item, CreateParams p_Params)
        {
            // Each property becomes one two-cell row holding the bold name with a colon, then the
            // value, which is inserted as given, so escaping is the caller's job. With PDF page
            // details both cells repeat the halved font size, colour and family, and a non-numeric
            // size throws to the caller.
            if (p_Params.pdfPageDetails != null)
            {
                p_objbuild.Append("<tr><td style='vertical-align:top;'><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2).ToString() + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\"><b>" + p_PropertyName + ":</b> </font></td>");

                p_objbuild.Append("<td><span style='word-wrap;'><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2).ToString() + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">" + p_item + "</font></span></td>");
                p_objbuild.Append("</tr>");
            }
            else
            {
                p_objbuild.Append("<tr><td style='vertical-align:top;'><b>" + p_PropertyName + ":</b> </td>");

                p_objbuild.Append("<td><span style='word-wrap;'>" + p_item + "</span></td>");
                p_objbuild.Append("</tr>");
            }
        }
        #endregion AppendProperty

        #region GetShortFilePathIfExceedsLongPath
        /// <summary>
        /// Get the destinationfolder path in the shorter length if destination folder path crosses 260 chars limit.
        /// </summary>
        /// <param name="ShortFolderPath">Folder path that has been specified on the destination folder UI screen by the user.Its a short folder path usually at the root level.</param>
        /// <param name="DestinationFilePath">Folder path that user wants to export in.</param>
        /// <returns>Returns value true/false.</returns>
        public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            // Returns true only when the path, after any unique renaming, exceeds 242 characters;
            // DestinationFilePath is updated in place and keeps any value already assigned if an
            // exception cuts the work short.
            bool blnFileNameChanged = false;
            string strDestFilePath = DestinationFilePath;
            string FileName = null;
            string FileExtension = null;
            try
            {
                if (!string.IsNullOrEmpty(strDestFilePath))
                {
                    // An existing file is not overwritten by the chosen name; it first gets a
                    // numbered variant such as "Trip(1).html". File.Exists is false for
                    // directories, so an existing attachment folder keeps its name and is reused.
                    if (File.Exists(strDestFilePath))
                    {
                        DestinationFilePath = CreateNewFileIsFileExistAlready(strDestFilePath);
                        strDestFilePath = DestinationFilePath;
                    }

                    // FileName is the last backslash segment without its final extension, and
                    // FileExtension includes the dot, e.g. "D:\Out\Trip.v2.html" gives "Trip.v2"
                    // and ".html"; a folder path with no dot leaves FileExtension null, so nothing
                    // is appended later.
                    FileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        if (FileName.Contains('.'))
                        {
                            FileName = FileName.Substring(0, FileName.LastIndexOf('.'));
                            FileExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // For example, a 250-character path is flagged and rebuilt below, while one of
                    // 242 characters or fewer is kept as is after the uniqueness check.
                    if (DestinationFilePath.Length > 242)
                    {
                        blnFileNameChanged = true;
                    }

                    if (blnFileNameChanged)
                    {
                        // Without a short folder the file stays in its own folder and only the
                        // name is trimmed; otherwise it moves into the IssueFileFolderName
                        // subfolder of the short folder, which is created on demand.
                        if (string.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }
                        else
                        {
                            if (!Directory.Exists(ShortFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + Message.IssueFileFolderName))
                            {
                                try
                                {
                                    Directory.CreateDirectory(ShortFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + Message.IssueFileFolderName);
                                }
                                catch (IOException ex)
                                {
                                    // The low 16 bits of the HRESULT give the Win32 error code
                                    // compared below; any other IOException is swallowed, and the
                                    // path is still redirected to the subfolder.
                                    int errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(ex) & ((1 << 16) - 1);

                                    // Handle file full errors.
                                    if (errorCode == 39 || errorCode == 112)
                                    {
                                        // raise event
                                        raiseEvent();
                                    }
                                }
                                ShortFolderPath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + Message.IssueFileFolderName;
                                // When the flag allows, the original path and the new folder are
                                // reported; the file name itself may still be trimmed afterwards.
                                if (m_isRaiseLongFilePath)
                                {
                                    //raise event for changed path
                                    ExportFileInfo exportFileNameChangedInfo = new ExportFileInfo();
                                    exportFileNameChangedInfo.OriginalFileName = strDestFilePath;
                                    exportFileNameChangedInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(exportFileNameChangedInfo);
                                }
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + Message.IssueFileFolderName;
                                if (m_isRaiseLongFilePath)
                                {
                                    //raise event if subfolder exists
                                    ExportFileInfo exportFileNameChangedInfo = new ExportFileInfo();
                                    exportFileNameChangedInfo.OriginalFileName = strDestFilePath;
                                    exportFileNameChangedInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(exportFileNameChangedInfo);
                                }
                            }
                        }

                        // The path is rebuilt without the extension, so the trimming below
                        // shortens only the base name.
                        strDestFilePath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + FileName;
                        int fileNameLength = FileName.Length;
                        if (strDestFilePath.Length > 242)
                        {
                            // Trims one character per pass until the path fits or one character
                            // remains. For example, a 236-character folder part and a 10-character
                            // name give 246, and four passes leave a 6-character name at exactly
                            // 242. The extension is added afterwards, so the final path can exceed
                            // 242 by its length.
                            while (strDestFilePath.Length > 242)
                            {
                                if (fileNameLength == 1)
                                {
                                    break;
                                }
                                strDestFilePath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + FileName.Substring(0, fileNameLength - 1);
                                fileNameLength--;
                            }
                        }
                        else
                        {
                            DestinationFilePath = (strDestFilePath) + FileExtension;
                        }

                        // The trimmed path is checked again for an existing file, since shortening
                        // can collide with a sibling; a clash gets a numbered variant, which
                        // already carries the extension.
                        string NewStrDestFilePath = (strDestFilePath) + FileExtension;
                        if (File.Exists(NewStrDestFilePath))
                        {
                            NewStrDestFilePath = CreateNewFileIsFileExistAlready(NewStrDestFilePath);
                            strDestFilePath = NewStrDestFilePath;
                        }
                        else
                            strDestFilePath = strDestFilePath + FileExtension;
                    }
                    else
                    {
                        strDestFilePath = DestinationFilePath;
                    }
                }
                // For a null or empty input this writes back the same value.
                DestinationFilePath = strDestFilePath;

            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("JournalToHtml->GetShortFilePathIfExceedsLongPath :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            // The flag is reset on every exit, including after an exception, so suppression from
            // the attachment step never outlasts one call.
            m_isRaiseLongFilePath = true;
            return blnFileNameChanged;
        }
        #endregion GetShortFilePathIfExceedsLongPath

        #region CreateNewFileIsFileExistAlready
        /// <summary>
        /// Tries "name(1).ext", "name(2).ext" and so on, built from the original parts, until no
        /// file exists; e.g. an existing "D:\Out\Trip.html" becomes "D:\Out\Trip(1).html", and
        /// suffixes never stack like "(1)(2)". An exception returns the last candidate reached.
        /// </summary>
        internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
        {
            string DirectoryName = string.Empty;
            string FileName = string.Empty;
            string FileExtension = string.Empty;
            int iCnt = 1;
            try
            {
                FileName = Path.GetFileNameWithoutExtension(p_strFilePath);
                DirectoryName = Path.GetDirectoryName(p_strFilePath);
                FileExtension = Path.GetExtension(p_strFilePath);
                while (File.Exists(p_strFilePath))
                {
                    p_strFilePath = DirectoryName + "\\" + FileName + "(" + iCnt++ + ")" + FileExtension;
                }
            }
            catch (Exception)
            {
            }
            return p_strFilePath;
        }
        #endregion CreateNewFileIsFileExistAlready

        #region SaveAllAttachmentsToDestFolder
        /// <summary>
        /// To Save All Attachments To Dest Folder
        /// </summary>
        /// <param name="p_Params"></param>
        /// <param name="AttchList"></param>
        /// <param name="SavedFilePath"></param>
        /// <param name="p_diskFullInfo"></param>
        /// <returns></returns>
        private bool SaveAllAttachmentsToDestFolder(CreateParams p_Params, List<string> AttchList, string SavedFilePath, bool p_diskFullInfo)
        {
            // Starts true, so with p_diskFullInfo false the method reports success without writing
            // anything.
            bool blnSuccess = true;
            string strFolderPath = null;
            FileStream stream = null;

            bool blnFileNameChanged = false;

            try
            {
                while (p_diskFullInfo)
                {
                    try
                    {
                        if (p_Params.objGenericMsgItem.Attachments != null && p_Params.objGenericMsgItem.Attachments.Count > 0)
                        {
                            // Cleared before each path check in this method because
                            // GetShortFilePathIfExceedsLongPath resets it at its end; this keeps
                            // attachment paths from raising onExportFileNameChanged.
                            m_isRaiseLongFilePath = false;
                            // The folder is the destination folder plus the cleaned journal name,
                            // e.g. "D:\Out\Trip", next to "D:\Out\Trip.html".
                            strFolderPath = p_Params.DestinationFolderPath.TrimEnd(new char[] { '\\' });
                            strFolderPath = strFolderPath + "\\" + RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);
                            blnFileNameChanged = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref strFolderPath);
                            strFolderPath = RemoveInvalidCharsFromFilePath(strFolderPath);
                            try
                            {
                                if (!Directory.Exists(strFolderPath))
                                    Directory.CreateDirectory(strFolderPath);
                            }
                            catch (IOException ex)
                            {
                                blnSuccess = false;
                                int errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(ex) & ((1 << 16) - 1);

                                // Handle file full errors.
                                if (errorCode == 39 || errorCode == 112)
                                {
                                    // raise event
                                    raiseEvent();
                                }
                            }
                            catch (Exception ex)
                            {
                                // creating the directory failed, log it.
                                Message.ObjLogger.Error("JournalToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                            }

                            string strFilePath = null;
                            foreach (Attachment Attachment in p_Params.objGenericMsgItem.Attachments)
                            {
                                m_isRaiseLongFilePath = false;
                                strFilePath = null;
                                // A name without its own extension gets Attachment.Extension
                                // appended, e.g. "report" and ".pdf" give "report.pdf".
                                string attachExt = System.IO.Path.GetExtension(Attachment.FileName);
                                string attachName;
                                if (!string.IsNullOrEmpty(attachExt))
                                    attachName = Attachment.FileName;
                                else
                                    attachName = Attachment.FileName + Attachment.Extension;
                                strFilePath = strFolderPath + "\\" + RemoveInvalidCharsFromFileName(attachName);
                                strFilePath = RemoveInvalidCharsFromFilePath(strFilePath);
                                // Each attachment path goes through the uniqueness check, so two
                                // attachments with the same name are saved as "a.txt" and
                                // "a(1).txt".
                                blnFileNameChanged = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref strFilePath);

                                // The embedded check compares the exact runtime type name, so only
                                // that mail type is converted. An empty or ".eml" extension
                                // produces EML, ".msg" produces MSG, and any other extension
                                // writes no file for that embedded message.
                                if (Attachment.IsEmbeded && (Attachment.EmbeddedMessage).GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    MailManipulator MLMan = new MailManipulator();

                                    if (string.IsNullOrEmpty(Attachment.Extension) || Attachment.Extension.ToLower() == ".eml")
                                    {
                                        Mail alMail = (Mail)Attachment.EmbeddedMessage;
                                        MLMan.convertEmailItemToEml(ref alMail, strFilePath, strFilePath);
                                    }
                                    else if (string.IsNullOrEmpty(Attachment.Extension) || Attachment.Extension.ToLower() == ".msg")
                                    {
                                        Mail alMail = (Mail)Attachment.EmbeddedMessage;
                                        MLMan.convertEmailItemToMsg(ref alMail, strFilePath, strFilePath);
                                    }

                                }
                                else
                                {
                                    // FileMode.Create replaces any existing file, so an attachment
                                    // with no byte array still leaves an empty file.
                                    using (stream = new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                                    {
                                        if (Attachment.AsArray != null)
                                            stream.Write(Attachment.AsArray, 0, Attachment.AsArray.Length);
                                    }
                                }

                            }
                        }
                        // Reached only when every attachment was written without an exception, and
                        // also when there are no attachments, so success is reported.
                        blnSuccess = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Message.ObjLogger.Error("JournalToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            // raise event
                            raiseEvent();
                            blnSuccess = false;
                            break;
                        }
                        else
                        {
                            blnSuccess = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                blnSuccess = false;
                Message.ObjLogger.Error("JournalToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                    stream = null;
                }
            }
            return blnSuccess;
        }
        #endregion SaveAllAttachmentsToDestFolder

        #region RemoveInvalidCharsFromFilePath
        /// <summary>
        /// removes invalid characters from file path and returns valid file path
        /// </summary>
        /// <param name="p_strFilePath">path of file name</param>
        /// <returns>valid file path</returns>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            // The path is split at the first backslash; the part before it is kept untouched and
            // only the rest is cleaned. A path with no backslash makes Substring throw, both parts
            // stay null, and an empty string is returned.
            string newFilePath = p_strFilePath;
            string p_strDrivePath = null;
            string p_strPathWithoutDrive = null;
            try
            {
                p_strDrivePath = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                p_strPathWithoutDrive = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));
                // Backslashes are not in the invalid path set, so separators survive; the explicit
                // replacements below then handle the characters that this set leaves in, e.g.
                // "C:\a:b\c?.html" becomes "C:\a_b\c_.html".
                char[] invalidChars = System.IO.Path.GetInvalidPathChars();

                foreach (char invalidChar in invalidChars)
                {
                    p_strPathWithoutDrive = p_strPathWithoutDrive.Replace(invalidChar, '_');
                }

                // removing * ," ,? ,/ , > , < and : from file path
                p_strPathWithoutDrive = p_strPathWithoutDrive.Replace("*", "_");
                p_strPathWithoutDrive = p_strPathWithoutDrive.Replace("\"", "_");
                p_strPathWithoutDrive = p_strPathWithoutDrive.Replace("?", "_");
                p_strPathWithoutDrive = p_strPathWithoutDrive.Replace("/", "_");
                p_strPathWithoutDrive = p_strPathWithoutDrive.Replace(">", "_");
                p_strPathWithoutDrive = p_strPathWithoutDrive.Replace("<", "_");
                p_strPathWithoutDrive = p_strPathWithoutDrive.Replace(":", "_");

            }
            catch (Exception ex)
            {
                // log exception
                Message.ObjLogger.Error("JournalToHtml->RemoveInvalidCharsFromFilePath :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace ::" + ex.StackTrace);
            }
            //merging path without drive and path with drive
            return (p_strDrivePath + p_strPathWithoutDrive);
        }
        #endregion RemoveInvalidCharsFromFilePath

        #endregion Private Methods
    }
}
