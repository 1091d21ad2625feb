/*
 * Renders messaging items as an HTML property table and writes them, with their attachments, to
 * disk as HTML, EML copies or MHT files. AddHtmlHeaderDetails emits no opening table tag while
 * AddHtmlFooterDetails closes one, so rows from AppendPropertyNameAndValue and its relatives go
 * into a table the caller opens between the two. Attachments are either saved beside the output
 * and linked by path, or embedded into a Chilkat.Email and linked by cid. Path helpers pick free
 * names with (n) or _n suffixes and move over-long paths into an issue folder, while m_Lock
 * serializes name choice and writing. Most methods catch and log every exception and return null
 * or false instead of throwing.
 */
namespace MHTWriter
{
    #region "using directives"
    
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    using log4net;
    using log4net.Config;

    #endregion

    /// <summary>
    /// One instance's m_Lock serializes name selection and file creation only for threads sharing
    /// that instance; separate instances do not exclude each other, so two of them writing into one
    /// folder can both choose the same free name.
    /// </summary>
    public class Methods
    {

        /// <summary>
        /// Each construction calls log4net's XmlConfigurator.Configure(), which reads the log4net
        /// section of the application configuration file; an exception there is logged through
        /// MessageClass.ObjLogger instead of being thrown, so construction does not fail on a
        /// logging setup error.
        /// </summary>
        public Methods()
        {
            try
            {
                // To Configure Logger
                XmlConfigurator.Configure();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("Methods->Methods :: ", ex);
                MessageClass.ObjLogger.Error("Stack Trace :: " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Guards the check-then-create sequence: between GetNewFileName finding a free name and
        /// the FileStream opening it with FileMode.Create, another thread on this instance could
        /// pick the same name and both would write one file. WriteStringToFile, the out overload of
        /// WriteBytesToFile and SaveAttachmentToDisk take it; the two-argument WriteBytesToFile
        /// does not.
        /// </summary>
        readonly object m_Lock = new object();
        public System.Threading.AutoResetEvent m_objAutoReset = null;
        /// <summary>
        /// Public and separate from m_Lock; none of the methods here lock on it, so locking it from
        /// outside does not exclude them.
        /// </summary>
        public object m_objLock = new object();
        private bool Registered = false;

        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;

        /// <summary>
        /// Saves the eml file to as mht file
        /// </summary>
        /// <param name="emlFilePath"></param>
        /// <param name="destPath"></param>
        /// <returns></returns>
        internal bool SaveToMHT(String EmlFilePath, String DestinationFilePath, out string SavedFilePath)
        {
            // Copies the EML bytes unchanged to a free path based on DestinationFilePath; no
            // format conversion happens on this path, whereas ConvertToMHT converts through
            // Aspose. Status from GetFileBytes gates the write and the final value comes from
            // WriteBytesToFile, so false means the read or the write failed, and SavedFilePath may
            // then still hold a path.
            bool Status = false;
            byte[] ContentsInBytes = null;
            SavedFilePath = null;
            try
            {
                ContentsInBytes = GetFileBytes(EmlFilePath,out Status);
                if (Status)
                { 
                    // WriteBytesToFile picks a free name in the destination folder, so with a.mht
                    // already present the copy becomes a(1).mht and SavedFilePath reports that
                    // actual path.
                    Status=WriteBytesToFile(ContentsInBytes, DestinationFilePath, out SavedFilePath);
                }             
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->SaveToMHT :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            return Status;

        }

        /// <summary>
        /// This method saves the attachments to disk and appends hyperlinks to them in html
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="Attachment"></param>
        /// <param name="tempStoragepath"></param>
        internal void AppendHyperLink(String PropertyName, ArrayList Attachment, ref StringBuilder objStringBuilder, String DestinationHtmlFilePath, String TempStoragePath)
        {
            // Emits one table row: a bold PropertyName cell and a cell of links, one for each
            // attachment SaveAttachmentToDisk manages to write into a folder named after the HTML
            // file. Per-attachment failures are logged and skipped, so whenever the list is
            // non-empty the row is still written, possibly with an empty cell. A null or empty
            // list emits nothing.
            string PropertyValue = null;
            string AttachmentNames = null;
            string filename = null;
            string ParentFolderPathToExportAttch = null;
            string FolderName = null;
            string FolderPathToSaveAttach = null;
            bool FolderCreated = false;
            string SavedAttachmentFilePath = null;
            bool Status = false;
            try
            {
                if (Attachment != null && Attachment.Count > 0)
                {
                    // Derives the attachment folder from the HTML path: for C:\out\mail.html the
                    // parent is C:\out and the folder becomes C:\out\mail. A path without a
                    // backslash makes Substring throw before any markup is appended, so no row is
                    // emitted.
                    ParentFolderPathToExportAttch = DestinationHtmlFilePath.Substring(0, DestinationHtmlFilePath.LastIndexOf('\\'));
                    ParentFolderPathToExportAttch = ParentFolderPathToExportAttch.TrimEnd('\\');
                    FolderName = Path.GetFileNameWithoutExtension(DestinationHtmlFilePath);
                    // CreateFolder returns the combined path whether the folder was just made or
                    // already existed; if it throws it returns null, and SaveAttachmentToDisk then
                    // fails on the null folder, logs and returns false, so no links are added.
                    FolderPathToSaveAttach = CreateFolder(ParentFolderPathToExportAttch, FolderName, out FolderCreated);                    
                    objStringBuilder.Append("<tr>");
                    PropertyValue = "<td nowrap><B>" + PropertyName + "</B></td><td>";
                    foreach (TORTEZA.SysMessagingItems.Attachment objAttachment in Attachment)
                    {
                        try
                        {
                            // The link text is the name built here, while the saved file may carry
                            // a (n) suffix chosen inside SaveAttachmentToDisk; the href uses the
                            // saved path, so a renamed file is still the one linked.
                            filename = GetFileNameWithExtension(objAttachment.FileName, objAttachment.Extension, objAttachment.IsEmbeded);
                            Status = SaveAttachmentToDisk(objAttachment, FolderPathToSaveAttach, TempStoragePath,out SavedAttachmentFilePath);
                            if (Status)
                            {
                                if (!String.IsNullOrEmpty(SavedAttachmentFilePath))
                                {
                                    // Each link is prefixed with a space-space-comma-space-space
                                    // separator that the trimming after the loop strips from the
                                    // front; the href is the absolute local path in single quotes.
                                    AttachmentNames = AttachmentNames + "  ,  <a href= '" + SavedAttachmentFilePath + "'>" + filename + "</a>";
                                }
                            }
                        }
                        catch (Exception exAppendAttach)
                        {
                            MessageClass.ObjLogger.Error("Methods->AppendHyperLink :: while addting attachment hyperlink Message::" + exAppendAttach.Message);
                        }
                    }

                    if (!String.IsNullOrEmpty(AttachmentNames))
                    {
                        // For "  ,  <a…>a</a>  ,  <a…>b</a>", Trim drops the outer spaces and
                        // Trim(',') the leading comma, leaving "  <a…>a</a>  ,  <a…>b</a>"; the
                        // two leading spaces stay but collapse when the HTML renders.
                        AttachmentNames = AttachmentNames.Trim();
                        AttachmentNames = AttachmentNames.Trim(',');
                    }

                    PropertyValue = PropertyValue + AttachmentNames + "</td>";
                    objStringBuilder.Append(PropertyValue);
                    objStringBuilder.Append("</tr>");
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->AppendHyperLink :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);

            }
            finally
            {
                // Assigning null to parameters and locals here only clears this method's copies;
                // the caller's strings and list are unaffected.
                PropertyName = null;
                PropertyValue = null;
                filename = null;
                ParentFolderPathToExportAttch = null;
                FolderName = null;
                FolderPathToSaveAttach = null;
            }
        }

        /// <summary>
        /// Get file name with its extension.
        /// 1.If the file name does not contains the extension, extension will be picked from 'Extension' property
        /// and will be concatenated to file name.
        /// 2.If the file name is empty for an embedded item, a default name is used
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="Extension"></param>
        private string GetFileNameWithExtension(string FileName,string Extension,bool Embeded)
        {
            // Path.GetExtension decides whether FileName already has an extension: "report" with
            // Extension ".pdf" becomes "report.pdf", while "report.pdf" is kept as is. Anything
            // after the last dot counts, so "v1.2 notes" keeps its name with no Extension added.
            // Extension is appended exactly as given, so "pdf" without a dot would give
            // "reportpdf".
            string FileExtensionFromFileName=null;
            string FinalFileName = FileName;
            try
            {
                FileExtensionFromFileName = Path.GetExtension(FileName);
                if (String.IsNullOrEmpty(FileExtensionFromFileName))
                {
                    FinalFileName = FileName + Extension;
                }

                // The MessageClass.NoName fallback applies only to embedded items; for a
                // non-embedded attachment an empty name is returned unchanged.
                if (String.IsNullOrEmpty(FinalFileName))
                {
                    if (Embeded)
                    {
                        FinalFileName = MessageClass.NoName; 
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetFileNameWithExtension :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            return FinalFileName;
        }


        /// <summary>
        /// This method is used to get the full name of the contact.
        /// </summary>
        /// <param name="contactObj"></param>
        /// <returns></returns>
        internal String GetContactFileName(TORTEZA.SysMessagingItems.ContactItem contactObj)
        {
            // Uses FullName when it is set; otherwise joins Title, FirstName, MiddleName, LastName
            // and Suffix in that order, each non-empty part after Title preceded by one space.
            // With only FirstName "Ann" and LastName "Lee" the result is " Ann Lee" with a leading
            // space; with every part empty it is the empty string. A null contact throws inside
            // the try and null is returned.
            String FullContactName = null;
            try
            {

                if (String.IsNullOrEmpty(contactObj.FullName))
                {
                    String title = "";

                    if (!String.IsNullOrEmpty(contactObj.Title))
                        title += contactObj.Title;

                    if (!String.IsNullOrEmpty(contactObj.FirstName))
                        title = title + " " + contactObj.FirstName;

                    if (!String.IsNullOrEmpty(contactObj.MiddleName))
                        title = title + " " + contactObj.MiddleName;

                    if (!String.IsNullOrEmpty(contactObj.LastName))
                        title = title + " " + contactObj.LastName;

                    if (!String.IsNullOrEmpty(contactObj.Suffix))
                        title = title + " " + contactObj.Suffix;

                    FullContactName = title;
                }
                else
                {
                    FullContactName = contactObj.FullName;
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetContactFileName :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace ::" + Ex.StackTrace);
            }
            finally
            {
                contactObj = null;
            }
            return FullContactName;
        }

        /// <summary>
        /// This method is used to save attachment to disk.
        /// </summary>
        /// <param name="objAttach"></param>
        /// <param name="FolderPathToSaveAttach"></param>
        private Boolean SaveAttachmentToDisk(TORTEZA.SysMessagingItems.Attachment objAttach,String FolderPathToSaveAttach,string TempStoragePath,out string SavedAttachmentFilePath)
        {
            // Writes one attachment into FolderPathToSaveAttach under a name made free by
            // GetNewFileName and reports the path in SavedAttachmentFilePath. Plain attachments
            // are written from AsArray; an embedded mail is first converted to an EML by
            // MailManipulator using TempStoragePath and that file's bytes are copied in. Any other
            // embedded type is only logged and yields false.
            SavedAttachmentFilePath = null;
            Boolean StatusWriteBytes = false;
            object attachmentObject = null;
            TORTEZA.MessagingHelper.MailManipulator manipulator = null;
            TORTEZA.SysMessagingItems.Mail mailobj = null;
            string FileName = null;
            try
            {
                if (!objAttach.IsEmbeded)
                {
                    // The lock spans choosing the free name and creating the file, so two threads
                    // on this instance cannot both see a(1).pdf as free and write to it.
                    lock (m_Lock)
                    {
                        FileName = GetFileNameWithExtension(objAttach.FileName, objAttach.Extension, objAttach.IsEmbeded);
                        // GetNewFileName returns a bare file name, not a path, so the folder is
                        // prefixed again for the write; with a.pdf present it returns a(1).pdf.
                        FileName = GetNewFileName(FolderPathToSaveAttach.TrimEnd('\\') + "\\" + FileName);
                        StatusWriteBytes = WriteBytesToFile(objAttach.AsArray, FolderPathToSaveAttach.TrimEnd('\\') + "\\" + FileName);
                        if (!StatusWriteBytes)
                        {
                            MessageClass.ObjLogger.Error("Methods->SaveAttachmentToDisk :: unable to save attachment '"+FileName+"' at location:'"+FolderPathToSaveAttach+"'");
                        }
                    }
                }
                else
                {
                    attachmentObject = objAttach.EmbeddedMessage;
                    // The runtime type name is compared case-insensitively with the mail item type
                    // name, so a subclass of that type does not match because GetType reports the
                    // subclass name. A null EmbeddedMessage throws here and the catch returns
                    // false.
                    if (attachmentObject.GetType().ToString().ToLower() == "torteza.sysmessagingitems.mail".ToLower())
                    {
                        mailobj = (TORTEZA.SysMessagingItems.Mail)attachmentObject;
                        manipulator = new TORTEZA.MessagingHelper.MailManipulator();
                        // On success the bytes are read from the path held in
                        // mailobj.m_strEMLFilePath; that temporary EML is not deleted here, unlike
                        // in EmbedAttachmentsIntoMHTFile and GetAttachmentBytes.
                        bool status = manipulator.convertEmailItemToEml(ref mailobj, mailobj.m_strEMLFilePath, TempStoragePath);
                        if (status)
                        {
                            lock (m_Lock)
                            {
                                FileName = GetFileNameWithExtension(objAttach.FileName, objAttach.Extension, true);
                                // Embedded mails get MessageClass.NoName when no name could be
                                // built, so the unique-name step below has a base name to work
                                // with.
                                if (String.IsNullOrEmpty(FileName))
                                {
                                    FileName = MessageClass.NoName;
                                }
                                FileName = GetNewFileName(FolderPathToSaveAttach.TrimEnd('\\') + "\\" + FileName);
                                WriteBytesToFile(File.ReadAllBytes(mailobj.m_strEMLFilePath), FolderPathToSaveAttach.TrimEnd('\\') + "\\" + FileName);

                                StatusWriteBytes = true;
                            }
                        }
                    }
                    else
                    {
                        MessageClass.ObjLogger.Error("Methods->SaveAttachmentToDisk :: Attachment type is " + attachmentObject.GetType().ToString() + " which is not supported."); 
                    }
                }
            
                // The path is composed even when nothing was written, for example for an
                // unsupported embedded type where FileName is still null and the path ends with
                // the separator; AppendHyperLink checks the returned status before using it.
                SavedAttachmentFilePath = FolderPathToSaveAttach.TrimEnd('\\') + "\\" + FileName;
            }

            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->SaveAttachmentToDisk :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                attachmentObject = null;
                manipulator = null;
                mailobj = null;
                FileName = null;
                objAttach = null;
               
            }
            return StatusWriteBytes;
        }

        /// <summary>
        /// This method is used to add html footer details
        /// </summary>
        /// <param name="objStringBuilder"></param>
        internal void AddHtmlFooterDetails(ref StringBuilder sb)
        {
            // Closes the table and the document; AddHtmlHeaderDetails opens neither a table nor a
            // body, so for these tags to pair up the rows must sit inside a table opened by the
            // caller.
            try
            {
                sb.Append("</table>");
                sb.Append("</html>");
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->AddHtmlFooterDetails :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is used to add html header details.
        /// </summary>
        /// <param name="CSSFilePath"></param>
        /// <param name="sb"></param>
        internal void AddHtmlHeaderDetails(string CSSFilePath, ref StringBuilder sb)
        {
            try
            {
                // Writes the html and head tags and, when CSSFilePath names a file that exists at
                // build time, a stylesheet link; a null, empty or missing path simply leaves the
                // page unstyled. No body tag is emitted.
                sb.Append("<html>");
                sb.Append("<head>");
                // To apply CSS file to html.
                if (!string.IsNullOrEmpty(CSSFilePath))
                {
                    // The existence check happens now, while the string is built; the href is the
                    // local path exactly as passed, so the page only finds the stylesheet where
                    // that path still resolves.
                    if (File.Exists(CSSFilePath))
                    {
                        sb.Append("<link rel='stylesheet' type='text/css' href='" + CSSFilePath + "'>");
                    }
                }
                sb.Append("</head>");
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->AddHtmlHeaderDetails :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Method to write extracted contents to a file.
        /// </summary>
        /// <param name="contents">Contents of the IPM type.</param>
        /// <param name="FilePath">Filepath of where the mail is exported.</param>
        internal Boolean WriteStringToFile(String contents, String FilePath, out String DestFilePath)
        {
            // Writes contents as UTF-8 to a free name in FilePath's folder and returns the actual
            // path in DestFilePath; Encoding.UTF8.GetBytes emits no byte order mark. For
            // C:\out\a.html with a.html present, GetNewFileName yields a(1).html and DestFilePath
            // becomes C:\out\a(1).html. The folder is not created here, unlike in the out overload
            // of WriteBytesToFile.
            Boolean blnStatus = false;
            String DestFileName = null;
            DestFilePath = FilePath;
            FileStream fileOut = null;

            byte[] arrByte = null;

            try
            {
                lock (m_Lock)
                {
                    DestFileName = GetNewFileName(FilePath);
                    // The folder is cut at the last backslash, so FilePath must contain one; if
                    // opening the stream fails later, DestFilePath already holds the new path
                    // while false is returned.
                    DestFilePath = FilePath.Substring(0, FilePath.LastIndexOf('\\'));
                    DestFilePath = DestFilePath + "\\" + DestFileName;

                    // FileMode.Create would overwrite, but under the lock the name from
                    // GetNewFileName is one that did not exist a moment earlier.
                    fileOut = new FileStream(DestFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    arrByte = System.Text.Encoding.UTF8.GetBytes(contents);
                    fileOut.Write(arrByte, 0, arrByte.Length);
                    blnStatus = true;

                }

            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->WriteStringToFile :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                if (fileOut != null)
                {
                    fileOut.Close();
                    fileOut = null;
                }
                arrByte = null;
            }
            return blnStatus;
        }

        #region "Validation functions.."
        /// <summary>
        /// This method is used to validate the parameters.
        /// </summary>
        /// <param name="DestinationFolderPath"></param>
        /// <param name="DestinationFileName"></param>
        /// <param name="TempStoragePath"></param>
        /// <param name="objAppointment"></param>
        /// <returns></returns>
        internal Boolean ValidateParameters(String DestinationFolderPath, String DestinationFileName, String TempStoragePath, TORTEZA.SysMessagingItems.GenericMessageItem objGenericMsgItem)
        {
            // Checks every argument instead of stopping at the first failure, logging one message
            // per problem, and returns false if any check fails; an exception inside the checks
            // leaves Status at the value it had reached.
            Boolean Status = true;
            try
            {
                if (String.IsNullOrEmpty(DestinationFolderPath))
                {
                    MessageClass.ObjLogger.Error("Methods->ValidateParameters :: " + MessageClass.ErrMsg_DestinationFolderPath_Is_Null);
                    Status = false;
                }

                if (String.IsNullOrEmpty(DestinationFileName))
                {
                    MessageClass.ObjLogger.Error("Methods->ValidateParameters :: " + MessageClass.ErrMsg_DestFileName_Is_Null);
                    Status = false;
                }

                if (objGenericMsgItem == null)
                {
                    MessageClass.ObjLogger.Error("Methods->ValidateParameters :: " + MessageClass.ErrMsg_AppointmentObj_Is_Null);
                    Status = false;
                }

                if (String.IsNullOrEmpty(TempStoragePath))
                {
                    MessageClass.ObjLogger.Error("Methods->ValidateParameters :: " + MessageClass.ErrMsg_AppointmentObj_Is_Null);
                    Status = false;
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->ValidateParameters :: ", Ex);
                MessageClass.ObjLogger.Error("Stack Trace :: " + Ex.StackTrace);
            }
            finally
            {
                DestinationFolderPath = null;
                DestinationFileName = null;
                objGenericMsgItem = null;
            }

            return Status;
        }

        /// <summary>
        /// Same checks as the four-argument overload, without the temporary storage path.
        /// </summary>
        internal Boolean ValidateParameters(String DestinationFolderPath, String DestinationFileName, TORTEZA.SysMessagingItems.GenericMessageItem objGenericMsgItem)
        {
            Boolean Status = true;
            try
            {
                if (String.IsNullOrEmpty(DestinationFolderPath))
                {
                    MessageClass.ObjLogger.Error("Methods->ValidateParameters :: " + MessageClass.ErrMsg_DestinationFolderPath_Is_Null);
                    Status = false;
                }

                if (String.IsNullOrEmpty(DestinationFileName))
                {
                    MessageClass.ObjLogger.Error("Methods->ValidateParameters :: " + MessageClass.ErrMsg_DestFileName_Is_Null);
                    Status = false;
                }

                if (objGenericMsgItem == null)
                {
                    MessageClass.ObjLogger.Error("Methods->ValidateParameters :: " + MessageClass.ErrMsg_AppointmentObj_Is_Null);
                    Status = false;
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->ValidateParameters :: ", Ex);
                MessageClass.ObjLogger.Error("Stack Trace :: " + Ex.StackTrace);
            }
            finally
            {
                DestinationFolderPath = null;
                DestinationFileName = null;
                objGenericMsgItem = null;
            }

            return Status;
        }

        #endregion //Validation functions

        #region "global functions"
        /// <summary>
        /// This function is used to convert HTML/string type to string for searching.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        internal String GetTextFromHTMLScript(String source)
        {
            // Turns HTML into rough plain text in fixed stages: flatten whitespace, drop head,
            // script and style blocks, map block tags to tabs and carriage returns, strip the
            // remaining tags, decode a few entities, then tidy runs of breaks and tabs. Line
            // breaks become spaces first so the non-greedy block patterns, which run without the
            // Singleline option, can match blocks that spanned several original lines. Line breaks
            // in the output are bare \r characters. Any exception returns the source unchanged,
            // and a null source comes back as null.
            try
            {
                String result;

                result = source.Replace("\r", " ");
                result = result.Replace("\n", " ");
                result = result.Replace("\t", string.Empty);
                // Collapses every run of spaces to a single space, so "a   b" becomes "a b" before
                // any tag handling.
                result = System.Text.RegularExpressions.Regex.Replace(result, "( )+", " ");
                // Tags are normalized to bare <head> and </head> before removal, so attributes or
                // spacing as in <HEAD lang=x> or < / head > do not stop the removal pattern from
                // matching.
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*head([^>])*>", "<head>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(<( )*(/)( )*head( )*>)", "</head>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // The non-greedy .*? removes each head block from its opening tag to the nearest
                // closing tag; an opening tag with no closing tag stays here and is later deleted
                // as an ordinary tag, keeping the text after it.
                result = System.Text.RegularExpressions.Regex.Replace(result, "(<head>).*?(</head>)", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Script and then style blocks go through the same normalize-then-remove steps as
                // head, so closed blocks drop out along with the code or rules inside them.
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*script([^>])*>", "<script>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(<( )*(/)( )*script( )*>)", "</script>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "(<script>).*?(</script>)", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*style([^>])*>", "<style>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(<( )*(/)( )*style( )*>)", "</style>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "(<style>).*?(</style>)", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Cell openings become tabs, br and li become one \r, and div, tr and p openings
                // become \r\r. The p pattern accepts anything after the letter, so tags such as
                // <pre> or <param> also become paragraph breaks; only attribute-free <br> and <li>
                // match, and closing tags are left for the generic removal below.
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*td([^>])*>", "\t", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*br( )*>", "\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*li( )*>", "\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*div([^>])*>", "\r\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*tr([^>])*>", "\r\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*p([^>])*>", "\r\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Every remaining tag, closing tags included, is deleted without leaving a space,
                // so <b>a</b><b>b</b> reads ab.
                result = System.Text.RegularExpressions.Regex.Replace(result, @"<[^>]*>", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result, @" ", " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // A few named entities are mapped to ASCII text, for example &trade; to (tm) and
                // &lt; to <.
                result = System.Text.RegularExpressions.Regex.Replace(result, @"&bull;", " * ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&lsaquo;", "<", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&rsaquo;", ">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&trade;", "(tm)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&frasl;", "/", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&lt;", "<", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&gt;", ">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&copy;", "(c)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&reg;", "(r)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Any other entity with two to six characters between & and ; is deleted,
                // including &amp; and numeric forms such as &#39;, so "a &amp; b" becomes "a  b".
                result = System.Text.RegularExpressions.Regex.Replace(result, @"&(.{2,6});", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // The breaks produced by the tag mapping are all \r, and the first step already
                // turned original line feeds into spaces, so line breaks end up as \r throughout.
                result = result.Replace("\n", "\r");
                // These passes squeeze spaces or tabs sitting between breaks and tabs, so "\r
                // \r" becomes "\r\r" and the run-collapsing loop below sees contiguous runs.
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(\r)( )+(\r)", "\r\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(\t)( )+(\t)", "\t\t", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(\t)( )+(\r)", "\t\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(\r)( )+(\t)", "\r\t", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(\r)(\t)+(\r)", "\r\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result, @"(\r)(\t)+", "\r\t", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Pass i replaces each run of i+3 carriage returns with two and each run of i+5
                // tabs with four, the search strings growing by one character per pass. Replace
                // works left to right without overlap, so "\r\r\r" becomes "\r\r", and six in a
                // row become four on the first pass and two on the second. The pass count is
                // bounded by the current length of result, which shrinks as it goes.
                string breaks = "\r\r\r";
                string tabs = "\t\t\t\t\t";
                for (int index = 0; index < result.Length; index++)
                {
                    result = result.Replace(breaks, "\r\r");
                    result = result.Replace(tabs, "\t\t\t\t");
                    breaks += "\r";
                    tabs += "\t";
                }

                return result;
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetTextFromHTMLScript :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
                return source;
            }
        }

        /// <summary>
        /// This method is used to convert RTF to HTML
        /// </summary>
        /// <param name="RtfScript"></param>
        /// <returns></returns>
        internal string ConvertRtfToHtml(string RtfScript)
        {
            // NUL characters are stripped before parsing. The Itenso interpreter builds a document
            // model, and the converter, with its scope set to document, html, head, body and
            // content, returns a complete HTML page rather than a fragment. Any parse or
            // conversion error is logged and null is returned, so a null result means failure.
            if (!String.IsNullOrEmpty(RtfScript))
            {
                RtfScript = RtfScript.Replace("\0", "");
            }
            Itenso.Rtf.IRtfDocument doc = null;
            Itenso.Rtf.Converter.Html.RtfHtmlConvertSettings settings = null;
            Itenso.Rtf.Converter.Html.RtfHtmlConverter rtfHtmlConverter = null;

            string htmlContents = null;
            try
            {
                doc = Itenso.Rtf.Support.RtfInterpreterTool.BuildDoc(RtfScript);
                settings = new Itenso.Rtf.Converter.Html.RtfHtmlConvertSettings();
                settings.ConvertScope = (Itenso.Rtf.Converter.Html.RtfHtmlConvertScope.Document | Itenso.Rtf.Converter.Html.RtfHtmlConvertScope.Html | Itenso.Rtf.Converter.Html.RtfHtmlConvertScope.Head | Itenso.Rtf.Converter.Html.RtfHtmlConvertScope.Body | Itenso.Rtf.Converter.Html.RtfHtmlConvertScope.Content);
                rtfHtmlConverter = new Itenso.Rtf.Converter.Html.RtfHtmlConverter(doc, settings);
                htmlContents = rtfHtmlConverter.Convert();
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->ConvertRtfToHtml :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                doc = null;
                settings = null;
                rtfHtmlConverter = null;
                RtfScript = null;
            }

            return htmlContents;
        }
        /// <summary>
        /// This method is used to remove invalid characters from string.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns> 
        internal string RemoveInvalidCharsFromFileName(string filename)
        {
            // Replaces each character from Path.GetInvalidFileNameChars, which includes both
            // slashes, colon, quote, <, >, |, ? and *, with an underscore: "Re: a/b?" becomes "Re_
            // a_b_". A null name throws inside the try and null is returned.
            string FinalFilename = filename;
            try
            {
                foreach (Char c in Path.GetInvalidFileNameChars())
                {
                    FinalFilename = FinalFilename.Replace(c, '_');

                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->RemoveInvalidCharsFromFileName :: ", Ex);
                MessageClass.ObjLogger.Error("Stack Trace :: " + Ex.StackTrace);
            }
            return FinalFilename;
        }



        /// <summary>
        /// This method is used to get appointment string from its type.
        /// </summary>
        /// <param name="objAppointment"></param>
        /// <returns></returns>
        internal string GetAppointmentString(TORTEZA.SysMessagingItems.AppoinmentType objAppointment)
        {
            // Maps each of the five handled enum values to its label; any other value leaves the
            // result null.
            string AppointmentString = null;
            try
            {
                switch (objAppointment)
                {
                    case TORTEZA.SysMessagingItems.AppoinmentType.Appoinment:
                        AppointmentString = "Appoinment";
                        break;
                    case TORTEZA.SysMessagingItems.AppoinmentType.Reminder:
                        AppointmentString = "Reminder";
                        break;
                    case TORTEZA.SysMessagingItems.AppoinmentType.Anniversary:
                        AppointmentString = "Anniversary";
                        break;
                    case TORTEZA.SysMessagingItems.AppoinmentType.AllDayEvent:
                        AppointmentString = "All day event";
                        break;
                    case TORTEZA.SysMessagingItems.AppoinmentType.Meeting:
                        AppointmentString = "Meeting";
                        break;
                }                  
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetAppointmentString :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            return AppointmentString;
        }

        /// <summary>
        /// This method is used to get attachment names.
        /// </summary>
        /// <param name="Attachments"></param>
        /// <returns></returns>
        internal String GetAttachmentNames(ArrayList Attachments)
        {
            // Joins the raw FileName of each non-null attachment with ", ", skipping empty names;
            // Extension and DisplayName are not used. For a.pdf and b.doc the string is ", a.pdf,
            // b.doc"; Trim leaves it as is, Trim(',') removes the leading comma, and the result is
            // " a.pdf, b.doc" with one leading space. With no usable names the result is null.
            String AttachmentsNames = null;
            try
            {
                if (Attachments != null && Attachments.Count > 0)
                {
                    foreach (TORTEZA.SysMessagingItems.Attachment objAttachment in Attachments)
                    {
                        if (objAttachment != null && !String.IsNullOrEmpty(objAttachment.FileName))
                        {
                            AttachmentsNames = AttachmentsNames + ", " + objAttachment.FileName;
                        }                        
                    }
                }

                if (!String.IsNullOrEmpty(AttachmentsNames))
                {
                    AttachmentsNames = AttachmentsNames.Trim();
                    AttachmentsNames = AttachmentsNames.Trim(',');
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetAttachments :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                Attachments = null;
            }

            return AttachmentsNames;

        }

        /// <summary>
        /// This method is used to Get property details from XML file.
        /// Xml file contains all the properties required for Exporting with display name and show in export.
        /// This reads those details and passes back the collection.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<String, PropertyDetails> GetPropertyDetailsFromXMLFile(string XmlFilePath)
        {
            // Returns a dictionary keyed by each Property element's name attribute, holding its
            // display name and show flag. It is never null: it is empty when the file is missing,
            // the decrypted text is empty, the XML cannot be parsed, or no Property element has
            // all three attributes.
            XmlDocument objXMLFile = null;
            Dictionary<String, PropertyDetails> PropertyList = new Dictionary<String, PropertyDetails>();
            // Shared across iterations, but bool.TryParse assigns it on every call and sets false
            // when the text is not true or false in any letter case, so one element's value never
            // carries over to the next.
            bool ShowInMHT = true;

            try
            {
                string FilePath = XmlFilePath;

                if (File.Exists(FilePath))
                {
                    // The XML text is obtained through FileProtection.DecryptXMLFile rather than
                    // read directly, and an empty or null result skips parsing.
                    TORTEZA.MailExaminerCommon.FileProtection objFileProtection = new TORTEZA.MailExaminerCommon.FileProtection();
                    string strDecryptedXMLContent = objFileProtection.DecryptXMLFile(XmlFilePath);
                    if (!string.IsNullOrEmpty(strDecryptedXMLContent))
                    {
                        objXMLFile = new XmlDocument();
                        objXMLFile.LoadXml(strDecryptedXMLContent);
                        XmlNodeList propertyList = objXMLFile.GetElementsByTagName("Property");
                        if (propertyList != null && propertyList.Count > 0)
                        {
                            foreach (XmlNode objNode in propertyList)
                            {
                                try
                                {
                                    // Elements missing any of the three required attributes are
                                    // skipped without a log line; the show flag is read from the
                                    // attribute named by MessageClass.Attribute_ShowInPDF.
                                    if (objNode.Attributes[MessageClass.Attribute_Name] != null && objNode.Attributes[MessageClass.Attribute_DisplayName] != null && objNode.Attributes[MessageClass.Attribute_ShowInPDF] != null)
                                    {
                                        PropertyDetails objpropertydetails = new PropertyDetails();
                                        objpropertydetails.Name = objNode.Attributes[MessageClass.Attribute_Name].Value;
                                        objpropertydetails.DisplayName = objNode.Attributes[MessageClass.Attribute_DisplayName].Value;
                                        bool.TryParse(objNode.Attributes[MessageClass.Attribute_ShowInPDF].Value, out ShowInMHT);
                                        objpropertydetails.ShowInMHT = ShowInMHT;

                                        // On duplicate names the first element wins and later ones
                                        // are ignored.
                                        if (!PropertyList.ContainsKey(objNode.Attributes[MessageClass.Attribute_Name].Value))
                                        {
                                            PropertyList.Add(objNode.Attributes[MessageClass.Attribute_Name].Value, objpropertydetails);
                                        }

                                        objpropertydetails = null;
                                    }
                                }
                                catch (Exception)
                                {
                                    MessageClass.ObjLogger.Error("Methods->GetPropertyDetailsFromXMLFile :: while reading property from xml file");
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageClass.ObjLogger.Error("Methods->GetPropertyDetailsFromXMLFile :: " + MessageClass.ErrMsg_UnableToFindXMLFile + " at location " + FilePath);
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetPropertyDetailsFromXMLFile :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }

            return PropertyList;
        }

        /// <summary>
        /// This method is used to get application path.
        /// </summary>
        /// <returns></returns>
        internal String getApplicationPath()
        {
            // Returns the folder of the assembly containing this code, which can differ from the
            // executable's folder when the DLL is loaded from elsewhere. If the lookup throws, the
            // literal method name held in appPath is returned instead of null.
            String appPath = "getApplicationPath";
            try
            {
                appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->getApplicationPath :: " + Ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + Ex.StackTrace);
            }
            return appPath;
        }
        /// <summary>
        /// This method is used to append custom properties
        /// </summary>
        /// <param name="CustomProperties"></param>
        /// <param name="sb"></param>
        internal void AppendCustomProperties(Hashtable CustomProperties, ref StringBuilder sb)
        {
            // Appends one row per custom property with a non-null value; rows follow the
            // Hashtable's enumeration order, not insertion order. A failing property is logged and
            // skipped without stopping the rest, and AppendPropertyNameAndValue also drops values
            // whose text is empty.
            string[] Keys = null;
            object PropertyValue = null;
            try
            {
                if (CustomProperties != null && CustomProperties.Count > 0)
                {
                    // Copying the keys into a string array requires every key to be a string; any
                    // other key type makes CopyTo throw, the outer catch logs it and no rows are
                    // appended.
                    Keys = new string[CustomProperties.Count];
                    CustomProperties.Keys.CopyTo(Keys, 0);
                    for (int cnt = 0; cnt < Keys.Length; cnt++)
                    {
                        try
                        {
                            PropertyValue = CustomProperties[Keys[cnt]];
                            if (PropertyValue != null)
                            {
                                AppendPropertyNameAndValue(Keys[cnt], PropertyValue, ref sb);
                            }
                        }
                        catch (Exception ExcProperty)
                        {
                            MessageClass.ObjLogger.Error("Methods->AppendCustomProperties :: while appending custom property", ExcProperty);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->AppendCustomProperties :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                CustomProperties = null;
                Keys = null;
                PropertyValue = null;
            }
        }

        /// <summary>
        /// This method is used to create the folder.
        /// </summary>
        /// <param name="PathToCreateFolderIn"></param>
        /// <param name="FolderName"></param>
        /// <returns></returns>
        internal String CreateFolder(String PathToCreateFolderIn, String FolderName, out Boolean FolderCreated)
        {
            // Path.Combine joins the two parts, and a rooted FolderName replaces
            // PathToCreateFolderIn entirely. FolderCreated ends true both when the folder was made
            // and when it already existed, so it signals a usable path; it is false and the return
            // value null only when an exception was logged.
            String FinalPath = null;
            FolderCreated = false;
            try
            {
                String FolderPath = Path.Combine(PathToCreateFolderIn, FolderName);
                if (!Directory.Exists(FolderPath))
                {
                    Directory.CreateDirectory(FolderPath);
                    FinalPath = FolderPath;
                    FolderCreated = true;
                }
                else
                {
                    FinalPath = FolderPath;
                    FolderCreated = true;
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->CreateFolder :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                PathToCreateFolderIn = null;
                FolderName = null;
            }
            return FinalPath;
        }

        /// <summary>
        /// This method is used to get string from appointment busy property.
        /// </summary>
        /// <param name="Busy"></param>
        /// <returns></returns>
        internal String GetBusyString(Int32 Busy)
        {
            // Only 1 maps to Busy; every other value, including negatives and codes above 1, maps
            // to Free.
            switch (Busy.ToString())
            {
                case "1":
                    return "Busy";
                default:
                    return "Free";
            }
        }
        /// <summary>
        /// This method is used to get string from int importance.
        /// </summary>
        /// <param name="p_Importance"></param>
        /// <returns></returns>
        internal string GetImportanceString(Int32 p_Importance)
        {
            // 0, 1 and 2 map to Low, Normal and High; any other value returns null, and a null
            // passed to AppendPropertyNameAndValue produces no row.
            string Importance = null;
            try
            {
                switch (p_Importance.ToString())
                {
                    case "0":
                        Importance = "Low";
                        break;
                    case "1":
                        Importance = "Normal";
                        break;
                    case "2":
                        Importance = "High";
                        break;
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetImportanceString :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            return Importance;
        }

        /// <summary>
        /// Item class string to be shown for the messages exported
        /// </summary>
        /// <param name="Type">Type being exported</param>
        /// <returns></returns>
        internal String GetIPMClassString(String Type)
        {
            // Matching is exact and case-sensitive against all-lowercase full type names, so the
            // argument has to be lower-cased first; an unknown or differently cased name returns
            // null.
            switch (Type)
            {
                case "torteza.sysmessagingitems.appointmentitem":
                    return ("AppointmentItem");
                case "torteza.sysmessagingitems.contactitem":
                    return ("ContactItem");
                case "torteza.sysmessagingitems.journalitem":
                    return ("JournalItem");
                case "torteza.sysmessagingitems.mail":
                    return ("MailItem");
                case "torteza.sysmessagingitems.noteitem":
                    return ("StickyNoteItem");
                case "torteza.sysmessagingitems.taskitem":
                    return ("TaskItem");
            }
            return null;
        }

        /// <summary>
        /// This method is used to append recurrence properties.
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        internal void AppendRecurrenceProperties(TORTEZA.SysMessagingItems.Recurrence rec, ref StringBuilder sb, Dictionary<String, PropertyDetails> dict_PropertyDetails)
        {

            // Each non-null pattern (custom, daily, monthly, weekly, yearly) appends its rows
            // followed by a RepeatDates row, so several present patterns repeat that row. The
            // MoveRecurrence row is written for any non-null rec, between the monthly and weekly
            // groups. Display names come from the dictionary indexer, so a key missing from
            // dict_PropertyDetails throws KeyNotFoundException, ending the method with the rows
            // appended so far kept. ShowInMHT is not consulted here.
            TORTEZA.SysMessagingItems.Custom objCustom = null;
            TORTEZA.SysMessagingItems.Daily objDaily = null;
            TORTEZA.SysMessagingItems.Monthly objMonthly = null;
            TORTEZA.SysMessagingItems.Weekly objWeekly = null;
            TORTEZA.SysMessagingItems.Yearly objYearly = null;
            try
            {
                if (rec != null)
                {
                    if (rec.CustomRecurrence != null)
                    {
                        objCustom = rec.CustomRecurrence;
                        AppendPropertyNameAndValue(dict_PropertyDetails["Duration"].DisplayName, objCustom.Duration, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatEndDates"].DisplayName, objCustom.RepeatEndDates, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatStartDates"].DisplayName, objCustom.RepeatStartDates, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatDates"].DisplayName, rec.RepeatDates, ref sb); 
                    }
                    if (rec.DailyRecurrence != null)
                    {
                        objDaily = rec.DailyRecurrence;
                        AppendPropertyNameAndValue(dict_PropertyDetails["Interval"].DisplayName, objDaily.Interval, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["NoEndDate"].DisplayName, objDaily.NoEndDate, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["Occurrence"].DisplayName, objDaily.Occurrence, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatforUnit"].DisplayName, objDaily.RepeatforUnit, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatDates"].DisplayName, rec.RepeatDates, ref sb); 
                    }
                    if (rec.MonthlyRecurrence != null)
                    {
                        objMonthly = rec.MonthlyRecurrence;
                        AppendPropertyNameAndValue(dict_PropertyDetails["DayOfMonth"].DisplayName, objMonthly.DayOfMonth, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["Interval"].DisplayName, objMonthly.Interval, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["NoEndDate"].DisplayName, objMonthly.NoEndDate, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["Occurrence"].DisplayName, objMonthly.Occurrence, ref sb);
                        // Enum-valued fields are passed as ToString() names so the row shows the
                        // member name; other values go through AppendPropertyNameAndValue's own
                        // conversion, where DateTime.MinValue gives no row.
                        AppendPropertyNameAndValue(dict_PropertyDetails["RecSubType"].DisplayName, objMonthly.RecSubType.ToString(), ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatforUnit"].DisplayName, objMonthly.RepeatforUnit, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["Week_Day"].DisplayName, objMonthly.Week_Day, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatDates"].DisplayName, rec.RepeatDates, ref sb); 
                    }

                    TORTEZA.SysMessagingItems.MoveRecurrence moveRecurrence = rec.MoveRecurrence;
                    AppendPropertyNameAndValue(dict_PropertyDetails["MoveRecurrence"].DisplayName, moveRecurrence.ToString(),ref sb);

                    if (rec.WeeklyRecurrence != null)
                    {
                        objWeekly = rec.WeeklyRecurrence;
                        AppendPropertyNameAndValue(dict_PropertyDetails["Interval"].DisplayName, objWeekly.Interval, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["NoEndDate"].DisplayName, objWeekly.NoEndDate, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["Occurrence"].DisplayName, objWeekly.Occurrence, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatforUnit"].DisplayName, objWeekly.RepeatforUnit, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["WeekDays"].DisplayName, objWeekly.WeekDays, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatDates"].DisplayName, rec.RepeatDates, ref sb); 
                    }
                    if (rec.YearlyRecurrence != null)
                    {
                        objYearly = rec.YearlyRecurrence;
                        AppendPropertyNameAndValue(dict_PropertyDetails["DayOfMonth"].DisplayName, objYearly.DayOfMonth, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["Interval"].DisplayName, objYearly.Interval, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["MonthOfYearEnum"].DisplayName, objYearly.MonthOfYearEnum.ToString(), ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["NoEndDate"].DisplayName, objYearly.NoEndDate, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["Occurrence"].DisplayName, objYearly.Occurrence, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RecSubType"].DisplayName, objYearly.RecSubType.ToString(), ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatforUnit"].DisplayName, objYearly.RepeatforUnit, ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["WeekDaysEnum"].DisplayName, objYearly.WeekDaysEnum.ToString(), ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["WeekEnum"].DisplayName, objYearly.WeekEnum.ToString(), ref sb);
                        AppendPropertyNameAndValue(dict_PropertyDetails["RepeatDates"].DisplayName, rec.RepeatDates, ref sb); 
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->AppendRecurrenceProperties :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                rec = null;
                objCustom = null;
                objDaily = null;
                objMonthly = null;
                objWeekly = null;
                objYearly = null;
                dict_PropertyDetails = null;
            }
        }

        /// <summary>
        /// This method is used to get field value for given field.
        /// </summary>
        /// <param name="objectToCheck"></param>
        /// <param name="PropertyName"></param>
        /// <returns></returns>
        internal Object GetFieldValue(Object objectToCheck, String PropertyName)
        {
            // Reads a public instance property by its exact, case-sensitive name through
            // reflection; fields are not examined. Null is returned when no such property exists,
            // when objectToCheck is null, or when the getter throws, which is logged. A name
            // shared by overloaded indexers or a hiding member makes GetProperty throw
            // AmbiguousMatchException, also logged.
            Object FieldValue = null;
            try
            {
                Type type = objectToCheck.GetType();
                if (type.GetProperty(PropertyName) != null)
                {
                    FieldValue = type.GetProperty(PropertyName).GetValue(objectToCheck, null);
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetFieldValue :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace ::" + Ex.StackTrace);
            }
            return FieldValue;
        }
        /// <summary>
        /// THis method is used to get plain text from RTF script.
        /// </summary>
        /// <param name="RtfScript"></param>
        /// <returns></returns>
        internal String GetPlainTextFromRtfScript(String RtfScript)
        {
            // A WinForms RichTextBox parses the RTF and its Text property gives the plain text.
            // Text the control rejects as RTF makes the Rtf setter throw, and the input is
            // returned unchanged, so a caller can get RTF markup back instead of plain text.
            String strRTF = RtfScript;
            RichTextBox textBox = null;
            try
            {
                textBox = new RichTextBox();
                textBox.Rtf = RtfScript;
                strRTF = textBox.Text;
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetPlainTextFromRtfScript :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace ::" + Ex.StackTrace);
            }
            finally
            {
                textBox = null;
            }
            return strRTF;
        }

        /// <summary>
        /// This method is used to write property name and its value in table.
        /// The value is HTML-encoded unless it is already HTML (the RTF body converted to HTML).
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="objPropertyValue"></param>
        /// <param name="objStringBuilder"></param>
        internal void AppendPropertyNameAndValue(String PropertyName, Object objPropertyValue, ref System.Text.StringBuilder objStringBuilder, bool ValueIsHtml = false)
        {
            try
            {
                // Emits a row only when the value, after conversion, has non-empty text; null
                // values, empty strings and DateTime.MinValue all produce nothing. The DateTime
                // case is detected by the runtime type name and formatted through
                // GetDateTimeValue.
                if (objPropertyValue != null && !String.IsNullOrEmpty(Convert.ToString(objPropertyValue.ToString())))
                {
                    String PropertyValue = null;
                    if (objPropertyValue != null)
                    {
                        if (objPropertyValue.GetType().Name.Equals("DateTime"))
                        {
                            // GetDateTimeValue returns null for DateTime.MinValue, which the next
                            // check turns into no row.
                            objPropertyValue = GetDateTimeValue((DateTime)objPropertyValue);
                        }
                    }

                    if (objPropertyValue != null && !String.IsNullOrEmpty(Convert.ToString(objPropertyValue.ToString())))
                    {
                        PropertyValue = Convert.ToString(objPropertyValue.ToString());
                    }

                    if (!String.IsNullOrEmpty(PropertyValue))
                    {
                        objStringBuilder.Append("<tr>");
                        // Only the value is HTML-encoded, and only when ValueIsHtml is false, so
                        // "a<b" is written as a&lt;b; the property name is inserted as given.
                        PropertyValue = "<td nowrap><B>" + PropertyName + "</B></td><td>" + (ValueIsHtml ? PropertyValue : System.Net.WebUtility.HtmlEncode(PropertyValue)) + "</td>";
                        objStringBuilder.Append(PropertyValue);
                        objStringBuilder.Append("</tr>");
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->AppendPropertyNameAndValue :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                PropertyName = null;
                objPropertyValue = null;
            }
        }



        /// <summary>
        /// This method is used to get DateTime as string
        /// </summary>
        /// <param name="objDateTime"></param>
        /// <returns></returns>
        internal String GetDateTimeValue(DateTime objDateTime)
        {

            string PropertyValue = null;
            try
            {
                // DateTime.MinValue is treated as unset and gives null; other values are formatted
                // by Convert.ToString with the current culture, so the order of day, month and
                // year and the separators depend on the machine's regional settings.
                if (objDateTime == DateTime.MinValue)
                {
                    PropertyValue = null;
                }
                else
                {
                    PropertyValue = Convert.ToString(objDateTime);
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetDateTimeValue :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            return PropertyValue;
        }

        /// <summary>
        /// This method is used to get recurrence string.
        /// </summary>
        /// <param name="RecurrenceType"></param>
        /// <returns></returns>
        internal String GetRecurrenceTypeString(Int32 RecurrenceType)
        {
            try
            {
                // Codes 0 to 4 map to Daily, Weekly, Monthly, Yearly and Custom; any other code
                // returns null.
                switch (RecurrenceType.ToString())
                {
                    case "0":
                        return "Daily";
                    case "1":
                        return "Weekly";
                    case "2":
                        return "Monthly";
                    case "3":
                        return "Yearly";
                    case "4":
                        return "Custom";
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetRecurrenceTypeString :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Deletes the file if it exists
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        internal Boolean DeleteFile(String FilePath)
        {
            // Returns true when the file was deleted, did not exist, or the path was null or
            // empty; false only when File.Delete throws, for example on a locked or read-only
            // file.
            bool Status = false;
            try
            {
                if (!string.IsNullOrEmpty(FilePath))
                {
                    if (File.Exists(FilePath))
                    {
                       
                        File.Delete(FilePath);
                        Status = true;
                        
                    }
                    else
                    {
                        Status = true;
                    }
                }
                else
                {
                    Status = true;
                }
            }
            catch (Exception Ex)
            {

                MessageClass.ObjLogger.Error("Methods->DeleteFile :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace ::" + Ex.StackTrace);

            }
            finally
            {
                FilePath = null;

            }
            return Status;
        }

        /// <summary>
        /// This method is used to check if the file path is longer than 254 characters i.e. long file path
        /// </summary>
        /// <param name="DestinationFilePath"></param>
        /// <returns></returns>
        internal bool IsLongFilePath(string DestinationFilePath)
        {
            // Strictly greater than 254: a 254-character path is not long, a 255-character one is.
            // Null or empty gives false.
            bool Is_LongFilePath = false;
            try
            {
                if (!string.IsNullOrEmpty(DestinationFilePath))
                {
                    if (DestinationFilePath.Length > 254)
                    {
                        Is_LongFilePath = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->IsLongFilePath :: ", Ex);
            }
            finally
            {
                DestinationFilePath = null;
            }
            return Is_LongFilePath;
        }

        /// <summary>
        /// This method gets the shorten file path if the original exceeds long file path
        /// </summary>
        /// <param name="DestinationFilePath"></param>
        /// <returns></returns>
        internal string GetShortFilePathIfExceedsLongPath(string ShortFolderPath, string DestinationFilePath)
        {
            // Returns DestinationFilePath unchanged when it is at most 242 characters. Longer
            // paths are rebuilt in the issue folder under ShortFolderPath, or in the original
            // folder when ShortFolderPath is empty, with the base name cut one character at a time
            // until folder, separator and name fit in 242 characters; the extension is added
            // afterwards. The file name must contain a dot, otherwise the Substring calls throw
            // and the original path is returned.
            bool Is_LongFilePath = false;
            string ShortDestFilePath = DestinationFilePath;
            string OrighinalFileName = null;
            string FileExtension = null;
            try
            {
                if (!String.IsNullOrEmpty(ShortDestFilePath))
                {
                    OrighinalFileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    OrighinalFileName = OrighinalFileName.Substring(0, OrighinalFileName.LastIndexOf('.'));
                    // The extension is taken from the last dot of the whole path and keeps its
                    // dot, for example ".pdf".
                    FileExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    if (DestinationFilePath.Length > 242)
                    {
                        Is_LongFilePath = true;
                    }
                    
                    if (Is_LongFilePath)
                    {
                        if (string.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }
                        else
                        {
                            // Three cases: if neither the issue subfolder nor ShortFolderPath
                            // itself exists, the subfolder is created together with any missing
                            // parents and used; otherwise a ShortFolderPath whose text already
                            // contains the issue folder name is used as is; otherwise the issue
                            // subfolder is appended and created if needed.
                            if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName) && !Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" ))
                            {
                                Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName);
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                            }
                            else if ((ShortFolderPath.TrimEnd('\\') + "\\").Contains(MessageClass.IssueFileFolderName))
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\');
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                                if (!Directory.Exists(ShortFolderPath)) Directory.CreateDirectory(ShortFolderPath);
                            }
                        }
                        ShortDestFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + OrighinalFileName;
                        int lengthOfFileName = OrighinalFileName.Length;
                        // Example: a 230-character folder and a 20-character base name give 251;
                        // each pass drops one character, and after nine passes the name has 11
                        // characters and the path is 242. A ".pdf" extension then makes 246, so
                        // the final path can exceed 242 by the extension's length. The loop stops
                        // at a one-character name even if the path is still too long.
                        if (ShortDestFilePath.Length > 242)
                        {
                            while (ShortDestFilePath.Length > 242)
                            {
                                if (lengthOfFileName == 1)
                                {
                                    break;
                                }
                                ShortDestFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + OrighinalFileName.Substring(0, lengthOfFileName - 1);
                                lengthOfFileName--;
                            }
                        }
                        else
                        {
                            // When the relocated path already fits, it is returned right away with
                            // its extension, without trimming the name.
                            return ShortDestFilePath + FileExtension;
                        }
                        ShortDestFilePath = ShortDestFilePath + FileExtension;
                    }
                    else
                    {
                        ShortDestFilePath = DestinationFilePath;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetShortFilePathIfExceedsLongPath :: " + Ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + Ex.StackTrace);
            }
            return ShortDestFilePath;
        }

        /// <summary>
        /// Splits at the first backslash, keeps the part before it, such as the drive "C:",
        /// untouched, and in the rest replaces invalid path characters plus * " ? / &gt; &lt; and :
        /// with underscores: C:\out\Re: a?.html becomes C:\out\Re_ a_.html. Backslashes are kept,
        /// so the folder structure survives. A path without a backslash makes Substring throw;
        /// server and path are then both null and the concatenation returns an empty string.
        /// </summary>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            String FixedPath = p_strFilePath;
            String server=null;
            String path=null;
            try
            {
                server = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                path = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));
                foreach (Char c in Path.GetInvalidPathChars())
                {
                    path = path.Replace(c, '_');

                }
                path = path.Replace("*", "_");
                path = path.Replace("\"", "_");
                path = path.Replace("?", "_");
                path = path.Replace("/", "_");
                path = path.Replace(">", "_");
                path = path.Replace("<", "_");
                path = path.Replace(":", "_");

            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->RemoveInvalidCharsFromFilePath :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace ::" + Ex.StackTrace);
            }

            return server + path;
        }


        /// <summary>
        /// Produces a free destination path for an export. After cleaning characters, an .html
        /// target in any letter case gets its own folder named after the file, so C:\out\Mail.html
        /// becomes C:\out\Mail\Mail.html. Paths over 255 characters move into the issue folder
        /// under p_strActualDestPath, which is also stored in MessageClass.IssueFilePath.
        /// Lower-case .html and .htm targets get a fresh folder with (1), (2) suffixes unless they
        /// lie in the issue folder, and finally an existing file name gets _1, _2 suffixes.
        /// </summary>
        internal string GetValidPathName(string p_strActualDestPath, string DestinationFilePath)
        {
            string DestinationPath = string.Empty;
            string PureFileName = string.Empty;
            string PathToCreateFolder = string.Empty;
            string strHtmlPath = string.Empty;
            string strPath = string.Empty;
            string strlongpath = string.Empty;
            int incrementer = 0;

            try
            {
                DestinationFilePath = RemoveInvalidCharsFromFilePath(DestinationFilePath);

                // DestinationPath holds the extension with its dot, taken from the last dot
                // anywhere in the path; PureFileName is the last path segment and strlongpath the
                // folder before it.
                DestinationPath = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf("."));
                PureFileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                strlongpath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));

                // The per-item folder name is the base name with spaces and then dots trimmed from
                // its ends and invalid file name characters replaced: for "Mail. .html" the base
                // "Mail. " becomes "Mail." and then "Mail".
                strPath = PureFileName.Substring(0, PureFileName.LastIndexOf('.')).Trim();
                strPath = strPath.Trim('.');
                strPath = RemoveInvalidCharsFromFileName(strPath);
                string unique = PureFileName;
                string uniquecopy = PureFileName;

                if (DestinationPath.ToLower() == ".html")
                {
                    PathToCreateFolder = strlongpath + "\\" + strPath + "\\" + PureFileName;
                }
                else
                {
                    PathToCreateFolder =  strlongpath + "\\" + PureFileName;
                }

                // Over 255 characters the file moves into the issue folder, and
                // MessageClass.IssueFilePath is set to that folder, a value other code can read
                // afterwards. Only the last segment is kept, so the per-item HTML folder is
                // dropped in this case.
                if (PathToCreateFolder.Length > 255)
                {
                    strHtmlPath = MessageClass.IssueFilePath = p_strActualDestPath + "\\" + MessageClass.IssueFileFolderName;
                    if (!Directory.Exists(strHtmlPath)) Directory.CreateDirectory(strHtmlPath);
                    PureFileName = PathToCreateFolder.Substring(PathToCreateFolder.LastIndexOf("\\") + 1).Trim();
                    PathToCreateFolder = strHtmlPath + "\\" + PureFileName;

                    if (PathToCreateFolder.Length > 255)
                    {
                        // Still too long: the whole path is cut to 248 characters, trailing spaces
                        // and dots are trimmed, and the extension is added again, so the result is
                        // at most 248 characters plus the extension.
                        PathToCreateFolder = PathToCreateFolder.Substring(0, 248).Trim();
                        PathToCreateFolder = PathToCreateFolder.Trim('.');
                        PathToCreateFolder += DestinationPath;
                    }

                    strlongpath = PathToCreateFolder.Substring(0, PathToCreateFolder.LastIndexOf("\\")).Trim();
                    PureFileName = PathToCreateFolder.Substring(PathToCreateFolder.LastIndexOf("\\") + 1).Trim();

                }

                // This comparison is exact, so only lower-case .html and .htm targets reach the
                // folder step below.
                if (DestinationPath.Equals(".html") || DestinationPath.Equals(".htm"))
                {
                    strlongpath = PathToCreateFolder.Substring(0, PathToCreateFolder.LastIndexOf("\\")).Trim();
                    strlongpath = strlongpath.Trim('.');

                    // Inside the issue folder no per-item folder is made. Elsewhere the first of
                    // strlongpath, strlongpath(1), strlongpath(2) and so on that does not exist is
                    // created, so two exports of Mail.html land in C:\out\Mail and C:\out\Mail(1).
                    if (!strlongpath.Equals(MessageClass.IssueFilePath))
                    {
                        string strBasePath = strlongpath;
                        while (Directory.Exists(strlongpath))
                        {
                            incrementer++;
                            strlongpath = strBasePath + "(" + incrementer.ToString() + ")";
                        }
                        Directory.CreateDirectory(strlongpath);
                        PathToCreateFolder = strlongpath + "\\" + PureFileName;
                    }


                }
                incrementer = 0;

                // Appends _1, _2 and so on to the base name until no file exists: with Mail.html
                // and Mail_1.html present the result is Mail_2.html. The suffix replaces rather
                // than accumulates, since strPath is re-derived from PureFileName on each pass.
                while (true)
                {
                    try
                    {
                        strPath = PureFileName.Substring(0, PureFileName.LastIndexOf("."));

                        if (File.Exists(PathToCreateFolder))
                        {
                            incrementer++;
                            unique = strPath + "_" + incrementer.ToString();
                            PathToCreateFolder = PathToCreateFolder.Substring(0, PathToCreateFolder.LastIndexOf("\\")) + "\\" + unique + DestinationPath;
                        }
                        else
                        {
                            break;
                        }
                    }
                    catch (Exception Ex)
                    {
                        MessageClass.ObjLogger.Error("MailToPDFConvertor Class -> GetValidPathName() [while loop for file name]:: " + Ex.Message);
                        MessageClass.ObjLogger.Error("Stack Strace :: " + Ex.StackTrace);
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("MailToPDFConvertor Class -> GetValidPathName() :: " + Ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + Ex.StackTrace);
            }
            return PathToCreateFolder;

        }



        /// <summary>
        /// Here the message is converted: Aspose.Email loads the EML and saves it with its default
        /// MHTML options. An existing destination is replaced by a free name from
        /// GetNewFilePathIfFileAlreadyExists, and the folder is created if missing. On any failure
        /// false is returned and SavedFilePath stays null.
        /// </summary>
        internal bool ConvertToMHT(string EmlFilePath, string DestinationFilePath, out string SavedFilePath)
        {
            SavedFilePath = null;
            bool Status = false;
            try
            {
                if (File.Exists(DestinationFilePath))
                    DestinationFilePath = GetNewFilePathIfFileAlreadyExists(DestinationFilePath, false);

                if (!Directory.Exists(Path.GetDirectoryName(DestinationFilePath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(DestinationFilePath));

                Aspose.Email.MailMessage objMm = Aspose.Email.MailMessage.Load(EmlFilePath);
                objMm.Save(DestinationFilePath, Aspose.Email.SaveOptions.DefaultMhtml);

                SavedFilePath = DestinationFilePath;
                Status = true;
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("MailToPDFConvertor Class -> GetValidPathName() :: " + Ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + Ex.StackTrace);
            }
            return Status;
        }

        /// <summary>
        /// Returns the folder of DestinationFilePath joined with the free name from GetNewFileName,
        /// so C:\out\a.mht becomes C:\out\a(1).mht when a.mht exists. Null or empty input returns
        /// null. When the result is longer than 254 characters the name is derived once more from
        /// that result; no shortening takes place here.
        /// </summary>
        private string GetNewFilePathIfFileAlreadyExists(string DestinationFilePath, bool SaveAttachmentInNativeFormat)
        {
            string FilePathToReturnAfterCheckingIfFileExists = null;
            try
            {
                string OriginalDestinationFilePath = DestinationFilePath;

                if (String.IsNullOrEmpty(DestinationFilePath))
                {
                    return null;
                }
                string FileName = GetNewFileName(OriginalDestinationFilePath);
                FilePathToReturnAfterCheckingIfFileExists = OriginalDestinationFilePath.Substring(0, OriginalDestinationFilePath.LastIndexOf('\\'));
                FilePathToReturnAfterCheckingIfFileExists = FilePathToReturnAfterCheckingIfFileExists + @"\" + FileName;

                bool Is_LongFilePath = IsLongFilePath(FilePathToReturnAfterCheckingIfFileExists);
                if (Is_LongFilePath)
                {
                    FilePathToReturnAfterCheckingIfFileExists = OriginalDestinationFilePath.Substring(0, OriginalDestinationFilePath.LastIndexOf('\\'));
                    FilePathToReturnAfterCheckingIfFileExists = FilePathToReturnAfterCheckingIfFileExists + @"\" + FileName;
                    FileName = GetNewFileName(FilePathToReturnAfterCheckingIfFileExists);
                    FilePathToReturnAfterCheckingIfFileExists = OriginalDestinationFilePath.Substring(0, OriginalDestinationFilePath.LastIndexOf('\\'));
                    FilePathToReturnAfterCheckingIfFileExists = FilePathToReturnAfterCheckingIfFileExists + @"\"  + FileName;
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetNewFilePathIfFileAlreadyExists :: ", Ex);
                MessageClass.ObjLogger.Error("Stack Strace :: " + Ex.StackTrace);
            }
            return FilePathToReturnAfterCheckingIfFileExists;
        }

        /// <summary>
        /// This method is used to write contents in bytes to file.
        /// </summary>
        /// <param name="contents"></param>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        internal Boolean WriteBytesToFile(byte[] contents, String FilePath)
        {
            // Writes to exactly FilePath, replacing any existing file because of FileMode.Create;
            // it neither picks a free name nor creates the folder and takes no lock, so
            // SaveAttachmentToDisk wraps it in m_Lock itself. Null contents or a missing folder
            // give false.
            Boolean blnStatus = false;
            FileStream fileOut = null;
            try
            {
                fileOut = new FileStream(FilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                fileOut.Write(contents, 0, contents.Length);
                blnStatus = true;
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->WriteBytesToFile :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                if (fileOut != null)
                {
                    fileOut.Close();
                    fileOut = null;
                }
                contents = null;
            }
            return blnStatus;
        }


        /// <summary>
        /// Under m_Lock, picks a free name in FilePath's folder, creates the folder if missing,
        /// writes the bytes and returns the real path in SavedFilePath. If opening the stream
        /// fails, SavedFilePath may already hold the new path while false is returned, so the
        /// result has to be checked first.
        /// </summary>
        internal Boolean WriteBytesToFile(byte[] contents, String FilePath, out string SavedFilePath)
        {
            Boolean blnStatus = false;
            FileStream fileOut = null;
            string NewFileName = null;
            SavedFilePath = FilePath;
            SavedFilePath = null;
            try
            {
                lock (m_Lock)
                {
                    NewFileName = GetNewFileName(FilePath);
                    SavedFilePath = FilePath.Substring(0, FilePath.LastIndexOf('\\'));
                    if (!Directory.Exists(SavedFilePath)) Directory.CreateDirectory(SavedFilePath);

                    SavedFilePath = SavedFilePath + "\\" + NewFileName;

                    fileOut = new FileStream(SavedFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    fileOut.Write(contents, 0, contents.Length);
                    blnStatus = true;
                }

            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->WriteBytesToFile :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                if (fileOut != null)
                {
                    fileOut.Close();
                    fileOut = null;
                }
                contents = null;
                FilePath = null;
            }
            return blnStatus;
        }


        /// <summary>
        /// Method to read html contents from a file and return it as a array of bytes.
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="Status"></param>
        /// <returns>Byte array of contents read from provided file</returns>
        private byte[] GetFileBytes(string FilePath, out bool Status)
        {
            // Reads the whole file into an array sized from the stream length with a single Read
            // call, sets Status true and returns the bytes; a missing or locked file is logged and
            // null is returned with Status false. FileShare.Read lets other readers open the file
            // meanwhile but not writers.
            Status = false;
            byte[] contents = null;
            FileStream fileIn = null;
            try
            {
                // Open file to read
                fileIn = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read);

                // Read in file contents
                contents = new byte[fileIn.Length];
                fileIn.Read(contents, 0, contents.Length);
                Status = true;

            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("MailToPDFConvertor Class -> GetValidPathName() :: " + Ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + Ex.StackTrace);
            }
            finally
            {
                if (fileIn != null)
                {
                    fileIn.Close();
                    fileIn = null;
                }
                FilePath = null;
            }
            return contents; // Return bytes
        }
        /// <summary>
        /// This method is used to get new file name if file with the same name already exists.
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        private string GetNewFileName(string FilePath)
        {
            // Returns a bare file name, not a path, that does not yet exist in FilePath's folder,
            // appending (1), (2) and so on to the base name: with a.mht and a(1).mht present,
            // C:\out\a.mht gives a(2).mht. FilePath must contain a backslash, otherwise Substring
            // throws and null is returned. The existence check and the later file creation are
            // separate steps, so callers hold m_Lock across both.
            string DestFileName = null;
            int incrementer = 0;
            string DestFilePath = null;
            try
            {
                DestFilePath = FilePath.Substring(0, FilePath.LastIndexOf('\\'));
                DestFilePath = DestFilePath.TrimEnd('\\');

                string FileNameWithoutExtension = Path.GetFileNameWithoutExtension(FilePath);
                string ExtensionFromMapiProperties = System.IO.Path.GetExtension(FilePath);

                if (!string.IsNullOrEmpty(ExtensionFromMapiProperties))
                {
                    if (!ExtensionFromMapiProperties.Contains("."))
                    {
                        ExtensionFromMapiProperties = "." + ExtensionFromMapiProperties;
                    }
                }

                string unique = FileNameWithoutExtension;
                DestFileName = FileNameWithoutExtension;

                while (File.Exists(DestFilePath.TrimEnd('\\') + "\\" + unique + ExtensionFromMapiProperties))
                {
                    incrementer++;
                    unique = FileNameWithoutExtension + "(" + incrementer.ToString() + ")";
                }
                DestFileName = unique + ExtensionFromMapiProperties;
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetNewFileName :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: ", Ex);
            }
            return DestFileName;
        }

        #endregion // End region global functions

        #region "functions for multiple eml to mht methods"


        /// <summary>
        /// Method to create folder to store temp eml file.
        /// </summary>
        /// <param name="TempStoragePath"></param>
        /// <returns></returns>
        internal String CreateFolderForTempStoringEmlFiles(String TempStoragePath, out Boolean FolderCreated)
        {
            // Creates or reuses the subfolder MessageClass.TempEmlFolderName under TempStoragePath
            // through CreateFolder and returns its path; FolderCreated follows CreateFolder and is
            // true also for a folder that already existed.
            String PathCreated = null;
            FolderCreated = false;

            try
            {
                PathCreated = CreateFolder(TempStoragePath, MessageClass.TempEmlFolderName, out FolderCreated);
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->CreateFolderForTempStoringEmlFiles :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                TempStoragePath = null;
            }
            return PathCreated;
        }
        /// <summary>
        /// Method to create temporary eml file to replace html contents.
        /// </summary>
        /// <param name="HtmlString"></param>
        /// <returns></returns>
        internal string CreateTemporaryEmlFileWithHtmlBody(ref Chilkat.Email objEmail, String HtmlString, String TempStorageFolderPath, String TemporaryEmlStorageFolderPath, String FileNameWithoutExtension, out bool FileCreated)
        {
            // Adds HtmlString as an HTML alternative body to objEmail and saves the message as
            // FileNameWithoutExtension.eml in TemporaryEmlStorageFolderPath; no free-name search
            // happens, so the same name always maps to the same path. FilePath is assigned before
            // saving, so it is returned even when SaveEml throws. Because objEmail is passed by
            // ref, the null assignment in finally also clears the caller's variable.
            String FilePath = null;
            FileCreated = false;
            try
            {
                objEmail.AddHtmlAlternativeBody(HtmlString);
                FilePath = TemporaryEmlStorageFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension + ".eml";
                objEmail.SaveEml(FilePath);
                FileCreated = true;
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->CreateTemporaryEmlFileWithHtmlBody :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                if (objEmail != null)
                {
                    objEmail = null;
                }
                HtmlString = null;
                TemporaryEmlStorageFolderPath = null;
                FileNameWithoutExtension = null;
            }
            return FilePath;
        }

        /// <summary>
        /// Method to add attachments to eml file.
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="Attachments"></param>
        /// <param name="TempStorageFolderPath"></param>
        /// <param name="sb"></param>
        /// <param name="objEmail"></param>
        internal void EmbedAttachmentsIntoMHTFile(String PropertyName, ArrayList Attachments, String TempStorageFolderPath, ref StringBuilder sb, ref Chilkat.Email objEmail)
        {
            // Adds each attachment to objEmail both as a regular attachment and as related data,
            // and writes one table row whose cell links to each by its Content-ID. Embedded mails
            // are converted to a temporary EML, added from that file and then deleted from disk;
            // other attachments are added from AsArray. A failing attachment is logged and left
            // out of the row.
            String PropertyValue = null;
            String AttachmentNames = null;
            try
            {
                if (Attachments != null && Attachments.Count > 0)
                {
                    sb.Append("<tr>");
                    PropertyValue = "<td nowrap><B>" + PropertyName + "</B></td><td>";
                    int cnt = 0;
                    foreach (TORTEZA.SysMessagingItems.Attachment objAttachment in Attachments)
                    {
                        try
                        {
                            string FileNameWithExtension = GetFileNameWithExtension(objAttachment.FileName, objAttachment.Extension, objAttachment.IsEmbeded);
                            if (objAttachment.IsEmbeded)
                            {
                                // The lower-cased runtime type name is compared with a literal
                                // already in lower case; embedded items of other types are skipped
                                // without a log line and get no link.
                                if (objAttachment.EmbeddedMessage.GetType().ToString().ToLower() == "torteza.sysmessagingitems.mail")
                                {
                                    TORTEZA.MessagingHelper.MailManipulator manipulator = new TORTEZA.MessagingHelper.MailManipulator();
                                    TORTEZA.SysMessagingItems.Mail mailobj = (TORTEZA.SysMessagingItems.Mail)objAttachment.EmbeddedMessage;
                                    bool status = manipulator.convertEmailItemToEml(ref mailobj, mailobj.m_strEMLFilePath, TempStorageFolderPath);
                                    if (status)
                                    {
                                        objEmail.AddFileAttachment(mailobj.m_strEMLFilePath);
                                        // AddRelatedData returns the Content-ID assigned to the
                                        // related part; its CID- prefix is rewritten to cid:, the
                                        // URL scheme that refers to a MIME part by its Content-ID.
                                        String contentID = objEmail.AddRelatedData(FileNameWithExtension, File.ReadAllBytes(mailobj.m_strEMLFilePath));
                                        DeleteFile(mailobj.m_strEMLFilePath);
                                        contentID = contentID.Replace("CID-", "cid:");
                                        AttachmentNames = AttachmentNames + "  ,  <a href=" + contentID + ">" + FileNameWithExtension + "</a>";
                                    }
                                }
                            }
                            else
                            {
                                objEmail.AddDataAttachment(FileNameWithExtension, objAttachment.AsArray);
                                string ContentID = objEmail.AddRelatedData(FileNameWithExtension, objAttachment.AsArray);
                                // The text in MessageClass.ChilkatCID is stripped from the
                                // returned id, the bare id is set as the Content-ID header of
                                // attachment number cnt, and MessageClass.CID is then prefixed to
                                // form the href. cnt advances only on this branch.
                                ContentID = ReplaceCIDKeyWordWithEmptyString(ContentID);

                                objEmail.AddAttachmentHeader(cnt, "Content-ID", ContentID);
                                cnt++;
                                ContentID = AddCIDKeywordToContentID(ContentID);
                                AttachmentNames = AttachmentNames + "  ,  <a href=" + ContentID + ">" + FileNameWithExtension + "</a>";
                            }
                        }
                        catch (Exception Ex)
                        {
                            MessageClass.ObjLogger.Error("Methods->EmbedAttachmentsIntoMHTFile :: while embeding attachments ::" + Ex.Message);
                        }
                    }

                    if (!String.IsNullOrEmpty(AttachmentNames))
                    {
                        AttachmentNames = AttachmentNames.Trim();
                        AttachmentNames = AttachmentNames.Trim(',');
                    }

                    PropertyValue = PropertyValue + AttachmentNames + "</td>";
                    sb.Append(PropertyValue);
                    sb.Append("</tr>");
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->EmbedAttachmentsIntoMHTFile :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                PropertyName = null;
                Attachments = null;
                PropertyValue = null;
                AttachmentNames = null;
                TempStorageFolderPath = null;
            }
        }

        /// <summary>
        /// Method to replace '&lt; &gt' With empty string
        /// </summary>
        /// <param name="ContentID"></param>
        /// <returns></returns>
        private string ReplaceCIDKeyWordWithEmptyString(String ContentID)
        {
            // Removes every occurrence of MessageClass.ChilkatCID from ContentID; a null ContentID
            // throws inside the try and null is returned.
            string ReplacedString = null;
            try
            {
                ReplacedString = ContentID.Replace(MessageClass.ChilkatCID, "");
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->ReplaceCIDKeyWordWithEmptyString :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                ContentID = null;
            }
            return ReplacedString;
        }

        /// <summary>
        /// Method to add 'cid:' keyword to given string
        /// </summary>
        /// <param name="ContentID"></param>
        /// <returns></returns>
        private string AddCIDKeywordToContentID(String ContentID)
        {
            // Prefixes MessageClass.CID; string concatenation treats a null ContentID as empty, so
            // it then yields just the prefix.
            string ReplacedString = null;
            try
            {
                ReplacedString = MessageClass.CID + ContentID;

            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->AddCIDKeywordToContentID :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                ContentID = null;
            }
            return ReplacedString;
        }


        /// <summary>
        /// Method to create mht file
        /// </summary>
        /// <param name="HtmlContent"></param>
        /// <param name="MHTFilePath"></param>
        internal void CreateMHT(String HtmlContent, String MHTFilePath)
        {
            // Chilkat.Mht converts the HTML string and writes the MHT to MHTFilePath; a false
            // result or an exception is only logged, and nothing is returned to the caller.
            try
            {
                Chilkat.Mht mhtEmail = new Chilkat.Mht();
                bool success;
                success = mhtEmail.HtmlToMHTFile(HtmlContent, MHTFilePath);
                if (!success)
                {
                    MessageClass.ObjLogger.Error("Methods->CreateMHT :: unable to create mht file at location:'" + MHTFilePath + "'");
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->CreateMHT :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
        }

        /// <summary>
        /// This method returns array of bytes of given attachment.
        /// </summary>
        /// <param name="objAttachment"></param>
        /// <returns></returns>
        internal Byte[] GetAttachmentBytes(TORTEZA.SysMessagingItems.Attachment objAttachment, String TempStorageFolderPath)
        {
            // Plain attachments return AsArray as is. An embedded mail is converted to a temporary
            // EML, read back, and the temporary file deleted. When nothing could be read, because
            // the conversion failed, the type is unsupported, EmbeddedMessage is null or an
            // exception occurred, the initial 255-byte zero-filled array is returned rather than
            // null.
            Byte[] Bytes = new Byte[255];
            Object attachmentObject = null;
            TORTEZA.SysMessagingItems.Mail mailobj = null;
            TORTEZA.MessagingHelper.MailManipulator manipulator = null;
            try
            {
                if (!objAttachment.IsEmbeded)
                {
                    Bytes = objAttachment.AsArray;
                }
                else
                {
                    attachmentObject = objAttachment.EmbeddedMessage;
                    if (attachmentObject != null)
                    {
                        if (attachmentObject.GetType().ToString().ToLower() == "torteza.sysmessagingitems.mail".ToLower())
                        {
                            mailobj = (TORTEZA.SysMessagingItems.Mail)attachmentObject;
                            manipulator = new TORTEZA.MessagingHelper.MailManipulator();
                            bool status = manipulator.convertEmailItemToEml(ref mailobj, mailobj.m_strEMLFilePath, TempStorageFolderPath);
                            if (status)
                            {
                                Bytes = File.ReadAllBytes(mailobj.m_strEMLFilePath);
                                DeleteFile(mailobj.m_strEMLFilePath);
                            }
                        }
                        else
                        {
                            MessageClass.ObjLogger.Error("Methods->GetAttachmentBytes :: Attachment type is " + attachmentObject.GetType().ToString() + " which is not supported.");
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("Methods->GetAttachmentBytes :: ", Ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
            finally
            {
                attachmentObject = null;
                mailobj = null;
                manipulator = null;
            }
            return Bytes;
        }
        /// <summary>
        /// Saves every attachment of ObjParams.objGenericMsgItem into a folder beside SavedFilePath
        /// named after its base name, so C:\out\Mail.mht gives C:\out\Mail. Names come from
        /// DisplayName with invalid characters replaced, plus the Extension when the path does not
        /// already end with it, made unique with (n) by GetFileNameifAlreadyExists, which also
        /// creates the folder. Per-attachment errors are logged and skipped, and true is returned
        /// whenever the pass over the attachments completes.
        /// </summary>
        internal bool SaveAllAttachmentsToDestFolder(TORTEZA.Writer.CreateParams ObjParams, List<string> AttchList, string SavedFilePath)
        {
            String strLogHeader = "saveAttachmentToDisk";
            FileStream objFile = null;
            int Incrementer = 0;
            bool Status = false;
            bool loopcontinue = true;
            try
            {
                   string PureFileNameWithoutExtension=Path.GetFileNameWithoutExtension (SavedFilePath).Trim();
                   string DestFolderPath=Path.GetDirectoryName (SavedFilePath);
                   string FolderPathForAttachments=DestFolderPath+@"\"+PureFileNameWithoutExtension;
                   int Length=FolderPathForAttachments.Length;
                   // The while loop makes exactly one pass: both the success path and the catch
                   // set loopcontinue to false and break. An error outside the per-attachment try,
                   // such as a null objGenericMsgItem, gives false; the disk-space message check
                   // leads to the same result as any other error.
                   while(loopcontinue)
                   {
                       try
                       {
                           if (ObjParams.objGenericMsgItem.Attachments != null && ObjParams.objGenericMsgItem.Attachments.Count > 0)
                           {
                               foreach (TORTEZA.SysMessagingItems.Attachment objAttach in ObjParams.objGenericMsgItem.Attachments)
                               {
                                   try
                                   {
                                       string AttachFileName = RemoveInvalidCharsFromFileName(objAttach.DisplayName);
                                       string AttachFilePath = FolderPathForAttachments + @"\" + AttachFileName;
                                       if(!string.IsNullOrEmpty(objAttach.Extension))
                                       {
                                           string AttachExtension = RemoveInvalidCharsFromFileName(objAttach.Extension);
                                           // EndsWith is case-sensitive, so DisplayName report.PDF
                                           // with Extension .pdf becomes report.PDF.pdf.
                                           if(!AttachFilePath.EndsWith(AttachExtension))
                                               AttachFilePath=AttachFilePath+AttachExtension;
                                       }
                                       AttachFilePath=GetFileNameifAlreadyExists (AttachFilePath);

                                       // This type check compares the exact, case-sensitive
                                       // runtime type name. Embedded mails are written by
                                       // MailManipulator: an empty or .eml extension through
                                       // convertEmailItemToEml and .msg through
                                       // convertEmailItemToMsg; only .msg reaches the second
                                       // branch, since an empty extension is taken by the first.
                                       // An embedded mail with any other extension is not written.
                                       if ((objAttach.IsEmbeded) && objAttach.EmbeddedMessage != null && objAttach.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                       {
                                           if(!Directory.Exists (FolderPathForAttachments))
                                               Directory.CreateDirectory (FolderPathForAttachments);
                                           TORTEZA.MessagingHelper.MailManipulator objMailManipulator=new TORTEZA.MessagingHelper.MailManipulator();
                                           if (string.IsNullOrEmpty(objAttach.Extension) || objAttach.Extension.ToLower() == ".eml")
                                           {
                                               TORTEZA.SysMessagingItems.Mail mailObj = (TORTEZA.SysMessagingItems.Mail)objAttach.EmbeddedMessage;
                                               objMailManipulator.convertEmailItemToEml(ref mailObj,AttachFilePath, AttachFilePath);
                                           }
                                           else if (string.IsNullOrEmpty(objAttach.Extension) || objAttach.Extension.ToLower() == ".msg")
                                           {
                                               if (!Directory.Exists(FolderPathForAttachments)) Directory.CreateDirectory(FolderPathForAttachments);
                                               TORTEZA.SysMessagingItems.Mail mailObj = (TORTEZA.SysMessagingItems.Mail)objAttach.EmbeddedMessage;
                                               objMailManipulator.convertEmailItemToMsg(ref mailObj, AttachFilePath, AttachFilePath);
                                           }

                                           objMailManipulator = null;

                                       }

                                       else
                                       {
                                           // Other attachments with bytes are written only when
                                           // the chosen path does not exist yet; a null AsArray is
                                           // skipped without a log line.
                                           if (objAttach.AsArray != null)
                                           {
                                               if (!Directory.Exists(FolderPathForAttachments)) Directory.CreateDirectory(FolderPathForAttachments);
                                               if (!File.Exists(AttachFilePath))
                                               {
                                                   // Paths over 250 characters go through
                                                   // GetShortFilePathIfExceedsLongPath, which moves
                                                   // them into the issue folder under the attachment
                                                   // folder and trims the name to fit 242 characters
                                                   // before the extension.
                                                   if(AttachFilePath.Length> 250)
                                                   {
                                                       AttachFilePath = GetShortFilePathIfExceedsLongPath(FolderPathForAttachments, AttachFilePath);
                                                       using (objFile = new FileStream(AttachFilePath, FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Write))
                                                       {
                                                           objFile.Write(objAttach.AsArray, 0, objAttach.AsArray.Length);
                                                       }
                                                   }
                                                   else
                                                   {
                                                       using (objFile = new FileStream(AttachFilePath, FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Write))
                                                       {
                                                           objFile.Write(objAttach.AsArray, 0, objAttach.AsArray.Length);
                                                       }
                                                   }
                                                   
                                               }
                                               else
                                               {
                                                   // If the path exists after all, the counter is
                                                   // appended after the whole name, extension included:
                                                   // report.pdf becomes report.pdf0, then report.pdf1,
                                                   // the counter being shared by all attachments in
                                                   // this call.
                                                   AttachFilePath = FolderPathForAttachments + @"\" + AttachFileName + Incrementer++;
                                                   using (objFile = new FileStream(AttachFilePath, FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Write))
                                                   {
                                                       objFile.Write(objAttach.AsArray, 0, objAttach.AsArray.Length);
                                                   }
                                               }
                                           }
                                       }
                                   }
                                   catch (Exception Ex)
                                   {
                                       MessageClass.ObjLogger.Error("Methods" + strLogHeader, Ex);
                                   }
                               }
                           }
                           Status = true;
                           loopcontinue=false;
                           break;
                       }
                       catch (Exception ex)
                       {
                           if (ex.Message.Contains("There is not enough space on the disk"))
                           {
                               Status = false;
                               loopcontinue = false;
                               break;
                           }
                           else
                           {
                               Status = false;
                               loopcontinue = false;
                               break;
                           }
                       }
                   }
            }
            catch (Exception)
            {
                Status = false;
            }
            return Status;
        }
        /// <summary>
        /// Returns p_filepath's folder joined with the base name, invalid file name characters
        /// replaced, and the extension, adding (1), (2) and so on until no file exists: with a.pdf
        /// present, C:\x\a.pdf gives C:\x\a(1).pdf. It creates the folder if missing, so the
        /// returned path can be written straight away. Null or empty input, or an error, returns
        /// null.
        /// </summary>
        private String GetFileNameifAlreadyExists(String p_filepath)
        {
            String ValidFilePath = null;
            int Incrementer = 0;
            String FolderPath = String.Empty;
            String FileName = String.Empty;
            String Extension = String.Empty;
            String unique = String.Empty;
            try
            {
                if (!string.IsNullOrEmpty(p_filepath))
                {
                    FolderPath = Path.GetDirectoryName(p_filepath);
                    if (!Directory.Exists(FolderPath)) Directory.CreateDirectory(FolderPath);
                    FileName = Path.GetFileNameWithoutExtension(p_filepath);
                    FileName = RemoveInvalidCharsFromFileName(FileName);
                    Extension = Path.GetExtension(p_filepath);

                    unique = FileName;
                    ValidFilePath = FileName;

                    while (File.Exists(FolderPath.TrimEnd('\\') + "\\" + unique + Extension))
                    {
                        Incrementer++;
                        unique = FileName + "(" + Incrementer.ToString() + ")";
                    }

                    ValidFilePath = FolderPath+@"\"+unique + Extension;
                }
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("MethodsGetFileNameifAlreadyExists", ex);
            }
            return ValidFilePath;
        }





        #endregion // End region for functions of multiple eml to mht methods
    }


}
