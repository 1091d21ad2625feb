using System;
using System.Collections;
using System.Collections.Generic;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.Writer
{
    #region Structs

    /// <summary>
    /// Used to hold Naming Convention Properties
    /// </summary>
    [Serializable]
    public class NamingConventionForAttachments
    {
        public ArrayList AttachmentNamingConventionProperties;
        public string Delimiter;
        public string Prefix;
        public string Suffix;

        /// <summary>
        /// Constructor for NamingConventionForAttachments class
        /// </summary>
        public NamingConventionForAttachments()
        {
            // Every member starts null, so writers must treat a missing list, delimiter, prefix or
            // suffix as possible.
            AttachmentNamingConventionProperties = null;
            Delimiter = null;
            Prefix = null;
            Suffix = null;
        }
    }

    /// <summary>
    /// It stores the parameters used while creating a file
    /// </summary>
    [Serializable]
    public class CreateParams
    {
        /// <summary>
        /// May be null when no attachment naming convention is given.
        /// </summary>
        public NamingConventionForAttachments AttachmentConventionObject;
        /// <summary>
        /// The content of the file that has to be created
        /// </summary>
        public string HtmlContent;
        /// <summary>
        /// The path where the file has to be stored
        /// </summary>
        public string DestinationFolderPath;
        /// <summary>
        /// The file name
        /// </summary>
        public string DestinationFileNameWithoutExtension;
        /// <summary>
        /// IWriter User Must pass an <see cref="GenericMessageItem">GenericMessageItem</see> to this property
        /// </summary>
        public SysMessagingItems.GenericMessageItem objGenericMsgItem;
        /// <summary>
        /// IWriter User Must pass an <see cref="GenericEntity">GenericEntity</see> to this property
        /// </summary>
        public SysMessagingItems.GenericEntity objGenericItem;

        /// <summary>
        /// A path where temporary files can be stored
        /// </summary>
        public string TempStorageFolderPath;
        /// <summary>
        /// Sender will be shown, if set true
        /// </summary>
        public bool ShowSender = true;
        /// <summary>
        /// Receiver will be shown, if set true
        /// </summary>
        public bool ShowReceiver = true;
        /// <summary>
        /// CC will be shown, if set true
        /// </summary>
        public bool ShowCC = true;
        /// <summary>
        /// Date will be shown, if set true
        /// </summary>
        public bool ShowDate = true;
        /// <summary>
        /// Subject will be shown, if set true
        /// </summary>
        public bool ShowSubject = true;
        /// <summary>
        /// Attachment will be shown, if set true
        /// </summary>
        public bool ShowAttachment = true;
        /// <summary>
        /// Images will be shown, if set true
        /// </summary>
        public bool ShowImages = true;

        /// <summary>
        /// RFC Headers will  be shown, if set true
        /// </summary>
        public bool ShowRfcHeaders;

        /// <summary>
        /// Internet Headers will be shown, if set true
        /// </summary>
        public bool ShowInternetHeader;
        /// <summary>
        /// Used By IWriter User To Export all Contacts into 1 Vcard 
        /// </summary>
        public bool ExportInToSingleVcard;
        /// <summary>
        /// Used By IWriter User  To Create a Seperate Folder For Attachments
        /// </summary>
        public bool CreateSeperateFolderForAttachment;
        /// <summary>
        /// Used By IWriter User to impliment truncated Export 
        /// </summary>
        public string ShortFolderPath;
        /// <summary>
        /// Style Sheet to Give a style to the final layout
        /// </summary>
        public string CssStyleSheetFilePath;
        /// <summary>
        /// WaterMark Detials
        /// </summary>
        public WatermarkDetails watermarkDetails;
        /// <summary>
        /// PDFSettings
        /// </summary>
        public SysWriterCommon.PDFSettings pdfPageDetails;
        /// <summary>
        /// DEMO LimitatioDetails
        /// </summary>
        public DemoLimitaionDetails demoLimitationDetails;

        /// <summary>
        /// Used to specify The Export Mode
        /// </summary>
        public Export_Mode ExportMode;
        /// <summary>
        /// Used to pass csv headers in CSV Writer
        /// </summary>
        public Dictionary<string, SysWriterCommon.CSVParams> csv_headers;

        /// <summary>
        /// Used By IWriter User To Export all ItemEtnries into 1 MBOX file
        /// </summary>
        public bool ExportIntoSingleMBOX;

        /// <summary>
        /// Used By IWriter User To Export all ItemEtnries into 1 Text file
        /// </summary>
        public bool ExportIntoSingleTXT;

        /// <summary>
        /// Used By IWriter User To Export all ItemEtnries into 1 CSV file
        /// </summary>
        public bool ExportIntoSingleCSV;

        /// <summary>
        /// Used By IWriter User To Export all ItemEtnries into 1 JSON file
        /// </summary>
        public bool ExportIntoSingleJSON;

        /// <summary>
        /// Used By IWriter User To Export all ItemEtnries into 1 ICS file
        /// </summary>
        public bool ExportIntoSingleICS;

        /// <summary>
        /// Used By IWriter User To Split single file into multiple files
        /// </summary>
        public string SplitsizeForICS;

        /// <summary>
        /// Used By IWriter User To Split single file into multiple files
        /// </summary>
        public bool SplitICSFileBySize;

        /// <summary>
        /// Used By IWriter User To know the item count for a folder
        /// </summary>
        public long ItemRecordCount;

        /// <summary>
        /// Used By IWriter User To know the current Item Index
        /// </summary>
        public long ItemCount;

        /// <summary>
        /// Used By IWriter User To send the details of searched file to IWriter 
        /// </summary>
        public MailExaminerCommon.CustodianDetails custodianDetails;

        /// <summary>
        /// Used By IWriter User to provide the Case Details and other Properties
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Properties;
        /// <summary>
        /// These four members have no initializer, so they are null, empty or false until the
        /// caller fills them.
        /// </summary>
        public ArrayList AttachmentsName;

        public System.Collections.Generic.List<string> AttachmentExtensionExcludeList;

        public bool CreateMailFolder;

        /// <summary>
        /// Starts at zero for every new CreateParams; callers that reuse one instance across
        /// entries must set it themselves.
        /// </summary>
        public long long_exportEntryIndex = 0;
    }

    /// <summary>
    /// It is used to hold additional parameters that are used during Create
    /// </summary>
    public class CreateParamsEx : CreateParams
    {
        /// <summary>
        /// set this property to true to save contact in single VCF file, set false to save every contact in particular file.
        /// </summary>
        public bool m_CreateSingleVCardFile;
        /// <summary>
        /// set the destination path to save the VCard file.
        /// </summary>
        public string m_DestinationPath;
        /// <summary>
        /// The parameterless form leaves single-VCard output off and the destination path null.
        /// </summary>
        public CreateParamsEx()
        {
            m_CreateSingleVCardFile = false;
            m_DestinationPath = null;
        }
        /// <summary>
        /// The first argument turns single-VCard output on or off; the second becomes
        /// m_DestinationPath as given, even if null.
        /// </summary>
        public CreateParamsEx(bool p_SingleVCardFile, string p_DestinationPath)
        {
            // Both fields are first reset to their defaults and then overwritten by the arguments,
            // so the result equals assigning the parameters directly.
            m_CreateSingleVCardFile = false;
            m_DestinationPath = null;
            m_CreateSingleVCardFile = p_SingleVCardFile;
            m_DestinationPath = p_DestinationPath;
        }
    }

    /// <summary>
    /// It is used to hold additional parameters that are used during Create
    /// </summary>
    public class CreateParamsForPrinter : CreateParams
    {
        /// <summary>
        /// Gives Printer Name
        /// </summary>
        public string PrinterName;
        /// <summary>
        /// Gives No of Copies
        /// </summary>
        public int NumberOfCopies;
    }
    #endregion

    #region IWriter_Events structs
    /// <summary>
    /// Handlers receive the ItemInfo of the item that was exported or failed.
    /// </summary>
    public delegate void ExportSuccess(ItemInfo p_objItemInfo);
    public delegate void ExportFailure(ItemInfo p_objItemInfo);
    /// <summary>
    /// Raised without arguments when the destination runs out of space; DiskFullContinue is the
    /// matching flag on the writer.
    /// </summary>
    public delegate void ExportDriveFull();
    public delegate void ExportFileNameChanged(ExportFileInfo p_objEptFileInfo);

    /// <summary>
    /// Carries the old and new names of an output file when a writer has to store it under a
    /// different name; both start null.
    /// </summary>
    public class ExportFileInfo
    {
        private string m_originalFileName;
        private string m_changedFileName;

        public string OriginalFileName
        {
            get
            {
                return m_originalFileName;
            }
            set
            {
                m_originalFileName = value;
            }
        }
        public string ChangedFileName
        {
            get
            {
                return m_changedFileName;
            }
            set
            {
                m_changedFileName = value;
            }
        }
    }


    /// <summary>
    /// Per-item result passed with the success and failure events; most string fields start empty
    /// rather than null.
    /// </summary>
    public class ItemInfo
    {
        private string m_ReaderID = string.Empty;
        private string m_Subject = string.Empty;
        private string m_FolderPath = string.Empty;
        private string m_ErrorMsg = string.Empty;
        private string m_EmlPath = string.Empty;
        private string m_SavedFilePath = string.Empty;
        private string m_OriginalFilePath = string.Empty;
        /// <summary>
        /// False until a writer records that the saved name differs from the original.
        /// </summary>
        private bool m_FileNameChanged;
        /// <summary>
        /// Export_Status, ExportedEntryID and ExcludeType have no initializer and stay null until a
        /// writer assigns them.
        /// </summary>
        private string m_Export_Status;
        private string m_ExportedEntryID;
        private string m_ExcludeType;
        /// <summary>
        /// MD5 and SHA1 start as null, unlike the string fields above, which start empty; callers
        /// must check for null before using the hash values.
        /// </summary>
        private string m_MD5 = null;
        private string m_SHA1 = null;

        /// <summary>
        /// Defaults to zero, which matches no ItemType member, until a writer sets it.
        /// </summary>
        private ItemType m_ItemType;

        public bool FileNameChanged
        {
            get
            {
                return m_FileNameChanged;
            }
            set
            {
                m_FileNameChanged = value;
            }
        }
        public string OriginalFilePath
        {
            get
            {
                return m_OriginalFilePath;
            }
            set
            {
                m_OriginalFilePath = value;
            }
        }
        public string ReaderID
        {
            get
            {
                return m_ReaderID;
            }
            set
            {
                m_ReaderID = value;
            }
        }

        public string EmlPath
        {
            get
            {
                return m_EmlPath;
            }
            set
            {
                m_EmlPath = value;
            }
        }
        /// <summary>
        /// The getter and setter use m_FolderPath, not m_Subject, so a value stored through Subject
        /// is read back through Subject but FolderPath sees a different field.
        /// </summary>
        public string Subject
        {
            get
            {
                return m_FolderPath;
            }
            set
            {
                m_FolderPath = value;
            }
        }
        /// <summary>
        /// FolderPath reads and writes m_Subject; the two properties share fields crosswise with
        /// Subject, and each starts as an empty string.
        /// </summary>
        public string FolderPath
        {
            get
            {
                return m_Subject;
            }
            set
            {
                m_Subject = value;
            }
        }
        /// <summary>
        /// ItemType of the Item Example : Vcard, Ical,etc
        /// </summary>
        public ItemType Type
        {
            get
            {
                return m_ItemType;
            }
            set
            {
                m_ItemType = value;
            }
        }
        public string ErrorMsg
        {
            get
            {
                return m_ErrorMsg;
            }
            set
            {
                m_ErrorMsg = value;
            }
        }
        public string SavedFilePath
        {
            get
            {
                return m_SavedFilePath;
            }
            set
            {
                m_SavedFilePath = value;
            }
        }
        public string Export_Status
        {
            get
            {
                return m_Export_Status;
            }
            set
            {
                m_Export_Status = value;
            }
        }
        public string ExportedEntryID
        {
            get
            {
                return m_ExportedEntryID;
            }
            set
            {
                m_ExportedEntryID = value;
            }
        }

        public string ExcludeType
        {
            get
            {
                return m_ExcludeType;
            }
            set
            {
                m_ExcludeType = value;
            }
        }

        public string MD5
        {
            get
            {
                return m_MD5;
            }
            set
            {
                m_MD5 = value;
            }
        }
        public string SHA1
        {
            get
            {
                return m_SHA1;
            }
            set
            {
                m_SHA1 = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// InterProcessing is the first member and so the default when ExportMode is not set.
    /// </summary>
    public enum Export_Mode
    {
        InterProcessing,
        IntraProcessing
    }

    #region ItemType
    /// <summary>
    /// Values start at 1, so a default-initialized ItemType of 0 is not a named member.
    /// </summary>
    public enum ItemType
    {
        APPOINTMENT = 1,
        CONTACT = 2,
        JOURNAL = 3,
        NOTE = 4,
        STICKYNOTE = 5,
        TASK = 6,
        DISTRIBUTIONLIST = 7,
        OTHERS = 8,
        ATTACHMENT = 9,
        DOCUMENT = 10,
        CHAT = 11,
        CALL = 12,
        SMS = 13,
        EMAIL = 14,
        /// <summary>
        /// The NSF writer's names for the same types.
        /// </summary>
        Email = EMAIL,
        Calendar = APPOINTMENT,
        Task = TASK,
        Contact = CONTACT,
        Group = DISTRIBUTIONLIST,
        Journal = JOURNAL,
        /// <summary>
        /// The DOCX and printer writers' names.
        /// </summary>
        Mail = EMAIL,
        CALENDAR = APPOINTMENT,
        /// <summary>
        /// The Office 365 writer's names.
        /// </summary>
        MAIL = EMAIL,
        DISTLIST = DISTRIBUTIONLIST
    }
    #endregion

    #region IWriter Definition
    /// <summary>
    /// Writer Module Used to interect with the Writer Factory
    /// </summary>
    public abstract class IWriterFactory
    {
        /// <summary>
        /// Creates an Instance of the Writer and gives the <see cref="IWriter">IWriter</see> object to the user
        /// </summary>
        /// <param name="p_objCreateParam">An <see cref="CreateWriterParams">CreateWriterParams</see>
        /// object. Input Parameters can be given to tis property</param>
        /// <returns>An <see cref="IWriter">Writer</see> object</returns>
        public abstract IWriter CreateInstance(SysWriterCommon.CreateWriterParams p_objCreateParam);
    }
    /// <summary>
    /// It is a Writer Module. Main Functions are written here
    /// </summary>
    public interface IWriter
    {
        /// <summary>
        /// The events and the Raise methods are paired; raising goes through the writer so every
        /// subscriber sees the same ItemInfo.
        /// </summary>
        event ExportSuccess OnExportSuccess;
        event ExportFailure OnExportFailure;
        event ExportDriveFull OnExportDriveFull;
        event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Each method is expected to fire the event of the same name with the given argument.
        /// </summary>
        void RaiseOnExportSuccess(ItemInfo p_Info);
        void RaiseOnExportFailure(ItemInfo p_Info);
        void RaiseOnExportDriveFull();
        void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo);

        /// <summary>
        /// It will create a folder in specified folders in the specified path
        /// </summary>
        /// <param name="p_objFolder">A Folder Object</param>
        /// <returns>True On Success</returns>
        bool AddFolder(Folder p_objFolder);

        /// <summary>
        /// Read and set by the caller to decide whether export continues after a drive-full event.
        /// </summary>
        bool DiskFullContinue { get; set; }

        /// <summary>
        /// It will add all the folder items i.e files in the specified folders in the specified directory
        /// </summary>
        /// <param name="p_objFolder">A Folder Object</param>
        /// <param name="p_objItems">List of items to be added</param>
        /// <returns>True On Success</returns>
        bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems);

        /// <summary>
        /// It will add files in the specified directory for the passed entry (one entry at a time)
        /// </summary>
        /// <param name="p_objFolder">A Folder Object</param>
        /// <param name="p_objParams">Creation Params</param>
        /// <returns>"True" On Success</returns>
        bool AddItem(Folder p_objFolder, CreateParams p_objParams);

        /// <summary>
        /// It will add files in the specified directory for the passed entry (all entry at a time)
        /// </summary>
        /// <param name="p_objFolder">A Folder Object</param>
        /// <param name="p_objParams">Creation Params</param>
        /// <returns>"True" On Success</returns>
        bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams);

        /// <summary>
        /// It gives the GUID object to associated with this Writer
        /// </summary>
        System.Guid GetWriterID();

        /// <summary>
        /// used to realease the file objects
        /// </summary>
        void Release();
    }
    #endregion

    #region Details
    /// <summary>
    /// Serializable so it can travel inside CreateParams, which is also marked Serializable.
    /// </summary>
    [Serializable]
    public class DemoLimitaionDetails
    {
        /// <summary>
        /// Both fields start at their defaults: a null HTML string and not in demo mode.
        /// </summary>
        private string strHTMLStringToAdd;
        private bool bIsDemoVersion;
        /// <summary>
        /// Html string that we have to add in the topmost position
        /// </summary>
        public string HTMLDEMOTEXT
        {
            get
            {
                return strHTMLStringToAdd;
            }
            set
            {
                strHTMLStringToAdd = value;
            }
        }
        /// <summary>
        /// Demo Version OR NOT
        /// </summary>
        public bool IS_DEMO_VERSION
        {
            get
            {
                return bIsDemoVersion;
            }
            set
            {
                bIsDemoVersion = value;
            }
        }
    }

    /// <summary>
    /// Serializable for the same reason as the demo details, since CreateParams holds an instance
    /// of it.
    /// </summary>
    [Serializable]
    public class WatermarkDetails
    {
        /// <summary>
        /// Used to Get source path
        /// </summary>
        public string sourcePath;
        /// <summary>
        ///  Used to Get destination path
        /// </summary>
        public string destinationPath;
        /// <summary>
        ///  Used to Get Image path
        /// </summary>
        public string ImagePath;
        /// <summary>
        ///  Used to Give position of Watermark text
        /// </summary>
        public SysWriterCommon.Position position = (SysWriterCommon.Position)5;
        /// <summary>
        ///  Used to Give Watermark Image Opacity
        /// </summary>
        public float imageOpacity;
        /// <summary>
        ///  Used to Give Whether Water mark to be scalet OR not
        /// </summary>
        public bool scaleTofit;
        /// <summary>
        ///   Used to given Position in X axis
        /// </summary>
        public int X_Position;
        /// <summary>
        ///   Used to given Position in Y axis
        /// </summary>
        public int Y_Position;
    }
    #endregion
}
