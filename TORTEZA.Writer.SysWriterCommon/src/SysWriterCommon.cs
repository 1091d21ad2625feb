using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace TORTEZA.Writer.SysWriterCommon
{
    /// <summary>
    /// Flag which can be either CREATE(Create a new pdf file) or 
    /// APPEND(Append to existing PDF file which passed as destination 
    /// file name)
    /// </summary>
    public enum Mode
    {
        CREATE,
        APPEND,
        /// <summary>
        /// The name the MBOX writer reads for appending to an existing file.
        /// </summary>
        UPDATE = APPEND,
        /// <summary>
        /// NSF writer: all mailboxes into one new database.
        /// </summary>
        SingleNSF,
        /// <summary>
        /// NSF writer: one database per mailbox (always so on a Domino server).
        /// </summary>
        NSFPerMailBox,
        /// <summary>
        /// The DOCX writer's name for a plain new file when it calls the HTML writer.
        /// </summary>
        STANDARD = CREATE
    }

    /// <summary>
    /// Flag which can be either CREATE(Create a new pdf file) or
    /// REPLACE(Replace the destination file name if the file is already
    /// present)
    /// </summary>
    public enum FileStorageMode
    {
        CREATE,
        REPLACE
    }

    /// <summary>
    /// Enumerator to support EDRM Version other than 1.1
    /// </summary>
    public enum Version
    {
        /// <summary>
        /// This enum has no member with value 0, so a Version field that is never assigned holds an
        /// undefined value rather than LN8_5.
        /// </summary>
        LN8_5 = 1       //This is for LotusNotes 8.5 version
    }

    /// <summary>
    /// Contains Migration option value when migration occurs
    /// from Exchange to traget format or vice versa.
    /// </summary>
    public enum MigrationOption
    {
        Overwrite,      //Overwrite the data at the desinated folder
        CreateNew,     //Creates a new folder at the destination for
        //the items migrated with this option
        CreateVersion   //Creates a version and puts the item
        //at the same folder in which concerned
        //item is already present
    }

    public enum NamingConventionType
    {
        NONE,
        PROPERTY_BASED,
        BATESNUMBER
    }

    public enum PropType
    {
        Property,
        String
    }

    public enum Position
    {
        /// <summary>
        /// The values run 1 to 9 row by row across a 3 by 3 grid, so (value - 1) / 3 gives the row
        /// and (value - 1) % 3 gives the column. For example, BOTTOM_RIGHT = 9 gives row 2, column
        /// 2. The default value 0 of a Position field matches no member.
        /// </summary>
        TOP_LEFT = 1,
        TOP_MIDDLE = 2,
        TOP_RIGHT = 3,

        MIDDLE_LEFT = 4,
        CENTER = 5,
        MIDDLE_RIGHT = 6,

        BOTTOM_LEFT = 7,
        BOTTOM_MIDDLE = 8,
        BOTTOM_RIGHT = 9
    }

    public enum ExchangeVersion
    {
        Exchange_Server_2016,    // Microsoft Exchange Server 2016
        Exchange_Server_2013,    // Microsoft Exchange Server 2013
        Exchange_Server_2010,    // Microsoft Exchange Server 2010
        Exchange_Server_2007,    // Microsoft Exchange Server 2007
        Exchange_Server_2003,    // Microsoft Exchange Server 2003
        EN2013SP1,               // the server versions chosen in the export options' Live Exchange settings
        EN2010SP3,
        EN2010SP2,
        EN2010,
        None,
        EXCHANGE_2007,           // the versions the export's Exchange advanced settings read and save
        EXCHANGE_2010,
        EXCHANGE_2013,
        Exchange2010,
        Exchange2010SP1,
        Exchange2007SP1
    }

    public enum WriterSubTypes
    {
        PST_ASPOSE_WRITER = 0,
        PST_REDEMPTION_WRITER = 1,
        MSG_ASPOSE_WRITER = 2,
        MSG_MAILB_WRITER = 3,
        DOCUMNET_DOCX_Type = 4,
        DOCUMNET_DOC_Type = 5,
        DOCUMNET_RTF_Type = 6,
        OUTLOOK = 7,
        MSG_OUTLOOK = 8
    }

    [Serializable()]
    public class CSVParams
    {
        public string csv_file_name;
        public Dictionary<string, string> properties;

        /// <summary>
        /// The properties dictionary is created empty rather than left null, so entries can be
        /// added right away. It uses the default comparer, so keys are case-sensitive.
        /// </summary>
        public CSVParams()
        {
            this.csv_file_name = string.Empty;
            this.properties = new System.Collections.Generic.Dictionary<string, string>();
        }
    }

    [Serializable()]
    public class NamingConventionForAttachments
    {
        public NamingConventionType NamingConvntnType;
        public ArrayList AttachmentNamingConventionProperties;
        public PdfBatesNum AttachmentBatesNum;
        public string Delimiter;

        public NamingConventionForAttachments()
        {
            // With the default NONE, the property list, Bates settings and delimiter are all null;
            // code that switches to another convention must fill in the matching fields.
            this.NamingConvntnType = NamingConventionType.NONE;
            this.AttachmentNamingConventionProperties = null;
            this.AttachmentBatesNum = null;
            this.Delimiter = null;
        }
    }

    [Serializable()]
    public class CreateWriterParams
    {
        public string p_strPath;
        public string Lic_FilePath;
        public Mode objMode;
        public int FileFormat;
        public string FilePassword;
        private long longSizeLimit;
        /// <summary>
        /// The constructor leaves the limit at 0; any meaning of 0, such as no limit, is decided by
        /// the code that reads it.
        /// </summary>
        public long SizeLimit
        {
            set { this.longSizeLimit = value; }
            get { return this.longSizeLimit; }
        }
        public bool IsHtml;
        /// <summary>
        /// This public field is the backing store for PSTFilePassword, so writing the field and
        /// writing the property change the same value. It is separate from FilePassword, which
        /// differs only in case.
        /// </summary>
        public string filePassword;
        public string PSTFilePassword
        {
            set { this.filePassword = value; }
            get { return this.filePassword; }
        }
        public Version objVersion;

        public WriterSubTypes objWriterSubTypes;

        public Dictionary<string, CSVParams> csv_headers;

        public bool bool_acrossPDFBatesNumbering;

        public bool UseMboxWriterForThunderbird;

        /// <summary>
        /// Whether item(s) being exported for resume all.
        /// </summary>
        public bool IsExportResume;

        /// <summary>
        /// Storage path for meta folder which contains the csv and manifest file details.
        /// </summary>
        public string StoragePath;

        /// <summary>
        /// Whether Multi Part pst writer is need to create or not.
        /// </summary>
        public bool IsExportMultiPart;

        /// <summary>
        /// Export name is added in manifest file info
        /// </summary>
        public string ExportJobTitle;

        /// <summary>
        /// Case name is required only for Multi-part PST writer
        /// where the case name is added in the pst file originator folder name.
        /// </summary>
        public string CaseTitle;

        public string OutlooProfileName;

        public CreateWriterParams()
        {
            // objMode, objVersion and objWriterSubTypes are not set here, so they take the zero
            // value of their enums: CREATE, 0 and PST_ASPOSE_WRITER. Version declares no member
            // with value 0.
            this.FileFormat = 0;
            this.FilePassword = null;
            this.IsHtml = false;
            this.bool_acrossPDFBatesNumbering = false;
            this.UseMboxWriterForThunderbird = false;
            this.IsExportResume = false;
            this.StoragePath = null;
            this.IsExportMultiPart = false;
            ExportJobTitle = string.Empty;
            CaseTitle = string.Empty;
            OutlooProfileName = string.Empty;
        }
    }

    /// <summary>
    /// This class should be used to pass User Credentials
    /// instead of passing multiple parameters throughout
    /// the application.
    /// </summary>
    public class User
    {
        public string FirstName;
        public string LastName;

        /// <summary>
        /// These backing fields are internal, so code in the same assembly can assign them directly
        /// and skip the null-or-empty checks in the property setters.
        /// </summary>
        internal string m_SamAccountName;
        internal string m_OUPath;
        public string exchServerName;
        internal string m_domainName;
        internal string m_passWord;
        internal string m_pathOfMailStore;
        internal string m_MSExchangeServerPath;

        public string SamAccountName
        {
            get { return this.m_SamAccountName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("SamAccountName is null");
                this.m_SamAccountName = value;
            }
        }

        public string OUPath
        {
            get { return this.m_OUPath; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("OUPath is null");
                this.m_OUPath = value;
            }
        }

        public string domainName
        {
            get { return this.m_domainName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("domainName is null");
                this.m_domainName = value;
            }
        }
        public string passWord
        {
            get { return this.m_passWord; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("passWord is null");
                this.m_passWord = value;
            }
        }

        public string pathOfMailStore
        {
            get { return this.m_pathOfMailStore; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("pathOfMailStore is null");
                this.m_pathOfMailStore = value;
            }
        }

        public string MSExchangeServerPath
        {
            get { return this.m_MSExchangeServerPath; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("MSExchangeServerPath is null");
                this.m_MSExchangeServerPath = value;
            }
        }
    }

    /// <summary>
    /// This class should be used to pass the administrative credentials 
    /// which would be used by the APIs for privillaged operations.
    /// Like: To create a new mailbox.
    /// </summary>
    [Serializable()]
    public class Credentials
    {
        /// <summary>
        /// The constructor routes both arguments through the property setters, so a null or empty
        /// user name or password throws here and an instance can never be built without both
        /// values.
        /// </summary>
        public Credentials(string p_UserName, string p_Password)
        {
            this.UserName = p_UserName;
            this.Password = p_Password;
        }

        internal string m_UserName;
        internal string m_Password;

        public string UserName
        {
            get { return this.m_UserName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("UserName is null");
                this.m_UserName = value;
            }
        }

        public string Password
        {
            get { return this.m_Password; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("Password is null");
                this.m_Password = value;
            }
        }
    }


    /// <summary>
    /// This class should be used to pass params for mailbox writer
    /// instead of passing multiple parameters throughout
    /// the application.
    /// </summary>
    [Serializable()]
    public class CreateMailboxWriterParams
    {
        /// <summary>
        /// Set IsAdminCredentials to true to indicate the user have
        /// administrative privillages which used by the APIs to 
        /// create mailbox and other privillaged operations.
        /// </summary>
        public bool IsAdminCredentials;

        public bool IsPermission;
        public bool IsVerions;
        public bool IsResume;
        public string IMAPServerName;
        public int PortNumber;
        public string tempPath;
        public string AdminId;
        public string ClientID;
        public string ClientSecretKey;
        public string tokenPath;
        public string UserId;
        public string Password;
        public string SiteUrl;

        /// <summary>
        /// for google drive
        /// </summary>
        public string SerializePath;

        /// <summary>
        /// To indicate O365User Impersonation
        /// </summary>
        public bool ISOffice365UserImpersonation;

        //To indicate SourceUserID
        public string SourceUserID;

        public bool AddDrive;

        //To indicate ServiceAccID
        public string ServiceAccID;

        //To indicate P12keypassword
        public string P12Password;

        //To indicate GoogleDevAppName
        public string GoogleDevAppName;

        //for p12keypath bytearray
        public byte[] P12keyBytes;

        public GenericUserInfo userInfo;

        /// <summary>
        /// This is separate from the admin credentials that CreateExchUserAndMailbox and
        /// ExchangeUserCredentials carry through userInfo.
        /// </summary>
        public Credentials UserAdmin;

        public bool IsImapCommands;

        /// <summary>
        /// for user permission
        /// </summary>
        public Dictionary<string, string> permissionMapping;

        public Dictionary<string, string> UserMappingList;

        public FileStorageMode FileStorageModeType;

        public bool MaintainDate;

        public object DestinationFolder;

        public string SourceSiteTitle;

        public MigrationOption MigrateOption;

        public bool IsIncremental;

        /// <summary>
        /// Like the other dictionaries in this class, this one starts as null, so readers must
        /// check for null before using it.
        /// </summary>
        public Dictionary<string, string> DBTableEntries;

        public CreateMailboxWriterParams()
        {
            this.IsAdminCredentials = false;
            this.IsPermission = false;
            this.IsVerions = false;
            this.IsResume = false;
            this.SourceUserID = null;
            this.ServiceAccID = null;
            this.P12Password = null;
            this.GoogleDevAppName = null;
            this.P12keyBytes = null;
            this.permissionMapping = null;
            this.UserMappingList = null;
            // With CREATE as the default, an existing destination file is not replaced unless
            // REPLACE is set.
            this.FileStorageModeType = FileStorageMode.CREATE;
            this.MaintainDate = false;
            this.DestinationFolder = null;
            this.SourceSiteTitle = null;
            // CreateNew is the default, so migrated items go into a new folder at the destination
            // unless Overwrite or CreateVersion is chosen.
            this.MigrateOption = MigrationOption.CreateNew;
            this.IsIncremental = false;
            this.DBTableEntries = null;
        }
    }

    /// <summary>
    /// For future it should contain more propertyies
    /// so that it can be inherited for different user
    /// types.
    /// </summary>
    [Serializable()]
    public class GenericUserInfo
    {
    }

    /// <summary>
    /// For creating exchange mailbox writer params.
    /// </summary>
    public class CreateExchUserAndMailbox : GenericUserInfo
    {
        public User UserObj;
        public Credentials UserAdmin;

        public CreateExchUserAndMailbox() { }
    }

    [Serializable()]
    public class ExchangeUserCredentials : GenericUserInfo
    {
        /// <summary>
        /// As in User, the internal backing fields let same-assembly code bypass the setter checks,
        /// and each field stays null until its property is assigned.
        /// </summary>
        internal string m_SamAccountName;
        internal string m_exchServerName;
        internal string m_UserSMTPAdd;

        public Credentials UserAdmin;

        public ExchangeVersion ExchangeVersion;
        internal string m_ExchangeServerIP;
        internal string m_ExchangeActDirIP;

        internal bool m_UseImpersonation;

        internal bool m_SearchInSubDomain;

        public string SamAccountName
        {
            get { return this.m_SamAccountName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("SamAccountName is null");
                this.m_SamAccountName = value;
            }
        }

        public string exchServerName
        {
            get { return this.m_exchServerName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("exchServerName is null");
                this.m_exchServerName = value;
            }
        }

        public string UserSMTPAdd
        {
            get { return this.m_UserSMTPAdd; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new Exception("User SMTP Address is null");
                this.m_UserSMTPAdd = value;
            }
        }

        public string ExchangeServerIP
        {
            get { return this.m_ExchangeServerIP; }
            set
            {
                // This setter uses the same null-or-empty rule as the others, but its exception
                // message names the SMTP address rather than this property, so the message does
                // not identify which value failed.
                if (string.IsNullOrEmpty(value))
                    throw new Exception("User SMTP Address is null");
                this.m_ExchangeServerIP = value;
            }
        }

        public string ExchangeActDirIP
        {
            get { return this.m_ExchangeActDirIP; }
            set
            {
                // This exception message also names the SMTP address and not this property.
                if (string.IsNullOrEmpty(value))
                    throw new Exception("User SMTP Address is null");
                this.m_ExchangeActDirIP = value;
            }
        }

        public bool UseImpersonation
        {
            get { return this.m_UseImpersonation; }
            set { this.m_UseImpersonation = value; }
        }

        public bool SearchInSubDomain
        {
            get { return this.m_SearchInSubDomain; }
            set { this.m_SearchInSubDomain = value; }
        }
    }

    /// <summary>
    /// for pdf export service
    /// </summary>
    [Serializable()]
    public class PdfExportService
    {
        public PDFSettings m_PdfSettings;

        public string m_DestinationFolderPath;

        public string m_TempStorageFolderPath;

        public byte[] m_MailItemArray;

        public byte[] m_FolderObjArray;

        public string m_DestinationFileName;

        public PdfExportService()
        {
            // The buffer is preallocated at 2,000,000 bytes on every construction, so each
            // instance holds about 2 MB before any folder data is assigned, and serializing the
            // object carries the whole array.
            this.m_FolderObjArray = new byte[2000000];
        }
    }

    [Serializable()]
    public class NSFWriterParams : CreateWriterParams
    {
        public bool IsDominoServer;

        public string DominoServerName;

        public string DominoClientPassword;

        public NSFWriterParams()
        {
            this.IsDominoServer = false;
            this.DominoServerName = string.Empty;
            this.DominoClientPassword = string.Empty;
        }
    }

    /// <summary>
    /// to store the naming convention of the file created
    /// </summary>
    [Serializable()]
    public class NamingConvention
    {
        public string PropName;
        public PropType PType;
        public string Format;

        /// <summary>
        /// PType is not set here, so it defaults to Property, the first member of PropType.
        /// </summary>
        public NamingConvention()
        {
            this.PropName = null;
            this.Format = null;
        }
    }

    [Serializable()]
    public class PdfBatesNum
    {
        public string PrefixText;
        public string SufixText;
        /// <summary>
        /// The start number, digit count and increment are kept as strings, so the code that reads
        /// them must parse them and handle null or non-numeric text. The ...ForFile fields below
        /// hold a separate set of the same values for file naming.
        /// </summary>
        public string BatesStartNo;
        public string BatesNoOfDigit;
        public string IncrementedBy;

        public string PrefixTextForFile;
        public string SufixTextForFile;
        public string BatesStartNoForFile;
        public string BatesNoOfDigitForFile;
        public string IncrementedByForFile;

        public string TextSeperator;
        public bool SameBatesNo;
        public string ConfidentialText;
        public string ConfidentialTextPos;

        public string DestPath;

        public Position _BatesNumberPosition;
        public bool _bool_exportedFileNameAsPrefix;
        public bool _BatesNumberOfDigitIsOn;
        public bool BatesAcrossPDF;

        public bool ChkDateTime;
        public string _DateTimeFormat;
        public Position _DateStampPosition;
        public string FontSize;
        public string _FontType;
        /// <summary>
        /// Null means no color was chosen; it is kept distinct from any real Color value, including
        /// Color.Empty.
        /// </summary>
        public Color? ColorSelected;


        public PdfBatesNum()
        {
            this.PrefixText = null;
            this.SufixText = null;
            this.BatesStartNo = null;
            this.BatesNoOfDigit = null;
            this.IncrementedBy = null;
            this.PrefixTextForFile = null;
            this.SufixTextForFile = null;
            this.BatesStartNoForFile = null;
            this.BatesNoOfDigitForFile = null;
            this.IncrementedByForFile = null;
            this.TextSeperator = null;
            this.ConfidentialText = null;
            this.ConfidentialTextPos = null;
            this.DestPath = null;

            this.SameBatesNo = false;

            // This object defaults the page number to the bottom right and the date stamp to the
            // top right, so the two stamps do not overlap unless one position is changed.
            this._BatesNumberPosition = Position.BOTTOM_RIGHT;
            this._bool_exportedFileNameAsPrefix = false;
            // Digit padding is on by default, unlike the other flags here.
            this._BatesNumberOfDigitIsOn = true;
            this.BatesAcrossPDF = false;

            this.ChkDateTime = false;
            this._DateTimeFormat = null;
            this._DateStampPosition = Position.TOP_RIGHT;
            this.FontSize = null;
            this._FontType = null;
            this.ColorSelected = null;
        }
    }

    [Serializable()]
    public class PDFSettings
    {
        public string Paper_Orientation;
        public string Paper_Size;
        /// <summary>
        /// Margins, font size and rotation are strings that start out empty, and parsing them is
        /// left to the consumer. Page_Width is an int here, while PDFSettings2 stores Page_Height
        /// as a float.
        /// </summary>
        public string Top_Margin;
        public string Bottom_Margin;
        public string Left_Margin;
        public string Right_Margin;
        public string Font_Size;
        public string Font_Color;
        public string Font_Family;
        public bool AppendAttachtoPdf;
        /// <summary>
        /// The constructor leaves this list null, so callers must check for null before filtering
        /// attachment types.
        /// </summary>
        public List<string> AppendAttachmentType; // Export only selected type
        public bool SaveAttachNativeFormat;
        public bool MIMEView;

        public int Page_Width;

        public string PageRotateAngle;

        public PdfBatesNum PdfBatesNum;

        public bool BatesNumbering;

        /// <summary>
        /// These attachment and merge options are not set by the constructor and start as false or
        /// null.
        /// </summary>
        public bool createFolderforAttach;
        public string SaveAttachNamingCon;

        public bool SaveAttachAsOnDisk;
        public bool SaveAttachAsAppend;
        public bool SaveAttachOnPin;

        public bool CreateSingle_PDF;
        public string MergPDFFileName;

        public PDFSettings()
        {
            this.Paper_Orientation = string.Empty;
            this.Paper_Size = string.Empty;
            this.Top_Margin = string.Empty;
            this.Bottom_Margin = string.Empty;
            this.Left_Margin = string.Empty;
            this.Right_Margin = string.Empty;
            this.Font_Size = string.Empty;
            this.Font_Color = string.Empty;
            this.Font_Family = string.Empty;
            this.AppendAttachtoPdf = false;
            this.SaveAttachNativeFormat = false;
            this.MIMEView = false;
            this.Page_Width = 0;
            this.PageRotateAngle = string.Empty;
            this.PdfBatesNum = null;
            this.BatesNumbering = false;
        }
    }

    [Serializable()]
    public class PDFSettings2 : PDFSettings
    {
        public float Page_Height;
        public float Page_Zoom;
        public string PdfToolPath;
        public string PageHeaderText;
        public string PageFooterText;
        public bool GenerateTOC;
        public string TOCHeaderText;
        public bool GrayScale;
        public bool PageLowQuality;
        public bool CustodianInfo;
        public bool ExportHTMLScript;
        public bool ExportRtfScript;
        public bool AddWaterMarks;

        public PDFSettings2()
        {
            // Height and zoom start at 0; any meaning of 0, such as a default size, is decided by
            // the code that reads them.
            this.Page_Height = 0;
            this.Page_Zoom = 0;
            this.PdfToolPath = string.Empty;
            this.PageHeaderText = string.Empty;
            this.PageFooterText = string.Empty;
            this.GenerateTOC = false;
            this.TOCHeaderText = string.Empty;
            this.GrayScale = false;
            this.PageLowQuality = false;
            this.CustodianInfo = false;
            this.ExportHTMLScript = false;
            this.ExportRtfScript = false;
            this.AddWaterMarks = false;
        }
    }
}
