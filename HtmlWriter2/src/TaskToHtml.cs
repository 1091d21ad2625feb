/*
 * Renders a task item as an HTML page: every public property that passes a name filter becomes a
 * row of a two-column table. The page is written to a randomly named temp file and copied to a
 * destination .html path, and the item's attachments are saved into a folder named after it.
 * Before any write, GetShortFilePathIfExceedsLongPath turns an existing path into a numbered one
 * and moves a path over 242 characters into an issue folder with a shortened name.
 * RemoveInvalidCharsFromFilePath then cleans every segment after the first. Disk-full failures
 * raise eDriveFullInfo, and the m_isRaiseLongFilePath flag controls whether a path relocation is
 * reported through onExportFileNameChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.MessagingHelper;
using TORTEZA.MailExaminerCommon;
using Chilkat;
using System.Data;
using Aspose.Words;

namespace HtmlWriter2
{
    class TaskToHtml
    {
        //BEGIN : Declerations

        private bool m_diskFullInfo = true;

        /// <summary>
        /// When false, GetShortFilePathIfExceedsLongPath does not raise onExportFileNameChanged.
        /// That method resets the flag to true on exit, so setting it false suppresses the event
        /// for exactly one call.
        /// </summary>
        private bool m_isRaiseLongFilePath = true;

        /// <summary>
        /// Raised by raiseEvent whenever a write fails for lack of disk space; the constructor
        /// always subscribes this class's own handler to it.
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;

        public delegate void ExportFileNameChanged(ExportFileInfo p_exportFileNameChangedInfo);
        /// <summary>
        /// Carries the original destination path and the issue folder it was moved to, whenever a
        /// path over the length limit is relocated.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Reset at the start of every SaveTask and set when the ReminderSet property is true. The
        /// ReminderTime row is written only if ReminderSet was visited earlier in the same property
        /// loop and was true.
        /// </summary>
        private bool m_bIsReminderSet = false;

        public TaskToHtml()
        {
            // Loads log4net settings from the application configuration file each time an instance
            // is created.
            log4net.Config.XmlConfigurator.Configure();
            // Subscribing here means raiseEvent always has at least this handler, so a disk-full
            // signal always clears m_diskFullInfo.
            eDriveFullInfo += new TORTEZA.Writer.ExportDriveFull(objMethods_eDriveFullInfo);
        }

        private void objMethods_eDriveFullInfo()
        {
            try
            {
                // The flag is only cleared here; nothing in this class sets it back to true.
                m_diskFullInfo = false;
            }
            catch (Exception Ex)
            {
                Message.ObjLogger.Error("TaskToHtml->objMethods_eDriveFullInfo :: ",Ex);
                Message.ObjLogger.Error(" StackTrace:: " + Ex.StackTrace);
            }
        }
        /// <summary>
        /// Handler exceptions are logged and swallowed, so callers that detect disk-full continue
        /// with their own failure handling.
        /// </summary>
        private void raiseEvent()
        {
            try
            {
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception Ex)
            {
                Message.ObjLogger.Error("TaskToHtml->raiseEvent :: " + Ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Remove the invalid characters from the destination file name
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            // The input is returned unchanged if replacing throws; for a null name the first
            // Replace throws, so null is returned.
            string sanitisedNamePart = filename;
            try
            {
                // Path separators are among the invalid file-name characters, so a name with '/'
                // or ':' collapses into one segment; for example "Q1/Q2: plan" becomes "Q1_Q2_
                // plan".
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    sanitisedNamePart = sanitisedNamePart.Replace(c, '_');
                }
            }
            catch (Exception Ex)
            {
                Message.ObjLogger.Error("TaskToHtml->RemoveInvalidCharsFromFileName :: ",Ex);
                Message.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            return sanitisedNamePart;
        }

        /// <summary>
        /// Convert the RTF To Plain Text
        /// </summary>
        /// <param name="p_strPropValue"></param>
        /// <returns></returns>
        public string ConvertRTFtoPlainUsingMailManipulator(string p_strPropValue)
        {
            MailManipulator objmail = null;
            try
            {

                // Any exception from MailManipulator leaves the input text as the result, so
                // callers get the original value back on failure.
                objmail = new MailManipulator();
                string strplainText = objmail.convertRTF_To_HTML(p_strPropValue);
                p_strPropValue = strplainText;
            }
            catch (Exception)
            {
                objmail = null;
            }
            finally
            {
                objmail = null;
            }
            return p_strPropValue;
        }

        /// <summary>
        /// Method to Save Task Content 
        /// </summary>
        /// <param name="p_Params"></param>
        /// <param name="SavedFilePath"></param>
        internal bool SaveTask(CreateParams p_Params, out string SavedFilePath, out bool FileNameChanged, bool f_diskFullInfo)
        {
            bool success = false;
            SavedFilePath = null;
            FileNameChanged = false;
            System.Text.StringBuilder objbuild = null;
            byte[] arrHtml = null;
            FileStream objfstage = null;
            bool fNameChanged = false;
            string TaskFileName = null;
            // The temp page name is a random non-negative integer plus ".html" under
            // TempStorageFolderPath, so each call writes a separate staging file.
            Random RandomTaskFileName = new Random();
            m_bIsReminderSet = false;

            #region Temppath

            string Temppath = p_Params.TempStorageFolderPath;
            string fullTempFilePath = Temppath + Path.DirectorySeparatorChar.ToString() +
                RandomTaskFileName.Next().ToString() + ".html";
            #endregion

            try
            {
                TaskFileName = RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);
                // The destination is the folder with trailing backslashes trimmed, then the
                // cleaned name and ".html"; for example "D:\Out\" and "Weekly review" give
                // "D:\Out\Weekly review.html".
                SavedFilePath = p_Params.DestinationFolderPath.TrimEnd('\\') + @"\" + TaskFileName + ".html";

                // If the item is not a TaskItem the cast throws, the outer catch logs it and the
                // method returns false; finally still removes the temp file.
                TaskItem objTask = (TaskItem)p_Params.objGenericMsgItem;
                objbuild = new System.Text.StringBuilder();
                PropertyInfo[] ArrProps = objTask.GetType().GetProperties();
                // With page details, the font size is halved by integer division; for example
                // Font_Size "12" gives size 6. A non-numeric size makes int.Parse throw, and the
                // whole save fails.
                if (p_Params.pdfPageDetails != null)
                {
                    objbuild.Append("<html><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2).ToString() + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">");
                    objbuild.Append("<h1 align ='center'>" + Message.HtmlEscape(objTask.Subject) + "</h1>");
                    objbuild.Append("<body><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2).ToString() + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">");
                    objbuild.Append("<table border ='1' align ='center'>");
                }
                else
                {
                    objbuild.Append("<html><font face=\"Courier New,Arial\" size=4>");
                    objbuild.Append("<h1 align ='center'>" + Message.HtmlEscape(objTask.Subject) + "</h1>");
                    objbuild.Append("<body><font face=\"Courier New,Arial\" size=4>");
                    objbuild.Append("<table border ='1' align ='center'>");
                }
                
                // Each public property is visited in the order reflection returns it; a failure on
                // one property is logged and only that row is lost.
                foreach (PropertyInfo objprop in ArrProps)
                {
                    try
                    {
                        string p_PropertyName = objprop.Name;
                        // These name filters drop identifier fields, the raw RTFBody (its name
                        // contains "RTF"), the ICS path and the attachment collection, which is
                        // saved as files instead.
                        if (!(p_PropertyName.Contains("_ID") ||
                                                p_PropertyName.Contains("RTF") ||
                                                p_PropertyName.Contains("ICSPath") ||
                                                p_PropertyName.Contains("Attachments")))
                        {
                            object prop_Value = objTask.GetType().GetProperty(p_PropertyName).GetValue(objTask, null);
                            bool isHtmlValue = false;

                            if (p_PropertyName.Equals("Body"))
                            {
                                // RTF is converted only when Body is null and RTFBody is present.
                                // If the license check fails or conversion throws, prop_Value
                                // stays null and no Body row is written.
                                if (objTask.Body == null)
                                {
                                    if (objTask.RTFBody != null)
                                    {
                                        try
                                        {
                                            // The license file "unis000.dat" is looked up in the
                                            // directory of the running assembly.
                                            string strfileNameWithPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                                            strfileNameWithPath = strfileNameWithPath + "\\unis000.dat";
                                            FileProtection objFileProtection = new FileProtection();
                                            bool isValid = objFileProtection.IsValidAsposeLicense(strfileNameWithPath);
                                            if (isValid)
                                            {
                                                prop_Value = objTask.GetType().GetProperty("RTFBody").GetValue(objTask, null);

                                                // The RTF text is written as ASCII bytes to a fixed
                                                // name in the temp folder. The folder path is
                                                // concatenated directly, so it must end with a
                                                // separator, and each call overwrites the previous
                                                // file.
                                                byte[] data = Encoding.ASCII.GetBytes(objTask.RTFBody);

                                                FileStream fssource = new FileStream(p_Params.TempStorageFolderPath + "tempRTF.rtf", FileMode.Create, FileAccess.Write, FileShare.None);
                                                if (data != null)
                                                {
                                                    fssource.Write(data, 0, data.Length);
                                                    fssource.Flush();
                                                    fssource.Close();
                                                    fssource = null;
                                                }

                                                // The Aspose.Words Document loads the RTF and saves
                                                // it as HTML, which is read back as the Body value.
                                                // isHtmlValue keeps that markup from being escaped
                                                // later.
                                                Document doc = new Document(p_Params.TempStorageFolderPath + "tempRTF.rtf");
                                                doc.Save(p_Params.TempStorageFolderPath + "Output.html");

                                                prop_Value = File.ReadAllText(p_Params.TempStorageFolderPath + "Output.html");
                                                isHtmlValue = true;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Message.ObjLogger.Error("TaskToHtml->SaveTask :: " + ex.Message);
                                        }
                                    }
                                }
                            }

                            // DateTime.MinValue is treated as "not set" and becomes null, so unset
                            // dates produce no row.
                            if (prop_Value != null)
                                if (prop_Value is DateTime && (DateTime)prop_Value == DateTime.MinValue)
                                    prop_Value = null;

                            // The value is parsed from its string form ("True"/"False"). A null
                            // ReminderSet value throws here and is handled by the per-property
                            // catch.
                            if (p_PropertyName == "ReminderSet" && bool.Parse(prop_Value.ToString()))
                            {
                                m_bIsReminderSet = true;
                            }

                            // Rows are written only for non-null values. Text is HTML-escaped
                            // unless it came from the RTF-to-HTML conversion above.
                            if (!string.IsNullOrEmpty(p_PropertyName) && prop_Value != null)
                                if (p_PropertyName == "ReminderTime")
                                {
                                    if (m_bIsReminderSet)
                                        AppendProperty(p_PropertyName, ref objbuild, isHtmlValue ? prop_Value.ToString() : Message.HtmlEscape(prop_Value.ToString()), p_Params);
                                }
                                else
                                {
                                    AppendProperty(p_PropertyName, ref objbuild, isHtmlValue ? prop_Value.ToString() : Message.HtmlEscape(prop_Value.ToString()), p_Params);
                                }
                        }
                    }
                    catch (Exception Ex)
                    {
                        Message.ObjLogger.Error("TaskToHtml->SaveTask :: " + Ex.Message);
                        Message.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
                    }
                }
                // Only the table and the html element are closed here; the body and font elements
                // opened in the header are not.
                objbuild.Append("</table></html>");
                // The finished markup is stored on p_Params, and that is the only output of the
                // page when pdfPageDetails is set, because the copy to the destination below is
                // skipped in that case.
                p_Params.HtmlContent = objbuild.ToString();

                objfstage =
                new FileStream(fullTempFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                // The page is encoded as UTF-8, and the stream is disposed straight away so
                // File.Copy can read the file later.
                arrHtml = Encoding.UTF8.GetBytes(objbuild.ToString());
                objfstage.Write(arrHtml, 0, arrHtml.Length);
                objfstage.Dispose();
                objfstage = null;
                arrHtml = null;

                // This may change SavedFilePath: an existing file gets a "(n)" suffix, and a path
                // over 242 characters is moved into the issue folder with a shortened name.
                fNameChanged = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref SavedFilePath);

                // Attachments are saved before the page itself, and their result becomes the
                // overall result when the copy succeeds.
                bool attachmentsSaved = SaveAllAttachmentsToDestFolder(p_Params, null, SavedFilePath, f_diskFullInfo);
                // This replaces invalid characters in every segment after the first; the drive or
                // first segment stays as it is.
                SavedFilePath = RemoveInvalidCharsFromFilePath(SavedFilePath);
                // The loop body always breaks, so it runs at most once. If f_diskFullInfo is
                // false, nothing is copied and the method returns false.
                while (f_diskFullInfo)
                {
                    try
                    {
                        if (p_Params.pdfPageDetails == null)
                        {
                            File.Copy(fullTempFilePath, SavedFilePath, true);
                        }

                        success = attachmentsSaved;
                        break;
                    }
                    catch (Exception Ex)
                    {
                        Message.ObjLogger.Error("TaskToHtml->SaveTask :: ",Ex);
                        Message.ObjLogger.Error(" StackTrace:: " + Ex.StackTrace);
                        // Disk-full is detected by matching the exception text. Subscribers are
                        // notified in that case, and every other error simply yields false.
                        if (Ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            success = false;
                            break;
                        }
                        else
                        {
                            success = false;
                            break;
                        }

                    }
                }
            }
            catch (Exception Ex)
            {
                Message.ObjLogger.Error("TaskToHtml->SaveTask :: " + Ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                if (objfstage != null)
                    objfstage.Dispose();
                // The staging file is deleted on every path: success, failure or exception.
                if (File.Exists(fullTempFilePath))
                    File.Delete(fullTempFilePath);

                objbuild = null;
                RandomTaskFileName = null;
            }
            return success;
        }

        /// <summary>
        /// Returns true only when the path, after any "(n)" renaming, was over 242 characters and
        /// was therefore relocated or shortened. The adjusted path is always written back through
        /// DestinationFilePath, even when nothing changed.
        /// </summary>
        public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            bool fNameChanged = false;
            string fileFullName = DestinationFilePath;
            string DestinationFileNameWithoutExtenstion = null;
            string DestinationFileExtenstion = null;

            try
            {
                if (!string.IsNullOrEmpty(fileFullName))
                {
                    if (File.Exists(fileFullName))
                    {
                        // An existing file is never overwritten: the path first becomes the next
                        // free "name(n).ext".
                        DestinationFilePath = CreateNewFileIsFileExistAlready(fileFullName);
                        fileFullName = DestinationFilePath;
                    }

                    DestinationFileNameWithoutExtenstion = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        // If the file name has no dot, Substring(0, -1) throws. The empty catch
                        // then leaves the full name in place with a null extension, which
                        // concatenates as empty.
                        DestinationFileNameWithoutExtenstion = DestinationFileNameWithoutExtenstion.Substring(0, DestinationFileNameWithoutExtenstion.LastIndexOf('.'));
                        DestinationFileExtenstion = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch (Exception)
                    {
                    }

                    // The limit applies to the whole path including its extension; for example a
                    // 250-character path is treated as too long.
                    if (DestinationFilePath.Length > 242)
                        fNameChanged = true;

                    if (fNameChanged)
                    {
                        // Without a short folder, the file stays in its own directory and only its
                        // name is shortened; no change event is raised on this branch.
                        if (string.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }
                        else
                        {
                            // The issue folder is created on first use, and both branches then
                            // point ShortFolderPath at it and report the move, unless reporting
                            // was suppressed for this call.
                            if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + @"\" + Message.IssueFileFolderName))
                            {
                                Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + @"\" + Message.IssueFileFolderName);
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + @"\" + Message.IssueFileFolderName;

                                if (m_isRaiseLongFilePath)
                                {
                                    ExportFileInfo objInfo = new ExportFileInfo();
                                    objInfo.OriginalFileName = fileFullName;
                                    objInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(objInfo);
                                }
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + @"\" + Message.IssueFileFolderName;
                                if (m_isRaiseLongFilePath)
                                {
                                    ExportFileInfo objInfo = new ExportFileInfo();
                                    objInfo.OriginalFileName = fileFullName;
                                    objInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(objInfo);
                                }
                            }
                        }
                        fileFullName = ShortFolderPath.TrimEnd('\\') + @"\" + DestinationFileNameWithoutExtenstion;

                        int length = DestinationFileNameWithoutExtenstion.Length;
                        // The name is shortened one character at a time until folder plus name,
                        // without the extension, fits in 242 characters. For example, a
                        // 200-character folder and a 60-character name end with a 41-character
                        // name (201 + 41 = 242).
                        if (fileFullName.Length > 242)
                        {
                            do
                            {
                                // The loop stops at a single character even if the path is still
                                // too long, so the result can exceed the limit.
                                if (length == 1)
                                {
                                    break;
                                }
                                fileFullName = ShortFolderPath.TrimEnd('\\') + @"\" + DestinationFileNameWithoutExtenstion.Substring(0, length - 1);
                                length--;
                            } while (fileFullName.Length > 242);
                        }
                        else
                        {
                            DestinationFilePath = fileFullName + DestinationFileExtenstion;
                        }

                        string DestinationFilePathVal = fileFullName + DestinationFileExtenstion;
                        // The shortened or relocated path is checked again for collisions, because
                        // truncation can produce a name that already exists.
                        if (File.Exists(DestinationFilePathVal))
                        {
                            DestinationFilePathVal = CreateNewFileIsFileExistAlready(DestinationFilePathVal);
                            fileFullName = DestinationFilePathVal;
                        }
                        else
                            fileFullName = fileFullName + DestinationFileExtenstion;
                    }
                    else
                    {
                        fileFullName = DestinationFilePath;
                    }
                }
                
                // For a null or empty input, fileFullName still holds that input, so the path is
                // returned unchanged.
                DestinationFilePath = fileFullName;
            }
            catch (System.IO.IOException ioEx)
            {
                // The low 16 bits of the HRESULT hold the Win32 error code, and 39 and 112 are its
                // two disk-full codes. Other IO errors are swallowed without logging.
                int error = System.Runtime.InteropServices.Marshal.GetHRForException(ioEx) & ((1 << 16) - 1);
                if (error == 39 || error == 112) // Disk is full
                {
                    raiseEvent();
                }
            }
            catch (Exception Ex)
            {
                Message.ObjLogger.Error("TaskToHtml->GetShortFilePathIfExceedsLongPath :: " , Ex);
                Message.ObjLogger.Error(" StackTrace:: " + Ex.StackTrace);
            }
            // The flag is reset here so that suppression requested by one caller does not carry
            // over to the next call.
            m_isRaiseLongFilePath = true;
            return fNameChanged;
        }

        internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
        {
            string strDirectoryPath = string.Empty;
            string strFileName = string.Empty;
            string strFileExtension = string.Empty;

            int seqNum = 1;
            try
            {
                strFileName = Path.GetFileNameWithoutExtension(p_strFilePath);
                strDirectoryPath = Path.GetDirectoryName(p_strFilePath);
                strFileExtension = Path.GetExtension(p_strFilePath);

                // Only files are checked, and numbering starts at 1. For example, if "Plan.html"
                // and "Plan(1).html" both exist, the result is "Plan(2).html". Any exception
                // returns the last path tried.
                while (File.Exists(p_strFilePath))
                {
                    p_strFilePath = strDirectoryPath + @"\" + strFileName + @"(" + (seqNum++).ToString() + @")" + strFileExtension;
                }
            }
            catch (Exception)
            {

            }
            return p_strFilePath;
        }

        /// <summary>
        /// Method to append the Properties of Task File
        /// </summary>
        /// <param name="p_PropertyName"></param>
        /// <param name="p_objbuild"></param>
        /// <param name="p_item"></param>
        internal void AppendProperty(string p_PropertyName, ref System.Text.StringBuilder p_objbuild, string p_item, CreateParams p_Params)
        {
            // Each property becomes one row, with the bold name in the left cell and the value in
            // the right. The value is inserted as given, so the caller must have escaped it
            // already; property names are inserted unescaped.
            if (p_Params.pdfPageDetails != null)
            {
                // The font attributes are built exactly as in SaveTask's header, so a non-numeric
                // Font_Size throws here too.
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

        /// <summary>
        /// Save all Attachments in Destination folder
        /// </summary>
        /// <param name="p_Params"></param>
        /// <param name="AttchList"></param>
        /// <param name="SavedFilePath"></param>
        /// <returns></returns>
        private bool SaveAllAttachmentsToDestFolder(CreateParams p_Params, List<string> AttchList, string SavedFilePath, bool p_diskFullInfo)
        {
            // Returns true when there are no attachments or when all of them were written, and
            // false on any exception inside the loop. The loop runs at most once, and not at all
            // when p_diskFullInfo is false.
            bool success = true;
            string DestpathFolder = null;
            FileStream fStage = null;
            bool fNameChanged = false;
            try
            {
                while (p_diskFullInfo)
                {
                    try
                    {
                        if (p_Params.objGenericMsgItem.Attachments != null && p_Params.objGenericMsgItem.Attachments.Count > 0)
                        {
                            // This suppresses the file-name-changed event for the next
                            // GetShortFilePathIfExceedsLongPath call; that method resets the flag,
                            // so it is set again before each attachment.
                            m_isRaiseLongFilePath = false;
                            DestpathFolder = p_Params.DestinationFolderPath.TrimEnd('\\');
                            // The attachment folder shares the page's cleaned name without
                            // ".html", next to the page; for example "D:\Out\Weekly review".
                            DestpathFolder = DestpathFolder + @"\" + RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);
                            fNameChanged = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref DestpathFolder);

                            DestpathFolder = RemoveInvalidCharsFromFilePath(DestpathFolder);

                            try
                            {
                                // A failure to create the folder is logged, or raises the
                                // disk-full event, and the loop still continues, so the attachment
                                // writes that follow fail into the outer catch.
                                if (!Directory.Exists(DestpathFolder))
                                    Directory.CreateDirectory(DestpathFolder);
                            }
                            catch (System.IO.IOException ioEx)
                            {
                                int error = System.Runtime.InteropServices.Marshal.GetHRForException(ioEx) & ((1 << 16) - 1);
                                if (error == 39 || error == 112) // Disk is full
                                {
                                    raiseEvent();
                                }
                            }
                            catch (Exception ex)
                            {
                                Message.ObjLogger.Error("TaskToHtml->SaveAllAttachmentsToDestFolder :: ",ex);
                                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                            }


                            string Dest_Attch_Path = null;
                            foreach (Attachment objAtt in p_Params.objGenericMsgItem.Attachments)
                            {
                                m_isRaiseLongFilePath = false;
                                Dest_Attch_Path = null;

                                // This extension comes from the attachment's file name before any
                                // change below. The type-based extension is used only when the
                                // file name has none.
                                string extension = Path.GetExtension(objAtt.FileName);
                                #region Extension of an embedded item
                                try
                                {
                                    if (objAtt.EmbeddedMessage != null)
                                    {
                                        // Embedded items are matched by their lower-cased full
                                        // type name: contacts become .Vcf, appointments .ics, and
                                        // journal, task and note items .eml. Failures leave
                                        // Extension as it was.
                                        string strEmbeddedType = objAtt.EmbeddedMessage.GetType().ToString().ToLower();
                                        if (strEmbeddedType.Equals("torteza.sysmessagingitems.contactitem"))
                                            objAtt.Extension = ".Vcf";
                                        else if (strEmbeddedType.Equals("torteza.sysmessagingitems.appointmentitem"))
                                            objAtt.Extension = ".ics";
                                        else if (strEmbeddedType.Equals("torteza.sysmessagingitems.journalitem"))
                                            objAtt.Extension = ".eml";
                                        else if (strEmbeddedType.Equals("torteza.sysmessagingitems.taskitem"))
                                            objAtt.Extension = ".eml";
                                        else if (strEmbeddedType.Equals("torteza.sysmessagingitems.noteitem"))
                                            objAtt.Extension = ".eml";
                                    }
                                }
                                catch
                                {
                                }
                                #endregion
                                string attachmentFileName = RemoveInvalidCharsFromFileName(objAtt.FileName ?? string.Empty);
                                // For example, an embedded contact named "Card" with no extension
                                // is saved as "Card.Vcf"; a name that already has an extension is
                                // kept as it is.
                                if (!string.IsNullOrEmpty(extension))
                                    Dest_Attch_Path = DestpathFolder + @"\" + attachmentFileName;
                                else
                                    Dest_Attch_Path = DestpathFolder + @"\" + attachmentFileName + RemoveInvalidCharsFromFileName(objAtt.Extension ?? string.Empty);


                                Dest_Attch_Path = RemoveInvalidCharsFromFilePath(Dest_Attch_Path);
                                // Each attachment path is cleaned, renamed with "(n)" if the file
                                // exists, and shortened if it is over 242 characters, so
                                // attachments never overwrite each other.
                                fNameChanged = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref Dest_Attch_Path);
                                // Embedded mail is converted rather than copied. An empty or
                                // ".eml" extension produces EML and ".msg" produces MSG; any other
                                // extension writes no file for that attachment.
                                if (objAtt.IsEmbeded && objAtt.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    MailManipulator objMailManipulator = new MailManipulator();
                                    if (string.IsNullOrEmpty(objAtt.Extension) || objAtt.Extension.ToLower() == ".eml")
                                    {
                                        Mail objMail = (Mail)objAtt.EmbeddedMessage;
                                        objMailManipulator.convertEmailItemToEml(ref objMail, Dest_Attch_Path, Dest_Attch_Path);
                                    }
                                    else if (string.IsNullOrEmpty(objAtt.Extension) || objAtt.Extension.ToLower() == ".msg")
                                    {
                                        Mail objMail = (Mail)objAtt.EmbeddedMessage;
                                        objMailManipulator.convertEmailItemToMsg(ref objMail, Dest_Attch_Path, Dest_Attch_Path);
                                    }
                                }
                                else
                                {
                                    // Other attachments are written from their byte content. An
                                    // attachment with null content still produces an empty file.
                                    using (fStage = new FileStream(Dest_Attch_Path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                                    {
                                        if (objAtt.AsArray != null)
                                            fStage.Write(objAtt.AsArray, 0, objAtt.AsArray.Length);
                                    }
                                }
                            }
                        }
                        success = true;
                        break;
                    }
                    catch (Exception Ex)
                    {
                        Message.ObjLogger.Error("TaskToHtml->SaveAllAttachmentsToDestFolder :: ",Ex);
                        Message.ObjLogger.Error(" StackTrace:: " + Ex.StackTrace);
                        // Disk-full is recognised only by the exception text and is reported to
                        // subscribers; every error stops the remaining attachments and returns
                        // false.
                        if (Ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            success = false;
                            break;
                        }
                        else
                        {
                            success = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                success = false;
                Message.ObjLogger.Error("TaskToHtml->SaveAllAttachmentsToDestFolder :: ",Ex);
                Message.ObjLogger.Error(" StackTrace:: " + Ex.StackTrace);
            }
            finally
            {
                if (fStage != null)
                {
                    fStage.Dispose();
                    fStage = null;
                }
            }
            return success;
        }

        /// <summary>
        /// Replace the invalid characters in the path after its first segment
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            // Returns the text before the first backslash unchanged, plus the rest with '_' in
            // place of invalid path characters and * " ? / > < :. Backslashes are kept, so the
            // folder structure survives.
            string rootPart = null;
            string restPart = null;
            try
            {
                // Without any backslash, IndexOf returns -1 and Substring throws. Both parts then
                // stay null and the method returns an empty string.
                rootPart = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                restPart = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));
                foreach (char c in Path.GetInvalidPathChars())
                {
                    restPart = restPart.Replace(c, '_');
                }
                restPart = restPart.Replace("*", "_");
                restPart = restPart.Replace("\"", "_");
                restPart = restPart.Replace("?", "_");
                restPart = restPart.Replace("/", "_");
                restPart = restPart.Replace(">", "_");
                restPart = restPart.Replace("<", "_");
                // The colon is replaced only after the first backslash, so a drive such as "D:"
                // survives. For example "D:\Out\a:b?.html" becomes "D:\Out\a_b_.html".
                restPart = restPart.Replace(":", "_");
            }
            catch (Exception Ex)
            {
                Message.ObjLogger.Error("TaskToHtml->RemoveInvalidCharsFromFilePath :: " + Ex.Message);
                Message.ObjLogger.Error("StackTrace ::" + Ex.StackTrace);
            }
            return rootPart + restPart;
        }
    }
}
