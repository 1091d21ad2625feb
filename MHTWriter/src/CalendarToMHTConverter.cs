/*
 * Converts a calendar appointment into an MHT file. It renders the appointment's configured
 * properties as an HTML table, wraps that HTML in a temporary EML file, and hands the EML to the
 * shared Methods helper, which writes the MHT. The constructor loads the property list from an XML
 * file under the application folder, and that dictionary decides which rows are rendered.
 * SaveCalendar is the entry point: it runs the conversion and then, only if the conversion
 * succeeded, copies the item's attachments next to the saved file. Drive-full notifications raised
 * by the helper are passed on through this class's own event. Exceptions are caught inside the
 * methods rather than thrown, so the conversion path reports failure as false or null.
 */
using System;
using System.Collections.Generic;
using TORTEZA.SysMessagingItems;
using TORTEZA.MessagingHelper;
using TORTEZA.Writer;
using log4net;
using Itenso.Rtf.Converter.Html;
using System.Text;
using System.IO;

namespace MHTWriter
{
    /// <summary>
    /// Holds one helper instance and one loaded property dictionary per converter, so a single
    /// instance can convert many appointments without reloading the XML.
    /// </summary>
    internal class CalendarToMHTConverter
    {
        /// <summary>
        /// Raised whenever the helper reports a full export drive; subscribers attach here instead
        /// of to the private helper.
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;
        /// <summary>
        /// Shared helper that does the validation, path handling, HTML fragments, EML creation and
        /// MHT saving; it is null if construction failed.
        /// </summary>
        Methods objMethods;
        /// <summary>
        /// Property definitions loaded from the calendar XML file; rendering walks them in
        /// enumeration order and emits only those flagged ShowInMHT.
        /// </summary>
        Dictionary<string, PropertyDetails> m_dictPropertyDetails;
       
        #region ===================================CONSTRUCTOR ===============================================
        /// <summary>
        /// If any step throws, the error is logged and the fields already set keep their values; a
        /// null helper then makes later conversions fail inside their own catch blocks and return
        /// false.
        /// </summary>
        public CalendarToMHTConverter()
        {
            objMethods = null;
            m_dictPropertyDetails = null;
            try
            {
                // Configures log4net from the application configuration before anything can log
                // through MessageClass.ObjLogger.
                log4net.Config.XmlConfigurator.Configure();
                objMethods = new Methods();
                // Subscribes before any work is done, so drive-full events raised during property
                // loading or later saves are forwarded.
                objMethods.eDriveFullInfo += new ExportDriveFull(objMethods_eDriveFullInfo);
                m_dictPropertyDetails = new Dictionary<string, PropertyDetails>();
                // Replaces the empty dictionary created above with the one loaded from
                // <application path>\XML\<calendar properties file name>.
                m_dictPropertyDetails = objMethods.GetPropertyDetailsFromXMLFile(objMethods.getApplicationPath() + "\\XML\\" + MessageClass.CalendarPropertiesXmlFileName);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("CalendarToMHTConverter->CalendarToMHTConverter :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }

        #endregion

        #region ===================================== METHODS DECLARATION =============================================
        /// <summary>
        /// Relays the helper's drive-full event to this class's subscribers; the null check covers
        /// the case where nobody has subscribed.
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
                MessageClass.ObjLogger.Error("CalendarToMHTConverter->objMethods_eDriveFullInfo :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns true only if the MHT was written and, when the item has attachments, those were
        /// also saved; SavedFilePath receives the path reported by the helper's MHT save.
        /// </summary>
        internal bool SaveCalendar(CreateParams ObjParams, out string SavedFilePath)
        {
            List<string> recieverMail;
            bool isSaved =false ;
            SavedFilePath = null;
            recieverMail = new List<string>();
            try
            {
                isSaved = convertCalToMHT(ObjParams, out SavedFilePath);
                // Attachments are copied only after a successful conversion, because their target
                // location is derived from SavedFilePath.
                if (isSaved && ObjParams != null)
                {
                    // The attachment result overwrites isSaved, so an attachment failure makes the
                    // whole call return false even though the MHT file already exists; the
                    // receiver list passed along is empty.
                    if (ObjParams.objGenericMsgItem.Attachments != null && ObjParams.objGenericMsgItem.Attachments.Count>0)
                    isSaved = objMethods.SaveAllAttachmentsToDestFolder(ObjParams, recieverMail, SavedFilePath);

                }
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("CalendarToMHTConverter->SaveCalendar :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                // Clearing the parameter affects only this method's copy of the reference, not the
                // caller's object.
                ObjParams = null;
            }
            return isSaved;
        }

        /// <summary>
        /// Pipeline in order: validate parameters, sanitize the file name, build the target path,
        /// render HTML, create the temp EML folder, write the temp EML, save it as MHT, delete the
        /// temp EML. Each step that fails logs and returns false, and later steps are skipped.
        /// </summary>
        private bool convertCalToMHT(CreateParams ObjParams, out string SavedFilePath)
        {
            bool isConverted = false;
            string strMhtFileContent = null;
            string shortFilePath = null;
            SavedFilePath = null;
            string tempStorageFolderpath = null;
            bool bEmlFolderCreated = false;
            string tempEmlContent = null;
            bool bTempEmlFileCreated =false;
            Chilkat.Email objEmail = null;

            try
            {
                // The email object is created here and passed by ref through rendering, so
                // attachments embedded there end up in the same message that becomes the EML.
                objEmail = new Chilkat.Email();
                bool isValidParams = objMethods.ValidateParameters(ObjParams.DestinationFolderPath, ObjParams.DestinationFileNameWithoutExtension, ObjParams.TempStorageFolderPath, ObjParams.objGenericMsgItem);
                if (!isValidParams)
                {
                    return isConverted;
                }
                // The sanitized name is written back into ObjParams, so the temp EML name and any
                // later use of these parameters see the cleaned name.
                ObjParams.DestinationFileNameWithoutExtension = objMethods.RemoveInvalidCharsFromFileName(ObjParams.DestinationFileNameWithoutExtension);
                // Builds <destination folder>\<name><FileExtension>; TrimEnd stops a trailing
                // backslash from producing a double separator, e.g. "C:\Out\" and "Meeting" give
                // "C:\Out\Meeting" plus the extension. The helper may shorten this path using
                // ShortFolderPath.
                shortFilePath = objMethods.GetShortFilePathIfExceedsLongPath(ObjParams.ShortFolderPath, ObjParams.DestinationFolderPath.TrimEnd('\\') + "\\" + ObjParams.DestinationFileNameWithoutExtension + MessageClass.FileExtension);
                //convert all properties into html and store them in a string
                strMhtFileContent = GetPropertiesInHtmlFormat((AppointmentItem)ObjParams.objGenericMsgItem, shortFilePath, ObjParams.CssStyleSheetFilePath, ObjParams.TempStorageFolderPath ,ref objEmail);
                if (string.IsNullOrEmpty(strMhtFileContent))
                {
                    MessageClass.ObjLogger.Error("CalendarToMHTConverter->convertCalToMHT :: " + MessageClass.ErrMsg_HtmlFormat_Is_Null);
                    return isConverted;
                }

                // Returns the temp EML folder path and reports success separately through the out
                // flag; the flag, not the path, decides whether to continue.
                tempStorageFolderpath = objMethods.CreateFolderForTempStoringEmlFiles(ObjParams.TempStorageFolderPath, out bEmlFolderCreated);
                if (!bEmlFolderCreated)
                {
                    MessageClass.ObjLogger.Error("CalendarToMHTConverter->convertCalToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFolder + "Eml Folder Path: '" + ObjParams.TempStorageFolderPath.TrimEnd('\\') + "\\" + MessageClass.TempEmlFolderName + "'");
                    return isConverted;
                }

                // The returned string is later passed to SaveToMHT and DeleteFile, so it serves as
                // the location of the temporary EML.
                tempEmlContent = objMethods.CreateTemporaryEmlFileWithHtmlBody(ref objEmail, strMhtFileContent, ObjParams.TempStorageFolderPath, tempStorageFolderpath, ObjParams.DestinationFileNameWithoutExtension, out bTempEmlFileCreated);
                if (!bTempEmlFileCreated)
                {
                    MessageClass.ObjLogger.Error("CalendarToMHTConverter->convertCalToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFile + "Eml File Path: " + ObjParams.TempStorageFolderPath.TrimEnd('\\') + "\\" + MessageClass.TempEmlFolderName + "\\" +ObjParams.DestinationFileNameWithoutExtension+".eml");
                    return isConverted;
                }

                //save as a mht file to the desired folder path
                isConverted = objMethods.SaveToMHT(tempEmlContent, shortFilePath, out SavedFilePath);
                // Removes the temporary EML once the MHT has been attempted; if SaveToMHT throws,
                // this line is skipped and the EML is left in place.
                objMethods.DeleteFile(tempEmlContent);

            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("CalendarToMHTConverter->convertCalToMHT :: ", ex);
                MessageClass.ObjLogger.Error("Stack Strace :: " + ex.StackTrace);
            }
            finally
            {
                ObjParams = null;
                strMhtFileContent = null;
                shortFilePath = null;
                tempStorageFolderpath = null;
                tempEmlContent = null;
                objEmail = null;
            }
            return isConverted;
        }

        /// <summary>
        /// Builds the complete HTML document as header, centered encoded subject heading, table
        /// rows for each shown property, then footer. Finally it appends "&lt;br&gt;" to every line
        /// of the result. Returns null if anything throws.
        /// </summary>
        private string GetPropertiesInHtmlFormat(AppointmentItem objAppointItem, string DestinationMHTFilePath ,string CSSFilePath, string TempStoragePath, ref Chilkat.Email objEmail)
        {
            StringBuilder sbAppendPropNames = new StringBuilder();
            StringReader reader = null;
            StringWriter writer = null;
            try
            {
                objMethods.AddHtmlHeaderDetails(CSSFilePath, ref sbAppendPropNames); 

                // HtmlEncode makes characters such as < and & in the subject display as text
                // rather than being read as markup.
                sbAppendPropNames.Append("<h1 align=center>" + System.Net.WebUtility.HtmlEncode(objAppointItem.Subject) + "</h1>");
                sbAppendPropNames.Append("<table border=1 align=center>");
                
                // With a missing or empty property dictionary the table stays empty, but the
                // header, subject and footer are still produced.
                if ((m_dictPropertyDetails != null) && (m_dictPropertyDetails.Count > 0))
                {
                    foreach (KeyValuePair<string, PropertyDetails> Pair in m_dictPropertyDetails)
                    {
                        if (Pair.Value.ShowInMHT)
                        {
                            AppendPropertyNameAndValueInHtmlFormat(objAppointItem, Pair.Value, ref sbAppendPropNames, ref objEmail, DestinationMHTFilePath, TempStoragePath);
                        }
                    }
                }
                objMethods.AddHtmlFooterDetails(ref sbAppendPropNames);

                // Splits the assembled markup on line breaks and appends "<br>" after each line,
                // so "a\nb" becomes "a<br>b<br>"; the original newline characters are dropped.
                reader = new StringReader(sbAppendPropNames.ToString());
                writer = new StringWriter();

                // Peek returns -1 only at the end of the text, so the loop stops once the last
                // line has been read.
                while (reader.Peek() > -1)
                {
                    string line = reader.ReadLine();
                    writer.Write(line + "<br>");
                }
                return writer.GetStringBuilder().ToString();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("CalendarToMHTConverter->GetPropertiesInHtmlFormat :: ", ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                sbAppendPropNames = null;
                objAppointItem = null;
                DestinationMHTFilePath = null;
                TempStoragePath = null;
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
            }
            // Reached only after an exception; the caller treats this null as a failure and stops
            // the conversion.
            return null;
        }

        /// <summary>
        /// Emits one property into the table. Cases that set blankPropVal only compute fieldValue,
        /// which is appended once after the switch; the other cases write their own markup to sb or
        /// write nothing.
        /// </summary>
        private void AppendPropertyNameAndValueInHtmlFormat(AppointmentItem objAppointmentItem, PropertyDetails objPropDetails, ref StringBuilder sb, ref Chilkat.Email objEmail, string DestinationMHTFilePath, string TempStoragePath)
        {
            string fieldValue = null;
            bool blankPropVal = false;
            object oPropVal = null;
            try
            {
                // Matching uses the lower-cased property name from the XML, so the configured
                // names are matched case-insensitively against these labels.
                switch (objPropDetails.Name.ToLower())
                {
                    case "attachments":
                        blankPropVal = false;
                        // Attachments are embedded into both the HTML being built and the email
                        // object, using TempStoragePath as the working location.
                        objMethods.EmbedAttachmentsIntoMHTFile(objPropDetails.DisplayName, ((GenericMessageItem)objAppointmentItem).Attachments, TempStoragePath ,ref sb, ref objEmail);
                        break;
                    case "busystatus":
                        // Enumerated values such as busy status, importance, IPM class, recurrence
                        // type and appointment type are turned into display strings by the helper
                        // before being appended.
                        fieldValue = objMethods.GetBusyString(objAppointmentItem.BusyStatus);
                        blankPropVal = true;
                        break;
                    case "importance":
                        fieldValue = objMethods.GetImportanceString(objAppointmentItem.Importance);
                        blankPropVal = true;
                        break;
                    case "ipmclass":
                        fieldValue = objMethods.GetIPMClassString(((GenericMessageItem)objAppointmentItem).IPMClass);
                        blankPropVal = true;
                        break;
                    case "recurrencetype":
                        fieldValue = objMethods.GetRecurrenceTypeString(objAppointmentItem.RecurrenceType);
                        blankPropVal = true;
                        break;
                    case "recurrenceobject":
                        blankPropVal = false;
                        // Recurrence details are written directly to sb; the helper also receives
                        // the whole property dictionary along with the recurrence object.
                        objMethods.AppendRecurrenceProperties(objAppointmentItem.RecurrenceObject, ref sb, m_dictPropertyDetails);
                        break;
                    case "rtfbody":
                        blankPropVal = true;
                        // The RTF body is converted to HTML first; if that yields null or empty,
                        // the helper's plain-text extraction of the same RTF is used instead.
                        fieldValue = objMethods.ConvertRtfToHtml(objAppointmentItem.RTFBody);
                        if (string.IsNullOrEmpty(fieldValue))
                        {
                            fieldValue = objMethods.GetPlainTextFromRtfScript(objAppointmentItem.RTFBody);
                        }
                        break;
                    case "rtfscript":
                        blankPropVal = true;
                        // Shows the RTF source text itself as the value, without conversion.
                        fieldValue = objAppointmentItem.RTFBody;
                        break;
                    // The label must match the property name exactly as it is spelled in the XML
                    // file.
                    case "appoinmenttype":
                        fieldValue = objMethods.GetAppointmentString(objAppointmentItem.AppoinmentType);
                        blankPropVal = true;
                        break;    
                    default:
                        blankPropVal = false;
                        // Any other property is looked up by name through the helper; a null value
                        // adds no row.
                        oPropVal = objMethods.GetFieldValue(objAppointmentItem, objPropDetails.Name);
                        if (oPropVal != null)
                        {
                            objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, oPropVal, ref sb);
                        }
                        break;
                }
                if (blankPropVal)
                {
                    // The last argument is true only for the rtfbody row, which tells the helper
                    // that this value is the converted body.
                    objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, fieldValue, ref sb, objPropDetails.Name.ToLower() == "rtfbody");
                }

            }
            catch (Exception ex)
            {
                // A failure here is logged and swallowed, so only this property's row is lost and
                // rendering continues with the next one.
                MessageClass.ObjLogger.Error("CalendarToMHTConverter->AppendPropertyNameAndValueInHtmlFormat :: ", ex);
            }
            finally
            {
                objAppointmentItem = null;
                objPropDetails = null;
                DestinationMHTFilePath = null;
                TempStoragePath = null;
            }
        }
        #endregion


        #region ===================================SAVE ATTACHMENTS=========================================
        /// <summary>
        /// Writes each attachment into a folder named after the saved file, next to it:
        /// "C:\Out\Meeting.mht" gives "C:\Out\Meeting". Embedded mail is written through
        /// MailManipulator, and other attachments are written from their byte arrays.
        /// </summary>
        private bool SaveAllAttachmentsToDestFolder(CreateParams ObjParams, List<string> AttchList, string SavedFilePath)
        {
            // Used only as a label in the per-attachment log message.
            string functionName = "saveAttachmentToDisk";
            FileStream fStream = null;
            // Suffix counter for the fallback name used when a target file already exists; it
            // increases once per use across all attachments.
            int renameCount = 0;
            bool blSaved = false;
            bool blEntered = true;
            try
            {
                string fileName = Path.GetFileNameWithoutExtension(SavedFilePath);
                string parentOfFolderSaved = Path.GetDirectoryName(SavedFilePath);
                string attachmentsSavingPath = parentOfFolderSaved + @"\" + fileName;
                int extraCharOfFolderPath = attachmentsSavingPath.Length;
                // Every path through the body ends in break, so the loop body runs at most once.
                while (blEntered)
                {
                    try
                    {
                        if (ObjParams.objGenericMsgItem.Attachments != null && ObjParams.objGenericMsgItem.Attachments.Count > 0)
                        {
                            foreach (Attachment itemAttach in ObjParams.objGenericMsgItem.Attachments)
                            {
                                try
                                {
                                    // A missing display name becomes an empty string. The
                                    // extension is appended only if the name does not already end
                                    // with it, so "Report" with ".pdf" gives "Report.pdf" and
                                    // "Report.pdf" stays unchanged.
                                    string attachFileName = itemAttach.DisplayName ?? string.Empty;
                                    if (!string.IsNullOrEmpty(itemAttach.Extension))
                                    {
                                        if (!attachFileName.EndsWith(itemAttach.Extension))
                                            attachFileName = attachFileName + itemAttach.Extension;

                                    }
                                    string strAttachPath = attachmentsSavingPath + @"\" + RemoveInvalidCharsFromFileName(attachFileName);
                                    // Makes the path unique by adding "(n)" before the extension
                                    // when a file with that name already exists.
                                    strAttachPath = GetFileNameifAlreadyExists(strAttachPath);
                                    // Embedded messages are recognised by their runtime type name;
                                    // only Mail items take this branch, and anything else falls
                                    // through to the byte-array save.
                                    if (itemAttach.IsEmbeded && itemAttach.EmbeddedMessage != null && itemAttach.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                    {
                                        if (!Directory.Exists(attachmentsSavingPath))
                                            Directory.CreateDirectory(attachmentsSavingPath);

                                        MailManipulator mManipulator = new MailManipulator();
                                        // An embedded mail with no extension or ".eml" is written
                                        // as EML; one with ".msg" is written as MSG.
                                        if (string.IsNullOrEmpty(itemAttach.Extension) || itemAttach.Extension.ToLower() == ".eml")
                                        {
                                            Mail md = (Mail)itemAttach.EmbeddedMessage;
                                            mManipulator.convertEmailItemToEml(ref md, strAttachPath, strAttachPath);
                                        }
                                        else if (string.IsNullOrEmpty(itemAttach.Extension) || itemAttach.Extension.ToLower() == ".msg")
                                        {
                                            if (!Directory.Exists(attachmentsSavingPath))
                                                Directory.CreateDirectory(attachmentsSavingPath);

                                            Mail md = (Mail)itemAttach.EmbeddedMessage;
                                            mManipulator.convertEmailItemToMsg(ref md, strAttachPath, strAttachPath);
                                        }
                                        mManipulator = null;
                                    }
                                    else
                                    {
                                        // Attachments without byte content are skipped without
                                        // writing a file.
                                        if (itemAttach.AsArray != null)
                                        {
                                            if (!Directory.Exists(attachmentsSavingPath))
                                                Directory.CreateDirectory(attachmentsSavingPath);

                                            if (!File.Exists(strAttachPath))
                                            {
                                                // Paths longer than 250 characters are shortened by
                                                // the helper before the file is created.
                                                if (strAttachPath.Length > 250)
                                                {
                                                    strAttachPath = objMethods.GetShortFilePathIfExceedsLongPath(attachmentsSavingPath, strAttachPath);
                                                    using (fStream = new FileStream(strAttachPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                                                    {
                                                        fStream.Write(itemAttach.AsArray, 0, itemAttach.AsArray.Length);
                                                    }
                                                }
                                                else
                                                {
                                                    using (fStream = new FileStream(strAttachPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                                                    {
                                                        fStream.Write(itemAttach.AsArray, 0, itemAttach.AsArray.Length);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Fallback name made from the sanitized display name
                                                // plus the counter, with no extension handling:
                                                // "Report" with renameCount 0 gives "Report0", and
                                                // the counter becomes 1.
                                                strAttachPath = attachmentsSavingPath + @"\" + RemoveInvalidCharsFromFileName(itemAttach.DisplayName ?? string.Empty) + (renameCount++).ToString();
                                                using (fStream = new FileStream(strAttachPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                                                {
                                                    fStream.Write(itemAttach.AsArray, 0, itemAttach.AsArray.Length);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Each attachment's error is logged separately, so one bad
                                    // attachment does not stop the others.
                                    MessageClass.ObjLogger.Error("CalendarToMHTConverter" + functionName, ex);
                                }
                            }
                        }
                        // Set even when individual attachments failed above, because those errors
                        // were already caught inside the loop.
                        blSaved = true;
                        break;
                    }
                    catch (Exception e)
                    {
                        // A disk-full message and any other error both end with false.
                        if (e.Message.Contains("There is not enough space on the disk"))
                        {
                            blSaved = false;
                            break;
                        }
                        blSaved = false;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                blSaved = false;
            }
            return blSaved;
        }
        /// <summary>
        /// Returns a path that does not yet exist. It creates the folder if needed, sanitizes the
        /// base name, and adds "(1)", "(2)", and so on until the name is free. If a.txt and
        /// a(1).txt exist, it returns a(2).txt. Null or empty input returns null.
        /// </summary>
        private string GetFileNameifAlreadyExists(string p_filepath)
        {
            string u_returnFilePath = null;
            int i = 0;
            string u_folderPath = string.Empty;
            string u_fileName = string.Empty;
            string u_fileExt = string.Empty;
            string u_RenameFileName = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(p_filepath))
                {
                    u_folderPath = Path.GetDirectoryName(p_filepath);
                    // Side effect: the target folder is created here, even if no file is written
                    // to it later.
                    if (!Directory.Exists(u_folderPath))
                        Directory.CreateDirectory(u_folderPath);

                    u_fileName = Path.GetFileNameWithoutExtension(p_filepath);
                    u_fileName = RemoveInvalidCharsFromFileName(u_fileName);
                    u_fileExt = Path.GetExtension(p_filepath);
                    u_RenameFileName = u_fileName;
                    u_returnFilePath = u_fileName;

                    // Checks each candidate name in turn, so the first free number is chosen and
                    // gaps left by deleted files are reused.
                    while (File.Exists(u_folderPath.TrimEnd('\\') + "\\" + u_RenameFileName + u_fileExt))
                    {
                        i++;
                        u_RenameFileName = u_fileName + "(" + i.ToString() + ")";
                    }
                    u_returnFilePath = u_folderPath + @"\" + u_RenameFileName + u_fileExt;
                }
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("CalendarToMHTConverterGetFileNameifAlreadyExists", ex);
            }
            return u_returnFilePath;
        }
        /// <summary>
        /// Replaces every character that the platform reports as invalid in a file name with '_',
        /// e.g. "a:b?.txt" becomes "a_b_.txt" on Windows. A null input throws inside the loop, the
        /// exception is swallowed, and null is returned.
        /// </summary>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string sanitisedNameString = filename;
            try
            {
                foreach (char badChar in Path.GetInvalidFileNameChars())
                {
                    sanitisedNameString = sanitisedNameString.Replace(badChar, '_');
                }
            }
            catch (Exception)
            {
            }
            return sanitisedNameString;
        }
        #endregion
    }
}
