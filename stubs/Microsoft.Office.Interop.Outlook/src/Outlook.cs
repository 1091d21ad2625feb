// Stand-in for Microsoft.Office.Interop.Outlook (the Outlook automation library). Outlook is not
// on this machine: the application opens the stores it is given but they hold no folders or
// items, so searches finish with no results and an entry id never resolves. Only the members
// that the search UI (039) calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        private readonly NameSpace m_objNamespace = new NameSpace();

        /// <summary>
        /// No Outlook build is installed.
        /// </summary>
        public string Version
        {
            get { return "0.0.0.0"; }
        }

        public NameSpace GetNamespace(string Type)
        {
            return m_objNamespace;
        }

        /// <summary>
        /// Starts a search over Scope; the stores hold no items, so its results are empty.
        /// </summary>
        public Search AdvancedSearch(string Scope, object Filter, object SearchSubFolders, object Tag)
        {
            Search l_objSearch = new Search();
            l_objSearch.Tag = Convert.ToString(Tag);
            return l_objSearch;
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class NameSpace
    {
        private readonly List<Store> m_lstStores = new List<Store>();

        public NameSpace Session
        {
            get { return this; }
        }

        public IEnumerable Stores
        {
            get { return m_lstStores; }
        }

        /// <summary>
        /// Opens a PST file as a store, once per path.
        /// </summary>
        public void AddStore(object Store)
        {
            string l_strPath = Convert.ToString(Store);
            if (!m_lstStores.Exists(s => string.Equals(s.FilePath, l_strPath, StringComparison.OrdinalIgnoreCase)))
                m_lstStores.Add(new Store(l_strPath));
        }

        /// <summary>
        /// No item is in any store, so every entry id is not found, as Outlook reports it.
        /// </summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            throw new COMException("The item could not be found.", unchecked((int)0x8004010F));
        }

        /// <summary>
        /// There is no folder picker without Outlook: as when the user cancels, null.
        /// </summary>
        public MAPIFolder PickFolder()
        {
            return null;
        }
    }

    public class Search
    {
        private readonly Results m_objResults = new Results();

        public string Tag { get; set; }

        public Results Results
        {
            get { return m_objResults; }
        }

        public void Stop()
        {
        }
    }

    /// <summary>
    /// Items found by a search, numbered from 1.
    /// </summary>
    public class Results
    {
        private readonly List<object> m_lstItems = new List<object>();

        public int Count
        {
            get { return m_lstItems.Count; }
        }

        public object this[object Index]
        {
            get { return m_lstItems[Convert.ToInt32(Index) - 1]; }
        }
    }

    public class Store
    {
        private readonly MAPIFolder m_objRootFolder;

        public Store(string p_strFilePath)
        {
            FilePath = p_strFilePath;
            StoreID = Guid.NewGuid().ToString("N");
            m_objRootFolder = new Folder(StoreID, System.IO.Path.GetFileNameWithoutExtension(p_strFilePath));
        }

        public string FilePath { get; private set; }

        public string StoreID { get; private set; }

        public MAPIFolder GetRootFolder()
        {
            return m_objRootFolder;
        }
    }

    public class MAPIFolder
    {
        private readonly List<MAPIFolder> m_lstFolders = new List<MAPIFolder>();

        public MAPIFolder(string p_strStoreID, string p_strName)
        {
            StoreID = p_strStoreID;
            EntryID = Guid.NewGuid().ToString("N");
            FolderPath = "\\\\" + p_strName;
            FullFolderPath = FolderPath;
        }

        public string StoreID { get; private set; }

        public string EntryID { get; private set; }

        public string FolderPath { get; private set; }

        public string FullFolderPath { get; private set; }

        public ICollection Folders
        {
            get { return m_lstFolders; }
        }

        /// <summary>
        /// The rows of the folder's items that match Filter; the folder holds none.
        /// </summary>
        public Table GetTable(object Filter, object TableContents)
        {
            return new Table();
        }
    }

    public class Folder : MAPIFolder
    {
        public Folder(string p_strStoreID, string p_strName) : base(p_strStoreID, p_strName)
        {
        }
    }

    public class Table
    {
        public bool EndOfTable
        {
            get { return true; }
        }

        public Row GetNextRow()
        {
            return null;
        }
    }

    public class Row
    {
        private readonly object[] m_values = new object[0];

        public object this[object Index]
        {
            get { return m_values[Convert.ToInt32(Index) - 1]; }
        }
    }

    public enum OlTableContents
    {
        olUserItems = 0,
        olHiddenItems = 1
    }

    public enum OlImportance
    {
        olImportanceLow = 0,
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }

    /// <summary>
    /// Attachments of an item, numbered from 1 or named by file name.
    /// </summary>
    public class Attachments
    {
        private readonly List<Attachment> m_lstAttachments = new List<Attachment>();

        public int Count
        {
            get { return m_lstAttachments.Count; }
        }

        public Attachment this[object Index]
        {
            get
            {
                int l_index;
                if (int.TryParse(Convert.ToString(Index), out l_index))
                    return m_lstAttachments[l_index - 1];
                return m_lstAttachments.Find(a => a.FileName == Convert.ToString(Index));
            }
        }
    }

    public class Attachment
    {
        public string FileName { get; set; }

        public int Size { get; set; }

        public void SaveAsFile(string Path)
        {
            System.IO.File.WriteAllBytes(Path, new byte[0]);
        }
    }

    /// <summary>
    /// Base of the item kinds below: every item has attachments.
    /// </summary>
    public class OutlookItem
    {
        private readonly Attachments m_objAttachments = new Attachments();

        public Attachments Attachments
        {
            get { return m_objAttachments; }
        }
    }

    public class MailItem : OutlookItem
    {
        public string Subject { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string Body { get; set; }
        public string SenderEmailAddress { get; set; }
        public string SenderName { get; set; }
        public DateTime SentOn { get; set; }
        public string EntryID { get; set; }
        public object Parent { get; set; }
        public OlImportance Importance { get; set; }
    }

    public class MeetingItem : OutlookItem
    {
    }

    public class AppointmentItem : OutlookItem
    {
    }

    public class ContactItem : OutlookItem
    {
    }

    public class TaskItem : OutlookItem
    {
    }

    public class JournalItem : OutlookItem
    {
    }

    public class NoteItem : OutlookItem
    {
    }
}
