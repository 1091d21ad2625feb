/*
 * Reads a binary PFC mail store and hands its mailbox, folders and mails to a host through
 * IReader2 events, and can also write each mail as an EML file. A constructor checks the host key.
 * Scan then opens the file, checks its signature, loads the index table of node offsets, and has
 * readFolders sort the nodes into folder and mail maps; after that it raises the mailbox event and
 * one folder event per folder, each with its built path. Later GetFolderItems or GetMail calls
 * reuse the stream Scan left open: each mail block splits into a first node, parsed by
 * readFirstNodeRSBlock into a DataTable row, and sub-nodes, parsed by readSubNodeBlock into that
 * same row, before SysMapEmailProperties and ProcessAttachments turn the row into a Mail. Scan
 * must run before any item call; m_HtmlString and attlistBytes carry per-mail state between the
 * steps, and m_blStProcess, set by StopProcess, makes the read loops end early.
 */
#region Using directives

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;
using TORTEZA.SysReader2Helper;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using System.Data;
using log4net;
using log4net.Config;
using System.IO.Compression;
using System.Text;
using System.Linq;
using TORTEZA.MessagingHelper;

#endregion

namespace PrinoVex.Recovery.PfcFileReader
{
    /// <summary>
    /// Each instance serves one source file. The keys it builds, which are positions in
    /// m_indexTblOffsetList, become the folder and mail ids it hands out, and GetMail and
    /// ProcessFolderItems turn those ids back into file offsets.
    /// </summary>
    internal class PFCReader : IReader2
    {
        /// <summary>
        /// Raised by raiseFolderCompletionEvent after each GetFolderItems call, carrying the
        /// folder's id and the number of mails counted as handled for it.
        /// </summary>
        public event FolderItemsCompletion eFolderItemsCompletion;
        public event AttachmentFound eGetAttachment;
        /// <summary>
        /// Raised by raiseFolderFoundEvent once for each folder that generateFolderPath reaches
        /// during Scan.
        /// </summary>
        public event FolderFound eGetFolder;
        /// <summary>
        /// Raised by raiseEmailFoundEvent for each mail that GetFolderItems reads and that passes
        /// any email filter, after the EML file has been written when one is requested.
        /// </summary>
        public event MailFound eGetMail;
        /// <summary>
        /// Raised once near the end of Scan by raiseMailboxFoundEvent, before any folder event.
        /// </summary>
        public event MailboxFound eGetMailbox;
        public event UpdatePercentage eGetPercentage;
        public event CalendarFound eventCalendarFound;
        public event ContactFound eventContactFound;
        public event DistributionListFound eventDistListFound;
        public event JournalFound eventJournalFound;
        public event NoteFound eventNoteFound;
        public event TaskFound eventTaskFound;

        /// <summary>
        /// Set to a new GUID by the three-argument constructor; its string form becomes
        /// m_strReaderID, the prefix of every id and EML file name.
        /// </summary>
        internal Guid m_Guid;
        /// <summary>
        /// Directory where createEml writes EML files and which raiseEmailFoundEvent lists; the
        /// three-argument constructor fills it from the temp storage argument.
        /// </summary>
        internal string m_FolderPath;
        /// <summary>
        /// Path of the file Scan opens. The one-argument constructor leaves it null, so it must be
        /// set through m_strSrcFilePath before Scan; otherwise the FileStream constructor throws
        /// and Scan returns false.
        /// </summary>
        internal string m_SrcFilePath;
        private int callCnt;

        /// <summary>
        /// These three properties read and write the fields directly with no checks; changing the
        /// source path only has an effect before Scan opens the file.
        /// </summary>
        public Guid m_ReaderGuid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }
        public string m_strDestFolderPath
        {
            get { return m_FolderPath; }
            set { m_FolderPath = value; }
        }
        public string m_strSrcFilePath
        {
            get { return m_SrcFilePath; }
            set { m_SrcFilePath = value; }
        }

        #region "*** Constructor(s) ***"
        /// <summary>
        /// Method to create an instance of the Reader class; with the key provided; This 
        /// key is provided to the driver/ wrapper instance.
        /// </summary>
        /// <remarks>The driver/ wrapper needs to give its permission to do operations on the PFT</remarks>
        /// <param name="p_strkey">The driver / wrapper instance unique identifier </param>
        public PFCReader(String p_strkey)
        {
            // Both constructors give every field the same starting values before the key check, so
            // the collections exist before any later method runs; a key that fails the check
            // throws, and no reader object is returned.
            callCnt = 0;
            m_strTempFolderPath = null;
            blIscreateEml = false;
            m_objFS = null;
            m_objBReader = null;
            m_FileLength = 0;
            m_indexTblOffsetList = new List<Int64>();
            m_HtmlString = new List<string>();
            m_pfcFolders = new Hashtable();
            m_DicFolder = new Dictionary<long, ItemNode>();
            m_DictMail = new Dictionary<long, ItemNode>();
            m_DictMapFolderIdToMail = new Dictionary<long, List<ItemNode>>();
            attlistBytes = new List<Byte[]>();
            m_lstRaisedFolders = new List<long>();
            m_StrFileName = null;
            m_strReaderID = null;
            m_strMailBoxID = null;
            m_strMailBoxName = null;
            MailBoxnamecnt = 0;
            // A null or empty key throws ArgumentNullException; any other key that is not exactly
            // equal to the fixed string below, by ordinal, case-sensitive comparison, throws a
            // plain Exception.
            if (string.IsNullOrEmpty(p_strkey)) { throw new ArgumentNullException(p_strkey); }
            if (!("{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}".Equals(p_strkey)))
            {
                throw new Exception();
            }
            // Loads the log4net settings from the application's configuration file; the static
            // m_ObjLog logger writes through them for every error this class records.
            XmlConfigurator.Configure();
        }
        /// <summary>
        /// Method to create an instance of the Reader class; with the key provided, path to the database file and 
        /// path to the tempstorage; This  key is provided to the driver/ wrapper instance.
        /// </summary>
        /// <remarks>The driver/ wrapper needs to give its permission to do operations on the PFT</remarks>
        /// <param name="p_strkey">The driver / wrapper instance unique identifier </param>
        /// <param name="p_strFilePath">Exchange Database file(Path) </param>
        /// <param name="p_tempStoragePath">To store intermediate data fro conversion (ex: eml)</param>
        public PFCReader(String p_strkey, string p_strFilePath, string p_tempStoragePath)
        {
            // Same starting state and key check as the one-argument constructor, followed by the
            // reader id and the two paths.
            callCnt = 0;
            m_strTempFolderPath = null;
            blIscreateEml = false;
            m_objFS = null;
            m_objBReader = null;
            m_FileLength = 0;
            m_indexTblOffsetList = new List<Int64>();
            m_HtmlString = new List<string>();
            m_pfcFolders = new Hashtable();
            m_DicFolder = new Dictionary<long, ItemNode>();
            m_DictMail = new Dictionary<long, ItemNode>();
            m_DictMapFolderIdToMail = new Dictionary<long, List<ItemNode>>();
            attlistBytes = new List<Byte[]>();
            m_lstRaisedFolders = new List<long>();
            m_StrFileName = null;
            m_strReaderID = null;
            m_strMailBoxID = null;
            m_strMailBoxName = null;
            MailBoxnamecnt = 0;
            if (string.IsNullOrEmpty(p_strkey)) { throw new ArgumentNullException(p_strkey); }
            if (!("{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}".Equals(p_strkey))) { throw new Exception(); }
            XmlConfigurator.Configure();
            m_ReaderGuid = Guid.NewGuid();
            m_strDestFolderPath = p_tempStoragePath;
            // The chained assignment gives the temp folder path, the source path and the reader id
            // the same GUID string. The next line then replaces the source path, so only
            // m_strTempFolderPath and m_strReaderID keep the GUID.
            m_strTempFolderPath = m_strSrcFilePath = m_strReaderID = Convert.ToString(m_ReaderGuid);                       // created unique id for the file, now onwards it'll be used as src_uniqQID_convertedEml
            m_strSrcFilePath = p_strFilePath;
        }
        #endregion

        /// <summary>
        /// Method to scan the database file and find the various system messaging 
        /// items/ property object contained in the file.
        /// </summary>
        /// <returns>Returns true if the scan operation successful.</returns>
        public bool Scan(ScanParams p_objParam)
        {
            // Returns true once the signature matches and the later steps have run, even if some
            // of those steps logged errors inside their own catches. Returns false on a wrong
            // signature or on any exception, which is logged. The stream and reader stay open for
            // the later item calls.
            Int64 lngMailBoxOffset = 0;                                                             // To hold MailBox Offset
            Int64 lngFolderOffset = 0;                                                              // To hold folder Offset
            Int64 lngMsgOffset = 0;                                                                 // To hold message Offset
            Int64 lngIndexEntryPosn = 0;                                                            // To hold each index node entry
            Int64 lngIndexEntry = 0;                                                                // To hold each Index Table node entry
            // The first eight bytes of the file, read as a little-endian Int64, must equal this
            // value; no other file format gets past this check.
            Int64 lngMagicValue = 0x3030314D564C4F41;                                               // To hold a magic value to check the PFC file              
            // Compared with the Int32 read at the mailbox offset. When it differs, no folders or
            // mails are loaded, but the rest of Scan still runs.
            Int64 lngMsgStartMagicValue = 0x15352;                                                  // To hold a magic value to check the start of PFC file msg 
            bool blnRetVal = false;                                                                 // Return the status
            try
            {
                // FileShare.Read lets other readers open the file while this stream holds it, and
                // refuses writers.
                m_objFS = new FileStream(m_strSrcFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                m_objBReader = new BinaryReader(m_objFS);
                m_FileLength = m_objFS.Length;
                long ReadMagicCode = m_objBReader.ReadInt64();                      // File signature
                if (ReadMagicCode == lngMagicValue)                                 // PFC file Signature is "AOLVM100"
                {
                    // The mailbox offset is a 32-bit value at byte 16; bytes 8 to 15 are never
                    // read.
                    m_objBReader.BaseStream.Seek(16, SeekOrigin.Begin);
                    lngMailBoxOffset = m_objBReader.ReadInt32();                    //  From the 16th position we will get MailBox Start Offset
                    m_objBReader.BaseStream.Seek(lngMailBoxOffset, SeekOrigin.Begin);
                    long ReadMsgStartMagicCode = m_objBReader.ReadInt32();          //  Read Message Start Magic Code For Validation
                    if (ReadMsgStartMagicCode == lngMsgStartMagicValue)
                    {
                        // The length counts bytes from PosI, so it covers the message offset, the
                        // folder offset and every index entry after them.
                        lngIndexEntryPosn = m_objBReader.ReadInt32();               //  Index Table Node Entries Length
                        long PosI = m_objBReader.BaseStream.Position;
                        lngMsgOffset = m_objBReader.ReadInt32();                    //  Message Offset
                        lngFolderOffset = m_objBReader.ReadInt32();                 //  Folder Offset
                        // The folder offset takes position 0, so entries from the loop start at
                        // position 1. readFolders starts its loop there too, and these positions
                        // become the keys of m_DicFolder and m_DictMail.
                        m_indexTblOffsetList.Add(lngFolderOffset);
                        lngIndexEntry = m_objBReader.ReadInt32();                   // This read the Node Entries
                        // Each pass stores the value read before and then reads the next, and the
                        // loop ends only when the position lands exactly on the end of the region.
                        // With a length of 16 the list holds the folder offset and the first
                        // entry. A length below 12, or one that is not a multiple of four, never
                        // matches, so reading runs on until the end of the file throws and Scan
                        // returns false.
                        while (m_objBReader.BaseStream.Position != PosI + lngIndexEntryPosn)
                        {
                            if (m_blStProcess)
                            {
                                break;
                            }
                            m_indexTblOffsetList.Add(lngIndexEntry);
                            lngIndexEntry = m_objBReader.ReadInt32();               // This read the Node Entries
                        }
                        readFolders(m_objBReader, m_indexTblOffsetList);            // Gets the folder details
                    }
                    // These three run even when the start check above failed, and their order
                    // matters. Mails are grouped before any folder request, and
                    // raiseMailboxFoundEvent sets the mailbox id that generateFolderPath gives to
                    // root folders as their parent and builds into every FolderID.
                    mapMailItemToFolder();
                    raiseMailboxFoundEvent();
                    generateFolderPath();
                    blnRetVal = true;
                }
                else
                    blnRetVal = false;
            }
            catch (Exception ex)
            {
                blnRetVal = false;
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return blnRetVal;
        }
        /// <summary>
        /// Groups mail nodes by their Parent value into m_DictMapFolderIdToMail, which
        /// ProcessFolderItems looks up by folder id. For example, mail keys 5 and 7 with Parent 3
        /// become the list [node 5, node 7] under key 3. A stop request leaves the grouping
        /// partial.
        /// </summary>
        private void mapMailItemToFolder()
        {
            ItemNode ObjItemNode;
            List<ItemNode> lstChild = null;
            try
            {
                foreach (KeyValuePair<long, ItemNode> kvp in m_DictMail)
                {
                    long iItemId = kvp.Key;
                    ObjItemNode = kvp.Value;
                    if (m_blStProcess)
                    {
                        break;
                    }
                    if (m_DictMapFolderIdToMail.TryGetValue(ObjItemNode.Parent, out lstChild))
                    {
                        lstChild.Add(ObjItemNode);
                    }
                    else
                    {
                        lstChild = new List<ItemNode>();
                        lstChild.Add(ObjItemNode);
                        m_DictMapFolderIdToMail.Add(ObjItemNode.Parent, lstChild);
                    }
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Builds the single mailbox record from m_StrFileName, the name of the first node
        /// readFolders read. If no node was read, m_StrFileName is null, GetHashCode throws, and
        /// the catch logs it without raising the event.
        /// </summary>
        private void raiseMailboxFoundEvent()
        {
            try
            {
                // The id is the string hash of that name. Some runtimes randomize string hashes
                // per process, so this value is not promised to stay the same from one run to the
                // next.
                m_strMailBoxID = Convert.ToString(m_StrFileName.GetHashCode());                         //Maialbox id
                int intLastIndex = -1;
                // The mailbox name is the text after the last backslash, so a first-node name
                // replaced by a source path such as C:\mail\box.pfc gives box.pfc. With no
                // backslash, m_strMailBoxName stays null.
                if ((intLastIndex = m_StrFileName.LastIndexOf("\\")) != -1)
                    m_strMailBoxName = m_StrFileName.Substring(intLastIndex + 1);
                MailboxID objMailboxid = new MailboxID(m_strReaderID, m_strMailBoxID);                  // Creating mail box id with id and reader id
                Mailbox objMailbox = new Mailbox(objMailboxid, m_strMailBoxName);                       //Creating mail box with its info
                eGetMailbox?.Invoke(objMailbox);                                                          // Raise the Mail-box Found Event
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Raises a folder event for each folder in m_DicFolder not raised yet. A root folder
        /// (Parent 0) gets its own name as its path and the mailbox id as its parent. Every other
        /// folder goes through raiseChildFolderFoundEvent, which can also raise descendants along
        /// the Child chain; m_lstRaisedFolders keeps those from being raised again when this loop
        /// reaches them.
        /// </summary>
        private void generateFolderPath()
        {
            ItemNode ObjItemNode;
            string p_prntFldrId = null;
            try
            {
                foreach (KeyValuePair<long, ItemNode> kvp in m_DicFolder)
                {
                    long iItemId = kvp.Key;
                    ObjItemNode = kvp.Value;
                    if (m_blStProcess)
                    {
                        break;
                    }
                    if (!m_lstRaisedFolders.Contains(iItemId))
                    {
                        if (ObjItemNode.Parent == 0)
                        {
                            p_prntFldrId = m_strMailBoxID;
                            ObjItemNode.FolderPath = ObjItemNode.FolderName;
                            raiseFolderFoundEvent(ObjItemNode, iItemId, p_prntFldrId);
                        }
                        else
                        {
                            raiseChildFolderFoundEvent(iItemId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Raises the folder with key p_ItemId after building its path from its ancestors, then
        /// recurses into its Child value. A child that was raised before reaches
        /// raiseFolderFoundEvent again; there m_pfcFolders.Add throws on the duplicate key, so no
        /// second event is sent.
        /// </summary>
        private void raiseChildFolderFoundEvent(long p_ItemId)
        {
            ItemNode ObjItemNode;
            string p_prntFldrId = null;
            try
            {
                if (m_DicFolder.ContainsKey(p_ItemId))
                    m_DicFolder.TryGetValue(p_ItemId, out ObjItemNode);
                else
                    return;

                // Only a node whose Parent was above zero in readFolders has a ParentFolderId;
                // otherwise the mailbox id stands in as the parent id.
                if (ObjItemNode.ParentFolderId == null)
                    p_prntFldrId = m_strMailBoxID;
                else
                    p_prntFldrId = ObjItemNode.ParentFolderId.m_strFolderID;

                // Example: a folder Sent whose parent is Mail, whose parent is Root, gets the path
                // Root\Mail\Sent. When the root's name was replaced by the source file path, that
                // full path forms the start.
                string fldrPath = getFolderPath(ObjItemNode.Parent);
                ObjItemNode.FolderPath = fldrPath + "\\" + ObjItemNode.FolderName;
                raiseFolderFoundEvent(ObjItemNode, p_ItemId, p_prntFldrId);

                // Only the Child link is followed, never Next, so siblings are raised when the
                // outer loop in generateFolderPath comes to them.
                if (ObjItemNode.Child > 0)
                {
                    raiseChildFolderFoundEvent(ObjItemNode.Child);
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Walks up from the given folder through Parent links, putting each ancestor name in front
        /// with a backslash, and stops at the first key missing from m_DicFolder. With keys 1
        /// (Parent 0) and 2 (Parent 1), a call with 2 returns name1\name2, because 0 is never a
        /// folder key. If the starting key is missing, objNode is null, the catch logs the
        /// exception and null is returned, so the caller's path begins with a bare backslash.
        /// </summary>
        private string getFolderPath(int f_PatenrFolderId)
        {
            string folderPath = null;
            try
            {
                ItemNode objNode;
                m_DicFolder.TryGetValue(f_PatenrFolderId, out objNode);
                folderPath = objNode.FolderName;
                // The walk is capped at the number of folders, so a Parent cycle in the file ends
                // it instead of looping forever.
                for (int i = 0; i < m_DicFolder.Count && m_DicFolder.TryGetValue(objNode.Parent, out objNode); i++)
                    folderPath = objNode.FolderName + "\\" + folderPath;
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return folderPath;
        }
        /// <summary>
        /// Marks the key as raised first, then builds the Folder and stores it under its key string
        /// in m_pfcFolders, which getFolderObject later reads for completion events and for
        /// GetMail's folder path. If the key is already stored, Add throws and no event is sent,
        /// although the key is added to m_lstRaisedFolders again.
        /// </summary>
        private void raiseFolderFoundEvent(ItemNode f_tempNode, long f_itemKey, string p_prntFolderId)
        {
            Folder objFolder = null;
            try
            {
                m_lstRaisedFolders.Add(f_itemKey);
                string strfolderId = Convert.ToString(f_itemKey);                   // Get folder id in the string format
                objFolder = new Folder(                                             // Create folder object with folder Id and mailbox name
                    new FolderID(m_strReaderID, m_strMailBoxID, strfolderId),
                    m_strMailBoxName,
                    p_prntFolderId,
                    f_tempNode.FolderName);
                objFolder.m_folderPath = f_tempNode.FolderPath;
                objFolder.m_FolderType = FolderType.IPF_NOTE;                       // A mail folder, as the export reads it
                m_pfcFolders.Add(strfolderId, objFolder);
                if (eGetFolder != null)                                             // Raise Folder Event
                    eGetFolder(objFolder);
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Method to read all folder data from .PFC file as PfcFldrData object
        /// </summary>
        private void readFolders(BinaryReader p_BnryRdr, List<Int64> p_indexTblOffsetList)
        {
            // For each index entry from position 1, seeks to its offset and reads a node header if
            // the four bytes there match the node magic; other entries are skipped. Each node is
            // keyed by its position in p_indexTblOffsetList and goes to m_DicFolder when Icon_Id
            // is zero, or to m_DictMail otherwise. An exception ends the reading of all remaining
            // nodes, because the catch sits outside the loop.
            int iMagicNumber = 0;
            int lngMsgCnt = 0;
            ItemNode tempNode = default(ItemNode);
            StringBuilder sb = null;
            int byt = 0;
            try
            {
                for (int iloop = 1; iloop < p_indexTblOffsetList.Count; iloop++)
                {
                    Int64 OneIndex = p_indexTblOffsetList[iloop];
                    if (m_blStProcess)
                    {
                        break;
                    }
                    p_BnryRdr.BaseStream.Seek(OneIndex, SeekOrigin.Begin);
                    iMagicNumber = p_BnryRdr.ReadInt32();
                    if (0x5352 == iMagicNumber)
                    {
                        tempNode = new ItemNode();
                        sb = new StringBuilder();
                        // The count is read only to move past its four bytes; nothing uses it.
                        lngMsgCnt = p_BnryRdr.ReadInt32();
                        tempNode.MailItemType = p_BnryRdr.ReadInt16();
                        tempNode.ItemType = p_BnryRdr.ReadInt16();
                        tempNode.FolderStatus = p_BnryRdr.ReadInt16();
                        tempNode.Icon_Id = p_BnryRdr.ReadInt32();
                        tempNode.MagicPattern = p_BnryRdr.ReadInt32();
                        tempNode.MailStatus = p_BnryRdr.ReadInt32();
                        // The name is read up to a zero byte, one byte per character, with each
                        // byte taken as a code point, so 0xE9 becomes é and a multi-byte UTF-8
                        // sequence becomes several characters.
                        byt = p_BnryRdr.ReadByte();
                        while (byt != 0)
                        {
                            if (m_blStProcess)
                            {
                                break;
                            }
                            sb.Append(char.ConvertFromUtf32(byt));
                            byt = p_BnryRdr.ReadByte();
                        }
                        tempNode.FolderName = sb.ToString();
                        // The link fields sit a fixed 114 bytes from the node start whatever the
                        // name's length, so this seek keeps them aligned even after a long name.
                        p_BnryRdr.BaseStream.Position = OneIndex + 114;
                        // Only the first node read while m_DicFolder is still empty, and whose
                        // name has no backslash, takes the source file path as its name;
                        // MailBoxnamecnt stops this from happening again. The test does not look
                        // at Icon_Id.
                        if (!tempNode.FolderName.Contains("\\") && MailBoxnamecnt <= 0 && m_DicFolder.Count==0)
                        {
                            tempNode.FolderName = m_strSrcFilePath;
                            MailBoxnamecnt++;
                        }
                        // m_StrFileName comes from the first node read, after any replacement
                        // above, and later gives the mailbox its name and id.
                        if (string.IsNullOrEmpty(m_StrFileName))
                            m_StrFileName = tempNode.FolderName;                                // first folder gets mail box name

                        // For a mail node, Data is a position in m_indexTblOffsetList that locates
                        // the mail's data block and also becomes the mail id. Parent and Child
                        // hold keys of other nodes.
                        tempNode.Data = p_BnryRdr.ReadInt32();                              //Blank
                        tempNode.Next = p_BnryRdr.ReadInt32();
                        tempNode.Previous = p_BnryRdr.ReadInt32();
                        tempNode.Parent = p_BnryRdr.ReadInt32();
                        tempNode.Child = p_BnryRdr.ReadInt32();
                        // Parent 0 marks a root, so only a node with a positive Parent gets a
                        // ParentFolderId.
                        if (tempNode.Parent > 0)
                            tempNode.ParentFolderId = new FolderID(m_strReaderID, m_strMailBoxID, Convert.ToString(tempNode.Parent));     //assigned parent folder id to folder Id
                        if (tempNode.Icon_Id == 0)
                            m_DicFolder.Add(iloop, tempNode);                               // Assume icon ID is the folder
                        else
                            m_DictMail.Add(iloop, tempNode);                                // Assume all emails have icon ID
                        if (p_BnryRdr.BaseStream.Position == m_FileLength)              // Normally data block followed by subnode, so after subnode the stream position should <= file length
                        {
                            if (iloop == p_indexTblOffsetList.Count)
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }

        }
        /// <summary>
        /// Reads every mail of one folder with no filter and returns the count handled. This
        /// overload never sets blIscreateEml, so whether EML files are written depends on what
        /// earlier calls left there.
        /// </summary>
        public UInt32 GetFolderItems(FolderID p_objFolderIds)
        {
            uint itemSuccessCount = 0;
            try
            {
                ProcessFolderItems(p_objFolderIds, out itemSuccessCount);
                // The folder is looked up only after its mails are read. An id missing from
                // m_pfcFolders gives null, the completion call then throws inside its own catch
                // and sends no event, and the count is still returned.
                Folder objFolder = getFolderObject(p_objFolderIds);
                raiseFolderCompletionEvent(objFolder, itemSuccessCount);
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return itemSuccessCount;
        }
        /// <summary>
        /// Same flow as the overload above, with a request that can filter mails and ask for EML
        /// output.
        /// </summary>
        public UInt32 GetFolderItems(GetParams p_objGetParams, FolderID p_objFolderIds)
        {
            uint itemSuccessCount = 0;
            try
            {
                ProcessFolderItems(p_objGetParams, p_objFolderIds, out itemSuccessCount);
                Folder objFolder = getFolderObject(p_objFolderIds);
                raiseFolderCompletionEvent(objFolder, itemSuccessCount);
                // Clearing the stop flag here, and also at the start of ProcessFolderItems, keeps
                // a StopProcess call from reaching past the run in progress.
                m_blStProcess = false;
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return itemSuccessCount;
        }
        /// <summary>
        /// A Hashtable indexer returns null for a missing key, so an unknown folder id gives null
        /// rather than an exception. A null FolderID, or a null id string, throws and is logged,
        /// and null is returned.
        /// </summary>
        private Folder getFolderObject(FolderID p_objFolderIds)
        {
            Folder objFolder = null;
            try
            {
                objFolder = (Folder)m_pfcFolders[p_objFolderIds.m_strFolderID];
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return objFolder;
        }
        /// <summary>
        /// A null folder makes the property read throw, and the catch logs it. The event goes out
        /// only when the folder has an id and there is a subscriber.
        /// </summary>
        private void raiseFolderCompletionEvent(Folder p_objFolder, uint f_SuccessCnt)
        {
            try
            {
                if (p_objFolder.m_objFolderID != null && eFolderItemsCompletion != null)
                {
                    ClsFolderCompletion objCompletion = new ClsFolderCompletion();
                    objCompletion.m_objFolderID = p_objFolder.m_objFolderID;
                    objCompletion.m_uiFolderItemsCnt = f_SuccessCnt;
                    eFolderItemsCompletion(objCompletion);
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Method to read email data from .PFC file as PfcMailData object
        /// </summary>
        private void ProcessFolderItems(GetParams p_objGetParams, FolderID p_objFolderIds, out uint p_itemSuccessCount)
        {
            // Turns the folder id back into a Parent key, then for each mail node of that folder
            // seeks to the block its Data position points at and parses it. The running count also
            // numbers the EML file names. An exception in any mail ends the loop for the rest of
            // the folder, since the only catch is outside it.
            m_blStProcess = false;
            p_itemSuccessCount = 0;
            byte[] BlockBuffer = null;
            MemoryStream MemStream = null;
            BinaryReader BufferBnryRdr = null;
            DataTable f_dtTable = null;
            List<ItemNode> lstChild = null;
            List<string> AttachName = new List<string>();
            List<string> EmebededAtt = new List<string>();
            try
            {
                // Nothing in this class sets this flag back to false, so once set it also applies
                // to later calls of the overload without GetParams.
                if (p_objGetParams.EnumMode == Mode.Emails)                                     // Request to export into eml
                    blIscreateEml = true;
                Int64 PFCFolderId = 0;
                // A folder id that is not a number parses as zero and so gets any mails whose
                // Parent is zero.
                Int64.TryParse(p_objFolderIds.m_strFolderID, out PFCFolderId);
                if (m_DictMapFolderIdToMail.TryGetValue(PFCFolderId, out lstChild))                 // PFCmailIds are the keys with innerKey as subIndex Id and innervalue as inner value              
                {
                    foreach (ItemNode OneIndex in lstChild)
                    {
                        f_dtTable = new DataTable();
                        // Data is a position in the index table; a value past its end throws
                        // ArgumentOutOfRangeException, which ends the loop.
                        Int64 TaggedPropertyDataBlock = m_indexTblOffsetList[OneIndex.Data];
                        if (m_blStProcess)
                        {
                            return;
                        }
                        m_objBReader.BaseStream.Position = TaggedPropertyDataBlock;
                        int m_MagicNo = m_objBReader.ReadInt32();
                        if (0x5352 == m_MagicNo)
                        {
                            int m_ItemSize = m_objBReader.ReadInt32();
                            // The size must be non-negative and fit between the current position
                            // and the end of the file, or no buffer is made and the mail is
                            // skipped. In a 10,000-byte file with the position at 9,000, a size of
                            // 1,200 is rejected.
                            bool blSizeInFile = m_ItemSize >= 0 && m_ItemSize <= m_FileLength - m_objBReader.BaseStream.Position;
                            BlockBuffer = blSizeInFile ? new Byte[m_ItemSize] : null;
                            if (blSizeInFile && getBuffer(m_objBReader.BaseStream.Position, m_ItemSize, ref BlockBuffer))
                            {
                                MemStream = new MemoryStream(BlockBuffer);
                                BufferBnryRdr = new BinaryReader(MemStream);
                                int first_FourByte = BufferBnryRdr.ReadInt32();
                                if (first_FourByte == 0x484C4F41)                                                               //1st Four char shows its the mail item
                                {
                                    // The first-node length counts from the start of the block,
                                    // including the signature and this field, so bytes [0,
                                    // blocklen) are the first node and the rest are sub-nodes. A
                                    // 1,000-byte block with blocklen 120 gives a 120-byte first
                                    // node and an 880-byte sub-node block from offset 120.
                                    int blocklen = BufferBnryRdr.ReadInt32();
                                    byte[] firstNodeByte = new Byte[blocklen];
                                    BufferBnryRdr.BaseStream.Position -= 8;                                                     // Resetting 8 bytes; "AOLH" (4 bytes)+mail.bufferlen (4 bytes)                  
                                    Array.Copy(BlockBuffer, firstNodeByte, blocklen);                                           //Fills up the 1st node byes
                                    // readFirstNodeRSBlock adds the table's row and
                                    // readSubNodeBlock writes into the last row, so this order is
                                    // required.
                                    readFirstNodeRSBlock(firstNodeByte, ref f_dtTable);
                                    int buflen = BlockBuffer.Length - blocklen;                                                  // Subnode beginning
                                    byte[] byteSubNodeBlock = new Byte[buflen];
                                    Array.Copy(BlockBuffer, blocklen, byteSubNodeBlock, 0, buflen);
                                    readSubNodeBlock(byteSubNodeBlock, ref f_dtTable, ref AttachName, ref EmebededAtt);         //Fills up the subnode
                                    // The success count so far goes in as the message number, so
                                    // EML names within a folder run 0, 1, 2 in order of handled
                                    // mails.
                                    if (ProcessMail(p_objGetParams, ref f_dtTable, OneIndex, p_itemSuccessCount, m_ItemSize, ref AttachName, ref EmebededAtt))
                                        p_itemSuccessCount++;

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            finally
            {
                if (null != MemStream)
                {
                    MemStream.Dispose();
                    MemStream = null;
                }
                if (null != BufferBnryRdr)
                    BufferBnryRdr = null;
            }
        }
        /// <summary>
        /// Same parsing as the overload above, with no filter and no stop check in this loop.
        /// Convert.ToInt32 throws on a non-numeric id; the catch logs it and the count stays zero.
        /// </summary>
        private void ProcessFolderItems(FolderID p_objFolderIds, out uint p_itemSuccessCount)
        {
            p_itemSuccessCount = 0;
            byte[] BlockBuffer = null;
            MemoryStream MemStream = null;
            BinaryReader BufferBnryRdr = null;
            DataTable f_dtTable = null;
            List<ItemNode> lstChild = null;
            List<string> AttachName = new List<string>();
            List<string> EmebededAtt = new List<string>();
            try
            {
                int PFCFolderId = Convert.ToInt32(p_objFolderIds.m_strFolderID);
                if (m_DictMapFolderIdToMail.TryGetValue(PFCFolderId, out lstChild))                 // PFCmailIds are the keys with innerKey as subIndex Id and innervalue as inner value              
                {
                    foreach (ItemNode OneIndex in lstChild)
                    {
                        f_dtTable = new DataTable();
                        Int64 TaggedPropertyDataBlock = m_indexTblOffsetList[OneIndex.Data];
                        m_objBReader.BaseStream.Position = TaggedPropertyDataBlock;
                        int m_MagicNo = m_objBReader.ReadInt32();
                        if (0x5352 == m_MagicNo)
                        {
                            int m_ItemSize = m_objBReader.ReadInt32();
                            bool blSizeInFile = m_ItemSize >= 0 && m_ItemSize <= m_FileLength - m_objBReader.BaseStream.Position;
                            BlockBuffer = blSizeInFile ? new Byte[m_ItemSize] : null;
                            if (blSizeInFile && getBuffer(m_objBReader.BaseStream.Position, m_ItemSize, ref BlockBuffer))
                            {
                                MemStream = new MemoryStream(BlockBuffer);
                                BufferBnryRdr = new BinaryReader(MemStream);
                                int first_FourByte = BufferBnryRdr.ReadInt32();
                                if (first_FourByte == 0x484C4F41)                                                               //1st Four char shows its the mail item
                                {
                                    int blocklen = BufferBnryRdr.ReadInt32();
                                    byte[] firstNodeByte = new Byte[blocklen];
                                    BufferBnryRdr.BaseStream.Position -= 8;                                                     // Resetting 8 bytes; "AOLH" (4 bytes)+mail.bufferlen (4 bytes)                  
                                    Array.Copy(BlockBuffer, firstNodeByte, blocklen);                                           //Fills up the 1st node byes
                                    readFirstNodeRSBlock(firstNodeByte, ref f_dtTable);
                                    int buflen = BlockBuffer.Length - blocklen;                                                  // Subnode beginning
                                    byte[] byteSubNodeBlock = new Byte[buflen];
                                    Array.Copy(BlockBuffer, blocklen, byteSubNodeBlock, 0, buflen);
                                    readSubNodeBlock(byteSubNodeBlock, ref f_dtTable, ref AttachName, ref EmebededAtt);         //Fills up the subnode
                                    if (ProcessMail(ref f_dtTable, OneIndex, p_itemSuccessCount, m_ItemSize, ref AttachName, ref EmebededAtt))
                                        p_itemSuccessCount++;

                                }
                            }
                        }
                        // Clearing after every mail keeps names gathered from a mail that failed
                        // to parse out of the next mail's attachments.
                        AttachName.Clear(); EmebededAtt.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            finally
            {
                if (null != MemStream)
                {
                    MemStream.Dispose();
                    MemStream = null;
                }
                if (null != BufferBnryRdr)
                    BufferBnryRdr = null;
            }
        }
        /// <summary>
        /// Builds a Mail from the table's last row, applies the email filter when one is set, and
        /// reports whether the mail counts as handled.
        /// </summary>
        private bool ProcessMail(GetParams p_getParam, ref DataTable f_dtTable, ItemNode p_node, uint p_msgCount, int p_ItemSize, ref List<string> p_attName, ref List<string> p_embeededAtt)
        {
            bool ret = false;
            bool blApplyFilter = false;
            SysReader2CommanMethods sysReader2CommanObj = null;
            try
            {
                Mail sysEmail = new Mail();
                SysMapEmailProperties(ref sysEmail, ref f_dtTable);                     // Write all email content in to the obj

                // A missing sent date shows as the default DateTime, which has year 1, so the
                // received date fills it. A received date in 2004 with SentOn at year 1 makes
                // SentOn that same 2004 value.
                if ((sysEmail.ReceivedDateTime.Year > 1950) && !(sysEmail.SentOn.Year >= 1950))
                    sysEmail.SentOn = sysEmail.ReceivedDateTime;

                ProcessAttachments(ref sysEmail, ref p_attName, ref p_embeededAtt);
                sysEmail.Size = p_ItemSize;

                #region "*** Checking the Email Filteration Property. ***"

                if ((null != p_getParam) && (null != p_getParam.ObjectFilter))
                {
                    try
                    {
                        // The filter applies only when bIsEmailFilter is set; with any other
                        // filter object the mail is raised as if there were no filter.
                        if (null != p_getParam && null != p_getParam.ObjectFilter && p_getParam.ObjectFilter.bIsEmailFilter)
                        {
                            sysReader2CommanObj = new SysReader2CommanMethods();
                            sysReader2CommanObj.applyFilter(ref blApplyFilter, p_getParam, sysEmail, MailItemType.IPM_NOTE);
                            if (p_getParam.EnumMode == Mode.Emails)                                 // Request to export into eml
                                blIscreateEml = true;
                            if (blApplyFilter == true)
                            {
                                try
                                {
                                    if (raiseEmailFoundEvent(sysEmail, p_node, p_msgCount))
                                        ret = true;
                                }
                                catch (Exception ex)
                                {
                                    m_ObjLog.Error(ex.Message);
                                    m_ObjLog.Error(ex.StackTrace);
                                }
                            }
                            // This returns the filter result rather than ret, so a mail that
                            // passes the filter counts as handled even when raising it failed.
                            return blApplyFilter;
                        }
                        else
                        {
                            if (raiseEmailFoundEvent(sysEmail, p_node, p_msgCount))
                                ret = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_ObjLog.Error(ex.Message);
                        m_ObjLog.Error(ex.StackTrace);
                    }
                }
                #endregion
                else
                {
                    if (raiseEmailFoundEvent(sysEmail, p_node, p_msgCount))
                        ret = true;
                }
            }
            catch (Exception ex)
            {
                ret = false;
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return ret;
        }
        /// <summary>
        /// Unfiltered form: maps the row, adds attachments, sets the size and raises the mail,
        /// returning whether raiseEmailFoundEvent succeeded.
        /// </summary>
        private bool ProcessMail(ref DataTable f_dtTable, ItemNode p_node, uint p_msgCount, int p_ItemSize, ref List<string> p_attName, ref List<string> p_embeededAtt)
        {
            bool ret = false;
            try
            {
                Mail sysEmail = new Mail();
                SysMapEmailProperties(ref sysEmail, ref f_dtTable);                     // Write all email content in to the obj

                ProcessAttachments(ref sysEmail, ref p_attName, ref p_embeededAtt);
                sysEmail.Size = p_ItemSize;
                if (raiseEmailFoundEvent(sysEmail, p_node, p_msgCount))
                    ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return ret;
        }
        /// <summary>
        /// The mail id is built from the reader id, the mailbox id, the node's Parent as folder id
        /// and its Data as mail id; GetMail later uses that mail id as a position in
        /// m_indexTblOffsetList. createEml catches its own errors, so a failed EML write still
        /// returns true here.
        /// </summary>
        private bool raiseEmailFoundEvent(Mail sysEmail, ItemNode p_Node, uint p_MsgCount)
        {
            bool blRet = false;
            try
            {
                sysEmail.m_objMail_ID = new MailID(                                                             // Give mailI for the email objects
                   m_strReaderID, m_strMailBoxID,
                   System.Convert.ToString(p_Node.Parent),
                   System.Convert.ToString(p_Node.Data));
                sysEmail.m_objMail_ID.m_objFolderID.m_FolderType = (int)FolderType.MAIL;
                sysEmail.m_strFolderPath = p_Node.FolderPath;
                if (blIscreateEml)
                {
                    string[] Files = Directory.GetFiles(m_strDestFolderPath);
                    if (Files.Length > 0)
                    {
                        int cntrFile = 0;
                        while (cntrFile < Files.Length)
                        {
                            cntrFile++;
                        }
                    }
                    createEml(sysEmail, p_MsgCount);                                    // bcz fld.path cant access with objFile    
                }
                if (null != eGetMail)                                                     // Raise Mail Event
                    eGetMail(sysEmail);
                blRet = true;
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return blRet;
        }
        /// <summary>
        /// Writes the mail to the destination folder through MailManipulator, then loads the
        /// written file into MimeContent. The EML path is set before the file is read back, so if
        /// conversion wrote nothing, the path still points at a missing file while ReadAllBytes
        /// throws and the catch logs it.
        /// </summary>
        private void createEml(Mail sysEmail, uint p_MsgCount)
        {
            try
            {
                string emlNameusingGnrk = getGenericEMLName(sysEmail.m_objMailID, p_MsgCount);
                string emlFilepath = System.IO.Path.Combine(m_strDestFolderPath, emlNameusingGnrk);
                MailManipulator mlMnpltr = new MailManipulator();
                mlMnpltr.convertEmailItemToEml(ref sysEmail, emlFilepath, m_strTempFolderPath); // since m_strTempFolderPath is the uinique id
                mlMnpltr = null;
                sysEmail.m_strEMLFilePath = emlFilepath;
                sysEmail.MimeContent = File.ReadAllBytes(emlFilepath);                  // The mail's MIME form, which the EML export writes
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// The name is the reader id, the folder id and the message index joined by underscores
        /// with an .eml extension; folder 12 and index 3 give &lt;reader id&gt;_12_3.eml. A null
        /// MailID gives only the reader id, with no extension.
        /// </summary>
        private string getGenericEMLName(MailID p_objMailID, uint p_iMessageIndex)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(m_strReaderID);
            string sConstant_UnderScore = "_";
            try
            {
                if (null != p_objMailID)
                {
                    sb.Append(sConstant_UnderScore);
                    sb.Append(p_objMailID.m_objFolderID.m_strFolderID);
                    sb.Append(sConstant_UnderScore);
                    sb.Append(p_iMessageIndex.ToString());
                    sb.Append(".eml");
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Copies the non-empty columns of the last row into Mail fields by column name and ignores
        /// any other column. Each column has its own try, so a date that fails to parse still lets
        /// the other columns map.
        /// </summary>
        private void SysMapEmailProperties(ref Mail sysEmail, ref DataTable f_dtTable)
        {
            DataRow row;
            try
            {
                sysEmail.m_objIPMClassType = IPMClassType.EMAIL;
                sysEmail.MessageClass = "IPM.Note";
                // The last row is the one readFirstNodeRSBlock added. With no rows this index
                // throws, and the Mail keeps only the class values set above.
                row = f_dtTable.Rows[f_dtTable.Rows.Count - 1];
                foreach (DataColumn col in row.Table.Columns)
                {
                    try
                    {
                        if (m_blStProcess)
                        {
                            break;
                        }
                        if ((row[col.ColumnName] == DBNull.Value) || (row[col.ColumnName].ToString() == null) || (row[col.ColumnName].ToString() == string.Empty))
                        { continue; }
                        switch (col.ColumnName)
                        {
                            case "From": sysEmail.SenderEmailAddress = row[col].ToString(); break;
                            case "To": sysEmail.To = row[col].ToString(); break;
                            case "CC": sysEmail.CC = row[col].ToString(); break;
                            case "Bcc": sysEmail.BCC = row[col].ToString(); break;
                            case "Subject": sysEmail.Subject = row[col].ToString(); break;
                            // Header_Of_Mail and Packed_Contents both set TransportMessageHeader,
                            // so whichever column was added to the table later wins.
                            case "Header_Of_Mail": sysEmail.TransportMessageHeader = row[col].ToString(); break;
                            case "Packed_Contents": sysEmail.TransportMessageHeader = row[col].ToString(); break;
                            case "ASCII_Text": sysEmail.HTMLBody = row[col].ToString(); break;
                            case "replyTo": sysEmail.ReplyTo = row[col].ToString(); break;
                            case "Files_Name_Of_Embeeded_Binary_Data": sysEmail.EmbededFileName = row[col].ToString(); break;
                            // Dates go back through ToString and DateTime.Parse, both of which use
                            // the current culture, so a value stored as DateTime earlier in the
                            // same run parses back.
                            case "Date_Time": sysEmail.ReceivedDateTime = DateTime.Parse(row[col].ToString()); break;
                            case "Sent_Date": sysEmail.SentOn = DateTime.Parse(row[col].ToString()); break;
                            case "Message_Id": sysEmail.InternetMessageID = row[col].ToString(); break;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_ObjLog.Error(ex.Message);
                        m_ObjLog.Error(ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Read all subnodes of email node in pfc file
        /// </summary>
        /// <param name="btSubBlock">Sub node bytes of the mail block</param>
        /// <param name="f_dtTable">Table holding the mail properties</param>
        /// <param name="p_attName">Attachment names found</param>
        /// <param name="p_embeededAtt">Embedded file names found</param>
        private void readSubNodeBlock(byte[] btSubBlock, ref DataTable f_dtTable, ref List<string> p_attName, ref List<string> p_embeededAtt)
        {
            // Walks the sub-node bytes four at a time, looking for a block signature that may
            // follow a separator marker, and decodes only blocks whose identifier is 0xC. Body and
            // header text pieces gather in the shared m_HtmlString, embedded part data gathers in
            // AttData by part id, and names go into the two ref lists. At the end the pieces are
            // joined into Packed_Contents or ASCII_Text of the row readFirstNodeRSBlock added, and
            // the finally block clears m_HtmlString so no text carries into the next mail.
            MemoryStream MemStream = null;
            BinaryReader BufferBnryRdr = null;
            string code = string.Empty;
            Dictionary<string, List<Byte[]>> AttData = new Dictionary<string, List<Byte[]>>();
            try
            {
                DataRow rowForProp = f_dtTable.Rows[f_dtTable.Rows.Count - 1];                                                      // Subnode and 1st node are different row
                MemStream = new MemoryStream(btSubBlock);
                BufferBnryRdr = new BinaryReader(MemStream);
                while (BufferBnryRdr.BaseStream.Position < btSubBlock.Length)                                                        //Sub node ends
                {
                    if (m_blStProcess)
                    {
                        break;
                    }
                    int m_FourByteHexToint = 0;
                    try
                    {
                        // With fewer than four bytes left this read throws; the empty catch leaves
                        // the value at zero, so no marker matches and the while test ends the loop
                        // once the position reaches the end.
                        m_FourByteHexToint = BufferBnryRdr.ReadInt32();
                    }
                    catch (Exception ex)
                    {
                    }
                    // The separator marker must be followed by a block signature. A separator at
                    // the very end, or one followed by anything else, ends the whole walk.
                    if (m_FourByteHexToint == 0x464C4F41)
                    {
                        m_FourByteHexToint = 0;
                        if (btSubBlock.Length == BufferBnryRdr.BaseStream.Position)
                            break;
                        m_FourByteHexToint = BufferBnryRdr.ReadInt32();
                        if (!(m_FourByteHexToint == 0x484C4F41))
                            break;
                    }
                    // Groups of four bytes that start neither marker are passed over. The block
                    // length read next is not used to skip the block; the position moves only by
                    // what each case reads.
                    if (m_FourByteHexToint == 0x484C4F41)                                                                            //"AOLH" block is Mail						
                    {
                        int blocklen = BufferBnryRdr.ReadInt32();                                                                    // Mail.bufferLength; Length of the block with this sub-block header
                        short two_BytesForIdentifier = BufferBnryRdr.ReadInt16();                                                    // Subnode.Identifier
                        int nodeType = 0; string nodeText = null;
                        Stream dataStrem = null;
                        DeflateStream inflater = null;
                        // Only identifier 0xC is decoded. For any other identifier nothing more is
                        // read, and the next pass looks for a marker straight after it.
                        if (two_BytesForIdentifier == 0xC)
                        {
                            // This byte gives the width of the node type: 1 for one byte, 2 or 3
                            // for two bytes, 4 for four bytes. Any other width leaves the type at
                            // zero, which is handled as a body piece.
                            int lengthSize = BufferBnryRdr.ReadByte();
                            if (lengthSize == 1)
                                nodeType = BufferBnryRdr.ReadByte();
                            else if (lengthSize == 2 || lengthSize == 3)
                                nodeType = BufferBnryRdr.ReadInt16();
                            else if (lengthSize == 4)
                                nodeType = BufferBnryRdr.ReadInt32();
                            short NodeId = 0;
                            int b = 0, dataLength = 0;
                            byte[] nbytes = null;
                            int buflen3 = 0;
                            // Every case reads the same lead: a two-byte node id, one byte, a
                            // four-byte data length, then that many data bytes. Each case has its
                            // own empty catch, so a short or bad node loses only that node.
                            switch (nodeType)
                            {
                                case 0:                                                                                      // Body
                                    try
                                    {
                                        if (f_dtTable.Columns.IndexOf("ASCII_Text") == -1) f_dtTable.Columns.Add("ASCII_Text", typeof(string));
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                        string joinedText = null;
                                        // A piece that holds both the dashed line and the word
                                        // Headers starts a new section. The pieces gathered so far
                                        // are joined with no separator, because string.Join treats
                                        // a null separator as empty, and are stored as ASCII_Text
                                        // before this piece is added. Pieces "a" and "b" followed
                                        // by a header piece give ASCII_Text "ab", and the header
                                        // piece starts the new list.
                                        if (nodeText.Contains("-------------------------") && nodeText.Contains("Headers"))
                                        {
                                            if (m_HtmlString.Count > 0)
                                            {
                                                joinedText = string.Join(joinedText, m_HtmlString);
                                                rowForProp["ASCII_Text"] = joinedText;
                                                m_HtmlString.Clear();
                                            }
                                        }
                                        m_HtmlString.Add(nodeText);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                case 257:                                                                                    // Data for version before 7
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                        if (f_dtTable.Columns.IndexOf("Data_For_Version_Before_7") == -1) f_dtTable.Columns.Add("Data_For_Version_Before_7", typeof(string));
                                        rowForProp["Data_For_Version_Before_7"] = nodeText;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                case 260:                                                                                    // End of data for version before 7
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                        if (f_dtTable.Columns.IndexOf("End_Of_Data_Version_Before_7") == -1) f_dtTable.Columns.Add("End_Of_Data_Version_Before_7", typeof(string));
                                        rowForProp["End_Of_Data_Version_Before_7"] = nodeText;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                case 256:                                                                                    // Packed contents
                                case 259:
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                        // The data is inflated as a raw deflate stream. If that
                                        // throws, Packed_Contents is not set for this node.
                                        dataStrem = new System.IO.MemoryStream(nbytes);
                                        inflater = new System.IO.Compression.DeflateStream(dataStrem, System.IO.Compression.CompressionMode.Decompress);
                                        MemoryStream outStrem = new MemoryStream();
                                        inflater.CopyTo(outStrem);
                                        nodeText = System.Text.Encoding.UTF8.GetString(outStrem.ToArray());
                                        if (f_dtTable.Columns.IndexOf("Packed_Contents") == -1) f_dtTable.Columns.Add("Packed_Contents", typeof(string));
                                        rowForProp["Packed_Contents"] = nodeText;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                case 281:                                                                                    // Names of embedded files
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        // getEmbeededFileName parses the names and adds at most
                                        // one name for each node.
                                        getEmbeededFileName(nbytes, ref p_embeededAtt);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                case 273:                                                                                    // Begin part file
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        // The part header is taken as a fixed 97 bytes whatever
                                        // dataLength says, and the part data follows right after
                                        // it.
                                        nbytes = BufferBnryRdr.ReadBytes(97);
                                        string strTest = Encoding.UTF8.GetString(nbytes);
                                        // The offsets skip the attribute name, the equals sign and
                                        // the quotes: in text such as ID="7" DATASIZE="1234" the
                                        // id is 7, and the size text is then cut at its first
                                        // quote to give 1234.
                                        string strId = strTest.Substring(strTest.IndexOf("ID=") + 4, strTest.IndexOf("DATASIZE") - (strTest.IndexOf("ID=") + 6));
                                        string strSize = strTest.Substring(strTest.IndexOf("DATASIZE=") + 10, (strTest.Length - 1) - (strTest.IndexOf("DATASIZE=") + 11));
                                        string strName = null;
                                        if (strTest.Contains("NAME"))
                                        {
                                            strName = strTest.Substring(strTest.IndexOf("NAME="));
                                            strName = strName.Substring(0, strName.LastIndexOf("\"")).Substring(strName.IndexOf("\"") + 1);
                                            // Only named parts add to the embedded name list; an
                                            // unnamed part still stores its data in AttData.
                                            if (!string.IsNullOrEmpty(strName))
                                            {
                                                p_embeededAtt.Add(strName);                                 // write only the intended embedded att files
                                            }
                                        }
                                        strSize = strSize.Substring(0, strSize.IndexOf("\""));
                                        int size = System.Convert.ToInt32(strSize);
                                        byte[] attBuff = BufferBnryRdr.ReadBytes(size);
                                        List<Byte[]> list = null;
                                        // Parts with the same id are kept as an ordered list of
                                        // chunks, which mergeAttachmentsByte joins into one array.
                                        if (AttData.ContainsKey(strId))
                                        {
                                            AttData.TryGetValue(strId, out list);
                                            list.Add(attBuff);
                                        }
                                        else
                                        {
                                            list = new List<byte[]>();
                                            list.Add(attBuff);
                                            AttData.Add(strId, list);
                                        }
                                    }

                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                // Same gathering as case 0, except that the ASCII_Text column is
                                // created only when a section is actually flushed.
                                case 272:                                                                                    // Expanded
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);

                                        string joinedText = null;

                                        if (nodeText.Contains("-------------------------") && nodeText.Contains("Headers") && m_HtmlString.Count > 0)
                                        {
                                            joinedText = string.Join(joinedText, m_HtmlString);
                                            if (f_dtTable.Columns.IndexOf("ASCII_Text") == -1) f_dtTable.Columns.Add("ASCII_Text", typeof(string));
                                            rowForProp["ASCII_Text"] = joinedText;
                                            m_HtmlString.Clear();
                                        }
                                        m_HtmlString.Add(nodeText);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                case 276:                                                                                    // Header of mail
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                        // Header pieces join the same list as body pieces, so they
                                        // become part of the joined text at the end.
                                        m_HtmlString.Add(nodeText);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                case 5:                                                                                      // Header of mail (old)
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                        if (f_dtTable.Columns.IndexOf("Header_Of_Mail") == -1) f_dtTable.Columns.Add("Header_Of_Mail", typeof(string));
                                        rowForProp["Header_Of_Mail"] = nodeText;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    try      //At top
                                    {
                                        if (!string.IsNullOrEmpty(nodeText))
                                        {
                                            string strSentDate;
                                            // The sent date is the 32 characters that start five
                                            // characters after the last "Date", with DEL
                                            // characters trimmed. Fewer than 32 characters left,
                                            // or text DateTime.Parse rejects, leaves Sent_Date
                                            // unset.
                                            strSentDate = nodeText.Substring(nodeText.LastIndexOf("Date") + 5);
                                            strSentDate = strSentDate.Substring(0, 32);
                                            char[] EndOfLineChar = { '\u007F' };
                                            strSentDate = strSentDate.Trim(EndOfLineChar);
                                            DateTime tmpSentDate = DateTime.Parse(strSentDate);
                                            tmpSentDate = DateTime.SpecifyKind(tmpSentDate, DateTimeKind.Local);
                                            if (f_dtTable.Columns.IndexOf("Sent_Date") == -1) f_dtTable.Columns.Add("Sent_Date", typeof(DateTime));
                                            rowForProp["Sent_Date"] = tmpSentDate;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    try    //At top 2nd attempt
                                    {
                                        if (!string.IsNullOrEmpty(nodeText))
                                        {
                                            string strMessageId;
                                            // The +12 moves past the field name, its colon and a
                                            // space.
                                            strMessageId = nodeText.Substring(nodeText.IndexOf("Message-ID") + 12);
                                            // Takes the text after the first '<' with a length of
                                            // the '>' index less one, which is exact when '<'
                                            // comes first: <abc@x> gives abc@x.
                                            strMessageId = strMessageId.Substring(strMessageId.IndexOf('<') + 1, strMessageId.IndexOf('>') - 1);
                                            if (f_dtTable.Columns.IndexOf("Message_Id") == -1) f_dtTable.Columns.Add("Message_Id", typeof(string));
                                            rowForProp["Message_Id"] = strMessageId;
                                        }
                                    }
                                    catch (Exception ex) { }
                                    break;
                                case 1:                                                                                      // Attachment file name
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        // The data holds four bytes, a four-byte value, six more
                                        // bytes and then the name, so the name length is
                                        // dataLength less 14; a dataLength of 30 gives a 16-byte
                                        // name.
                                        BufferBnryRdr.BaseStream.Position += 4;
                                        buflen3 = BufferBnryRdr.ReadInt32();
                                        BufferBnryRdr.BaseStream.Position += 6;
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength - 14);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                        p_attName.Add(nodeText);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                                default:
                                    try
                                    {
                                        NodeId = BufferBnryRdr.ReadInt16();
                                        b = BufferBnryRdr.ReadByte();
                                        dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                        nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;
                            }
                        }
                    }
                }
                // Each part id gives one merged array in attlistBytes, in key order, and
                // ProcessAttachments pairs these with the embedded names by position.
                if (AttData.Count > 0)
                {
                    mergeAttachmentsByte(AttData);
                }
                if (m_HtmlString.Count != 0)                            // When someother request for mailitem we will create html here 
                {
                    // If any piece holds both Headers and the dashed line, the whole joined text
                    // goes to Packed_Contents; otherwise it goes to ASCII_Text.
                    bool hasEFTsection = false;
                    foreach (string res in m_HtmlString)
                    {
                        if (res.Contains("Headers") && res.Contains("--------------------"))
                        {
                            hasEFTsection = true;
                            break;
                        }
                    }
                    String joinedText = null;
                    if (hasEFTsection)                                  // GMAIL kind write to packed_cntnt
                    {
                        joinedText = string.Join(joinedText, m_HtmlString);
                        if (f_dtTable.Columns.IndexOf("Packed_Contents") == -1) f_dtTable.Columns.Add("Packed_Contents", typeof(string));
                        rowForProp["Packed_Contents"] = joinedText;
                    }
                    else
                    {                                                   // YAHOO kind, write to ascii text                                           
                        joinedText = string.Join(joinedText, m_HtmlString);
                        if (f_dtTable.Columns.IndexOf("ASCII_Text") == -1) f_dtTable.Columns.Add("ASCII_Text", typeof(string));
                        rowForProp["ASCII_Text"] = joinedText;
                    }
                }
                string strPacked = rowForProp["Packed_Contents"].ToString();
                if (f_dtTable.Columns.IndexOf("ASCII_Text") == -1) f_dtTable.Columns.Add("ASCII_Text", typeof(string));
                // A Packed_Contents value without those header markers is used as the body and
                // overwrites ASCII_Text.
                if (!(string.IsNullOrEmpty(strPacked)) && !strPacked.Contains("Headers") && !strPacked.Contains("-------------------"))
                    rowForProp["ASCII_Text"] = strPacked;

                else
                {
                    string strAscii = rowForProp["ASCII_Text"].ToString();
                    if (string.IsNullOrEmpty(strAscii) && (!string.IsNullOrEmpty(code)))
                        rowForProp["ASCII_Text"] = code;
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            finally
            {
                if (null != MemStream)
                {
                    MemStream.Dispose();
                    MemStream = null;
                }
                if (BufferBnryRdr != null) { BufferBnryRdr = null; }
                if (null != m_HtmlString && (m_HtmlString.Count > 0)) m_HtmlString.Clear();
            }
        }
        /// <summary>
        /// Read Lenght of Header
        /// </summary>
        /// <param name="f_bnaryRdr">Base Reader(me) use to read from file</param>
        /// <returns>Sieze</returns>
        private int LenghtOfHeader(BinaryReader f_bnaryRdr)
        {
            // Counts the bytes read up to and including the second '>': the first '>' is swapped
            // for a space and does not end the loop. For <a><b> the count is 6. Reaching the end
            // of the stream first makes ReadByte throw, and the catch passes that on.
            int len = 0;
            int closeBracketsSkipped = 0;
            string data = null;
            try
            {
                do
                {
                    len++;
                    byte byt = f_bnaryRdr.ReadByte();
                    data = char.ConvertFromUtf32(byt);
                    if (data == ">" && closeBracketsSkipped != 1)
                    {
                        closeBracketsSkipped++;
                        data = " ";
                    }
                } while (data != ">");
            }
            catch (Exception)
            {
                throw;
            }
            return len;
        }

        /// <summary>
        /// This method will merge all the attachment data properly which we get from PFC file
        /// </summary>
        /// <param name="AttData">String is Unique Key(For Seprating Embed Images,Email Attachments), List of byte[] as Value</param>
        private void mergeAttachmentsByte(Dictionary<string, List<Byte[]>> AttData)
        {
            // Joins each id's chunks, in list order, into one array and appends it to
            // attlistBytes. Chunks of 3 and 5 bytes give an 8-byte array with the second chunk at
            // offset 3.
            try
            {
                foreach (var key in AttData.Keys)
                {
                    List<Byte[]> list = null;
                    AttData.TryGetValue(key, out list);
                    Int32 size = 0;
                    for (int i = 0; i < list.Count; i++)
                    {
                        size = size + list[i].Length;
                    }
                    Byte[] arryAtt;
                    arryAtt = new Byte[size];
                    Int32 offset = 0;
                    foreach (var byt in list)
                    {
                        if (null != byt)
                        {
                            System.Buffer.BlockCopy(byt, 0, arryAtt, offset, byt.Length);
                            offset += byt.Length;
                        }
                    }
                    attlistBytes.Add(arryAtt);
                }

            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// This method get all the emebeded file name which we get from PFC file
        /// </summary>
        /// <param name="btByte">metadata of file(embededd files) from program stream</param>
        private void getEmbeededFileName(Byte[] btByte, ref List<string> p_embeededAtt)
        {
            // Reads records of one skipped byte, a skipped two-byte value, a one-byte length and
            // that many name bytes, and keeps the first name that does not begin with a NUL
            // character, so at most one name is added per call. If a record's header is cut short,
            // a read throws and no name from this call is added.
            MemoryStream MemStream = null;
            BinaryReader BufferBnryRdr = null;
            string file_name = null;
            try
            {
                MemStream = new MemoryStream(btByte);
                BufferBnryRdr = new BinaryReader(MemStream);
                while (MemStream.Position < btByte.Length)
                {
                    /////skip 1st byte 
                    byte skippedByte = BufferBnryRdr.ReadByte();
                    short skippedShort = BufferBnryRdr.ReadInt16();
                    int len = BufferBnryRdr.ReadByte();
                    //// Read Embdeded File Name start
                    Byte[] rtfBuff = BufferBnryRdr.ReadBytes(len);
                    string embeddedName = System.Text.Encoding.UTF8.GetString(rtfBuff);
                    // A name that begins with NUL is passed over, and later names are ignored once
                    // one has been kept.
                    if (!(embeddedName.StartsWith("\0")))
                    {
                        if (string.IsNullOrEmpty(file_name))
                            file_name = embeddedName;
                    }
                }
                if (!string.IsNullOrEmpty(file_name))
                    p_embeededAtt.Add(file_name);
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            finally
            {
                if (null != MemStream)
                {
                    MemStream.Dispose();
                    MemStream = null;
                }
                if (BufferBnryRdr != null) { BufferBnryRdr = null; }
            }
        }
        /// <summary>
        /// Read feilds from 1st node block of email node in .pfc file
        /// </summary>
        /// <param name="btFirstBlock">First node bytes of the mail block</param>
        /// <param name="f_dtTable">Table receiving the mail properties</param>
        private void readFirstNodeRSBlock(Byte[] btFirstBlock, ref DataTable f_dtTable)
        {
            // Creates one new row and fills it from tagged fields. Each field is a two-byte id and
            // a one-byte size code: 2 or 3 mean a two-byte value, 4 a four-byte value, and 5 a
            // four-byte length followed by that many bytes. The loop stops at the sub-node marker
            // or at the end of the bytes, and the row is added even after an early stop, so
            // readSubNodeBlock finds it unless this method threw first.
            MemoryStream MemStream = null;
            BinaryReader BufferBnryRdr = null;
            DataRow rowForProp = f_dtTable.NewRow();
            try
            {
                MemStream = new MemoryStream(btFirstBlock);
                BufferBnryRdr = new BinaryReader(MemStream);
                BufferBnryRdr.BaseStream.Position += 8;                                 // Skip block header and first node block length (already read)
                while (BufferBnryRdr.BaseStream.Position < btFirstBlock.Length)                            //Not bcz of the file size, till the end
                {
                    if (m_blStProcess)
                    {
                        break;
                    }
                    // Four bytes are read to test for the marker and then given back, since a
                    // field id is only two bytes long.
                    int four_bytes = BufferBnryRdr.ReadInt32();
                    if (four_bytes == 0x464C4F41)                                               // Sub node starts from this "AOLF"
                        break;
                    BufferBnryRdr.BaseStream.Position -= 4;                                     // Take back 4 bytes
                    short node = BufferBnryRdr.ReadInt16();                                     // Read that in short
                    int byt = 0; byte[] nbytes = null; string nodeText = null;
                    switch (node)                                                               // To decide weather the read block length at 2nd,3rd position are good or not
                    {
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.PACKED_CONTENTS_HEADER_OF_MAIL://1
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                // Skips a value whose length, up to 255 bytes, is given by the one
                                // byte before it.
                                BufferBnryRdr.ReadBytes(byt);
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.NUMBER_OF_SUBRECORDS:// 2
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                // The value is read as two bytes whatever the size code says.
                                int valofNode = BufferBnryRdr.ReadInt16();
                                if (f_dtTable.Columns.IndexOf("Number_Of_Subrecords") == -1) f_dtTable.Columns.Add("Number_Of_Subrecords", typeof(int));
                                rowForProp["Number_Of_Subrecords"] = valofNode;                         //06 0100 when node value need to read move offset by node both nodeId and type
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.HOLDS_SAME_MagicPattern_AS_ENVELOP://3
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                int valofNode = BufferBnryRdr.ReadInt32();
                                if (f_dtTable.Columns.IndexOf("Holds_Same_MagicPattern_As_Envelop") == -1) f_dtTable.Columns.Add("Holds_Same_MagicPattern_As_Envelop", typeof(int));
                                rowForProp["Holds_Same_MagicPattern_As_Envelop"] = valofNode;
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.DATE_TIME://5
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 5)                                           //If this datalen =5 then the sent datetime is in current part else in the subpart
                                {
                                    int dataLength = BufferBnryRdr.ReadInt32();
                                    nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    // readDateTimeString rebuilds the date, time and AM/PM text.
                                    // DateTime.Parse uses the current culture, and SpecifyKind
                                    // only marks the value as local time without shifting it.
                                    string strDate = readDateTimeString(nbytes);
                                    DateTime tmpReceviedDate = DateTime.Parse(strDate);
                                    tmpReceviedDate = DateTime.SpecifyKind(tmpReceviedDate, DateTimeKind.Local);
                                    f_dtTable.Columns.Add("Date_Time", typeof(DateTime));
                                    rowForProp["Date_Time"] = tmpReceviedDate;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.FROM://6
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 5)                                           //If this datalen =5 then the sent From is in current part else in the subpart
                                {
                                    int dataLength = BufferBnryRdr.ReadInt32();
                                    nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                    if (f_dtTable.Columns.IndexOf("From") == -1) f_dtTable.Columns.Add("From", typeof(string));
                                    rowForProp["From"] = nodeText;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.TO://7
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 5)                                           //If this datalen =5 then the sent To is in current part else in the subpart
                                {
                                    int dataLength = BufferBnryRdr.ReadInt32();
                                    nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    // Newlines between addresses become commas, so a@x and b@y on
                                    // two lines are stored as a@x,b@y.
                                    nodeText = System.Text.Encoding.UTF8.GetString(nbytes).Replace('\n', ',');
                                    if (f_dtTable.Columns.IndexOf("To") == -1) f_dtTable.Columns.Add("To", typeof(string));
                                    rowForProp["To"] = nodeText;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.CC://8
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 5)                                           //If this datalen =5 then the sent Cc is in current part else in the subpart
                                {
                                    int dataLength = BufferBnryRdr.ReadInt32();
                                    nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    nodeText = System.Text.Encoding.UTF8.GetString(nbytes).Replace('\n', ',');
                                    if (f_dtTable.Columns.IndexOf("CC") == -1) f_dtTable.Columns.Add("CC", typeof(string));
                                    rowForProp["CC"] = nodeText;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.BCC://9
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 5)                                           //If this datalen =5 then the sent Bcc is in current part else in the subpart
                                {
                                    int dataLength = BufferBnryRdr.ReadInt32();
                                    nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    nodeText = System.Text.Encoding.UTF8.GetString(nbytes).Replace('\n', ',');
                                    if (f_dtTable.Columns.IndexOf("Bcc") == -1) f_dtTable.Columns.Add("Bcc", typeof(string));
                                    rowForProp["Bcc"] = nodeText;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.SUBJECT://10
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 5)                                           //If this datalen =5 then the sent Subject is in current part else in the subpart
                                {
                                    int dataLength = BufferBnryRdr.ReadInt32();
                                    nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                    if (f_dtTable.Columns.IndexOf("Subject") == -1) f_dtTable.Columns.Add("Subject", typeof(string));
                                    rowForProp["Subject"] = nodeText;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.PGP_RELATED_15://15
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 2 || byt == 3)
                                    byt = BufferBnryRdr.ReadInt16();
                                else if (byt == 4)
                                    byt = BufferBnryRdr.ReadInt32();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.REPLY_TO://16
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 5)                                           //If this datalen =5 then the sent reply To is in current part else in the subpart
                                {
                                    int dataLength = BufferBnryRdr.ReadInt32();
                                    nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                    if (f_dtTable.Columns.IndexOf("replyTo") == -1) f_dtTable.Columns.Add("replyTo", typeof(string));
                                    rowForProp["replyTo"] = nodeText;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.RECEIPENTS://17
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 5)                                           //If this datalen =5 then the sent To is in current part else in the subpart
                                {
                                    int dataLength = BufferBnryRdr.ReadInt32();
                                    nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                    if (f_dtTable.Columns.IndexOf("Recipient_Of_This_Mail") == -1) f_dtTable.Columns.Add("Recipient_Of_This_Mail", typeof(string));
                                    rowForProp["Recipient_Of_This_Mail"] = nodeText;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.INFO_ABOUT_MESSAGE://18
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 2 || byt == 3)
                                {
                                    byt = BufferBnryRdr.ReadInt16();
                                }
                                else if (byt == 4)
                                {
                                    byt = BufferBnryRdr.ReadInt32();
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.COUNT_TO://19
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 2 || byt == 3)
                                {
                                    int val = BufferBnryRdr.ReadInt16();
                                    if (f_dtTable.Columns.IndexOf("Count_Of_To_Recipient") == -1) f_dtTable.Columns.Add("Count_Of_To_Recipient", typeof(int));
                                    rowForProp["Count_Of_To_Recipient"] = val;
                                }
                                else if (byt == 4)
                                {
                                    int val = BufferBnryRdr.ReadInt32();
                                    if (f_dtTable.Columns.IndexOf("Count_Of_To_Recipient") == -1) f_dtTable.Columns.Add("Count_Of_To_Recipient", typeof(int));
                                    rowForProp["Count_Of_To_Recipient"] = val;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.COUNT_CC://20
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 2 || byt == 3)
                                {
                                    int val = BufferBnryRdr.ReadInt16();
                                    if (f_dtTable.Columns.IndexOf("Count_Of_CC_Recipient") == -1) f_dtTable.Columns.Add("Count_Of_CC_Recipient", typeof(int));
                                    rowForProp["Count_Of_CC_Recipient"] = val;
                                }
                                else if (byt == 4)
                                {
                                    int val = BufferBnryRdr.ReadInt32();
                                    if (f_dtTable.Columns.IndexOf("Count_Of_CC_Recipient") == -1) f_dtTable.Columns.Add("Count_Of_CC_Recipient", typeof(int));
                                    rowForProp["Count_Of_CC_Recipient"] = val;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.EMBEDDED_PICTURE://22
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 2 || byt == 3)
                                {
                                    int val = BufferBnryRdr.ReadInt16();
                                    if (f_dtTable.Columns.IndexOf("Embedded_Picture") == -1) f_dtTable.Columns.Add("Embedded_Picture", typeof(bool));
                                    // Only a value of exactly 1 counts as true.
                                    rowForProp["Embedded_Picture"] = val == 1 ? true : false;
                                }
                                else if (byt == 4)
                                {
                                    int val = BufferBnryRdr.ReadInt32();
                                    if (f_dtTable.Columns.IndexOf("Embedded_Picture") == -1) f_dtTable.Columns.Add("Embedded_Picture", typeof(bool));
                                    rowForProp["Embedded_Picture"] = val == 1 ? true : false;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        case (int)SysReader2PST_PfcFolderProperties_Email_Internet.DATE_TIME_OF_MAIL://24
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 4)
                                {
                                    // The four bytes are decoded as UTF-8 text, not as a number.
                                    nbytes = BufferBnryRdr.ReadBytes(4);
                                    nodeText = System.Text.Encoding.UTF8.GetString(nbytes);
                                    f_dtTable.Columns.Add("Date_Time_Of_Mail", typeof(string));
                                    rowForProp["Date_Time_Of_Mail"] = nodeText;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        default:
                            try
                            {
                                byt = BufferBnryRdr.ReadByte();
                                if (byt == 2 || byt == 3)// 2 to be added because if 5 it will look for array in sub-node else read from current offset
                                    byt = BufferBnryRdr.ReadInt16();
                                else if (byt == 4)
                                    byt = BufferBnryRdr.ReadInt32();
                                else
                                {
                                    if (byt >= 5)   // read array
                                    {
                                        int dataLength = BufferBnryRdr.ReadInt32();
                                        nbytes = BufferBnryRdr.ReadBytes(dataLength);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                    }
                }
                f_dtTable.Rows.Add(rowForProp);             // Adding single 1st node info to data table
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            finally
            {
                if (null != MemStream)
                {
                    MemStream.Dispose();
                    MemStream = null;
                }
                if (BufferBnryRdr != null) { BufferBnryRdr = null; }
            }
        }
        /// <summary>
        /// Meathod to read a string from byte array
        /// </summary>
        /// <param name="btByte">byte array which contains string</param>
        /// <returns></returns>
        private string readDateTimeString(Byte[] btByte)
        {
            // Builds the date text from up to three tokens that end in a space. The first two are
            // copied as they are; from the third, only a leading run of A or P letters is kept and
            // M is appended, and the result is upper-cased. The bytes 3/2/2004 10:15 p.m. give
            // "3/2/2004 10:15 PM". Text after the third token goes into the builder but not into
            // the returned value. If a space is missing, ReadByte throws at the end, and the
            // result is null or the partial text set so far.
            string strDate = null;
            MemoryStream MemStream = null;
            BinaryReader BufferBnryRdr = null;
            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();
                MemStream = new MemoryStream(btByte);
                BufferBnryRdr = new BinaryReader(MemStream);
                byte dateByte = BufferBnryRdr.ReadByte();
                while (dateByte != 0x20)
                {
                    sb.Append(char.ConvertFromUtf32(dateByte));
                    dateByte = BufferBnryRdr.ReadByte();
                }
                sb.Append(" ");
                dateByte = BufferBnryRdr.ReadByte();                        //Ignore space between day
                while (dateByte != 0x20)
                {
                    sb.Append(char.ConvertFromUtf32(dateByte));
                    dateByte = BufferBnryRdr.ReadByte();
                }
                strDate = sb.ToString().TrimEnd();
                sb.Append(" ");
                dateByte = BufferBnryRdr.ReadByte();                        //Ignore space between day
                while (dateByte != 0x20)
                {
                    string data = char.ConvertFromUtf32(dateByte);
                    // The first letter that is not A or P, such as the dot in p.m., ends the
                    // token, so only the single letter is kept before M is added.
                    if (!(data.Equals(".")) && (data.Equals("A", StringComparison.OrdinalIgnoreCase) || data.Equals("P", StringComparison.OrdinalIgnoreCase)))
                    {
                        sb.Append(data);
                    }
                    else break;

                    dateByte = BufferBnryRdr.ReadByte();
                }
                strDate = sb.ToString().TrimEnd().ToUpper() + "M";

                sb.Append(" ");
                dateByte = BufferBnryRdr.ReadByte();
                while (BufferBnryRdr.BaseStream.Position < btByte.Length)
                {
                    sb.Append(char.ConvertFromUtf32(dateByte));
                    dateByte = BufferBnryRdr.ReadByte();
                }
                sb.Append(char.ConvertFromUtf32(dateByte));
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            finally
            {
                if (null != MemStream)
                {
                    MemStream.Dispose();
                    MemStream = null;
                }
                if (BufferBnryRdr != null) { BufferBnryRdr = null; }
            }
            return strDate;
        }

        /// <summary>
        /// Method to get a block
        /// </summary>
        /// <param name="p_Offset">Offset</param>
        /// <param name="p_Size">Size</param>
        /// <param name="p_BlockBuffer">Blockbuffer</param>
        /// <returns>Returns the buffer of data/ block</returns>
        public bool getBuffer(long p_Offset, int p_Size, ref byte[] p_BlockBuffer)
        {
            // Reads p_Size bytes at p_Offset through the FileStream Scan opened, which also moves
            // the shared position m_objBReader uses. isRead reports only that no exception was
            // thrown, not how many bytes Read returned. A buffer shorter than p_Size makes Read
            // throw, and the method returns false.
            bool isRead = false;
            try
            {
                m_objFS.Position = p_Offset;
                m_objFS.Read(p_BlockBuffer, 0, p_Size);
                isRead = true;
            }
            catch (Exception ex)
            {
                isRead = false;
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            return isRead;
        }
        /// <summary>
        /// Method to read email data from .PFC file as PfcMailData object
        /// </summary>
        public Mail GetMail(GetParams p_objGetParams, MailID p_objMailId)
        {
            // Rebuilds one mail from its id. The mail id is a position in m_indexTblOffsetList, as
            // raiseEmailFoundEvent assigns it, and the block there is parsed the same way as in
            // ProcessFolderItems. Returns null when the id does not parse, is out of range or the
            // block fails its checks, and also when the filter rejects the mail.
            Mail sysEmail = null;
            DataTable f_dtTable = null;
            byte[] BlockBuffer = null;
            MemoryStream MemStream = null;
            BinaryReader BufferBnryRdr = null;
            List<string> AttachName = new List<string>();
            List<string> EmebededAtt = new List<string>();
            try
            {
                int mailId = 0;
                f_dtTable = new DataTable();
                try
                {
                    // Int16 is tried first; a value such as 40000 overflows it and is read with
                    // Int32 instead. A non-numeric id throws again in the fallback, and the outer
                    // catch makes the result null.
                    mailId = Convert.ToInt16(p_objMailId.m_strMailID);
                }
                catch (Exception ex)
                {
                    mailId = Convert.ToInt32(p_objMailId.m_strMailID);
                }
                Int64 TaggedPropertyDataBlock = m_indexTblOffsetList[mailId];           // index offset for the mail
                m_objBReader.BaseStream.Position = TaggedPropertyDataBlock;
                int m_MagicNo = m_objBReader.ReadInt32();
                if (0x5352 == m_MagicNo)                                                // Yes the mailItem
                {
                    int m_ItemSize = m_objBReader.ReadInt32();
                    bool blSizeInFile = m_ItemSize >= 0 && m_ItemSize <= m_FileLength - m_objBReader.BaseStream.Position;
                    BlockBuffer = blSizeInFile ? new Byte[m_ItemSize] : null;
                    if (blSizeInFile && getBuffer(m_objBReader.BaseStream.Position, m_ItemSize, ref BlockBuffer))           //Get the mailitem data
                    {
                        MemStream = new MemoryStream(BlockBuffer);
                        BufferBnryRdr = new BinaryReader(MemStream);
                        int first_FourByte = BufferBnryRdr.ReadInt32();
                        if (first_FourByte == 0x484C4F41)                                                   //1st Four char shows its the mail item
                        {
                            int blocklen = BufferBnryRdr.ReadInt32();
                            byte[] firstNodeByte = new Byte[blocklen];
                            BufferBnryRdr.BaseStream.Position -= 8;                                         // Resetting 8 bytes; "AOLH" (4 bytes)+mail.bufferlen (4 bytes)                  
                            Array.Copy(BlockBuffer, firstNodeByte, blocklen);                               //Fills up the 1st node byes
                            readFirstNodeRSBlock(firstNodeByte, ref f_dtTable);
                            int buflen = BlockBuffer.Length - blocklen;                                     // Subnode beginning
                            byte[] byteSubNodeBlock = new Byte[buflen];
                            Array.Copy(BlockBuffer, blocklen, byteSubNodeBlock, 0, buflen);
                            readSubNodeBlock(byteSubNodeBlock, ref f_dtTable, ref AttachName, ref EmebededAtt);             //Fills up the subnode
                            sysEmail = new Mail();
                            // The folder path comes from the Folder stored during Scan; for an
                            // unknown folder FolderPath is left unset.
                            Folder objFldr = getFolderObject(p_objMailId.m_objFolderID);                 // Folder object already stored folder.folderpath; get the filled mail obj
                            if (null != objFldr)
                                sysEmail.FolderPath = objFldr.m_folderPath;
                            sysEmail.m_objMailID = p_objMailId;
                            // ProcessSingleMail takes the Mail by ref, so when it sets it to null
                            // on a rejected filter, this method returns null.
                            ProcessSingleMail(p_objGetParams, f_dtTable, ref sysEmail, m_ItemSize, ref AttachName, ref EmebededAtt);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            finally
            {
                if (null != MemStream)
                {
                    MemStream.Dispose();
                    MemStream = null;
                }
                if (null != BufferBnryRdr)
                    BufferBnryRdr = null;
            }
            return sysEmail;
        }
        /// <summary>
        /// Unlike ProcessMail, this writes an EML file for every mail that passes, whatever
        /// blIscreateEml holds, and raises no mail event. On a rejected filter it sets the caller's
        /// Mail to null through the ref parameter. The EML name uses a random non-negative number
        /// as its message index instead of a running count.
        /// </summary>
        private void ProcessSingleMail(GetParams p_GetParam, DataTable f_dtTable, ref Mail p_objMail, int p_ItemSize, ref List<string> p_AttachName, ref List<string> p_EmbeededAtt)
        {
            Random myRd = null;
            bool blApplyFilter = false;
            SysReader2CommanMethods sysReader2CommanObj = null;
            try
            {
                p_objMail.Size = p_ItemSize;
                SysMapEmailProperties(ref p_objMail, ref f_dtTable);
                if ((p_objMail.ReceivedDateTime.Year > 1950) && !(p_objMail.SentOn.Year >= 1950))      // Dated as the scan dates it
                    p_objMail.SentOn = p_objMail.ReceivedDateTime;
                ProcessAttachments(ref p_objMail, ref p_AttachName, ref p_EmbeededAtt);
                #region "*** Checking the Email Filteration Property. ***"
                if ((null != p_GetParam) && (null != p_GetParam.ObjectFilter) && p_GetParam.ObjectFilter.bIsEmailFilter)
                {
                    sysReader2CommanObj = new SysReader2CommanMethods();
                    sysReader2CommanObj.applyFilter(ref blApplyFilter, p_GetParam, p_objMail, MailItemType.IPM_NOTE);
                    if (blApplyFilter == false)
                    {
                        // This clears the caller's reference, which GetMail then returns as null.
                        p_objMail = null;
                    }
                    else
                    {
                        myRd = new Random();
                        // Random.Next returns a value from 0 up to Int32.MaxValue less one, so the
                        // cast to uint keeps it unchanged.
                        uint m_iMessageIndex = (uint)myRd.Next();
                        createEml(p_objMail, m_iMessageIndex);
                    }
                }
                else
                {
                    myRd = new Random();
                    uint m_iMessageIndex = (uint)myRd.Next();
                    createEml(p_objMail, m_iMessageIndex);
                }
            }
            #endregion
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
            finally
            {
                sysReader2CommanObj = null;
                myRd = null;
            }
        }
        /// <summary>
        /// Regular attachments get only their file name. Embedded ones get a short name, a CID
        /// reference in the HTML body, hidden status, and the data at the same position in
        /// attlistBytes. All three lists are cleared at the end, so nothing carries into the next
        /// mail.
        /// </summary>
        private void ProcessAttachments(ref Mail p_objMail, ref List<string> p_AttachName, ref List<string> p_EmbeededAtt)
        {
            try
            {
                p_objMail.Attachments = new ArrayList();                                    // Correct attachment here, Decode wehr filled and use here
                int tmpIdx = 0;
                Attachment fileAtt;
                for (; tmpIdx < p_AttachName.Count; tmpIdx++)                               // Attachment filling begin with reg att
                {
                    fileAtt = new Attachment();
                    fileAtt.FileName = p_AttachName[tmpIdx];
                    p_objMail.Attachments.Add(fileAtt);
                }
                int idx = 0;
                while (idx < p_EmbeededAtt.Count)
                {
                    try
                    {
                        fileAtt = new Attachment();
                        // Everything up to the last slash is dropped, so images/logo.gif becomes
                        // logo.gif; a name with no slash stays whole, since LastIndexOf gives -1.
                        fileAtt.FileName = p_EmbeededAtt[idx].Remove(0, p_EmbeededAtt[idx].LastIndexOf('/') + 1);               // instead of Path.GetFileName
                        // With a null HTMLBody this Replace throws, and the empty catch skips this
                        // attachment, so it is not added to the mail.
                        p_objMail.HTMLBody = p_objMail.HTMLBody.Replace(p_EmbeededAtt[idx], "CID:" + (p_EmbeededAtt[idx]));     // Need to replace files to prody
                        // Data pairs with names by position alone; a name beyond the number of
                        // merged arrays gets no data.
                        if (attlistBytes.Count > idx)                                                    // To avoid replacing HTML but forgot to fill attach
                        {
                            fileAtt.AsArray = attlistBytes[idx];                                        // Attach byte array and file length for FolderCopy work
                            fileAtt.FileSize = attlistBytes[idx].Length;
                        }
                        fileAtt.Hidden = true;                                                      // Embedded attachments are hidden, make white color icon as its not attached by user
                        fileAtt.ContentID = p_EmbeededAtt[idx];                                     //System.Convert.ToString(idx) is text file differentiator at preview
                        p_objMail.Attachments.Add(fileAtt);
                    }
                    catch (Exception ex) { }
                    idx++;
                }
                // attlistBytes is a field, so clearing it here is what keeps one mail's embedded
                // data away from the next mail's names.
                p_AttachName.Clear(); p_EmbeededAtt.Clear(); attlistBytes.Clear();
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Only mail is read from this format. This member and each one after it up to StopProcess
        /// throw NotSupportedException, including the GetMail overload without GetParams and
        /// GetReaderGuid.
        /// </summary>
        public AppointmentItem GetCalendar(GetParams p_objGetParams, AppointmentID p_objCalendarID)
        {
            throw new NotSupportedException();
        }
        public UInt32 GetCalendarList(GetParams p_objGetParams, AppointmentID[] p_objCalendarIDs)
        {
            throw new NotSupportedException();
        }
        public ContactItem GetContact(GetParams p_objGetParams, ContactID p_objContactID)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetContactList(GetParams p_objGetParams, ContactID[] p_objContactIDs)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetDistributionItemsList(GetParams p_objGetParams, DistributionListID[] p_objMailId)
        {
            throw new NotSupportedException();
        }

        public DistListItem GetDistributionList(GetParams p_objGetParams, DistributionListID p_objDistributionListID)
        {
            throw new NotSupportedException();
        }

        public JournalItem GetJournal(GetParams p_objGetParams, JournalID p_objJournalID)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetJournalList(GetParams p_objGetParams, JournalID[] p_objJournalIDs)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetMailList(GetParams p_objGetParams, MailID[] p_objMailId)
        {
            throw new NotSupportedException();
        }

        public NoteItem GetNote(GetParams p_objGetParams, NoteID p_objNoteID)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetNoteList(GetParams p_objGetParams, NoteID[] p_objNotesIDs)
        {
            throw new NotSupportedException();
        }

        public TaskItem GetTask(GetParams p_objGetParams, TaskID p_objTaskID)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetTaskList(GetParams p_objGetParams, TaskID[] p_objTaskIDs)
        {
            throw new NotSupportedException();
        }

        public bool DeSerialize(string p_strDeSerialiseFilePath)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetAllFolders(MailboxID p_objMailBoxId)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetAllMailBoxes()
        {
            throw new NotSupportedException();
        }

        public Attachment GetAttachment(AttachmentID p_objAttachmentID)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetAttachmentsFromAttachmentIds(AttachmentID[] p_objAttachmentIds)
        {
            throw new NotSupportedException();
        }

        public Mail GetMail(MailID p_objMailId)
        {
            throw new NotSupportedException();
        }

        public UInt32 GetMailList(MailID[] p_objMailId)
        {
            throw new NotSupportedException();
        }

        public Guid GetReaderGuid()
        {
            throw new NotSupportedException();
        }

        public string GetReaderSubType()
        {
            throw new NotSupportedException();
        }

        public bool Serialize(string p_strSerialiseFilePath)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Only sets m_blStProcess. A running loop stops at its next check, and the flag stays set
        /// until a GetFolderItems call with GetParams clears it, so loops in Scan, GetMail or the
        /// other GetFolderItems overload run after a stop also end early.
        /// </summary>
        public bool StopProcess()
        {
            raiseStopEvent(true);
            return true;
        }
        private void raiseStopEvent(bool p_StopProcess)
        {
            try
            {
                m_blStProcess = p_StopProcess;
            }
            catch (Exception ex)
            {
                m_ObjLog.Error(ex.Message);
                m_ObjLog.Error(ex.StackTrace);
            }
        }
        public void Reset()
        {
            m_blRest = false;
        }
        /// <summary>
        /// Makes a shallow copy, so the clone shares the open file and the folder and mail maps.
        /// </summary>
        public object Clone()
        {
            // Each clone gets its own copy of value fields such as m_blStProcess, so StopProcess
            // on one copy does not stop another, while all copies move the same file position.
            return this.MemberwiseClone();
        }

        protected bool m_blRest;
        /// <summary>
        /// Set by StopProcess and cleared by GetFolderItems with GetParams; the read loops check it
        /// and break when it is true.
        /// </summary>
        internal bool m_blStProcess;

        /// <summary>
        /// Passed to MailManipulator as its third argument; holds the reader GUID string with the
        /// three-argument constructor and null with the other.
        /// </summary>
        internal string m_strTempFolderPath;
        /// <summary>
        /// Once true, raiseEmailFoundEvent writes an EML file for each mail before raising it.
        /// </summary>
        internal bool blIscreateEml;
        #region "*** Globally Declared Variables ***"
        /// <summary>
        /// Opened by Scan and left open for GetFolderItems, GetMail and getBuffer. m_objBReader
        /// reads the same stream, so a seek through either moves both.
        /// </summary>
        internal FileStream m_objFS;
        internal BinaryReader m_objBReader;
        /// <summary>
        /// Used to reject block sizes that would run past the end of the file.
        /// </summary>
        internal Int64 m_FileLength;
        /// <summary>
        /// Position 0 holds the header's folder offset and positions from 1 hold node offsets; node
        /// keys, and each mail node's Data, are positions in this list.
        /// </summary>
        internal List<Int64> m_indexTblOffsetList;
        /// <summary>
        /// Text pieces of the mail being parsed; readSubNodeBlock fills it and always clears it in
        /// its finally block.
        /// </summary>
        internal List<string> m_HtmlString;
        #endregion
        #region "*** Private members ***"
        /// <summary>
        /// Folder id string to Folder, filled in raiseFolderFoundEvent and read by getFolderObject.
        /// </summary>
        internal Hashtable m_pfcFolders;
        internal Dictionary<long, ItemNode> m_DicFolder;
        internal Dictionary<long, ItemNode> m_DictMail;
        /// <summary>
        /// Parent key to its mail nodes, filled by mapMailItemToFolder during Scan.
        /// </summary>
        internal Dictionary<long, List<ItemNode>> m_DictMapFolderIdToMail;
        /// <summary>
        /// Merged embedded part data for the mail being parsed; filled by mergeAttachmentsByte and
        /// cleared by ProcessAttachments.
        /// </summary>
        internal List<Byte[]> attlistBytes;
        /// <summary>
        /// Keys already raised, so generateFolderPath skips folders reached earlier through a Child
        /// chain.
        /// </summary>
        internal List<long> m_lstRaisedFolders;
        internal string m_StrFileName;
        internal string m_strReaderID;
        internal string m_strMailBoxID;
        internal string m_strMailBoxName;
        /// <summary>
        /// Counts how many times a first node's name was replaced by the source path; the check in
        /// readFolders allows it only once.
        /// </summary>
        internal int MailBoxnamecnt;
        static int lengthHeader = 0;
        /// <summary>
        /// A single static logger shared by all instances and clones.
        /// </summary>
        internal static ILog m_ObjLog = LogManager.GetLogger("PFC Reader");
        #endregion
    }
}
