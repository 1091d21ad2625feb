using System;
using System.Linq;
using System.Text;

namespace TORTEZA.FileSystemItems
{
    /// <summary>
    /// Percent bounds of the scan, 0 to 100 by default, so a new instance covers the whole range.
    /// </summary>
    [Serializable]
    public class ScanRange
    {
        /// <summary>
        /// Partition in the scan is allowed to add in WorkList from the offset for the percentage but can be find more that once so we will find unique based on the PartitionID
        /// </summary>
        public int From;
        /// <summary>
        /// Partition in the scan is allowed to add in WorkList from the offset for the percentage but can be find more that once so we will find unique based on the PartitionID
        /// </summary>
        public int To;

        public ScanRange()
        {
            From = 0;
            To = 100;
        }
    }


    /// <summary>
    /// SysFolderType is require when we are populating initial FolderList.
    /// Every Root Folder e.g.C,D and Logical Drives are  folders with hexadecimal Offset equal to 0 will have SysFolderType as Partition
    /// Recursively On -> Partition's index/Folder's -> any Sub Folder which is inside Parent Folder file will have SysFolder as NormalFolder
    /// </summary>
    [Serializable]
    public enum SysFolderType
    {
        NormalFolder,
        Partition
    }

    [Serializable]
    public class ReaderDetails
    {
        public System.String strReaderName;  //Used to When Partition not detected to show type of file system in Partition folder
        public System.String strFileExtension;
        public FileType Ftype;
        public bool _bool_Scan_Active;
        public bool _bool_Scan_Supported;

        //in Exfat multiple entries are present check for following flag
        public bool _bool_Folder_Entries_multiple;
    }

    [Serializable]
    public class PartitionId
    {
        private long m_lngPartitionIdOrOffset;
        public long PartitionIdOrOffset
        {
            get { return m_lngPartitionIdOrOffset; }
            set { m_lngPartitionIdOrOffset = value; }
        }
        
        private string m_strReaderId;
        public string ReaderId
        {
            get { return m_strReaderId; }
            set { m_strReaderId = value; }
        }
        public PartitionId()
        { }
        /// <summary>
        /// Throws FormatException or OverflowException if the second part is not a whole number
        /// that fits in a long.
        /// </summary>
        public PartitionId(string pReaderId, string pPartitionId)
        {
            m_strReaderId = pReaderId;
            m_lngPartitionIdOrOffset = Int64.Parse(pPartitionId);
        }


        /// <summary>
        /// Accepts only "reader_number" with exactly one underscore, so "a_b_5" or text without an
        /// underscore gives null, not an exception. A non-numeric second part still throws from the
        /// constructor.
        /// </summary>
        public static PartitionId GetPartitionObject(string p_strPartitionId)
        {
            PartitionId objPartitionId = null;
            char chrPartitionIdentifier = '_';
            string strPartitionIdentfier = String.Empty;
            if (p_strPartitionId.Contains(chrPartitionIdentifier.ToString()))
            {
                string[] arrPartitionId = p_strPartitionId.Split(chrPartitionIdentifier);
                if (arrPartitionId.Length == 2)
                {
                    objPartitionId = new PartitionId(arrPartitionId[0], arrPartitionId[1]);
                }
            }
            return objPartitionId;
        }


        /// <summary>
        /// Builds the text GetPartitionObject reads, e.g. reader "R1" and offset 2048 give
        /// "R1_2048". A reader id containing an underscore cannot be read back.
        /// </summary>
        public string GetUniquePartitionId()
        {
            // A null reader id gives an empty builder, so the result begins with the underscore.
            StringBuilder objStringBuilder = new StringBuilder(m_strReaderId);
            objStringBuilder.Append("_");
            objStringBuilder.Append(m_lngPartitionIdOrOffset);
            return objStringBuilder.ToString();
        }

    }

    public class StorageParams2
    {
        private string m_objExtraction_Path;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SCAN_MODE scanMode;

        //Save Extraction Path when Application was opened, so that this path can be reused in OpenFolderPartition 
        public string Extraction_Path
        {
            get { return m_objExtraction_Path; }
            set { m_objExtraction_Path = value; }
        }

        public SCAN_MODE ScanMode
        {
            get
            {
                return this.scanMode;
            }

            set
            {
                this.scanMode = value;
            }
        }
    }

    /// <summary>
    /// Bit flags of a FAT directory entry attribute byte; test them with a bitwise AND.
    /// </summary>
    public enum FAT32FileAttributesEnum
    {
        ReadOnly = (0x01),										//  1
        Hidden = (0x02),											//  2
        System = (0x04),											//  4
        VolumeLabel = (0x08),										//  8
        Subdirectory = (0x10),									 	//  16
        Archive = (0x20),											//  32
        Device = (0x40),											//   64
        Reserved = (0x80),
        /// <summary>
        /// Not a single bit but ReadOnly, Hidden, System and VolumeLabel together (1+2+4+8 = 15),
        /// so check it by equality before testing single bits.
        /// </summary>
        LongFileName = (0x0F)
    }

    /// <summary> Type of the file. </summary>
    [Serializable]
    public enum FileType
    {
        /// <summary>
        /// Numeric values are fixed at 0 and 1 because the type is serializable and stored values
        /// must keep their meaning.
        /// </summary>
        File = 0,
        Folder = 1,
    }

    /// <summary>
    /// Bit flags of NTFS file attributes; values up to 0x8000 fit in 16 bits, while Directory and
    /// IndexView sit in the high bits of a 32-bit field.
    /// </summary>
    public enum NTFSFilePermissionsEnum
    {
        ReadOnly = 0x0001,
        Hidden = 0x0002,
        System = 0x0004,
        Value0x08 = 0x0008,
        Value0x0010 = 0x0010,
        /// <summary>
        /// Misspelled name kept as is; renaming it breaks every reference to it.
        /// </summary>
        Archieve = 0x0020,
        Device = 0x0040,
        Normal = 0x0080,
        Temporary = 0x0100,
        SparseFile = 0x0200,
        ReparsePoint = 0x0400,
        Compressed = 0x0800,
        Offline = 0x1000,
        NotIndexed = 0x2000,
        Encrypted = 0x4000,
        Value0x8000 = 0x8000,
        Directory = 0x10000000,
        IndexView = 0x20000000
    }
}
