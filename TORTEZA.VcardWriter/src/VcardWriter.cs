using System;
using System.IO;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TORTEZA.VcardWriter
{
    /// <summary>
    /// Writes contacts as vCard 2.1, 3.0 or 4.0: one .vcf file per contact, or all contacts in one
    /// Contacts.vcf when the parameters ask for a single vCard.
    /// </summary>
    internal class VcardWriter : IWriter
    {
        private static readonly Encoding m_objEncoding = new UTF8Encoding(false);

        private Guid m_guid;

        private string m_DestinationFolderPath;

        /// <summary>
        /// "2.1", "3.0" or "4.0".
        /// </summary>
        internal string m_strVersion;

        /// <summary>
        /// The single file every contact is appended to; null until the first contact of a
        /// single-vCard export.
        /// </summary>
        private string m_SingleFilePath;

        internal bool m_blDiskFullContinue;

        public event ExportDriveFull OnExportDriveFull;

        public event ExportFailure OnExportFailure;

        public event ExportSuccess OnExportSuccess;

        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// p_iVersion 2 gives vCard 2.1 and 4 gives 4.0; any other value gives 3.0.
        /// </summary>
        public VcardWriter(string p_DestinationFolderPath, int p_iVersion)
        {
            this.m_DestinationFolderPath = p_DestinationFolderPath;
            this.m_strVersion = p_iVersion == 2 ? "2.1" : (p_iVersion == 4 ? "4.0" : "3.0");
            this.m_SingleFilePath = null;
            this.m_guid = Guid.NewGuid();
        }

        public bool DiskFullContinue
        {
            get { return this.m_blDiskFullContinue; }
            set { this.m_blDiskFullContinue = value; }
        }

        /// <summary>
        /// Contacts are written into the folder given with each item, so nothing is done here.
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
        /// Writes one contact. Its folder is DestinationFolderPath of the parameters, else the
        /// writer's folder. A file of the same name is never overwritten: the first free
        /// name(n).vcf is used and the name change is reported. An item that is not a ContactItem,
        /// or any error, raises the failure event and gives false.
        /// </summary>
        public bool AddItem(Folder p_objFolder, CreateParams p_objParams)
        {
            ItemInfo l_objInfo = new ItemInfo();
            l_objInfo.Type = ItemType.CONTACT;
            try
            {
                ContactItem l_objContact = p_objParams.objGenericMsgItem as ContactItem;
                if (l_objContact == null)
                {
                    throw new ArgumentException("Item is not a contact");
                }
                string l_strFolder = string.IsNullOrEmpty(p_objParams.DestinationFolderPath) ? this.m_DestinationFolderPath : p_objParams.DestinationFolderPath;
                Directory.CreateDirectory(l_strFolder);
                CheckFreeSpaceIfFull(l_strFolder);
                string l_strCard = CreateVcard(l_objContact, this.m_strVersion);
                bool l_blSingle = p_objParams.ExportInToSingleVcard;
                if (p_objParams is CreateParamsEx)
                {
                    l_blSingle = l_blSingle || ((CreateParamsEx)p_objParams).m_CreateSingleVCardFile;
                }
                if (l_blSingle)
                {
                    if (this.m_SingleFilePath == null)
                    {
                        this.m_SingleFilePath = GetFreeFilePath(Path.Combine(l_strFolder, "Contacts.vcf"));
                    }
                    File.AppendAllText(this.m_SingleFilePath, l_strCard, m_objEncoding);
                    l_objInfo.SavedFilePath = this.m_SingleFilePath;
                }
                else
                {
                    string l_strName = p_objParams.DestinationFileNameWithoutExtension;
                    if (string.IsNullOrEmpty(l_strName))
                    {
                        l_strName = GetFullName(l_objContact);
                    }
                    if (string.IsNullOrEmpty(l_strName))
                    {
                        l_strName = "Contact";
                    }
                    foreach (char l_chInvalid in Path.GetInvalidFileNameChars())
                    {
                        l_strName = l_strName.Replace(l_chInvalid, '_');
                    }
                    string l_strOriginal = Path.Combine(l_strFolder, l_strName + ".vcf");
                    string l_strFilePath = GetFreeFilePath(l_strOriginal);
                    File.WriteAllText(l_strFilePath, l_strCard, m_objEncoding);
                    l_objInfo.SavedFilePath = l_strFilePath;
                    l_objInfo.OriginalFilePath = l_strOriginal;
                    if (l_strFilePath != l_strOriginal)
                    {
                        l_objInfo.FileNameChanged = true;
                        ExportFileInfo l_objFileInfo = new ExportFileInfo();
                        l_objFileInfo.OriginalFileName = l_strOriginal;
                        l_objFileInfo.ChangedFileName = l_strFilePath;
                        RaiseOnFileNameChanged(l_objFileInfo);
                    }
                }
                RaiseOnExportSuccess(l_objInfo);
                return true;
            }
            catch (Exception ex)
            {
                MessageClass.m_ObjLogger.Error("VcardWriter->AddItem :: " + ex.Message);
                l_objInfo.ErrorMsg = ex.Message;
                RaiseOnExportFailure(l_objInfo);
                return false;
            }
        }

        /// <summary>
        /// Gives p_strFilePath, or the first name(n).ext beside it that is not on disk.
        /// </summary>
        internal static string GetFreeFilePath(string p_strFilePath)
        {
            string l_strDir = Path.GetDirectoryName(p_strFilePath);
            string l_strName = Path.GetFileNameWithoutExtension(p_strFilePath);
            string l_strExt = Path.GetExtension(p_strFilePath);
            int l_iCounter = 1;
            while (File.Exists(p_strFilePath))
            {
                p_strFilePath = Path.Combine(l_strDir, l_strName + "(" + l_iCounter++ + ")" + l_strExt);
            }
            return p_strFilePath;
        }

        private static string GetFullName(ContactItem p_objContact)
        {
            if (!string.IsNullOrEmpty(p_objContact.FullName))
            {
                return p_objContact.FullName;
            }
            return ((p_objContact.FirstName + " " + p_objContact.MiddleName).Trim() + " " + p_objContact.LastName).Trim();
        }

        /// <summary>
        /// Builds the whole card, BEGIN to END, each line ending in CRLF.
        /// </summary>
        internal static string CreateVcard(ContactItem p_objContact, string p_strVersion)
        {
            StringBuilder l_sbCard = new StringBuilder();
            l_sbCard.Append("BEGIN:VCARD\r\n");
            l_sbCard.Append("VERSION:" + p_strVersion + "\r\n");
            AppendProperty(l_sbCard, p_strVersion, "N", "", p_objContact.LastName, p_objContact.FirstName, p_objContact.MiddleName, p_objContact.Title, p_objContact.Suffix);
            string l_strFullName = GetFullName(p_objContact);
            AppendProperty(l_sbCard, p_strVersion, "FN", "", string.IsNullOrEmpty(l_strFullName) ? p_objContact.Email1Address : l_strFullName);
            if (p_strVersion != "2.1")
            {
                AppendProperty(l_sbCard, p_strVersion, "NICKNAME", "", p_objContact.NickName);
            }
            AppendProperty(l_sbCard, p_strVersion, "ORG", "", p_objContact.CompanyName);
            AppendProperty(l_sbCard, p_strVersion, "TITLE", "", p_objContact.JobTitle);
            string[] l_arrEmails = new string[] { p_objContact.Email1Address, p_objContact.Email2Address, p_objContact.Email3Address };
            bool l_blFirst = true;
            foreach (string l_strEmail in l_arrEmails)
            {
                if (!string.IsNullOrEmpty(l_strEmail))
                {
                    string l_strParams = p_strVersion == "4.0" ? (l_blFirst ? ";PREF=1" : "") : TypeParams(p_strVersion, l_blFirst ? "INTERNET,PREF" : "INTERNET");
                    AppendProperty(l_sbCard, p_strVersion, "EMAIL", l_strParams, l_strEmail);
                    l_blFirst = false;
                }
            }
            AppendTelephone(l_sbCard, p_strVersion, "HOME,VOICE", p_objContact.HomeTelephoneNumber);
            AppendTelephone(l_sbCard, p_strVersion, "WORK,VOICE", p_objContact.BusinessTelephoneNumber);
            AppendTelephone(l_sbCard, p_strVersion, "CELL,VOICE", p_objContact.MobileTelephoneNumber);
            AppendTelephone(l_sbCard, p_strVersion, "WORK,FAX", p_objContact.BusinessFaxNumber);
            AppendAddress(l_sbCard, p_strVersion, "HOME", p_objContact.HomeAddress, p_objContact.HomeAddressPostOfficeBox, p_objContact.HomeAddressStreet,
                p_objContact.HomeAddressCity, p_objContact.HomeAddressState, p_objContact.HomeAddressPostalCode, p_objContact.HomeAddressCountry);
            AppendAddress(l_sbCard, p_strVersion, "WORK", p_objContact.BusinessAddress, p_objContact.BusinessAddressPostOfficeBox, p_objContact.BusinessAddressStreet,
                p_objContact.BusinessAddressCity, p_objContact.BusinessAddressState, p_objContact.BusinessAddressPostalCode, p_objContact.BusinessAddressCountry);
            if (p_objContact.Birthday != DateTime.MinValue)
            {
                AppendProperty(l_sbCard, p_strVersion, "BDAY", "", p_objContact.Birthday.ToString(p_strVersion == "4.0" ? "yyyyMMdd" : "yyyy-MM-dd"));
            }
            AppendProperty(l_sbCard, p_strVersion, "URL", "", p_objContact.WebPage);
            AppendProperty(l_sbCard, p_strVersion, "NOTE", "", string.IsNullOrEmpty(p_objContact.Notes) ? p_objContact.Body : p_objContact.Notes);
            l_sbCard.Append("END:VCARD\r\n");
            return l_sbCard.ToString();
        }

        /// <summary>
        /// Type parameters in the form of each version: ";HOME;VOICE" (2.1), ";TYPE=HOME,VOICE"
        /// (3.0) or ";TYPE=home,voice" (4.0).
        /// </summary>
        private static string TypeParams(string p_strVersion, string p_strTypes)
        {
            if (p_strVersion == "2.1")
            {
                return ";" + p_strTypes.Replace(',', ';');
            }
            return ";TYPE=" + (p_strVersion == "4.0" ? p_strTypes.ToLowerInvariant() : p_strTypes);
        }

        /// <summary>
        /// vCard 4.0 writes the number as a tel: URI, with spaces turned into dashes.
        /// </summary>
        private static void AppendTelephone(StringBuilder p_sbCard, string p_strVersion, string p_strTypes, string p_strNumber)
        {
            if (!string.IsNullOrEmpty(p_strNumber))
            {
                if (p_strVersion == "4.0")
                {
                    p_sbCard.Append(Fold("TEL" + TypeParams(p_strVersion, p_strTypes) + ";VALUE=uri:tel:" + p_strNumber.Trim().Replace(' ', '-')));
                }
                else
                {
                    AppendProperty(p_sbCard, p_strVersion, "TEL", TypeParams(p_strVersion, p_strTypes), p_strNumber);
                }
            }
        }

        /// <summary>
        /// ADR holds PO box, extended address, street, city, region, postal code and country. When
        /// only the formatted address is known, it stands in the street part.
        /// </summary>
        private static void AppendAddress(StringBuilder p_sbCard, string p_strVersion, string p_strType, string p_strFormatted, string p_strPOBox,
            string p_strStreet, string p_strCity, string p_strRegion, string p_strPostalCode, string p_strCountry)
        {
            string l_strParts = p_strPOBox + p_strStreet + p_strCity + p_strRegion + p_strPostalCode + p_strCountry;
            if (l_strParts.Length == 0)
            {
                p_strStreet = p_strFormatted;
            }
            if (!string.IsNullOrEmpty(l_strParts + p_strStreet))
            {
                AppendProperty(p_sbCard, p_strVersion, "ADR", TypeParams(p_strVersion, p_strType), p_strPOBox, "", p_strStreet, p_strCity, p_strRegion, p_strPostalCode, p_strCountry);
            }
        }

        /// <summary>
        /// Appends one property line. Its parts are escaped and joined with ";"; a property whose
        /// parts are all empty is left out. In 2.1 a value with a line break or a non-ASCII
        /// character is written quoted-printable in UTF-8; in 3.0 and 4.0 the line is folded.
        /// </summary>
        private static void AppendProperty(StringBuilder p_sbCard, string p_strVersion, string p_strName, string p_strParams, params string[] p_arrParts)
        {
            if (string.Concat(p_arrParts).Length == 0)
            {
                return;
            }
            string[] l_arrEscaped = new string[p_arrParts.Length];
            for (int i = 0; i < p_arrParts.Length; i++)
            {
                l_arrEscaped[i] = Escape(p_arrParts[i], p_strVersion);
            }
            string l_strValue = string.Join(";", l_arrEscaped);
            if (p_strVersion == "2.1")
            {
                bool l_blPlain = true;
                foreach (char l_ch in l_strValue)
                {
                    if (l_ch > 126 || l_ch == '\r' || l_ch == '\n')
                    {
                        l_blPlain = false;
                    }
                }
                if (l_blPlain)
                {
                    p_sbCard.Append(p_strName + p_strParams + ":" + l_strValue + "\r\n");
                }
                else
                {
                    p_sbCard.Append(QuotedPrintable(p_strName + p_strParams + ";CHARSET=UTF-8;ENCODING=QUOTED-PRINTABLE:", l_strValue));
                }
            }
            else
            {
                p_sbCard.Append(Fold(p_strName + p_strParams + ":" + l_strValue));
            }
        }

        /// <summary>
        /// 3.0 and 4.0 escape backslash, comma, semicolon and line breaks (as \n); 2.1 escapes only
        /// the semicolon, its line breaks going quoted-printable.
        /// </summary>
        internal static string Escape(string p_strValue, string p_strVersion)
        {
            if (string.IsNullOrEmpty(p_strValue))
            {
                return string.Empty;
            }
            if (p_strVersion == "2.1")
            {
                return p_strValue.Replace(";", "\\;");
            }
            return p_strValue.Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;")
                .Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
        }

        /// <summary>
        /// Folds a line so that no line is longer than 75 octets of UTF-8, each continuation line
        /// starting with a space; a character is never split.
        /// </summary>
        internal static string Fold(string p_strLine)
        {
            StringBuilder l_sbResult = new StringBuilder();
            int l_iOctets = 0;
            for (int i = 0; i < p_strLine.Length; i++)
            {
                int l_iLength = char.IsSurrogatePair(p_strLine, i) ? 2 : 1;
                int l_iCharOctets = m_objEncoding.GetByteCount(p_strLine.Substring(i, l_iLength));
                if (l_iOctets + l_iCharOctets > 75)
                {
                    l_sbResult.Append("\r\n ");
                    l_iOctets = 1;
                }
                l_sbResult.Append(p_strLine, i, l_iLength);
                l_iOctets += l_iCharOctets;
                i += l_iLength - 1;
            }
            return l_sbResult.Append("\r\n").ToString();
        }

        /// <summary>
        /// Encodes the UTF-8 bytes of p_strValue quoted-printable after p_strHead, with soft line
        /// breaks ("=" at the end) keeping each line within 76 characters.
        /// </summary>
        internal static string QuotedPrintable(string p_strHead, string p_strValue)
        {
            StringBuilder l_sbResult = new StringBuilder(p_strHead);
            int l_iLineLength = p_strHead.Length;
            byte[] l_arrBytes = m_objEncoding.GetBytes(p_strValue);
            for (int i = 0; i < l_arrBytes.Length; i++)
            {
                byte l_byte = l_arrBytes[i];
                string l_strChar = (l_byte >= 33 && l_byte <= 126 && l_byte != '=') || (l_byte == ' ' && i < l_arrBytes.Length - 1)
                    ? ((char)l_byte).ToString() : "=" + l_byte.ToString("X2");
                if (l_iLineLength + l_strChar.Length > 75)
                {
                    l_sbResult.Append("=\r\n");
                    l_iLineLength = 0;
                }
                l_sbResult.Append(l_strChar);
                l_iLineLength += l_strChar.Length;
            }
            return l_sbResult.Append("\r\n").ToString();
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
        /// Each card opens and closes its file itself, so there is nothing to release.
        /// </summary>
        public void Release()
        {
        }
    }
}
