using System;
using System.IO;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using log4net;

namespace TORTEZA.YahooCSVWriter
{
    internal class YahooCSVWriter : IWriter
    {
        Guid m_guid;

        string m_DestinationFolderPath;

        string m_DestinationFilePath;

        internal static ILog m_ObjLogger;

        private bool m_CSVFileCreated;

        private bool m_ContactAdded;

        private ContactItem m_Contact;

        private bool m_Default;

        private bool m_vCardExport;

        internal bool m_blDiskFullContinue;

        /// <summary>
        /// The writer defaults to the full column layout, with m_vCardExport true and m_Default
        /// false. No destination folder is set, so the folder-existence check in AddItem has no
        /// path to test until one is supplied.
        /// </summary>
        public YahooCSVWriter()
        {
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

        public event ExportDriveFull OnExportDriveFull;

        public event ExportFailure OnExportFailure;

        public event ExportSuccess OnExportSuccess;

        /// <summary>
        /// Folders have no meaning in a flat CSV, so this accepts every folder without doing
        /// anything.
        /// </summary>
        public bool AddFolder(TORTEZA.SysMessagingItems.Folder p_objFolder)
        {
            return true;
        }

        /// <summary>
        /// Batch adding is not supported here. Contacts must be passed one at a time through
        /// AddItem.
        /// </summary>
        public bool AddFolderItems(TORTEZA.SysMessagingItems.Folder p_objFolder, CreateParams[] p_objParams)
        {
            throw new NotSupportedException();
        }

        public bool AddFolderItems(TORTEZA.SysMessagingItems.Folder p_objFolder, TORTEZA.SysMessagingItems.GenericMessageItem[] p_objItems)
        {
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
            try
            {
                // The check uses the folder path from the parameters, not m_DestinationFolderPath.
                CheckFreeSpaceIfFull(p_objParams.DestinationFolderPath);
                if (p_objParams.objGenericMsgItem is ContactItem)
                {
                    // The builders read the contact from this field rather than from a parameter,
                    // so it must be assigned before either builder is called.
                    this.m_Contact = p_objParams.objGenericMsgItem as ContactItem;
                    if (this.m_Default)
                    {
                        // In the webmail layout the header file is created once, on the first
                        // contact, and every later contact is appended to it.
                        if (!this.m_CSVFileCreated)
                        {
                            CreateCSVFile();
                        }
                        CreateYahooCSV();
                    }
                    if (this.m_vCardExport)
                    {
                        // In the full layout the file and its header are created, with the
                        // destination folder where it is missing, on the first contact; every
                        // later contact is appended to it.
                        if (!this.m_CSVFileCreated)
                        {
                            Directory.CreateDirectory(this.m_DestinationFolderPath);
                            CreateCSVFile();
                        }
                        CreateCSV();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reset so that a failure in this call is not reported as success left over from
                // an earlier contact.
                this.m_ContactAdded = false;
                m_ObjLogger.Error("YahooCSVWriter->AddItem :: " + ex.Message);
                m_ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            // The builders set m_ContactAdded to true after a successful write, and their own
            // errors are caught inside them. A write failure in a builder therefore does not reset
            // the flag.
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
            string text = "CreateYahooCSV";
            try
            {
                string text2 = "";
                string text3 = "";
                if (!string.IsNullOrEmpty(this.m_Contact.FirstName))
                {
                    text3 = "\"" + this.m_Contact.FirstName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.MiddleName))
                {
                    text3 = "\"" + this.m_Contact.MiddleName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.LastName))
                {
                    text3 = "\"" + this.m_Contact.LastName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.NickName))
                {
                    text3 = "\"" + this.m_Contact.NickName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.Email1Address))
                {
                    text3 = "\"" + this.m_Contact.Email1Address.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                // The three extra commas leave Category, Distribution Lists and Messenger ID
                // empty.
                text2 = text2 + text3 + ",,,";
                if (!string.IsNullOrEmpty(this.m_Contact.HomeTelephoneNumber))
                {
                    text3 = "\"" + this.m_Contact.HomeTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessTelephoneNumber))
                {
                    text3 = "\"" + this.m_Contact.BusinessTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.PagerNumber))
                {
                    text3 = "\"" + this.m_Contact.PagerNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                // The Fax column takes the first non-empty value of business fax, then home fax,
                // then other fax. For example, a contact with only OtherFaxNumber set still fills
                // the column.
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessFaxNumber))
                {
                    text3 = "\"" + this.m_Contact.BusinessFaxNumber.ToString().Replace("\"", " ") + "\",";
                }
                else if (!string.IsNullOrEmpty(this.m_Contact.HomeFaxNumber))
                {
                    text3 = "\"" + this.m_Contact.HomeFaxNumber.ToString().Replace("\"", " ") + "\",";
                }
                else if (!string.IsNullOrEmpty(this.m_Contact.OtherFaxNumber))
                {
                    text3 = "\"" + this.m_Contact.OtherFaxNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.MobileTelephoneNumber))
                {
                    text3 = "\"" + this.m_Contact.MobileTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.OtherTelephoneNumber))
                {
                    text3 = "\"" + this.m_Contact.OtherTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                // Leaves the Yahoo Phone column empty, between Other and Primary.
                text2 += ",";
                if (!string.IsNullOrEmpty(this.m_Contact.PrimaryTelephoneNumber))
                {
                    text3 = "\"" + this.m_Contact.PrimaryTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.Email2Address))
                {
                    text3 = "\"" + this.m_Contact.Email2Address.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.Email3Address))
                {
                    text3 = "\"" + this.m_Contact.Email3Address.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.WebPage))
                {
                    text3 = "\"" + this.m_Contact.WebPage.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                // The extra comma leaves Business Website empty, because WebPage goes only into
                // Personal Website.
                text2 = text2 + text3 + ",";
                if (!string.IsNullOrEmpty(this.m_Contact.JobTitle))
                {
                    text3 = "\"" + this.m_Contact.JobTitle.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.CompanyName))
                {
                    text3 = "\"" + this.m_Contact.CompanyName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                // The five work-address parts are collected in text3 and added to the row
                // together, so each missing part still adds its own comma and the row keeps five
                // work columns.
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddress))
                {
                    text3 = "\"" + this.m_Contact.BusinessAddress.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddressCity))
                {
                    text3 = text3 + "\"" + this.m_Contact.BusinessAddressCity.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddressState))
                {
                    text3 = text3 + "\"" + this.m_Contact.BusinessAddressState.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddressPostalCode))
                {
                    text3 = text3 + "\"" + this.m_Contact.BusinessAddressPostalCode.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddressCountry))
                {
                    text3 = text3 + "\"" + this.m_Contact.BusinessAddressCountry.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 += ",";
                }
                text2 += text3;
                // The home address is built the same way as the work address, giving five columns
                // from HomeAddress through HomeAddressCountry.
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddress))
                {
                    text3 = "\"" + this.m_Contact.HomeAddress.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddressCity))
                {
                    text3 = text3 + "\"" + this.m_Contact.HomeAddressCity.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddressState))
                {
                    text3 = text3 + "\"" + this.m_Contact.HomeAddressState.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddressPostalCode))
                {
                    text3 = text3 + "\"" + this.m_Contact.HomeAddressPostalCode.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 += ",";
                }
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddressCountry))
                {
                    text3 = text3 + "\"" + this.m_Contact.HomeAddressCountry.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 += ",";
                }
                text2 += text3;
                // A date equal to DateTime.MinValue is treated as unset and leaves the column
                // empty. A set date is written unquoted as month/day/year, for example 3/7/1985.
                DateTime birthday = this.m_Contact.Birthday;
                if (!string.Equals(this.m_Contact.Birthday.ToString(), "1/1/0001 12:00:00 AM"))
                {
                    text3 = this.m_Contact.Birthday.Month.ToString() + "/";
                    text3 = text3 + this.m_Contact.Birthday.Day.ToString() + "/";
                    text3 = text3 + this.m_Contact.Birthday.Year.ToString() + ",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                birthday = this.m_Contact.Anniversary;
                if (!this.m_Contact.Anniversary.ToString().Equals("1/1/0001 12:00:00 AM"))
                {
                    text3 = this.m_Contact.Anniversary.Month.ToString() + "/";
                    text3 = text3 + this.m_Contact.Anniversary.Day.ToString() + "/";
                    text3 = text3 + this.m_Contact.Anniversary.Year.ToString() + ",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.User1))
                {
                    text3 = "\"" + this.m_Contact.User1.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.User2))
                {
                    text3 = "\"" + this.m_Contact.User2.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.User3))
                {
                    text3 = "\"" + this.m_Contact.User3.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.User4))
                {
                    text3 = "\"" + this.m_Contact.User4.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                if (!string.IsNullOrEmpty(this.m_Contact.Body))
                {
                    text3 = "\"" + this.m_Contact.Body.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text3 = ",";
                }
                text2 += text3;
                // Sixteen commas leave the trailing columns empty: Messenger ID1 to ID9, then
                // Skype, IRC, ICQ, Google, MSN, AIM and QQ IDs.
                text2 += ",,,,,,,,,,,,,,,,";
                // The file is opened in append mode with UTF-8 for each row and closed right away,
                // so each row is on disk when this returns.
                using (StreamWriter streamWriter = new StreamWriter(this.m_DestinationFilePath, true, Encoding.UTF8))
                {
                    streamWriter.WriteLine(text2);
                }
                // Set only after the row is written. An exception skips it, and the error is
                // logged rather than passed up to AddItem.
                this.m_ContactAdded = true;
            }
            catch (Exception ex)
            {
                m_ObjLogger.Error("YahooCSVWriter->" + text + " :: " + ex.Message);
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
            string text = "CreateCSV";
            try
            {
                string text2 = "";
                string text3 = "";
                string[] array = new string[]
                {
                ",",
                "\n"
                };
                // An empty OutlookVersion leaves the Version column empty, as every other column.
                string text4 = ",";
                if (!string.IsNullOrEmpty(this.m_Contact.OutlookVersion))
                {
                    text4 = "\"" + this.m_Contact.OutlookVersion.ToString().Replace("\"", " ") + "\",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.Title))
                {
                    text4 = null;
                    if (this.m_Contact.Title.Contains(array[0]))
                    {
                        // Commas in name and address parts become "/" rather than being dropped,
                        // so parts that were listed with commas stay readable. For example,
                        // "Smith, Jr" becomes "Smith/ Jr".
                        this.m_Contact.Title = this.m_Contact.Title.Replace(array[0], "/");
                    }
                    text4 = "\"" + this.m_Contact.Title.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.FirstName))
                {
                    text4 = null;
                    if (this.m_Contact.FirstName.Contains(array[0]))
                    {
                        this.m_Contact.FirstName = this.m_Contact.FirstName.Replace(array[0], "/");
                    }
                    text4 = "\"" + this.m_Contact.FirstName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.MiddleName))
                {
                    text4 = null;
                    if (this.m_Contact.MiddleName.Contains(array[0]))
                    {
                        this.m_Contact.MiddleName = this.m_Contact.MiddleName.Replace(array[0], "/");
                    }
                    text4 = "\"" + this.m_Contact.MiddleName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.LastName))
                {
                    text4 = null;
                    if (this.m_Contact.LastName.Contains(array[0]))
                    {
                        this.m_Contact.LastName = this.m_Contact.LastName.Replace(array[0], "/");
                    }
                    text4 = "\"" + this.m_Contact.LastName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.Suffix))
                {
                    text4 = null;
                    if (this.m_Contact.Suffix.Contains(array[0]))
                    {
                        this.m_Contact.Suffix = this.m_Contact.Suffix.Replace(array[0], "/");
                    }
                    text4 = "\"" + this.m_Contact.Suffix.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.FullName))
                {
                    text4 = null;
                    if (this.m_Contact.FullName.Contains(array[0]))
                    {
                        // From FullName onward, commas are removed instead of replaced.
                        this.m_Contact.FullName = this.m_Contact.FullName.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.FullName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.NickName))
                {
                    text4 = null;
                    if (this.m_Contact.NickName.Contains(array[0]))
                    {
                        this.m_Contact.NickName = this.m_Contact.NickName.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.NickName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.JobTitle))
                {
                    text4 = null;
                    if (this.m_Contact.Title != null && this.m_Contact.Title.Contains(array[0]))
                    {
                        this.m_Contact.JobTitle = this.m_Contact.JobTitle.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.JobTitle.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XKIND))
                {
                    text4 = null;
                    if (this.m_Contact.XKIND.Contains(array[0]))
                    {
                        this.m_Contact.XKIND = this.m_Contact.XKIND.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XKIND.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XMEMBER))
                {
                    text4 = null;
                    if (this.m_Contact.XMEMBER.Contains(array[0]))
                    {
                        this.m_Contact.XMEMBER = this.m_Contact.XMEMBER.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XMEMBER.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.UID))
                {
                    text4 = null;
                    if (this.m_Contact.UID.Contains(array[0]))
                    {
                        this.m_Contact.UID = this.m_Contact.UID.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.UID.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.YomiFirstName))
                {
                    text4 = null;
                    if (this.m_Contact.YomiFirstName.Contains(array[0]))
                    {
                        this.m_Contact.YomiFirstName = this.m_Contact.YomiFirstName.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.YomiFirstName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.YomiLastName))
                {
                    text4 = null;
                    if (this.m_Contact.YomiLastName.Contains(array[0]))
                    {
                        this.m_Contact.YomiLastName = this.m_Contact.YomiLastName.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.YomiLastName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.Fax1OriginalDisplayName))
                {
                    text4 = null;
                    if (this.m_Contact.Fax1OriginalDisplayName.Contains(array[0]))
                    {
                        this.m_Contact.Fax1OriginalDisplayName = this.m_Contact.Fax1OriginalDisplayName.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.Fax1OriginalDisplayName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XSKYPE_USERNAME))
                {
                    text4 = null;
                    if (this.m_Contact.XSKYPE_USERNAME.Contains(array[0]))
                    {
                        this.m_Contact.XSKYPE_USERNAME = this.m_Contact.XSKYPE_USERNAME.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XSKYPE_USERNAME.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XSKYPE_SEX))
                {
                    text4 = null;
                    if (this.m_Contact.XSKYPE_SEX.Contains(array[0]))
                    {
                        this.m_Contact.XSKYPE_SEX = this.m_Contact.XSKYPE_SEX.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XSKYPE_SEX.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.Language))
                {
                    text4 = null;
                    if (this.m_Contact.Language.Contains(array[0]))
                    {
                        this.m_Contact.Language = this.m_Contact.Language.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.Language.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XSKYPE_COUNTRY))
                {
                    text4 = null;
                    if (this.m_Contact.XSKYPE_COUNTRY.Contains(array[0]))
                    {
                        this.m_Contact.XSKYPE_COUNTRY = this.m_Contact.XSKYPE_COUNTRY.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XSKYPE_COUNTRY.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XTimeZone))
                {
                    text4 = null;
                    if (this.m_Contact.XTimeZone.Contains(array[0]))
                    {
                        this.m_Contact.XTimeZone = this.m_Contact.XTimeZone.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XTimeZone.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XSKYPE_PROFILE))
                {
                    text4 = null;
                    if (this.m_Contact.XSKYPE_PROFILE.Contains(array[0]))
                    {
                        this.m_Contact.XSKYPE_PROFILE = this.m_Contact.XSKYPE_PROFILE.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XSKYPE_PROFILE.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.AssistantName))
                {
                    text4 = null;
                    if (this.m_Contact.AssistantName.Contains(array[0]))
                    {
                        this.m_Contact.AssistantName = this.m_Contact.AssistantName.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.AssistantName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.YomiCompanyName))
                {
                    text4 = null;
                    if (this.m_Contact.YomiCompanyName.Contains(array[0]))
                    {
                        this.m_Contact.YomiCompanyName = this.m_Contact.YomiCompanyName.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.YomiCompanyName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.ManagerName))
                {
                    text4 = null;
                    if (this.m_Contact.ManagerName.Contains(array[0]))
                    {
                        this.m_Contact.ManagerName = this.m_Contact.ManagerName.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.ManagerName.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.Spouse))
                {
                    text4 = null;
                    if (this.m_Contact.Spouse.Contains(array[0]))
                    {
                        this.m_Contact.Spouse = this.m_Contact.Spouse.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.Spouse.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.HomeTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.HomeTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.HomeTelephoneNumber = this.m_Contact.HomeTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.HomeTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.BusinessTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.BusinessTelephoneNumber = this.m_Contact.BusinessTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.BusinessTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.PagerNumber))
                {
                    text4 = null;
                    if (this.m_Contact.PagerNumber.Contains(array[0]))
                    {
                        this.m_Contact.PagerNumber = this.m_Contact.PagerNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.PagerNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessFaxNumber))
                {
                    text4 = null;
                    if (this.m_Contact.BusinessFaxNumber.Contains(array[0]))
                    {
                        this.m_Contact.BusinessFaxNumber = this.m_Contact.BusinessFaxNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.BusinessFaxNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.HomeFaxNumber))
                {
                    text4 = null;
                    if (this.m_Contact.HomeFaxNumber.Contains(array[0]))
                    {
                        this.m_Contact.HomeFaxNumber = this.m_Contact.HomeFaxNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.HomeFaxNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.MobileTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.MobileTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.MobileTelephoneNumber = this.m_Contact.MobileTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.MobileTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.ISDNNumber))
                {
                    text4 = null;
                    if (this.m_Contact.ISDNNumber.Contains(array[0]))
                    {
                        this.m_Contact.ISDNNumber = this.m_Contact.ISDNNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.ISDNNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XIPhone))
                {
                    text4 = null;
                    if (this.m_Contact.XIPhone.Contains(array[0]))
                    {
                        this.m_Contact.XIPhone = this.m_Contact.XIPhone.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XIPhone.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XMainPhone))
                {
                    text4 = null;
                    if (this.m_Contact.XMainPhone.Contains(array[0]))
                    {
                        this.m_Contact.XMainPhone = this.m_Contact.XMainPhone.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XMainPhone.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.AssistantTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.AssistantTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.AssistantTelephoneNumber = this.m_Contact.AssistantTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.AssistantTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.CallbackTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.CallbackTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.CallbackTelephoneNumber = this.m_Contact.CallbackTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.CallbackTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.CarTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.CarTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.CarTelephoneNumber = this.m_Contact.CarTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.CarTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.CompanyMainTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.CompanyMainTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.CompanyMainTelephoneNumber = this.m_Contact.CompanyMainTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.CompanyMainTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.RadioTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.RadioTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.RadioTelephoneNumber = this.m_Contact.RadioTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.RadioTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.TTYTDDTelephoneNumber))
                {
                    text4 = null;
                    if (this.m_Contact.TTYTDDTelephoneNumber.Contains(array[0]))
                    {
                        this.m_Contact.TTYTDDTelephoneNumber = this.m_Contact.TTYTDDTelephoneNumber.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.TTYTDDTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                // Multi-value lists are written into a single column, with each entry followed by
                // ";".
                if (this.m_Contact.ContactList != null && this.m_Contact.ContactList.Count != 0)
                {
                    text4 = null;
                    for (int i = 0; i < this.m_Contact.ContactList.Count; i++)
                    {
                        text4 = text4 + "\"" + this.m_Contact.ContactList[i].ToString() + ";";
                    }
                    text2 = "\"" + text4.ToString().Replace("\"", " ").Trim() + "\",";
                    text4 = null;
                    text4 = text2;
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.PrimaryTelephoneNumber))
                {
                    text4 = null;
                    text4 = "\"" + this.m_Contact.PrimaryTelephoneNumber.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (this.m_Contact.EmailList != null && this.m_Contact.EmailList.Count != 0)
                {
                    text4 = null;
                    for (int i = 0; i < this.m_Contact.EmailList.Count; i++)
                    {
                        text4 = text4 + "\"" + ((this.m_Contact.EmailList[i] != null) ? this.m_Contact.EmailList[i].ToString() : null) + ";";
                    }
                    text2 = "\"" + text4.ToString().Replace("\"", " ").Trim() + "\",";
                    text4 = null;
                    text4 = text2;
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (this.m_Contact.URLList != null && this.m_Contact.URLList.Count != 0)
                {
                    text4 = null;
                    for (int i = 0; i < this.m_Contact.URLList.Count; i++)
                    {
                        text4 = text4 + "\"" + this.m_Contact.URLList[i].ToString() + ";";
                    }
                    text2 = "\"" + text4.ToString().Replace("\"", " ").Trim() + "\",";
                    text4 = null;
                    text4 = text2;
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.BusinessAddress))
                {
                    text4 = null;
                    if (this.m_Contact.BusinessAddress.Contains(array[0]))
                    {
                        this.m_Contact.BusinessAddress = this.m_Contact.BusinessAddress.Replace(array[0], "/");
                    }
                    text4 = "\"" + this.m_Contact.BusinessAddress.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.HomeAddress))
                {
                    text4 = null;
                    if (this.m_Contact.HomeAddress.Contains(array[0]))
                    {
                        this.m_Contact.HomeAddress = this.m_Contact.HomeAddress.Replace(array[0], "/");
                    }
                    text4 = "\"" + this.m_Contact.HomeAddress.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.OtherAddress))
                {
                    text4 = null;
                    if (this.m_Contact.OtherAddress.Contains(array[0]))
                    {
                        this.m_Contact.OtherAddress = this.m_Contact.OtherAddress.Replace(array[0], "/");
                    }
                    text4 = "\"" + this.m_Contact.OtherAddress.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                DateTime birthday = this.m_Contact.Birthday;
                // object.Equals boxes both dates and compares their values, so only an exact
                // DateTime.MinValue counts as unset. Set dates are written unquoted as
                // month/day/year.
                if (!object.Equals(this.m_Contact.Birthday, DateTime.MinValue))
                {
                    text4 = null;
                    text4 = this.m_Contact.Birthday.Month.ToString() + "/";
                    text4 = text4 + this.m_Contact.Birthday.Day.ToString() + "/";
                    text4 = text4 + this.m_Contact.Birthday.Year.ToString() + ",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                birthday = this.m_Contact.Anniversary;
                if (!object.Equals(this.m_Contact.Anniversary, DateTime.MinValue))
                {
                    text4 = null;
                    text4 = this.m_Contact.Anniversary.Month.ToString() + "/";
                    text4 = text4 + this.m_Contact.Anniversary.Day.ToString() + "/";
                    text4 = text4 + this.m_Contact.Anniversary.Year.ToString() + ",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.Skype))
                {
                    text4 = null;
                    if (this.m_Contact.Skype.Contains(array[0]))
                    {
                        this.m_Contact.Skype = this.m_Contact.Skype.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.Skype.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.Yahoo))
                {
                    text4 = null;
                    if (this.m_Contact.Yahoo.Contains(array[0]))
                    {
                        this.m_Contact.Yahoo = this.m_Contact.Yahoo.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.Yahoo.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.ICQ))
                {
                    text4 = null;
                    if (this.m_Contact.ICQ.Contains(array[0]))
                    {
                        this.m_Contact.ICQ = this.m_Contact.ICQ.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.ICQ.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.GoogleTalk))
                {
                    text4 = null;
                    if (this.m_Contact.GoogleTalk.Contains(array[0]))
                    {
                        this.m_Contact.GoogleTalk = this.m_Contact.GoogleTalk.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.GoogleTalk.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.MSN))
                {
                    text4 = null;
                    if (this.m_Contact.MSN.Contains(array[0]))
                    {
                        this.m_Contact.MSN = this.m_Contact.MSN.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.MSN.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.AIM))
                {
                    text4 = null;
                    if (this.m_Contact.AIM.Contains(array[0]))
                    {
                        this.m_Contact.AIM = this.m_Contact.AIM.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.AIM.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.QQ))
                {
                    text4 = null;
                    if (this.m_Contact.QQ.Contains(array[0]))
                    {
                        this.m_Contact.QQ = this.m_Contact.QQ.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.QQ.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.JabberID))
                {
                    text4 = null;
                    if (this.m_Contact.JabberID.Contains(array[0]))
                    {
                        this.m_Contact.JabberID = this.m_Contact.JabberID.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.JabberID.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.FaceBook))
                {
                    text4 = null;
                    if (this.m_Contact.FaceBook.Contains(array[0]))
                    {
                        this.m_Contact.FaceBook = this.m_Contact.FaceBook.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.FaceBook.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.GaduGadu))
                {
                    text4 = null;
                    if (this.m_Contact.GaduGadu.Contains(array[0]))
                    {
                        this.m_Contact.GaduGadu = this.m_Contact.GaduGadu.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.GaduGadu.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.Body))
                {
                    text4 = null;
                    // Body is the only field that has line feeds replaced. A "\n" inside the notes
                    // would otherwise split the record across lines. Commas are removed first,
                    // then each "\n" becomes a space.
                    if (this.m_Contact.Body.Contains(array[0]))
                    {
                        this.m_Contact.Body = this.m_Contact.Body.Replace(array[0], "");
                    }
                    if (this.m_Contact.Body.Contains(array[1]))
                    {
                        this.m_Contact.Body = this.m_Contact.Body.Replace(array[1], " ");
                    }
                    text4 = "\"" + this.m_Contact.Body.Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.InternetFreeBusyAddress))
                {
                    text4 = null;
                    if (this.m_Contact.InternetFreeBusyAddress.Contains(array[0]))
                    {
                        this.m_Contact.InternetFreeBusyAddress = this.m_Contact.InternetFreeBusyAddress.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.InternetFreeBusyAddress.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (this.m_Contact.XSOCIALPROFILE != null && this.m_Contact.XSOCIALPROFILE.Count != 0)
                {
                    text4 = null;
                    for (int i = 0; i < this.m_Contact.XSOCIALPROFILE.Count; i++)
                    {
                        text4 = text4 + "\"" + ((this.m_Contact.XSOCIALPROFILE[i] != null) ? this.m_Contact.XSOCIALPROFILE[i].ToString() : null) + ";";
                    }
                    text4 = "\"" + text4.Replace("\"", " ").Trim() + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.XPRODID))
                {
                    text4 = null;
                    if (this.m_Contact.XPRODID.Contains(array[0]))
                    {
                        this.m_Contact.XPRODID = this.m_Contact.XPRODID.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.XPRODID.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                if (!string.IsNullOrEmpty(this.m_Contact.PHOTOURL))
                {
                    text4 = null;
                    if (this.m_Contact.PHOTOURL.Contains(array[0]))
                    {
                        this.m_Contact.PHOTOURL = this.m_Contact.PHOTOURL.Replace(array[0], "");
                    }
                    text4 = "\"" + this.m_Contact.PHOTOURL.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                // Of all attachments, only one marked as a contact photo is used, and if several
                // are marked, the last one wins. It is written as Base64 text. An attachment that
                // throws while being read is skipped, and the loop goes on to the next one.
                if (((GenericMessageItem)this.m_Contact).Attachments != null && ((GenericMessageItem)this.m_Contact).Attachments.Count > 0)
                {
                    text4 = null;
                    int num = 0;
                    while (num < ((GenericMessageItem)this.m_Contact).Attachments.Count)
                    {
                        try
                        {
                            Attachment attachment = (Attachment)((GenericMessageItem)this.m_Contact).Attachments[num];
                            if (attachment.AttachmentContactPhoto)
                            {
                                text4 = "";
                                text4 = Convert.ToBase64String(attachment.AsArray);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        num++;
                    }
                    // If no attachment was a contact photo, text4 is still null and the Photo
                    // column is left empty.
                    if (text4 == null)
                    {
                        text4 = ",";
                    }
                    else
                    {
                        if (text4.Contains(array[0]))
                        {
                            text4 = "\"" + text4.Replace(array[0], "");
                        }
                        text4 = "\"" + text4.Replace("\"", " ").Trim() + "\",";
                    }
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                birthday = this.m_Contact.XREV;
                // XREV is quoted and written with DateTime.ToString, so its text follows the
                // current culture, unlike the month/day/year format used for Birthday and
                // Anniversary.
                if (!object.Equals(this.m_Contact.XREV, DateTime.MinValue))
                {
                    text4 = null;
                    text4 = "\"" + this.m_Contact.XREV.ToString().Replace("\"", " ") + "\",";
                }
                else
                {
                    text4 = ",";
                }
                text3 += text4;
                // The row is appended the same way as in CreateYahooCSV. The success flag is set
                // only after the write, and errors are logged without being rethrown.
                using (StreamWriter streamWriter = new StreamWriter(this.m_DestinationFilePath, true, Encoding.UTF8))
                {
                    streamWriter.WriteLine(text3);
                }
                this.m_ContactAdded = true;
            }
            catch (Exception ex)
            {
                m_ObjLogger.Error("YahooCSVWriter->" + text + " :: " + ex.Message);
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
                DriveInfo driveInfo = new DriveInfo(fileInfo.Directory.Root.FullName);
                long availableFreeSpace = driveInfo.AvailableFreeSpace;
                // The threshold is 10000 bytes, about 10 KB. A drive with 10000 bytes free counts
                // as full, and one with 10001 does not.
                if (availableFreeSpace <= 10000L)
                {
                    this.RaiseOnExportDriveFull();
                }
            }
            catch (Exception)
            {
            }
        }

        public Guid GetWriterID()
        {
            return this.m_guid;
        }

        /// <summary>
        /// Raises the drive-full event with no arguments. Nothing happens if no handler is
        /// attached.
        /// </summary>
        public void RaiseOnExportDriveFull()
        {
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
                this.OnExportSuccess(p_Info);
            }
        }

        /// <summary>
        /// Each row write opens and closes the file itself, so there is nothing to release here.
        /// </summary>
        public void Release()
        {
        }

        private void CreateCSVFile()
        {
            try
            {
                string text = "YahooContacts";
                string text2 = ".csv";
                string text3 = null;
                // m_vCardExport is tested after m_Default, so if both flags are set the full
                // column header replaces the webmail one.
                if (this.m_Default)
                {
                    // The order of these column names must match the order in which CreateYahooCSV
                    // builds each row. Several of these columns are filled with empty cells by
                    // fixed runs of commas there.
                    text3 = "First,Middle,Last,Nickname,Email,Category,Distribution Lists,Messenger ID,Home,Work,Pager,Fax,Mobile,Other,Yahoo Phone,Primary,Alternate Email 1,Alternate Email 2,Personal Website,Business Website,Title,Company,Work Address,Work City,Work State,Work ZIP,Work Country,Home Address,Home City,Home State,\tHome ZIP,Home Country,Birthday,Anniversary,Custom 1,Custom 2,Custom 3,Custom 4,Comments,Messenger ID1,Messenger ID2,Messenger ID3,\tMessenger ID4,Messenger ID5,Messenger ID6,Messenger ID7,Messenger ID8,Messenger ID9,Skype ID,IRC ID,ICQ ID,Google ID,MSN ID,AIM ID,QQ ID";
                }
                if (this.m_vCardExport)
                {
                    // The order of these column names must match the order in which CreateCSV
                    // appends its fields. Adding or moving a column here means changing the
                    // builder in the same place.
                    text3 = "Version,Title,First Name,Middle Name,Last Name,Suffix,Full Name,Nickname,Job Title,Kind,Member,UID,PHONETIC-FIRST-NAME,PHONETIC-LAST-NAME,PHONETIC-ORG,SKYPE-USERNAME,SKYPE-SEX,SKYPE-LANGUAGE,SKYPE-COUNTRY,TZ,SKYPE-PROFILE,Assistant's Name,Company,Manager's Name,SPOUSEName,Home Phone,Business Phone,Pager,Business Fax,Home Fax,Mobile Phone,ISDN,IPhoneNumber,MainNumber,Assistant's Phone,Callback,Car Phone,Company Main Phone,Radio Phone,TTY/TDD Phone,Other Phone,Primary Phone,EmailAddress,Web Page,Business Address,Home Address,Other Address,Birthday,Anniversary,X-SKYPE,X-YAHOO,X-ICQ,X-GTALK,X-MSN,X-AIM,X-QQ,X-JABBER,FaceBook ID, GaduGadu ID,Notes,FBURL,SOCIALPROFILE,PRODID,Photo Url,Photo,REV";
                }
                // The first export in a folder is named YahooContacts.csv. Later exports get the
                // first free numbered name, so an earlier export is never overwritten.
                string text4 = this.m_DestinationFolderPath + "\\" + text + text2;
                if (File.Exists(text4))
                {
                    // Probe YahooContacts(1).csv, (2) and so on until a name is not on disk. num
                    // is incremented before each existence test, so after the loop it is one past
                    // the free name, and the decrement below steps back to it. For example, if
                    // YahooContacts.csv and (1) exist but (2) does not, the loop exits with num =
                    // 3 and the file becomes YahooContacts(2).csv.
                    int num = 1;
                    for (; ; )
                    {
                        string text11 = this.m_DestinationFolderPath + "\\" + text + "(" + num.ToString() + ")" + text2;
                        num++;
                        if (!File.Exists(text11))
                        {
                            break;
                        }
                    }
                    num--;
                    text4 = this.m_DestinationFolderPath + "\\" + text + "(" + num.ToString() + ")" + text2;
                }
                // Later CreateYahooCSV and CreateCSV calls append to this path, so it must be set
                // before any row is written.
                this.m_DestinationFilePath = text4;
                // append is false here, so this writes the header as the first line of a new file,
                // or of a truncated one if a file appears at this name after the check.
                using (StreamWriter streamWriter = new StreamWriter(text4, false, Encoding.UTF8))
                {
                    streamWriter.WriteLine(text3);
                }
                // Set only after the header write succeeds. On failure the exception is logged,
                // the flag stays false and m_DestinationFilePath keeps the chosen name.
                this.m_CSVFileCreated = true;
            }
            catch (Exception ex)
            {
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
            throw new NotSupportedException();
        }

        public event ExportFileNameChanged onExportFileNameChanged;
    }
}
