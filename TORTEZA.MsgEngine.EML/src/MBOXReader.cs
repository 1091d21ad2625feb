using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using Logger;
using Attachment = TORTEZA.SysMessagingItems.Attachment;

namespace TORTEZA.MsgEngine
{
    /// <summary>
    /// MBOX Reader class for reading a mailbox file: one folder named after the file, whose
    /// messages start at each "From " line. Each message is written out as an EML file and read
    /// through the EML reader's MIME path.
    /// </summary>
    public class MBOXReader : IReader2, ICloneable
    {
        #region Variable Definitions

        private bool m_bStopProcess;
        private string strSrcFilePath = String.Empty;
        private string strDestFolderPath = String.Empty;
        private Guid m_readerId;
        private ExceptionLogger m_objLogger = null;
        /// <summary>
        /// Reader whose MIME path reads every message of the mailbox.
        /// </summary>
        private EMLReader m_objEMLReader = null;
        private Mailbox m_Mailbox;
        private FolderEntry m_FolderEntry;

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
            get { return m_readerId; }
            set { m_readerId = value; }
        }
        #endregion

        #region Events

        public event CalendarFound eventCalendarFound;
        public event ContactFound eventContactFound;
        public event TaskFound eventTaskFound;
        public event NoteFound eventNoteFound;
        public event JournalFound eventJournalFound;
        public event DistributionListFound eventDistListFound;
        public event TORTEZA.Reader.MailboxFound eGetMailbox;
        public event TORTEZA.Reader.FolderFound eGetFolder;
        public event TORTEZA.Reader.MailFound eGetMail;
        public event TORTEZA.Reader.AttachmentFound eGetAttachment;
        public event UpdatePercentage eGetPercentage;
        public event FolderItemsCompletion eFolderItemsCompletion;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for MBOXReader class
        /// </summary>
        /// <param name="p_strMboxFilePath">Path of the MBOX file</param>
        /// <param name="p_strViewType">View type</param>
        /// <param name="p_strDestFolderPath">Folder where the messages are written out</param>
        /// <param name="p_strkey">Key of the caller</param>
        public MBOXReader(string p_strMboxFilePath, string p_strViewType, string p_strDestFolderPath, string p_strkey)
        {
            m_objLogger = new ExceptionLogger("MBOXReader");
            m_objEMLReader = new EMLReader(p_strMboxFilePath, p_strViewType, p_strDestFolderPath, p_strkey);
            m_strSrcFilePath = p_strMboxFilePath;
            m_strDestFolderPath = p_strDestFolderPath;
            // The id of this file, which the EML reader takes from its path (and builds the ids of the mails'
            // attachments with).
            m_ReaderGuid = m_objEMLReader.m_ReaderGuid;
            m_Mailbox = new Mailbox(m_objEMLReader.M_MailBoxId, Path.GetFileName(p_strMboxFilePath));
        }

        /// <summary>
        /// Constructor for MBOXReader class from a saved scan.
        /// </summary>
        /// <param name="p_objDeSerialiseParams"></param>
        /// <param name="p_strkey"></param>
        public MBOXReader(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
            : this(p_objDeSerialiseParams.m_strSourcePath, p_objDeSerialiseParams.m_strType, p_objDeSerialiseParams.m_strDestinationPath, p_strkey)
        {
            DeSerialize(p_objDeSerialiseParams.m_strDeserialiseFilePath);
        }

        #endregion

        #region MBOX splitting

        /// <summary>
        /// Splits a mailbox file into one EML file a message in the given folder. A line that
        /// starts with "From " begins a message and is not part of it; a line ">From " (or with
        /// more '>') loses one '>'. Lines before the first "From " line are not a message, nor is
        /// the empty line that parts a message from the next "From " line (or the end of the file).
        /// </summary>
        /// <param name="p_strMboxPath">Path of the MBOX file</param>
        /// <param name="p_strOutFolder">Folder for the EML files</param>
        /// <returns>Paths of the EML files, in mailbox order</returns>
        public static List<string> SplitMbox(string p_strMboxPath, string p_strOutFolder)
        {
            List<string> l_lstFiles = new List<string>();
            FileStream l_objOut = null;
            MemoryStream l_objLine = new MemoryStream();
            byte[] l_arrEmpty = null;
            try
            {
                using (FileStream l_objIn = File.OpenRead(p_strMboxPath))
                {
                    int l_iByte;
                    do
                    {
                        l_iByte = l_objIn.ReadByte();
                        if (l_iByte != -1) l_objLine.WriteByte((byte)l_iByte);
                        if ((l_iByte == '\n' || l_iByte == -1) && l_objLine.Length > 0)
                        {
                            byte[] l_arrLine = l_objLine.ToArray();
                            l_objLine.SetLength(0);
                            if (IsFromLine(l_arrLine, 0))
                            {
                                l_arrEmpty = null;
                                if (l_objOut != null) l_objOut.Close();
                                if (!Directory.Exists(p_strOutFolder)) Directory.CreateDirectory(p_strOutFolder);
                                string l_strFile = Path.Combine(p_strOutFolder, (l_lstFiles.Count + 1).ToString() + ".eml");
                                l_objOut = File.Create(l_strFile);
                                l_lstFiles.Add(l_strFile);
                            }
                            else if (l_objOut != null)
                            {
                                // An empty line is written once the next line shows it is no parting line.
                                if (l_arrEmpty != null) l_objOut.Write(l_arrEmpty, 0, l_arrEmpty.Length);
                                l_arrEmpty = (l_arrLine.Length == 1 || (l_arrLine.Length == 2 && l_arrLine[0] == '\r')) && l_arrLine[l_arrLine.Length - 1] == '\n' ? l_arrLine : null;
                                int l_iQuotes = 0;
                                while (l_iQuotes < l_arrLine.Length && l_arrLine[l_iQuotes] == '>') l_iQuotes++;
                                int l_iStart = (l_iQuotes > 0 && IsFromLine(l_arrLine, l_iQuotes)) ? 1 : 0;
                                if (l_arrEmpty == null) l_objOut.Write(l_arrLine, l_iStart, l_arrLine.Length - l_iStart);
                            }
                        }
                    } while (l_iByte != -1);
                }
            }
            finally
            {
                if (l_objOut != null) l_objOut.Close();
            }
            return l_lstFiles;
        }

        /// <summary>
        /// Whether the line holds "From " at the given index.
        /// </summary>
        private static bool IsFromLine(byte[] p_arrLine, int p_iIndex)
        {
            return p_arrLine.Length >= p_iIndex + 5 && p_arrLine[p_iIndex] == 'F' && p_arrLine[p_iIndex + 1] == 'r'
                && p_arrLine[p_iIndex + 2] == 'o' && p_arrLine[p_iIndex + 3] == 'm' && p_arrLine[p_iIndex + 4] == ' ';
        }

        #endregion

        #region IReader Members

        /// <summary>
        /// Scans the MBOX file: raises its mailbox, its folder, each of its mails, then the folder's completion.
        /// </summary>
        /// <param name="p_objScanParams"></param>
        /// <returns>false when the file is no mailbox or the scan was stopped</returns>
        public bool Scan(ScanParams p_objScanParams)
        {
            List<string> l_lstFiles = null;
            try
            {
                l_lstFiles = SplitMbox(m_strSrcFilePath, Path.Combine(m_strDestFolderPath, m_ReaderGuid.ToString() + "_" + Guid.NewGuid().ToString()));
                if (l_lstFiles.Count == 0)
                {
                    m_objLogger.LogError("MBOXReader", "MBOX FILE => ", m_strSrcFilePath + " is not valid file");
                    return false;
                }
                if (eGetMailbox != null) eGetMailbox(m_Mailbox);

                string l_strFolderName = Path.GetFileNameWithoutExtension(m_strSrcFilePath);
                FolderID l_objFolderId = new FolderID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, Guid.NewGuid().ToString());
                Folder l_objFolder = new Folder(l_objFolderId, m_Mailbox.m_strMailboxName, m_Mailbox.m_objMailboxID.m_strMailboxID, l_strFolderName);
                l_objFolder.m_FolderType = FolderType.IPF_NOTE;
                l_objFolder.m_folderPath = "\\\\" + m_Mailbox.m_strMailboxName + "\\" + l_strFolderName + "\\";
                m_FolderEntry = new FolderEntry();
                m_FolderEntry.folder = l_objFolder;
                m_FolderEntry.FolderPath = Path.GetDirectoryName(l_lstFiles[0]);
                m_FolderEntry.folderEntryPath = l_objFolder.m_folderPath;
                if (eGetFolder != null) eGetFolder(l_objFolder);

                uint l_uiCount = 0;
                for (int i = 0; i < l_lstFiles.Count; i++)
                {
                    if (m_bStopProcess) return false;
                    MailID l_objMailId = new MailID(l_objFolderId.m_objMailboxId.m_strReaderID, l_objFolderId.m_objMailboxId.m_strMailboxID, l_objFolderId.m_strFolderID, Guid.NewGuid().ToString());
                    m_FolderEntry.MailList.Add(l_objMailId.GetUniqueID(), l_lstFiles[i]);
                    if (p_objScanParams != null && p_objScanParams.m_objScanType.Equals(ScanType.NONE_EXCEPT_FOLDERS)) continue;
                    Mail l_objMail = m_objEMLReader.getMailObj(l_objMailId, l_objFolder.m_folderPath, l_lstFiles[i], true, true, false, 0);
                    if (l_objMail != null) l_uiCount++;
                    if (eGetMail != null && l_objMail != null) eGetMail(l_objMail);
                    if (eGetPercentage != null) eGetPercentage((i + 1) * 100 / l_lstFiles.Count);
                }
                EMLReader.RaiseFolderCompletion(eFolderItemsCompletion, l_objFolderId, l_uiCount);
                return !m_bStopProcess;
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("MBOXReader", "Scan", excep);
            }
            return false;
        }

        /// <summary>
        /// Raises the mails of a scanned folder again, then its completion.
        /// </summary>
        public uint GetFolderItems(FolderID p_objFolderId)
        {
            return GetFolderItems(null, p_objFolderId);
        }

        /// <summary>
        /// Raises the mails of a scanned folder again, then its completion.
        /// </summary>
        public uint GetFolderItems(GetParams p_objGetParams, FolderID p_objFolderIds)
        {
            uint l_uiCount = 0;
            try
            {
                if (m_FolderEntry != null && p_objFolderIds != null && m_FolderEntry.folder.m_objFolderID.m_strFolderID == p_objFolderIds.m_strFolderID)
                {
                    foreach (string l_strUniqueId in m_FolderEntry.MailList.Keys)
                    {
                        if (m_bStopProcess) break;
                        Mail l_objMail = m_objEMLReader.getMailObj(MailID.GetMailIDObject(l_strUniqueId), m_FolderEntry.folderEntryPath, m_FolderEntry.MailList[l_strUniqueId], true, false, false, 0);
                        if (l_objMail != null)
                        {
                            l_uiCount++;
                            if (eGetMail != null) eGetMail(l_objMail);
                        }
                    }
                }
                EMLReader.RaiseFolderCompletion(eFolderItemsCompletion, p_objFolderIds, l_uiCount);
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("MBOXReader", "GetFolderItems", excep);
            }
            return l_uiCount;
        }

        /// <summary>
        /// Reads one scanned mail again.
        /// </summary>
        public Mail GetMail(MailID p_objMailId)
        {
            return GetMail(null, p_objMailId);
        }

        /// <summary>
        /// Reads one scanned mail again; null for a mail that is not in the mailbox.
        /// </summary>
        public Mail GetMail(GetParams p_objGetParams, MailID p_objMailId)
        {
            string l_strFile = null;
            if (m_FolderEntry == null || p_objMailId == null || !m_FolderEntry.MailList.TryGetValue(p_objMailId.GetUniqueID(), out l_strFile)) return null;
            return m_objEMLReader.getMailObj(p_objMailId, m_FolderEntry.folderEntryPath, l_strFile, false, false, false, 0);
        }

        /// <summary>
        /// Raises each of the given mails.
        /// </summary>
        public uint GetMailList(GetParams p_objGetParams, MailID[] p_objMailId)
        {
            uint l_uiCount = 0;
            foreach (MailID l_objMailId in p_objMailId)
            {
                Mail l_objMail = GetMail(p_objGetParams, l_objMailId);
                if (l_objMail != null)
                {
                    l_uiCount++;
                    if (eGetMail != null) eGetMail(l_objMail);
                }
            }
            return l_uiCount;
        }

        /// <summary>
        /// Raises each of the given mails.
        /// </summary>
        public uint GetMailList(MailID[] p_objMailIds)
        {
            return GetMailList(null, p_objMailIds);
        }

        /// <summary>
        /// Reads the attachment at the index its ID holds from its mail.
        /// </summary>
        public Attachment GetAttachment(AttachmentID p_objAttachmentId)
        {
            try
            {
                Mail l_objMail = GetMail((MailID)p_objAttachmentId.m_objItemID);
                if (l_objMail != null) return (Attachment)l_objMail.Attachments[int.Parse(p_objAttachmentId.m_strAttachmentID)];
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("MBOXReader", "GetAttachment", excep);
            }
            return null;
        }

        /// <summary>
        /// Raises the mailbox of the file.
        /// </summary>
        public uint GetAllMailBoxes()
        {
            if (eGetMailbox == null) return 0;
            eGetMailbox(m_Mailbox);
            return 1;
        }

        /// <summary>
        /// Raises the folder of the file once it is scanned.
        /// </summary>
        public uint GetAllFolders(MailboxID p_objMailBoxId)
        {
            if (m_FolderEntry == null || eGetFolder == null) return 0;
            eGetFolder(m_FolderEntry.folder);
            return 1;
        }

        public Guid GetReaderGuid()
        {
            return m_ReaderGuid;
        }

        public void Reset()
        {
            m_bStopProcess = false;
        }

        public bool StopProcess()
        {
            if (m_bStopProcess) return false;
            m_bStopProcess = true;
            return true;
        }

        public string GetReaderSubType()
        {
            return string.Empty;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Saves the scan: reader Guid, source, destination and the scanned folder.
        /// </summary>
        public bool Serialize(string p_strSerialiseFilePath)
        {
            try
            {
                using (Stream l_objStream = File.Open(p_strSerialiseFilePath, FileMode.Create))
                {
                    BinaryFormatter l_objFormatter = new BinaryFormatter();
                    l_objFormatter.Serialize(l_objStream, m_ReaderGuid);
                    l_objFormatter.Serialize(l_objStream, m_strSrcFilePath);
                    l_objFormatter.Serialize(l_objStream, m_strDestFolderPath);
                    l_objFormatter.Serialize(l_objStream, m_FolderEntry);
                }
                return true;
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("MBOXReader", "Serialize", excep);
            }
            return false;
        }

        /// <summary>
        /// Restores a scan that Serialize saved.
        /// </summary>
        public bool DeSerialize(string p_strDeSerialiseFilePath)
        {
            try
            {
                if (!File.Exists(p_strDeSerialiseFilePath)) return false;
                using (Stream l_objStream = File.Open(p_strDeSerialiseFilePath, FileMode.Open))
                {
                    BinaryFormatter l_objFormatter = new BinaryFormatter();
                    l_objFormatter.Binder = new EMLReader.SavedStateBinder();
                    m_ReaderGuid = (Guid)l_objFormatter.Deserialize(l_objStream);
                    m_strSrcFilePath = (string)l_objFormatter.Deserialize(l_objStream);
                    m_strDestFolderPath = (string)l_objFormatter.Deserialize(l_objStream);
                    m_FolderEntry = (FolderEntry)l_objFormatter.Deserialize(l_objStream);
                }
                return true;
            }
            catch (Exception excep)
            {
                m_objLogger.LogError("MBOXReader", "DeSerialize", excep);
            }
            return false;
        }

        #endregion

        #region IReader2 Not Implemented

        public uint GetAttachmentsFromAttachmentIds(AttachmentID[] p_objAttachmentIds) { throw new NotImplementedException("Method not implemented"); }
        public uint GetContactList(GetParams p_objGetParams, ContactID[] p_objContactIDs) { throw new NotImplementedException(); }
        public uint GetCalendarList(GetParams p_objGetParams, AppointmentID[] p_objCalendarIDs) { throw new NotImplementedException(); }
        public uint GetNoteList(GetParams p_objGetParams, NoteID[] p_objNotesIDs) { throw new NotImplementedException(); }
        public uint GetTaskList(GetParams p_objGetParams, TaskID[] p_objTaskIDs) { throw new NotImplementedException(); }
        public uint GetJournalList(GetParams p_objGetParams, JournalID[] p_objJournalIDs) { throw new NotImplementedException(); }
        public uint GetDistributionItemsList(GetParams p_objGetParams, DistributionListID[] p_objMailId) { throw new NotImplementedException(); }
        public JournalItem GetJournal(GetParams p_objGetParams, JournalID p_objJournalID) { throw new NotImplementedException(); }
        public NoteItem GetNote(GetParams p_objGetParams, NoteID p_objNoteID) { throw new NotImplementedException(); }
        public TaskItem GetTask(GetParams p_objGetParams, TaskID p_objTaskID) { throw new NotImplementedException(); }
        public ContactItem GetContact(GetParams p_objGetParams, ContactID p_objContactID) { throw new NotImplementedException(); }
        public AppointmentItem GetCalendar(GetParams p_objGetParams, AppointmentID p_objCalendarID) { throw new NotImplementedException(); }
        public DistListItem GetDistributionList(GetParams p_objGetParams, DistributionListID p_objDistributionListID) { throw new NotImplementedException(); }

        #endregion
    }
}
