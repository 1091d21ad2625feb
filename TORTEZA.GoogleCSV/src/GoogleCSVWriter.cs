using System;
using System.IO;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TORTEZA.GoogleCSV
{
    /// <summary>
    /// Writes contacts into one CSV file in the Google Contacts import layout. The file is
    /// created with its header on the first contact and every later contact is appended to it.
    /// </summary>
    internal class GoogleCSVWriter : IWriter
    {
        /// <summary>
        /// Column names of the Google import layout, in the order CreateGoogleCSVRow writes them.
        /// </summary>
        internal const string m_strHeader = "Name,Given Name,Additional Name,Family Name,Name Prefix,Name Suffix,Nickname,Birthday,Notes,"
            + "E-mail 1 - Type,E-mail 1 - Value,E-mail 2 - Type,E-mail 2 - Value,E-mail 3 - Type,E-mail 3 - Value,"
            + "Phone 1 - Type,Phone 1 - Value,Phone 2 - Type,Phone 2 - Value,Phone 3 - Type,Phone 3 - Value,Phone 4 - Type,Phone 4 - Value,"
            + "Address 1 - Type,Address 1 - Formatted,Address 1 - Street,Address 1 - City,Address 1 - PO Box,Address 1 - Region,Address 1 - Postal Code,Address 1 - Country,"
            + "Address 2 - Type,Address 2 - Formatted,Address 2 - Street,Address 2 - City,Address 2 - PO Box,Address 2 - Region,Address 2 - Postal Code,Address 2 - Country,"
            + "Organization 1 - Name,Organization 1 - Title,Website 1 - Type,Website 1 - Value";

        private Guid m_guid;

        private string m_DestinationFolderPath;

        private string m_DestinationFilePath;

        internal bool m_blDiskFullContinue;

        public event ExportDriveFull OnExportDriveFull;

        public event ExportFailure OnExportFailure;

        public event ExportSuccess OnExportSuccess;

        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Sets the folder that receives GoogleContacts.csv; the file name is chosen on the first
        /// contact.
        /// </summary>
        public GoogleCSVWriter(string p_DestinationFolderPath)
        {
            this.m_DestinationFolderPath = p_DestinationFolderPath;
            this.m_DestinationFilePath = null;
            this.m_guid = Guid.NewGuid();
        }

        public bool DiskFullContinue
        {
            get { return this.m_blDiskFullContinue; }
            set { this.m_blDiskFullContinue = value; }
        }

        /// <summary>
        /// Folders have no meaning in a flat CSV, so every folder is accepted.
        /// </summary>
        public bool AddFolder(Folder p_objFolder)
        {
            return true;
        }

        public bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            throw new NotSupportedException();
        }

        public bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Appends one contact row, creating the file with its header first. An item that is not a
        /// ContactItem, or any error, raises the failure event and gives false.
        /// </summary>
        public bool AddItem(Folder p_objFolder, CreateParams p_objParams)
        {
            ItemInfo l_objInfo = new ItemInfo();
            l_objInfo.Type = ItemType.CONTACT;
            try
            {
                CheckFreeSpaceIfFull(this.m_DestinationFolderPath);
                ContactItem l_objContact = p_objParams.objGenericMsgItem as ContactItem;
                if (l_objContact == null)
                {
                    throw new ArgumentException("Item is not a contact");
                }
                if (this.m_DestinationFilePath == null)
                {
                    CreateCSVFile();
                }
                using (StreamWriter l_objWriter = new StreamWriter(this.m_DestinationFilePath, true, new UTF8Encoding(false)))
                {
                    l_objWriter.Write(CreateGoogleCSVRow(l_objContact) + "\r\n");
                }
                l_objInfo.SavedFilePath = this.m_DestinationFilePath;
                RaiseOnExportSuccess(l_objInfo);
                return true;
            }
            catch (Exception ex)
            {
                GoogleCSVWriterFactory.m_ObjLogger.Error("GoogleCSVWriter->AddItem :: " + ex.Message);
                l_objInfo.ErrorMsg = ex.Message;
                RaiseOnExportFailure(l_objInfo);
                return false;
            }
        }

        /// <summary>
        /// Builds one row in the order of m_strHeader. Two addresses are written, home then work.
        /// </summary>
        internal static string CreateGoogleCSVRow(ContactItem p_objContact)
        {
            StringBuilder l_sbRow = new StringBuilder();
            string l_strName = p_objContact.FullName;
            if (string.IsNullOrEmpty(l_strName))
            {
                l_strName = (p_objContact.FirstName + " " + p_objContact.LastName).Trim();
            }
            AppendField(l_sbRow, l_strName);
            AppendField(l_sbRow, p_objContact.FirstName);
            AppendField(l_sbRow, p_objContact.MiddleName);
            AppendField(l_sbRow, p_objContact.LastName);
            AppendField(l_sbRow, p_objContact.Title);
            AppendField(l_sbRow, p_objContact.Suffix);
            AppendField(l_sbRow, p_objContact.NickName);
            AppendField(l_sbRow, p_objContact.Birthday == DateTime.MinValue ? null : p_objContact.Birthday.ToString("yyyy-MM-dd"));
            AppendField(l_sbRow, string.IsNullOrEmpty(p_objContact.Notes) ? p_objContact.Body : p_objContact.Notes);
            AppendTypedField(l_sbRow, "Home", p_objContact.Email1Address);
            AppendTypedField(l_sbRow, "Work", p_objContact.Email2Address);
            AppendTypedField(l_sbRow, "Other", p_objContact.Email3Address);
            AppendTypedField(l_sbRow, "Home", p_objContact.HomeTelephoneNumber);
            AppendTypedField(l_sbRow, "Work", p_objContact.BusinessTelephoneNumber);
            AppendTypedField(l_sbRow, "Mobile", p_objContact.MobileTelephoneNumber);
            AppendTypedField(l_sbRow, "Work Fax", p_objContact.BusinessFaxNumber);
            AppendAddress(l_sbRow, "Home", p_objContact.HomeAddress, p_objContact.HomeAddressStreet, p_objContact.HomeAddressCity,
                p_objContact.HomeAddressPostOfficeBox, p_objContact.HomeAddressState, p_objContact.HomeAddressPostalCode, p_objContact.HomeAddressCountry);
            AppendAddress(l_sbRow, "Work", p_objContact.BusinessAddress, p_objContact.BusinessAddressStreet, p_objContact.BusinessAddressCity,
                p_objContact.BusinessAddressPostOfficeBox, p_objContact.BusinessAddressState, p_objContact.BusinessAddressPostalCode, p_objContact.BusinessAddressCountry);
            AppendField(l_sbRow, p_objContact.CompanyName);
            AppendField(l_sbRow, p_objContact.JobTitle);
            AppendTypedField(l_sbRow, "Home Page", p_objContact.WebPage);
            // Drops the comma after the last column.
            l_sbRow.Length--;
            return l_sbRow.ToString();
        }

        /// <summary>
        /// Quotes a value that holds a comma, a double quote or a line break, doubling its inner
        /// quotes (RFC 4180); other values are written as they are.
        /// </summary>
        internal static string QuoteField(string p_strValue)
        {
            if (string.IsNullOrEmpty(p_strValue))
            {
                return string.Empty;
            }
            if (p_strValue.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + p_strValue.Replace("\"", "\"\"") + "\"";
            }
            return p_strValue;
        }

        private static void AppendField(StringBuilder p_sbRow, string p_strValue)
        {
            p_sbRow.Append(QuoteField(p_strValue)).Append(',');
        }

        /// <summary>
        /// Writes a type column and a value column; the type is left empty when there is no value.
        /// </summary>
        private static void AppendTypedField(StringBuilder p_sbRow, string p_strType, string p_strValue)
        {
            AppendField(p_sbRow, string.IsNullOrEmpty(p_strValue) ? null : p_strType);
            AppendField(p_sbRow, p_strValue);
        }

        private static void AppendAddress(StringBuilder p_sbRow, string p_strType, string p_strFormatted, string p_strStreet, string p_strCity,
            string p_strPOBox, string p_strRegion, string p_strPostalCode, string p_strCountry)
        {
            string l_strAll = p_strFormatted + p_strStreet + p_strCity + p_strPOBox + p_strRegion + p_strPostalCode + p_strCountry;
            AppendField(p_sbRow, l_strAll.Length == 0 ? null : p_strType);
            AppendField(p_sbRow, p_strFormatted);
            AppendField(p_sbRow, p_strStreet);
            AppendField(p_sbRow, p_strCity);
            AppendField(p_sbRow, p_strPOBox);
            AppendField(p_sbRow, p_strRegion);
            AppendField(p_sbRow, p_strPostalCode);
            AppendField(p_sbRow, p_strCountry);
        }

        /// <summary>
        /// Creates the destination folder if needed and GoogleContacts.csv with its header. An
        /// earlier export is never overwritten: the first free GoogleContacts(n).csv is used.
        /// </summary>
        private void CreateCSVFile()
        {
            Directory.CreateDirectory(this.m_DestinationFolderPath);
            string l_strFilePath = Path.Combine(this.m_DestinationFolderPath, "GoogleContacts.csv");
            int l_iCounter = 1;
            while (File.Exists(l_strFilePath))
            {
                l_strFilePath = Path.Combine(this.m_DestinationFolderPath, "GoogleContacts(" + l_iCounter++ + ").csv");
            }
            File.WriteAllText(l_strFilePath, m_strHeader + "\r\n", new UTF8Encoding(false));
            this.m_DestinationFilePath = l_strFilePath;
        }

        /// <summary>
        /// Raises OnExportDriveFull when the drive holding p_path has 10000 bytes or less free.
        /// </summary>
        public void CheckFreeSpaceIfFull(string p_path)
        {
            try
            {
                DriveInfo l_objDrive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(p_path)));
                if (l_objDrive.AvailableFreeSpace <= 10000L)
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

        public void RaiseOnExportDriveFull()
        {
            if (this.OnExportDriveFull != null)
            {
                this.OnExportDriveFull();
            }
        }

        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (this.OnExportFailure != null)
            {
                this.OnExportFailure(p_Info);
            }
        }

        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (this.OnExportSuccess != null)
            {
                this.OnExportSuccess(p_Info);
            }
        }

        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            if (this.onExportFileNameChanged != null)
            {
                this.onExportFileNameChanged(p_objEptFileInfo);
            }
        }

        /// <summary>
        /// Each row opens and closes the file itself, so there is nothing to release.
        /// </summary>
        public void Release()
        {
        }
    }
}
