/*
 * Renders a calendar appointment as an HTML page and saves it, together with its attachments,
 * under a destination folder. SaveCalendar builds a table of the appointment's public properties
 * by reflection and stores the markup in the parameters. It writes the markup to a randomly named
 * temp file, then adjusts the target path for long names and name clashes. It saves the
 * attachments into a folder named after the item, then copies the temp file to the target. Path
 * helpers swap illegal characters for underscores, add "(n)" suffixes to avoid overwriting and
 * shorten paths longer than 242 characters. Disk-full failures raise eDriveFullInfo, and moving a
 * long path to the short folder raises onExportFileNameChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace HtmlWriter2
{
    /// <summary>
    /// Holds two flags and two events; m_isRaiseLongFilePath is shared state between the attachment
    /// saver and the long-path helper.
    /// </summary>
    internal class CalendarToHtml
    {
        #region Declaration(s)...

        #region Enum(s)


        #endregion

        #region Property(s)



        #endregion

        #region Local Variable(s)

        private bool m_diskFullInfo;
        /// <summary>
        /// Controls whether GetShortFilePathIfExceedsLongPath raises onExportFileNameChanged; that
        /// method always sets it back to true on exit, so callers that want silence must clear it
        /// before every call.
        /// </summary>
        private bool m_isRaiseLongFilePath;

        #endregion

        #region Delegate Declaration(s)


        /// <summary>
        /// Handlers receive the original path and the folder the output was moved to when a path
        /// was too long.
        /// </summary>
        public delegate void ExportFileNameChanged(ExportFileInfo p_exportFileNameChangedInfo);

        /// <summary>
        /// Raised with no arguments whenever a write or directory creation fails because the disk
        /// is full.
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;
        public event ExportFileNameChanged onExportFileNameChanged;
        #endregion

        #region Event(s)



        #endregion

        #endregion

        #region Constructor....

        /// <summary>
        /// Both flags start true, so the first long-path redirect raises its event unless a caller
        /// clears the flag first.
        /// </summary>
        public CalendarToHtml()
        {
            m_diskFullInfo = true;
            m_isRaiseLongFilePath = true;

            // Loads the log4net settings from the XML configuration before any logging is done
            // through Message.ObjLogger.
            log4net.Config.XmlConfigurator.Configure();
        }

        #endregion

        #region Private Method(s)

        /// <summary>
        /// Forwards a drive-full notice to subscribers of eDriveFullInfo and logs anything a
        /// handler throws instead of passing it on.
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
                Message.ObjLogger.Error("CalendarToHtml->objMethods_eDriveFullInfo :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Method to invoke event while disk is full
        /// </summary>
        private void raiseEvent()
        {
            try
            {
                // The null check skips the call when nothing is subscribed; an exception thrown by
                // a handler is logged here so that the save path that raised it carries on.
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("CalendarToHtml->raiseEvent :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Method to remove invalid char from file name
        /// </summary>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            // On null input the first Replace throws, the error is logged and null is returned.
            string strFileName = filename;
            try
            {
                // Each character the platform marks as invalid in a file name becomes '_', so
                // "Team: Q1/Q2" comes back as "Team_ Q1_Q2".
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    strFileName = strFileName.Replace(c, '_');
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("CalendarToHtml->RemoveInvalidCharsFromFileName :: ", ex);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return strFileName;
        }

        /// <summary>
        /// Save Calendar Item to Disk
        /// </summary>
        internal bool SaveCalendar(CreateParams p_Params, out string SavedFilePath, out bool FileNameChanged
            , bool f_diskFullInfo)
        {
            // Returns true only when the attachments were saved and the copy step ran without an
            // exception; every failure is logged and gives false rather than throwing.
            var isSaved = false;
            SavedFilePath = null;
            FileNameChanged = false;
            StringBuilder sb = null;
            byte[] utfString = null;
            FileStream Fstream = null;
            string TempFilePath = null;

            // The temp file gets a random number as its name, so two saves that build different
            // pages do not usually write to the same temp file.
            var rnd = new Random();
            string tmpFolderPath = p_Params.TempStorageFolderPath + System.IO.Path.DirectorySeparatorChar +
                                   rnd.Next() + ".html";
            var isShortPath = false;
            try
            {
                // The name is cleaned before it is joined, so slashes or colons in the
                // subject-based name cannot add extra folders to the target path.
                TempFilePath = RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);

                SavedFilePath = p_Params.DestinationFolderPath.TrimEnd('\\') + "\\" +
                                TempFilePath + ".html";

                // The cast throws if the item is not an appointment; the outer catch then logs it
                // and the method returns false.
                AppointmentItem itm = (AppointmentItem) p_Params.objGenericMsgItem;

                sb = new StringBuilder();
                PropertyInfo[] properties = itm.GetType().GetProperties();

                // With page details the font settings come from them and the size is halved, so a
                // Font_Size of "24" becomes size=12; a non-numeric size makes int.Parse throw and
                // the whole save fails.
                if (p_Params.pdfPageDetails != null)
                {
                    sb.Append("<html><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2) + " color=" +
                              p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family +
                              "\">");
                    sb.Append("<h1 align ='center'>" + Message.HtmlEscape(itm.Subject) + "</h1>");
                    sb.Append("<body><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2) + " color=" +
                              p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family +
                              "\">");
                    sb.Append("<table border ='1' align ='center'>");
                }
                else
                {
                    // Without page details a fixed Courier New/Arial font at size 4 is used.
                    sb.Append("<html><font face=\"Courier New,Arial\" size=4>");
                    sb.Append("<h1 align ='center'>" + Message.HtmlEscape(itm.Subject) + "</h1>");
                    sb.Append("<body><font face=\"Courier New,Arial\" size=4>");
                    sb.Append("<table border ='1' align ='center'>");
                }

                // Every public property of the runtime type becomes one table row, in the order
                // reflection returns them.
                foreach (var itemPropertyInfo in properties)
                {
                    try
                    {
                        var p_PropertyName = itemPropertyInfo.Name;
                        // Properties whose names contain "_ID", "RTF", "ICSPath" or "Attachments"
                        // are left out of the table.
                        if (!p_PropertyName.Contains("_ID") && !p_PropertyName.Contains("RTF") &&
                            !p_PropertyName.Contains("ICSPath") && !p_PropertyName.Contains("Attachments"))
                        {
                            object p_Item = null;

                            p_Item = itm.GetType().GetProperty(p_PropertyName).GetValue(itm, null);
                            bool isHtmlBody = false;
                            // When the plain Body is missing but an RTF body exists, the RTF is
                            // converted to HTML and placed as markup; if conversion fails the row
                            // is skipped because the value stays null.
                            if (p_PropertyName.Equals("Body") && itm.Body == null && itm.RTFBody != null)
                            {
                                try
                                {
                                    MailManipulator objManipulator = new MailManipulator();

                                    p_Item = objManipulator.Convert_RTF_to_HTML_UsingAspose(itm.RTFBody);
                                    isHtmlBody = true;
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // DateTime.MinValue is treated as an unset date, so that property gets
                            // no row.
                            if (p_Item != null)
                                if (p_Item is DateTime && (DateTime)p_Item == DateTime.MinValue)
                                    p_Item = null;

                            // Only the converted RTF body goes in raw; every other value is
                            // HTML-escaped so its text cannot break the table markup.
                            if (!string.IsNullOrEmpty(p_PropertyName) && p_Item!=null)
                                AppendProperty(p_PropertyName, ref sb, isHtmlBody ? p_Item.ToString() : Message.HtmlEscape(p_Item.ToString()), p_Params);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A property that throws while being read is logged and skipped, so one
                        // bad property does not stop the rest of the table.
                        Message.ObjLogger.Error("CalendarToHtml->SaveCalendar :: " + ex.Message);
                        Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
                    }
                }

                sb.Append("</table></html>");

                // Storing the markup lets the caller reuse the HTML even when the .html file is
                // not copied to the target.
                p_Params.HtmlContent = sb.ToString();
                #region Write .html to Temp Folder

                // FileMode.Create overwrites a temp file of the same name; the stream is disposed
                // at once so the later File.Copy can read it.
                Fstream = new FileStream(tmpFolderPath, FileMode.Create,
                    FileAccess.ReadWrite, FileShare.ReadWrite);

                utfString = System.Text.Encoding.UTF8.GetBytes(sb.ToString());

                Fstream.Write(utfString, 0, utfString.Length);

                Fstream.Dispose();
                Fstream = null;
                utfString = null;

                #endregion
                
                // Run before the attachment save, so an existing file of the same name gives this
                // page a "(n)" suffix and a path over 242 characters is moved to the short folder.
                isShortPath =
                    GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref SavedFilePath);

                // Attachments are written before the page is copied, and their result becomes the
                // overall result.
                bool attachmentsSaved = SaveAllAttachmentsToDestFolder(p_Params,null, SavedFilePath, f_diskFullInfo);
                SavedFilePath = RemoveInvalidCharsFromFilePath(SavedFilePath);
               
                #region Copy file to Destination folder

                // The loop runs at most once because every branch breaks; when f_diskFullInfo is
                // false nothing is copied and the method returns false.
                while (f_diskFullInfo)
                {
                    try
                    {
                        // With page details only the HTML content is kept in the parameters and no
                        // .html file is copied, but isSaved still follows the attachments result.
                        if (p_Params.pdfPageDetails == null)
                        {
                            //print issue do not need .html file to be generated.
                            File.Copy(tmpFolderPath, SavedFilePath, true);
                        }
                        isSaved = attachmentsSaved;
                        break;
                    }
                    catch (Exception ex)
                    {

                        // The disk-full case is recognised by the exception's message text, so it
                        // raises eDriveFullInfo only when that wording appears.
                        Message.ObjLogger.Error("CalendarToHtml->SaveCalendar :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                        //added to raise full disk event
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            //For raising disk event on fail save()

                            raiseEvent();

                            isSaved = false;
                            break;
                        }

                        isSaved = false;

                        break;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("CalendarToHtml->SaveCalendar :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                // The finally block disposes a stream left open by an early exception and always
                // deletes the temp file, whether the save worked or failed.
                if (Fstream != null)
                    Fstream.Dispose();
                if (File.Exists(tmpFolderPath))
                    File.Delete(tmpFolderPath);

                sb = null;
                rnd = null;

            }
            return isSaved;
        }

        /// <summary>
        /// Builds a plainer table than SaveCalendar: no font settings, no RTF fallback, no date
        /// filtering, and values go in as their ToString text. The builder passed in is replaced by
        /// a new one, so only the returned builder holds the result.
        /// </summary>
        private StringBuilder HtmlProperties(CreateParams p_Params, StringBuilder objSb)
        {
            AppointmentItem itm = (AppointmentItem) p_Params.objGenericMsgItem;

            objSb = new StringBuilder();
            PropertyInfo[] properties = itm.GetType().GetProperties();

            objSb.Append("<html><font face=\"Courier New,Arial\" size=4>");
            objSb.Append("<h1 align ='center'>" + itm.Subject + "</h1>");
            objSb.Append("<body>");
            objSb.Append("<table border ='1' align ='center'>");
            foreach (var itemPropertyInfo in properties)
            {
                try
                {
                    var p_PropertyName = itemPropertyInfo.Name;
                    if (!p_PropertyName.Contains("_ID") && !p_PropertyName.Contains("RTF") &&
                        !p_PropertyName.Contains("ICSPath") && !p_PropertyName.Contains("Attachments"))
                    {
                        object p_Item = null;

                        p_Item = itm.GetType().GetProperty(p_PropertyName).GetValue(itm, null);
                        if (!string.IsNullOrEmpty(p_PropertyName) && p_Item != null)
                        {
                            objSb.Append("<tr><td><b>" + p_PropertyName + ":</b> </td>");
                            objSb.Append("<td>" + p_Item + "</td>");
                            objSb.Append("</tr>");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Message.ObjLogger.Error("CalendarToHtml->SaveCalendar :: " + ex.Message);
                    Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
                }
            }

            objSb.Append("</table></body></html>");

            return objSb;
        }

        /// <summary>
        /// Adds one two-cell row, bold name then value, to the shared builder; p_item is inserted
        /// as given, so the caller decides whether it was escaped.
        /// </summary>
        internal void AppendProperty(string p_PropertyName, ref StringBuilder p_objbuild,
            string p_item, CreateParams p_Params)
        {
            // Repeats the page's halved font size, colour and family inside each cell when page
            // details are set.
            if (p_Params.pdfPageDetails != null)
            {
                p_objbuild.Append("<tr><td style='vertical-align:top;'><font size=" +
                                  (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2) + " color=" +
                                  p_Params.pdfPageDetails.Font_Color + " face=\"" +
                                  p_Params.pdfPageDetails.Font_Family + "\"><b>" + p_PropertyName +
                                  ":</b> </font></td>");
                p_objbuild.Append("<td><span style='word-wrap;'><font size=" +
                                  (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2) + " color=" +
                                  p_Params.pdfPageDetails.Font_Color + " face=\"" +
                                  p_Params.pdfPageDetails.Font_Family + "\">" + p_item +
                                  "</font></span></td>");
                p_objbuild.Append("</tr>");
            }
            else
            {
                p_objbuild.Append("<tr><td style='vertical-align:top;'><b>" + p_PropertyName +
                                  ":</b> </td>");
                p_objbuild.Append("<td><span style='word-wrap;'>" + p_item + "</span></td>");
                p_objbuild.Append("</tr>");
            }
        }

        /// <summary>
        /// Writes each attachment of the item into a folder named after the destination file name.
        /// Returns true when there are no attachments, and also when the loop is skipped because
        /// p_diskFullInfo is false.
        /// </summary>
        private bool SaveAllAttachmentsToDestFolder(CreateParams p_Params, List<string> AttchList,
            string SavedFilePath
            , bool p_diskFullInfo)
        {
            var areAttachmentsSaved = true;
            string SaveAttachmentToPath = null;
            FileStream objFilestream = null;
            bool isShortPath = false;
            try
            {
                // Like the copy loop in SaveCalendar, this runs once at most; each path breaks out
                // of it.
                while (p_diskFullInfo)
                {
                    try
                    {
                        if (p_Params.objGenericMsgItem.Attachments != null &&
                            p_Params.objGenericMsgItem.Attachments.Count > 0)
                        {
                            // Clearing the flag stops the long-path helper from raising
                            // onExportFileNameChanged for the attachment folder; the helper resets
                            // it to true when it returns.
                            m_isRaiseLongFilePath = false;
                            // The folder is DestinationFolderPath plus the raw file name, so
                            // "C:\Out\" and "Meeting" give "C:\Out\Meeting" before shortening and
                            // cleaning.
                            SaveAttachmentToPath = p_Params.DestinationFolderPath.TrimEnd('\\');
                            SaveAttachmentToPath += "\\" + p_Params.DestinationFileNameWithoutExtension;

                            isShortPath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath,
                                ref SaveAttachmentToPath);
                            //Remove Invalid Chars..

                            SaveAttachmentToPath = RemoveInvalidCharsFromFilePath(SaveAttachmentToPath);
                            try
                            {
                                if (!Directory.Exists(SaveAttachmentToPath))
                                    Directory.CreateDirectory(SaveAttachmentToPath);
                            }
                            catch (IOException ex)
                            {
                                // The mask keeps the low 16 bits of the HRESULT; only those two
                                // codes raise eDriveFullInfo, and any other IOException while
                                // creating the folder is ignored.
                                var errorCode = Marshal.GetHRForException(ex) & ((1 << 16) - 1);
                                if (errorCode == 39 || errorCode == 112)
                                {
                                    //disk full
                                    raiseEvent();

                                }
                            }

                            catch (Exception ex)
                            {
                                Message.ObjLogger.Error(
                                    "CalendarToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                            }

                            string SaveAttachmentToFile = null;
                            // Each attachment gets a file path of its own inside the folder made
                            // above.
                            foreach (Attachment objAttachment in p_Params.objGenericMsgItem.Attachments)
                            {
                                SaveAttachmentToFile = null;
                                // Cleared again for each attachment because every call to
                                // GetShortFilePathIfExceedsLongPath sets it back to true.
                                m_isRaiseLongFilePath = false;
                                // An attachment with no name is saved as "Untitled.eml", which
                                // already has an extension, so none is added later.
                                if (string.IsNullOrEmpty(objAttachment.FileName))
                                    objAttachment.FileName = "Untitled.eml";
                                string strExtension = Path.GetExtension(objAttachment.FileName);
                                // The runtime type name, lowercased, chooses the extension:
                                // contacts get ".Vcf", appointments ".ics", and journal, task and
                                // note items ".eml".
                                var olType = objAttachment.GetType().ToString().ToLower();
                                if (olType.Equals("torteza.sysmessagingitems.contactitem"))
                                    objAttachment.Extension = ".Vcf";
                                else if (olType.Equals("torteza.sysmessagingitems.appointmentitem"))
                                    objAttachment.Extension = ".ics";
                                else if (olType.Equals("torteza.sysmessagingitems.journalitem"))
                                    objAttachment.Extension = ".eml";
                                else if (olType.Equals("torteza.sysmessagingitems.taskitem"))
                                    objAttachment.Extension = ".eml";
                                else if (olType.Equals("torteza.sysmessagingitems.noteitem"))
                                    objAttachment.Extension = ".eml";
                                string attachmentFileName = RemoveInvalidCharsFromFileName(objAttachment.FileName);
                                // The type-based extension is added only when the file name has
                                // none; "report.pdf" keeps its own extension, while "invite" from
                                // an appointment becomes "invite.ics".
                                if (!string.IsNullOrEmpty(strExtension))
                                    SaveAttachmentToFile = SaveAttachmentToPath + "\\" + attachmentFileName + "";
                                else
                                    SaveAttachmentToFile = SaveAttachmentToPath + "\\" + attachmentFileName +
                                                           objAttachment.Extension;

                                // Cleaning and then shortening each path means a clash with an
                                // existing file gives a "(n)" name instead of overwriting it.
                                SaveAttachmentToFile = RemoveInvalidCharsFromFilePath(SaveAttachmentToFile);
                                isShortPath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath,
                                    ref SaveAttachmentToFile);

                                // An embedded mail is written by MailManipulator as .eml when its
                                // extension is empty or ".eml", and as .msg when it is ".msg";
                                // with any other extension nothing is written for it.
                                if (objAttachment.IsEmbeded && objAttachment.EmbeddedMessage.GetType().ToString()=="TORTEZA.SysMessagingItems.Mail")
                                {
                                    var manipulator = new MailManipulator();
                                    if (string.IsNullOrEmpty(objAttachment.Extension) || objAttachment.Extension.ToLower()==".eml")
                                    {
                                        var mailItem = (Mail) objAttachment.EmbeddedMessage;
                                        manipulator.convertEmailItemToEml(ref mailItem, SaveAttachmentToFile, SaveAttachmentToFile);
                                    }
                                    else if (string.IsNullOrEmpty(objAttachment.Extension) || objAttachment.Extension.ToLower()==".msg")
                                    {
                                        var mailItem = (Mail)objAttachment.EmbeddedMessage;
                                        manipulator.convertEmailItemToMsg(ref mailItem, SaveAttachmentToFile, SaveAttachmentToFile);
                                    }
                                }
                                else
                                {
                                    // Every other attachment is written from its raw bytes; a null
                                    // byte array still leaves an empty file created at that path.
                                    using (
                                        objFilestream = new FileStream(SaveAttachmentToFile, FileMode.Create,
                                            FileAccess.ReadWrite, FileShare.ReadWrite))
                                    {
                                        if (objAttachment.AsArray != null)
                                            objFilestream.Write(objAttachment.AsArray, 0,
                                                objAttachment.AsArray.Length);
                                    }
                                }
                            }
                        }

                        // Reached only when every attachment was handled, or when the item has
                        // none.
                        areAttachmentsSaved = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Message.ObjLogger.Error("CalendarToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                        //added to raise full disk event
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            //For raising disk event on fail save()

                            raiseEvent();

                            areAttachmentsSaved = false;
                            break;
                        }

                        // Any other failure is logged and reported as false; files written before
                        // it stay on disk.
                        areAttachmentsSaved = false;

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by an exception thrown outside the inner try, which is then logged
                // and reported as a failure.
                areAttachmentsSaved = false;
                Message.ObjLogger.Error("CalendarToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                // The using block has already disposed each stream; this only covers a stream left
                // assigned when an exception escaped.
                if (objFilestream != null)
                {
                    objFilestream.Dispose();
                    objFilestream = null;
                }
            }

            return areAttachmentsSaved;
        }

        /// <summary>
        /// Rewrites DestinationFilePath through the ref argument and returns true when the path was
        /// longer than 242 characters and was moved. An existing file always gives a "(n)" suffix
        /// first, so the returned path does not point at an existing file.
        /// </summary>
        public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath,
            ref string DestinationFilePath)
        {
            var isShortPath = false;
            var strExactFilePath = DestinationFilePath;
            string strExactFileName = null;
            string strExtension = null;

            try
            {
                // A null or empty path is passed back unchanged and the method returns false.
                if (!String.IsNullOrEmpty(strExactFilePath))
                {
                    if (File.Exists(strExactFilePath))
                    {
                        DestinationFilePath = CreateNewFileIsFileExistAlready(strExactFilePath);
                        strExactFilePath = DestinationFilePath;
                    }

                    // Splits the last path segment into name and extension by its last '.'; a
                    // segment with no dot makes Substring throw, so the name stays whole and the
                    // extension stays null.
                    strExactFileName = DestinationFilePath.Substring(
                        DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        strExactFileName = strExactFileName.Substring(0, strExactFileName.LastIndexOf('.'));
                        strExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch (Exception)
                    {
                    }

                    // Only the full length counts; a path of 243 characters or more is moved.
                    if (DestinationFilePath.Length > 242)
                    {
                        isShortPath = true;
                    }


                    if (isShortPath)
                    {
                        // With no short folder given, the item stays in its own folder and is
                        // shortened only by trimming its name.
                        if (string.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0,
                                DestinationFilePath.LastIndexOf('\\'));
                        }
                        else
                        {
                            //Checking For ShortPath
                            if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" +
                                                  Message.IssueFileFolderName))
                            {
                                // The issue folder under the short folder is created the first
                                // time it is needed; a disk-full failure raises eDriveFullInfo and
                                // the method carries on.
                                try
                                {
                                    Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" +
                                                              Message.IssueFileFolderName);
                                }
                                catch (IOException ex)
                                {
                                    var errorCode = Marshal.GetHRForException(ex) & ((1 << 16) - 1);
                                    if (errorCode == 39 || errorCode == 112)
                                    {
                                        //disk full
                                        raiseEvent();

                                    }
                                }

                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" +
                                                  Message.IssueFileFolderName;
                                // The event reports the original path as OriginalFileName and the
                                // folder, not the new file path, as ChangedFileName.
                                if (m_isRaiseLongFilePath)
                                {
                                    var objExpInfo = new ExportFileInfo();
                                    objExpInfo.OriginalFileName = strExactFilePath;
                                    objExpInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(objExpInfo);
                                }
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" +
                                                  Message.IssueFileFolderName;
                                if (m_isRaiseLongFilePath)
                                {
                                    var objExpInfo = new ExportFileInfo();
                                    objExpInfo.OriginalFileName = strExactFilePath;
                                    objExpInfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(objExpInfo);
                                }
                            }
                        }

                        // Rebuilds the path as folder + name without the extension, so the length
                        // tests below leave out the extension.
                        strExactFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + strExactFileName;
                        var ItemCount = strExactFileName.Length;
                        if (strExactFilePath.Length > 242)
                        {
                            // Drops one character from the end of the name at a time until the
                            // path fits in 242 characters or one character is left. Example: a
                            // 230-character folder plus "\" plus a 20-character name is 251, so
                            // the name is cut to 11 characters, making 242 before the extension is
                            // added back.
                            while (strExactFilePath.Length > 242)
                            {
                                if (ItemCount == 1)
                                {
                                    break;
                                }

                                strExactFilePath =
                                    ShortFolderPath.TrimEnd('\\') + "\\" + strExactFileName.Substring(0,
                                        ItemCount - 1);
                                ItemCount -= 1;
                            }
                        }
                        else
                        {
                            DestinationFilePath = strExactFilePath + strExtension;
                        }

                        var tempFilePath = strExactFilePath + strExtension;

                        // The shortened name can clash with a file already in the short folder, so
                        // it gets a "(n)" suffix too.
                        if (File.Exists(tempFilePath))
                        {
                            tempFilePath = CreateNewFileIsFileExistAlready(tempFilePath);
                            strExactFilePath = tempFilePath;
                        }
                        else
                            strExactFilePath += strExtension;
                    }
                    else
                    {
                        strExactFilePath = DestinationFilePath;
                    }
                }

                // Any exception above skips this, and the caller keeps whatever
                // DestinationFilePath held at that point.
                DestinationFilePath = strExactFilePath;
            }
            catch (Exception Ex)
            {
                Message.ObjLogger.Error(
                    "CalendarToHtml->GetShortFilePathIfExceedsLongPath :: ", Ex);
                Message.ObjLogger.Error(" StackTrace:: " + Ex.StackTrace);
            }

            // Turns long-path notices back on for the next caller, even after an error.
            m_isRaiseLongFilePath = true;

            return isShortPath;
        }

        /// <summary>
        /// Counts up from 1 until a free name is found, so with "Meeting.html" and
        /// "Meeting(1).html" present, "C:\Out\Meeting.html" becomes "C:\Out\Meeting(2).html"; a
        /// path that does not exist is returned unchanged.
        /// </summary>
        internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
        {
            var strFilePath = string.Empty;
            var strFileName = string.Empty;
            var strFileExt = string.Empty;
            var iCopyNumber = 1;
            try
            {
                strFileName = Path.GetFileNameWithoutExtension(p_strFilePath);
                strFilePath = Path.GetDirectoryName(p_strFilePath);
                strFileExt = Path.GetExtension(p_strFilePath);
                // Each try is built from the original folder, name and extension, so suffixes are
                // never stacked, as in "Meeting(1)(2)".
                while (File.Exists(p_strFilePath))
                {
                    p_strFilePath = strFilePath + "\\" + strFileName + "(" + iCopyNumber++ + ")" + strFileExt;
                }
            }
            catch (Exception)
            {
            }

            return p_strFilePath;
        }

        /// <summary>
        /// Cleans everything after the first backslash and leaves the part before it, usually the
        /// drive, untouched, so "C:\Out\a?b:c.html" becomes "C:\Out\a_b_c.html" while "C:" keeps
        /// its colon.
        /// </summary>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            var strRetFilePath = p_strFilePath;
            string strDrive = null;
            string strPath = null;
            try
            {
                // A path with no backslash makes Substring throw; the error is logged and both
                // parts stay null, so an empty string is returned.
                strDrive = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                strPath = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));
                foreach (var c in Path.GetInvalidPathChars())
                {
                    strPath = strPath.Replace(c, '_');
                }

                //For these chars, getinvalidchars() method do not include this as invalid chars
                //so need to replace these chars also.
                strPath = strPath.Replace("*", "_");
                strPath = strPath.Replace("\"", "_");
                strPath = strPath.Replace("?", "_");
                strPath = strPath.Replace("/", "_");
                strPath = strPath.Replace(">", "_");
                strPath = strPath.Replace("<", "_");
                strPath = strPath.Replace(":", "_");
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("CalendarToHtml->RemoveInvalidCharsFromFilePath :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace ::" + ex.StackTrace);
            }

            // Joins the untouched leading part with the cleaned remainder, which still starts with
            // its backslash.
            return strDrive + strPath;
        }
        #endregion
    }
}
