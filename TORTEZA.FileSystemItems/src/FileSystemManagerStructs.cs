using System;
using System.Text;

namespace TORTEZA.FileSystemItems
{
    ///
    /// <summary>
    /// This class contains the base parameters required for
    /// opening a disk drive
    /// </summary>
    ///
    [Serializable]
    public class FileSystemReaderParams
    {

        public string DriveFilePath
        {
            get { return m_strDriveFilePath; }
            set { m_strDriveFilePath = value; }
        }
        public string PartitionName
        {
            get { return m_strPartitionName; }
            set { m_strPartitionName = value; }
        }
        public string ReaderID
        {
            get { return m_strReaderID; }
            set { m_strReaderID = value; }
        }
        /// <summary>
        /// This and the next five properties mirror the Win32 CreateFile arguments and are kept as
        /// raw UInt32/IntPtr values so they can be passed through unchanged.
        /// </summary>
        public UInt32 DesiredAccess
        {
            get { return m_uintDesiredAccess; }
            set { m_uintDesiredAccess = value; }
        }
        public long PartitionStartOffset
        {
            get { return m_intPartitionStartOffset; }
            set { m_intPartitionStartOffset = value; }
        }
        public UInt32 SharedMode
        {
            get { return m_uintSharedMode; }
            set { m_uintSharedMode = value; }
        }
        public IntPtr SecurityAttributes
        {
            get { return m_iptrSecurityAttributes; }
            set { m_iptrSecurityAttributes = value; }
        }
        public UInt32 CreationDisposition
        {
            get { return m_uintCreationDisposition; }
            set { m_uintCreationDisposition = value; }
        }
        public UInt32 FlagsAndAttributes
        {
            get { return m_uintFlagsAndAttributes; }
            set { m_uintFlagsAndAttributes = value; }
        }
        public IntPtr TemplateFile
        {
            get { return m_iptrTemplateFile; }
            set { m_iptrTemplateFile = value; }
        }

        /// <summary>
        /// The setter stores the array reference itself, so later changes to the caller's array
        /// show up here.
        /// </summary>
        public byte[] BootSectorBlock
        {
            get { return m_btBootSectorBlock; }
            set { m_btBootSectorBlock = value; }
        }

        private string m_strDriveFilePath;
        private UInt32 m_uintDesiredAccess;
        private Int64 m_intPartitionStartOffset;
        private UInt32 m_uintSharedMode;
        private IntPtr m_iptrSecurityAttributes;
        private UInt32 m_uintCreationDisposition;
        private UInt32 m_uintFlagsAndAttributes;
        private IntPtr m_iptrTemplateFile;

        private byte[] m_btBootSectorBlock;

        private string m_strReaderID;

        private string m_strPartitionName;
    }

    ///
    /// <summary>
    /// This structure contains detailed information for a
    /// folder on a given filesystem
    /// </summary>
    ///
    [Serializable]
    public class SysFolder
    {
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public long ParentFolderID
        {
            get { return m_intParentFolderID; }
            set { m_intParentFolderID = value; }
        }

        public string ShortName
        {
            get { return m_strShortName; }
            set { m_strShortName = value; }
        }
        public string FolderPath
        {
            get { return m_strFolderPath; }
            set { m_strFolderPath = value; }
        }
        /// <summary>
        /// An unset date stays at DateTime.MinValue, since DateTime is a value type.
        /// </summary>
        public DateTime Created
        {
            get { return m_dtCreated; }
            set { m_dtCreated = value; }
        }
        public DateTime Modified
        {
            get { return m_dtModified; }
            set { m_dtModified = value; }
        }
        public DateTime LastAccess
        {
            get { return m_dtLastAccess; }
            set { m_dtLastAccess = value; }
        }
        /// <summary>
        /// May be null until assigned; nothing here creates it.
        /// </summary>
        public FolderID FolderID
        {
            get { return m_objFolderID; }
            set { m_objFolderID = value; }
        }

        /// <summary>
        /// Defaults to false, so a folder counts as present unless marked otherwise.
        /// </summary>
        public bool Deleted
        {
            get { return m_blDeleted; }
            set { m_blDeleted = value; }
        }
        private string m_strName;
        private string m_strShortName;
        private string m_strFolderPath;
        private Int64 m_intParentFolderID;
        private DateTime m_dtCreated;
        private DateTime m_dtModified;
        private DateTime m_dtLastAccess;
        private FolderID m_objFolderID;

        private bool m_blDeleted;
    }

    /// <summary>
    /// Class provide the data structure to hold the folder id
    /// </summary>
    [Serializable]
    public class FolderID
    {
        /// <summary>
        /// Node numbers are unique only within one reader, so combine with ReaderID (see
        /// GetUniqueFolderID) when folders from several readers are mixed.
        /// </summary>
        public Int64 FolderNodeNumber
        {
            get { return m_lngFolderNodeNumber; }
            set { m_lngFolderNodeNumber = value; }
        }

        public string ReaderID
        {
            get { return m_strReaderID; }
            set { m_strReaderID = value; }
        }

        /// <summary>
        /// Function returns the folder id
        /// </summary>
        /// <returns>The Folder ID</returns>
        public string GetUniqueFolderID()
        {
            // The ID is the reader ID, an underscore, then the node number in decimal, e.g. reader
            // "R1" with node 42 gives "R1_42". A null reader ID is appended as empty text, giving
            // "_42".
            StringBuilder sbFolderID = new StringBuilder(m_strReaderID);
            sbFolderID.Append("_");
            sbFolderID.Append(m_lngFolderNodeNumber);
            return sbFolderID.ToString();
        }

        private Int64 m_lngFolderNodeNumber;

        private string m_strReaderID;
    }

    /// <summary>
    /// Enum to hold diffrent file attribute types
    /// </summary>
    public enum ATTRIBUTES
    {
        /// <summary>
        /// Standard Information
        /// </summary>
        STANDARD_INFO = 0x10,
        /// <summary>
        /// Attribute list
        /// </summary>
        ATTR_LIST = 0x20,
        /// <summary>
        /// File name
        /// </summary>
        FILE_NAME = 0x30,
        /// <summary>
        /// Data
        /// </summary>
        DATA = 0x80
    }

    /// <summary>
    /// Holds the parameters of a storage
    /// </summary>
    public class StorageParams
    {
        public FileSystemReaderParams FileSystemReaderParams
        {
            get { return m_objFileSystemReaderParams; }
            set { m_objFileSystemReaderParams = value; }
        }

        /// <summary>
        /// File System Reader parameters
        /// </summary>
        private FileSystemReaderParams m_objFileSystemReaderParams;
    }

    /// <summary>
    /// Enum to indicate Search filter type
    /// </summary>
    public enum SearchFilterType
    {
        /// <summary>
        /// None is the first member and therefore the default value, meaning no date filter.
        /// </summary>
        None,
        Created,
        Modified,
        LastAccess
    }

    /// <summary>
    /// Enum to indicate Scan type
    /// </summary>
    public enum ScanType
    {
        /// <summary>
        /// Quick search
        /// </summary>
        Quick,
        /// <summary>
        /// Advance search
        /// </summary>
        Advance
    }

    /// <summary>
    /// Enum to store the file systems supported by the software
    /// </summary>
    public enum FileSystemType
    {
        /// <summary>
        /// NTFS File System
        /// </summary>
        NTFS = 0,

        /// <summary>
        /// FAT32 File System
        /// </summary>
        FAT32
    }

    /// <summary>
    ///  Define various types of drives supported by the tool.
    /// </summary>
    public enum StorageType
    {
        /// <summary>
        /// EnCase 1
        /// </summary>
        E01,

        /// <summary>
        /// VMware
        /// </summary>
        VMWARE,

        /// <summary>
        /// Hard Disk Drive
        /// </summary>
        HDD,

        /// <summary>
        /// Virtual Hard Disk
        /// </summary>
        VHD,

        /// <summary>
        /// Pen Drive
        /// </summary>
        PENDRIVE
    }

    /// <summary>
    /// As a struct every flag starts false and the whole set is copied on assignment, so a change
    /// to a copy does not affect the original.
    /// </summary>
    [Serializable]
    public struct SCAN_FILTER
    {
        public bool EDB; //Outlook
        public bool EML; //Outlook Express
        public bool EMLX; //Apple
        public bool MSG; //Outlook
        public bool DBX; //Outlook Express
        public bool NSF; //Lotus Notes
        public bool OLM; //Mac Outlook
        public bool BAT; //Lotus Notes
        public bool PST; //Outlook
        public bool OST; //Outlook
        public bool MBOX; //Thunderbird
        /// <summary>
        /// ALL is a separate flag; setting it does not change the individual flags, nor do they
        /// change it.
        /// </summary>
        public bool ALL; //All

    }

    /// <summary>
    /// Indicate Scan Mode
    /// </summary>
    [Serializable]
    public enum SCAN_MODE
    {
        /// <summary>
        /// Object is the first member and therefore the default mode.
        /// </summary>
        Object,
        ObjectAndFile
    }

}
