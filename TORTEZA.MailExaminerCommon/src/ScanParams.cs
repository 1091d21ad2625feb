using System;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// How much of a file a reader's Scan goes through; Normal, the default, reads the folders and
    /// their items.
    /// </summary>
    public enum ScanType
    {
        Normal,
        /// <summary>
        /// Only the meta data of the file: its folders, not their items.
        /// </summary>
        Meta_Data,
        NONE_EXCEPT_FOLDERS,
        /// <summary>
        /// The scan modes that the Add File dialogs offer, in each of their spellings.
        /// </summary>
        Quick,
        Advance,
        Basic,
        QuickScan,
        AdvanceScan
    }

    /// <summary>
    /// What the caller of a reader means to do with the items it gets; the readers name the same
    /// modes in several spellings, so each spelling is a member of its own.
    /// </summary>
    public enum Mode
    {
        Default,
        View,
        Export,
        VIEW,
        EXPORT,
        CONVERT,
        DIRECT,
        STANDALONE,
        DetailMode,
        PreviewMode,
        MessageConvert,
        Emails,
        INCREENTALID
    }

    /// <summary>
    /// Limits of the demo version
    /// </summary>
    public class DemoLimit
    {
        /// <summary>
        /// Number of mails a demo version reads from one folder
        /// </summary>
        public int Maildemolimit;
    }

    /// <summary>
    /// Parameters given to IReader.Scan
    /// </summary>
    public class ScanParams
    {
        public ScanType m_objScanType;
        public Mode m_objMode;
        /// <summary>
        /// Filters applied to the items found during the scan; null applies none.
        /// </summary>
        public GetParams m_objGetParams;
        public bool m_blIsDemoVersion;
        /// <summary>
        /// Read only when m_blIsDemoVersion is set; null sets no limit.
        /// </summary>
        public DemoLimit demolimit;
    }

    /// <summary>
    /// Parameters given to the Get calls of a reader: the mode and the filters of the items.
    /// </summary>
    public class GetParams
    {
        public Mode EnumMode;
        /// <summary>
        /// Null excludes no attachment.
        /// </summary>
        public AttachFilterOptions AttachFilter;
        /// <summary>
        /// Null filters no item by date.
        /// </summary>
        public ObjectFilterOptions ObjectFilter;
    }

    /// <summary>
    /// Which attachments are left out of the items read.
    /// </summary>
    public class AttachFilterOptions
    {
        public bool ExcludeAll;
        public bool ExcludeSpecific;
    }

    /// <summary>
    /// Date ranges of the items read, both bounds inclusive; a bound of DateTime.MinValue filters
    /// nothing for its item kind. The mail range is applied only when bIsEmailFilter is set.
    /// </summary>
    public class ObjectFilterOptions
    {
        public bool bIsEmailFilter;
        public DateTime ObjDateMailFrom;
        public DateTime ObjDateMailTo;
        public DateTime ObjDateCalFrom;
        public DateTime ObjDateCalTo;
        public DateTime ObjDateTaskFrom;
        public DateTime ObjDateTaskTo;
        public DateTime ObjJournalFrom;
        public DateTime ObjJournalTo;
    }

    /// <summary>
    /// The item kinds a scan asks for; bChkAll asks for every kind.
    /// </summary>
    public class CheckItemType
    {
        public bool bChkAll;
        public bool bCkhMail;
        public bool bCkhCalendar;
        public bool bCkhContact;
        public bool bCkhJournal;
        public bool bCkhNote;
        public bool bCkhDistList;
        public bool bCkhTask;
    }

    /// <summary>
    /// Passed with eFolderItemsCompletion once a reader has gone through the items of a folder.
    /// </summary>
    public class ClsFolderCompletion
    {
        /// <summary>
        /// The FolderID of the folder
        /// </summary>
        public object m_objFolderID;
        /// <summary>
        /// Number of items found in the folder
        /// </summary>
        public uint m_uiFolderItemsCnt;
    }
}
