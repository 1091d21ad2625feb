/*
 * Reads a source path of MSG data as a mailbox and reports what it finds through two parallel sets
 * of events: the reader-interface events and this class's own On* events. One constructor restores
 * state from a deserialised file. The other builds a fresh reader whose mailbox identity is
 * derived by hashing a fixed string, so every instance gets the same ID. Both constructors first
 * reject any key other than one fixed value, then require ValidateLic to pass. Both also set a
 * static mail path on MessageClass, which every instance shares.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using Logger;
using System.Data;
using System.Text;
using System.Xml.XPath;
using System.Linq;
using System.Security;
using TORTEZA.MailExaminerCommon;
using System.Timers;
using TORTEZA.SysReader2Helper;
using TORTEZA.SysMessagingItems;
using System.Security.Cryptography;
using Aspose.Email;
using Aspose.Email.Mapi;
namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : TORTEZA.Reader.Reader2.IReader2, TORTEZA.Reader.IReader, System.ICloneable
    {
        /// <summary>
        /// Static, so every MSGReader instance reads and writes the same mode value.
        /// </summary>
        public static TORTEZA.MailExaminerCommon.Mode m_enumMode;
        private bool m_bStopProcess = false;
        Mailbox m_Mailbox = null;
        /// <summary>
        /// Plain wrapper over strSrcFilePath; both parameterised constructors set it to the source
        /// MSG path.
        /// </summary>
        public string m_strSrcFilePath
        {
            get { return strSrcFilePath; }
            set { strSrcFilePath = value; }
        }
        private string strSrcFilePath = string.Empty;
        public string m_strDestFolderPath
        {
            get { return strDestFolderPath; }
            set { strDestFolderPath = value; }
        }
        private string strDestFolderPath = string.Empty;

        private int m_iEmlFound = 0;

        string m_DestFolderPath = string.Empty;

        /// <summary>
        /// Null until assigned elsewhere.
        /// </summary>
        DataTable m_attachmentDTObj = null;
        private bool m_bCreateMsg = false;

        ExceptionLogger m_objMSGAnalyserReaderLogger = null;
        private string m_strMSGFolderPathForMSG = string.Empty;

        private string m_ReaderID = string.Empty;

        public Guid m_ReaderGuid
        {
            get
            {
                return m_readerId;
            }

            set
            {
                m_readerId = value;
            }
        }
        public MailboxID M_MailBoxId
        {
            get
            {
                return m_mailBoxId;
            }

            set
            {
                m_mailBoxId = value;
            }
        }

        private MailboxID m_mailBoxId;
        /// <summary>
        /// These two flags are static, so an interrupt or progress state set by one reader is seen
        /// by all readers in the process.
        /// </summary>
        private static bool m_bIsInterupt = false;
        static bool m_bIsProgress;
        String m_strCurrentFolderID = null;
        private string m_strViewType = string.Empty;
        private FolderID m_strFolderId;
        #region IReader members

        public event MailboxFound eGetMailbox;
        public event FolderFound eGetFolder;
        public event MailFound eGetMail;
        public event AttachmentFound eGetAttachment;
        public event UpdatePercentage eGetPercentage;
        public event FolderItemsCompletion eFolderItemsCompletion;

        #endregion
        #region Events

        /// <summary>
        /// A second event set alongside the interface events above; the private handler accessors
        /// below read from both sets.
        /// </summary>
        public event OnMailboxFound MailboxFound;
        public event OnFolderFound FolderFound;
        public event OnMailFound MailFound;
        public event OnAttachmentFound AttachmentFound;
        public event PercentageUpdate eUpdatePercentage;
        public event OnFolderItemCompletion eFolderItemCompletion;
        #endregion

        /// <summary>
        /// Created with the instance, so it is never null even when no constructor runs init.
        /// </summary>
        private Dictionary<string, Folder> m_Folders = new Dictionary<string, Folder>();

        public MSGReader()
        {
            m_objMSGAnalyserReaderLogger = new ExceptionLogger("MSGReader");
        }
        public MSGReader(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
        {
            // A null or empty key throws ArgumentNullException. Any other value that does not
            // match the fixed string throws a plain Exception, before the logger is created.
            if (string.IsNullOrEmpty(p_strkey)) throw (new System.ArgumentNullException(p_strkey));
            if (!"{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}".Equals(p_strkey))
                throw (new System.Exception());

            m_objMSGAnalyserReaderLogger = new ExceptionLogger("MSGReader");
            m_strMSGFolderPathForMSG = p_objDeSerialiseParams.m_strDeserialiseFilePath;
            // The licence is checked before DeSerialize, so a failed check stops construction
            // before the file is read.
            if (!ValidateLic()) throw (new System.Exception(" === Invalid license "));

            DeSerialize(p_objDeSerialiseParams.m_strDeserialiseFilePath);
            // This reads m_DestFolderPath after DeSerialize has run, so whatever value DeSerialize
            // leaves there is published to MessageClass and written back into the caller's params
            // object.
            MessageClass.TempMailPath = m_DestFolderPath;
            p_objDeSerialiseParams.m_strDestinationPath = m_DestFolderPath;
            p_objDeSerialiseParams.m_strSourcePath = m_strMSGFolderPathForMSG;

            m_strSrcFilePath = m_strMSGFolderPathForMSG;

            m_dTblFolders = new DataTable();
            m_FolderObj = new ArrayList();

            // The table was just created, so the column is always added and Folder ID becomes its
            // only column.
            if (!m_dTblFolders.Columns.Contains("Folder ID"))
                m_dTblFolders.Columns.Add("Folder ID", typeof(string));
        }

        public MSGReader(string p_strFolderPathForMSG, string p_strViewType,string p_strDestFolderPath, string p_strParentReaderGuid)
        {
             
            if (string.IsNullOrEmpty(p_strParentReaderGuid)) throw (new System.ArgumentNullException(p_strParentReaderGuid));
            if (!"{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}".Equals(p_strParentReaderGuid))
                throw (new System.Exception());

            m_objMSGAnalyserReaderLogger = new ExceptionLogger("MSGReader");
            m_strMSGFolderPathForMSG = p_strFolderPathForMSG;
            m_DestFolderPath = p_strDestFolderPath;
            m_strSrcFilePath = p_strFolderPathForMSG;

            // The input is constant, so every reader built here gets the same Guid.
            m_ReaderGuid = 
                    GenerateGuidFromPath("PrinoVexMSGViewerPro");
            m_ReaderID = m_ReaderGuid.ToString();
            m_strViewType = p_strViewType;
            if (!ValidateLic()) throw (new System.Exception(" === Invalid license "));

            // This is the same hash of the same string as m_ReaderGuid, so strReaderType always
            // equals m_ReaderID.
            string strReaderType = GenerateGuidFromPath("PrinoVexMSGViewerPro").ToString();
            m_mailBoxId = new MailboxID(m_ReaderID, strReaderType);
            // The mailbox name is the last path segment: "C:\data\box" gives "box", while a path
            // ending in a separator gives an empty name.
            string strMailBoxName = Path.GetFileName(m_strMSGFolderPathForMSG);
            m_Mailbox = new Mailbox(m_mailBoxId, strMailBoxName);

            m_DestFolderPath = p_strDestFolderPath;
            // TempMailPath is reached through the type name, so it is shared by all instances; the
            // most recently constructed reader's destination wins.
            MessageClass.TempMailPath = p_strDestFolderPath;
            // Must run after the mailbox is built. It creates the folder table, the folder list
            // and m_ScannedFolders, which this constructor does not create otherwise.
            init();
        }

        /// <summary>
        /// This function generates a GUID from the Path.
        /// </summary>
        /// <param name="folderPath">The path of the folder to generate a GUID of.</param>
        /// <returns>The GUID generated for the specified path.</returns>
        public static Guid GenerateGuidFromPath(string folderPath)
        {
            using (MD5 md5 = MD5.Create())
            {
                // MD5 yields exactly 16 bytes, the length the Guid(byte[]) constructor requires.
                // The same string therefore always maps to the same Guid, across runs and
                // machines.
                byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(folderPath));
                return new Guid(hashBytes);
            }
        }
        private void init()
        {
            m_dTblFolders = new DataTable();
            if (!m_dTblFolders.Columns.Contains("Folder ID"))
                m_dTblFolders.Columns.Add("Folder ID", typeof(string));

            m_FolderObj = new ArrayList();
            // Among the constructors, only the path-based one reaches this line, so it is the only
            // one that creates m_ScannedFolders here.
            m_ScannedFolders = new System.Collections.Generic.Dictionary<String, FolderEntry>();
        }
        #region Events
        public event CalendarFound eventCalendarFound;
        public event ContactFound eventContactFound;
        public event TaskFound eventTaskFound;
        public event DistributionListFound eventDistributionListFound;
        #endregion
        #region Event handlers
        /// <summary>
        /// The handlers the reading code raises: the interface events above, and the backing
        /// fields of the note, journal and distribution list events.
        /// </summary>
        private MailboxFound mailboxFoundHandler { get { return eGetMailbox; } }
        private FolderFound folderFoundHandler { get { return eGetFolder; } }
        private TORTEZA.Reader.MailFound mailFoundHandler { get { return eGetMail; } }
        private OnMailFound mailFoundHandler2 { get { return MailFound; } }
        private FolderItemsCompletion folderItemsCompletionHandler { get { return eFolderItemsCompletion; } }
        private OnFolderItemCompletion folderCompletedHandler { get { return eFolderItemCompletion; } }
        private UpdatePercentage PercentageUpdater { get { return eGetPercentage; } }
        private CalendarFound appointmentFound { get { return eventCalendarFound; } }
        private ContactFound contactFoundHandler { get { return eventContactFound; } }
        private TaskFound taskFoundHandler { get { return eventTaskFound; } }
        /// <summary>
        /// Plain delegate fields rather than events, so they stay null unless assigned elsewhere.
        /// </summary>
        private NoteFound noteFoundHandler;
        private JournalFound journalFoundHandler;
        private DistributionListFound distributionListFoundHandler;
        #endregion
        #region Members
        protected System.Collections.ArrayList m_FolderObj;
        /// <summary>
        /// Keyed by string, with one DataTable per key; created with the instance, so lookups never
        /// hit a null dictionary.
        /// </summary>
        private Dictionary<string, DataTable> m_FolderId_DTMailId_MailPath = new Dictionary<string, DataTable>();
        protected DataTable m_dTblFolders;
        protected bool m_StopFlag;
        private Guid m_readerId;
        private string ASPOSE_LIC_NAME;
        private ScanParams m_ScamParams;
        private GetParams m_objGetParams;
        List<string> ExtensionList = new List<string>();
        /// <summary>
        /// Private, so no code outside this class can take a lock on the same object.
        /// </summary>
        private object m_objLock = new object();
        /// <summary>
        /// Public and mutable; callers can read or change the scanned-folder entries directly.
        /// </summary>
        public Dictionary<String, FolderEntry> m_ScannedFolders;
        #endregion

        /// <summary>
        /// All four attachment folder paths stay null until assigned.
        /// </summary>
        string f_CalendaeAttachmentFolderPath = null;
        string f_ContactAttachmentFolderPath = null;
        string f_JournalAttachmentFolderPath = null;
        string f_TaskAttachmentFolderPath = null;
    }
}
