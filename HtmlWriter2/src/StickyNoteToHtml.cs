/*
 * Turns a note item into an HTML page and saves it, with its attachments, to a destination folder.
 * SaveNote reads the item's public properties by reflection and builds an HTML table, one row per
 * property, through AppendProperty. It writes that HTML to a randomly named temp file, then fixes
 * the destination path: GetShortFilePathIfExceedsLongPath picks a free name and moves overlong
 * paths into a short folder, and RemoveInvalidCharsFromFilePath cleans the path. Attachments go
 * into a folder named after the note before the HTML copy is made, and the temp file is deleted at
 * the end. The flag m_isRaiseLongFilePath decides whether a path move raises
 * onExportFileNameChanged, and disk-full errors raise eDriveFullInfo.
 */
using Aspose.Words;
using Aspose.Words.Loading;
using HtmlAgilityPack;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace HtmlWriter2
{
    static class Message
    {
        /// <summary>
        /// Kinds of messaging item; Invalid is listed first, so it is the enum's default value 0.
        /// </summary>
        public enum MailType
        {
            Invalid,
            Contact,
            Appointment,
            DistList,
            Note,
            StickyNote,
            Task,
            MessageManager,
            MicrosoftMigrationStatus,
            RuleOrganizer,
            RuleMessage,
            ExtendedRuleMessage,
            ConfigurationRssRule,
            Journal

        }       
        internal static string FileExtension=".html";
        internal static ILog ObjLogger = LogManager.GetLogger("");
        internal static string ErrMsg_FoderObject_Is_Null = "Folder object is null.";
        internal static string ErrMsg_FolderCreation_Failed = "Error while creating folder";
        internal static string ErrMsg_FolderPath_Is_Null = "Folder path is null.";
        internal static string IssueFilePath = null;
        /// <summary>
        /// Name of the subfolder that GetShortFilePathIfExceedsLongPath creates under the short
        /// folder to hold files whose full paths are too long.
        /// </summary>
        internal static string IssueFileFolderName = "CDTPL";

        /// <summary>Escapes the characters that HTML text reads as markup: &amp;, &lt; and &gt;.</summary>
        internal static string HtmlEscape(string p_text)
        {
            // Null input gives null back rather than throwing.
            if (p_text == null)
                return null;
            // The ampersand is replaced first; otherwise the "&lt;" and "&gt;" produced next would
            // turn into "&amp;lt;" and "&amp;gt;". Example: "a<b & c" becomes "a&lt;b &amp; c".
            return p_text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
    /// <summary>
    /// Aspose.Words resource-loading callback: a resource whose URI starts with http: or https: is
    /// skipped, so nothing is fetched over the network during a load, and every other resource gets
    /// the default handling.
    /// </summary>
    class SkipExternalResources : IResourceLoadingCallback
    {
        public ResourceLoadingAction ResourceLoading(ResourceLoadingArgs args)
        {
            try
            {
                // The null-conditional read means a null args yields a null URI, which gets
                // Default below instead of throwing.
                string uri = args?.OriginalUri;
                if (string.IsNullOrEmpty(uri)) return ResourceLoadingAction.Default;
                if (uri.StartsWith("http:", StringComparison.OrdinalIgnoreCase) ||
                    uri.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
                    return ResourceLoadingAction.Skip;
                // Any exception inside the check also falls back to Default, so the callback
                // itself never makes a document load fail.
                return ResourceLoadingAction.Default;
            }
            catch { return ResourceLoadingAction.Default; }
        }
    }

    class StickyNoteToHtml
    {
        #region Event Declaration
        /// <summary>
        /// Raised through raiseEvent whenever a save step detects a full disk, either from the
        /// exception text or from Win32 error code 39 or 112.
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;

        public delegate void ExportFileNameChanged(TORTEZA.Writer.ExportFileInfo p_exportFileNameChangedInfo);
        /// <summary>
        /// Raised by GetShortFilePathIfExceedsLongPath when an overlong path is moved into the
        /// short folder. It fires only if m_isRaiseLongFilePath is true at that moment.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;
        #endregion

        /// <summary>
        /// Invokes eDriveFullInfo subscribers, if there are any. An exception thrown by a handler
        /// is logged together with its stack trace and is not rethrown.
        /// </summary>
        private void objMethods_eDriveFullInfo()
        {
            try
            {
                if (eDriveFullInfo != null)
                {
                    eDriveFullInfo();
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("StickyNoteToHtml->objMethods_eDriveFullInfo :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Used by all three save methods when space runs out. Handler exceptions are only logged,
        /// so a faulty subscriber cannot stop the save path that raised the event.
        /// </summary>
        private void raiseEvent()  // Raising drive full event
        {
            try
            {
                if (eDriveFullInfo != null)
                {
                    eDriveFullInfo();
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("StickyNoteToHtml->raiseEvent :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Both flags start out true, so the first long-path move reports a name change. Each new
        /// instance also re-runs log4net's XmlConfigurator, which configures logging from the
        /// application's configuration file.
        /// </summary>
        public StickyNoteToHtml()
        {
            m_diskFullInfo = true;
            m_isRaiseLongFilePath = true;
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// Replaces every character that Path.GetInvalidFileNameChars returns, including the
        /// directory separators, with '_'. On Windows, "a/b:c" becomes "a_b_c". A null name makes
        /// Replace throw; the exception is logged and null is returned.
        /// </summary>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string strResult = filename;
            try
            {
                foreach (char invalidFileNameChar in System.IO.Path.GetInvalidFileNameChars())
                {
                    strResult = strResult.Replace(invalidFileNameChar, '_');
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("StickyNoteToHtml->RemoveInvalidCharsFromFileName :: ", ex);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return strResult;
        }

        /// <summary>
        /// Returns true only when the copy pass finishes without an exception and the attachment
        /// save reported success. When f_diskFullInfo is false, both save loops are skipped, so
        /// nothing is written to the destination and the result is false.
        /// </summary>
        internal bool SaveNote(TORTEZA.Writer.CreateParams p_Params, out String SavedFilePath, out bool FileNameChanged, bool f_diskFullInfo)
        {
            bool b_Result = false;
            SavedFilePath = null;
            FileNameChanged = false;
            StringBuilder objBuild = null;
            byte[] bytes = null;
            FileStream objFileStream = null;

            string CDTPLTempFilePath = null;
            bool FileExceedsLP = false;

            // The temp file name is a random non-negative int followed by ".html", placed in
            // p_Params.TempStorageFolderPath, for example "C:\Temp\1804289383.html".
            Random objRand = new Random();
            string MyTempStorageFolderPath = p_Params.TempStorageFolderPath;
            char MyDirectorySeperator = Path.DirectorySeparatorChar;

            string TempFilePath = MyTempStorageFolderPath + MyDirectorySeperator.ToString() + objRand.Next().ToString() + @".html";

            TORTEZA.SysMessagingItems.NoteItem objGenericMsgItem = null;
            try
            {
               // The destination name is cleaned with '_' replacements before any path is built
               // from it.
               CDTPLTempFilePath = RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);
                // Trailing backslashes are trimmed so exactly one separator joins folder and name.
                // For example, "D:\Out\" and "My_Note" give "D:\Out\My_Note.html".
                SavedFilePath = p_Params.DestinationFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + CDTPLTempFilePath + ".html";
                // If the item is not a NoteItem, this cast throws; the outer catch logs it and the
                // method returns false before any temp file exists.
                objGenericMsgItem = (TORTEZA.SysMessagingItems.NoteItem)(p_Params.objGenericMsgItem);

                objBuild = new StringBuilder();

                // Reflection over the runtime type's public instance properties; each one becomes
                // a candidate table row.
                PropertyInfo[] properties = objGenericMsgItem.GetType().GetProperties();
                // With PDF page details, the font size, colour and family come from those
                // settings. Without them, a fixed Courier New/Arial font at size 4 is used.
                if (p_Params.pdfPageDetails != null)
                {
                    objBuild.Append("<html><font size=" + p_Params.pdfPageDetails.Font_Size + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">");
                    objBuild.Append("<h1 align ='center'>" + Message.HtmlEscape(objGenericMsgItem.Subject) + "</h1>");

                    objBuild.Append("<body><font size=" + p_Params.pdfPageDetails.Font_Size + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">");
                    objBuild.Append("<table border ='1' align ='center'>");


                }
                else
                {
                    objBuild.Append("<html><font face=\"Courier New,Arial\" size=4>");
                    objBuild.Append("<h1 align ='center'>" + Message.HtmlEscape(objGenericMsgItem.Subject) + "</h1>");
                    objBuild.Append("<body><font face=\"Courier New,Arial\" size=4>");
                    objBuild.Append("<table border ='1' align ='center'>");
                }
                foreach (PropertyInfo propertyInfo in properties)
                {
                    try
                    {
                        String propertyName = propertyInfo.Name;
                        // The substring tests are case-sensitive. Any property whose name contains
                        // "_ID", "RTF", "ICSPath" or "Attachments" is left out of the table, for
                        // example RTFBody and Attachments.
                        if (propertyName.Contains("_ID") || propertyName.Contains("RTF") || propertyName.Contains("ICSPath") || propertyName.Contains("Attachments"))
                        {
                            continue;
                        }
                        else
                        {
                            object value = objGenericMsgItem.GetType().GetProperty(propertyName).GetValue(objGenericMsgItem, null);
                            bool isHtmlBody = false;
                           
                            // When the plain Body is null but an RTF body exists, the RTF is
                            // converted to HTML through the Aspose-based helper. If the conversion
                            // throws, value stays null and the Body row is omitted.
                            if (propertyName.Equals("Body") && objGenericMsgItem.Body == null && objGenericMsgItem.RTFBody != null)
                            {
                                try
                                {
                                    TORTEZA.MessagingHelper.MailManipulator OBJ_mailmanipulator = new TORTEZA.MessagingHelper.MailManipulator();
                                    value = OBJ_mailmanipulator.Convert_RTF_to_HTML_UsingAspose(objGenericMsgItem.RTFBody);
                                    isHtmlBody = true;
                                }
                                catch (Exception) { }
                            }
                            
                            // Converted HTML is inserted as markup, and every other value is
                            // escaped as text. Properties whose value is null produce no row.
                            if (!string.IsNullOrEmpty(propertyName) && value != null)
                                AppendProperty(propertyName, ref objBuild, isHtmlBody ? value.ToString() : Message.HtmlEscape(value.ToString()), p_Params);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing getter or row only logs here, and the loop moves on to the
                        // next property.
                        Message.ObjLogger.Error("StickyNoteToHtml->SaveNote :: " + ex.Message);
                        Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
                    }
                }
                objBuild.Append("</table></html>");
                // The markup is handed back on p_Params before any file is written, so the caller
                // has it even if a later file step fails.
                p_Params.HtmlContent = objBuild.ToString();
                objFileStream = new FileStream(TempFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                // UTF8Encoding.UTF8.GetBytes returns only the encoded text, with no byte-order
                // mark.
                bytes = UTF8Encoding.UTF8.GetBytes(objBuild.ToString());
                objFileStream.Write(bytes, 0, bytes.Length);
                // The stream is closed before File.Copy reads the temp file, and it is set to null
                // so the finally block does not dispose it again.
                objFileStream.Dispose();
                objFileStream = null;
                bytes = null;

                // This may change SavedFilePath twice: an existing file becomes "name(1).html" and
                // so on, and a path over 242 characters is rebuilt in the short folder.
                FileExceedsLP = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref SavedFilePath);

                // Attachments are saved before the HTML copy. Their folder path is derived
                // separately, from the destination folder and the cleaned name without extension.
                bool attachmentsSaved = SaveAllAttachmentsToDestFolder(p_Params, null, SavedFilePath, f_diskFullInfo);

                // Only the part after the first backslash is cleaned, so a drive prefix such as
                // "D:" keeps its colon.
                SavedFilePath = RemoveInvalidCharsFromFilePath(SavedFilePath);

                // This loop makes one pass at most, because every branch ends in break.
                while (f_diskFullInfo)
                {
                    try
                    {
                        // The HTML file is copied to the destination only when no PDF page details
                        // were given. With details, the result lives only in p_Params.HtmlContent.
                        // The copy overwrites any existing file.
                        if (p_Params.pdfPageDetails == null)
                        {
                            File.Copy(TempFilePath, SavedFilePath, true);
                        }
                        
                        // The overall result follows the attachment outcome once the copy has
                        // succeeded.
                        b_Result = attachmentsSaved;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Message.ObjLogger.Error("StickyNoteToHtml->SaveNote :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                        // Disk-full is recognised by matching the English exception message; in
                        // that case subscribers are notified before the failure is returned.
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            b_Result = false;
                            break;
                        }
                        else
                        {
                            b_Result = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("StickyNoteToHtml->SaveNote :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                if (objFileStream != null)
                {
                    objFileStream.Dispose();
                    objFileStream = null;
                }
                // The temp file is removed whatever the outcome, including after the early cast
                // failure, when it simply does not exist yet.
                if (File.Exists(TempFilePath))
                    File.Delete(TempFilePath);

                
                objGenericMsgItem = null;
                objBuild = null;
                objRand = null;
            }
            return b_Result;
        }
         /// <summary>
         /// Returns true when the destination path, after any renaming for collisions, is longer
         /// than 242 characters. In that case the file is moved into the short folder and its name
         /// is cut to fit. The final path is written back through DestinationFilePath. Before
         /// returning, the method always sets m_isRaiseLongFilePath back to true.
         /// </summary>
         public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            bool FileExceedsLP = false;
            string MyDestinationFilePath = DestinationFilePath;
            string FilePathWithExtention = null;
            string Extention = null;
            try
            {
                if (!string.IsNullOrEmpty(MyDestinationFilePath))
                {
                    // An existing file is never overwritten: the path is first switched to the
                    // next free "(n)" variant.
                    if (File.Exists(MyDestinationFilePath))
                    {
                        DestinationFilePath = CreateNewFileIsFileExistAlready(MyDestinationFilePath);
                        MyDestinationFilePath = DestinationFilePath;
                    }
                    // This takes the file name with its extension, meaning the text after the last
                    // backslash.
                    FilePathWithExtention = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        // For a name without a dot, LastIndexOf returns -1 and Substring throws.
                        // The catch then keeps the whole name and leaves Extention null, and a
                        // null string adds nothing when concatenated.
                        FilePathWithExtention = FilePathWithExtention.Substring(0, FilePathWithExtention.LastIndexOf('.'));// Name without extention
                        Extention = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.')); // File extention
                    }
                    catch (Exception) { }

                    if (DestinationFilePath.Length > 242)
                    {
                        FileExceedsLP = true;
                    }

                    if (FileExceedsLP)
                    {
                        if (String.IsNullOrEmpty(ShortFolderPath))
                        {
                            // With no short folder given, the file stays in its own directory, and
                            // only its name is shortened below.
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));// When short folder path is empty
                        }
                        else
                        {
                            // Given a short folder, files go into its Message.IssueFileFolderName
                            // subfolder, which is created on first use. Both branches then raise
                            // onExportFileNameChanged with the original file path and the new
                            // folder path.
                            if (!Directory.Exists(ShortFolderPath.TrimEnd(new char[] { '\\' }) + '\\' + Message.IssueFileFolderName))
                            {
                                Directory.CreateDirectory(ShortFolderPath.TrimEnd(new char[] { '\\' }) + '\\' + Message.IssueFileFolderName);
                                ShortFolderPath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + '\\' + Message.IssueFileFolderName; // Only for HTMLWRITER
                                if (m_isRaiseLongFilePath)
                                {
                                    TORTEZA.Writer.ExportFileInfo objExportFileNameChangedInfo = new TORTEZA.Writer.ExportFileInfo();
                                    objExportFileNameChangedInfo.OriginalFileName = MyDestinationFilePath;
                                    objExportFileNameChangedInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                    {
                                        onExportFileNameChanged(objExportFileNameChangedInfo);
                                    }
                                }
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + '\\' + Message.IssueFileFolderName;    // Only for HTMLWRITER
                                if (m_isRaiseLongFilePath)
                                {
                                    TORTEZA.Writer.ExportFileInfo objExportFileNameChangedInfo = new TORTEZA.Writer.ExportFileInfo();
                                    objExportFileNameChangedInfo.OriginalFileName = MyDestinationFilePath;
                                    objExportFileNameChangedInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                    {
                                        onExportFileNameChanged(objExportFileNameChangedInfo);
                                    }
                                }
                            }
                        }
                        MyDestinationFilePath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + '\\' + FilePathWithExtention;
                        int FilePathLenth = FilePathWithExtention.Length;
                        // The name loses one trailing character per pass until the path fits or
                        // only one character is left. Example: a 240-character folder plus
                        // "\abcdef" gives 247, and five passes leave "\a" at exactly 242.
                        if (MyDestinationFilePath.Length > 242)
                        {
                            while (MyDestinationFilePath.Length > 242)
                            {
                                if (FilePathLenth == 1)
                                {
                                    break;
                                }
                                MyDestinationFilePath = ShortFolderPath.TrimEnd(new char[] { '\\' }) + '\\' + FilePathWithExtention.Substring(0, FilePathLenth - 1);
                                FilePathLenth--;
                            }
                        }
                        else
                        {
                            DestinationFilePath = MyDestinationFilePath + Extention; // Latest File path concatinated with extension
                        }
                        string TempDestinationExtPath = MyDestinationFilePath + Extention;
                        // The short location can collide too, so an existing file there is also
                        // renamed to a free "(n)" variant.
                        if (File.Exists(TempDestinationExtPath))
                        {
                            TempDestinationExtPath = CreateNewFileIsFileExistAlready(TempDestinationExtPath);
                            MyDestinationFilePath = TempDestinationExtPath;
                        }
                        else
                            MyDestinationFilePath = MyDestinationFilePath + Extention;
                    }
                    else
                    {
                        MyDestinationFilePath = DestinationFilePath;
                    }
                }
                // When the path is not too long, this writes back the path, renamed if there was a
                // collision. When the input was null or empty, the value is unchanged.
                DestinationFilePath = MyDestinationFilePath;
            }
            catch (System.IO.IOException ioex)
            {
                // The low 16 bits of the exception's HRESULT hold the Win32 error code that is
                // compared below.
                int errorCode = Marshal.GetHRForException((ioex)) & ((1 << 16) - 1);

                if (errorCode == 39 || //ERROR_HANDLE_DISK_FULL
                    errorCode == 112) //ERROR_DISK_FULL
                {
                    raiseEvent();
                }
            }
            catch(Exception ex)
            {
                Message.ObjLogger.Error("StickyNoteToHtml->GetShortFilePathIfExceedsLongPath :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            // The attachment saver clears this flag before each call, so moving an attachment path
            // stays silent, while moving the HTML file's own path still raises
            // onExportFileNameChanged.
            m_isRaiseLongFilePath = true;
            return FileExceedsLP;
        }

         /// <summary>
         /// Tries "name(1).ext", "name(2).ext" and so on, always built from the original name,
         /// until no file with that path exists. For example, if a.html and a(1).html both exist,
         /// the result is a(2).html. Exceptions are swallowed, and the last candidate is returned.
         /// </summary>
         internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
         {
             String strFileDirPath = String.Empty;
             String strFilenameWithoutExt = String.Empty;
             String strFileExtension = String.Empty;
             int FileCounter = 1;
             try
             {
                 strFilenameWithoutExt = Path.GetFileNameWithoutExtension(p_strFilePath);
                 strFileDirPath = Path.GetDirectoryName(p_strFilePath);
                 strFileExtension = Path.GetExtension(p_strFilePath);
                 while (File.Exists(p_strFilePath))
                 {
                     p_strFilePath = strFileDirPath + "\\" + strFilenameWithoutExt + "(" + FileCounter++ + ")" + strFileExtension;
                 }
             }
             catch (Exception)
             {
             }
             return p_strFilePath;
         }

        /// <summary>
        /// Appends one table row: the bold property name with a colon, then the value. p_item is
        /// inserted exactly as given, so any escaping has to happen in the caller. With PDF page
        /// details, both cells carry the configured font.
        /// </summary>
        internal void AppendProperty(String p_PropertyName, ref StringBuilder p_objbuild, String p_item, TORTEZA.Writer.CreateParams p_Params)
        {
            if (p_Params.pdfPageDetails != null)
            {
                p_objbuild.Append("<tr><td style='vertical-align:top;'><font size=" + p_Params.pdfPageDetails.Font_Size + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\"><b>" + p_PropertyName + ":</b> </font></td>");
                p_objbuild.Append("<td><span style='word-wrap;'><font size=" + p_Params.pdfPageDetails.Font_Size + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">" + p_item + "</font></span></td>");
                p_objbuild.Append("</tr>");
                
            }
            else
            {
                p_objbuild.Append("<tr><td style='vertical-align:top;'><b>" + p_PropertyName + ":</b> </td>");
                p_objbuild.Append("<td><span style='word-wrap;'>" + p_item + "</span></td>");
                p_objbuild.Append("</tr>");
            }
        }
        
       /// <summary>
       /// Writes every attachment of the item into a folder named after the destination file
       /// without its extension. Embedded mail is converted to .eml or .msg, and every other
       /// attachment is written as raw bytes. The method returns true after a full pass, or when
       /// p_diskFullInfo is false and the loop is skipped. An exception stops the remaining
       /// attachments and returns false.
       /// </summary>
       private bool SaveAllAttachmentsToDestFolder(TORTEZA.Writer.CreateParams p_Params, List<String> AttchList, String SavedFilePath,bool p_diskFullInfo)
        {
            bool b_Result = true;
            string FullPath = null;
            FileStream objAttchFilestream = null;
            bool FileExceedsLP = false;
            
            try
            {
                while (p_diskFullInfo)
                {
                    try
                    {
                        if (p_Params.objGenericMsgItem.Attachments != null && p_Params.objGenericMsgItem.Attachments.Count > 0)
                        {
                            // Clears the flag so that fitting the folder path below does not raise
                            // onExportFileNameChanged.
                            m_isRaiseLongFilePath = false;
                            FullPath = p_Params.DestinationFolderPath.TrimEnd(new char[] { '\\' });
                            FullPath = FullPath + "\\" + RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);
                            // File.Exists is false for a directory, so an existing attachment
                            // folder with this name is reused rather than renamed.
                            FileExceedsLP = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref FullPath);
                            FullPath = RemoveInvalidCharsFromFilePath(FullPath);
                            try
                            {
                                // A disk-full error while creating the folder only raises the
                                // event here. The first attachment write will then fail, and that
                                // failure ends the pass.
                                if (!Directory.Exists(FullPath)) Directory.CreateDirectory(FullPath);
                            }
                            catch(System.IO.IOException ioex)
                            {
                                int errorCode = Marshal.GetHRForException((ioex)) & ((1 << 16) - 1);

                                if (errorCode == 39 || //ERROR_HANDLE_DISK_FULL
                                    errorCode == 112) //ERROR_DISK_FULL
                                {
                                    raiseEvent();
                                }
                            }
                            catch(Exception ex)
                            {
                                Message.ObjLogger.Error("StickyNoteToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                            }
                            String MyFullPath = null;
                            foreach (TORTEZA.SysMessagingItems.Attachment attachment in p_Params.objGenericMsgItem.Attachments)
                            {
                                m_isRaiseLongFilePath = false;
                                MyFullPath = null;
                                String ext = Path.GetExtension(attachment.FileName);
                                String attachmentFileName = RemoveInvalidCharsFromFileName(attachment.FileName);
                                // When the file name has no extension, the cleaned
                                // attachment.Extension is appended. For example, "report" with
                                // ".pdf" becomes "report.pdf".
                                if (!string.IsNullOrEmpty(ext))
                                    MyFullPath = FullPath + "\\" + attachmentFileName;
                                else
                                    MyFullPath = FullPath + "\\" + attachmentFileName + RemoveInvalidCharsFromFileName(attachment.Extension);

                                MyFullPath = RemoveInvalidCharsFromFilePath(MyFullPath);
                                // Each attachment path is fitted separately, so a duplicate name
                                // becomes "name(1).ext" instead of overwriting the first file.
                                FileExceedsLP = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref MyFullPath);
                                // Embedded items are recognised by their runtime type's full name.
                                // An embedded mail whose extension is neither empty, ".eml" nor
                                // ".msg" is not written.
                                if (attachment.IsEmbeded && attachment.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    TORTEZA.MessagingHelper.MailManipulator OBJ_mailmanipulator = new TORTEZA.MessagingHelper.MailManipulator();
                                    if (String.IsNullOrEmpty(attachment.Extension) || attachment.Extension.ToLower() == ".eml")
                                    {
                                        TORTEZA.SysMessagingItems.Mail item = (TORTEZA.SysMessagingItems.Mail)attachment.EmbeddedMessage;
                                        OBJ_mailmanipulator.convertEmailItemToEml(ref item, MyFullPath,MyFullPath);
                                    }
                                    else if (String.IsNullOrEmpty(attachment.Extension) || attachment.Extension.ToLower() == ".msg")
                                    {
                                        TORTEZA.SysMessagingItems.Mail item = (TORTEZA.SysMessagingItems.Mail)attachment.EmbeddedMessage;
                                        OBJ_mailmanipulator.convertEmailItemToMsg(ref item, MyFullPath, MyFullPath);
                                    }
                                }
                                else
                                {
                                    // FileMode.Create truncates any existing file. An attachment
                                    // with no byte array still leaves an empty file at this path.
                                    using (objAttchFilestream = new FileStream(MyFullPath, FileMode.Create, FileAccess.ReadWrite,FileShare.ReadWrite))
                                    {
                                        if (attachment.AsArray != null)
                                            objAttchFilestream.Write(attachment.AsArray, 0, attachment.AsArray.Length);
                                    }
                                }
                            }
                        }

                        b_Result = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Message.ObjLogger.Error("StickyNoteToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            b_Result = false;
                            break;
                        }
                        else
                        {
                            b_Result = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                b_Result = false;
                Message.ObjLogger.Error("StickyNoteToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                if (objAttchFilestream != null)
                {
                    objAttchFilestream.Dispose();
                    objAttchFilestream = null;
                }
            }
            return b_Result;
        }
         
         /// <summary>
         /// The text before the first backslash, usually a drive such as "D:", is kept as it is.
         /// The rest has invalid path characters and * " ? / &gt; &lt; : replaced by '_'. For
         /// example, "D:\out\a:b?.html" becomes "D:\out\a_b_.html". Without any backslash,
         /// Substring throws, both parts stay null, and the result is an empty string.
         /// </summary>
         public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
         {
             string strResult = p_strFilePath;
             string DirectoryPath = null;
             string FileNameWithPath = null;
             try
             {
                 DirectoryPath = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                 FileNameWithPath = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));
                 foreach (char invalidFileNameChar in System.IO.Path.GetInvalidPathChars())
                 {
                     FileNameWithPath = FileNameWithPath.Replace(invalidFileNameChar, '_');
                 }
                 FileNameWithPath = FileNameWithPath.Replace("*", "_");
                 FileNameWithPath = FileNameWithPath.Replace("\"", "_");
                 FileNameWithPath = FileNameWithPath.Replace("?", "_");
                 FileNameWithPath = FileNameWithPath.Replace("/", "_");
                 FileNameWithPath = FileNameWithPath.Replace(">", "_");
                 FileNameWithPath = FileNameWithPath.Replace("<", "_");
                 FileNameWithPath = FileNameWithPath.Replace(":", "_");
             }
             catch (Exception ex)
             {
                 Message.ObjLogger.Error("StickyNoteToHtml->RemoveInvalidCharsFromFilePath :: " + ex.Message);
                 Message.ObjLogger.Error("StackTrace ::" + ex.StackTrace);
             }
             return DirectoryPath + FileNameWithPath;
         }

         private bool m_diskFullInfo;           // Maintains status of disk space
         /// <summary>
         /// While false, GetShortFilePathIfExceedsLongPath moves paths without raising
         /// onExportFileNameChanged. That method resets the flag to true every time it returns.
         /// </summary>
         private bool m_isRaiseLongFilePath;    // For clubbing issue FilePath variable
    }
}
