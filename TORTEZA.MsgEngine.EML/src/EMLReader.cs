using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Aspose.Email.Mapi;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MessagingHelper;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using TORTEZA.SysReader2Helper;
using Logger;
using Attachment = TORTEZA.SysMessagingItems.Attachment;

namespace TORTEZA.MsgEngine
{
    /// <summary>
    /// EML Reader class for reader the directory having EML files.
    /// </summary>
    public class EMLReader : IReader2, ICloneable
    {
        #region Class Definitions

        /// <summary>
        /// Names the kinds of attachment rows kept in m_attachmentDTObj; the name (ToString) is
        /// stored in the AttachmentType column and matched in Select filters. NORMAL, INLINE and
        /// EMBEBED mark parts of the mail itself, found by Index1; EMBEBED_NORMAL and
        /// EMBEBED_INLINE mark parts of an attached message, found by Index1 (the message) and
        /// Index2 (the part inside it).
        /// </summary>
        private enum AttachmentType
        {
            NORMAL = 0,
            INLINE = 1,
            EMBEBED = 2,
            EMBEBED_NORMAL = 3,
            EMBEBED_INLINE = 4
        }

        /// <summary>
        /// Lets a saved state rebuild only the types that Serialize writes; any other type throws,
        /// so DeSerialize fails. MBOXReader's saved state holds the same types and uses it too.
        /// </summary>
        internal sealed class SavedStateBinder : SerializationBinder
        {
            /// <summary>
            /// The state's own types, the dictionaries' parts and the declared types of their fields
            /// (a field's type is looked up even when the field is null).
            /// </summary>
            private static readonly Type[] m_arrAllowedTypes = new Type[]
            {
                typeof(Guid), typeof(Dictionary<string, FolderEntry>), typeof(KeyValuePair<string, FolderEntry>),
                typeof(Dictionary<string, string>), typeof(KeyValuePair<string, string>), typeof(IEqualityComparer<string>),
                EqualityComparer<string>.Default.GetType(), typeof(FolderEntry), typeof(Folder), typeof(FolderID), typeof(FolderType),
                typeof(ProeprtyData), typeof(Mailbox), typeof(MailboxID)
            };

            /// <summary>
            /// Resolves the type the stream names and accepts it only if it, or an array's element
            /// type, is one of the listed types; e.g. FolderEntry[] passes through its element
            /// FolderEntry, while Dictionary&lt;string, int&gt; throws SerializationException,
            /// which makes DeSerialize return false.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError false an unknown name gives null instead of an exception, and
                // the check below turns that null into the same SerializationException as a type
                // not in the list.
                Type objType = Type.GetType(typeName + ", " + assemblyName, false);
                // An array is allowed by its element type.
                Type objElementType = objType;
                if (objElementType != null && objElementType.IsArray)
                    objElementType = objElementType.GetElementType();
                // Array.IndexOf compares types by equality, so only the exact listed types pass; a
                // type derived from one of them is still refused.
                if (objElementType == null || Array.IndexOf(m_arrAllowedTypes, objElementType) < 0)
                    throw new SerializationException("Type is not allowed: " + typeName);
                return objType;
            }
        }

        /// <summary>
        /// MAPI property tags read by IsInlineAttachment from Aspose MapiAttachment properties; the
        /// low word is the property type, 001F for the Unicode string form and 001E for the ANSI
        /// form, so each ANSI/UNICODE pair names one property in its two encodings.
        /// </summary>
        private const long PR_ATTACH_CONTENT_ID_UNICODE = 0x3712001F;
        private const long PR_ATTACH_CONTENT_LOCATION_ANSI = 0x3713001E;
        private const long PR_ATTACH_CONTENT_LOCATION_UNICODE = 0x3713001F;
        private const long PR_ATTACH_CONTENT_DISPOSITION_ANSI = 0x3716001E;
        private const long PR_ATTACH_CONTENT_DISPOSITION_UNICODE = 0x3716001F;
        /// <summary>
        /// ATT_INVISIBLE_IN_HTML and ATT_MHTML_REF are tested as single bits of PR_ATTACH_FLAGS, so
        /// a flags value of 5 carries both; ATTACH_OLE is compared whole against PR_ATTACH_METHOD
        /// for RTF bodies.
        /// </summary>
        private const long ATT_INVISIBLE_IN_HTML = 1;
        private const long ATT_MHTML_REF = 4;
        private const long ATTACH_OLE = 6;

        #endregion

        #region Variable Definitions

        /// <summary>
        /// Stop request shared by the scanning paths: StopProcess and SetProcessFlag set it, Reset
        /// clears it, and FindAllFolders, FolderScan, ScanMails, ReadEmlFile and ReadMaildirFile
        /// check it between items, so a stop lets the current file finish and skips the rest;
        /// Serialize refuses to write while it is set.
        /// </summary>
        private bool m_bStopProcess;
        private string strSrcFilePath = String.Empty;
        private string strDestFolderPath = String.Empty;
        /// <summary>
        /// Counts mails found by ScanFolderItems across folders; no other method here changes it.
        /// </summary>
        Int32 m_iEmlFound = 0;
        /// <summary>
        /// True while GetFolderItems(GetParams, FolderID) runs and false once GetFolderItem starts;
        /// in the path overload of getMailObj it decides whether a mail rejected by the get filter
        /// is dropped (null, no eGetMail), and the three-argument SetMailProperty copies the source
        /// file only when it and m_bCreateMsg are both true.
        /// </summary>
        bool m_bIsEml;
        /// <summary>
        /// strng for SourceFilePath
        /// </summary>
        public string m_strSrcFilePath
        {
            get { return strSrcFilePath; }
            set { strSrcFilePath = value; }
        }

        /// <summary>
        /// string for DestFolderPath
        /// </summary>
        public string m_strDestFolderPath
        {
            get { return strDestFolderPath; }
            set { strDestFolderPath = value; }
        }

        /// <summary>
        /// Guid of the reader
        /// </summary>
        public Guid m_ReaderGuid
        {
            // Wraps m_readerId: the path constructor sets it from GenerateGuidFromPath,
            // DeSerialize from the saved state, and attachment ids built outside Folder Explorer
            // view use its string form.
            get { return m_readerId; }
            set { m_readerId = value; }
        }

        /// <summary>
        /// Id of the mailbox
        /// </summary>
        public MailboxID M_MailBoxId
        {
            // Wraps m_mailBoxId, which GetAttachment also replaces with the mailbox id of the
            // attachment it is asked for, so the value can change after a lookup.
            get { return m_mailBoxId; }
            set { m_mailBoxId = value; }
        }

        /// <summary>
        /// Folder that read-by-id mails are copied into by the id overload of getMailObj and in
        /// which SetMailProperty names its copies; Serialize writes it, and DeSerialize takes the
        /// saved value only when none was set first.
        /// </summary>
        private string m_DestFolderPath = String.Empty;
        /// <summary>
        /// Attachment index table read by position: column 0 mail id, 1 attachment id, 2 mail file
        /// path, 3 AttachmentType name, 4 Index1, 5 Index2 (-1 for a part of the mail itself);
        /// Select filters name the columns MailId, AttachmentType, Index1 and Index2.
        /// </summary>
        private DataTable m_attachmentDTObj = null;
        /// <summary>
        /// Folder id of the last folder GetFolderItem was asked for; ReadEmlFile restarts its count
        /// at 0 when this no longer equals the folder it is reading.
        /// </summary>
        string m_strCurrentFolderID = null;

        /// <summary>
        /// Read only by the three-argument SetMailProperty, which copies the source file into the
        /// destination folder when this and m_bIsEml are both true.
        /// </summary>
        bool m_bCreateMsg = false;
        /// <summary>
        /// Logger class object
        /// </summary>
        private ExceptionLogger m_objLogger = null;
        /// <summary>
        /// Source path the reader was opened on, a single file or a directory; Scan branches on its
        /// attributes, the mailbox name is its last segment, and GetFolderItem and
        /// GetFolderItems(GetParams, FolderID) replace it with the path of a folder opened by a
        /// MessageId.
        /// </summary>
        private string m_strEMLFolderPathForEML = String.Empty;
        /// <summary>
        /// String form of the reader Guid, used as the reader part of the folder ids FindAllFolders
        /// makes and of the mail ids setMailProperty makes.
        /// </summary>
        private string m_ReaderID = String.Empty;
        private MailboxID m_mailBoxId;
        /// <summary>
        /// View name from the path constructor; the value "Folder Explorer" makes GetFolderItems
        /// run on the caller's thread, makes the path overload of getMailObj record file paths in
        /// MailList, and makes setMailPropertyByChilkatMail build ids from the folder being opened.
        /// </summary>
        private string m_strViewType = String.Empty;
        Guid m_readerId;
        /// <summary>
        /// Folder last passed to GetFolderItem or GetFolderItems(GetParams, FolderID); in Folder
        /// Explorer view setMailPropertyByChilkatMail takes the mailbox and folder id of mails
        /// without a folder id from it.
        /// </summary>
        FolderID m_strFolderId;
        /// <summary>
        /// Pending stop for GetFolderItem and GetFolderItems(GetParams, FolderID): both clear it on
        /// entry, and only the GetParams overload then returns 0 without reading.
        /// </summary>
        protected bool m_StopFlag;
        /// <summary>
        /// m_FolderObj and m_dTblFolders are parallel: in GetFolderObject, row i of the table
        /// (column "Folder ID") and item i of the ArrayList describe the same folder.
        /// </summary>
        protected ArrayList m_FolderObj;
        protected DataTable m_dTblFolders;


        /// <summary>
        /// Dictionary of scanned folders and its items
        /// </summary>
        public Dictionary<string, FolderEntry> m_ScannedFolders;
        /// <summary>
        /// Mailbox whose reader and mailbox ids go into new folder and mail ids; Scan, Serialize
        /// and each id-based getMailObj call rebuild it from m_mailBoxId and the last segment of
        /// the source path, and a folder opened by MessageId rebuilds it from that id's mailbox.
        /// </summary>
        Mailbox m_Mailbox;
        /// <summary>
        /// Scan parameters kept by Scan; setMailPropertyByChilkatMail and setMailPropertyByMailbee
        /// read the ExcludeAll attachment filter from them, and the id overload of getMailObj reads
        /// the EXPORT mode. It is null until Scan runs, which turns both checks off.
        /// </summary>
        ScanParams m_ScanParams = null;
        /// <summary>
        /// Serialises the file read in the id overload of getMailObj with the MailList additions in
        /// ScanMails, as GetFolderItems can run the reading on a thread-pool thread.
        /// </summary>
        object m_objLock = new object();
        /// <summary>
        /// Get parameters from GetFolderItems(GetParams, FolderID); the path overload of getMailObj
        /// applies their filter and checks their EXPORT and VIEW modes, and the id overload checks
        /// EXPORT. Null means no filter and no export conversion.
        /// </summary>
        GetParams m_objGetParams = null;
        /// <summary>
        /// Lower-case file extensions to read, rebuilt by each ReadExtensionList call from the
        /// ScanFileExt setting.
        /// </summary>
        List<string> ExtensionList = new List<string>();
        /// <summary>
        /// Scan type from Scan; NONE_EXCEPT_FOLDERS means FolderScan registered folders without
        /// reading their files, so GetFolderItems(GetParams, FolderID) reads a registered folder's
        /// files when asked.
        /// </summary>
        ScanType m_ObjScanType;
        /// <summary>
        /// Folders found by FindAllFolders keyed by their path inside the mailbox; the first folder
        /// with a given path stays.
        /// </summary>
        private Dictionary<string, Folder> m_Folders = new Dictionary<string, Folder>();
        /// <summary>
        /// Per folder id, the mail id and file path table built by ScanFolderItems; a second table
        /// for the same folder id makes Add throw.
        /// </summary>
        private Dictionary<string, DataTable> m_FolderId_DTMailId_MailPath = new Dictionary<string, DataTable>();
        #endregion

        #region Events

        #region IReader2

        /// <summary>
        /// Event triggered when receiving the Calendar/Appointment item
        /// </summary>
        public event CalendarFound eventCalendarFound;

        /// <summary>
        /// Event triggered when receiving the Contact item
        /// </summary>
        public event ContactFound eventContactFound;

        /// <summary>
        /// Event triggered when receiving the Task item
        /// </summary>
        public event TaskFound eventTaskFound;

        /// <summary>
        /// Event triggered when receiving the Note item
        /// </summary>
        public event NoteFound eventNoteFound;

        /// <summary>
        /// Event triggered when receiving the Journal item
        /// </summary>
        public event JournalFound eventJournalFound;

        /// <summary>
        /// Event triggered when receiving the distribution list item
        /// </summary>
        public event DistributionListFound eventDistListFound;
        #endregion

        #region Delegate Methods

        /// <summary>
        /// this is delegate OnMailboxFound for message Class
        /// </summary>
        /// <param name="p_objMailbox">object of Mailbox class</param>
        public delegate void OnMailboxFound(Mailbox p_objMailbox);

        /// <summary>
        /// Event for OnMailboxFound
        /// </summary>
        public event OnMailboxFound MailboxFound;

        /// <summary>
        /// this is delegate OnFolderFound for message Class
        /// </summary>
        /// <param name="p_objFolder">object of Folder class</param>
        public delegate void OnFolderFound(Folder p_objFolder);

        /// <summary>
        /// Event for OnFolderFound.
        /// </summary>
        public event OnFolderFound FolderFound;

        /// <summary>
        /// this is delegate OnMailFound for message Class
        /// </summary>
        /// <param name="p_objMail">object of Mail</param>
        public delegate void OnMailFound(Mail p_objMail);

        /// <summary>
        /// Event for OnMailFound.
        /// </summary>
        public event OnMailFound MailFound;

        /// <summary>
        /// this is delegate OnAttachmentFound for message Class
        /// </summary>
        /// <param name="p_objAttachment">Object of type Attachment</param>
        public delegate void OnAttachmentFound(Attachment p_objAttachment);

        /// <summary>
        /// Event for OnAttachmentFound.
        /// </summary>
        public event OnAttachmentFound AttachmentFound;

        /// <summary>
        /// this is delegate PercentageUpdate for message Class
        /// </summary>
        /// <param name="p_iPercent">Integer for page percentage</param>
        public delegate void PercentageUpdate(int p_iPercent);

        /// <summary>
        /// Event for PercentageUpdate.
        /// </summary>
        public event PercentageUpdate eUpdatePercentage;

        /// <summary>
        /// this is delegate OnFolderItemCompletion for message Class
        /// </summary>
        /// <param name="p_objClsFldrComp"></param>
        public delegate void OnFolderItemCompletion(ClsFolderCompletion p_objClsFldrComp);

        /// <summary>
        /// Event OnFolderItemCompletion.
        /// </summary>
        public event OnFolderItemCompletion eFolderItemCompletion;

        #endregion

        #endregion

        #region IReader2

        /// <summary>
        /// Event that will be fired when the reader reads a mailbox and sends the reader to read all folders.
        /// i.e The read thread will issue the GetMailbox event once it has found all the mailboxes in the PST.
        /// </summary>
        public event TORTEZA.Reader.MailboxFound eGetMailbox;

        /// <summary>
        /// Event that will be fired when the reader reads a folder and sends the reader to read all mails.
        /// </summary>
        public event TORTEZA.Reader.FolderFound eGetFolder;

        /// <summary>
        /// Event that will be fired when the reader finds a mail. This event will be fired if the GetMail,
        /// GetMail(orderitem), GetMailList methods override and returns a mail.
        /// </summary>
        public event TORTEZA.Reader.MailFound eGetMail;

        /// <summary>
        /// Event that will be fired when the reader finds an attachment. This event will be fired if the GetAttachment,
        /// GetAttachmentList, GetAttachments methods override and return attachments.
        /// </summary>
        public event TORTEZA.Reader.AttachmentFound eGetAttachment;

        /// <summary>
        /// Event that will be fired when the reader reads some data from a mailbox/folder and updates
        /// the percentage complete.
        /// </summary>
        public event UpdatePercentage eGetPercentage;

        /// <summary>
        /// Event triggered when a folder is opened and 
        /// scanned for the items
        /// </summary>
        public event FolderItemsCompletion eFolderItemsCompletion;

        /// <summary>
        /// Reports through p_Event (a reader's eFolderItemsCompletion) that a folder has been
        /// read, with the number of its mails read.
        /// </summary>
        internal static void RaiseFolderCompletion(FolderItemsCompletion p_Event, FolderID p_objFolderId, uint p_uiCount)
        {
            // Builds no completion object when nobody listens; FileScan reports 1 or 0 for its
            // single file, FolderScan the size of the folder's MailList, and the folder readers
            // the count of mails they parsed.
            if (p_Event != null)
            {
                ClsFolderCompletion objFC = new ClsFolderCompletion();
                objFC.m_objFolderID = p_objFolderId;
                objFC.m_uiFolderItemsCnt = p_uiCount;
                p_Event(objFC);
            }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor for EMLReader class
        /// </summary>
        public EMLReader()
        {
            // Sets up only the logger; the source path, mailbox, ids and m_ScannedFolders keep
            // their defaults, unlike the other two constructors, which set them.
            m_objLogger = new ExceptionLogger("EMLReader");
        }

        /// <summary>
        /// Constructor for EMLReader class
        /// </summary>
        /// <param name="p_objDeSerialiseParams"></param>
        /// <param name="p_strkey"></param>
        public EMLReader(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
        {
            m_objLogger = new ExceptionLogger("EMLReader");
            // The key gate: a null or empty key throws ArgumentNullException (with the key as the
            // parameter name), and any string other than the fixed one throws a plain Exception,
            // so no instance is built.
            if (String.IsNullOrEmpty(p_strkey)) throw new ArgumentNullException(p_strkey);
            if (!("{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}".Equals(p_strkey))) throw (new Exception());
            // Taken from the parameters first, then replaced by the path saved in the state file
            // when DeSerialize reads it; the value that ends up here is written back to the
            // parameters below.
            m_strEMLFolderPathForEML = p_objDeSerialiseParams.m_strSourcePath;

            // Restores reader Guid, source path, destination path, scanned folders and mailbox; a
            // missing file returns false and leaves m_ScannedFolders null, since init is not
            // called here.
            DeSerialize(p_objDeSerialiseParams.m_strDeserialiseFilePath);
            // MessageClass.TempMailPath is a static shared value; setting it here points the
            // temporary EML names of getMailObj at the restored destination folder.
            MessageClass.TempMailPath = m_DestFolderPath;
            // Hands the restored destination and source paths back to the caller through the
            // parameter object.
            p_objDeSerialiseParams.m_strDestinationPath = m_DestFolderPath;
            p_objDeSerialiseParams.m_strSourcePath = m_strEMLFolderPathForEML;
            m_strSrcFilePath = m_strEMLFolderPathForEML;
            // Only the folder table and list are rebuilt; init is not called, as it would replace
            // the restored m_ScannedFolders with an empty dictionary.
            m_dTblFolders = new DataTable();
            m_FolderObj = new ArrayList();
            if (!(m_dTblFolders.Columns.Contains("Folder ID")))
                m_dTblFolders.Columns.Add("Folder ID", typeof(string));
        }

        /// <summary>
        /// Constructor for EMLReader class
        /// </summary>
        /// <param name="p_strFolderPathForEML"></param>
        /// <param name="p_strViewType"></param>
        /// <param name="p_strDestFolderPath"></param>
        /// <param name="p_strParentReaderGuid"></param>
        public EMLReader(string p_strFolderPathForEML, string p_strViewType, string p_strDestFolderPath, string p_strParentReaderGuid)
        {
            m_objLogger = new ExceptionLogger("EMLReader");
            // Same key gate as the state constructor: null or empty throws ArgumentNullException,
            // anything but the fixed string throws Exception.
            if (string.IsNullOrEmpty(p_strParentReaderGuid)) throw new ArgumentNullException(p_strParentReaderGuid);
            if (!("{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}".Equals(p_strParentReaderGuid))) throw (new Exception());
            m_strEMLFolderPathForEML = p_strFolderPathForEML;
            m_DestFolderPath = p_strDestFolderPath;
            m_strSrcFilePath = m_strEMLFolderPathForEML;
            // One id a file or folder read, as ViewManager keeps each reader (and its items) by its id.
            m_ReaderGuid = GenerateGuidFromPath("PrinoVex" + ConfigurationManager.AppSettings.Get("ExeName") + m_strEMLFolderPathForEML);
            // m_ReaderID is the string form of that Guid; since the same ExeName setting and
            // source path hash to the same value, reopening a path yields the same reader id.
            m_ReaderID = m_ReaderGuid.ToString();

            m_strViewType = p_strViewType;
            // Hashes the same string again, so the mailbox id equals the reader id string.
            string _strMailboxId = GenerateGuidFromPath("PrinoVex" + ConfigurationManager.AppSettings.Get("ExeName") + m_strEMLFolderPathForEML).ToString();
            m_mailBoxId = new MailboxID(m_ReaderID, _strMailboxId);
            // Mailbox name is the last path segment, e.g. "Inbox" for C:\Mail\Inbox; a path ending
            // in a separator gives an empty name.
            string _strMailboxName = Path.GetFileName(m_strEMLFolderPathForEML);
            m_Mailbox = new Mailbox(m_mailBoxId, _strMailboxName);
            // Points the shared static temp path at the destination folder; the temporary EML
            // names that getMailObj builds are placed under it.
            MessageClass.TempMailPath = p_strDestFolderPath;
            m_DestFolderPath = p_strDestFolderPath;
            // init runs last and resets m_ScannedFolders to an empty dictionary, so every reader
            // built from a path starts with no registered folders.
            init();
        }

        /// <summary>
        /// Take a folder's path and return the parent's folder Guid.
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public static Guid GenerateGuidFromPath(string folderPath)
        {
            // MD5 yields exactly 16 bytes, the length the Guid(byte[]) constructor requires; the
            // hash is over the UTF-8 bytes, so it is case-sensitive: C:\Mail and c:\mail give
            // different Guids.
            using (var md5 = MD5.Create())
            {
                //  Use the folder path to generate a byte array. When two folders share the same path
                //  the byte array will be the same thus yielding to the same GUID!
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(folderPath));
                return new Guid(hash);
            }
        }

        /// <summary>
        /// Function to initialise the class memeber
        /// </summary>
        private void init()
        {
            // Replaces m_ScannedFolders with a new empty dictionary, dropping any folders already
            // registered.
            m_dTblFolders = new DataTable();
            if (!(m_dTblFolders.Columns.Contains("Folder ID")))
                m_dTblFolders.Columns.Add("Folder ID", typeof(string));
            m_FolderObj = new ArrayList();
            m_ScannedFolders = new Dictionary<string, FolderEntry>();
        }
        #endregion

        
        /// <summary>
        /// Function to reset the stop flag for the READER class
        /// </summary>
        public void Reset()
        {
            // Clears only m_bStopProcess; m_StopFlag is left as it is.
            m_bStopProcess = false;
        }

        #region IReader Members

        /// <summary>
        /// Scan method for directory having EML files.
        /// </summary>
        /// <param name="p_objScanParams"></param>
        /// <returns></returns>
        public bool Scan(ScanParams p_objScanParams)
        {
            // Returns true only when the file or folder scan finished without a stop request; a
            // missing path, a stop during the mailbox event or any exception gives false, with the
            // error logged.
            string strFuncName = "Scan";
            m_objLogger.LogInformation("In Scan method.");
            bool bRetVal = false;
            string strMailboxName = null;
            DirectoryInfo dirinfo = null;
            try
            {
                // Kept for later calls: the attachment filter and EXPORT mode are read from it
                // while mails are parsed.
                m_ScanParams = p_objScanParams;
                // Built before either branch, as FileScan checks the file name against it and
                // FolderScan passes it to ScanFolderMails.
                ReadExtensionList();
                m_ObjScanType = p_objScanParams.m_objScanType;
                // Throws for a path that does not exist; the catch below logs it and Scan returns
                // false.
                FileAttributes attr = File.GetAttributes(m_strEMLFolderPathForEML);
                if ((attr & FileAttributes.Directory) != FileAttributes.Directory)
                {
                    strMailboxName = Path.GetFileName(m_strEMLFolderPathForEML);
                    // For a single file the mailbox is named after the file, e.g. "a.eml".
                    m_Mailbox = new Mailbox(m_mailBoxId, strMailboxName);
                    //Fire Mailbox found event...
                    if (eGetMailbox != null)
                    {
                        eGetMailbox(m_Mailbox);
                    }
                    // Checked after the event, so a handler that stops the reader prevents any
                    // reading.
                    if (m_bStopProcess) return bRetVal;
                    bRetVal = FileScan();
                }
                else
                {
                    // this is a directory
                    if (!Directory.Exists(m_strEMLFolderPathForEML)) return bRetVal;
                    // For a directory the mailbox takes the directory's own name.
                    dirinfo = new DirectoryInfo(m_strEMLFolderPathForEML);
                    strMailboxName = dirinfo.Name;
                    m_Mailbox = new Mailbox(m_mailBoxId, strMailboxName);
                    //Fire Mailbox found event...
                    if (eGetMailbox != null)
                    {
                        eGetMailbox(m_Mailbox);
                    }
                    if (m_bStopProcess) return bRetVal;
                    bRetVal = FolderScan();
                }
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", strFuncName, excep.Message);
            }

            m_objLogger.LogInformation("Out Scan method.");
            return bRetVal;
        }



        /// <summary>
        /// To get all the extension chnage in a list
        /// </summary>
        private void ReadExtensionList()
        {
            // Examples: ScanFileExt ".EML,.Msg,,.emlx" gives [".eml", ".msg"], with the empty
            // entry and .emlx dropped and duplicates kept once; a missing or empty setting gives
            // [".eml"]; ".eml" alone gives [".eml"].
            try
            {
                // Cleared first because several methods call this again (Scan, GetFolderItem,
                // ReadEmlFile, GetFolderItems), and without it the list would grow by a full copy
                // each time.
                ExtensionList.Clear();
                string[] ExtList = null;
                string Extension = string.Empty;
                if (ConfigurationManager.AppSettings["ScanFileExt"] != null)
                    Extension = ConfigurationManager.AppSettings["ScanFileExt"].ToString();
                if (Extension != null && !string.IsNullOrEmpty(Extension))
                {
                    if (Extension.Contains(","))
                    {
                        ExtList = Extension.Split(new char[] { ',' });
                        foreach (var item in ExtList)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                if (!ExtensionList.Contains(item.ToLower()) && (item.ToLower() != ".emlx"))
                                    ExtensionList.Add(item.ToLower());
                            }
                        }
                    }
                    else
                    {
                        // Without a comma the whole setting is one extension; it is lower-cased
                        // when added, and .emlx in any case is refused.
                        if (!ExtensionList.Contains(Extension) && (Extension.ToLower() != ".emlx"))
                            ExtensionList.Add(Extension.ToLower());
                    }

                }
                else
                {
                    ExtensionList.Add(".eml");
                }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", " ReadExtensionList ", ex.Message);
            }

        }


        /// <summary>
        /// Method to scan the file for the EML.
        /// </summary>
        /// <returns></returns>
        private bool FileScan()
        {
            // Treats the source path as one mail in one folder: returns false when the name
            // matches no configured extension, otherwise registers a folder for the file's
            // directory and raises eGetFolder, eGetMail (when parsing worked),
            // eFolderItemsCompletion and 100 percent, returning true unless a stop was requested.
            bool bReturnValue = false;
            Folder folderObj = null;
            FolderID folderId = null;

            string emlFilePathFName = null;
            try
            {

                #region Processing of String.
                string strFileName = Path.GetFileName(m_strEMLFolderPathForEML);
                bool isFileValid = false;
                try
                {
                    for (int extension_iterator = 0; extension_iterator < ExtensionList.Count; extension_iterator++)
                    {
                        try
                        {
                            // Example: with the list [".eml"], "Mail.EML" lower-cases to
                            // "mail.eml" and matches, while "mail.msg" does not.
                            if (strFileName.ToLower().EndsWith(Path.GetExtension(ExtensionList[extension_iterator].ToString())))
                            {
                                isFileValid = true; break;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogger.LogError("EMLReader", " FileScan ", ex.Message);
                        }
                    }
                    // A file with none of the configured extensions is not read; no folder or mail
                    // event is raised.
                    if (!isFileValid) return false;
                }
                catch (Exception ex)
                {
                    m_objLogger.LogError("EMLReader", " FileScan ", ex.Message);
                }
                // The file's directory becomes the folder's disk path and the base of its mailbox
                // path.
                emlFilePathFName = Path.GetDirectoryName(m_strEMLFolderPathForEML);
                #endregion
                // A fresh random folder id on each scan, so two scans of the same file give
                // different ids unless the state is saved with Serialize.
                folderId = new FolderID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, Guid.NewGuid().ToString());
                folderObj = new Folder(folderId, m_Mailbox.m_strMailboxName, m_Mailbox.m_objMailboxID.m_strMailboxID, emlFilePathFName);
                folderObj.m_FolderType = FolderType.IPF_NOTE;
                string folderPathInMailbox = emlFilePathFName;
                folderPathInMailbox = RemoveInvalidChar(folderPathInMailbox);
                // Example: mailbox "a.eml" and directory C:\Mail give C_\Mail after
                // RemoveInvalidChar (colon replaced, backslashes kept), so the folder path is
                // \\a.eml\C_\Mail\.
                folderObj.m_folderPath = "\\\\" + m_Mailbox.m_strMailboxName + "\\" + folderPathInMailbox + "\\";
                //Fire folder found event...
                if (eGetFolder != null)
                {
                    eGetFolder(folderObj);
                }
                // A random mail id in the new folder; its unique form is the key the file is
                // recorded under below.
                MailID _msgId = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, folderId.m_strFolderID, Guid.NewGuid().ToString());
                // Registered as FolderScan registers its folders, so GetMail finds the file again.
                FolderEntry folderEntry = new FolderEntry();
                folderEntry.folder = folderObj;
                folderEntry.FolderPath = emlFilePathFName;
                folderEntry.folderEntryPath = folderObj.m_folderPath;
                // Keyed by the mail's unique id, so ProcessMail and GetAttachment can map the id
                // back to this file.
                folderEntry.MailList.Add(_msgId.GetUniqueID(), m_strEMLFolderPathForEML);
                if (m_ScannedFolders == null) m_ScannedFolders = new Dictionary<string, FolderEntry>();
                // Assigned by indexer, so registering again under the same id replaces the entry
                // rather than throwing.
                m_ScannedFolders[folderId.GetUniqueFolderID()] = folderEntry;

                // The id overload does not raise eGetMail itself; true for p_raiseMailFound makes
                // it skip the MimeContent and destination copy, the next true applies the
                // attachment filter, and the event is raised here.
                Mail _objMail = getMailObj(_msgId, folderObj.m_folderPath, m_strEMLFolderPathForEML, true, true, false, 0);
                if (eGetMail != null && _objMail != null)
                {
                    eGetMail(_objMail);
                }
                else
                {
                    m_objLogger.LogError("EMLReader", "EML FILE => ", m_strEMLFolderPathForEML + " is not valid file");
                }
                // Reports 1 when the file parsed and 0 otherwise.
                RaiseFolderCompletion(eFolderItemsCompletion, folderId, (uint)(_objMail != null ? 1 : 0));
                if (eGetPercentage != null) eGetPercentage(100);
                // A stop requested during the events turns the result to false even though the
                // file was read.
                if (m_bStopProcess) bReturnValue = false; else bReturnValue = true;
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", " FileScan ", excep.Message);
            }

            return bReturnValue;
        }

        /// <summary>
        /// Method to scan the folder for the EML.
        /// </summary>
        /// <returns></returns>
        private bool FolderScan()
        {
            // Runs in two phases: FindAllFolders registers the whole tree first, then each
            // registered folder's files are read, with progress set to 20 percent after the walk
            // and the other 80 split evenly between folders.
            string strFuncName = "FolderScan";
            bool bReturnValue = false;
            string emlFilePathFName = null;
            int iFolderCount = 0;
            int iMailCount = 0;
            try
            {
                // A null parent makes the top directory a child of the mailbox, and the null
                // parent path gives mailbox paths that start like \\Mbox\\Top\ (traced in
                // FindAllFolders).
                FindAllFolders(m_strEMLFolderPathForEML, null, emlFilePathFName);

                //Temporary For 80 Percent.. Just to display progress
                iFolderCount = 20;
                if (eGetPercentage != null) eGetPercentage(iFolderCount);

                // No registered folder means the walk registered nothing; progress jumps to 100
                // and the scan still counts as successful.
                if (m_ScannedFolders.Count == 0)
                {
                    iFolderCount += 80;
                    if (eGetPercentage != null) eGetPercentage(iFolderCount);
                    return true;
                }

                //Temporary For 80 Percent.. Just to display progress
                iMailCount = (80) / m_ScannedFolders.Count;

                // Each folder adds 80 / count as an integer: with 3 folders each step is 26, so
                // progress ends at 20 + 78 = 98 rather than 100.
                foreach (string strFolderID in m_ScannedFolders.Keys)
                {
                    // A stop leaves the remaining folders unread and makes the result false.
                    if (m_bStopProcess)
                    {
                        break;
                    }
                    // With NONE_EXCEPT_FOLDERS only folders are registered here; their files are
                    // read later by GetFolderItems(GetParams, FolderID).
                    if (!m_ScanParams.m_objScanType.Equals(ScanType.NONE_EXCEPT_FOLDERS))
                    {
                        ScanFolderMails(strFolderID, m_ScannedFolders[strFolderID], ExtensionList);
                        // The count is the MailList size, which includes files ScanMails recorded
                        // even when they failed to parse.
                        RaiseFolderCompletion(eFolderItemsCompletion, m_ScannedFolders[strFolderID].folder.m_objFolderID, (uint)m_ScannedFolders[strFolderID].MailList.Count);
                    }

                    //Temporary For 80 Percent.. Just to display progress
                    iFolderCount += iMailCount;
                    if (eGetPercentage != null) eGetPercentage(iFolderCount);
                }

                if (m_bStopProcess) bReturnValue = false; else bReturnValue = true;
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", strFuncName, excep.Message);
            }

            m_objLogger.LogInformation("Out Scan method.");
            return bReturnValue;
        }

        /// <summary>
        /// Replaces the invalid characters with Underscore.
        /// </summary>
        /// <param name="strString"></param>
        /// <returns></returns>
        private String RemoveInvalidChar(string strString)
        {
            // Replaces each character that Path.GetInvalidFileNameChars lists, except the
            // backslash, with '_', so path segments survive: C:\Mail\a|b becomes C_\Mail\a_b. A
            // null input makes Replace throw; the catch logs it and null is returned.
            char[] invalidFileNameChar = null;
            string retString = null;
            try
            {
                retString = strString;
                invalidFileNameChar = Path.GetInvalidFileNameChars();
                foreach (Char c in invalidFileNameChar)
                {
                    if (c == '\\')
                    {
                        continue;
                    }
                    retString = retString.Replace(c, '_');
                }
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", " RemoveInvalidChar ", excep.Message);
            }
            invalidFileNameChar = null;

            return retString;
        }

        /// <summary>
        /// Scans the folder to get the EML files and message items.
        /// </summary>
        /// <param name="folderIds"></param>
        /// <param name="FolderPath"></param>
        private void ScanFolderMails(string folderIds, FolderEntry FolderPath, List<string> pExtensionList)
        {
            // Reads the files of one registered folder, one extension at a time; a directory that
            // no longer exists is skipped without a message, and an exception from one pattern
            // stops the remaining extensions.
            m_objLogger.LogInformation("In ScanFolderMails method.");
            string[] f_MsgFiles = null;
            try
            {
                if (m_bStopProcess) return;
                if (Directory.Exists(FolderPath.FolderPath))
                {

                    for (int extension_iterator = 0; extension_iterator < pExtensionList.Count; extension_iterator++)
                    {
                        // The pattern is "*" plus the extension, e.g. *.eml, and each pattern's
                        // files go straight to ScanMails.
                        f_MsgFiles = Directory.GetFiles(FolderPath.FolderPath, "*" + pExtensionList[extension_iterator]);
                        ScanMails(folderIds, FolderPath, f_MsgFiles);
                    }

                }
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", " ScanFolderMails ", excep.Message);
            }
            f_MsgFiles = null;
            m_objLogger.LogInformation("Out ScanFolderMails method.");
        }

        /// <summary>
        /// Scans the folder to get the EML files and message items.
        /// </summary>
        /// <param name="folderIds"></param>
        /// <param name="FolderPath"></param>
        private void ScanMails(string folderIds, FolderEntry FolderPath, string[] f_MsgFiles)
        {
            // Reads each listed file as a mail of the given folder: a new random mail id per file,
            // the path recorded in MailList, and eGetMail raised for files that parsed; a failure
            // on one file is logged and the loop goes on to the next.
            m_objLogger.LogInformation("In ScanFolderMails method.");
            FolderID folderId = null;
            string uniqueMailId = null;
            string strMailID = null;
            try
            {
                if (m_bStopProcess) return;
                if (Directory.Exists(FolderPath.FolderPath))
                {
                    // Turns the unique folder id key back into a FolderID so its folder id can go
                    // into each new MailID.
                    folderId = FolderID.GetFolderObject(folderIds);

                    for (int i = 0; i < f_MsgFiles.Length; i++)
                    {
                        if (m_bStopProcess)
                        {
                            break;
                        }
                        try
                        {
                            // Random per file, so reading the same file twice gives two ids and
                            // two MailList entries.
                            strMailID = Guid.NewGuid().ToString();
                            MailID _msgId = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, folderId.m_strFolderID, strMailID);
                            uniqueMailId = _msgId.GetUniqueID();
                            // Flags: true skips the MimeContent and destination copy in the id
                            // overload, true applies the ExcludeAll attachment filter, false reads
                            // every attachment.
                            Mail _objMail = getMailObj(_msgId, FolderPath.folderEntryPath, f_MsgFiles[i], true, true, false, 0);

                            lock (m_objLock)
                            {
                                // Recorded before the parse result is checked, so a file that
                                // fails to parse is still listed and later counted by FolderScan
                                // and GetScannedFolderItems.
                                m_ScannedFolders[folderIds].MailList.Add(uniqueMailId, f_MsgFiles[i]);
                            }
                            if (eGetMail != null && _objMail != null)
                            {
                                eGetMail(_objMail);
                            }
                            else
                            {
                                string strText = f_MsgFiles[i];
                                m_objLogger.LogError("EMLReader", "EML FILE => ", strText + " is not valid file");
                            }
                        }
                        catch (Exception excep)
                        {
                            m_objLogger.LogError("EMLReader", " ScanFolderMails ", excep.Message);
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", " ScanFolderMails ", excep.Message);
            }
            folderId = null;
            uniqueMailId = null;
            strMailID = null;
            f_MsgFiles = null;
            m_objLogger.LogInformation("Out ScanFolderMails method.");
        }

        /// <summary>
        /// Finds the all the folder from given folderpath
        /// </summary>
        /// <param name="FolderPath"></param>
        /// <param name="ParentFolderId">Parent folder id</param>
        private void FindAllFolders(string FolderPath, FolderID ParentFolderId, string pParentFolderPath)
        {
            // Depth-first walk: each directory gets a new random folder id, is registered in
            // m_ScannedFolders and m_Folders, raises eGetFolder, then recurses with itself as
            // parent, so a parent's folder event comes before its children's.
            m_objLogger.LogInformation("In GetAllFolders method.");
            DirectoryInfo dPath = null;
            DirectoryInfo[] dFolders = null;
            Folder folderObj = null;
            FolderID folderId = null;
            FolderEntry folderEntry = null;
            string uniqueFolderId = null;
            string folderPathInMailbox = null;
            try
            {
                if (m_bStopProcess) return;
                dPath = new DirectoryInfo(FolderPath);
                folderId = new FolderID(m_ReaderID, m_mailBoxId.m_strMailboxID, Guid.NewGuid().ToString());
                // The top directory's parent id is the mailbox id; deeper ones name their parent
                // folder's id.
                if (ParentFolderId == null)

                    folderObj = new Folder(folderId, m_Mailbox.m_strMailboxName, m_Mailbox.m_objMailboxID.m_strMailboxID, dPath.Name);
                else
                    folderObj = new Folder(folderId, m_Mailbox.m_strMailboxName, ParentFolderId.m_strFolderID, dPath.Name);
                folderObj.m_FolderType = FolderType.IPF_NOTE;
                // Example: with mailbox Mbox, the top directory Top (parent path null) gives \Top
                // and folder path \\Mbox\\Top\; its child Sub gives \Top\Sub and \\Mbox\\Top\Sub\.
                folderPathInMailbox = pParentFolderPath + "\\" + dPath.Name;
                folderPathInMailbox = RemoveInvalidChar(folderPathInMailbox);
                folderObj.m_folderPath = "\\\\" + m_Mailbox.m_strMailboxName + "\\" + folderPathInMailbox + "\\";
                uniqueFolderId = folderId.GetUniqueFolderID();
                folderEntry = new FolderEntry();
                folderEntry.folder = folderObj;
                folderEntry.FolderPath = dPath.FullName;
                folderEntry.folderEntryPath = folderObj.m_folderPath;
                if (m_ScannedFolders == null) m_ScannedFolders = new Dictionary<string, FolderEntry>();
                if (!(m_ScannedFolders.ContainsKey(uniqueFolderId)))
                    m_ScannedFolders.Add(uniqueFolderId, folderEntry);

                //Fire folder found event...
                if (eGetFolder != null)
                {
                    eGetFolder(folderObj);
                }
                // Keyed by the folder path in the mailbox; two directories that sanitise to the
                // same path, such as a:b and a_b, keep only the first Folder here, though both
                // stay in m_ScannedFolders.
                if (!m_Folders.ContainsKey(folderObj.m_folderPath)) m_Folders.Add(folderObj.m_folderPath, folderObj);
                dFolders = dPath.GetDirectories();
                dPath = null;
                // A leaf directory ends the recursion here.
                if (dFolders == null || dFolders.Length == 0) return;

                for (int i = 0; i < dFolders.Length; i++)
                {
                    if (m_bStopProcess)
                    {
                        break;
                    }
                    // The sanitised mailbox path is passed down, so children build on it rather
                    // than on the raw name.
                    FindAllFolders(dFolders[i].FullName, folderId, folderPathInMailbox);
                }
            }
            catch (Exception excep)
            {
                // An exception, e.g. access denied when listing a directory, ends only this
                // directory's subtree; the directory itself is already registered and the caller's
                // loop continues with its siblings.
                m_objLogger.LogError("EMLReader", "GetAllFolders", excep.Message);
            }
            dPath = null;
            dFolders = null;
            folderId = null;
            folderObj = null;

            m_objLogger.LogInformation("Out GetAllFolders method.");
        }

        

        /// <summary>
        /// Returns the Reader Guid.
        /// </summary>
        /// <returns></returns>
        public Guid GetReaderGuid()
        {
            return m_ReaderGuid;
        }

        /// <summary>
        /// This method is used to stop the reader operation in that readers thread..
        /// </summary>
        /// <param name="p_bStopProcess"></param>
        public void SetProcessFlag(bool p_bStopProcess)
        {
            // Sets the flag to the given value either way, unlike StopProcess, which only sets it.
            m_bStopProcess = p_bStopProcess;
        }

        /// <summary>
        /// This method is used to stop the reader operation in that readers thread..
        /// </summary>
        /// <returns></returns>
        public bool StopProcess()
        {
            try
            {
                // Returns false when a stop was already pending and true when this call made the
                // request.
                if (m_bStopProcess)
                {
                    return false;
                }
                m_bStopProcess = true;
                return true;
            }
            catch (Exception)
            {
            }
            return true;
        }

        
        /// <summary>
        /// Processes the passed message id.
        /// </summary>
        /// <param name="p_objMailId"></param>
        /// <param name="p_oGetParam"></param>
        /// <returns></returns>
        private Mail ProcessMail(MailID p_objMailId, GetParams p_oGetParam)
        {
            // Finds the file behind a mail id: the folder comes from m_ScannedFolders by unique
            // folder id, then the mail is read from its recorded path or rebuilt from folder path
            // and file name. An unknown folder, or any exception, gives null with nothing logged.
            Mail _objMail = null;
            FolderEntry folderEntry = null;
            string readerId = null;
            string folderId = null;
            try
            {
                string _strFolderPath = "";

                folderId = p_objMailId.m_objFolderID.GetUniqueFolderID();
                // readerId holds the mail's unique id, the key format MailList uses.
                readerId = p_objMailId.GetUniqueID();
                if (m_ScannedFolders.TryGetValue(folderId, out folderEntry))
                {
                    if (folderEntry != null && !String.IsNullOrEmpty(folderEntry.FolderPath))
                    {
                        // A mail recorded in MailList is read from its recorded path with all
                        // flags false: raw bytes and destination copy kept, no attachment filter,
                        // full attachments. Otherwise the path overload reads FolderPath plus the
                        // mail id as file name, since mails built by that overload carry their
                        // file name as id: folder C:\Mail and id a.eml give C:\Mail\a.eml.
                        if (folderEntry.MailList.ContainsKey(readerId))
                            _objMail = getMailObj(p_objMailId, folderEntry.folderEntryPath, folderEntry.MailList[readerId], false, false, false, 0);
                        else
                            _objMail = getMailObj(Path.Combine(folderEntry.FolderPath, p_objMailId.m_strMailID), p_objMailId.m_objFolderID.m_strFolderID, false);
                    }
                    else if (m_ScannedFolders.TryGetValue(p_objMailId.m_objFolderID.m_strFolderID, out folderEntry))
                    {
                        // An entry without a disk path is retried with the plain folder id as the
                        // dictionary key.
                        _objMail = getMailObj(Path.Combine(folderEntry.FolderPath, p_objMailId.m_strMailID), p_objMailId.m_objFolderID.m_strFolderID, false);
                    }
                }
                else
                {
                    // Caught just below, so an unknown folder ends as a null mail.
                    throw (new Exception("Folder id not found."));
                }
                folderEntry = null;
            }
            catch (Exception)
            {
            }
            
            return _objMail;
        }

        /// <summary>
        /// Function to get the Mail
        /// </summary>
        /// <param name="p_objMailId"></param>
        /// <returns></returns>
        public Mail GetMail(MailID p_objMailId)
        {
            // Reads without get parameters, so no filter is applied.
            return ProcessMail(p_objMailId, null);
        }

                

        /// <summary>
        /// Processes the passed item id and extract the attachments.
        /// </summary>
        /// <param name="p_objAttachmentId"></param>
        /// <returns></returns>
        public Attachment GetAttachment(AttachmentID p_objAttachmentId)
        {
            // Re-reads the whole mail in attachment mode and returns the attachment at the
            // position the attachment id holds; in that mode only the requested position gets its
            // data, while the other positions in the normal and embedded passes get placeholders
            // so list indexes still line up. Any failure is logged and gives null.
            Mail _objMail = null;
            Attachment objAtt = null;
            FolderEntry folderEntry = null;
            string folderId = null;
            string readerId = null;
            try
            {
                string _strFolderPath = "";

                folderId = p_objAttachmentId.m_objItemID.m_objFolderID.GetUniqueFolderID();
                readerId = ((MailID)p_objAttachmentId.m_objItemID).GetUniqueID();
                // The attachment id is the position as text: "2" gives index 2; text that is not a
                // number in -32768..32767 throws and the method returns null.
                int iAttIndex = short.Parse(p_objAttachmentId.m_strAttachmentID);
                // Changes the reader's mailbox id to the one in the request, and it stays changed
                // after this call.
                m_mailBoxId = p_objAttachmentId.m_objItemID.m_objFolderID.m_objMailboxId;
                if (m_ScannedFolders.ContainsKey(folderId) && m_ScannedFolders.TryGetValue(folderId, out folderEntry))
                {
                    if (folderEntry != null && !String.IsNullOrEmpty(folderEntry.FolderPath))
                    {
                        if (m_ScannedFolders[folderId].MailList != null && m_ScannedFolders[folderId].MailList.ContainsKey(readerId))
                        {
                            // pIsGetAttachment true with the index: the id overload also skips
                            // file size, the temporary name and the hashes.
                            _objMail = getMailObj((MailID)p_objAttachmentId.m_objItemID, folderEntry.folderEntryPath, folderEntry.MailList[readerId], false, false, true, iAttIndex);
                        }
                        else
                            _objMail = getMailObj(Path.Combine(folderEntry.FolderPath, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                    }
                    else if (m_ScannedFolders.TryGetValue(p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, out folderEntry))
                    {
                        _objMail = getMailObj(Path.Combine(_strFolderPath, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                    }
                }
                else
                {
                    throw (new Exception("Folder id not found."));
                }
                // Indexed by position: with index 1 and two normal parts, entry 0 is an empty
                // placeholder and entry 1 carries the data. A null mail or an index past the list
                // end throws, and null is returned.
                objAtt = (Attachment)_objMail.Attachments[iAttIndex];
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", "GetAttachment", excep.Message);
                m_objLogger.LogError("EMLReader", "GetAttachment", excep.StackTrace);
            }
            _objMail = null;
            return objAtt;
        }

        /// <summary>
        /// Not implemented as part of EMLReader.
        /// </summary>
        /// <param name="p_objMailIds"></param>
        /// <returns></returns>
        public uint GetMailList(MailID[] p_objMailIds)
        {
            // Callers use GetMailList(GetParams, MailID[]) instead, which reads each id through
            // GetMail.
            throw new NotImplementedException("Method not implemented");
        }
 
        /// <summary>
        /// Function to get the folder Items
        /// </summary>
        /// <param name="p_objFolderId"></param>
        /// <returns></returns>
        public uint GetFolderItems(FolderID p_objFolderId)
        {
            // In Folder Explorer view the folder is read on the caller's thread; in any other view
            // it is queued to the thread pool and this returns at once. The result is 0 in both
            // cases; mails and the count arrive through eGetMail and eFolderItemsCompletion.
            try
            {
                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer"))
                {
                    GetFolderItem(p_objFolderId);
                }
                else
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetFolderItem), p_objFolderId);
                }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "GetFolderItems", "Error while starting the tread due to :- " + ex.Message);
                m_objLogger.LogError("", "", ex.StackTrace);
            }
            return 0;
        }

        /// <summary>
        /// Function to WaitCallBack to get the folder items.
        /// </summary>
        /// <param name="p_objFolderID"></param>
        public void GetFolderItem(object p_objFolderID)
        {
            // Worker for GetFolderItems: a MessageId names a folder to read straight from disk,
            // and any other FolderID replays the files already recorded for a scanned folder; both
            // end with eFolderItemsCompletion and its count.
            FolderID _folderId = (FolderID)p_objFolderID;
            Folder ObjFolder = null;
            Mail _objMail = null;
            FolderEntry folderEntry = null;
            bool isMaildir = false;
            // False here means the path overload of getMailObj raises mails the filter rejects
            // instead of dropping them.
            m_bIsEml = false;
            m_strFolderId = _folderId;
            m_strCurrentFolderID = _folderId.m_strFolderID;
            // A pending stop is cleared but not acted on here; the GetParams overload returns 0
            // instead.
            if (m_StopFlag)
            {
                m_StopFlag = false;
            }
            uint folderCount = 0;
            try
            {
                if (_folderId is MessageId)
                {
                    MessageId _msgId = _folderId as MessageId;

                    // The mailbox is renamed after the opened folder, so ids built afterwards use
                    // the MessageId's mailbox.
                    m_Mailbox = new Mailbox(_folderId.m_objMailboxId, Path.GetFileName(_msgId.m_strFolderPath));
                    string uniqueFolderId = _folderId.GetUniqueFolderID();
                    // A folder not yet known is registered with its disk path, so later GetMail
                    // calls can find its files.
                    if (m_ScannedFolders != null && !m_ScannedFolders.ContainsKey(_msgId.m_strFolderID))
                    {
                        folderEntry = new FolderEntry();
                        folderEntry.FolderPath = _msgId.m_strFolderPath;
                        // The source path now points at this folder, which the id overload of
                        // getMailObj uses to name the mailbox.
                        m_strEMLFolderPathForEML = folderEntry.FolderPath;
                        if (m_strViewType != null && m_strViewType.Equals("Folder Explorer"))
                        {
                            // In Folder Explorer view the entry also gets a Folder, whose path
                            // then serves as the mails' folder path.
                            Folder objFolder = new Folder(_folderId, _folderId.m_objMailboxId.m_strMailboxID, _folderId.m_objMailboxId.m_strMailboxID, _msgId.m_strFolderPath);
                            folderEntry.folder = objFolder;
                            folderEntry.folderEntryPath = objFolder.m_folderPath;
                        }
                        if (!m_ScannedFolders.ContainsKey(uniqueFolderId))
                            m_ScannedFolders.Add(uniqueFolderId, folderEntry);
                    }

                    string strFolderName = _msgId.m_strFolderPath;
                    //Check whether folder has EML files(Except PST and EDB)
                    String[] strMsgFiles = null;


                    if (Directory.Exists(strFolderName))
                    {
                        // A folder without files of the scanned extensions is read as Maildir.
                        ReadExtensionList();
                        // Example: with the list [".eml"], a folder holding a.eml is read as EML
                        // files, while a folder holding only files without that extension is read
                        // as Maildir.
                        isMaildir = !ExtensionList.Any(ext => Directory.GetFiles(strFolderName, "*" + ext).Length > 0);
                        if (isMaildir)
                        {
                            ReadMaildirFile(ref _objMail, ref folderCount, _msgId, strFolderName, ref strMsgFiles);
                        }
                        else
                        {
                            ReadEmlFile(ref _objMail, ref folderCount, _msgId, strFolderName, ref strMsgFiles);
                        }
                    }
                    // Reported even when the directory is missing, then with a count of 0.
                    RaiseFolderCompletion(eFolderItemsCompletion, _folderId, folderCount);
                }
                else
                {
                    // A scanned folder's count is the number of recorded paths gone through,
                    // parsed or not.
                    int iCount = GetScannedFolderItems(_folderId);
                    RaiseFolderCompletion(eFolderItemsCompletion, _folderId, (uint)iCount);
                }
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", "GetFolderItems", excep.Message);
                m_objLogger.LogError("EMLReader", "GetFolderItems", excep.StackTrace);
            }
            finally
            {
                if (ObjFolder != null) ObjFolder = null;
                if (_folderId != null) _folderId = null;
                if (_objMail != null) _objMail = null;
                // Forces a collection after each folder, once the parsed mails and their
                // attachment data are released here.
                GC.Collect();
            }

        }

        /// <summary>
        /// Reads every file of the folder whose extension is in the list through the path overload,
        /// which raises eGetMail per mail; f_iFolderCount counts the mails that parsed.
        /// </summary>
        private void ReadEmlFile(ref Mail f_objMail, ref uint f_iFolderCount, MessageId f_MessageId, string f_strFolderPath, ref string[] f_MsgFiles)
        {
            string strFuncName = "ReadEmlFile";
            // Reloaded here, as this can run on a reader that has not scanned.
            ReadExtensionList();
            // For each extension the files are listed with "*" plus the extension and then
            // filtered with EndsWith, because GetFiles with a three-letter extension pattern also
            // returns longer extensions (*.eml finds x.emlx); the filter keeps only names that
            // really end in the configured extension.
            for (int extension_iterator = 0; extension_iterator < ExtensionList.Count; extension_iterator++)
            {

                //Check whether folder has EML files(Except PST and EDB)


                f_MsgFiles = Directory.GetFiles(f_strFolderPath, "*" + ExtensionList[extension_iterator])
                        .Where(file => file.ToLower()
                        .EndsWith(Path.GetExtension(ExtensionList[extension_iterator].ToString())))
                        .ToArray();

                if (f_MsgFiles != null && f_MsgFiles.Length != 0)
                {
                    //DisplayMail Item...
                    for (int i = 0; i < f_MsgFiles.Length; i++)
                    {
                        try
                        {
                            // A stop ends this extension's files; the outer loop then starts the
                            // next extension, whose files stop at their first check too.
                            if (m_bStopProcess)
                            {
                                break;
                            }
                            f_objMail = getMailObj(f_MsgFiles[i], f_MessageId.m_strFolderID, true);
                            // If GetFolderItem has since been asked for another folder, the
                            // running count restarts at 0.
                            if (m_strCurrentFolderID != null && !m_strCurrentFolderID.Equals(f_MessageId.m_strFolderID.ToString()))
                            {
                                f_iFolderCount = 0;
                            }
                            if (f_objMail != null)
                                f_iFolderCount++;
                        }
                        catch (Exception excep)
                        {
                            m_objLogger.LogError("EMLReader", strFuncName + "=> Foreach", excep.Message);
                            m_objLogger.LogError("EMLReader", strFuncName, excep.StackTrace);
                        }
                        finally
                        {
                            // Cleared so the caller's mail variable ends null.
                            if (f_objMail != null) f_objMail = null;
                        }
                    }
                    
                }

            }
        }

        /// <summary>
        /// Reads a folder with no extension-matched files as Maildir-style mail: every file is
        /// opened, and one is read as a mail only if its first bytes match a marker, its extension
        /// is not in the excluded list and it is under 50 MB.
        /// </summary>
        private void ReadMaildirFile(ref Mail f_objMail, ref uint f_iFolderCount, MessageId f_MessageId, string f_strFolderPath, ref string[] f_MsgFiles)
        {
            string strFuncName = "ReadMaildirFile";
            try
            {
                bool isMaildirFile = false;
                string strFileExtension = null;

                // All files, whatever their names.
                f_MsgFiles = System.IO.Directory.GetFiles(f_strFolderPath);
                for (int i = 0; i < f_MsgFiles.Length; i++)
                {
                    isMaildirFile = false;
                    FileStream fsMDEntry = new FileStream(f_MsgFiles[i], System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    BinaryReader binreader = new BinaryReader(fsMDEntry);
                    // Only the first 15 bytes are needed for the marker check; a shorter file
                    // returns fewer bytes, and IsMailDirMarkerFound then answers false once a test
                    // runs past them.
                    Byte[] bytMailData = binreader.ReadBytes(15);
                    int iLen = 0;
                    isMaildirFile = IsMailDirMarkerFound(ref bytMailData, ref iLen);
                    strFileExtension = Path.GetExtension(f_MsgFiles[i]);
                    // Excluded extensions are compared case-sensitively, so a.EML is not excluded
                    // by ".eml".
                    string[] arrExtension = new string[] { ".eml", ".msg", ".exe", ".mbox", ".txt", ".emlx", ".pfc", ".mbx", ".cs", ".dll", ".cache" };

                    #region Code to Ignore the Read MAILDIR Mails from unwanted extesion file
                    foreach (string strTempExtension in arrExtension)
                    {
                        if (strTempExtension.Equals(strFileExtension))
                        {
                            isMaildirFile = false;
                        }
                    }
                    #endregion

                    #region Code to Ignore the Files bigger than 50 MB
                    if (isMaildirFile)
                    {
                        string _strContent = null;
                        int iMessageIdCount = 0;
                        int iMessageIDCount = 0;
                        int iXMozillaStatusCount = 0;

                        // Size in whole megabytes by integer division: 52,428,799 bytes is 49 MB
                        // and is read; 52,428,800 bytes is 50 MB and is skipped.
                        FileInfo finfo = new FileInfo(f_MsgFiles[i]);
                        // Get the length in bytes
                        long byteSize = finfo.Length;
                        // Convert it in MB
                        long MBSize = byteSize / 1048576;

                        // if the file size is bigger thatn 50 MB then IGNORE that file
                        if (MBSize < 50)
                        {
                            _strContent = File.ReadAllText(f_MsgFiles[i]);

                            iMessageIdCount = Regex.Matches(_strContent, "Message-Id").Count;
                            iMessageIDCount = Regex.Matches(_strContent, "Message-ID").Count;
                            iXMozillaStatusCount = Regex.Matches(_strContent, " X-Mozilla-Status").Count;

                        }
                        else
                            isMaildirFile = false;
                    }
                    #endregion


                    if (isMaildirFile)
                    {
                        //DisplayMail Item...
                        try
                        {
                            if (m_bStopProcess)
                            {
                                break;
                            }
                            // Parsed through the path overload with raise true, so eGetMail comes
                            // from getMailObj.
                            f_objMail = getMailObj(f_MsgFiles[i], f_MessageId.m_strFolderID, true);
                            if (f_objMail != null)
                                f_iFolderCount++;
                        }
                        catch (Exception excep)
                        {
                            m_objLogger.LogError("EMLReader", strFuncName, excep.Message);
                            m_objLogger.LogError("EMLReader", strFuncName, excep.StackTrace);
                        }
                        finally
                        {
                            if (f_objMail != null) f_objMail = null;
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // The try wraps the whole loop, so a file that cannot be opened ends the reading
                // of the remaining files.
                m_objLogger.LogError(strFuncName, "EMLReader", excep);
            }
        }

        /// <summary>
        /// Check for the Maildir marker in the mail
        /// </summary>
        /// <param name="p_bytMailData"></param>
        /// <param name="p_iIndex"></param>
        /// <returns></returns>
        public bool IsMailDirMarkerFound(ref Byte[] p_bytMailData, ref int p_iIndex)
        {
            // Tests the bytes from p_iIndex against three fixed byte sequences: six bytes, six
            // bytes, and a third test that passes on eight bytes from the start or on seven bytes
            // at offsets 7 to 13. Offsets up to p_iIndex + 13 can be read; a short array throws
            // IndexOutOfRangeException once a test reaches past its end, which is logged and
            // answers false. The ref parameters are not changed.
            string strFuncName = "IsMailDirMarkerFound";
            try
            {
                if (p_bytMailData[p_iIndex] == 70 && p_bytMailData[p_iIndex + 1] == 114 && p_bytMailData[p_iIndex + 2] == 111 && p_bytMailData[p_iIndex + 3] == 109 && p_bytMailData[p_iIndex + 4] == 32 && p_bytMailData[p_iIndex + 5] == 45) return true;
                if (p_bytMailData[p_iIndex] == 68 && p_bytMailData[p_iIndex + 1] == 97 && p_bytMailData[p_iIndex + 2] == 116 && p_bytMailData[p_iIndex + 3] == 101 && p_bytMailData[p_iIndex + 4] == 58 && p_bytMailData[p_iIndex + 5] == 32) return true;
                if ((p_bytMailData[p_iIndex] == 82 && p_bytMailData[p_iIndex + 1] == 101 && p_bytMailData[p_iIndex + 2] == 116 && p_bytMailData[p_iIndex + 3] == 117 && p_bytMailData[p_iIndex + 4] == 114 && p_bytMailData[p_iIndex + 5] == 110 && p_bytMailData[p_iIndex + 6] == 45 && p_bytMailData[p_iIndex + 7] == 80) || (p_bytMailData[p_iIndex + 7] == 112 && p_bytMailData[p_iIndex + 8] == 97 && p_bytMailData[p_iIndex + 9] == 116 && p_bytMailData[p_iIndex + 10] == 104 && p_bytMailData[p_iIndex + 11] == 58 && p_bytMailData[p_iIndex + 12] == 32 && p_bytMailData[p_iIndex + 13] == 60)) return true;
            }
            catch (Exception excep)
            {
                m_objLogger.LogError(strFuncName, "EMLReader", excep);
            }
            return false;
        }

        /// <summary>
        /// Reads the mails of an already scanned folder.
        /// </summary>
        /// <param name="p_objFolderId"></param>
        /// <returns></returns>
        private int GetScannedFolderItems(FolderID p_objFolderId)
        {
            // Rebuilds each recorded mail of a scanned folder from its path through the id
            // overload (raise true: no MimeContent or destination copy) and returns how many
            // entries were gone through; an unknown folder throws KeyNotFoundException, which is
            // logged, giving 0.
            m_objLogger.LogInformation("In GetScannedFolderItems methods");
            string folderUnqiueId = null;
            MailID _msgId = null;
            int iMailCount = 0;
            try
            {

                folderUnqiueId = p_objFolderId.GetUniqueFolderID();
                foreach (string uniqueMailId in m_ScannedFolders[folderUnqiueId].MailList.Keys)
                {
                    // The unique mail id key is parsed back into a MailID, so the rebuilt mail
                    // keeps the id it was scanned with.
                    _msgId = MailID.GetMailIDObject(uniqueMailId);
                    getMailObj(_msgId, m_ScannedFolders[folderUnqiueId].folderEntryPath, m_ScannedFolders[folderUnqiueId].MailList[uniqueMailId], true, false, false, 0);
                    iMailCount++;
                }

            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", "GetScannedFolderItems", excep);
            }

            m_objLogger.LogInformation("Out GetScannedFolderItems methods");
            return iMailCount;
        }
        
        /// <summary>
        /// Gets the mail items from EML file.
        /// </summary>
        /// <param name="p_strMsgFilePath"></param>
        /// <param name="p_folderId"></param>
        /// <param name="p_raiseMailFound"></param>
        /// <returns></returns>
        public Mail getMailObj(string p_strMsgFilePath, string p_folderId, bool p_raiseMailFound)
        {
            // Parses a mail file by path: the mail id is the file name and the folder path is the
            // folder id passed in. Chilkat parses the text; if that throws, MailBee reads the file
            // instead. Hashes, the temporary EML name, Folder Explorer bookkeeping and the get
            // filter follow, and eGetMail is raised when asked.
            Mail _ObjMail = null;
            Chilkat.Email _objMailMsg = null;
            byte[] arrAllBytes = null;
            string strData = null;
            bool blnRetVal = true;
            SysReader2CommanMethods _obj = null;
            try
            {
                arrAllBytes = System.IO.File.ReadAllBytes(p_strMsgFilePath);
                if (arrAllBytes != null)
                {
                    // The bytes are decoded as UTF-8 before parsing, unlike the id overload, which
                    // hands Chilkat the raw bytes; bytes that are not valid UTF-8 become
                    // replacement characters.
                    strData = System.Text.Encoding.UTF8.GetString(arrAllBytes);
                    _objMailMsg = new Chilkat.Email();
                    _ObjMail = new Mail();
                    _ObjMail.m_strFolderPath = p_folderId;
                    _ObjMail.m_objMailID = new MailID();
                    // The file name as mail id is what lets ProcessMail find the file again as
                    // folder path plus id.
                    _ObjMail.m_objMailID.m_strMailID = Path.GetFileName(p_strMsgFilePath);
                    _ObjMail.SourceFilePath = System.IO.Path.GetDirectoryName(p_strMsgFilePath);
                    _ObjMail.FileName = System.IO.Path.GetFileName(p_strMsgFilePath);
                    // Patch for (.emlx)
                    string extension = Path.GetExtension(p_strMsgFilePath);
                    _ObjMail.sourceFileName = Path.GetFileNameWithoutExtension(p_strMsgFilePath);
                    try
                    {
                        // A false result leaves the skeleton mail with only ids and names; only an
                        // exception switches to MailBee.
                        if (_objMailMsg.SetFromMimeText(strData) == true)
                        {
                            setMailPropertyByChilkatMail(ref _ObjMail, _objMailMsg, false, false, 0, extension);
                        }
                        try
                        {
                            if (_ObjMail != null)
                            {
                                MessagingHelper.MailManipulator Args = new MessagingHelper.MailManipulator();
                                // Hashes are taken over the filled mail, so they depend on what
                                // the parse set.
                                _ObjMail.MD5 = Args.GetMD5Value(_ObjMail);
                                _ObjMail.SHA1 = Args.GetSHA1Value(_ObjMail);
                                _ObjMail.SHA256 = Args.GetSHA256Value(_ObjMail);
                                Args = null;

                            }
                        }
                        catch { };
                    }
                    catch (Exception)
                    {
                        try
                        {
                            if (!setMailPropertyByMailbee(p_strMsgFilePath, ref _ObjMail, false))
                                m_objLogger.LogError("EMLReader", "getMailObj", "Can't Load Eml File :" + p_strMsgFilePath);
                        }
                        catch
                        {
                            m_objLogger.LogError("EMLReader", "getMailObj", "Can't Load Eml File :" + p_strMsgFilePath);
                        }
                    }


                    _ObjMail.FolderPath = System.IO.Path.GetDirectoryName(p_strMsgFilePath);
                }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "getMailObj", ex.Message);
                m_objLogger.LogError("EMLReader", "getMailObj", ex.StackTrace);
            }
            finally
            {
                if (_objMailMsg != null)
                    _objMailMsg.Dispose();
                _objMailMsg = null;
                arrAllBytes = null;
                strData = null;
            }
            if (_ObjMail != null)
            {
                FileInfo fileInfo = null;
                try
                {
                    fileInfo = new FileInfo(p_strMsgFilePath);
                    _ObjMail.Size = (int)fileInfo.Length;
                    if (!Directory.Exists(@MessageClass.TempMailPath))
                        Directory.CreateDirectory(@MessageClass.TempMailPath);
                    // The temporary name is random; a file is written there only in EXPORT get
                    // mode, by convertEmailItemToEml.
                    _ObjMail.m_strEMLFilePath = MessageClass.TempMailPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                    if (m_objGetParams != null && m_objGetParams.EnumMode.Equals(MailExaminerCommon.Mode.EXPORT))
                    {
                        if (!string.IsNullOrEmpty(p_strMsgFilePath))
                            _ObjMail.FileName = System.IO.Path.GetFileName(p_strMsgFilePath);

                        MessagingHelper.MailManipulator _objMailExtractor = new MessagingHelper.MailManipulator();
                        _objMailExtractor.convertEmailItemToEml(ref _ObjMail, _ObjMail.m_strEMLFilePath, MessageClass.TempMailPath);
                    }
                }
                catch (Exception ex)
                {
                    m_objLogger.LogError("EMLReader", "getMailObj", ex.Message);
                    m_objLogger.LogError("EMLReader", "getMailObj", ex.StackTrace);
                }
                finally
                {
                    fileInfo = null;
                }
            }
            // In Folder Explorer view the file is recorded under the mail's unique id, when its
            // folder is registered and the id is new, so GetMail can find it again.
            if (_ObjMail != null && m_strViewType.Equals("Folder Explorer"))
            {

                string strUniqueMailID = _ObjMail.m_objMail_ID.GetUniqueID();
                if (m_ScannedFolders.ContainsKey(_ObjMail.m_objMailID.m_objFolderID.GetUniqueFolderID()))
                {
                    if (!(m_ScannedFolders[_ObjMail.m_objMailID.m_objFolderID.GetUniqueFolderID()].MailList.ContainsKey(strUniqueMailID)))
                        m_ScannedFolders[_ObjMail.m_objMailID.m_objFolderID.GetUniqueFolderID()].MailList.Add(strUniqueMailID, p_strMsgFilePath);
                }
            }

            if (_ObjMail != null && m_objGetParams != null && m_objGetParams.ObjectFilter != null)
            {
                try
                {
                    // In VIEW mode the temporary EML file is deleted before filtering.
                    if (m_objGetParams.EnumMode.Equals(MailExaminerCommon.Mode.VIEW))
                    {
                        if (System.IO.File.Exists(_ObjMail.m_strEMLFilePath))
                            System.IO.File.Delete(_ObjMail.m_strEMLFilePath);
                    }
                    _obj = new SysReader2CommanMethods();
                    _obj.applyFilter(ref blnRetVal, m_objGetParams, _ObjMail, MailItemType.Note);
                    // Only the GetParams folder read (m_bIsEml true) drops a rejected mail;
                    // elsewhere a rejected mail is still returned, and raised when asked.
                    if (m_bIsEml)
                    {
                        if (!blnRetVal) return null;
                    }
                }
                catch (Exception ex)
                {
                    m_objLogger.LogError("EMLReader", "getMailObj", ex.Message);
                }
            }
            
            // Raised only when p_raiseMailFound is true; the single & evaluates both sides.
            if (eGetMail != null & p_raiseMailFound)
            {
                eGetMail(_ObjMail);
            }
           
            return _ObjMail;
        }


        /// <summary>
        /// To get Mail object from file path 
        /// </summary>
        /// <param name="mailId"></param>
        /// <param name="FolderPath"></param>
        /// <param name="EMLFilePath"></param>
        /// <param name="p_raiseMailFound"></param>
        /// <param name="p_IsApplyAttachmentFilter"></param>
        /// <param name="pIsGetAttachment"></param>
        /// <param name="p_AttachmentIndex"></param>
        /// <returns></returns>
        public Mail getMailObj(MailID mailId, string FolderPath, string EMLFilePath, bool p_raiseMailFound, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int p_AttachmentIndex)
        {
            // Parses a mail file for a known mail id: the id and folder path are the caller's, and
            // the bytes are read under m_objLock and given to Chilkat raw, with MailBee as
            // fallback. When p_raiseMailFound is false the bytes and a copy in m_DestFolderPath
            // stay with the mail; unless one attachment is wanted, size, temporary name, export
            // copy and hashes are added. It does not raise eGetMail; its callers do.
            Mail mailObj = null;
            Chilkat.Email mailMsgObj = null;
            byte[] arrAllBytes = null;
            string strData = null;
            MailManipulator MessageClassObj = null;

            try
            {
                string _strMailboxName = Path.GetFileName(m_strEMLFolderPathForEML);
                // The mailbox is rebuilt from m_mailBoxId and the current source path's last
                // segment on every call, as setMailPropertyByChilkatMail takes ids from it.
                m_Mailbox = new Mailbox(m_mailBoxId, _strMailboxName);

                lock (m_objLock)
                {
                    // Shares the lock with the MailList additions in ScanMails.
                    arrAllBytes = File.ReadAllBytes(EMLFilePath);
                }
                if (arrAllBytes != null)
                {
                    mailMsgObj = new Chilkat.Email();
                    mailObj = new Mail();
                    mailObj.m_strFolderPath = FolderPath;
                    mailObj.m_objMailID = mailId;


                    // Patch for (.emlx): the mail ID is a GUID, so the extension comes from the file.
                    string extension = Path.GetExtension(EMLFilePath);
                    mailObj.sourceFileName = Path.GetFileNameWithoutExtension(EMLFilePath);
                    mailObj.SourceFilePath = System.IO.Path.GetDirectoryName(EMLFilePath);

                    try
                    {
                        // A false result leaves the mail with only its ids and path fields; only
                        // an exception moves to MailBee.
                        if (mailMsgObj.SetFromMimeBytes(arrAllBytes) == true)
                        {
                            setMailPropertyByChilkatMail(ref mailObj, mailMsgObj, p_IsApplyAttachmentFilter, pIsGetAttachment, p_AttachmentIndex, extension);
                        }
                    }
                    catch (Exception)
                    {
                        try
                        {
                            if (!setMailPropertyByMailbee(EMLFilePath, ref mailObj, p_IsApplyAttachmentFilter))
                                m_objLogger.LogError("EMLReader", "getMailObj", "Can't Load Eml File :" + EMLFilePath);
                        }
                        catch
                        {
                            m_objLogger.LogError("EMLReader", "getMailObj", "Can't Load Eml File :" + EMLFilePath);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "getMailObj", ex.Message);
                m_objLogger.LogError("EMLReader", "getMailObj", ex.StackTrace);
            }
            finally
            {
                if (mailMsgObj != null)
                    mailMsgObj.Dispose();
            }
            // A mail read by its id (not raised by a scan) keeps the bytes it was read from, for its
            // hex view, and a copy of its file for the writers, as the MSG reader gives its mails.
            if (mailObj != null && !p_raiseMailFound)
            {
                // Clearing the local below leaves this reference, so the mail keeps its bytes.
                mailObj.MimeContent = arrAllBytes;
                mailObj.m_strEMLFilePath = m_DestFolderPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                // Each read writes a new copy under a random name, so reading the same mail twice
                // leaves two files.
                Directory.CreateDirectory(m_DestFolderPath);
                File.WriteAllBytes(mailObj.m_strEMLFilePath, arrAllBytes);
            }
            mailMsgObj = null;
            arrAllBytes = null;
            strData = null;
            if (mailObj != null)
            {
                FileInfo fileInfo = null;
                try
                {
                    mailObj.AbsoluteFilePath = EMLFilePath;
                    // In attachment mode the size, temporary name and hashes are skipped, and the
                    // mail is returned as setMailPropertyByChilkatMail left it.
                    if (!pIsGetAttachment)
                    {
                        fileInfo = new FileInfo(EMLFilePath);
                        mailObj.Size = (int)fileInfo.Length;
                        // A temporary EML name is set in EXPORT scans or Folder Explorer view; the
                        // file itself is written only in EXPORT get mode.
                        if ((m_ScanParams != null && m_ScanParams.m_objMode.Equals(MailExaminerCommon.Mode.EXPORT)) || (m_strViewType != null && m_strViewType.Equals("Folder Explorer")))
                        {
                            if (!Directory.Exists(@MessageClass.TempMailPath))
                                Directory.CreateDirectory(@MessageClass.TempMailPath);
                            mailObj.m_strEMLFilePath = MessageClass.TempMailPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                            try
                            {
                                if (m_objGetParams != null && m_objGetParams.EnumMode.Equals(MailExaminerCommon.Mode.EXPORT))
                                {
                                    MessageClassObj = new MailManipulator();
                                    MessageClassObj.convertEmailItemToEml(ref mailObj, mailObj.m_strEMLFilePath, MessageClass.TempMailPath);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_objLogger.LogError("EMLReader", "getMailObj", ex.Message);
                    m_objLogger.LogError("EMLReader", "getMailObj", ex.StackTrace);
                }
                fileInfo = null;
            }

            if (!pIsGetAttachment && mailObj != null)
            {
                MailManipulator EMLManipulatorObj = new MailManipulator();
                // The setters replace the mail with a new one whose id they rebuild, so the
                // caller's folder path and id are put back before hashing.
                mailObj.m_strFolderPath = FolderPath;
                mailObj.m_objMailID = mailId;
                mailObj.MD5 = EMLManipulatorObj.GetMD5Value(mailObj);
                mailObj.SHA1 = EMLManipulatorObj.GetSHA1Value(mailObj);
                mailObj.SHA256 = EMLManipulatorObj.GetSHA256Value(mailObj);
                EMLManipulatorObj = null;
            }
            return mailObj;

        }

        /// <summary>
        /// Return valid email address
        /// </summary>
        /// <param name="Email_Address"></param>
        /// <returns></returns>
        private string GetValidAddress(string Email_Address)
        {
            // Cleans one address for the recipient lists: null or empty comes back as it is, "<"
            // alone becomes null (and callers drop it), and "<<>" is cut out, e.g. "ann@x<<>"
            // becomes "ann@x"; anything else is unchanged.
            try
            {
                if (string.IsNullOrEmpty(Email_Address)) return Email_Address;
                if (Email_Address.Equals("<")) return null;
                if (Email_Address.Contains("<<>"))
                {
                    Email_Address = Email_Address.Replace("<<>","");
                    return Email_Address;
                }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", " isValidAddress ", ex);
            }
            return Email_Address;
        }

        /// <summary>
        /// Sets the mail properties.
        /// </summary>
        /// <param name="p_MailObj"></param>
        /// <param name="p_asposeMailObj"></param>
        private void setMailProperty(ref Mail p_MailObj, MapiMessage p_asposeMailObj)
        {
            // Builds a new Mail from an Aspose MapiMessage and puts it in p_MailObj, even after an
            // exception, when it is only partly filled. Each attachment is saved under
            // TempMailPath, gets its size from the saved file and an id with its position; inline
            // ones are hidden and keep their content id. A failing attachment is logged and
            // skipped.
            Mail _objMsgMail = null;
            Attachment _objAttachment = null;
            List<MapiAttachment>.Enumerator _objAttachmentEnum;

            try
            {
                if (_objMsgMail == null)
                {
                    _objMsgMail = new Mail();
                }

                // The caller's folder path string is used as the folder id.
                _objMsgMail.m_objMailID = new MailID(m_ReaderID, m_mailBoxId.m_strMailboxID, p_MailObj.m_strFolderPath, p_MailObj.m_objMailID.m_strMailID);
                _objMsgMail.m_objIPMClassType = IPMClassType.EMAIL;
                _objMsgMail.Subject = p_asposeMailObj.Subject;
                _objMsgMail.ConversationTopic = p_asposeMailObj.ConversationTopic;
                // MAPI times are converted to local time.
                _objMsgMail.SentOn = p_asposeMailObj.ClientSubmitTime.ToLocalTime();
                _objMsgMail.ReceivedDateTime = p_asposeMailObj.DeliveryTime.ToLocalTime();
                _objMsgMail.HTMLBody = p_asposeMailObj.BodyHtml;
                _objMsgMail.RTFBody = p_asposeMailObj.BodyRtf;
                _objMsgMail.Body = p_asposeMailObj.Body;
                _objMsgMail.BodyFormat = Convert.ToInt32(p_asposeMailObj.BodyType);
                _objMsgMail.To = p_asposeMailObj.DisplayTo;
                _objMsgMail.CC = p_asposeMailObj.DisplayCc;
                _objMsgMail.BCC = p_asposeMailObj.DisplayBcc;
                _objMsgMail.SenderEmailAddress = p_asposeMailObj.SenderEmailAddress;
                _objMsgMail.SenderName = p_asposeMailObj.SenderName;
                _objMsgMail.SenderEmailType = p_asposeMailObj.SenderAddressType;
                _objMsgMail.AttachmentCount = p_asposeMailObj.Attachments.Count;
                if (p_asposeMailObj.Attachments != null)
                {
                    int i = 0;
                    _objMsgMail.Attachments = new ArrayList();
                    _objAttachmentEnum = p_asposeMailObj.Attachments.GetEnumerator();
                    while (_objAttachmentEnum.MoveNext())
                    {
                        try
                        {
                            _objAttachment = new Attachment();
                            _objAttachment.FileName = _objAttachmentEnum.Current.FileName;
                            _objAttachment.DisplayName = _objAttachmentEnum.Current.DisplayName;
                            _objAttachment.AsArray = _objAttachmentEnum.Current.BinaryData;
                            _objAttachment.FileNameLong = _objAttachmentEnum.Current.LongFileName;
                            // Extension falls back in order: the attachment's own Extension, then
                            // the FileName's, then the LongFileName's; e.g. no Extension, an empty
                            // FileName and the long name "report.pdf" give ".pdf".
                            if (string.IsNullOrEmpty(_objAttachmentEnum.Current.Extension))
                            {
                                if (string.IsNullOrEmpty(_objAttachmentEnum.Current.FileName))
                                {
                                    if (!string.IsNullOrEmpty(_objAttachmentEnum.Current.LongFileName))
                                        _objAttachment.Extension = Path.GetExtension(_objAttachmentEnum.Current.LongFileName);
                                }
                                else
                                    _objAttachment.Extension = Path.GetExtension(_objAttachmentEnum.Current.FileName);
                            }
                            else
                                _objAttachment.Extension = _objAttachmentEnum.Current.Extension;
                            // i counts only attachments that reached the end of the try, so the
                            // attachments added carry consecutive ids.
                            _objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_mailBoxId.m_strMailboxID, _objMsgMail.m_objMail_ID.m_objFolderID.m_strFolderID, _objMsgMail.m_objMail_ID.m_strMailID, i.ToString());
                            // The save path is checked by GetAttachmentSavePath; a refused name
                            // throws and only that attachment is skipped.
                            _objAttachment.Attachment_Path = GetAttachmentSavePath(_objAttachmentEnum.Current.FileName);
                            _objAttachmentEnum.Current.Save(_objAttachment.Attachment_Path);
                            if (IsInlineAttachment(_objAttachmentEnum.Current, p_asposeMailObj.BodyType))
                            {
                                _objAttachment.Hidden = true;
                                _objAttachment.ContentID = _objAttachmentEnum.Current.GetPropertyString(PR_ATTACH_CONTENT_ID_UNICODE);
                            }
                            _objAttachment.FileSize = (int)new FileInfo(_objAttachment.Attachment_Path).Length;
                            _objMsgMail.Attachments.Add(_objAttachment);
                            i++;
                        }
                        catch (Exception ex)
                        {
                            m_objLogger.LogError("EMLReader", "getMailObj", ex.Message);
                            m_objLogger.LogError("EMLReader", "getMailObj", ex.StackTrace);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "getMailObj", ex.Message);
                m_objLogger.LogError("EMLReader", "getMailObj", ex.StackTrace);
            }
            p_MailObj = _objMsgMail;
        }


        /// <summary>
        /// Builds the path inside the temporary mail folder where an attachment is saved.
        /// </summary>
        /// <param name="p_strFileName">File name of the attachment</param>
        /// <returns>Path of the attachment file inside the temporary mail folder</returns>
        private string GetAttachmentSavePath(string p_strFileName)
        {
            // Keeps the attachment file inside TempMailPath: only the file-name part is used, and
            // the full path must start with the full base plus a separator. E.g. base C:\Tmp and
            // "..\x.txt" give C:\Tmp\x.txt; the name ".." gives C:\Tmp\.., which resolves to C:\
            // and throws IOException.
            string strBasePath = MessageClass.TempMailPath;
            string strPath = Path.Combine(strBasePath, Path.GetFileName(p_strFileName));
            // An empty base means the current directory; the separator is appended so that
            // C:\Tmp2\x does not pass as inside C:\Tmp.
            string strFullBase = Path.GetFullPath(string.IsNullOrEmpty(strBasePath) ? "." : strBasePath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Compared without case, matching Windows paths.
            if (!Path.GetFullPath(strPath).StartsWith(strFullBase, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Invalid attachment file name: " + p_strFileName);
            return strPath;
        }

        /// <summary>
        /// Determines whether the attachment is inline  or not
        /// </summary>
        /// <param name="att"></param>
        /// <param name="messageBodyType"></param>
        /// <returns>true if atachment is inline</returns>
        private bool IsInlineAttachment(MapiAttachment att, BodyContentType messageBodyType)
        {
            // Decides by body type: plain text never counts as inline; HTML counts a part as
            // inline when its flags mark it as an MHTML reference or invisible in HTML and it has
            // a content id or content location, or, without those flag bits, when its content
            // disposition is exactly "inline"; RTF counts an OLE attach method. Any other body
            // type throws ArgumentOutOfRangeException, which setMailProperty catches as a failed
            // attachment.
            switch (messageBodyType)
            {
                case BodyContentType.PlainText:
                    return false;

                case BodyContentType.Html:

                    // inline attachment for HTML messages is when attachment has Content-ID and is not includeed into MessageAttachments but into MessageLinkedResources collection

                    if (att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_FLAGS) &&
                        ((att.GetPropertyLong(MapiPropertyTag.PR_ATTACH_FLAGS) & ATT_MHTML_REF) == ATT_MHTML_REF ||
                         (att.GetPropertyLong(MapiPropertyTag.PR_ATTACH_FLAGS) & ATT_INVISIBLE_IN_HTML) == ATT_INVISIBLE_IN_HTML))
                    {
                        // Example: flags 4 has the MHTML bit, so a part with a content id is
                        // inline; flags 2 has neither bit and falls to the disposition test.
                        if (att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID) ||
                            att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID_W))
                        {
                            return true;
                        }
                        else
                        {
                            if (att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID) ||
                                att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID_W))
                            {
                                return true;
                            }
                            else
                            {
                                // try find the content location of the attachment
                                if (att.Properties.ContainsKey(PR_ATTACH_CONTENT_LOCATION_ANSI) ||
                                    att.Properties.ContainsKey(PR_ATTACH_CONTENT_LOCATION_UNICODE))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The disposition must equal "inline" exactly; "Inline" or "inline;
                        // filename=x" does not match.
                        if (att.Properties.ContainsKey(PR_ATTACH_CONTENT_DISPOSITION_UNICODE) && att.GetPropertyString(PR_ATTACH_CONTENT_DISPOSITION_UNICODE) == "inline" ||
                            (att.Properties.ContainsKey(PR_ATTACH_CONTENT_DISPOSITION_ANSI) &&
                             att.GetPropertyString(PR_ATTACH_CONTENT_DISPOSITION_ANSI) == "inline"))
                        {
                            return true;
                        }
                    }
                    return false;

                case BodyContentType.Rtf:

                    // inline attachment for RTF messages is when attachment is includeed into MessageAttachments collection and has PR_ATTACH_METHOD property set to 6 (OLE)
                    // but also it's possible that it's not inline attachment but MIME mesage with sttachments.
                    // In our case we consider such attachments as inline attachments

                    if (att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_METHOD))
                    {
                        // Only the method value ATTACH_OLE counts; a missing method property means
                        // not inline.
                        return att.GetPropertyLong(MapiPropertyTag.PR_ATTACH_METHOD) == ATTACH_OLE;
                    }
                    return false;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }


        /// <summary>
        /// Sets the properties of the mail object by using Chilkat library.
        /// </summary>
        /// <param name="p_MailObj"></param>
        /// <param name="p_chilkatMailObj"></param>
        private void setMailPropertyByChilkatMail(ref Mail p_MailObj, Chilkat.Email p_chilkatMailObj, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int p_AttachmentIndex, string p_extension = "")
        {
            // Builds a new Mail from a parsed Chilkat message and puts it in p_MailObj in the
            // finally block, so the caller gets the new object even after an exception. Unless one
            // attachment is wanted it fills header, body, subject, addresses, dates and priority;
            // then three passes add normal parts, related (inline) parts and attached messages,
            // the last read recursively into embedded mails. iAttCount counts positions across the
            // passes for the requested index, and iAttIndex numbers the attachment ids.
            Mail _objMsgMail = null;
            Attachment _objAttachment = null;
            byte[] att_data = null;
            string fName = null;
            Chilkat.Email _objChilkatEmlMsg = null;
            Mail embededMail = null;
            bool isReceivedInlineItem = false;
            int iAttCount = -1;
            int iAttIndex = 0;
            try
            {
                _objMsgMail = new Mail();
                _objMsgMail.m_objIPMClassType = IPMClassType.EMAIL;
                _objMsgMail.sourceFileName = p_MailObj.sourceFileName;
                // Mails from the path overload have no folder id; in Folder Explorer view they get
                // the reader id, the mailbox of the folder being opened, and their folder path
                // string as folder id.
                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (p_MailObj.m_objMailID.m_objFolderID == null))
                {
                    _objMsgMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, p_MailObj.m_strFolderPath, p_MailObj.m_objMailID.m_strMailID);
                }
                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (!string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID)))
                {
                    // Mails with a folder id in Folder Explorer view keep their own mailbox and
                    // folder; the reader part still comes from m_mailBoxId.
                    _objMsgMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, p_MailObj.m_objMailID.m_strMailID);
                }
                else
                {
                    // Elsewhere the current mailbox supplies reader and mailbox ids, and the
                    // folder id falls back to the folder path string.
                    _objMsgMail.m_objMailID = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID == null ? p_MailObj.m_strFolderPath : p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, p_MailObj.m_objMailID.m_strMailID);
                }
                if (!pIsGetAttachment)
                {
                    // The raw header block is kept as the transport header.
                    _objMsgMail.TransportMessageHeader = p_chilkatMailObj.Header;
                    try
                    {
                        // HTML wins: when an HTML body exists, Body is not set from the plain
                        // text.
                        if (p_chilkatMailObj.HasHtmlBody())
                            _objMsgMail.HTMLBody = p_chilkatMailObj.GetHtmlBody();
                        
                        else if (p_chilkatMailObj.HasPlainTextBody())
                        {
                            if (p_extension == ".emlx")
                            {
                                // For .emlx files the plain text is cut at the last "<?xml", e.g.
                                // "Hi\r\n<?xml version=..." keeps "Hi\r\n"; without the marker
                                // Body stays unset.
                                string refrencePattern = "<?xml";
                                int newPosition = p_chilkatMailObj.GetPlainTextBody().LastIndexOf(refrencePattern);
                                if (newPosition >= 0)
                                {
                                    string meaningfulContent = p_chilkatMailObj.GetPlainTextBody().Remove(newPosition);
                                    _objMsgMail.Body = meaningfulContent;
                                }
                                        
                                
                            } else
                            {
                                _objMsgMail.Body = p_chilkatMailObj.GetPlainTextBody();
                            }
                        
                        }
                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while raeding or setting Html or plain body due to :-" + excep.Message);
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", excep.StackTrace);
                    }

                    try
                    {
                        // A missing subject becomes an empty string, and the subject doubles as
                        // conversation topic.
                        if (p_chilkatMailObj.Subject != null)
                        {
                            _objMsgMail.Subject = p_chilkatMailObj.Subject;
                            _objMsgMail.ConversationTopic = p_chilkatMailObj.Subject;
                        }
                        else
                        {
                            _objMsgMail.Subject = "";
                            _objMsgMail.ConversationTopic = "";
                        }
                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while Subject and Conversion Topic due to :-" + excep.Message + Environment.NewLine + excep.StackTrace);
                    }
                    try
                    {
                        string validEmail = GetValidAddress(p_chilkatMailObj.FromAddress);
                        _objMsgMail.SenderEmailAddress = validEmail;
                        _objMsgMail.SenderName = p_chilkatMailObj.FromName;
                        validEmail = null;
                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while setting form value due to :- " + excep.Message + Environment.NewLine + excep.StackTrace);
                    }

                    try
                    {
                        // Joined with "; " and trimmed: "a@x", "<", "b@y" give "a@x; b@y; " (the
                        // "<" dropped through GetValidAddress), then "a@x; b@y" after trimming.
                        // With no recipients To stays unset.
                        if (p_chilkatMailObj.NumTo > 0)
                        {
                            string _strToRecepients = "";
                            for (int i = 0; i < p_chilkatMailObj.NumTo; i++)
                            {
                                string validToEmail = GetValidAddress(p_chilkatMailObj.GetTo(i));
                                if (!string.IsNullOrEmpty(validToEmail))
                                    _strToRecepients += (validToEmail + "; ");
                                validToEmail = null;
                            }
                            _strToRecepients = _strToRecepients.Trim(new char[] { ' ' });
                            _strToRecepients = _strToRecepients.TrimEnd(';');
                            _objMsgMail.To = _strToRecepients;
                        }
                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while setting To property due to :- " + excep.Message + Environment.NewLine + excep.StackTrace);
                    }

                    try
                    {
                        // Same joining and trimming as To.
                        if (p_chilkatMailObj.NumCC > 0)
                        {
                            string _strCCRecp = "";
                            for (int i = 0; i < p_chilkatMailObj.NumCC; i++)
                            {
                                string _validCCEmail = GetValidAddress(p_chilkatMailObj.GetCC(i));
                                if (!string.IsNullOrEmpty(_validCCEmail))
                                    _strCCRecp += (_validCCEmail + "; ");
                                _validCCEmail = null;
                            }
                            _strCCRecp = _strCCRecp.Trim(new char[] { ' ' });
                            _strCCRecp = _strCCRecp.TrimEnd(';');
                            _objMsgMail.CC = _strCCRecp;
                        }
                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while setting the cc value due to:- " + excep.Message);
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", excep.StackTrace);
                    }

                    try
                    {
                        if (p_chilkatMailObj.NumBcc > 0)
                        {
                            string _strBccRecp = "";
                            for (int i = 0; i < p_chilkatMailObj.NumBcc; i++)
                            {
                                string _validBccEmail = GetValidAddress(p_chilkatMailObj.GetBcc(i));
                                if (!string.IsNullOrEmpty(_validBccEmail))
                                    _strBccRecp += (_validBccEmail + "; ");
                                _validBccEmail = null;
                            }
                            _strBccRecp = _strBccRecp.Trim(new char[] { ' ' });
                            _strBccRecp = _strBccRecp.TrimEnd(';');
                            _objMsgMail.BCC = _strBccRecp;
                        }
                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while setting bcc due to :- " + excep.Message);
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", excep.StackTrace);
                    }

                    try
                    {
                        // The Message-ID header text as Chilkat returns it.
                        _objMsgMail.InternetMessageID = p_chilkatMailObj.GetHeaderField("Message-ID");
                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while reading messageId due to " + excep.Message);
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", excep.StackTrace);
                    }
                    try
                    {
                        _objMsgMail.ReplyTo = p_chilkatMailObj.ReplyTo;

                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while setting ReplyTo property due to :- " + excep.Message);
                    }
                    try
                    {
                        // One header date serves as creation, sent and received time.
                        _objMsgMail.CreationTime = p_chilkatMailObj.LocalDate;
                        _objMsgMail.SentOn = p_chilkatMailObj.LocalDate;
                        _objMsgMail.ReceivedDateTime = p_chilkatMailObj.LocalDate;
                    }
                    catch (Exception excep)
                    {
                        m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", "Error while setting date due to :- " + excep.Message);
                    }
                    string strPriorityValue = p_chilkatMailObj.GetHeaderField("X-Priority");
                    if (!string.IsNullOrEmpty(strPriorityValue))
                    {
                        // Lower-cased and stripped of spaces, so "1 (Highest)" becomes
                        // "1(highest)"; 1 and 2 map to high, 3 to normal, 4 and 5 to low, and any
                        // other text to normal. Without the header Importance is left as it was.
                        strPriorityValue = strPriorityValue.ToLower();
                        strPriorityValue = strPriorityValue.ToLower().Replace(" ", "");

                        switch (strPriorityValue.ToLower())
                        {
                            case "1":
                            case "highest":
                            case "1(highest)":
                                _objMsgMail.Importance = (int)Priority.PRIORITY_HIGH;
                                break;
                            case "2":
                            case "high":
                            case "2(high)":
                                _objMsgMail.Importance = (int)Priority.PRIORITY_HIGH;
                                break;
                            case "3":
                            case "normal":
                            case "3(normal)":
                                _objMsgMail.Importance = (int)Priority.PRIORITY_NORMAL;
                                break;
                            case "4":
                            case "low":
                            case "4(low)":
                                _objMsgMail.Importance = (int)Priority.PRIORITY_LOW;
                                break;
                            case "5":
                            case "lowest":
                            case "5(lowest)":
                                _objMsgMail.Importance = (int)Priority.PRIORITY_LOW;
                                break;
                            default:
                                _objMsgMail.Importance = (int)Priority.PRIORITY_NORMAL;
                                break;
                        }
                    }
                }
                // A new list even in attachment mode, where it gets placeholders for the positions
                // not asked for.
                _objMsgMail.Attachments = new ArrayList();
                iAttCount = -1;
                iAttIndex = 0;
                if (p_chilkatMailObj.NumAttachments > 0)
                {
                    _objAttachment = null;
                    att_data = null;
                    fName = null;
                    for (int i = 0; i < p_chilkatMailObj.NumAttachments; i++)
                    {
                        fName = p_chilkatMailObj.GetAttachmentFilename(i);
                        string _extension = Path.GetExtension(fName);
                        #region Skipping the ending attachment after the embeded message.
                        bool isEmbMsgFound = false;
                        // A normal part named like an attached message, e.g. both "fwd.eml", is
                        // skipped here so it appears once, from the attached-message pass; it does
                        // not take a position.
                        if (_extension.ToLower().Equals(".eml"))
                        {
                            if (p_chilkatMailObj.NumAttachedMessages > 0)
                            {
                                for (int j = 0; j < p_chilkatMailObj.NumAttachedMessages; j++)
                                {
                                    string _embName = p_chilkatMailObj.GetAttachedMessageFilename(j);
                                    if (!isEmbMsgFound && fName.Equals(_embName))
                                    {
                                        isEmbMsgFound = true;
                                    }
                                }
                                if (isEmbMsgFound) continue;
                            }
                        }
                        #endregion


                        try
                        {
                            _objAttachment = new Attachment();
                            iAttCount++;
                            // Attachment mode: a position other than the requested one gets an
                            // empty Attachment, so with index 1 entry 0 is a placeholder and entry
                            // 1 is read in full.
                            if (pIsGetAttachment && (p_AttachmentIndex != iAttCount))
                            {
                                iAttIndex++;
                                _objMsgMail.Attachments.Add(_objAttachment);
                                continue;
                            }
                            fName = p_chilkatMailObj.GetAttachmentFilename(i);

                            att_data = p_chilkatMailObj.GetAttachmentData(i);
                            _objAttachment.FileName = fName;
                            _objAttachment.Extension = Path.GetExtension(fName);

                            // With ExcludeAll and filtering asked for, the data is dropped but
                            // name, size and ids stay, so the attachment is still listed.
                            if (m_ScanParams != null && m_ScanParams.m_objGetParams != null && m_ScanParams.m_objGetParams.AttachFilter != null
                                && m_ScanParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter)
                                _objAttachment.AsArray = null;
                            else
                                _objAttachment.AsArray = att_data;

                            _objAttachment.FileSize = att_data.Length;
                            _objAttachment.DisplayName = fName;
                            _objAttachment.ContentID = p_chilkatMailObj.GetAttachmentContentID(i);
                            _objAttachment.Hidden = false;
                            // Attachment ids follow the same three cases as the mail id.
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (p_MailObj.m_objMailID.m_objFolderID == null))
                            {
                                _objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_MailObj.m_objMailID.m_strMailID, iAttIndex.ToString());
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (!string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID)))
                            {
                                _objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, p_MailObj.m_objMailID.m_strMailID, iAttIndex.ToString());
                            }
                            else
                            {
                                _objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID, _objMsgMail.m_objMail_ID.m_objFolderID.m_strFolderID, _objMsgMail.m_objMail_ID.m_strMailID, iAttIndex.ToString());
                            }

                            _objAttachment.Attachment_ID.m_objItemType = IPMClassType.NOTE;
                            // Parts with extension .mht, or named attachedFile.mht, are not listed
                            // and do not advance iAttIndex, though they took a position in
                            // iAttCount.
                            if ((_objAttachment.Extension != ".mht") && (_objAttachment.FileName != "attachedFile.mht"))
                            {
                                _objMsgMail.Attachments.Add(_objAttachment);
                                iAttIndex++;
                            }
                        }
                        catch (Exception excep)
                        {
                            m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", " Error while reading normal attachment due to :- " + excep.Message);
                        }
                        finally
                        {
                            _objAttachment = null;
                            att_data = null;
                            fName = null;
                        }
                    }
                }

                // Read Inline Attachments
                if (p_chilkatMailObj.NumRelatedItems > 0)
                {
                    _objAttachment = null;
                    att_data = null;
                    fName = null;
                    for (int i = 0; i < p_chilkatMailObj.NumRelatedItems; i++)
                    {
                        try
                        {
                            // Related parts take positions too, but no requested index is checked
                            // here, so they are read in full in attachment mode.
                            iAttCount++;
                            
                            fName = p_chilkatMailObj.GetRelatedFilename(i);
                            att_data = p_chilkatMailObj.GetRelatedData(i);
                            _objAttachment = new Attachment();
                            _objAttachment.FileName = fName;
                            _objAttachment.Extension = Path.GetExtension(fName);
                            
                            if (m_ScanParams != null && m_ScanParams.m_objGetParams != null && m_ScanParams.m_objGetParams.AttachFilter != null
                                && m_ScanParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter)
                                _objAttachment.AsArray = null;
                            else
                                _objAttachment.AsArray = att_data;
                            
                            _objAttachment.FileSize = att_data.Length;
                            _objAttachment.DisplayName = fName;
                            _objAttachment.ContentID = p_chilkatMailObj.GetRelatedContentID(i);
                            // Related parts are marked hidden, as inline content.
                            _objAttachment.Hidden = true;
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (p_MailObj.m_objMailID.m_objFolderID == null))
                            {
                                _objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_MailObj.m_objMailID.m_strMailID, iAttIndex.ToString());
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (!string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID)))
                            {
                                _objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, p_MailObj.m_objMailID.m_strMailID, iAttIndex.ToString());
                            }
                            else
                            {
                                _objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID, _objMsgMail.m_objMail_ID.m_objFolderID.m_strFolderID, _objMsgMail.m_objMail_ID.m_strMailID, iAttIndex.ToString());
                            }
                            _objAttachment.Attachment_ID.m_objItemType = IPMClassType.NOTE;
                            isReceivedInlineItem = false;
                            // A related part with the same file name and content id as a part
                            // already listed is skipped, so it is not listed twice.
                            foreach (Attachment _obj in _objMsgMail.Attachments)
                            {
                                if (_objAttachment.FileName.Equals(_obj.FileName) && _objAttachment.ContentID == _obj.ContentID)
                                {
                                    isReceivedInlineItem = true;
                                    break;
                                }

                            }
                            if (!isReceivedInlineItem)
                            {
                                _objMsgMail.Attachments.Add(_objAttachment);
                                isReceivedInlineItem = false;
                                iAttIndex++;
                            }

                        }
                        catch (Exception excep)
                        {
                            m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", " Error while reading Inline attachment due to :- " + excep.Message);
                        }
                        finally
                        {
                            _objAttachment = null;
                            att_data = null;
                            fName = null;
                        }
                    }
                }
                // Read Embeded Attachments
                if (p_chilkatMailObj.NumAttachedMessages > 0)
                {
                    _objChilkatEmlMsg = null;
                    embededMail = null;
                    _objAttachment = null;
                    for (int i = 0; i < p_chilkatMailObj.NumAttachedMessages; i++)
                    {
                        try
                        {
                            iAttCount++;
                            // Attachment mode: positions not asked for get the current value of
                            // _objAttachment, which is null here, keeping later indexes aligned.
                            if (pIsGetAttachment && (p_AttachmentIndex != iAttCount))
                            {
                                iAttIndex++;
                                _objMsgMail.Attachments.Add(_objAttachment);
                                continue;
                            }
                            _objChilkatEmlMsg = p_chilkatMailObj.GetAttachedMessage(i);
                            if (_objChilkatEmlMsg != null)
                            {
                                int itemsize = 0;
                                string strEmbItemName = null;
                                // Size and subject are read here and used for the attachment's
                                // size and names.
                                itemsize = _objChilkatEmlMsg.Size;
                                strEmbItemName = _objChilkatEmlMsg.Subject;
                                embededMail = new Mail();
                                embededMail.m_objIPMClassType = IPMClassType.EMAIL;
                                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (p_MailObj.m_objMailID.m_objFolderID == null))
                                {
                                    // The embedded mail carries the parent mail's id, built by the
                                    // same three cases.
                                    embededMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_MailObj.m_objMailID.m_strMailID);
                                }
                                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (!string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID)))
                                {
                                    embededMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, p_MailObj.m_objMailID.m_strMailID);
                                }
                                else
                                {
                                    embededMail.m_objMailID = new MailID(m_readerId.ToString(), m_mailBoxId.m_strMailboxID, _objMsgMail.m_objMail_ID.m_objFolderID.m_strFolderID, _objMsgMail.m_objMail_ID.m_strMailID);
                                }
                                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer"))
                                {
                                    // Recursion: in Folder Explorer view the embedded mail ignores
                                    // the attachment filter, elsewhere it follows the caller's
                                    // flag; both calls read outside attachment mode and pass no
                                    // extension, so no .emlx trimming.
                                    setMailPropertyByChilkatMail(ref embededMail, _objChilkatEmlMsg, false, false, 0);
                                }
                                else
                                {
                                    setMailPropertyByChilkatMail(ref embededMail, _objChilkatEmlMsg, p_IsApplyAttachmentFilter, false, 0);
                                }
                                if (embededMail != null && !(string.IsNullOrEmpty(p_MailObj.SourceFilePath)))
                                {
                                    embededMail.FolderPath = p_MailObj.SourceFilePath;
                                }
                                if (!string.IsNullOrEmpty(strEmbItemName))
                                {
                                    embededMail.EmbededFileName = strEmbItemName;
                                }
                                embededMail.Size = itemsize;
                                _objAttachment = new Attachment();
                                // With ExcludeAll and filtering asked for, the embedded mail is
                                // dropped but the attachment entry stays.
                                if ((m_ScanParams != null && m_ScanParams.m_objGetParams != null && m_ScanParams.m_objGetParams.AttachFilter != null
                                    && m_ScanParams.m_objGetParams.AttachFilter.ExcludeAll) && p_IsApplyAttachmentFilter)
                                    _objAttachment.EmbeddedMessage = null;
                                else
                                    _objAttachment.EmbeddedMessage = embededMail;
                                _objAttachment.IsEmbeded = true;
                                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (p_MailObj.m_objMailID.m_objFolderID == null))
                                {
                                    _objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_MailObj.m_objMailID.m_strMailID, iAttIndex.ToString());
                                }
                                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && (!string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID)))
                                {
                                    _objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, p_MailObj.m_objMailID.m_strMailID, iAttIndex.ToString());
                                }
                                else
                                {
                                    _objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID, _objMsgMail.m_objMail_ID.m_objFolderID.m_strFolderID, _objMsgMail.m_objMail_ID.m_strMailID, iAttIndex.ToString());
                                }
                                _objAttachment.Attachment_ID.m_objItemType = IPMClassType.NOTE;
                                // File and display names come from the subject with ".eml" removed
                                // wherever it occurs: subject "Report.eml" gives FileName
                                // "Report.eml" and DisplayName "Report"; a null or empty subject
                                // gives ".eml".
                                if (!string.IsNullOrEmpty(strEmbItemName) && strEmbItemName.EndsWith(".eml")) strEmbItemName = strEmbItemName.Replace(".eml", "");
                                _objAttachment.FileName = strEmbItemName + ".eml";
                                _objAttachment.DisplayName = strEmbItemName;
                                _objAttachment.FileSize = itemsize;
                                _objAttachment.Extension = ".eml";


                                _objMsgMail.Attachments.Add(_objAttachment);
                                iAttIndex++;

                            }
                        }
                        catch (Exception excep)
                        {
                            m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", " Error while reading Embeded attachment due to :- " + excep.Message);
                        }
                        finally
                        {
                            // Each attached Chilkat message is disposed after use, whether or not
                            // reading it worked.
                            if (_objChilkatEmlMsg != null)
                                _objChilkatEmlMsg.Dispose();
                        }
                        _objChilkatEmlMsg = null;
                        embededMail = null;
                        _objAttachment = null;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "setMailPropertyByChilkatMail", ex);
            }
            finally
            {
                // The caller's reference is replaced here, after success or failure.
                p_MailObj = _objMsgMail;
                if (_objMsgMail != null)
                    _objMsgMail = null;
                if (p_chilkatMailObj != null)
                {
                    p_chilkatMailObj = null;
                }
            }
        }
        /// <summary>
        /// Splits a list on ';' (or ',' when there is no ';'), removes quotes, apostrophes and
        /// spaces, drops empty, "&lt;" and "&gt;" pieces and closes a missing '&gt;'. E.g. "Ann"
        /// &lt;ann@x&gt;; &lt;bob@y gives Ann&lt;ann@x&gt;; &lt;bob@y&gt;; with its trailing
        /// separator. A single address without separators is returned unchanged, null or empty
        /// gives null, and on an exception the input comes back.
        /// </summary>
        private string ValidateEmailAddress(string p_emailAddress)
        {
            string strRtnText = string.Empty;
            string[] arrEmailAddresses = null;
            try
            {
                if (string.IsNullOrEmpty(p_emailAddress)) { return null; };
                if (p_emailAddress.Contains(";"))
                {
                    arrEmailAddresses = p_emailAddress.Split(';');
                }
                else if (p_emailAddress.Contains(","))
                {
                    arrEmailAddresses = p_emailAddress.Split(',');
                }
                else
                    strRtnText = p_emailAddress;
                if (arrEmailAddresses != null)
                    foreach (string strVlaue in arrEmailAddresses)
                    {
                        string strTempValue = strVlaue;
                        strTempValue = strTempValue.Replace("\"", "");
                        strTempValue = strTempValue.Replace("'", "");
                        strTempValue = strTempValue.Replace(" ", string.Empty);
                        if (!string.IsNullOrEmpty(strTempValue) && strTempValue != ">" && strTempValue != "<")
                        {
                            if (strTempValue.Contains("<") && !strTempValue.Contains(">"))
                            {
                                strRtnText += strTempValue + ">; ";
                            }
                            else
                            {
                                strRtnText += strTempValue + "; ";
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "ValidateEmailAddress", ex.Message);
                m_objLogger.LogError("EMLReader", "ValidateEmailAddress", ex.StackTrace);
                strRtnText = p_emailAddress;
            }
            return strRtnText;
        }
        /// <summary>
        /// Looks a folder up by id through two parallel stores: the row index in m_dTblFolders
        /// holding the id is the index of the Folder in m_FolderObj. DataRowCollection.Contains
        /// needs a primary key on the table and throws without one; that is logged and false
        /// returned. An empty table gets one blank row added, and the answer is false.
        /// </summary>
        public bool GetFolderObject(out Folder p_FolderObj, string p_strFolderID)
        {
            p_FolderObj = null;
            try
            {
                if (m_dTblFolders != null && m_dTblFolders.Rows.Count > 0)
                {
                    if (m_dTblFolders.Rows.Contains(p_strFolderID))
                    {
                        for (int iRowindex = 0; iRowindex < m_dTblFolders.Rows.Count; iRowindex++)
                        {
                            if (m_dTblFolders.Rows[iRowindex]["Folder ID"] != DBNull.Value && (string)m_dTblFolders.Rows[iRowindex]["Folder ID"] == p_strFolderID)
                            {
                                p_FolderObj = (Folder)m_FolderObj[iRowindex];
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    DataRow objFolderDataRow = m_dTblFolders.NewRow();
                    m_dTblFolders.Rows.Add(objFolderDataRow);
                }
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", "GetFolderObject", excep.Message);
                m_objLogger.LogError("EMLReader", "GetFolderObject", excep.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Sets the mail properties.
        /// </summary>
        /// <param name="p_objMail"></param>
        /// <param name="p_strMailPath"></param>
        private void SetMailProperty(ref Mail p_objMail, string p_strMailPath)
        {
            // Fills an existing mail from a file loaded with Chilkat LoadEml: subject, bodies,
            // addresses, dates and attachments. Attachment ids are not made here but looked up in
            // m_attachmentDTObj by mail id, type and index, from rows the three-argument
            // SetMailProperty records; with no row the id string stays unset. When LoadEml fails
            // p_objMail becomes null.
            Mail mailObj = null;
            string strDestPath = "";
            Chilkat.Email objMailMsg = null;
            try
            {
                objMailMsg = new Chilkat.Email();
                bool sucess = objMailMsg.LoadEml(p_strMailPath);
                if (sucess == true)
                {
                    mailObj = p_objMail;
                    mailObj.m_objIPMClassType = IPMClassType.EMAIL;
                    // Only a random name in m_DestFolderPath is set; no file is written here.
                    strDestPath = m_DestFolderPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                    mailObj.m_strEMLFilePath = strDestPath;
                    mailObj.Size = objMailMsg.Size;
                    if (objMailMsg.HasHtmlBody())
                        mailObj.HTMLBody = objMailMsg.GetHtmlBody();
                    if (objMailMsg.HasPlainTextBody())
                        mailObj.Body = objMailMsg.GetPlainTextBody();
                    if (objMailMsg.Subject != null)
                        mailObj.Subject = objMailMsg.Subject;
                    else
                        mailObj.Subject = "";
                    mailObj.SenderEmailAddress = objMailMsg.From;
                    mailObj.SenderName = objMailMsg.FromName;
                    if (objMailMsg.NumTo > 0)
                    {
                        // Joined with ';' and no space: "a@x", "b@y" give "a@x;b@y" once the
                        // trailing ';' is trimmed.
                        string _strToRecp = "";
                        for (int i = 0; i < objMailMsg.NumTo; i++)
                            _strToRecp = _strToRecp + objMailMsg.GetTo(i) + ";";
                        _strToRecp = _strToRecp.TrimEnd(';');
                        mailObj.To = _strToRecp;
                    }
                    if (objMailMsg.NumCC > 0)
                    {
                        string _strCCRecp = "";
                        for (int i = 0; i < objMailMsg.NumCC; i++)
                            _strCCRecp = _strCCRecp + objMailMsg.GetCC(i) + ";";
                        _strCCRecp = _strCCRecp.TrimEnd(';');
                        mailObj.CC = _strCCRecp;
                    }
                    if (objMailMsg.NumBcc > 0)
                    {
                        string _strBccRecp = "";
                        for (int i = 0; i < objMailMsg.NumBcc; i++)
                            _strBccRecp = _strBccRecp + objMailMsg.GetBcc(i) + ";";
                        _strBccRecp = _strBccRecp.TrimEnd(';');
                        mailObj.BCC = _strBccRecp;
                    }
                    mailObj.CreationTime = objMailMsg.LocalDate;
                    mailObj.SentOn = objMailMsg.LocalDate;
                    mailObj.ReceivedDateTime = objMailMsg.LocalDate;

                    mailObj.Attachments = new ArrayList();

                    if (objMailMsg.NumAttachments > 0)
                    {
                        Attachment attachmentObj = null;
                        AttachmentID attachmentIDObj = null;
                        for (int i = 0; i < objMailMsg.NumAttachments; i++)
                        {
                            string fName = objMailMsg.GetAttachmentFilename(i);
                            byte[] att_data = objMailMsg.GetAttachmentData(i);
                            attachmentObj = new Attachment();
                            attachmentObj.FileName = fName;
                            attachmentObj.Extension = Path.GetExtension(fName);
                            attachmentObj.AsArray = att_data;
                            attachmentObj.FileSize = att_data.Length;
                            attachmentObj.DisplayName = fName;
                            attachmentObj.ContentID = objMailMsg.GetAttachmentContentID(i);
                            attachmentObj.Hidden = false;
                            attachmentIDObj = new AttachmentID();
                            // Finds the row recorded for this part, e.g. MailId = 'abc' AND
                            // AttachmentType ='NORMAL' AND Index1=0; column 1 of the first match
                            // is the attachment id.
                            DataRow[] _arrDataRows = m_attachmentDTObj.Select("MailId = '" + mailObj.m_objMailID.m_strMailID + "' AND AttachmentType ='" + AttachmentType.NORMAL.ToString() + "' AND Index1=" + i.ToString());
                            if (_arrDataRows.Length != 0)
                                attachmentIDObj.m_strAttachmentID = (string)_arrDataRows[0][1];
                            attachmentIDObj.m_objItemType = IPMClassType.NOTE;
                            attachmentIDObj.m_objItemID = mailObj.m_objMailID;
                            attachmentObj.Attachment_ID = attachmentIDObj;
                            mailObj.Attachments.Add(attachmentObj);
                        }
                    }
                    if (objMailMsg.NumRelatedItems > 0)
                    {
                        Attachment attachmentObj = null;
                        AttachmentID attachmentIDObj = null;
                        for (int i = 0; i < objMailMsg.NumRelatedItems; i++)
                        {
                            string fName = objMailMsg.GetRelatedFilename(i);
                            byte[] att_data = objMailMsg.GetRelatedData(i);
                            attachmentObj = new Attachment();
                            attachmentObj.FileName = fName;
                            attachmentObj.Extension = Path.GetExtension(fName);
                            attachmentObj.AsArray = att_data;
                            attachmentObj.FileSize = att_data.Length;
                            attachmentObj.DisplayName = fName;
                            attachmentObj.ContentID = objMailMsg.GetRelatedContentID(i);
                            attachmentObj.Hidden = true;
                            attachmentIDObj = new AttachmentID();
                            // Same lookup with type INLINE for related parts.
                            DataRow[] _arrDataRows = m_attachmentDTObj.Select("MailId = '" + mailObj.m_objMailID.m_strMailID + "' AND AttachmentType ='" + AttachmentType.INLINE.ToString() + "' AND Index1=" + i.ToString());
                            if (_arrDataRows.Length != 0)
                                attachmentIDObj.m_strAttachmentID = (string)_arrDataRows[0][1];
                            attachmentIDObj.m_objItemType = IPMClassType.NOTE;
                            attachmentIDObj.m_objItemID = mailObj.m_objMailID;
                            attachmentObj.Attachment_ID = attachmentIDObj;
                            mailObj.Attachments.Add(attachmentObj);
                        }
                    }
                    if (objMailMsg.NumAttachedMessages > 0)
                    {
                        Mail embededMail = null;
                        MailID mailIDObj = null;
                        Attachment attachmentObj = null;
                        AttachmentID attachmentIDObj = null;
                        Chilkat.Email objChilkatEmlMsg = null;
                        for (int i = 0; i < objMailMsg.NumAttachedMessages; i++)
                        {
                            try
                            {
                                objChilkatEmlMsg = objMailMsg.GetAttachedMessage(i);
                                if (objChilkatEmlMsg != null)
                                {
                                    embededMail = new Mail();
                                    mailIDObj = new MailID();
                                    // The embedded mail gets a new random id in the parent's
                                    // folder.
                                    mailIDObj.m_objFolderID = p_objMail.m_objMailID.m_objFolderID;
                                    mailIDObj.m_strMailID = Guid.NewGuid().ToString();
                                    mailIDObj.m_strGenericID = mailIDObj.m_strMailID;
                                    embededMail.m_objMailID = mailIDObj;
                                    // false: ids are only looked up and no rows are added; the
                                    // lookup uses the parent mail id and this message's index i.
                                    SetEmbededMsgProperty(ref embededMail, objChilkatEmlMsg, mailObj.m_objMailID.m_strMailID, p_strMailPath, i, false);
                                    attachmentObj = new Attachment();
                                    attachmentObj.EmbeddedMessage = embededMail;
                                    attachmentObj.IsEmbeded = true;
                                    attachmentIDObj = new AttachmentID();
                                    // Type EMBEBED with Index1 = i finds the attached message's
                                    // own row.
                                    DataRow[] _arrDataRows = m_attachmentDTObj.Select("MailId = '" + mailObj.m_objMailID.m_strMailID + "' AND AttachmentType ='" + AttachmentType.EMBEBED.ToString() + "' AND Index1=" + i.ToString());
                                    if (_arrDataRows.Length != 0)
                                        attachmentIDObj.m_strAttachmentID = (string)_arrDataRows[0][1];
                                    attachmentIDObj.m_objItemType = IPMClassType.NOTE;
                                    attachmentIDObj.m_objItemID = mailObj.m_objMailID;
                                    attachmentObj.Attachment_ID = attachmentIDObj;
                                    mailObj.Attachments.Add(attachmentObj);
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogger.LogError("EMLReader", "SetMailPropertyOnDemand", ex);
                            }
                        }
                    }
                }
                p_objMail = mailObj;
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "SetMailPropertyOnDemand", ex);
            }
        }

        /// <summary>
        /// Set the embeded mail item properties.
        /// </summary>
        /// <param name="p_objMail"></param>
        /// <param name="p_objChilkatMail"></param>
        /// <param name="p_strParentmailId"></param>
        /// <param name="p_iAttachIndex"></param>
        /// <param name="p_isAddToDT"></param>
        private void SetEmbededMsgProperty(ref Mail p_objMail, Chilkat.Email p_objChilkatMail, string p_strParentmailId, string p_strMailPath, int p_iAttachIndex, bool p_isAddToDT)
        {
            // Fills an embedded mail from an attached Chilkat message: body, subject, addresses,
            // dates, normal and related parts. Part ids are looked up by parent mail id, the
            // message's index (Index1) and the part's index (Index2); with p_isAddToDT each part
            // also adds a row. Messages attached inside this one are not read.
            try
            {
                p_objMail.Size = p_objChilkatMail.Size;
                if (p_objChilkatMail.HasHtmlBody())
                    p_objMail.HTMLBody = p_objChilkatMail.GetHtmlBody();
                if (p_objChilkatMail.HasPlainTextBody())
                    p_objMail.Body = p_objChilkatMail.GetPlainTextBody();
                if (p_objChilkatMail.Subject != null)
                {
                    p_objMail.Subject = p_objChilkatMail.Subject;
                    p_objMail.ConversationTopic = p_objChilkatMail.Subject;
                }
                else
                {
                    p_objMail.Subject = "";
                    p_objMail.ConversationTopic = "";
                }
                p_objMail.SenderEmailAddress = p_objChilkatMail.From;
                p_objMail.SenderName = p_objChilkatMail.FromName;
                // Joined as in setMailPropertyByChilkatMail but without GetValidAddress, so a lone
                // "<" is kept.
                if (p_objChilkatMail.NumTo > 0)
                {
                    string _strToRecepients = "";
                    for (int i = 0; i < p_objChilkatMail.NumTo; i++)
                        _strToRecepients += (p_objChilkatMail.GetTo(i) + "; ");
                    _strToRecepients = _strToRecepients.Trim(new char[] { ' ' });
                    _strToRecepients = _strToRecepients.TrimEnd(';');
                    p_objMail.To = _strToRecepients;
                }
                if (p_objChilkatMail.NumCC > 0)
                {
                    string _strCCRecp = "";
                    for (int i = 0; i < p_objChilkatMail.NumCC; i++)
                        _strCCRecp += (p_objChilkatMail.GetCC(i) + "; ");
                    _strCCRecp = _strCCRecp.Trim(new char[] { ' ' });
                    _strCCRecp = _strCCRecp.TrimEnd(';');
                    p_objMail.CC = _strCCRecp;
                }
                if (p_objChilkatMail.NumBcc > 0)
                {
                    string _strBccRecp = "";
                    for (int i = 0; i < p_objChilkatMail.NumBcc; i++)
                        _strBccRecp += (p_objChilkatMail.GetBcc(i) + "; ");
                    _strBccRecp = _strBccRecp.Trim(new char[] { ' ' });
                    _strBccRecp = _strBccRecp.TrimEnd(';');
                    p_objMail.BCC = _strBccRecp;
                }
                p_objMail.ReplyTo = p_objChilkatMail.ReplyTo;
                p_objMail.CreationTime = p_objChilkatMail.LocalDate;
                p_objMail.SentOn = p_objChilkatMail.LocalDate;
                p_objMail.ReceivedDateTime = p_objChilkatMail.LocalDate;

                p_objMail.Attachments = new ArrayList();
                if (p_objChilkatMail.NumAttachments > 0)
                {
                    Attachment attachmentObj = null;
                    AttachmentID attachmentIDObj = null;
                    for (int i = 0; i < p_objChilkatMail.NumAttachments; i++)
                    {
                        try
                        {
                            string fName = p_objChilkatMail.GetAttachmentFilename(i);
                            byte[] attData = p_objChilkatMail.GetAttachmentData(i);
                            attachmentObj = new Attachment();
                            attachmentObj.FileName = fName;
                            attachmentObj.Extension = Path.GetExtension(fName);
                            attachmentObj.AsArray = attData;
                            attachmentObj.FileSize = attData.Length;
                            attachmentObj.DisplayName = fName;
                            attachmentObj.ContentID = p_objChilkatMail.GetAttachmentContentID(i);
                            attachmentObj.Hidden = false;
                            attachmentIDObj = new AttachmentID();
                            // E.g. parent abc, message 1, part 0: MailId = 'abc' AND
                            // AttachmentType ='EMBEBED_NORMAL' AND Index1=1 AND Index2 =0.
                            DataRow[] _arrDataRows = m_attachmentDTObj.Select("MailId = '" + p_strParentmailId + "' AND AttachmentType ='" + AttachmentType.EMBEBED_NORMAL.ToString() + "' AND Index1=" + p_iAttachIndex.ToString() + " AND Index2 =" + i.ToString());
                            if (_arrDataRows.Length != 0)
                                attachmentIDObj.m_strAttachmentID = (string)_arrDataRows[0][1];
                            attachmentIDObj.m_objItemType = IPMClassType.NOTE;
                            attachmentIDObj.m_objItemID = p_objMail.m_objMailID;
                            attachmentObj.Attachment_ID = attachmentIDObj;
                            p_objMail.Attachments.Add(attachmentObj);
                            // Rows follow the table's column order: parent mail id, attachment id,
                            // file path, type, message index, part index.
                            if (p_isAddToDT)
                            {
                                DataRow _objAttachmentDataRow = m_attachmentDTObj.NewRow();
                                _objAttachmentDataRow[0] = p_strParentmailId;
                                _objAttachmentDataRow[1] = attachmentObj.Attachment_ID.m_strAttachmentID;
                                _objAttachmentDataRow[2] = p_strMailPath;
                                _objAttachmentDataRow[3] = AttachmentType.EMBEBED_NORMAL.ToString();
                                _objAttachmentDataRow[4] = p_iAttachIndex;
                                _objAttachmentDataRow[5] = i;
                                m_attachmentDTObj.Rows.Add(_objAttachmentDataRow);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogger.LogError("EMLReader", "SetEmbededMsgProperty", ex);
                        }
                    }
                }
                if (p_objChilkatMail.NumRelatedItems > 0)
                {
                    Attachment attachmentObj = null;
                    AttachmentID attachmentIDObj = null;
                    for (int i = 0; i < p_objChilkatMail.NumRelatedItems; i++)
                    {
                        try
                        {
                            string fName = p_objChilkatMail.GetRelatedFilename(i);
                            byte[] att_data = p_objChilkatMail.GetRelatedData(i);
                            attachmentObj = new Attachment();
                            attachmentObj.FileName = fName;
                            attachmentObj.Extension = Path.GetExtension(fName);
                            attachmentObj.AsArray = att_data;
                            attachmentObj.FileSize = att_data.Length;
                            attachmentObj.DisplayName = fName;
                            attachmentObj.ContentID = p_objChilkatMail.GetRelatedContentID(i);
                            attachmentObj.Hidden = true;
                            attachmentIDObj = new AttachmentID();
                            // Same lookup with type EMBEBED_INLINE for related parts.
                            DataRow[] _arrDataRows = m_attachmentDTObj.Select("MailId = '" + p_strParentmailId + "' AND AttachmentType ='" + AttachmentType.EMBEBED_INLINE.ToString() + "' AND Index1=" + p_iAttachIndex.ToString() + " AND Index2 =" + i.ToString());
                            if (_arrDataRows.Length != 0)
                                attachmentIDObj.m_strAttachmentID = (string)_arrDataRows[0][1];
                            attachmentIDObj.m_objItemType = IPMClassType.NOTE;
                            attachmentIDObj.m_objItemID = p_objMail.m_objMailID;
                            attachmentObj.Attachment_ID = attachmentIDObj;
                            p_objMail.Attachments.Add(attachmentObj);
                            if (p_isAddToDT)
                            {
                                DataRow _objAttachmentDataRow = m_attachmentDTObj.NewRow();
                                _objAttachmentDataRow[0] = p_strParentmailId;
                                _objAttachmentDataRow[1] = attachmentObj.Attachment_ID.m_strAttachmentID;
                                _objAttachmentDataRow[2] = p_strMailPath;
                                _objAttachmentDataRow[3] = AttachmentType.EMBEBED_INLINE.ToString();
                                _objAttachmentDataRow[4] = p_iAttachIndex;
                                _objAttachmentDataRow[5] = i;
                                m_attachmentDTObj.Rows.Add(_objAttachmentDataRow);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogger.LogError("EMLReader", "SetEmbededMsgProperty", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "SetEmbededMsgProperty", ex);
            }
        }

        /// <summary>
        /// Sets the Mail Properties by using Mailbee library.
        /// </summary>
        /// <param name="p_strEMLFilePath"></param>
        /// <param name="p_MailObj"></param>
        /// <returns></returns>
        public bool setMailPropertyByMailbee(string p_strEMLFilePath, ref Mail p_MailObj, bool p_IsApplyAttachmentFilter)
        {
            // Fallback parser with MailBee, filling the mail object passed in: dates, header,
            // message id, importance, addresses, bodies, code page, sender and attachments.
            // Returns false for an empty path or when LoadMessage fails, and true otherwise.
            String address = String.Empty;
            string addressList = string.Empty;
            System.Text.Encoding _InternetEncoding = null;
            MailBee.Mime.MailMessage Mail = null;
            System.Collections.ArrayList lstAttachment = null;
            TORTEZA.SysMessagingItems.Mail _message = null;

            if (String.IsNullOrEmpty(p_strEMLFilePath))
                return false;

            if (File.Exists(p_strEMLFilePath))
            {
                try
                {
                    Mail = new MailBee.Mime.MailMessage();


                    bool blnResult = Mail.LoadMessage(p_strEMLFilePath);
                    if (!blnResult)
                    {
                        return false;
                    }

                    _message = p_MailObj;

                    // Date first fills creation, sent and last-modified times; sent and received
                    // are refined below.
                    _message.Size = Mail.Size;
                    _message.CreationTime = Mail.Date;
                    _message.SentOn = Mail.Date;
                    _message.LastModificationTime = Mail.Date;



                    if (Mail.RawHeader != null)
                        _message.TransportMessageHeader = Mail.RawHeader;
                    if (Mail.MessageID != null)
                        _message.InternetMessageID = Mail.MessageID;
                    try
                    {
                        // Works only when the importance text is numeric; otherwise the exception
                        // is swallowed and Importance keeps its value.
                        _message.Importance = Convert.ToInt32(Mail.Importance.ToString());
                    }
                    catch (Exception)
                    {
                    }

                    addressList = address = string.Empty;
                    // Addresses are joined with ", " and an empty one is skipped: [a, empty, b]
                    // gives "a, b".
                    if (Mail.To != null)
                    {
                        for (int i = 0; i < Mail.To.Count; i++)
                        {
                            address = Mail.To[i].Email;
                            if (!string.IsNullOrEmpty(address))
                            {
                                addressList += address;
                                if (i + 1 < Mail.To.Count)
                                    addressList += ", ";
                            }
                        }
                        _message.To = addressList;
                    }

                    addressList = address = string.Empty;
                    if (Mail.Cc != null)
                    {
                        for (int i = 0; i < Mail.Cc.Count; i++)
                        {
                            address = Mail.Cc[i].Email;
                            // For Cc an entry without an address uses its display name instead.
                            if (string.IsNullOrEmpty(address))
                                address = Mail.Cc[i].DisplayName;
                            if (!string.IsNullOrEmpty(address))
                            {
                                addressList += address;
                                if (i + 1 < Mail.Cc.Count)
                                    addressList += ", ";
                            }
                        }
                        _message.CC = addressList;
                    }

                    addressList = address = string.Empty;
                    if (Mail.Bcc != null)
                    {
                        for (int i = 0; i < Mail.Bcc.Count; i++)
                        {
                            address = Mail.Bcc[i].Email;
                            if (!string.IsNullOrEmpty(address))
                            {
                                addressList += address;
                                if (i + 1 < Mail.Bcc.Count)
                                    addressList += ", ";
                            }
                        }
                        _message.BCC = addressList;
                    }

                    addressList = address = string.Empty;
                    if (Mail.ReplyTo != null)
                    {
                        for (int i = 0; i < Mail.ReplyTo.Count; i++)
                        {
                            address = Mail.ReplyTo[i].Email;
                            if (!string.IsNullOrEmpty(address))
                            {
                                addressList += address;
                                if (i + 1 < Mail.ReplyTo.Count)
                                    addressList += ", ";
                            }
                        }
                        _message.ReplyTo = addressList;
                    }

                    _message.Body = Mail.BodyPlainText;
                    _message.HTMLBody = Mail.BodyHtmlText;
                    if (!string.IsNullOrEmpty(Mail.Charset))
                    {
                        try
                        {
                            // The charset name gives the code page, e.g. "utf-8" gives 65001; an
                            // unknown name throws, is logged and leaves the code page unset.
                            _InternetEncoding = System.Text.Encoding.GetEncoding(Mail.Charset);
                            _message.InternetCodepage = _InternetEncoding.CodePage;
                        }
                        catch (Exception Ex)
                        {
                            _InternetEncoding = null;
                            m_objLogger.LogError("EMLReader", "setMailPropertyByMailbee", Ex);
                        }
                    }

                    if (Mail.From != null)
                    {
                        _message.SenderName = Mail.From.DisplayName;
                        _message.SenderEmailAddress = Mail.From.Email;
                    }

                    _message.Subject = Mail.Subject;
                    _message.ReceivedDateTime = Mail.DateReceived;
                    _message.SentOn = Mail.DateSent;

                    // Dates fill each other's gaps: no received date takes the sent date, no sent
                    // date takes the received date, and with neither both take the Date value.
                    if (_message.ReceivedDateTime.Equals(DateTime.MinValue))
                        _message.ReceivedDateTime = _message.SentOn;

                    if (_message.SentOn.Equals(DateTime.MinValue))
                        _message.SentOn = _message.ReceivedDateTime;

                    if (_message.ReceivedDateTime.Equals(DateTime.MinValue) && _message.SentOn.Equals(DateTime.MinValue))
                    {
                        _message.ReceivedDateTime = Mail.Date;
                        _message.SentOn = Mail.Date;
                    }

                    Attachment _att = null;
                    lstAttachment = new System.Collections.ArrayList();
                    bool isEmbedded = false;
                    // Attachments that contain a message are not listed; every other one gets a
                    // new random attachment id, its original index as AttachmentNo, and is hidden
                    // when it has a content id.
                    for (int i = 0; i < Mail.Attachments.Count; i++)
                    {
                        _att = new Attachment();
                        _att.Attachment_ID = new AttachmentID();
                        _att.Attachment_ID.m_objItemID = _message.m_objMailID;
                        // m_objItemID is the mail's own id object, so this sets the mail id's
                        // generic id to its mail id.
                        _att.Attachment_ID.m_objItemID.m_strGenericID = _message.m_objMailID.m_strMailID;
                        _att.Attachment_ID.m_strAttachmentID = Guid.NewGuid().ToString();
                        _att.Attachment_ID.m_objItemType = IPMClassType.NOTE;

                        MailBee.Mime.Attachment att = Mail.Attachments[i];

                        if (att != null)
                        {
                            if (!att.IsMessageInside)
                            {
                                _att.AttachmentNo = i;
                                _att.FileName = att.Filename;
                                _att.ContentID = att.ContentID;
                                if (string.IsNullOrEmpty(_att.ContentID))
                                    _att.Hidden = false;
                                else
                                    _att.Hidden = true;

                                _att.FileSize = att.Size;
                                _att.DisplayName = _att.FileName;
                                _att.IsEmbeded = false;
                                try
                                {
                                    if (!string.IsNullOrEmpty(_att.FileName))
                                        _att.Extension = System.IO.Path.GetExtension(_att.FileName);
                                    else
                                        _att.Extension = string.Empty;
                                }
                                catch (Exception) { };

                                // With ExcludeAll and filtering asked for, the data is not read,
                                // but the attachment is listed.
                                if (m_ScanParams != null && m_ScanParams.m_objGetParams != null && m_ScanParams.m_objGetParams.AttachFilter != null
                                  && m_ScanParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter)
                                    _att.AsArray = null;
                                else
                                    _att.AsArray = att.GetData();

                                lstAttachment.Add(_att);
                                _att = null;
                            }
                        }
                        att = null;
                    }

                    _message.Attachments = lstAttachment;
                }
                catch (Exception ex)
                {
                    m_objLogger.LogError("EMLReader", "setMailPropertyByMailbee", ex);
                }
                finally
                {
                    if (Mail != null)
                    {
                        Mail.Dispose();
                        Mail = null;
                        lstAttachment = null;
                    }
                }
            }
            else
            {

            }
            p_MailObj = _message;
            if (_message != null)
            {
                _message.Dispose();
                _message = null;
            }

            return true;
        }

        #region ICloneable Members

        /// <summary>
        /// Function to Clone the current instance of EMLReader class.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy: the clone shares m_ScannedFolders, the lists, tables, lock and logger
            // with this reader and starts with the same event subscribers; value fields such as
            // the stop flag are copied.
            return MemberwiseClone();
        }

        #endregion

        #endregion

        #region IReader2 Members
        /// <summary>
        /// Get list of attachments for the corresponding attachmentIds
        /// </summary>
        /// <param name="p_objAttachmentIds"></param>
        /// <returns></returns>
        public uint GetAttachmentsFromAttachmentIds(AttachmentID[] p_objAttachmentIds)
        {
            throw new NotImplementedException("Method not implemented");
        }

        /// <summary>
        /// Retrieves all the mailboxes available in the store / memory / file etc.. 
        /// depending on the internal implementation of IReader, it returns the number of 
        /// top level mailboxes that it finds.
        /// </summary>
        /// <remarks>Event to populate the Mailboxes after the call to this method is eGetMailbox.</remarks>
        public uint GetAllMailBoxes()
        {

            // Raises eGetMailbox with the current mailbox and returns 1 only when there is a
            // mailbox and a handler; otherwise 0.
            if (m_Mailbox != null)
            {
                if (eGetMailbox != null)
                {
                    eGetMailbox(m_Mailbox);
                    return 1;
                }
            }
            return 0;

        }


        /// <summary>
        /// This method returns all the folders in the complete ipathh;
        /// Folder class.
        /// This method has to be called only once during the intialization the Reader.
        /// The reader retains the Current MailboxId for further use.
        /// </summary>
        /// <param name="p_objMailBoxId"></param>
        /// <returns></returns>
        public uint GetAllFolders(MailboxID p_objMailBoxId)
        {
            // Re-raises eGetFolder for each registered folder and returns how many entries there
            // are, counted even without a handler; a null id, an empty mailbox or reader id, or
            // nothing registered gives 0.
            m_objLogger.LogInformation("In GetAllFolders Method.");
            uint iFolderCount = 0;
            Folder objFolder = null;
            try
            {
                if (p_objMailBoxId == null) return 0;
                if (String.IsNullOrEmpty(p_objMailBoxId.m_strMailboxID)) return 0;
                if (String.IsNullOrEmpty(p_objMailBoxId.m_strReaderID)) return 0;
                if (m_ScannedFolders == null || m_ScannedFolders.Count == 0) return 0;
                foreach (string key in m_ScannedFolders.Keys)
                {
                    objFolder = m_ScannedFolders[key].folder;
                    if (eGetFolder != null)
                        eGetFolder(objFolder);
                    iFolderCount += 1;
                }
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", "GetAllFolders", excep);
            }
            m_objLogger.LogInformation("In GetAllFolders Method.");
            objFolder = null;

            return iFolderCount;
        }

        /// <summary>
        /// This method has to be called only after the call to GetReaderSubType. 
        /// The string returned is the string in the mailbox name. 
        /// </summary>
        /// <returns></returns>	
        public string GetReaderSubType()
        {
            // Empty for this reader.
            return string.Empty;
        }

        #endregion

        #region Serialize/Deserailize reader Information

        /// <summary>
        /// De-Serialise the EmlReader object.
        /// </summary>
        /// <param name="p_strDeSerialiseFilePath"></param>
        /// <returns></returns>
        public bool DeSerialize(string p_strDeSerialiseFilePath)
        {
            // Restores the state Serialize wrote, reading five objects in the same order: reader
            // Guid, source path, destination path, the scanned-folders dictionary and the mailbox.
            // Returns false for a missing file or any failure (logged); fields read before a
            // failure keep their new values.
            string strFunName = "DeSerialize";
            Stream DeSerialiseStream = null;
            BinaryFormatter DeSerializer = null;
            string strDestinationPath = null;
            try
            {
                m_objLogger.LogInformation("In DeSerialize Method.");
                //Getting The Deserialiser Object
                DeSerializer = new BinaryFormatter();
                // Set before the first Deserialize call, so types named in the stream are checked
                // against SavedStateBinder's list.
                DeSerializer.Binder = new SavedStateBinder();
                if (!System.IO.File.Exists(p_strDeSerialiseFilePath))
                    return false;
                DeSerialiseStream = File.Open(p_strDeSerialiseFilePath, FileMode.Open);
                //desriablising
                m_ReaderGuid = (Guid)DeSerializer.Deserialize(DeSerialiseStream);
                m_strEMLFolderPathForEML = (string)DeSerializer.Deserialize(DeSerialiseStream);
                strDestinationPath = (string)DeSerializer.Deserialize(DeSerialiseStream);
                m_ScannedFolders = (Dictionary<string, FolderEntry>)DeSerializer.Deserialize(DeSerialiseStream);
                m_Mailbox = (Mailbox)DeSerializer.Deserialize(DeSerialiseStream);
                // The saved reader Guid is written into the mailbox's id, so new ids made from
                // m_Mailbox name this reader.
                m_Mailbox.m_objMailboxID.m_strReaderID = m_ReaderGuid.ToString();
                // The destination from the file is used only when none was set before.
                if (String.IsNullOrEmpty(m_DestFolderPath)) m_DestFolderPath = strDestinationPath;
                return true;
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", strFunName, ex);
                return false;
            }
            finally
            {
                if (DeSerialiseStream != null)
                    DeSerialiseStream.Close();
                DeSerialiseStream = null;
                DeSerializer = null;
                strDestinationPath = null;
            }
        }

        /// <summary>
        /// Serialise the EmlReader.
        /// </summary>
        /// <param name="p_strSerialiseFilePath"></param>
        /// <returns></returns>
        public bool Serialize(string p_strSerialiseFilePath)
        {
            // Writes the state DeSerialize reads, as five objects in this order: reader Guid,
            // source path, destination path, scanned folders, mailbox; changing the order here
            // needs the same change there. Returns false while a stop is pending or on any error,
            // after which the file may be partly written.
            bool blnRetVal = false;
            Stream Serialise_stream = null;
            BinaryFormatter formatter = null;
            string strSerialiseFilePath = null;
            try
            {
                if (m_bStopProcess) return false;
                formatter = new BinaryFormatter();
                strSerialiseFilePath = p_strSerialiseFilePath;
                // FileMode.Create replaces an existing file.
                Serialise_stream = File.Open(strSerialiseFilePath, FileMode.Create);
                string _strMailboxName = Path.GetFileName(m_strEMLFolderPathForEML);
                // The mailbox is rebuilt from m_mailBoxId and the source path's last segment
                // before it is written.
                m_Mailbox = new Mailbox(m_mailBoxId, _strMailboxName);
                formatter.Serialize(Serialise_stream, m_ReaderGuid);
                formatter.Serialize(Serialise_stream, m_strEMLFolderPathForEML);
                formatter.Serialize(Serialise_stream, m_DestFolderPath);
                formatter.Serialize(Serialise_stream, m_ScannedFolders);
                formatter.Serialize(Serialise_stream, m_Mailbox);
                return true;
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", "Serialize", excep);
            }
            finally
            {
                if (Serialise_stream != null)
                    Serialise_stream.Close();
            }
            return blnRetVal;
        }
        #endregion
        #region IReader2 Not Implemented
        /// <summary>
        /// Function to get the Contact List
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objContactIDs"></param>
        /// <returns></returns>
        public uint GetContactList(GetParams p_objGetParams, ContactID[] p_objContactIDs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the Distributuion List.
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objMailId"></param>
        /// <returns></returns>
        public uint GetDistributionItemsList(GetParams p_objGetParams, DistributionListID[] p_objMailId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the Calendar list
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objCalendarIDs"></param>
        /// <returns></returns>
        public uint GetCalendarList(GetParams p_objGetParams, AppointmentID[] p_objCalendarIDs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the Note List
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objNotesIDs"></param>
        /// <returns></returns>
        public uint GetNoteList(GetParams p_objGetParams, NoteID[] p_objNotesIDs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the Task List
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objTaskIDs"></param>
        /// <returns></returns>
        public uint GetTaskList(GetParams p_objGetParams, TaskID[] p_objTaskIDs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the Journal List
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objJournalIDs"></param>
        /// <returns></returns>
        public uint GetJournalList(GetParams p_objGetParams, JournalID[] p_objJournalIDs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Method to get the list of Mail.
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objMailId"></param>
        /// <returns></returns>
        public uint GetMailList(GetParams p_objGetParams, MailID[] p_objMailId)
        {
            // Reads each id through GetMail(GetParams, MailID), so the filter applies, and raises
            // eGetMail for each mail returned; the array must not be null, as nothing guards the
            // loop.
            uint iMailCount = 0;

            foreach (MailID _objMailId in p_objMailId)
            {
                Mail _objMail = GetMail(p_objGetParams, _objMailId);
                if (_objMail != null && eGetMail != null)
                    eGetMail(_objMail);
            }

            return iMailCount;
        }
        /// <summary>
        /// Method to get the Mail items from given foldername.
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objFolderIds"></param>
        /// <returns></returns>
        public uint GetFolderItems(GetParams p_objGetParams, FolderID p_objFolderIds)
        {
            // Reads a folder on the caller's thread with get parameters: m_bIsEml true and
            // m_objGetParams make the path overload drop mails the filter rejects. A MessageId
            // folder is read from disk as EML or Maildir files; for a scanned folder, files are
            // read now only when Scan registered folders alone. Returns the number of mails parsed
            // from a MessageId folder.
            Folder ObjFolder = null;
            Mail _objMail = null;
            bool isMaildir = false;
            string[] strMsgFiles = null;
            FolderEntry folderEntry = null;
            m_bIsEml = true;
            m_objGetParams = p_objGetParams;
            m_strFolderId = p_objFolderIds;
            // A pending stop is cleared and nothing is read.
            if (m_StopFlag)
            {
                m_StopFlag = false;
                return 0;
            }
            uint folderCount = 0;

            try
            {
                if (p_objFolderIds is MessageId)
                {
                    MessageId _msgId = p_objFolderIds as MessageId;

                    string strFolderName = _msgId.m_strFolderPath;
                    m_Mailbox = new Mailbox(p_objFolderIds.m_objMailboxId, Path.GetFileName(_msgId.m_strFolderPath));
                    string uniqueFolderId = p_objFolderIds.GetUniqueFolderID();
                    // Same registration as in GetFolderItem, so GetMail can find the folder's
                    // files later.
                    if (m_ScannedFolders != null && !m_ScannedFolders.ContainsKey(_msgId.m_strFolderID))
                    {
                        folderEntry = new FolderEntry();
                        folderEntry.FolderPath = _msgId.m_strFolderPath;
                        m_strEMLFolderPathForEML = folderEntry.FolderPath;
                        if (m_strViewType != null && m_strViewType.Equals("Folder Explorer"))
                        {
                            Folder objFolder = new Folder(p_objFolderIds, p_objFolderIds.m_objMailboxId.m_strMailboxID, p_objFolderIds.m_objMailboxId.m_strMailboxID, _msgId.m_strFolderPath);
                            folderEntry.folder = objFolder;
                            folderEntry.folderEntryPath = objFolder.m_folderPath;
                        }
                        if (!m_ScannedFolders.ContainsKey(uniqueFolderId))
                            m_ScannedFolders.Add(uniqueFolderId, folderEntry);
                    }

                    //Check whether folder has EML files(Except PST and EDB)
                    if (Directory.Exists(strFolderName))
                    {
                        // A folder without files of the scanned extensions is read as Maildir.
                        ReadExtensionList();
                        // No file with a listed extension means the folder is read as Maildir.
                        isMaildir = !ExtensionList.Any(ext => Directory.GetFiles(strFolderName, "*" + ext).Length > 0);
                        if (isMaildir)
                        {
                            ReadMaildirFile(ref _objMail, ref folderCount, _msgId, strFolderName, ref strMsgFiles);
                        }
                        else
                        {
                            ReadEmlFile(ref _objMail, ref folderCount, _msgId, strFolderName, ref strMsgFiles);

                        }
                        // Here completion is raised only when the directory exists.
                        RaiseFolderCompletion(eFolderItemsCompletion, p_objFolderIds, folderCount);
                    }
                }
                else
                {
                    //Scanned folder
                    if (m_ObjScanType == ScanType.NONE_EXCEPT_FOLDERS)
                    {
                        string uniqueFolderId = null;
                        FolderEntry _objFolderEntry = new FolderEntry();
                        foreach (string key in m_Folders.Keys)
                        {
                            Folder _objFolder = null;
                            m_Folders.TryGetValue(key, out _objFolder);
                            if (_objFolder.m_objFolderID == p_objFolderIds)
                            {
                                uniqueFolderId = key;
                                break;
                            }
                        }
                        // Folders from a folders-only scan have empty MailLists; their files are
                        // read now, with ScanMails raising eGetMail for each. A folder id not
                        // registered in m_ScannedFolders throws KeyNotFoundException, which is
                        // logged.
                        ScanFolderMails(p_objFolderIds.GetUniqueFolderID(), m_ScannedFolders[p_objFolderIds.GetUniqueFolderID()], ExtensionList);
                    }

                    RaiseFolderCompletion(eFolderItemsCompletion, p_objFolderIds, folderCount);
                }
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("EMLReader", "GetFolderItems", excep.Message);
                m_objLogger.LogError("EMLReader", "GetFolderItems", excep.StackTrace);
            }
            finally
            {
                if (ObjFolder != null) ObjFolder = null;
                if (_objMail != null) _objMail = null;
            }


            return folderCount;
        }

        /// <summary>
        /// Function to get the journal from MailBox
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objJournalID"></param>
        /// <returns></returns>
        public JournalItem GetJournal(GetParams p_objGetParams, JournalID p_objJournalID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Funciton to get the note from Mailbox 
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objNoteID"></param>
        /// <returns></returns>
        public NoteItem GetNote(GetParams p_objGetParams, NoteID p_objNoteID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the task from Mailbox
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objTaskID"></param>
        /// <returns></returns>
        public TaskItem GetTask(GetParams p_objGetParams, TaskID p_objTaskID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the contact from Mailbox
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objContactID"></param>
        /// <returns></returns>
        public ContactItem GetContact(GetParams p_objGetParams, ContactID p_objContactID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the appointment from Mailbox
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objCalendarID"></param>
        /// <returns></returns>
        public AppointmentItem GetCalendar(GetParams p_objGetParams, AppointmentID p_objCalendarID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Function to get the distibution list from Mailbox
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objDistributionListID"></param>
        /// <returns></returns>
        public DistListItem GetDistributionList(GetParams p_objGetParams, DistributionListID p_objDistributionListID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Method to get the mail item details.
        /// </summary>
        /// <param name="p_objGetParams"></param>
        /// <param name="p_objMailId"></param>
        /// <returns></returns>
        public Mail GetMail(GetParams p_objGetParams, MailID p_objMailId)
        {
            
            // Reads the mail by id, then applies the filter when one is given: in VIEW mode the
            // file m_strEMLFilePath names is deleted first, a rejected mail gives null, and an
            // exception in filtering is ignored and the mail returned.
            Mail _objMail = ProcessMail(p_objMailId, p_objGetParams);
            SysReader2CommanMethods _obj = null;
            if (_objMail != null && p_objGetParams != null && p_objGetParams.ObjectFilter != null)
            {
                try
                {
                    if (p_objGetParams.EnumMode.Equals(MailExaminerCommon.Mode.VIEW))
                    {
                        if (System.IO.File.Exists(_objMail.m_strEMLFilePath))
                            System.IO.File.Delete(_objMail.m_strEMLFilePath);
                    }
                    
                    _obj = new SysReader2CommanMethods();
                    bool _blnRes = true;
                    _obj.applyFilter(ref _blnRes, p_objGetParams, _objMail, MailItemType.Note);
                    if (!_blnRes) return null;
                }
                catch (Exception)
                {
                }
            }
            return _objMail;
        }

        /// <summary>
        /// Scan the folder items by using xml file.
        /// </summary>
        /// <param name="p_strFolderPath">Physical path of the folder</param>
        /// <param name="p_objFolderId">FolderId Object</param>
        private void ScanFolderItems(string p_strFolderPath, FolderID p_objFolderId)
        {
            // Reads the *.eml files of one folder with the three-argument SetMailProperty, raising
            // MailFound (not eGetMail) for each, and stores a mail id and path table under the
            // folder id. A second call for the same folder id throws in Add, which the outer catch
            // swallows before eFolderItemCompletion is raised.
            DataTable _objMailIdAndMailPathDT = null;
            ClsFolderCompletion objFC = null;
            uint folderCount = 0;
            try
            {
                _objMailIdAndMailPathDT = new DataTable();
                _objMailIdAndMailPathDT.Columns.Add("MailId", typeof(string));
                _objMailIdAndMailPathDT.Columns.Add("MailPath", typeof(string));
                // Only the .eml pattern, not the configured extension list.
                String[] strMsgFiles = System.IO.Directory.GetFiles(p_strFolderPath, "*.eml");
                if (strMsgFiles != null && strMsgFiles.Length != 0)
                {
                    for (int i = 0; i < strMsgFiles.Length; i++)
                    {
                        try
                        {
                            Mail mailObj = null;
                            SetMailProperty(ref mailObj, p_objFolderId, strMsgFiles[i]);
                            if (mailObj != null)
                            {
                                DataRow mailPathRow = _objMailIdAndMailPathDT.NewRow();
                                mailPathRow[0] = mailObj.m_objMailID.m_strMailID;
                                mailPathRow[1] = strMsgFiles[i];
                                _objMailIdAndMailPathDT.Rows.Add(mailPathRow);
                                if (MailFound != null) MailFound(mailObj);
                                // Counts only files that parsed; a file that throws is skipped
                                // without a log entry.
                                folderCount++;
                                m_iEmlFound++;
                                if (this.eUpdatePercentage != null)
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // For corrupte EMl file.
                        }
                    }
                }
                this.m_FolderId_DTMailId_MailPath.Add(p_objFolderId.m_strFolderID, _objMailIdAndMailPathDT);
                if (eFolderItemCompletion != null)
                {
                    objFC = new ClsFolderCompletion();
                    objFC.m_objFolderID = p_objFolderId;
                    objFC.m_uiFolderItemsCnt = folderCount;
                    eFolderItemCompletion(objFC);
                }
            }
            catch (Exception)
            {
                // For Corrupt Folder.
            }
        }

        /// <summary>
        /// Sets the mail properties.
        /// </summary>
        /// <param name="p_objMail"></param>
        /// <param name="p_objFolderId"></param>
        /// <param name="p_strMailPath"></param>
        private void SetMailProperty(ref Mail p_objMail, FolderID p_objFolderId, string p_strMailPath)
        {
            // Builds a new mail from a file loaded with Chilkat LoadEml, with a new random mail id
            // in the given folder, and records every part in m_attachmentDTObj under a new random
            // attachment id: normal and related parts with their index, attached messages with
            // theirs, and the attached messages' own parts through SetEmbededMsgProperty. These
            // rows are what the two-argument SetMailProperty looks up. When LoadEml fails
            // p_objMail becomes null.
            Mail mailObj = null;
            string strDestPath = "";
            Chilkat.Email objMailMsg = null;
            try
            {
                objMailMsg = new Chilkat.Email();
                bool sucess = objMailMsg.LoadEml(p_strMailPath);
                if (sucess == true)
                {
                    mailObj = new Mail();
                    mailObj.m_objIPMClassType = IPMClassType.EMAIL;
                    MailID _msgId = new MailID();
                    _msgId.m_objFolderID = p_objFolderId;
                    _msgId.m_strMailID = Guid.NewGuid().ToString();
                    _msgId.m_strGenericID = _msgId.m_strMailID;
                    mailObj.m_objMailID = _msgId;

                    strDestPath = m_DestFolderPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                    mailObj.m_strEMLFilePath = strDestPath;
                    // The source file is copied to the random destination name only when both
                    // m_bCreateMsg and m_bIsEml are set.
                    if (m_bCreateMsg)
                    {
                        if (m_bIsEml)
                            File.Copy(p_strMailPath, strDestPath);
                    }
                    mailObj.Size = objMailMsg.Size;
                    if (objMailMsg.HasHtmlBody())
                        mailObj.HTMLBody = objMailMsg.GetHtmlBody();
                    if (objMailMsg.HasPlainTextBody())
                        mailObj.Body = objMailMsg.GetPlainTextBody();
                    if (objMailMsg.Subject != null)
                    {
                        mailObj.Subject = objMailMsg.Subject;
                        mailObj.ConversationTopic = objMailMsg.Subject;
                    }
                    else
                    {
                        mailObj.Subject = "";
                        mailObj.ConversationTopic = "";
                    }
                    mailObj.SenderEmailAddress = objMailMsg.From;
                    mailObj.SenderName = objMailMsg.FromName;
                    // Joined with "; " and trimmed: "a@x", "b@y" give "a@x; b@y".
                    if (objMailMsg.NumTo > 0)
                    {
                        string _strToRecp = "";
                        for (int i = 0; i < objMailMsg.NumTo; i++)
                            _strToRecp = _strToRecp + objMailMsg.GetTo(i) + "; ";
                        _strToRecp = _strToRecp.Trim(new char[] { ' ' });
                        _strToRecp = _strToRecp.TrimEnd(';');
                        mailObj.To = _strToRecp;
                    }
                    if (objMailMsg.NumCC > 0)
                    {
                        string _strCCRecp = "";
                        for (int i = 0; i < objMailMsg.NumCC; i++)
                            _strCCRecp = _strCCRecp + objMailMsg.GetCC(i) + "; ";
                        _strCCRecp = _strCCRecp.Trim(new char[] { ' ' });
                        _strCCRecp = _strCCRecp.TrimEnd(';');
                        mailObj.CC = _strCCRecp;
                    }
                    if (objMailMsg.NumBcc > 0)
                    {
                        string _strBccRecp = "";
                        for (int i = 0; i < objMailMsg.NumBcc; i++)
                            _strBccRecp = _strBccRecp + objMailMsg.GetBcc(i) + "; ";
                        _strBccRecp = _strBccRecp.Trim(new char[] { ' ' });
                        _strBccRecp = _strBccRecp.TrimEnd(';');
                        mailObj.BCC = _strBccRecp;
                    }
                    mailObj.ReplyTo = objMailMsg.ReplyTo;
                    mailObj.CreationTime = objMailMsg.LocalDate;
                    mailObj.SentOn = objMailMsg.LocalDate;
                    mailObj.ReceivedDateTime = objMailMsg.LocalDate;

                    mailObj.Attachments = new ArrayList();

                    if (objMailMsg.NumAttachments > 0)
                    {
                        for (int i = 0; i < objMailMsg.NumAttachments; i++)
                        {
                            string fName = objMailMsg.GetAttachmentFilename(i);
                            byte[] att_data = objMailMsg.GetAttachmentData(i);
                            Attachment attachmentObj = new Attachment();
                            attachmentObj.FileName = fName;
                            attachmentObj.Extension = Path.GetExtension(fName);
                            attachmentObj.AsArray = att_data;
                            attachmentObj.FileSize = att_data.Length;
                            attachmentObj.DisplayName = fName;
                            attachmentObj.ContentID = objMailMsg.GetAttachmentContentID(i);
                            attachmentObj.Hidden = false;
                            AttachmentID attachmentIDObj = new AttachmentID();
                            attachmentIDObj.m_strAttachmentID = Guid.NewGuid().ToString();
                            attachmentIDObj.m_objItemType = IPMClassType.NOTE;
                            attachmentIDObj.m_objItemID = mailObj.m_objMailID;
                            attachmentObj.Attachment_ID = attachmentIDObj;
                            mailObj.Attachments.Add(attachmentObj);
                            DataRow _objAttachmentDataRow = m_attachmentDTObj.NewRow();
                            _objAttachmentDataRow[0] = mailObj.m_objMailID.m_strMailID;
                            _objAttachmentDataRow[1] = attachmentObj.Attachment_ID.m_strAttachmentID;
                            _objAttachmentDataRow[2] = p_strMailPath;
                            _objAttachmentDataRow[3] = AttachmentType.NORMAL.ToString();
                            _objAttachmentDataRow[4] = i;
                            // -1 in Index2 marks a part of the mail itself rather than of an
                            // attached message.
                            _objAttachmentDataRow[5] = -1;
                            m_attachmentDTObj.Rows.Add(_objAttachmentDataRow);
                        }
                    }
                    if (objMailMsg.NumRelatedItems > 0)
                    {
                        for (int i = 0; i < objMailMsg.NumRelatedItems; i++)
                        {
                            string fName = objMailMsg.GetRelatedFilename(i);
                            byte[] att_data = objMailMsg.GetRelatedData(i);
                            Attachment attachmentObj = new Attachment();
                            attachmentObj.FileName = fName;
                            attachmentObj.Extension = Path.GetExtension(fName);
                            attachmentObj.AsArray = att_data;
                            attachmentObj.FileSize = att_data.Length;
                            attachmentObj.DisplayName = fName;
                            attachmentObj.ContentID = objMailMsg.GetRelatedContentID(i);
                            attachmentObj.Hidden = true;
                            AttachmentID attachmentIDObj = new AttachmentID();
                            attachmentIDObj.m_strAttachmentID = Guid.NewGuid().ToString();
                            attachmentIDObj.m_objItemType = IPMClassType.NOTE;
                            attachmentIDObj.m_objItemID = mailObj.m_objMailID;
                            attachmentObj.Attachment_ID = attachmentIDObj;
                            mailObj.Attachments.Add(attachmentObj);
                            DataRow _objAttachmentDataRow = m_attachmentDTObj.NewRow();
                            _objAttachmentDataRow[0] = mailObj.m_objMailID.m_strMailID;
                            _objAttachmentDataRow[1] = attachmentObj.Attachment_ID.m_strAttachmentID;
                            _objAttachmentDataRow[2] = p_strMailPath;
                            _objAttachmentDataRow[3] = AttachmentType.INLINE.ToString();
                            _objAttachmentDataRow[4] = i;
                            _objAttachmentDataRow[5] = -1;
                            m_attachmentDTObj.Rows.Add(_objAttachmentDataRow);
                        }
                    }
                    if (objMailMsg.NumAttachedMessages > 0)
                    {
                        for (int i = 0; i < objMailMsg.NumAttachedMessages; i++)
                        {
                            try
                            {
                                Chilkat.Email objChilkatEmlMsg = objMailMsg.GetAttachedMessage(i);
                                if (objChilkatEmlMsg != null)
                                {
                                    Mail embededMail = new Mail();
                                    MailID mailIdObj = new MailID();
                                    mailIdObj.m_objFolderID = p_objFolderId;
                                    mailIdObj.m_strMailID = Guid.NewGuid().ToString();
                                    mailIdObj.m_strGenericID = mailIdObj.m_strMailID;
                                    embededMail.m_objMailID = mailIdObj;
                                    // true: the attached message's own parts are recorded with
                                    // this message's index as Index1 and their own index as
                                    // Index2.
                                    SetEmbededMsgProperty(ref embededMail, objChilkatEmlMsg, mailObj.m_objMailID.m_strMailID, p_strMailPath, i, true);
                                    Attachment attachmentObj = new Attachment();
                                    attachmentObj.EmbeddedMessage = embededMail;
                                    attachmentObj.IsEmbeded = true;
                                    AttachmentID attachmentIDObj = new AttachmentID();
                                    attachmentIDObj.m_strAttachmentID = Guid.NewGuid().ToString();
                                    attachmentIDObj.m_objItemType = IPMClassType.NOTE;
                                    attachmentIDObj.m_objItemID = mailObj.m_objMailID;
                                    attachmentObj.Attachment_ID = attachmentIDObj;
                                    mailObj.Attachments.Add(attachmentObj);
                                    DataRow _objAttachmentDataRow = m_attachmentDTObj.NewRow();
                                    _objAttachmentDataRow[0] = mailObj.m_objMailID.m_strMailID;
                                    _objAttachmentDataRow[1] = attachmentObj.Attachment_ID.m_strAttachmentID;
                                    _objAttachmentDataRow[2] = p_strMailPath;
                                    _objAttachmentDataRow[3] = AttachmentType.EMBEBED.ToString();
                                    _objAttachmentDataRow[4] = i;
                                    _objAttachmentDataRow[5] = -1;
                                    m_attachmentDTObj.Rows.Add(_objAttachmentDataRow);
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogger.LogError("EMLReader", "SetMailProperty", ex);
                            }
                        }
                    }
                }
                p_objMail = mailObj;
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("EMLReader", "SetMailProperty", ex);
            }
        }



        #endregion
    }
}
