/*
 * Exports contact items to a comma-separated file, writing one row per contact through the IWriter
 * contract. AddItem is the entry point: it checks free disk space, keeps only ContactItem inputs
 * and stores the current one in the shared m_Contact field. On the first contact it calls
 * CreateCSVFile, which picks a file name that is not yet taken, writes the header line and records
 * the path in m_DestinationFilePath. One of two row builders then reads m_Contact, appends a row
 * to that path and reports the outcome through m_ContactAdded, which AddItem returns. Errors are
 * logged through a shared static logger rather than thrown, and three events let callers hear
 * about low disk space, failures and successes.
 */
using System;
using System.IO;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using log4net;

namespace TORTEZA.YahooCSVWriter
{
    /// <summary>
    /// One instance writes one output file. The path chosen on the first contact is reused by every
    /// later AddItem call on the same instance, and the pair of flags m_Default and m_vCardExport
    /// decides which column layout the header and the rows use.
    /// </summary>
    internal class YahooCSVWriter : IWriter
    {
        /// <summary>
        /// Set once in the constructor and not changed afterwards; GetWriterID returns it.
        /// </summary>
        Guid m_guid;

        /// <summary>
        /// Folder the output file is created in. CreateCSVFile joins it to the file name with a
        /// backslash separator, and in the full layout AddItem creates this folder on disk before
        /// the first row.
        /// </summary>
        string m_DestinationFolderPath;

        /// <summary>
        /// Full path of the output file. It stays null until CreateCSVFile picks a name, and both
        /// row builders open it in append mode for each row.
        /// </summary>
        string m_DestinationFilePath;

        /// <summary>
        /// Logging target for AddItem, both row builders and CreateCSVFile.
        /// </summary>
        internal static ILog m_ObjLogger;

        /// <summary>
        /// Becomes true only after the header line has been written and is not reset afterwards.
        /// Once it is true, this instance creates no further file and only appends rows.
        /// </summary>
        private bool m_CSVFileCreated;

        /// <summary>
        /// Holds the outcome of the most recent row write, or false after an exception in AddItem.
        /// It starts false, so an instance whose first item is not a contact returns false for that
        /// item.
        /// </summary>
        private bool m_ContactAdded;

        /// <summary>
        /// The contact being exported. It is replaced for each ContactItem passed to AddItem and
        /// kept after the call, and CreateCSV writes edited string values back into it.
        /// </summary>
        private ContactItem m_Contact;

        /// <summary>
        /// Selects the webmail column layout, with its own header and CreateYahooCSV as the row
        /// builder. Both constructors set it to false, and no other member of this class assigns
        /// it.
        /// </summary>
        private bool m_Default;

        /// <summary>
        /// Selects the full column layout, with CreateCSV as the row builder. Both constructors set
        /// it to true, and no other member of this class assigns it.
        /// </summary>
        private bool m_vCardExport;

        /// <summary>
        /// Backing field for the DiskFullContinue property.
        /// </summary>
        internal bool m_blDiskFullContinue;

        /// <summary>
        /// The writer defaults to the full column layout, with m_vCardExport true and m_Default
        /// false. No destination folder is set, so the folder-existence check in AddItem has no
        /// path to test until one is supplied.
        /// </summary>
        public YahooCSVWriter()
        {
            // Only m_vCardExport differs from the default value of its field type; the other
            // assignments restate those defaults.
            this.m_DestinationFolderPath = null;
            this.m_DestinationFilePath = null;
            this.m_CSVFileCreated = false;
            this.m_ContactAdded = false;
            this.m_Contact = null;
            this.m_Default = false;
            this.m_vCardExport = true;
            // Each writer gets its own id, which GetWriterID returns to tell writers apart.
            this.m_guid = Guid.NewGuid();
            // The logger is static, so it is shared by all instances and reassigned each time one
            // is created.
            m_ObjLogger = LogManager.GetLogger("");
        }

        /// <summary>
        /// This constructor sets the destination folder. The output file name is chosen later, in
        /// CreateCSVFile.
        /// </summary>
        public YahooCSVWriter(string p_DestinationFolderPath)
        {
            // The same defaults as in the parameterless constructor are set first. The folder path
            // is then stored exactly as given, with no check that it exists or is well formed, so
            // any problem with it surfaces later, when AddItem creates the folder or the file.
            this.m_DestinationFolderPath = null;
            this.m_DestinationFilePath = null;
            this.m_CSVFileCreated = false;
            this.m_ContactAdded = false;
            this.m_Contact = null;
            this.m_Default = false;
            this.m_vCardExport = true;
            this.m_DestinationFolderPath = p_DestinationFolderPath;
            this.m_guid = Guid.NewGuid();
            m_ObjLogger = LogManager.GetLogger("");
        }

        /// <summary>
        /// Raised with no arguments by RaiseOnExportDriveFull, which CheckFreeSpaceIfFull calls
        /// when space is low. Handlers run synchronously on the thread that called AddItem.
        /// </summary>
        public event ExportDriveFull OnExportDriveFull;

        /// <summary>
        /// Raised only through RaiseOnExportFailure. AddItem does not raise it when a write fails,
        /// so a caller learns of a failed row from the false return value.
        /// </summary>
        public event ExportFailure OnExportFailure;

        /// <summary>
        /// Raised only through RaiseOnExportSuccess, with the ItemInfo the caller passes to that
        /// method.
        /// </summary>
        public event ExportSuccess OnExportSuccess;

        /// <summary>
        /// Folders have no meaning in a flat CSV, so this accepts every folder without doing
        /// anything.
        /// </summary>
        public bool AddFolder(TORTEZA.SysMessagingItems.Folder p_objFolder)
        {
            // The folder argument is not read.
            return true;
        }

        /// <summary>
        /// Batch adding is not supported here. Contacts must be passed one at a time through
        /// AddItem.
        /// </summary>
        public bool AddFolderItems(TORTEZA.SysMessagingItems.Folder p_objFolder, CreateParams[] p_objParams)
        {
            // This throws rather than returning false, so a caller probing for batch support gets
            // an exception.
            throw new NotSupportedException();
        }

        public bool AddFolderItems(TORTEZA.SysMessagingItems.Folder p_objFolder, TORTEZA.SysMessagingItems.GenericMessageItem[] p_objItems)
        {
            // This overload, which takes already built message items, throws in the same way as
            // the CreateParams overload.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes one contact row. Items that are not ContactItem are skipped without an error, and
        /// the method then returns the current m_ContactAdded value. The free-space check runs
        /// first, so the drive-full event can fire before the row is written. Any exception is
        /// logged and makes this call return false.
        /// </summary>
        public bool AddItem(TORTEZA.SysMessagingItems.Folder p_objFolder, CreateParams p_objParams)
        {
            // Everything in the method, including the free-space check and the file creation, runs
            // inside this try, so no exception leaves AddItem. A null p_objParams fails on its
            // first member access, is logged and makes the call return false.
            try
            {
                // The check uses the folder path from the parameters, not m_DestinationFolderPath.
                CheckFreeSpaceIfFull(p_objParams.DestinationFolderPath);
                // The is test is false for null, so a null objGenericMsgItem is skipped in the
                // same way as any item that is not a contact.
                if (p_objParams.objGenericMsgItem is ContactItem)
                {
                    // The builders read the contact from this field rather than from a parameter,
                    // so it must be assigned before either builder is called.
                    this.m_Contact = p_objParams.objGenericMsgItem as ContactItem;
                    // The two layout branches are separate if statements, not an else-if. With
                    // both flags set, one contact would be written twice to the same file, once by
                    // each builder, under the header that CreateCSVFile picked.
                    if (this.m_Default)
                    {
                        // In the webmail layout the header file is created once, on the first
                        // contact, and every later contact is appended to it.
                        if (!this.m_CSVFileCreated)
                        {
                            // CreateCSVFile logs its own errors and returns normally, so the row
                            // builder below still runs even when no file was made.
                            // m_CSVFileCreated then stays false, and the next contact tries to
                            // create the file again.
                            CreateCSVFile();
                        }
                        CreateYahooCSV();
                    }
                    // This is the branch that runs with the flag values set in both constructors.
                    if (this.m_vCardExport)
                    {
                        // In the full layout the file and its header are created, with the
                        // destination folder where it is missing, on the first contact; every
                        // later contact is appended to it.
                        if (!this.m_CSVFileCreated)
                        {
                            // Directory.CreateDirectory does nothing when the folder already
                            // exists. With the parameterless constructor the path is null, so this
                            // call throws, the catch below logs the error and AddItem returns
                            // false.
                            Directory.CreateDirectory(this.m_DestinationFolderPath);
                            CreateCSVFile();
                        }
                        // Runs for every contact, the first included, and sets m_ContactAdded on
                        // its own.
                        CreateCSV();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reset so that a failure in this call is not reported as success left over from
                // an earlier contact.
                this.m_ContactAdded = false;
                // Only the exception message and the stack trace are logged; the item that failed
                // is not identified in the log.
                m_ObjLogger.Error("YahooCSVWriter->AddItem :: " + ex.Message);
                m_ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            // The builders set m_ContactAdded to true after a successful write and back to false
            // when their own errors, caught inside them, stop the write.
            return this.m_ContactAdded;
        }

        /// <summary>
        /// Builds one row in the webmail import layout and appends it to m_DestinationFilePath.
        /// Each non-empty text field is wrapped in double quotes, with any inner double quotes
        /// turned into spaces so the quoting stays balanced. Commas are kept inside the quotes. An
        /// empty field writes a bare comma so the column positions still line up with the header.
        /// </summary>
        private void CreateYahooCSV()
        {
            // Used only to label the log entries written by this method's catch block.
            string l_strMethodName = "CreateYahooCSV";
            try
            {
                // Each field text, empty or not, ends with exactly one separating comma outside
                // its quotes, which keeps the number of columns in every row fixed.
                string l_strContactLine = "";
                // Reused for every field. Each branch overwrites it before it is appended, except
                // in the two address blocks, where it is extended part by part.
                string l_strField = "";
                // FirstName, MiddleName, LastName and NickName fill the first four columns in that
                // order. For example, a FirstName of Ann and an empty MiddleName start the row
                // with Ann in quotes followed by two commas.
                if (!string.IsNullOrEmpty(this.m_Contact.FirstName))
                {
                    // Double quotes are replaced with spaces, not doubled. For example, the name
                    // Bob "Bobby" Lee is written as Bob  Bobby  Lee inside the quotes.
                    l_strField = "\"" + this.m_Contact.FirstName.Replace("\"", " ") + "\",";
                }
                else
                {
                    // An empty or null value writes only the comma, which leaves the First cell
                    // empty.
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.MiddleName))
                {
                    l_strField = "\"" + this.m_Contact.MiddleName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // IsNullOrEmpty does not treat whitespace as empty, so a LastName made only of
                // spaces is written as quoted spaces.
                if (!string.IsNullOrEmpty(this.m_Contact.LastName))
                {
                    l_strField = "\"" + this.m_Contact.LastName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.NickName))
                {
                    l_strField = "\"" + this.m_Contact.NickName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Email1Address goes into the Email column. Email2Address and Email3Address appear
                // later in the row, in the two alternate email columns.
                if (!string.IsNullOrEmpty(this.m_Contact.Email1Address))
                {
                    l_strField = "\"" + this.m_Contact.Email1Address.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                // The three extra commas leave Category, Distribution Lists and Messenger ID
                // empty.
                l_strContactLine = l_strContactLine + l_strField + ",,,";
                // HomeTelephoneNumber and BusinessTelephoneNumber fill the Home and Work columns,
                // in that order.
                if (!string.IsNullOrEmpty(this.m_Contact.HomeTelephoneNumber))
                {
                    l_strField = "\"" + this.m_Contact.HomeTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessTelephoneNumber))
                {
                    l_strField = "\"" + this.m_Contact.BusinessTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // PagerNumber fills Pager. The three fax numbers that follow share the single Fax
                // column.
                if (!string.IsNullOrEmpty(this.m_Contact.PagerNumber))
                {
                    l_strField = "\"" + this.m_Contact.PagerNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // The Fax column takes the first non-empty value of business fax, then home fax,
                // then other fax. For example, a contact with only OtherFaxNumber set still fills
                // the column.
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessFaxNumber))
                {
                    l_strField = "\"" + this.m_Contact.BusinessFaxNumber.Replace("\"", " ") + "\",";
                }
                else if (!string.IsNullOrEmpty(this.m_Contact.HomeFaxNumber))
                {
                    l_strField = "\"" + this.m_Contact.HomeFaxNumber.Replace("\"", " ") + "\",";
                }
                else if (!string.IsNullOrEmpty(this.m_Contact.OtherFaxNumber))
                {
                    l_strField = "\"" + this.m_Contact.OtherFaxNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Mobile and Other follow Fax, which matches the header order Fax, Mobile, Other.
                if (!string.IsNullOrEmpty(this.m_Contact.MobileTelephoneNumber))
                {
                    l_strField = "\"" + this.m_Contact.MobileTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.OtherTelephoneNumber))
                {
                    l_strField = "\"" + this.m_Contact.OtherTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Leaves the Yahoo Phone column empty, between Other and Primary.
                l_strContactLine += ",";
                // PrimaryTelephoneNumber goes into the Primary column, the column right after the
                // empty Yahoo Phone column.
                if (!string.IsNullOrEmpty(this.m_Contact.PrimaryTelephoneNumber))
                {
                    l_strField = "\"" + this.m_Contact.PrimaryTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Email2Address and Email3Address fill Alternate Email 1 and Alternate Email 2.
                if (!string.IsNullOrEmpty(this.m_Contact.Email2Address))
                {
                    l_strField = "\"" + this.m_Contact.Email2Address.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.Email3Address))
                {
                    l_strField = "\"" + this.m_Contact.Email3Address.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // WebPage fills Personal Website.
                if (!string.IsNullOrEmpty(this.m_Contact.WebPage))
                {
                    l_strField = "\"" + this.m_Contact.WebPage.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                // The extra comma leaves Business Website empty, because WebPage goes only into
                // Personal Website.
                l_strContactLine = l_strContactLine + l_strField + ",";
                // JobTitle goes into the header's Title column. The contact's own Title field is
                // not written in this layout.
                if (!string.IsNullOrEmpty(this.m_Contact.JobTitle))
                {
                    l_strField = "\"" + this.m_Contact.JobTitle.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // CompanyName fills the Company column.
                if (!string.IsNullOrEmpty(this.m_Contact.CompanyName))
                {
                    l_strField = "\"" + this.m_Contact.CompanyName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // The five work-address parts are collected in l_strField and added to the row
                // together, so each missing part still adds its own comma and the row keeps five
                // work columns.
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddress))
                {
                    // The first address part sets l_strField with =, which discards the previous
                    // field text, and the next four parts append with +=. For example, a work
                    // address with only the city Leeds gives one comma, then Leeds in quotes with
                    // its comma, then three more commas.
                    l_strField = "\"" + this.m_Contact.BusinessAddress.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddressCity))
                {
                    l_strField = l_strField + "\"" + this.m_Contact.BusinessAddressCity.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddressState))
                {
                    l_strField = l_strField + "\"" + this.m_Contact.BusinessAddressState.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddressPostalCode))
                {
                    l_strField = l_strField + "\"" + this.m_Contact.BusinessAddressPostalCode.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddressCountry))
                {
                    l_strField = l_strField + "\"" + this.m_Contact.BusinessAddressCountry.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField += ",";
                }
                l_strContactLine += l_strField;
                // The home address is built the same way as the work address, giving five columns
                // from HomeAddress through HomeAddressCountry.
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddress))
                {
                    // Starting again with = matters here: using += instead would carry the five
                    // work columns into the home block and shift every column after it.
                    l_strField = "\"" + this.m_Contact.HomeAddress.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddressCity))
                {
                    l_strField = l_strField + "\"" + this.m_Contact.HomeAddressCity.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddressState))
                {
                    l_strField = l_strField + "\"" + this.m_Contact.HomeAddressState.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddressPostalCode))
                {
                    l_strField = l_strField + "\"" + this.m_Contact.HomeAddressPostalCode.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddressCountry))
                {
                    l_strField = l_strField + "\"" + this.m_Contact.HomeAddressCountry.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField += ",";
                }
                l_strContactLine += l_strField;
                // A date equal to DateTime.MinValue is treated as unset and leaves the column
                // empty. A set date is written unquoted as month/day/year, for example 3/7/1985.
                if (!string.Equals(this.m_Contact.Birthday.ToString(), "1/1/0001 12:00:00 AM"))
                {
                    // Month and day are written without leading zeros, so 25 December 1990 becomes
                    // 12/25/1990. This fixed order does not follow the current culture.
                    l_strField = this.m_Contact.Birthday.Month.ToString() + "/";
                    l_strField = l_strField + this.m_Contact.Birthday.Day.ToString() + "/";
                    l_strField = l_strField + this.m_Contact.Birthday.Year.ToString() + ",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Anniversary uses the same unset test and the same month/day/year format as
                // Birthday, and fills the Anniversary column.
                if (!this.m_Contact.Anniversary.ToString().Equals("1/1/0001 12:00:00 AM"))
                {
                    l_strField = this.m_Contact.Anniversary.Month.ToString() + "/";
                    l_strField = l_strField + this.m_Contact.Anniversary.Day.ToString() + "/";
                    l_strField = l_strField + this.m_Contact.Anniversary.Year.ToString() + ",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // User1 to User4 fill the Custom 1 to Custom 4 columns in order.
                if (!string.IsNullOrEmpty(this.m_Contact.User1))
                {
                    l_strField = "\"" + this.m_Contact.User1.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.User2))
                {
                    l_strField = "\"" + this.m_Contact.User2.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.User3))
                {
                    l_strField = "\"" + this.m_Contact.User3.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.User4))
                {
                    l_strField = "\"" + this.m_Contact.User4.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Body fills the Comments column, the last column with data before the run of
                // empty messenger columns.
                if (!string.IsNullOrEmpty(this.m_Contact.Body))
                {
                    l_strField = "\"" + this.m_Contact.Body.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Sixteen commas leave the trailing columns empty: Messenger ID1 to ID9, then
                // Skype, IRC, ICQ, Google, MSN, AIM and QQ IDs.
                l_strContactLine += ",,,,,,,,,,,,,,,,";
                // The file is opened in append mode with UTF-8 for each row and closed right away,
                // so each row is on disk when this returns.
                using (StreamWriter streamWriter = new StreamWriter(this.m_DestinationFilePath, true, Encoding.UTF8))
                {
                    // WriteLine adds the platform line terminator, so each contact takes one line
                    // unless a value itself holds line breaks.
                    streamWriter.WriteLine(l_strContactLine);
                }
                // Set only after the row is written. An exception clears it, and the error is
                // logged rather than passed up to AddItem.
                this.m_ContactAdded = true;
            }
            catch (Exception ex)
            {
                // Errors caught here do not reach AddItem's catch block, so AddItem returns this
                // false value directly.
                this.m_ContactAdded = false;
                m_ObjLogger.Error("YahooCSVWriter->" + l_strMethodName + " :: " + ex.Message);
                m_ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds one row in the full column layout and appends it to m_DestinationFilePath. Fields
        /// are quoted, with inner double quotes turned into spaces. Commas inside values are not
        /// kept: in names, titles and addresses they become "/", and in most other fields they are
        /// removed. These replacements are written back into the ContactItem itself, so the
        /// caller's contact is changed after export.
        /// </summary>
        private void CreateCSV()
        {
            // Label for this method's log entries.
            string l_strMethodName = "CreateCSV";
            try
            {
                // Holds the finished text of a multi-value column before it is copied into
                // l_strField.
                string l_strListField = "";
                string l_strContactLine = "";
                // Index 0, a comma, is the character that is replaced or removed in most fields.
                // Index 1, a line feed, is used only for Body.
                string[] l_arrSeparators = new string[]
                {
                ",",
                "\n"
                };
                // An empty OutlookVersion leaves the Version column empty, as every other column.
                string l_strField = ",";
                if (!string.IsNullOrEmpty(this.m_Contact.OutlookVersion))
                {
                    // OutlookVersion is quoted, but commas inside it are left as they are, unlike
                    // the fields after it.
                    l_strField = "\"" + this.m_Contact.OutlookVersion.Replace("\"", " ") + "\",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.Title))
                {
                    l_strField = null;
                    if (this.m_Contact.Title.Contains(l_arrSeparators[0]))
                    {
                        // Commas in name and address parts become "/" rather than being dropped,
                        // so parts that were listed with commas stay readable. For example,
                        // "Smith, Jr" becomes "Smith/ Jr".
                        this.m_Contact.Title = this.m_Contact.Title.Replace(l_arrSeparators[0], "/");
                    }
                    l_strField = "\"" + this.m_Contact.Title.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // FirstName, MiddleName, LastName and Suffix follow the same slash rule as Title.
                if (!string.IsNullOrEmpty(this.m_Contact.FirstName))
                {
                    l_strField = null;
                    if (this.m_Contact.FirstName.Contains(l_arrSeparators[0]))
                    {
                        // The replaced value is stored back in the contact. A second export of the
                        // same contact object therefore produces the same text, but the original
                        // commas are gone from the object.
                        this.m_Contact.FirstName = this.m_Contact.FirstName.Replace(l_arrSeparators[0], "/");
                    }
                    l_strField = "\"" + this.m_Contact.FirstName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.MiddleName))
                {
                    l_strField = null;
                    if (this.m_Contact.MiddleName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.MiddleName = this.m_Contact.MiddleName.Replace(l_arrSeparators[0], "/");
                    }
                    l_strField = "\"" + this.m_Contact.MiddleName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.LastName))
                {
                    l_strField = null;
                    if (this.m_Contact.LastName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.LastName = this.m_Contact.LastName.Replace(l_arrSeparators[0], "/");
                    }
                    l_strField = "\"" + this.m_Contact.LastName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.Suffix))
                {
                    l_strField = null;
                    if (this.m_Contact.Suffix.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.Suffix = this.m_Contact.Suffix.Replace(l_arrSeparators[0], "/");
                    }
                    l_strField = "\"" + this.m_Contact.Suffix.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.FullName))
                {
                    l_strField = null;
                    if (this.m_Contact.FullName.Contains(l_arrSeparators[0]))
                    {
                        // From FullName onward, commas are removed instead of replaced.
                        this.m_Contact.FullName = this.m_Contact.FullName.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.FullName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.NickName))
                {
                    l_strField = null;
                    if (this.m_Contact.NickName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.NickName = this.m_Contact.NickName.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.NickName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.JobTitle))
                {
                    l_strField = null;
                    if (this.m_Contact.Title != null && this.m_Contact.Title.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.JobTitle = this.m_Contact.JobTitle.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.JobTitle.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // XKIND and XMEMBER fill the Kind and Member columns, and UID follows them.
                if (!string.IsNullOrEmpty(this.m_Contact.XKIND))
                {
                    l_strField = null;
                    if (this.m_Contact.XKIND.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XKIND = this.m_Contact.XKIND.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XKIND.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.XMEMBER))
                {
                    l_strField = null;
                    if (this.m_Contact.XMEMBER.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XMEMBER = this.m_Contact.XMEMBER.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XMEMBER.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // A UID that contains commas is written without them, and the contact's UID
                // property is changed to match what was written.
                if (!string.IsNullOrEmpty(this.m_Contact.UID))
                {
                    l_strField = null;
                    if (this.m_Contact.UID.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.UID = this.m_Contact.UID.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.UID.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // YomiFirstName and YomiLastName fill the PHONETIC-FIRST-NAME and
                // PHONETIC-LAST-NAME columns.
                if (!string.IsNullOrEmpty(this.m_Contact.YomiFirstName))
                {
                    l_strField = null;
                    if (this.m_Contact.YomiFirstName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.YomiFirstName = this.m_Contact.YomiFirstName.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.YomiFirstName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.YomiLastName))
                {
                    l_strField = null;
                    if (this.m_Contact.YomiLastName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.YomiLastName = this.m_Contact.YomiLastName.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.YomiLastName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Fax1OriginalDisplayName fills the fifteenth column, headed PHONETIC-ORG.
                if (!string.IsNullOrEmpty(this.m_Contact.Fax1OriginalDisplayName))
                {
                    l_strField = null;
                    if (this.m_Contact.Fax1OriginalDisplayName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.Fax1OriginalDisplayName = this.m_Contact.Fax1OriginalDisplayName.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.Fax1OriginalDisplayName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // The four XSKYPE_ fields, Language and XTimeZone fill the SKYPE-USERNAME to
                // SKYPE-PROFILE run, with Language under SKYPE-LANGUAGE and XTimeZone under TZ.
                if (!string.IsNullOrEmpty(this.m_Contact.XSKYPE_USERNAME))
                {
                    l_strField = null;
                    if (this.m_Contact.XSKYPE_USERNAME.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XSKYPE_USERNAME = this.m_Contact.XSKYPE_USERNAME.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XSKYPE_USERNAME.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.XSKYPE_SEX))
                {
                    l_strField = null;
                    if (this.m_Contact.XSKYPE_SEX.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XSKYPE_SEX = this.m_Contact.XSKYPE_SEX.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XSKYPE_SEX.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.Language))
                {
                    l_strField = null;
                    if (this.m_Contact.Language.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.Language = this.m_Contact.Language.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.Language.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.XSKYPE_COUNTRY))
                {
                    l_strField = null;
                    if (this.m_Contact.XSKYPE_COUNTRY.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XSKYPE_COUNTRY = this.m_Contact.XSKYPE_COUNTRY.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XSKYPE_COUNTRY.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.XTimeZone))
                {
                    l_strField = null;
                    if (this.m_Contact.XTimeZone.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XTimeZone = this.m_Contact.XTimeZone.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XTimeZone.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.XSKYPE_PROFILE))
                {
                    l_strField = null;
                    if (this.m_Contact.XSKYPE_PROFILE.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XSKYPE_PROFILE = this.m_Contact.XSKYPE_PROFILE.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XSKYPE_PROFILE.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // AssistantName, YomiCompanyName, ManagerName and Spouse fill the Assistant's
                // Name, Company, Manager's Name and SPOUSEName columns, in that order.
                if (!string.IsNullOrEmpty(this.m_Contact.AssistantName))
                {
                    l_strField = null;
                    if (this.m_Contact.AssistantName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.AssistantName = this.m_Contact.AssistantName.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.AssistantName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.YomiCompanyName))
                {
                    l_strField = null;
                    if (this.m_Contact.YomiCompanyName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.YomiCompanyName = this.m_Contact.YomiCompanyName.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.YomiCompanyName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.ManagerName))
                {
                    l_strField = null;
                    if (this.m_Contact.ManagerName.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.ManagerName = this.m_Contact.ManagerName.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.ManagerName.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.Spouse))
                {
                    l_strField = null;
                    if (this.m_Contact.Spouse.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.Spouse = this.m_Contact.Spouse.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.Spouse.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // The phone run starts here: Home Phone, Business Phone, Pager, Business Fax, Home
                // Fax, Mobile Phone and ISDN, then XIPhone and XMainPhone under IPhoneNumber and
                // MainNumber. Commas are removed from phone numbers, so 555,1234 becomes 5551234.
                if (!string.IsNullOrEmpty(this.m_Contact.HomeTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.HomeTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.HomeTelephoneNumber = this.m_Contact.HomeTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.HomeTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.BusinessTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.BusinessTelephoneNumber = this.m_Contact.BusinessTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.BusinessTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.PagerNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.PagerNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.PagerNumber = this.m_Contact.PagerNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.PagerNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessFaxNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.BusinessFaxNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.BusinessFaxNumber = this.m_Contact.BusinessFaxNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.BusinessFaxNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.HomeFaxNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.HomeFaxNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.HomeFaxNumber = this.m_Contact.HomeFaxNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.HomeFaxNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.MobileTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.MobileTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.MobileTelephoneNumber = this.m_Contact.MobileTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.MobileTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.ISDNNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.ISDNNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.ISDNNumber = this.m_Contact.ISDNNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.ISDNNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.XIPhone))
                {
                    l_strField = null;
                    if (this.m_Contact.XIPhone.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XIPhone = this.m_Contact.XIPhone.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XIPhone.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.XMainPhone))
                {
                    l_strField = null;
                    if (this.m_Contact.XMainPhone.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XMainPhone = this.m_Contact.XMainPhone.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XMainPhone.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Assistant's Phone, Callback, Car Phone, Company Main Phone, Radio Phone and
                // TTY/TDD Phone follow, one field each.
                if (!string.IsNullOrEmpty(this.m_Contact.AssistantTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.AssistantTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.AssistantTelephoneNumber = this.m_Contact.AssistantTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.AssistantTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.CallbackTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.CallbackTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.CallbackTelephoneNumber = this.m_Contact.CallbackTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.CallbackTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.CarTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.CarTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.CarTelephoneNumber = this.m_Contact.CarTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.CarTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.CompanyMainTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.CompanyMainTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.CompanyMainTelephoneNumber = this.m_Contact.CompanyMainTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.CompanyMainTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.RadioTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.RadioTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.RadioTelephoneNumber = this.m_Contact.RadioTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.RadioTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.TTYTDDTelephoneNumber))
                {
                    l_strField = null;
                    if (this.m_Contact.TTYTDDTelephoneNumber.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.TTYTDDTelephoneNumber = this.m_Contact.TTYTDDTelephoneNumber.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.TTYTDDTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Multi-value lists are written into a single column, with each entry followed by
                // ";".
                if (this.m_Contact.ContactList != null && this.m_Contact.ContactList.Count != 0)
                {
                    // ContactList fills the column headed Other Phone. An empty or null list
                    // writes a bare comma. Otherwise each entry is prefixed with a double quote
                    // and followed by a semicolon. For example, entries 111 and 222 build a quote,
                    // 111;, a quote and 222; which the replace and Trim below turn into 111; 222;
                    // before it is wrapped in quotes.
                    l_strField = null;
                    for (int i = 0; i < this.m_Contact.ContactList.Count; i++)
                    {
                        l_strField = l_strField + "\"" + this.m_Contact.ContactList[i].ToString() + ";";
                    }
                    // Trim removes the space left by the first entry's prefix quote, and any
                    // whitespace at either end of the joined text.
                    l_strListField = "\"" + l_strField.Replace("\"", " ").Trim() + "\",";
                    l_strField = null;
                    l_strField = l_strListField;
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Primary Phone is written after the list column. Only its double quotes are
                // changed.
                if (!string.IsNullOrEmpty(this.m_Contact.PrimaryTelephoneNumber))
                {
                    l_strField = null;
                    l_strField = "\"" + this.m_Contact.PrimaryTelephoneNumber.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (this.m_Contact.EmailList != null && this.m_Contact.EmailList.Count != 0)
                {
                    // EmailList fills the EmailAddress column and is joined in the same way as
                    // ContactList. A null entry adds only its prefix quote and a semicolon, which
                    // end up as a space and a lone semicolon in the joined text.
                    l_strField = null;
                    for (int i = 0; i < this.m_Contact.EmailList.Count; i++)
                    {
                        l_strField = l_strField + "\"" + ((this.m_Contact.EmailList[i] != null) ? this.m_Contact.EmailList[i].ToString() : null) + ";";
                    }
                    l_strListField = "\"" + l_strField.Replace("\"", " ").Trim() + "\",";
                    l_strField = null;
                    l_strField = l_strListField;
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (this.m_Contact.URLList != null && this.m_Contact.URLList.Count != 0)
                {
                    // URLList fills the Web Page column, joined in the same way.
                    l_strField = null;
                    for (int i = 0; i < this.m_Contact.URLList.Count; i++)
                    {
                        l_strField = l_strField + "\"" + this.m_Contact.URLList[i].ToString() + ";";
                    }
                    l_strListField = "\"" + l_strField.Replace("\"", " ").Trim() + "\",";
                    l_strField = null;
                    l_strField = l_strListField;
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddress))
                {
                    // Each of the three addresses is written whole in one column, with commas
                    // turned into slashes as in the name fields, so 1 Main St, Leeds becomes 1
                    // Main St/ Leeds.
                    l_strField = null;
                    if (this.m_Contact.BusinessAddress.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.BusinessAddress = this.m_Contact.BusinessAddress.Replace(l_arrSeparators[0], "/");
                    }
                    l_strField = "\"" + this.m_Contact.BusinessAddress.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddress))
                {
                    l_strField = null;
                    if (this.m_Contact.HomeAddress.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.HomeAddress = this.m_Contact.HomeAddress.Replace(l_arrSeparators[0], "/");
                    }
                    l_strField = "\"" + this.m_Contact.HomeAddress.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // OtherAddress fills Other Address, the last of the three address columns.
                if (!string.IsNullOrEmpty(this.m_Contact.OtherAddress))
                {
                    l_strField = null;
                    if (this.m_Contact.OtherAddress.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.OtherAddress = this.m_Contact.OtherAddress.Replace(l_arrSeparators[0], "/");
                    }
                    l_strField = "\"" + this.m_Contact.OtherAddress.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // object.Equals boxes both dates and compares their values, so only an exact
                // DateTime.MinValue counts as unset. Set dates are written unquoted as
                // month/day/year.
                if (!object.Equals(this.m_Contact.Birthday, DateTime.MinValue))
                {
                    // Birthday fills the Birthday column. A date such as 25 December 1990 is
                    // written as 12/25/1990, without leading zeros.
                    l_strField = null;
                    l_strField = this.m_Contact.Birthday.Month.ToString() + "/";
                    l_strField = l_strField + this.m_Contact.Birthday.Day.ToString() + "/";
                    l_strField = l_strField + this.m_Contact.Birthday.Year.ToString() + ",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Anniversary uses the same unset test and the same format as Birthday.
                if (!object.Equals(this.m_Contact.Anniversary, DateTime.MinValue))
                {
                    l_strField = null;
                    l_strField = this.m_Contact.Anniversary.Month.ToString() + "/";
                    l_strField = l_strField + this.m_Contact.Anniversary.Day.ToString() + "/";
                    l_strField = l_strField + this.m_Contact.Anniversary.Year.ToString() + ",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.Skype))
                {
                    // Skype, Yahoo, ICQ, GoogleTalk, MSN, AIM, QQ and JabberID fill X-SKYPE to
                    // X-JABBER in that order, each with commas removed.
                    l_strField = null;
                    if (this.m_Contact.Skype.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.Skype = this.m_Contact.Skype.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.Skype.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.Yahoo))
                {
                    l_strField = null;
                    if (this.m_Contact.Yahoo.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.Yahoo = this.m_Contact.Yahoo.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.Yahoo.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.ICQ))
                {
                    l_strField = null;
                    if (this.m_Contact.ICQ.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.ICQ = this.m_Contact.ICQ.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.ICQ.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.GoogleTalk))
                {
                    l_strField = null;
                    if (this.m_Contact.GoogleTalk.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.GoogleTalk = this.m_Contact.GoogleTalk.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.GoogleTalk.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.MSN))
                {
                    l_strField = null;
                    if (this.m_Contact.MSN.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.MSN = this.m_Contact.MSN.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.MSN.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.AIM))
                {
                    l_strField = null;
                    if (this.m_Contact.AIM.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.AIM = this.m_Contact.AIM.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.AIM.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.QQ))
                {
                    l_strField = null;
                    if (this.m_Contact.QQ.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.QQ = this.m_Contact.QQ.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.QQ.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.JabberID))
                {
                    l_strField = null;
                    if (this.m_Contact.JabberID.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.JabberID = this.m_Contact.JabberID.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.JabberID.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.FaceBook))
                {
                    // FaceBook and GaduGadu fill the FaceBook ID and GaduGadu ID columns.
                    l_strField = null;
                    if (this.m_Contact.FaceBook.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.FaceBook = this.m_Contact.FaceBook.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.FaceBook.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.GaduGadu))
                {
                    l_strField = null;
                    if (this.m_Contact.GaduGadu.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.GaduGadu = this.m_Contact.GaduGadu.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.GaduGadu.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.Body))
                {
                    l_strField = null;
                    // Body is the only field that has line feeds replaced. A "\n" inside the notes
                    // would otherwise split the record across lines. Commas are removed first,
                    // then each "\n" becomes a space.
                    if (this.m_Contact.Body.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.Body = this.m_Contact.Body.Replace(l_arrSeparators[0], "");
                    }
                    if (this.m_Contact.Body.Contains(l_arrSeparators[1]))
                    {
                        this.m_Contact.Body = this.m_Contact.Body.Replace(l_arrSeparators[1], " ");
                    }
                    // For example, a Body of Hi, Ann then a line feed then Bye is written as Hi
                    // Ann Bye inside the quotes, and the contact's Body keeps that edited text.
                    l_strField = "\"" + this.m_Contact.Body.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.InternetFreeBusyAddress))
                {
                    // InternetFreeBusyAddress fills the FBURL column.
                    l_strField = null;
                    if (this.m_Contact.InternetFreeBusyAddress.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.InternetFreeBusyAddress = this.m_Contact.InternetFreeBusyAddress.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.InternetFreeBusyAddress.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (this.m_Contact.XSOCIALPROFILE != null && this.m_Contact.XSOCIALPROFILE.Count != 0)
                {
                    // XSOCIALPROFILE is joined in the same way as EmailList, null entries
                    // included, but the joined text goes straight into l_strField without passing
                    // through l_strListField. The output format is the same.
                    l_strField = null;
                    for (int i = 0; i < this.m_Contact.XSOCIALPROFILE.Count; i++)
                    {
                        l_strField = l_strField + "\"" + ((this.m_Contact.XSOCIALPROFILE[i] != null) ? this.m_Contact.XSOCIALPROFILE[i].ToString() : null) + ";";
                    }
                    l_strField = "\"" + l_strField.Replace("\"", " ").Trim() + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.XPRODID))
                {
                    // XPRODID and PHOTOURL fill PRODID and Photo Url. The image data itself goes
                    // into the Photo column in the next block.
                    l_strField = null;
                    if (this.m_Contact.XPRODID.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.XPRODID = this.m_Contact.XPRODID.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.XPRODID.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                if (!string.IsNullOrEmpty(this.m_Contact.PHOTOURL))
                {
                    l_strField = null;
                    if (this.m_Contact.PHOTOURL.Contains(l_arrSeparators[0]))
                    {
                        this.m_Contact.PHOTOURL = this.m_Contact.PHOTOURL.Replace(l_arrSeparators[0], "");
                    }
                    l_strField = "\"" + this.m_Contact.PHOTOURL.Replace("\"", " ") + "\",";
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // Of all attachments, only one marked as a contact photo is used, and if several
                // are marked, the last one wins. It is written as Base64 text. An attachment that
                // throws while being read is skipped, and the loop goes on to the next one.
                if (this.m_Contact.Attachments != null && this.m_Contact.Attachments.Count > 0)
                {
                    l_strField = null;
                    // The loop walks Attachments by index, and each element is cast to Attachment
                    // inside the try.
                    int l_nAttachmentIndex = 0;
                    while (l_nAttachmentIndex < this.m_Contact.Attachments.Count)
                    {
                        try
                        {
                            // The cast throws for an element that is not an Attachment, and the
                            // empty catch treats that like any other read error.
                            Attachment attachment = (Attachment)this.m_Contact.Attachments[l_nAttachmentIndex];
                            // AttachmentContactPhoto is the only property used to pick the photo;
                            // the attachment's other properties are not checked.
                            if (attachment.AttachmentContactPhoto)
                            {
                                l_strField = "";
                                // Base64 text contains no commas or double quotes. It takes about
                                // four characters for every three bytes, so a 30000-byte photo
                                // adds about 40000 characters to the row.
                                l_strField = Convert.ToBase64String(attachment.AsArray);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The index advances whether or not the read threw, so one bad attachment
                        // does not stop the loop.
                        l_nAttachmentIndex++;
                    }
                    // If no attachment was a contact photo, l_strField is still null and the Photo
                    // column is left empty.
                    if (l_strField == null)
                    {
                        // When attachments exist but none is marked as a contact photo, the Photo
                        // cell is empty, just as when there are no attachments.
                        l_strField = ",";
                    }
                    else
                    {
                        if (l_strField.Contains(l_arrSeparators[0]))
                        {
                            l_strField = "\"" + l_strField.Replace(l_arrSeparators[0], "");
                        }
                        l_strField = "\"" + l_strField.Replace("\"", " ").Trim() + "\",";
                    }
                }
                else
                {
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // XREV is quoted and written with DateTime.ToString, so its text follows the
                // current culture, unlike the month/day/year format used for Birthday and
                // Anniversary.
                if (!object.Equals(this.m_Contact.XREV, DateTime.MinValue))
                {
                    l_strField = null;
                    // For example, under a US English culture a revision time prints in a form
                    // such as 3/7/1985 2:05:00 PM, including the time of day.
                    l_strField = "\"" + this.m_Contact.XREV.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    // An unset XREV leaves REV, the last column, empty.
                    l_strField = ",";
                }
                l_strContactLine += l_strField;
                // The row is appended the same way as in CreateYahooCSV. The success flag is set
                // only after the write and cleared on an error, which is logged without being
                // rethrown.
                using (StreamWriter streamWriter = new StreamWriter(this.m_DestinationFilePath, true, Encoding.UTF8))
                {
                    streamWriter.WriteLine(l_strContactLine);
                }
                this.m_ContactAdded = true;
            }
            catch (Exception ex)
            {
                // An exception partway through leaves the contact with whatever comma edits were
                // already applied to its earlier fields, while no row is written for it.
                this.m_ContactAdded = false;
                m_ObjLogger.Error("YahooCSVWriter->" + l_strMethodName + " :: " + ex.Message);
                m_ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Raises OnExportDriveFull when the drive holding p_path has 10000 bytes or less of free
        /// space available to the current user. It only raises the event and does not stop the
        /// export. Any error in resolving the path or drive is swallowed, so a bad path raises
        /// nothing.
        /// </summary>
        public void CheckFreeSpaceIfFull(string p_path)
        {
            try
            {
                // The drive is found from the root of the path's parent directory, so p_path can
                // name a file or folder that does not exist yet.
                FileInfo fileInfo = new FileInfo(p_path);
                // A null or empty path makes the FileInfo constructor throw. The exception is
                // caught below, so no event fires.
                DriveInfo driveInfo = new DriveInfo(fileInfo.Directory.Root.FullName);
                long availableFreeSpace = driveInfo.AvailableFreeSpace;
                // The threshold is 10000 bytes, about 10 KB. A drive with 10000 bytes free counts
                // as full, and one with 10001 does not.
                if (availableFreeSpace <= 10000L)
                {
                    // The check runs at the start of every AddItem call, contact or not, so while
                    // space stays low the event fires once per call.
                    this.RaiseOnExportDriveFull();
                }
            }
            catch (Exception)
            {
            }
        }

        public Guid GetWriterID()
        {
            // Returns the same value on every call to one instance, and a different value for each
            // new instance.
            return this.m_guid;
        }

        /// <summary>
        /// Raises the drive-full event with no arguments. Nothing happens if no handler is
        /// attached.
        /// </summary>
        public void RaiseOnExportDriveFull()
        {
            // Handlers run synchronously, in the order they subscribed, before AddItem goes on to
            // write the row.
            if (this.OnExportDriveFull != null)
            {
                this.OnExportDriveFull();
            }
        }

        /// <summary>
        /// Passes p_Info to the failure handlers, if any are attached.
        /// </summary>
        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (this.OnExportFailure != null)
            {
                // p_Info is passed on without any check, so a null value reaches the handlers as
                // null.
                this.OnExportFailure(p_Info);
            }
        }

        /// <summary>
        /// Passes p_Info to the success handlers, if any are attached.
        /// </summary>
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (this.OnExportSuccess != null)
            {
                // Handlers receive p_Info exactly as it was given.
                this.OnExportSuccess(p_Info);
            }
        }

        /// <summary>
        /// Each row write opens and closes the file itself, so there is nothing to release here.
        /// </summary>
        public void Release()
        {
        }

        /// <summary>
        /// Picks the output path, writes the header line and marks the file as created. AddItem
        /// calls it only while m_CSVFileCreated is false, and a failure is logged and leaves that
        /// flag false.
        /// </summary>
        private void CreateCSVFile()
        {
            try
            {
                // The base name is fixed, so every export into the same folder draws on the same
                // series of names.
                string l_strFileName = "YahooContacts";
                string l_strExtension = ".csv";
                // If neither layout flag is set, the header stays null, and WriteLine then writes
                // only a line terminator as the first line.
                string l_strHeader = null;
                // m_vCardExport is tested after m_Default, so if both flags are set the full
                // column header replaces the webmail one.
                if (this.m_Default)
                {
                    // The order of these column names must match the order in which CreateYahooCSV
                    // builds each row. Several of these columns are filled with empty cells by
                    // fixed runs of commas there.
                    l_strHeader = "First,Middle,Last,Nickname,Email,Category,Distribution Lists,Messenger ID,Home,Work,Pager,Fax,Mobile,Other,Yahoo Phone,Primary,Alternate Email 1,Alternate Email 2,Personal Website,Business Website,Title,Company,Work Address,Work City,Work State,Work ZIP,Work Country,Home Address,Home City,Home State,\tHome ZIP,Home Country,Birthday,Anniversary,Custom 1,Custom 2,Custom 3,Custom 4,Comments,Messenger ID1,Messenger ID2,Messenger ID3,\tMessenger ID4,Messenger ID5,Messenger ID6,Messenger ID7,Messenger ID8,Messenger ID9,Skype ID,IRC ID,ICQ ID,Google ID,MSN ID,AIM ID,QQ ID";
                }
                if (this.m_vCardExport)
                {
                    // The order of these column names must match the order in which CreateCSV
                    // appends its fields. Adding or moving a column here means changing the
                    // builder in the same place.
                    l_strHeader = "Version,Title,First Name,Middle Name,Last Name,Suffix,Full Name,Nickname,Job Title,Kind,Member,UID,PHONETIC-FIRST-NAME,PHONETIC-LAST-NAME,PHONETIC-ORG,SKYPE-USERNAME,SKYPE-SEX,SKYPE-LANGUAGE,SKYPE-COUNTRY,TZ,SKYPE-PROFILE,Assistant's Name,Company,Manager's Name,SPOUSEName,Home Phone,Business Phone,Pager,Business Fax,Home Fax,Mobile Phone,ISDN,IPhoneNumber,MainNumber,Assistant's Phone,Callback,Car Phone,Company Main Phone,Radio Phone,TTY/TDD Phone,Other Phone,Primary Phone,EmailAddress,Web Page,Business Address,Home Address,Other Address,Birthday,Anniversary,X-SKYPE,X-YAHOO,X-ICQ,X-GTALK,X-MSN,X-AIM,X-QQ,X-JABBER,FaceBook ID, GaduGadu ID,Notes,FBURL,SOCIALPROFILE,PRODID,Photo Url,Photo,REV";
                }
                // The first export in a folder is named YahooContacts.csv. Later exports get the
                // first free numbered name, so an earlier export is never overwritten.
                string l_strFilePath = this.m_DestinationFolderPath + "\\" + l_strFileName + l_strExtension;
                if (File.Exists(l_strFilePath))
                {
                    // Probe YahooContacts(1).csv, (2) and so on until a name is not on disk. l_nFileNumber
                    // is incremented before each existence test, so after the loop it is one past
                    // the free name, and the decrement below steps back to it. For example, if
                    // YahooContacts.csv and (1) exist but (2) does not, the loop exits with l_nFileNumber =
                    // 3 and the file becomes YahooContacts(2).csv.
                    int l_nFileNumber = 1;
                    for (; ; )
                    {
                        // Numbering starts at (1); the name without a number counts as the first
                        // file.
                        string l_strNumberedFilePath = this.m_DestinationFolderPath + "\\" + l_strFileName + "(" + l_nFileNumber.ToString() + ")" + l_strExtension;
                        l_nFileNumber++;
                        if (!File.Exists(l_strNumberedFilePath))
                        {
                            break;
                        }
                    }
                    l_nFileNumber--;
                    l_strFilePath = this.m_DestinationFolderPath + "\\" + l_strFileName + "(" + l_nFileNumber.ToString() + ")" + l_strExtension;
                }
                // Later CreateYahooCSV and CreateCSV calls append to this path, so it must be set
                // before any row is written.
                this.m_DestinationFilePath = l_strFilePath;
                // append is false here, so this writes the header as the first line of a new file,
                // or of a truncated one if a file appears at this name after the check.
                using (StreamWriter streamWriter = new StreamWriter(l_strFilePath, false, Encoding.UTF8))
                {
                    // Encoding.UTF8 makes StreamWriter write a byte order mark before the header
                    // in the new file. The later appends open the file at the end of its existing
                    // content, so they write no second mark.
                    streamWriter.WriteLine(l_strHeader);
                }
                // Set only after the header write succeeds. On failure the exception is logged,
                // the flag stays false and m_DestinationFilePath keeps the chosen name.
                this.m_CSVFileCreated = true;
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so AddItem goes on to call the row builder after a failure
                // here.
                m_ObjLogger.Error("YahooCSVWriter->CreateCSVFile :: " + ex.Message);
                m_ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The writer only stores this flag for the caller. The free-space check above does not
        /// read it.
        /// </summary>
        public bool DiskFullContinue
        {
            get
            {
                return this.m_blDiskFullContinue;
            }
            set
            {
                this.m_blDiskFullContinue = value;
            }
        }

        /// <summary>
        /// Every export writes to one file named when it is created, so file-name change notices
        /// are not supported.
        /// </summary>
        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            // Throws on every call, whatever p_objEptFileInfo holds.
            throw new NotSupportedException();
        }

        public event ExportFileNameChanged onExportFileNameChanged;
    }
}
