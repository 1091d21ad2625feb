/*
 * Renders a contact item as an HTML page listing its properties, then writes the page and the
 * contact's attachments under a destination folder. The constructor loads a whitelist of property
 * names from an encrypted XML file beside the assembly. SaveContact reads the contact's public
 * properties by reflection and keeps the whitelisted ones, adding them as table rows through
 * AppendProperty. It writes the page to a random temp file, resolves the final path through
 * GetShortFilePathIfExceedsLongPath, saves attachments and copies the temp file over. Disk-full
 * failures are reported through eDriveFullInfo, and relocated paths through
 * onExportFileNameChanged.
 */
namespace HtmlWriter2
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using TORTEZA.MailExaminerCommon;
    using TORTEZA.MessagingHelper;
    using TORTEZA.SysMessagingItems;
    using TORTEZA.Writer;
    using log4net.Config;

    internal class ContactsToHtml
    {
        private bool m_diskFullInfo;
        /// <summary>
        /// When true, GetShortFilePathIfExceedsLongPath raises onExportFileNameChanged after moving
        /// a long path. The attachment code clears it before each of its calls so attachment paths
        /// raise no event. GetShortFilePathIfExceedsLongPath sets it back to true on every exit, so
        /// the next call for a page path reports again.
        /// </summary>
        private bool m_isRaiseLongFilePath;
        /// <summary>
        /// Keyed by contact property name as read from the XML. SaveContact prints a property only
        /// when its name is a key here, so an empty dictionary yields a page with a heading and no
        /// rows.
        /// </summary>
        private Dictionary<string, PropertyDetails> m_ContactsProperties;

        /// <summary>
        /// Raised with no arguments when a file copy, write or folder creation is recognized as
        /// failing for lack of disk space.
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;

        /// <summary>
        /// Raised when an over-long path is moved into the fallback folder; it carries the original
        /// path and the new folder.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;
        public delegate void ExportFileNameChanged(ExportFileInfo p_exportFileNameChangedInfo);
        public ContactsToHtml()
        {
            this.m_diskFullInfo = true;
            this.m_isRaiseLongFilePath = true;
            m_ContactsProperties = new Dictionary<string, PropertyDetails>();
            // Configures log4net from the application's configuration file before the property
            // list is read.
            XmlConfigurator.Configure();
            // The whitelist comes from XML\ContactProperties.xml in the executing assembly's
            // folder; a missing or unreadable file leaves it empty.
            m_ContactsProperties = GetPropertyDetailsFromXMLFile(getApplicationPath() + "\\XML\\ContactProperties.xml");
        }

        /// <summary>
        /// Decrypts the file through FileProtection, parses it, and builds one PropertyDetails for
        /// each Property element that has Name, DisplayName and ShowInPDF attributes. Elements
        /// missing any of the three are skipped. A missing file, empty decrypted text or a parse
        /// failure returns an empty dictionary. A failure on one element is logged without stopping
        /// the others.
        /// </summary>
        internal Dictionary<string, PropertyDetails> GetPropertyDetailsFromXMLFile(string XmlFilePath)
        {
            XmlDocument xmlDocument = null;
            Dictionary<string, PropertyDetails> properties = new Dictionary<string, PropertyDetails>();
            // Reused for every element as the out target of TryParse, which assigns it on each
            // call, so no value carries over from one element to the next.
            bool showInPdf = true;
            try
            {
                string filePath = XmlFilePath;

                if (File.Exists(filePath))
                {
                    FileProtection fileProtection = new FileProtection();
                    string xmlContent = fileProtection.DecryptXMLFile(XmlFilePath);
                    
                    if (!string.IsNullOrEmpty(xmlContent))
                    {
                        xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(xmlContent);
                        // GetElementsByTagName matches Property elements at any depth in the
                        // document.
                        XmlNodeList propertyNodes = xmlDocument.GetElementsByTagName("Property");

                        if (propertyNodes != null && propertyNodes.Count > 0)
                        {
                            foreach (XmlNode propertyNode in propertyNodes)
                            {
                                try
                                {
                                    if (propertyNode.Attributes["Name"] != null && propertyNode.Attributes["DisplayName"] != null &&
                                        propertyNode.Attributes["ShowInPDF"] != null)
                                    {
                                        PropertyDetails details = new PropertyDetails();
                                        details.Name = propertyNode.Attributes["Name"].Value;
                                        details.DisplayName = propertyNode.Attributes["DisplayName"].Value;
                                        // TryParse accepts only true or false, ignoring case and
                                        // surrounding spaces, and yields false for anything else.
                                        // For example, "True" gives true and "yes" gives false,
                                        // hiding the property in ShowInMSG.
                                        bool.TryParse(propertyNode.Attributes["ShowInPDF"].Value, out showInPdf);
                                        details.ShowInMSG = showInPdf;

                                        // The first element with a given Name wins and later
                                        // duplicates are dropped. Keys compare case-sensitively,
                                        // so "Body" and "body" would both be kept.
                                        if (!properties.ContainsKey(propertyNode.Attributes["Name"].Value))
                                        {
                                            properties.Add(propertyNode.Attributes["Name"].Value, details);
                                        }

                                        details = null;
                                    }
                                }
                                catch (Exception)
                                {
                                    Message.ObjLogger.Error(
                                        "ContactsToHtml->GetPropertyDetailsFromXMLFile :: while reading property from xml file");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->GetPropertyDetailsFromXMLFile :: ", ex);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }

            return properties;
        }
        /// <summary>
        /// Returns the folder of the executing assembly's file. If that lookup throws, the method's
        /// own name comes back as text, so the constructor's XML path becomes a relative one
        /// resolved against the working directory.
        /// </summary>
        internal string getApplicationPath()
        {
            string applicationPath = "getApplicationPath";
            try
            {
                applicationPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->getApplicationPath :: " + ex.Message);
                Message.ObjLogger.Error("Stack Strace :: " + ex.StackTrace);
            }

            return applicationPath;
        }

        /// <summary>
        /// Forwards to eDriveFullInfo subscribers, logging and absorbing any exception a handler
        /// throws.
        /// </summary>
        private void objMethods_eDriveFullInfo()
        {
            try
            {
                if (null != this.eDriveFullInfo)
                    this.eDriveFullInfo();
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->objMethods_eDriveFullInfo :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Behaves the same as objMethods_eDriveFullInfo; the disk-full branches of the save and
        /// folder-creation code call this one.
        /// </summary>
        private void raiseEvent()
        {
            try
            {
                if (null != this.eDriveFullInfo)
                    this.eDriveFullInfo();
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->raiseEvent :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Replaces every character reported by Path.GetInvalidFileNameChars with an underscore; on
        /// Windows these include both slashes and the colon. For example, "Team/Lead: Notes"
        /// becomes "Team_Lead_ Notes". A null name makes Replace throw, which is logged, and null
        /// is returned.
        /// </summary>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string result = filename;

            try
            {
                char[] invalidChars = Path.GetInvalidFileNameChars();

                foreach (char invalidChar in invalidChars)
                {
                    result = result.Replace(invalidChar, '_');
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->RemoveInvalidCharsFromFileName :: ", ex);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }

            return result;
        }


        /// <summary>
        /// Writes the HTML page for the contact in p_Params and returns true only when the page
        /// copy and the attachment step both succeed. SavedFilePath receives the final page path
        /// after renaming, shortening and character cleaning. When f_diskFullInfo is false, nothing
        /// is copied and the result is false. When pdfPageDetails is set, the page stays in
        /// p_Params.HtmlContent and the result reflects the attachments alone. A non-numeric font
        /// size, a non-contact item or any other early failure is logged and returns false.
        /// </summary>
        internal bool SaveContact(CreateParams p_Params, out string SavedFilePath, out bool FileNameChanged, bool f_diskFullInfo)
        {
            bool isSaved = false;
            SavedFilePath = null;
            FileNameChanged = false;
            StringBuilder htmlBuilder = null;
            byte[] htmlBytes = null;
            FileStream tempStream = null;
            bool isShortPath = false;
            string fileName = null;
            Random random = new Random();
            string tempFolderPath = p_Params.TempStorageFolderPath;
            string tempFilePath;
            // The temp name is a non-negative random integer inside TempStorageFolderPath, such as
            // Temp\52817.html. The finally block deletes it whatever happens.
            tempFilePath = tempFolderPath + System.IO.Path.DirectorySeparatorChar + random.Next() + ".html";

            try
            {
                // The page path is DestinationFolderPath with trailing backslashes trimmed, a
                // backslash, the sanitized name and ".html". For example, "D:\Out\" and "Contact
                // 1" give "D:\Out\Contact 1.html".
                fileName = this.RemoveInvalidCharsFromFileName(p_Params.DestinationFileNameWithoutExtension);
                SavedFilePath = p_Params.DestinationFolderPath.TrimEnd(new char[] {
                    '\\'
                }) + "\\" + fileName + ".html";
                // A non-contact item throws InvalidCastException here, which the outer catch turns
                // into a false result.
                ContactItem contact = (ContactItem)p_Params.objGenericMsgItem;
                htmlBuilder = new StringBuilder();

                PropertyInfo[] contactProperties = contact.GetType().GetProperties();

                // With PDF page settings the font tag uses half the configured size by integer
                // division, so Font_Size "13" gives size=6. int.Parse throws on a non-numeric
                // size, failing the whole save. Without settings, a fixed Courier New/Arial font
                // at size 4 is used. The subject is HTML-escaped for the heading.
                if (p_Params.pdfPageDetails != null)
                {
                    htmlBuilder.Append("<html><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2) + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" +
                                  p_Params.pdfPageDetails.Font_Family + "\">");
                    htmlBuilder.Append("<h1 align ='center'>" + Message.HtmlEscape(contact.Subject) + "</h1>");
                    htmlBuilder.Append("<body><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2) + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">");
                    htmlBuilder.Append("<table border ='1' align ='center'>");
                }
                else
                {
                    htmlBuilder.Append("<html><font face=\"Courier New,Arial\" size=4>");
                    htmlBuilder.Append("<h1 align ='center'>" + Message.HtmlEscape(contact.Subject) + "</h1>");
                    htmlBuilder.Append("<body><font face=\"Courier New,Arial\" size=4>");
                    htmlBuilder.Append("<table border ='1' align ='center'>");
                }

                // Reflection lists every public property of the contact's runtime type.
                foreach (PropertyInfo propertyInfo in contactProperties)
                {
                    try
                    {
                        string propertyName = propertyInfo.Name;
                        // These are substring matches, so any name containing a listed piece is
                        // excluded, for example RTFBody and every name containing _ID. Attachments
                        // are written as files separately.
                        if (!propertyName.Contains("_ID") && !propertyName.Contains("RTF") &&
                            !propertyName.Contains("ICSPath") &&
                            !propertyName.Contains("Attachments"))
                        {
                            bool isHtmlBody = false;
                            object propertyValue = contact.GetType().GetProperty(propertyName).GetValue(contact, null);
                            // When the plain Body is null but an RTF body exists, the RTF is
                            // converted to HTML and flagged so it is inserted unescaped. A failed
                            // conversion is ignored, and the null Body is then skipped.
                            if ( "Body" == propertyName && contact.Body == null && contact.RTFBody != null)
                            {
                                try
                                {
                                    MailManipulator mailManipulator = new MailManipulator();
                                    propertyValue = mailManipulator.Convert_RTF_to_HTML_UsingAspose(contact.RTFBody);
                                    isHtmlBody = true;

                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Only whitelisted, non-null values are printed, and the row label is
                            // the reflection property name rather than DisplayName.
                            if (!string.IsNullOrEmpty(propertyName) && propertyValue != null && m_ContactsProperties.ContainsKey(propertyName))
                            {
                                // A boxed DateTime? that holds a value also reports the type name
                                // DateTime here. MinValue becomes null, and the check on the next
                                // line then drops the row.
                                if (propertyValue.GetType().Name.Equals("DateTime"))
                                {
                                    propertyValue = GetDateTimeValue((DateTime)propertyValue);
                                }
                                // Values are HTML-escaped, except the converted RTF body, which is
                                // already markup.
                                if (propertyValue != null)
                                    this.AppendProperty(propertyName, ref htmlBuilder, isHtmlBody ? propertyValue.ToString() : Message.HtmlEscape(propertyValue.ToString()), p_Params);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A property whose getter throws, such as an indexer read without an
                        // index, is logged and skipped while the loop continues.
                        Message.ObjLogger.Error("ContactsToHtml->SaveContact :: " + ex.Message);
                        Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
                    }
                }
                htmlBuilder.Append("</table></html>");
                // The full markup is handed back through p_Params even when no file is copied.
                p_Params.HtmlContent = htmlBuilder.ToString();
                try
                {
                  // Each char is narrowed to one byte. Any char above 255 makes Convert.ToByte
                  // throw OverflowException, and the catch then re-encodes the whole page as
                  // UTF-8. For example, 'é' (U+00E9) stays the single byte 0xE9, while one '€'
                  // (U+20AC) switches the page to UTF-8.
                  char[] htmlChars = htmlBuilder.ToString().ToCharArray();
                  byte[] buffer = new byte[htmlChars.Length];
                  for (int index = 0; index < htmlChars.Length; index++)
                  {
                     byte value = Convert.ToByte(htmlChars[index]);
                     buffer[index] = value;
                  }
                  htmlBytes = buffer;
               }
               catch (Exception)
               {
                  htmlBytes = Encoding.UTF8.GetBytes(htmlBuilder.ToString());
               }
                // FileMode.Create overwrites any existing file of the same random name. The stream
                // is disposed before the copy so the file is closed when it is read.
                tempStream = new System.IO.FileStream(tempFilePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite,
                    System.IO.FileShare.ReadWrite);
                tempStream.Write(htmlBytes, 0, htmlBytes.Length);
                tempStream.Dispose();
                tempStream = null;
                htmlBytes = null;

                // The flag is true at this point, because the constructor sets it and every call
                // of this helper resets it, so a relocated page path is reported. The call also
                // renames the path when a file already exists there, for example "Contact 1.html"
                // to "Contact 1(1).html".
                isShortPath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref SavedFilePath);
                
                // Attachments go into a folder named after DestinationFileNameWithoutExtension.
                // Their result becomes the overall result once the page copy succeeds.
                bool attachmentsSaved = SaveAllAttachmentsToDestFolder(p_Params, null, SavedFilePath, f_diskFullInfo);
                // Only the part after the first backslash is cleaned, so a drive prefix such as
                // "D:" is kept.
                SavedFilePath = RemoveInvalidCharsFromFilePath(SavedFilePath);
                // The body runs at most once because every path ends in break. The condition only
                // decides whether the copy is attempted at all.
                while (f_diskFullInfo)
                {
                    try
                    {
                        // The copy overwrites an existing destination file. In PDF mode the page
                        // is not copied and exists only in HtmlContent.
                        if (p_Params.pdfPageDetails == null)
                            System.IO.File.Copy(tempFilePath, SavedFilePath, true);
                        isSaved = attachmentsSaved;
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        Message.ObjLogger.Error("ContactsToHtml->SaveContact :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                        // Disk-full is detected by matching the exception's message text; it
                        // raises eDriveFullInfo before returning false.
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            isSaved = false;
                            break;
                        }
                        else
                        {
                            isSaved = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->SaveContact :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                // The temp stream is normally already disposed and nulled; this covers an
                // exception thrown during the write. The temp file is removed in every case.
                if (tempStream != null)
                    tempStream.Dispose();
                // cleaning up

                if (System.IO.File.Exists(tempFilePath))
                    System.IO.File.Delete(tempFilePath);

                htmlBuilder = null;
                random = null;
            }

            return isSaved;
        }

        /// <summary>
        /// This method Remove unclosed META, IMG html tag and close them with '/'
        /// </summary>
        /// <param name="html">html content</param>
        /// <returns></returns>
        private string ProcessTags(string html)
        {
            string closingSlash = "/";
            string remaining = html;
            int tagStart = 0;
            int tagEnd = 0;
            try
            {
                if (string.IsNullOrEmpty(html))
                    return html;
                // Each pass finds the next META tag case-insensitively, searching from the last
                // '>' position, and inserts '/' before its '>'. For example, <meta charset=x>
                // becomes <meta charset=x/>. The second loop treats IMG tags the same way.
                while (remaining.Contains("META"))
                {
                    tagStart = html.IndexOf("meta", tagEnd, System.StringComparison.OrdinalIgnoreCase);
                    tagEnd = html.IndexOf(">", tagStart, System.StringComparison.OrdinalIgnoreCase);
                    remaining = html.Substring(tagEnd);
                    html = html.Insert(tagEnd, closingSlash);
                }
                remaining = html;
                while (remaining.Contains("IMG"))
                {
                    tagStart = html.IndexOf("IMG", tagEnd, System.StringComparison.OrdinalIgnoreCase);
                    tagEnd = html.IndexOf(">", tagStart, System.StringComparison.OrdinalIgnoreCase);
                    remaining = html.Substring(tagEnd);
                    html = html.Insert(tagEnd, closingSlash);
                }
               }
               catch (Exception ex)
               {
                  Message.ObjLogger.Error(ex.Message + "\n" + ex.StackTrace);
               }
               return html;
        }
        /// <summary>
        /// Returns null for DateTime.MinValue, which SaveContact treats as no value. Otherwise it
        /// returns the date and time as text in the current culture's default format.
        /// </summary>
        private object GetDateTimeValue(DateTime objDateTime)
        {
            string dateText = null;

            try
            {
                if (objDateTime == DateTime.MinValue)
                {
                    dateText = null;
                }
                else
                {
                    dateText = Convert.ToString(objDateTime);
                }
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->GetDateTimeValue :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }

            return dateText;
        }

        /// <summary>
        /// AppendProperty method : Appends property name and value in stringbuilder object for html
        /// </summary>
        /// <param name="p_PropertyName">Property Name</param>
        /// <param name="p_objbuild">Reference stringbuilder object</param>
        internal void AppendProperty(string p_PropertyName, ref StringBuilder p_objbuild, string p_item, CreateParams p_Params)
        {
            // Each call adds one two-cell table row: the bold property name followed by a colon,
            // then the value in a span. p_item is inserted as given, so callers must escape it
            // first. With PDF settings both cells get the same half-size font tag as the page
            // header, and a non-numeric Font_Size throws to the caller.
            if (p_Params.pdfPageDetails != null)
            {
                p_objbuild.Append("<tr><td style='vertical-align:top;'><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2) + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\"><b>" + p_PropertyName + ":</b> </font></td>");
                p_objbuild.Append("<td><span style='word-wrap;'><font size=" + (int.Parse(p_Params.pdfPageDetails.Font_Size) / 2) + " color=" + p_Params.pdfPageDetails.Font_Color + " face=\"" + p_Params.pdfPageDetails.Font_Family + "\">" + p_item +
                                                             "</font></span></td>");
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
        /// Returns its input unchanged.
        /// </summary>
        private string _FormatHtmlTag(string src)
        {
            return src;
        }


        /// <summary>
        /// Produces the final path for a file or folder. A clashing existing file is first renamed
        /// with a counter. A path over 242 characters is then rebuilt in the fallback folder with
        /// its name trimmed. Returns true when the path was over 242 characters, and
        /// DestinationFilePath receives the result. A null or empty path is returned as is.
        /// </summary>
        public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            bool isLongPath = false;
            string filePath = DestinationFilePath;
            string fileName = null;
            string extension = null;
            try
            {
                if (!string.IsNullOrEmpty(filePath))
                {
                    if (File.Exists(filePath))
                    {
                        DestinationFilePath = CreateNewFileIsFileExistAlready(filePath);
                        filePath = DestinationFilePath;
                    }
                    // Splits off the name and extension at the last backslash and the last dot.
                    // With no dot, LastIndexOf gives -1 and Substring throws, so the name stays
                    // whole and the extension stays null, which later concatenates as nothing.
                    fileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                      fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
                      extension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch (Exception)
                    {
                      
                    }


                    if (DestinationFilePath.Length > 242)
                    {
                        isLongPath = true;
                    }
                    if (isLongPath)
                    {
                        // With no ShortFolderPath, the long path's own folder is reused, so only
                        // the name trimming below shortens it. Otherwise the file moves into an
                        // IssueFileFolderName subfolder of ShortFolderPath, which is created if
                        // missing.
                        if (string.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }
                        else
                        {
                            if (!System.IO.Directory.Exists(ShortFolderPath.TrimEnd(new char[]
                            {
                                '\\'
                            }) + "\\" + Message.IssueFileFolderName))
                            {
                                try
                                {
                                    System.IO.Directory.CreateDirectory(ShortFolderPath.TrimEnd(new char[]
                                    {
                                        '\\'
                                    }) + "\\" + Message.IssueFileFolderName);
                                }
                                catch (System.IO.IOException ioException)
                                {
                                    // The low 16 bits of the HRESULT hold the Win32 error code.
                                    // Codes 39 and 112 raise eDriveFullInfo. Other IO failures are
                                    // swallowed, and the folder path is used anyway.
                                    int errorCode =
                                        System.Runtime.InteropServices.Marshal.GetHRForException(ioException) & 65535;
                                    if (errorCode == 39 || errorCode == 112)
                                    {
                                        raiseEvent();
                                    }
                                }
                                ShortFolderPath = ShortFolderPath.TrimEnd(new char[]
                                {
                                    '\\'
                                }) + "\\" + Message.IssueFileFolderName;
                                // The event fires only while the flag is set. ChangedFileName
                                // holds the fallback folder, not the full new file path.
                                if (m_isRaiseLongFilePath)
                                {
                                    ExportFileInfo objExpFileinfo = new ExportFileInfo();
                                    objExpFileinfo.OriginalFileName = filePath;
                                    objExpFileinfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(objExpFileinfo);
                                }
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd(new char[]
                                {
                                    '\\'
                                }) + "\\" + Message.IssueFileFolderName;
                                if (m_isRaiseLongFilePath)
                                {
                                    ExportFileInfo objExpFileinfo = new ExportFileInfo();
                                    objExpFileinfo.OriginalFileName = filePath;
                                    objExpFileinfo.ChangedFileName = ShortFolderPath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(objExpFileinfo);
                                }
                            }
                        }
                        filePath = ShortFolderPath.TrimEnd(new char[]
                        {
                            '\\'
                        }) + "\\" + fileName;

                        // Trims the name one character at a time until the path without extension
                        // is at most 242 characters or one character remains. For example, a
                        // 240-character folder plus "\report" makes 247; five trims leave "r" at
                        // exactly 242. The extension is added after this check.
                        int nameLength = fileName.Length;
                        if (filePath.Length > 242)
                        {
                            while (filePath.Length > 242)
                            {
                                if (nameLength == 1)
                                {
                                    break;
                                }
                                filePath = ShortFolderPath.TrimEnd(new char[]
                                {
                                    '\\'
                                }) + "\\" + fileName.Substring(0, nameLength - 1);
                                nameLength--;
                            }
                        }
                        else
                        {
                            DestinationFilePath = filePath + extension;
                        }
                        // If the shortened path already exists, a counter is added, so r.html
                        // becomes r(1).html.
                        string newFilePath = filePath + extension;
                        if (System.IO.File.Exists(newFilePath))
                        {
                            newFilePath = CreateNewFileIsFileExistAlready(newFilePath);
                            filePath = newFilePath;
                        }
                        else
                            filePath += extension;

                    }
                    else
                    {
                        filePath = DestinationFilePath;
                    }
                }
                DestinationFilePath = filePath;
            }
            catch (System.Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->GetShortFilePathIfExceedsLongPath :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            // Reset on every exit, so rename events stay off only for a caller that clears the
            // flag before each call.
            m_isRaiseLongFilePath = true;
            return isLongPath;
        }
        /// <summary>
        /// Adds (1), (2) and so on before the extension until a free name is found in the same
        /// folder. For example, a.html becomes a(1).html, or a(2).html if that exists too. The
        /// counter is always applied to the original base name. A path that does not exist comes
        /// back unchanged, and an error returns the last path tried.
        /// </summary>
        internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
        {
            string directoryName = string.Empty;
            string fileName = string.Empty;
            string extension = string.Empty;
            int counter = 1;
            try
            {
                fileName = System.IO.Path.GetFileNameWithoutExtension(p_strFilePath);
                directoryName = System.IO.Path.GetDirectoryName(p_strFilePath);
                extension = System.IO.Path.GetExtension(p_strFilePath);
                while (System.IO.File.Exists(p_strFilePath))
                {
                    p_strFilePath = directoryName + "\\" + fileName + "(" + counter++ + ")" + extension;
                }
            }
            catch (Exception) { }
            return p_strFilePath;
        }


        /// <summary>
        /// Writes every attachment of p_Params.objGenericMsgItem into a folder named
        /// DestinationFileNameWithoutExtension under DestinationFolderPath. Returns true when there
        /// is nothing to write or all writes succeed, and also when p_diskFullInfo is false, since
        /// the loop is then skipped. The first failing attachment stops the rest and returns false.
        /// </summary>
        private bool SaveAllAttachmentsToDestFolder(CreateParams p_Params, List<string> AttchList, string SavedFilePath, bool p_diskFullInfo)
        {
            bool isSaved = true;
            string attachmentFolderPath = null;
            System.IO.FileStream attachmentStream = null;
            bool isShortPath = false;
            try
            {
                while (p_diskFullInfo)
                {
                    try
                    {
                        if (null != p_Params.objGenericMsgItem.Attachments && p_Params.objGenericMsgItem.Attachments.Count > 0)
                        {
                            // Suppresses the rename event for the folder path. The helper resets
                            // the flag when it returns, so the flag is cleared again before each
                            // attachment path.
                            m_isRaiseLongFilePath = false;
                            attachmentFolderPath = p_Params.DestinationFolderPath.TrimEnd(new char[]
                            {
                                '\\'
                            });
                            attachmentFolderPath = attachmentFolderPath + "\\" + p_Params.DestinationFileNameWithoutExtension;

                            // The folder path passes through the same rename and shortening as a
                            // file, and a name without a dot is treated as having no extension.
                            isShortPath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref attachmentFolderPath);
                            attachmentFolderPath = RemoveInvalidCharsFromFilePath(attachmentFolderPath);
                            try
                            {
                                if (!System.IO.Directory.Exists(attachmentFolderPath))
                                {
                                    try
                                    {
                                        System.IO.Directory.CreateDirectory(attachmentFolderPath);
                                    }
                                    catch (System.IO.IOException ioException)
                                    {
                                        // Uses the same disk-full check as
                                        // GetShortFilePathIfExceedsLongPath. Other creation errors
                                        // are swallowed, and writing is still attempted.
                                        int errorCode =
                                            System.Runtime.InteropServices.Marshal.GetHRForException(ioException) & 65535;
                                        if (errorCode == 39 || errorCode == 112)
                                        {
                                            raiseEvent();
                                        }
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Message.ObjLogger.Error("ContactsToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                            }
                            string attachmentPath = null;
                            foreach (Attachment attachment in p_Params.objGenericMsgItem.Attachments)
                            {
                                m_isRaiseLongFilePath = false;
                                attachmentPath = null;
                                // An attachment whose FileName lacks an extension gets its
                                // Extension property appended before sanitizing, so "notes" and
                                // ".txt" give "notes.txt". Sanitizing also turns any slash in the
                                // name into '_', which keeps the file inside the folder.
                                string attachmentExtension = System.IO.Path.GetExtension(attachment.FileName);
                                if (!string.IsNullOrEmpty(attachmentExtension))
                                    attachmentPath = attachmentFolderPath + "\\" + this.RemoveInvalidCharsFromFileName(attachment.FileName);
                                else
                                    attachmentPath = attachmentFolderPath + "\\" + this.RemoveInvalidCharsFromFileName(attachment.FileName + attachment.Extension);

                                attachmentPath = RemoveInvalidCharsFromFilePath(attachmentPath);
                                isShortPath = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref attachmentPath);
                                // Embedded mail items are converted instead of copied. Empty or
                                // .eml Extension gives EML and .msg gives MSG; an embedded mail
                                // with any other extension writes nothing. The type is matched by
                                // its full name as text.
                                if ( attachment.IsEmbeded && attachment.EmbeddedMessage.GetType() + "" == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    MailManipulator mailManipulator = new MailManipulator();
                                    if (string.IsNullOrEmpty(attachment.Extension) || attachment.Extension.ToLower() == ".eml")
                                    {
                                        Mail embeddedMail = (Mail)attachment.EmbeddedMessage;
                                        mailManipulator.convertEmailItemToEml(ref embeddedMail, attachmentPath, attachmentPath);
                                    }
                                    else if (string.IsNullOrEmpty(attachment.Extension) || attachment.Extension.ToLower() == ".msg")
                                    {
                                        Mail embeddedMail = (Mail)attachment.EmbeddedMessage;
                                        mailManipulator.convertEmailItemToMsg(ref embeddedMail, attachmentPath, attachmentPath);
                                    }
                                }
                                else
                                {
                                    // Other attachments are written byte for byte, replacing any
                                    // existing file; a null AsArray leaves an empty file.
                                    using (attachmentStream = new System.IO.FileStream(attachmentPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite,
                                        System.IO.FileShare.ReadWrite))
                                    {
                                        if (null != attachment.AsArray)
                                            attachmentStream.Write(attachment.AsArray, 0, attachment.AsArray.Length);
                                    }
                                }
                            }
                        }
                        isSaved = true;
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        Message.ObjLogger.Error("ContactsToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                        Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
                        // As in SaveContact, disk-full is recognized by the message text and
                        // raises eDriveFullInfo. Any exception ends the loop with false.
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            raiseEvent();
                            isSaved = false;
                            break;
                        }
                        else
                        {
                            isSaved = false;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                isSaved = false;
                Message.ObjLogger.Error("ContactsToHtml->SaveAllAttachmentsToDestFolder :: ", ex);
                Message.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                if (attachmentStream != null)
                {
                    attachmentStream.Dispose();
                    attachmentStream = null;
                }
            }

            return isSaved;
        }
        /// <summary>
        /// Keeps everything before the first backslash unchanged, so a drive colon survives. In the
        /// rest, invalid path characters and * " ? / &gt; &lt; : are replaced with '_'. For
        /// example, D:\Out\a:b?.html becomes D:\Out\a_b_.html. A path with no backslash makes
        /// Substring throw, both parts stay null, and an empty string is returned.
        /// </summary>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string originalPath = p_strFilePath;
            string rootPart = null;
            string pathPart = null;
            try
            {
                rootPart = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                pathPart = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));
                char[] internalFileNames = Path.GetInvalidPathChars();

                foreach (char nextChar in internalFileNames)
                {
                    pathPart = pathPart.Replace(nextChar, '_');
                }

                pathPart = pathPart.Replace("*", "_");
                pathPart = pathPart.Replace("\"", "_");
                pathPart = pathPart.Replace("?", "_");
                pathPart = pathPart.Replace("/", "_");
                pathPart = pathPart.Replace(">", "_");
                pathPart = pathPart.Replace("<", "_");
                pathPart = pathPart.Replace(":", "_");

            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("ContactsToHtml->RemoveInvalidCharsFromFilePath :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace ::" + ex.StackTrace);
            }
            return rootPart + pathPart;
        }
    }
}
