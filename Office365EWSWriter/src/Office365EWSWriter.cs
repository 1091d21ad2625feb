/*
 * Writes mailbox folders and items into an Office 365 mailbox for one account. Folders are created
 * through Microsoft Graph, and each item goes to an Office365Engine along with an Exchange Web
 * Services connection and a Graph user client. AddFolder walks a backslash-separated path one
 * segment at a time and caches each folder id under its cumulative path key. AddItem and
 * ThreadPoolCallBack resolve an item's folder through GetFolderID against that same cache, so a
 * folder must be added before its items. With a thread limit of 1, items are written on the
 * caller's thread; otherwise they are queued to the thread pool through two alternating slots,
 * throttled by a shared counter and an auto-reset event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORTEZA.Writer;
using System.Xml;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.IMailboxWriter;
using TORTEZA.MessagingHelper;
using Logger;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using System.Net;
using System.Configuration;
using Microsoft.Identity.Client;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Graph;
using System.Net.Http.Headers;
using TORTEZA;
using TORTEZA.ADExchangeManager;
using System.Web;
using System.Data;
using Aspose.Email.Mapi;
using Task = System.Threading.Tasks.Task;

namespace Office365EWSWriter
{
    /// <summary>
    /// A caller must fill both entries of m_objArrParams with a ThreadParams carrying an Exchange
    /// service before adding items. The array starts with null entries, and both the synchronous
    /// path and the slot copies read f_objExchangeService from them.
    /// </summary>
    public class Office365EWSWriter : ImailBoxWriter2
    {
        #region Global Variables

        /// <summary>
        /// Static, so every writer instance logs through the same logger.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public ExchangeService m_objExhangeService = null;
        public Office365Engine m_objOffice365Engine = null;
        /// <summary>
        /// Set once in the constructor. GetWriterID returns it, and it is stamped as ReaderID on
        /// every ItemInfo this writer reports.
        /// </summary>
        internal Guid m_writerGUID;
        /// <summary>
        /// Maps cumulative path keys such as "\Mbx\Inbox\Sub" to folder ids. Graph ids are stored
        /// here as FolderId values and read back as strings by casting to ServiceId and taking
        /// UniqueId. Only AddFolder fills it, and Release empties it.
        /// </summary>
        private Dictionary<string, FolderId> m_objFolderColl = new Dictionary<string, FolderId>();
        /// <summary>
        /// Created unsignaled. Each finished thread-pool item sets it, which wakes one AddItem call
        /// that is blocked because the running count reached m_MaxThreadCount.
        /// </summary>
        private AutoResetEvent m_objResetEvent = null;
        /// <summary>
        /// Count of queued or running thread-pool items, changed only through Interlocked. AddItem
        /// increments it and ThreadPoolCallBack's finally block decrements it.
        /// </summary>
        private int m_intThreadCount = 0;
        /// <summary>
        /// Index (0 or 1) of the slot the next threaded AddItem fills. It is flipped under the lock
        /// in AddItem.
        /// </summary>
        private int m_intNextSlot = 0;
        /// <summary>
        /// Exactly two slots, each with its own service. AddItem puts a new copy of a slot, with
        /// that slot's service, in its place before filling it, so an earlier callback keeps the
        /// item it was queued with.
        /// </summary>
        public ThreadParams[] m_objArrParams = new ThreadParams[2];
        /// <summary>
        /// A .dat file name under the SerializedObjects folder next to the assembly, unique per
        /// instance. Resume replays from this file.
        /// </summary>
        private string SerializeobjPath = null;

        private Queue m_objQueue = new Queue();
        private bool m_IsPaused = false;
        /// <summary>
        /// Gates DeSerialize: while it is false, DeSerialize raises completion instead of starting
        /// a replay.
        /// </summary>
        private bool m_isItemSerialised = false;
        /// <summary>
        /// Total of saved items for a replay. DeSerialize copies it from the engine before the
        /// replay starts, and the export counter is compared against it.
        /// </summary>
        private int m_noOfSerItem = 0;
        /// <summary>
        /// Items exported so far during a replay. Completion is raised at the moment this count
        /// equals m_noOfSerItem.
        /// </summary>
        private int m_noOfExpoertedSerItem = 0;
        /// <summary>
        /// Read from the MaxThreadCount app setting and capped at 5. A value of 1 selects the
        /// synchronous path in AddItem; any other value selects the thread-pool path.
        /// </summary>
        private int m_MaxThreadCount = 1;
        private string m_strTempPath = "";
        /// <summary>
        /// GetSkippedMailList returns this list as an object; nothing here adds entries to it.
        /// </summary>
        private List<string[]> m_SkippedMailList = new List<string[]>();
        public List<Microsoft.Exchange.WebServices.Data.Folder> folders = new List<Microsoft.Exchange.WebServices.Data.Folder>();

        /// <summary>
        /// Static and shared by every writer instance. It holds the account of the last writer
        /// constructed.
        /// </summary>
        public static string CurrentUser = string.Empty;
        /// <summary>
        /// The account this instance writes to. It is used to rebuild the Graph client after a
        /// token refresh.
        /// </summary>
        private string m_strAccountName = string.Empty;

        
        #endregion

        #region Graph API Element
        /// <summary>
        /// Maps a Graph well-known folder key to a display name. AddFolder finds the key by exact,
        /// case-sensitive display name, so "Sent Items" resolves to "SentItems", while "sent items"
        /// finds nothing and falls through to creating a folder.
        /// </summary>
        public static readonly Dictionary<string, string> EmailSystemFolder = new Dictionary<string, string>() { 
{"Trash", "Trash" }, {"Spam" , "Spam" }, {"SentItems" , "Sent Items" }, {"Chats" , "Chats" }, {"Drafts" , "Drafts" }, {"Important" , "Important" }, {"Inbox" , "Inbox" }, {"Starred" , "Starred" }, {"JunkEmail" , "Junk Email" }, {"Archive" , "Archive" }
};

        public const string ServerEWSResource = "https://outlook.office365.com/";
        public const string ServerEWSResourceVersion = "/EWS/Exchange.asmx";
        /// <summary>
        /// Joined with a slash and ServerGraphResourceVersion to form the Graph base address in
        /// GetGraphServiceClient.
        /// </summary>
        public const string ServerGraphResource = "https://graph.microsoft.com";
        public const string ServerGraphResourceVersion = "v1.0";
        public const string ServerGraphResourceNextVersion = "beta";
        public const string TeamMemberBindingURL = "https://graph.microsoft.com/v1.0/users/";
        /// <summary>
        /// Graph request builder for this account's user. The constructor sets it, and the
        /// synchronous path of AddItem replaces it after a token refresh; if building it fails in
        /// the constructor, it stays null.
        /// </summary>
        private IUserRequestBuilder UserService = null;

        #endregion
        #region Events

        public event UserAuthentication eve_UserAuthentication;
        public event ExportDriveFull OnExportDriveFull;
        public event ExportFailure OnExportFailure;
        public event ExportSuccess OnExportSuccess;
        public event ExportCompleted OnExportCompleted;
        public event ExportFileNameChanged onExportFileNameChanged;

        #endregion

        #region IMailboxWriter Methods

        /// <summary>
        /// Prepares the serialization folder, engine, throttle event and thread limit, then binds
        /// the Graph client for AccountName. Failures while creating the folder or the Graph client
        /// are swallowed, so construction goes on. Only a missing or invalid license file in the
        /// application's startup folder throws, and that check runs after everything else is set
        /// up.
        /// </summary>
        public Office365EWSWriter(string p_strTempPath, string AccountName)
        {
            try
            {
                // Path.GetDirectoryName of the executing assembly's location gives the folder
                // holding this assembly; SerializedObjects is created beneath it.
                if (!System.IO.Directory.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\SerializedObjects\\"))
                {
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\SerializedObjects\\");
                }
            }
            catch (Exception ex)
            {
            }
            // A new Guid per instance gives each writer its own replay file, so two writers in one
            // process do not share one.
            SerializeobjPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\SerializedObjects\\" + Guid.NewGuid().ToString() + ".dat";
            m_writerGUID = Guid.NewGuid();
            m_strTempPath = p_strTempPath;
            m_objOffice365Engine = new Office365Engine();
            m_objOffice365Engine.m_strTempPath = m_strTempPath;
            // Because the event starts unsignaled, the first AddItem call that reaches the thread
            // limit blocks until a pool item finishes.
            m_objResetEvent = new AutoResetEvent(false);
            m_objResetEvent.Reset();
            try
            {
                // A missing setting makes ToString throw on null, and a non-numeric one makes
                // Convert throw; both end in the catch with a limit of 1. For example, "8" becomes
                // 5 and "3" stays 3.
                m_MaxThreadCount = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxThreadCount"].ToString());
                if (m_MaxThreadCount > 5) m_MaxThreadCount = 5;
            }
            catch (System.Exception ex)
            {
                m_MaxThreadCount = 1;
            }

            try
            {
                m_strAccountName = AccountName;
                // The Graph client is built with the token held for this account at this moment.
                UserService = GetGraphServiceClient(AccountName).Users[AccountName];
                // CurrentUser is set only when the Graph client builds without error.
                CurrentUser = AccountName;
            }
            catch (Exception ex)
            {
            }

            string licfile = Path.Combine(System.Windows.Forms.Application.StartupPath, "unis000.dat");
            // The OR short-circuits, so the license validator runs only when the file exists.
            if (!System.IO.File.Exists(licfile) || !new TORTEZA.MailExaminerCommon.FileProtection().IsValidAsposeLicense(licfile))
            {
                throw new InvalidOperationException("Invalid Aspose License");
            }
        }

        /// <summary>
        /// Returns a Graph client whose every request carries a bearer token read once from
        /// ADOperations.tokenMapping for AccountName. The lambda captures that string, so a later
        /// change to the mapping is not seen, which is why AddItem builds a new client after a
        /// refresh. If the account has no entry, TryGetValue leaves the token null.
        /// </summary>
        protected GraphServiceClient GetGraphServiceClient(string AccountName)
        {
            string updatedToken = string.Empty;
            ADOperations.tokenMapping.TryGetValue(AccountName, out updatedToken);

            GraphServiceClient graphClient = new GraphServiceClient(ServerGraphResource + "/" + ServerGraphResourceVersion,
           new DelegateAuthenticationProvider(
               async (requestMessage) =>
               {
                   requestMessage.Headers.Authorization = new AuthenticationHeaderValue("bearer", updatedToken);
               }));

            return graphClient;
        }

        /// <summary>
        /// Hands stopping to the engine. Any exception from it is swallowed and reported as false.
        /// </summary>
        public bool StopMailboxWriter()
        {
            bool blnRetVal = false;
            try
            {
                blnRetVal = m_objOffice365Engine.StopExportProcess();
            }
            catch (Exception ex)
            {
              
            }
            return blnRetVal;
        }

        /// <summary>
        /// Returns the writer's own list rather than a copy, so callers see later changes and can
        /// change it.
        /// </summary>
        public object GetSkippedMailList()
        {
            return m_SkippedMailList;
        }
        /// <summary>
        /// Replays saved items from this instance's SerializeobjPath. DeSerialize catches its own
        /// exceptions, so this returns true whenever DeSerialize returns, whatever its result.
        /// </summary>
        public bool Resume()
        {
            string strMethodName = "Serialize";
            try
            {
                DeSerialize(SerializeobjPath);
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, ex);
                return false;
            }
        }
        public bool Serialize(string SerializeobjPath)
        {
            string strMethodName = "Serialize";
            bool blnRetVal = false;
            try
            {
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, ex);
            }
            return blnRetVal;
        }

        /// <summary>
        /// Starts a replay: subscribes ExportSerializdsItem to the engine's event, copies the
        /// engine's saved-item count, then asks the engine to read the file. Each restored item
        /// comes back through ExportSerializdsItem and AddItem, which count exports against that
        /// total. When nothing was serialized, completion is raised at once and false is returned.
        /// </summary>
        public bool DeSerialize(string SerializeobjPath)
        {
            string strMethodName = "DeSerialize";
            bool blnRetVal = false;
            try
            {
                if (m_isItemSerialised)
                {

                    // The handler has to be attached before DeSerializeObjects runs, or items the
                    // engine raises would reach no handler.
                    m_objOffice365Engine.eve_ExportDeserialisedObj += ExportSerializdsItem;
                    // Copied before the replay so the total is in place by the time the first
                    // restored item reaches AddItem.
                    m_noOfSerItem = m_objOffice365Engine.m_noOfSerItem;
                    blnRetVal = m_objOffice365Engine.DeSerializeObjects(SerializeobjPath);
                }
                else
                {
                    RaiseExportCompleted();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, ex);
            }
            return blnRetVal;
        }

        /// <summary>
        /// Handles one item restored by the engine: writes its saved bytes back to the item's EML
        /// or ICS path, then sends it to its folder through AddItem. Once the engine reports the
        /// export stopped, restored items are dropped without writing or adding.
        /// </summary>
        private void ExportSerializdsItem(SerializeParams p_objSerializeParams)
        {
            FileStream objEwsFileStream = null;
          
            try
            {
                if (!m_objOffice365Engine.isExportStopped)
                {
                    GenericMessageItem genMsgItem = p_objSerializeParams.GenericMessageItem;
                    TORTEZA.SysMessagingItems.Folder objSysFolderObj = p_objSerializeParams.SysFolderObj;
                    try
                    {


                        // The runtime type's full name, upper-cased, chooses the target file: Mail
                        // writes to m_strEMLFilePath and AppointmentItem to ICSPath. The other
                        // listed types, and any unlisted type, open no file, so nothing is written
                        // for them.
                        switch (genMsgItem.GetType().ToString().ToUpperInvariant())
                        {
                            case "TORTEZA.SYSMESSAGINGITEMS.MAIL":
                                TORTEZA.SysMessagingItems.Mail objMail = (TORTEZA.SysMessagingItems.Mail)genMsgItem;
                                // FileMode.Create overwrites any file already at that path.
                                objEwsFileStream = new FileStream(objMail.m_strEMLFilePath, FileMode.Create, FileAccess.Write);
                                break;

                            case "TORTEZA.SYSMESSAGINGITEMS.APPOINTMENTITEM":
                                TORTEZA.SysMessagingItems.AppointmentItem objAppItem = (TORTEZA.SysMessagingItems.AppointmentItem)genMsgItem;
                                objEwsFileStream = new FileStream(objAppItem.ICSPath, FileMode.Create, FileAccess.Write);
                                break;

                            case "TORTEZA.SYSMESSAGINGITEMS.CONTACTITEM":
                            case "TORTEZA.SYSMESSAGINGITEMS.TASKITEM":
                            case "TORTEZA.SYSMESSAGINGITEMS.JOURNALITEM":
                            case "TORTEZA.SYSMESSAGINGITEMS.DISTLISTITEM":
                            case "TORTEZA.SYSMESSAGINGITEMS.NOTEITEM":
                                break;
                        }
                        if (objEwsFileStream != null)
                        {
                            objEwsFileStream.Write(p_objSerializeParams.TempEmlBytes, 0, p_objSerializeParams.TempEmlBytes.Length);
                            objEwsFileStream.Close();
                        }
                    }
                    catch (Exception exItem)
                    {
                        m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, "-> ExportSerializdsItem: ", exItem);
                    }
                    // A failure writing the file is only logged; the item is still passed to
                    // AddItem here.
                    TORTEZA.Writer.CreateParams objParams = new TORTEZA.Writer.CreateParams();
                    objParams.objGenericMsgItem = genMsgItem;
                    AddItem(objSysFolderObj, objParams);

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, "-> ExportSerializdsItem: ", ex);
            }
        }

        /// <summary>
        /// Creates or finds each folder of p_objFolder.m_folderPath in the mailbox and caches its
        /// id under the cumulative key. For example, "Mbx\Inbox\Sub" splits into Mbx, Inbox and
        /// Sub, giving keys "\Mbx", "\Mbx\Inbox" and "\Mbx\Inbox\Sub". The walk is tried up to
        /// three times and stops early once an attempt succeeds. A null or empty path returns false
        /// at once.
        /// </summary>
        public bool AddFolder(TORTEZA.SysMessagingItems.Folder p_objFolder)
        {
            string strMethodName = "AddFolder";
            bool blnRetVal = false;

            Microsoft.Exchange.WebServices.Data.Folder objFolder = null;

            char[] delimiterChars = { '\\' };
            string strCurItem = @"\";
            string[] folders = null;

            // These results are declared outside the attempt and segment loops, so a value set for
            // an earlier segment stays until a later segment reassigns it.
            MailFolder sourceMailFolder = null;
            MailFolder destMailFolder = null;
            Calendar sourceCalendarFolder = null;
            Calendar destCalendarFolder = null;
            ContactFolder sourceContactFolder = null;
            ContactFolder destContactFolder = null;
            TodoTaskList destTaskList = null;
            TodoTaskList sourceTaskList = null;
            strCurItem = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(p_objFolder.m_folderPath)) return blnRetVal;
                // A new attempt reuses segments already cached, so a retry only does work for
                // segments still missing.
                for (int count = 1; count <= 3; count++)
                {
                    strCurItem = string.Empty;
                    try
                    {
                        if (blnRetVal) break;
                        // RemoveEmptyEntries drops empty pieces, so "\Mbx\\Inbox\" yields just Mbx
                        // and Inbox.
                        folders = p_objFolder.m_folderPath.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                        FolderId f_objfolderID = null;
                        string folderType = null;
                        foreach (string folder in folders)
                        {
                            // The switch below matches only the exact strings NOTE, APPOINTMENT,
                            // CONTACT and TASK, so the folder type's text decides which Graph
                            // collection is used. Any other text creates nothing for the segment.
                            if (p_objFolder.m_FolderType != null)
                            {
                                folderType = p_objFolder.m_FolderType.ToString();
                            }
                            else if (string.Equals(folder, p_objFolder.m_strMailboxName))
                            {
                                folderType = "Note";
                            }
                            // A Root folder type is always handled as a mail folder.
                            if (object.Equals(p_objFolder.m_FolderType, FolderType.Root))
                            {
                                folderType = "NOTE";
                            }
                            // strCurItem builds with a leading backslash, which is also the key
                            // form GetFolderID must be given.
                            strCurItem = strCurItem + @"\" + folder;

                            // When the whole path is already cached, the current segment's own key
                            // is read directly.
                            if (m_objFolderColl.ContainsKey(p_objFolder.m_folderPath))
                            {
                                f_objfolderID = m_objFolderColl[strCurItem];
                            }
                            else if (m_objFolderColl.ContainsKey(strCurItem))
                            {
                                f_objfolderID = m_objFolderColl[strCurItem];
                            }
                            else
                            {
                                // For a segment not yet cached, the parent id is the cached value
                                // of strCurItem cut at its last backslash; for "\Mbx\Inbox" that
                                // key is "\Mbx".
                                if (f_objfolderID == null)
                                {
                                    var previousFolderKey = strCurItem.Substring(0, strCurItem.LastIndexOf('\\'));// Get previous folder key from FolderCollection
                                    if (m_objFolderColl.Count > 0 && m_objFolderColl.ContainsKey(previousFolderKey))
                                    {
                                        f_objfolderID = m_objFolderColl[previousFolderKey];
                                    }// value of PreviousFolder key in Dictionary
                                    switch (folderType)
                                    {
                                        case "NOTE":
                                            try
                                            {
                                                sourceMailFolder = new MailFolder();
                                                sourceMailFolder.DisplayName = folder;
                                                // Reverse lookup in EmailSystemFolder: a display
                                                // name such as "Inbox" gives a well-known key, and
                                                // that existing folder is fetched instead of
                                                // created.
                                                var ItemName = EmailSystemFolder.FirstOrDefault(X => X.Value == sourceMailFolder.DisplayName).Key;
                                                if (!string.IsNullOrEmpty(ItemName))
                                                {
                                                    // Task.Run moves the Graph call to a pool thread and
                                                    // Result blocks until it completes, so the whole
                                                    // walk runs synchronously.
                                                    destMailFolder = Task.Run(() => UserService.MailFolders[ItemName].Request().GetAsync()).Result;
                                                }

                                                // With no well-known match and no parent, the folder
                                                // is made at the top level. With a parent, it is
                                                // made as a child of the parent id, and the id is
                                                // then cleared so it is not reused.
                                                if (destMailFolder == null && f_objfolderID == null)
                                                    destMailFolder = Task.Run(() => UserService.MailFolders.Request().AddAsync(sourceMailFolder)).Result;
                                                else if (f_objfolderID != null)
                                                {
                                                    destMailFolder = Task.Run(() => UserService.MailFolders[((ServiceId)f_objfolderID).UniqueId].ChildFolders.Request().AddAsync(sourceMailFolder)).Result;
                                                    f_objfolderID = null;
                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                                // Task.Run(...).Result wraps failures in an
                                                // AggregateException, so the Graph error text with
                                                // its code is read from InnerException. An existing
                                                // folder is then found by case-insensitive name in
                                                // the first page of up to 100 folders: under the
                                                // parent when one is held, else at the top level.
                                                if (ex.InnerException.ToString().Contains("Code: ErrorFolderExists"))
                                                {
                                                    Microsoft.Graph.IUserMailFoldersCollectionPage rootMailFolders = null;
                                                    // Ignore Case here because in the Graph Api its searching Search folder and send slash for search Folder
                                                    if (f_objfolderID == null)
                                                    {
                                                        rootMailFolders = Task.Run(() => UserService.MailFolders.Request().Top(100).GetAsync()).Result;
                                                        destMailFolder = rootMailFolders.FirstOrDefault(f => f.DisplayName.Equals(sourceMailFolder.DisplayName, StringComparison.OrdinalIgnoreCase));
                                                    }
                                                    else
                                                    {
                                                        var childMailFolders = Task.Run(() => UserService.MailFolders[((ServiceId)f_objfolderID).UniqueId].ChildFolders.Request().Top(100).GetAsync()).Result;

                                                        destMailFolder = childMailFolders.FirstOrDefault(f => f.DisplayName.Equals(sourceMailFolder.DisplayName, StringComparison.OrdinalIgnoreCase));
                                                    }
                                                }
                                            }
                                            // Dictionary.Add throws when the key is already
                                            // present; that exception reaches the attempt's catch
                                            // below.
                                            if (destMailFolder != null) m_objFolderColl.Add(strCurItem, destMailFolder.Id);
                                            break;
                                        case "APPOINTMENT":
                                            try
                                            {
                                                sourceCalendarFolder = new Microsoft.Graph.Calendar();
                                                sourceCalendarFolder.Name = folder;
                                                // This segment adds nothing. The continue jumps to
                                                // the next segment and skips the reset of
                                                // f_objfolderID at the end of the loop body, so a
                                                // parent id found for this segment carries into the
                                                // next one.
                                                if (sourceCalendarFolder.Name.ToLower() == "top of information store")
                                                {
                                                    continue;
                                                }
                                                // The calendar named "Calendar" in the first page of
                                                // the user's calendars is cached. Errors here are
                                                // swallowed and leave the segment uncached.
                                                if (sourceCalendarFolder.Name.ToLower() == "calendar")
                                                {
                                                    try
                                                    {
                                                        var calenderFolder = UserService.Calendars.Request().GetAsync().Result;

                                                        var calendar = calenderFolder.FirstOrDefault(cal => cal.Name.Equals("Calendar", StringComparison.OrdinalIgnoreCase));
                                                        if (calendar != null) m_objFolderColl.Add(strCurItem, calendar.Id);

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    var ItemName = EmailSystemFolder.FirstOrDefault(X => X.Value == sourceCalendarFolder.Name).Key;

                                                    if (!string.IsNullOrEmpty(ItemName))
                                                    {
                                                        destCalendarFolder = UserService.Calendars[ItemName].Request().GetAsync().Result;
                                                    }
                                                    if (destCalendarFolder == null && f_objfolderID == null)
                                                        destCalendarFolder = Task.Run(() => UserService.Calendars.Request().AddAsync(sourceCalendarFolder)).Result;
                                                    else if (f_objfolderID != null)
                                                    {
                                                        // Calendars have no nesting, and the parent id is a
                                                        // calendar's, so a calendar with a parent is still
                                                        // created among the user's calendars.
                                                        destCalendarFolder = UserService.Calendars.Request().AddAsync(sourceCalendarFolder).Result;
                                                        f_objfolderID = null;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An existing calendar is found with an OData name
                                                // filter, using UrlEncodeString to encode the name
                                                // and double apostrophes. Both branches run the same
                                                // filter; only one trims the name.
                                                if (ex.InnerException.ToString().Contains("Code: ErrorFolderExists"))
                                                {
                                                    if (f_objfolderID == null)
                                                    {
                                                        destCalendarFolder = UserService.Calendars.Request().Filter("name eq '" + UrlEncodeString(sourceCalendarFolder.Name.Trim()) + "'").GetAsync().Result.FirstOrDefault();
                                                    }
                                                    else
                                                    {
                                                        destCalendarFolder = UserService.Calendars.Request().Filter("name eq '" + UrlEncodeString(sourceCalendarFolder.Name) + "'").GetAsync().Result.FirstOrDefault();
                                                    }
                                                }
                                            }
                                            if (destCalendarFolder != null) m_objFolderColl.Add(strCurItem, destCalendarFolder.Id);
                                            break;

                                        case "CONTACT":
                                            try
                                            {
                                                sourceContactFolder = new ContactFolder();
                                                sourceContactFolder.DisplayName = folder;

                                                if (sourceContactFolder.DisplayName.ToLower() == "top of information store")
                                                {
                                                    continue;
                                                }
                                                // For "contacts", the first contact folder of the
                                                // first page is cached. An empty page makes the
                                                // index throw, which is swallowed here.
                                                if (sourceContactFolder.DisplayName.ToLower() == "contacts")
                                                {
                                                    try
                                                    {
                                                        var contactFolder = UserService.ContactFolders.Request().GetAsync().Result;
                                                        var contactsFolder = contactFolder.CurrentPage[0];
                                                        if (contactsFolder != null) m_objFolderColl.Add(strCurItem, contactsFolder.Id);

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    var ItemName = EmailSystemFolder.FirstOrDefault(X => X.Value == sourceContactFolder.DisplayName).Key;
                                                    if (!string.IsNullOrEmpty(ItemName))
                                                    {
                                                        destContactFolder = Task.Run(() => UserService.ContactFolders[ItemName].Request().GetAsync()).Result;
                                                    }
                                                    if (destMailFolder == null && f_objfolderID == null)
                                                        destContactFolder = Task.Run(() => UserService.ContactFolders.Request().AddAsync(sourceContactFolder)).Result;
                                                    else if (f_objfolderID != null)
                                                    {
                                                        destContactFolder = Task.Run(() => UserService.ContactFolders[((ServiceId)f_objfolderID).UniqueId].ChildFolders.Request().AddAsync(sourceContactFolder)).Result;
                                                        f_objfolderID = null;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                if (ex.InnerException.ToString().Contains("Code: ErrorFolderExists"))
                                                {
                                                    Microsoft.Graph.IUserContactFoldersCollectionPage rootContactFolders = null;
                                                    // Ignore Case here because in the Graph Api its searching Search folder and send slash for search Folder
                                                    if (f_objfolderID == null)
                                                    {
                                                        rootContactFolders = Task.Run(() => UserService.ContactFolders.Request().Top(100).GetAsync()).Result;
                                                        destContactFolder = rootContactFolders.FirstOrDefault(f => f.DisplayName.Equals(sourceContactFolder.DisplayName, StringComparison.OrdinalIgnoreCase));
                                                    }
                                                    else
                                                    {
                                                        var childContactFolders = Task.Run(() => UserService.ContactFolders[((ServiceId)f_objfolderID).UniqueId].ChildFolders.Request().Top(100).GetAsync()).Result;

                                                        destContactFolder = childContactFolders.FirstOrDefault(f => f.DisplayName.Equals(sourceContactFolder.DisplayName, StringComparison.OrdinalIgnoreCase));
                                                    }
                                                    // Besides the cumulative key added after this catch,
                                                    // the found folder is cached, or overwritten, under
                                                    // a single-level key made of a backslash and its
                                                    // display name, such as "\Friends".
                                                    if (destContactFolder != null)
                                                    {
                                                        if (m_objFolderColl.ContainsKey(@"\" + destContactFolder.DisplayName))
                                                        {
                                                            m_objFolderColl[@"\" + destContactFolder.DisplayName] = destContactFolder.Id;
                                                        }
                                                        else
                                                            m_objFolderColl.Add(@"\" + destContactFolder.DisplayName, destContactFolder.Id);
                                                    }
                                                }
                                            }
                                            if (destContactFolder != null) m_objFolderColl.Add(strCurItem, destContactFolder.Id);
                                            break;
                                        case "TASK":

                                            try
                                            {
                                                sourceTaskList = new TodoTaskList();
                                                sourceTaskList.DisplayName = folder;
                                                if (sourceTaskList.DisplayName.ToLower() == "top of information store")
                                                {
                                                    continue;
                                                }
                                                // For "tasks", the To Do list named "Tasks" in the
                                                // first page of lists is cached.
                                                if (sourceTaskList.DisplayName.ToLower() == "tasks")
                                                {
                                                    try
                                                    {
                                                        var todoList = UserService.Todo.Lists.Request().GetAsync().Result;
                                                        var todo = todoList.FirstOrDefault(calendar => calendar.DisplayName.Equals("Tasks", StringComparison.OrdinalIgnoreCase));
                                                        if (todo != null) m_objFolderColl.Add(strCurItem, todo.Id);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    var itemName = EmailSystemFolder.FirstOrDefault(x => x.Value == sourceTaskList.DisplayName).Key;

                                                    if (!string.IsNullOrEmpty(itemName))
                                                    {
                                                        destTaskList = Task.Run(() => UserService.Todo.Lists[itemName].Request().GetAsync()).Result;
                                                    }
                                                    // Task lists are created among the user's To Do
                                                    // lists whether or not a parent id is held; with a
                                                    // parent, the id is then cleared.
                                                    if (destTaskList == null && f_objfolderID == null)
                                                        destTaskList = Task.Run(() => UserService.Todo.Lists.Request().AddAsync(sourceTaskList)).Result;
                                                    else if (f_objfolderID != null)
                                                    {
                                                        destTaskList = Task.Run(() => UserService.Todo.Lists.Request().AddAsync(sourceTaskList)).Result;
                                                        f_objfolderID = null;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An existing list is searched for only when no
                                                // parent id is held, by case-insensitive name in the
                                                // first 100 lists.
                                                if (ex.InnerException.ToString().Contains("Code: ErrorFolderExists"))
                                                {
                                                    if (f_objfolderID == null)
                                                    {
                                                        var listofTodo = Task.Run(() => UserService.Todo.Lists.Request().Top(100).GetAsync()).Result;
                                                        destTaskList = listofTodo.FirstOrDefault(f => f.DisplayName.Equals(sourceTaskList.DisplayName, StringComparison.OrdinalIgnoreCase));
                                                    }
                                                }
                                            }
                                            if (destTaskList != null) m_objFolderColl.Add(strCurItem, destTaskList.Id);
                                            break;

                                    }
                                }
                                else
                                {
                                    // This path creates the folder through the engine over
                                    // Exchange Web Services, using slot 0's service and the parent
                                    // id held for this segment; the result is cached below.
                                    objFolder = m_objOffice365Engine.AddFolder(f_objfolderID, folder, folderType, m_objArrParams[0].f_objExchangeService);
                                }
                                if (objFolder != null)
                                    m_objFolderColl.Add(strCurItem, objFolder.Id);
                            }
                            // Cleared after every segment so the next segment resolves its own
                            // parent.
                            f_objfolderID = null;
                        }

                        // Contact and task results do not count toward success, so such a walk
                        // repeats until an attempt yields an EWS, mail or calendar folder or the
                        // three attempts run out.
                        if (objFolder != null || destMailFolder != null || destCalendarFolder != null)
                        {
                            blnRetVal = true;
                        }

                    }
                    catch (ServerBusyException SerEx)
                    {
                        blnRetVal = false;
                        m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, SerEx);
                        // A busy server makes this attempt wait three minutes before the next one.
                        Thread.Sleep(180000);
                    }
                    catch (Exception ex)
                    {
                        blnRetVal = false;
                        // When the DNS check fails, nothing is logged and the next attempt starts
                        // at once. For the three listed network or database messages, the attempt
                        // waits one minute first.
                        if (InternetConnection())
                        {
                            m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, ": " + ex.Message + " : " + count.ToString());
                            // If the network connection to the server is disconnected.
                            // If the data base is temporarily unavailable.
                            if (ex.Message.Contains("The underlying connection was closed") || ex.Message.Contains("Unable to read data from the transport connection")
                                || ex.Message.Contains("The mailbox database is temporarily unavailable"))
                            {
                                Thread.Sleep(60000);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, ex);
            }
            return blnRetVal;
        }

        /// <summary>
        /// Makes a folder name fit inside a quoted OData string literal. For example, "Team Events"
        /// URL-encodes to "Team+Events", and the plus then becomes %20, giving "Team%20Events".
        /// UrlEncode returns null for a null input, so Replace throws and the result is an empty
        /// string.
        /// </summary>
        public static string UrlEncodeString(string inputString)
        {
            string _encodedString = string.Empty;
            try
            {

                _encodedString = HttpUtility.UrlEncode(inputString);

                //replace apostrophe (%27), if present with escaped form (%27%27), which is how OData specifies that a 
                //single apostrophe should be treated as a string literal 
                _encodedString = _encodedString.Replace("%27", "''");

                //replace spaces  with encoded space characters 
                _encodedString = _encodedString.Replace("+", "%20");
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
            return _encodedString;

        }

        public bool AddFolderItems(TORTEZA.SysMessagingItems.Folder p_objFolder, TORTEZA.Writer.CreateParams[] p_objParams)
        {
            throw new NotImplementedException();
        }

        public bool AddFolderItems(TORTEZA.SysMessagingItems.Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sends one item to its folder. GetFolderID must find p_objFolder.m_folderPath among the
        /// keys AddFolder cached, so a folder added as "Mbx\Inbox" is found only under
        /// "\Mbx\Inbox". If either argument is null, nothing is done and true is returned. In
        /// threaded mode, true only means the item was queued; its outcome arrives later through
        /// the events.
        /// </summary>
        public bool AddItem(TORTEZA.SysMessagingItems.Folder p_objFolder, TORTEZA.Writer.CreateParams p_objParams)
        {
            string strMethodName = "AddItem";
            bool status = true;
            try
            {

                if (p_objFolder != null && p_objParams != null)
                {
                    if (m_MaxThreadCount == 1)
                    {
                        // The engine fills this ItemInfo through ref, and it is carried by the
                        // success or failure event.
                        ItemInfo objItem = new ItemInfo();
                        objItem.ReaderID = m_writerGUID.ToString();
                        // From here status is false, so a missing folder id, or an exception
                        // caught below, reports failure.
                        status = false;
                        FolderId destFolderID = GetFolderID(p_objFolder.m_folderPath);

                        if (destFolderID != null)
                        {
                            // The first resolved folder id is kept as the engine's current folder
                            // and is not changed here afterwards.
                            if (m_objOffice365Engine.m_CurrentFolderID == null) m_objOffice365Engine.m_CurrentFolderID = destFolderID;

                            // Check the Graph token expiry and refresh the Graph client
                            try 
                            {
                                // A default expiry means no token time is known, so no refresh is
                                // tried. Otherwise the token is refreshed once fewer than 20
                                // minutes remain; an expiry 15 minutes away triggers a refresh,
                                // and one 30 minutes away does not.
                                if (TORTEZA.ADExchangeManager.ADOperations.TokenExpiryTime != default)
                                {
                                    if (TORTEZA.ADExchangeManager.ADOperations.TokenExpiryTime.AddMinutes(-20) < DateTime.UtcNow)
                                    {
                                        var isTokenRefreshed = TORTEZA.ADExchangeManager.ADOperations.RefreshTokenGraph(Office365Engine.userId);
                                        if (isTokenRefreshed)
                                        {
                                            // A new client is needed because GetGraphServiceClient
                                            // captures the token string when it builds the client.
                                            UserService = GetGraphServiceClient(m_strAccountName).Users[m_strAccountName];
                                        }
                                        if (!isTokenRefreshed)
                                        {
                                            // A failed refresh returns false without raising any
                                            // event for this item. Exceptions thrown during the
                                            // refresh are swallowed, and the item is still sent
                                            // with the current client.
                                            return false;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }

                            // Every synchronous item uses slot 0's Exchange service.
                            status = m_objOffice365Engine.addItem(destFolderID, p_objParams.objGenericMsgItem, ref objItem, m_objArrParams[0].f_objExchangeService, UserService);
                        }
                        if (destFolderID == null)
                        {
                            m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, "p_objFolder.m_folderPath is getting null at writer side " + p_objFolder.m_folderPath, "");
                        }
                        if (status)
                        {
                            RaiseOnExportSuccess(objItem);
                        }
                        else
                        {
                            RaiseOnExportFailure(objItem);
                        }
                        // The && short-circuits, so the counter moves only while the engine
                        // reports a replay. Completion is raised when the counter equals the saved
                        // total, for example on the third item of three.
                        if (m_objOffice365Engine.m_isItemDeSerialised && ++m_noOfExpoertedSerItem == m_noOfSerItem)
                        {
                            RaiseExportCompleted();
                        }
                    }
                    else
                    {
                        TORTEZA.Writer.CreateParams objCreateParams = p_objParams;
                        // With a limit of 3, the third concurrent call raises the count to 3 and
                        // blocks until a pool item finishes and sets the event. The count is read
                        // again first, so if it dropped in between, no wait happens. Because the
                        // event is auto-reset, a Set with no waiter stays signaled and lets the
                        // next waiter through at once.
                        if (Interlocked.Increment(ref m_intThreadCount) >= m_MaxThreadCount)
                        {
                            if (m_intThreadCount >= m_MaxThreadCount)
                            {
                                m_objResetEvent.WaitOne();
                            }
                        }

                        // The lock alternates the two slots. Only two slots exist, so with a limit
                        // of 3 to 5 a slot's earlier item can still be running: the slot is
                        // replaced by a new copy with the same service before it is filled.
                        lock (this)
                        {
                            if (m_intNextSlot == 0)
                            {
                                m_objArrParams[0] = new ThreadParams { f_objExchangeService = m_objArrParams[0].f_objExchangeService };
                                m_objArrParams[0].f_Folder = p_objFolder;
                                m_objArrParams[0].f_objCreateParams = objCreateParams;
                                ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadPoolCallBack), m_objArrParams[0]);
                                m_intNextSlot = 1;
                            }
                            else
                            {
                                m_objArrParams[1] = new ThreadParams { f_objExchangeService = m_objArrParams[1].f_objExchangeService };
                                m_objArrParams[1].f_Folder = p_objFolder;
                                m_objArrParams[1].f_objCreateParams = objCreateParams;
                                ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadPoolCallBack), m_objArrParams[1]);
                                m_intNextSlot = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, ex.Message);
            }
            return status;
        }

        /// <summary>
        /// Runs one queued item on a pool thread, using the slot's Exchange service and the shared
        /// UserService, which is read with no token check. Whatever happens, the finally block
        /// releases one unit of the throttle and wakes one waiting AddItem.
        /// </summary>
        private void ThreadPoolCallBack(object p_objThreadParams)
        {
            string strMethodName = "ThreadPoolCallBack";
            ThreadParams objThreadParams = (ThreadParams)p_objThreadParams;
            bool status = false;

            try
            {
                FolderId destFolderID = GetFolderID(objThreadParams.f_Folder.m_folderPath);

                // An unresolved folder path returns without raising success or failure; the
                // finally block still runs.
                if (destFolderID == null)
                {
                    return;
                }
                if (m_objOffice365Engine.m_CurrentFolderID == null) m_objOffice365Engine.m_CurrentFolderID = destFolderID;

                ItemInfo objItem = new ItemInfo();
                objItem.ReaderID = m_writerGUID.ToString();
                GenericMessageItem genericMsgItem = objThreadParams.f_objCreateParams.objGenericMsgItem;
                bool blnLastReplayed = false;
                if (destFolderID != null)
                {
                    status = m_objOffice365Engine.addItem(destFolderID, genericMsgItem, ref objItem, objThreadParams.f_objExchangeService, UserService);
                    
                    // Counts replayed items only, and marks the one that reaches the saved total.
                    if (m_objOffice365Engine.m_isItemDeSerialised)
                    {
                        blnLastReplayed = Interlocked.Increment(ref m_noOfExpoertedSerItem) == m_noOfSerItem;
                    }
                }
                if (status)
                {
                    RaiseOnExportSuccess(objItem);
                }
                else
                { 
                    RaiseOnExportFailure(objItem);
                }
                // Completion for a replay is raised once the count of exported items reaches the
                // saved total.
                if (blnLastReplayed)
                {
                    RaiseExportCompleted();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, ex);
            }
            finally
            {
                // The decrement and Set release the place this item took in AddItem. GC.Collect
                // forces a full collection after every item.
                Interlocked.Decrement(ref m_intThreadCount);
                m_objResetEvent.Set();
                // IsProcessing is cleared on the copy this item was queued with, which may no
                // longer be the object stored in the array.
                objThreadParams.IsProcessing = false;
                GC.Collect();
            }
        }

        /// <summary>
        /// Reports whether a public host name resolves through DNS; any failure, including no
        /// network, gives false. It tests name resolution only, not whether the Exchange or Graph
        /// servers can be reached.
        /// </summary>
        private bool InternetConnection()
        {
            try
            {
                System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up a path in the folder cache exactly, then again with every double backslash
        /// collapsed to one. For example, "\Mbx\\Inbox" misses, becomes "\Mbx\Inbox" and hits. A
        /// null path makes ContainsKey throw, which is logged, and null is returned; callers treat
        /// null as a missing folder.
        /// </summary>
        internal FolderId GetFolderID(string p_folderPath)
        {
            string strMethodName = "GetFolderID";
            FolderId objFolderID = null;
            try
            {
                if (m_objFolderColl.ContainsKey(p_folderPath)) objFolderID = m_objFolderColl[p_folderPath];
                if (objFolderID == null)
                {
                    //Quick Fix Work
                    string strDuplicatePath = p_folderPath;
                    strDuplicatePath = strDuplicatePath.Replace(@"\\", @"\");
                    if (m_objFolderColl.ContainsKey(strDuplicatePath)) objFolderID = m_objFolderColl[strDuplicatePath];
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, strMethodName, ex);
            }

            return objFolderID;
        }

        #endregion

        #region IWriter Methods

        public bool DiskFullContinue
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public Guid GetWriterID()
        {
            return m_writerGUID;
        }
        #endregion

        #region Events

        public void RaiseOnExportDriveFull()
        {
        }

        /// <summary>
        /// The failure, completion and success raisers each invoke their event only when a handler
        /// is attached, on the thread that calls them, which is a pool thread in threaded mode.
        /// </summary>
        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (OnExportFailure != null) OnExportFailure(p_Info);
        }

        public void RaiseExportCompleted()
        {
            if (OnExportCompleted != null) OnExportCompleted();
        }

        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (OnExportSuccess != null) OnExportSuccess(p_Info);
        }

        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
        }

        #endregion


        /// <summary>
        /// Clears the folder cache, so later items fail to resolve their folders until AddFolder
        /// runs again.
        /// </summary>
        public void Release()
        {
            if (m_objFolderColl != null) m_objFolderColl.Clear();
        }

        public void AppendChunk(TORTEZA.SysMessagingItems.Folder objFolder, TORTEZA.SysMessagingItems.DocumentChunk objDocumentChunk)
        {

        }

        public bool Deseriallize(string p_DeserializePath)
        {
            throw new NotImplementedException();
        }

        public DataTable GetMigratedIDCollection(string p_dataFilePath)
        {
            throw new NotImplementedException();
        }
    }
}
