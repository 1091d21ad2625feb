/*
 * Reads a vCard file as one mailbox holding one folder of contacts, and serves them through the
 * IReader/IReader2 events and lookups. Scan does the work: it finds the file's charset, parses the
 * contacts with CardContactStandardReader, raises eGetMailbox and eGetFolder, then turns each
 * parsed entry into a ContactItem, stores it in m_ContactItem and m_ContactDic, and raises
 * eventContactFound. The other getters only replay or look up what Scan stored, so they yield
 * nothing until Scan has run. StopProcess and Reset set and clear a flag that the contact loops
 * check between items, and most errors are logged or swallowed rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using Logger;
using Aspose.Email.Mapi;


namespace PrinoVex.Core.CardContact
{
    public class CardContactManager : IReader2, IReader
    {
        /// <summary>
        /// A new value is made per instance by the constructor, and its string form becomes
        /// m_ReaderID, the reader part of every mailbox and contact ID.
        /// </summary>
        public Guid m_ReaderGuid
        {
            get;
            set;
        }
        string CLASS_NAME;
        static ExceptionLogger m_objLogFile = new ExceptionLogger("CardContactManager");
        /// <summary>
        /// Static, so it is shared by all instances; Scan copies its own strSrcFilePath into it
        /// before reading, which keeps each scan on its own file.
        /// </summary>
        public static string m_strSourcePath;
        MailboxID m_mailBoxId;
        public MailboxID M_MailBoxId
        {
            get { return m_mailBoxId; }
            set { m_mailBoxId = value; }
        }
        string m_ReaderID;
        /// <summary>
        /// Contacts from Scan keyed by their contact ID string, used by GetContact and
        /// GetAttachment.
        /// </summary>
        public Dictionary<string, ContactItem> m_ContactDic;

        string m_strMailBoxName = null;
        string m_strMailBoxID = null;
        MailboxID m_objMailBoxID = null;
        Mailbox m_objMailBox = null;
        FolderID folderId = null;
        /// <summary>
        /// The folders created by FileScan, keyed by folder ID; one per scan that found contacts.
        /// </summary>
        public Dictionary<string, Folder> m_FolderList;
        /// <summary>
        /// The raw entries returned by CardContactReader.ReadInto; its count is the folder item
        /// count reported in completion events.
        /// </summary>
        ArrayList m_ContactList = null;
        /// <summary>
        /// The converted ContactItems in file order, replayed by GetFolderItems and GetContactList.
        /// </summary>
        ArrayList m_ContactItem = null;
        Folder m_folder = null;
        string strSrcFilePath = null;
        string strDestFolderPath = null;

        public string m_strSrcFilePath
        {
            get { return strSrcFilePath; }
            set { strSrcFilePath = value; }
        }

        public string m_strDestFolderPath
        {
            get { return strDestFolderPath; }
            set { strDestFolderPath = value; }
        }
       
        string m_strFolderID = null;
        /// <summary>
        /// Checked between contacts in Scan and GetFolderItems; once set, the loops stop early
        /// until Reset clears it.
        /// </summary>
        protected bool m_StopFlag = false;
        /// <summary>
        /// The charset name taken from the file; it stays empty when no usable CHARSET parameter is
        /// found, which makes Scan fall back to default decoding.
        /// </summary>
        string encodingType=string.Empty;

        public event CalendarFound eventCalendarFound;
        public event ContactFound eventContactFound;
        public event DistributionListFound eventDistListFound;
        public event JournalFound eventJournalFound;
        public event NoteFound eventNoteFound;
        public event TaskFound eventTaskFound;
        public event FolderItemsCompletion eFolderItemsCompletion;
        public event AttachmentFound eGetAttachment;
        public event FolderFound eGetFolder;
        public event MailFound eGetMail;
        public event MailboxFound eGetMailbox;
        public event UpdatePercentage eGetPercentage;
        /// <summary>
        /// Static and shared by all instances: Scan fills it from the file and clears it after the
        /// first contact and again when the scan ends.
        /// </summary>
        public static MapiContact vCardMapiContact = null;

        /// <summary>
        /// The key must equal the fixed string exactly; if it is empty or differs, the exception is
        /// only logged, so the instance exists but its dictionaries and lists stay null and later
        /// calls fail.
        /// </summary>
        public CardContactManager(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
        {
            CLASS_NAME = "CardContactManager";
            m_ReaderID = string.Empty;
            m_ContactDic = null;
            m_strMailBoxName = null;
            m_strMailBoxID = null;
            m_objMailBoxID = null;
            m_objMailBox = null;
            folderId = null;
            m_FolderList = null;
            m_ContactList = null;
            m_ContactItem = null;
            m_folder = null;
            strSrcFilePath = null;
            strDestFolderPath = null;
            m_strFolderID = null;
            encodingType=string.Empty;
            const string METHOD_NAME = "CardContactManager";
            try
            {
                if (string.IsNullOrEmpty(p_strkey))
                    throw new ArgumentNullException(p_strkey);
                if (!"{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}".Equals(p_strkey))
                    throw new Exception();

                m_ReaderGuid = Guid.NewGuid();
                m_ReaderID = m_ReaderGuid.ToString();
                m_ContactDic = new Dictionary<string, ContactItem>();
                m_FolderList = new Dictionary<string, Folder>();
                m_ContactItem = new ArrayList();
                m_strSourcePath = p_objDeSerialiseParams.m_strSourcePath;
                strSrcFilePath = p_objDeSerialiseParams.m_strSourcePath;
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, Ex);
            }
        }

        /// <summary>
        /// Returns null when the ID string is null or unknown; a null ID object raises an exception
        /// that is logged, so null is returned then too.
        /// </summary>
        public ContactItem GetContact(GetParams p_objGetParams, ContactID p_objContactID)
        {
            const string METHOD_NAME = "GetContact";

            ContactItem objContactItem = null;
            try
            {
                if (p_objContactID.strContactID != null)
                    m_ContactDic.TryGetValue(p_objContactID.strContactID, out objContactItem);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
            return objContactItem;
        }

        /// <summary>
        /// Also returns null-safe zero when the folder ID is null, because TryGetValue then throws
        /// and the exception is logged.
        /// </summary>
        public uint GetFolderItems(GetParams p_objGetParams, FolderID p_objFolderIds)
        {
            const string METHOD_NAME = "GetFolderItems";

           
            try
            {
                m_strFolderID = p_objFolderIds.m_strFolderID;
                Folder objFolderInfo = null;

                m_FolderList.TryGetValue(m_strFolderID, out objFolderInfo);
                // Replays the contacts gathered by Scan instead of rereading the file, so it
                // yields nothing until Scan has run. The reported count comes from m_ContactList,
                // which is null before Scan, in which case zero is returned.
                foreach (ContactItem contactItem in m_ContactItem)
                {
                    if (m_StopFlag)
                    {
                        break;
                    }
                    else
                    {
                        if (eventContactFound != null)
                            eventContactFound(contactItem);
                    }
                }
                raiseFolderCompletionEvent(objFolderInfo, m_ContactList.Count);
                GC.Collect();
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
            return m_ContactList == null ? 0 : (uint)m_ContactList.Count;
        }

        /// <summary>
        /// Finds the contact by the generic item ID and returns its attachment whose ID string
        /// matches; an unknown contact leaves a null item whose Attachments access throws, and that
        /// exception is swallowed, giving null.
        /// </summary>
        public Attachment GetAttachment(AttachmentID p_objAttachmentID)
        {
           

            ContactItem p_objImageInfo = null;
            try
            {
                m_ContactDic.TryGetValue(p_objAttachmentID.m_objItemID.m_strGenericID,
                       out p_objImageInfo);
                foreach (Attachment objAttach in ((GenericMessageItem)p_objImageInfo).Attachments)
                {
                    Attachment objAttachment = (Attachment)objAttach;
                    if (p_objAttachmentID.m_strAttachmentID.Equals(objAttachment.Attachment_ID.m_strAttachmentID))
                    {
                        return (Attachment)objAttach;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns 1 without raising any events or reading the contacts.
        /// </summary>
        public uint GetFolderItems(FolderID p_objFolderIds)
        {
            return 1;
        }

        /// <summary>
        /// Clears the stop flag so a later Scan or GetFolderItems runs through all contacts.
        /// </summary>
        public void Reset()
        {
            m_StopFlag = false;
        }

        /// <summary>
        /// Returns true only when at least one contact was converted and the stop flag was not set;
        /// an empty file or a stop request gives false.
        /// </summary>
        public bool Scan(ScanParams p_objScanParams)
        {       
                string METHOD_NAME = "Scan";
                ContactItem p_objContactInfo = null;
                bool m_bSucceded = false;
                m_strSourcePath = strSrcFilePath;
                try
                {
                    // Parses the file with Aspose.Email into the static MAPI contact; a failure is
                    // ignored and leaves the field as it was, and the text parse below goes on
                    // regardless.
                    vCardMapiContact = MapiContact.FromVCard(m_strSourcePath);
                }
                catch (Exception)
                {
                }

                try
                {
                    // This reader is used only to find the charset line; the contacts themselves
                    // are read through fresh readers opened on the same path.
                    using (StreamReader objStreamReader = new StreamReader(m_strSourcePath))
                    {
                        CardContactReader objCardContactReader = new CardContactStandardReader();
                        ReadvCardFileAsPerEncodingType(objStreamReader, objCardContactReader);
                        // When no charset was applied and nothing has been read yet, the whole
                        // file is read again with StreamReader's default encoding detection.
                        if (m_ContactList == null || encodingType == string.Empty)
                        {
                            StreamReader objDefaultEncodingReader = new StreamReader(m_strSourcePath);
                            m_ContactList = objCardContactReader.ReadInto(objDefaultEncodingReader);
                        }
                        
                        // The mailbox and folder exist only when contacts were found; the ID built
                        // in the loop below needs both, and the loop does not run on an empty
                        // list.
                        if (m_ContactList.Count != 0)
                        {
                            RaiseMailBoxFoundEvent();
                            FileScan();
                        }
                        foreach (object objContact in m_ContactList)
                        {
                            AssignProperties objAssignProperties = new AssignProperties();
                            ContactItem p_objContact = new ContactItem();
                            string strId = Guid.NewGuid().ToString();
                            // Each contact gets a fresh GUID, so the same entry scanned twice gets
                            // two different IDs and the dictionary Add cannot collide.
                            p_objContact.Contact_ID = new ContactID(m_ReaderID, m_objMailBoxID.m_strMailboxID, folderId.m_strFolderID, strId);
                            p_objContactInfo = objAssignProperties.AssignContactProperty(objContact, p_objContact);
                            // The parsed MAPI contact is the file's first contact, so it fills that contact only.
                            vCardMapiContact = null;

                            m_ContactItem.Add(p_objContactInfo);
                            m_ContactDic.Add(p_objContactInfo.Contact_ID.strContactID, p_objContactInfo);
                            if (eventContactFound != null)
                                eventContactFound(p_objContactInfo);

                            // The flag is checked after the contact has been stored and raised, so
                            // a stop still delivers the current contact.
                            if (m_StopFlag)
                            {
                                m_bSucceded = false;
                                break;
                            }
                            else
                            {
                                m_bSucceded = true;
                            }
                        }
                        // The folder's count, as GetFolderItems reports it.
                        raiseFolderCompletionEvent(m_folder, m_ContactList.Count);
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
                }
                finally
                {
                    // Clearing it here keeps a MAPI contact from a failed or stopped scan from
                    // reaching the next instance through the static field.
                    if (vCardMapiContact != null)
                        vCardMapiContact = null;
                }
                return m_bSucceded;
           
        }

        /// <summary>
        /// Scans lines until the first one that contains CHARSET, then rereads the whole file from
        /// its start with that encoding into m_ContactList; the text reader passed in is only
        /// advanced, not used for the contacts.
        /// </summary>
        public void ReadvCardFileAsPerEncodingType(TextReader textReader, CardContactReader reader)
        {
            bool blCharset = false;
            try
            {
                // Ends after the first CHARSET line, or when Peek returns -1 at the end of the
                // stream; a file with no such line leaves m_ContactList and encodingType
                // unchanged.
                while (!blCharset)
                {
                    int i = textReader.Peek();
                    if (i != -1)
                    {
                        String line = textReader.ReadLine();
                        if (line != null && line.IndexOf("CHARSET", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            // For "N;CHARSET=UTF-8:Doe;John" the parts are "N", "CHARSET=UTF-8",
                            // "Doe" and "John"; only the first part that contains charset is used.
                            string[] vcardString = line.Split(new[] { ':', ';' });
                            for (int index = 0; index < vcardString.Length; index++)
                            {
                                if (vcardString[index].IndexOf("charset", StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    int equalIndex = vcardString[index].IndexOf('=');
                                    // Requires at least one character after '=': in
                                    // "CHARSET=UTF-8" '=' is at 7 of 13 characters, giving
                                    // "UTF-8", while "CHARSET=" yields nothing.
                                    if (equalIndex >= 0 && equalIndex < vcardString[index].Length - 1)
                                    {
                                        encodingType = vcardString[index].Substring(equalIndex + 1).Trim();
                                    }
                                    break;
                                }
                            }
                            // An empty or unknown charset name makes GetEncoding throw; the catch
                            // below swallows it, so Scan falls back to default decoding.
                            StreamReader sr = new StreamReader(m_strSourcePath,System.Text.Encoding.GetEncoding(encodingType));
                            m_ContactList = reader.ReadInto(sr);
                            blCharset = true;
                            
                            break;
                        }
                    }
                    else
                    {
                        blCharset = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Needs m_objMailBox from RaiseMailBoxFoundEvent first; without it the
        /// NullReferenceException is logged and no folder is made.
        /// </summary>
        public bool FileScan()
        {
            string METHOD_NAME = "FileScan";
            bool ret = false;
           
            try
            {

                int indexOne = -1;
                // Keeps the full file name after the last backslash, extension included, replacing
                // the extensionless name set by RaiseMailBoxFoundEvent.
                if ((indexOne = m_strSourcePath.LastIndexOf("\\")) != -1)
                    m_strMailBoxName = m_strSourcePath.Substring(indexOne + 1);
                // For C:\data\people.vcf the folder is named "people.vcf" under mailbox "people",
                // and its path becomes \\people\people.vcf\.
                folderId = new FolderID(m_objMailBox.m_objMailboxID.m_strReaderID, m_objMailBox.m_objMailboxID.m_strMailboxID, Guid.NewGuid().ToString());
                m_folder = new Folder(folderId, m_objMailBox.m_strMailboxName, m_objMailBox.m_objMailboxID.m_strMailboxID, m_strSourcePath);
                m_folder.m_FolderType = FolderType.STVCard;
                // The folder's path under the export destination, in the form the other readers give it.
                m_folder.m_folderPath = "\\\\" + m_objMailBox.m_strMailboxName + "\\" + m_strMailBoxName + "\\";
                m_folder.m_strFolderName = m_strMailBoxName;
                m_FolderList.Add(m_folder.m_objFolderID.m_strFolderID, m_folder);
                if (eGetFolder != null)
                    eGetFolder(m_folder);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
            return ret;
        }

        /// <summary>
        /// Only sets the flag; the running loop sees it at its next check, and Reset must be called
        /// before a new pass.
        /// </summary>
        public bool StopProcess()
        {
            m_StopFlag = true;
            return m_StopFlag;
        }

        /// <summary>
        /// Builds the single mailbox for the file and raises eGetMailbox; Scan calls it before
        /// FileScan, which reads m_objMailBox.
        /// </summary>
        protected void RaiseMailBoxFoundEvent()
        {
            string METHOD_NAME = "RaiseMailBoxFoundEvent";
            try
            {
                // The ID is the string form of the path's hash, so the same path gives the same
                // mailbox ID within one process.
                m_strMailBoxID = Convert.ToString(m_strSourcePath.GetHashCode());
                int indexOne = -1;
                if ((indexOne = m_strSourcePath.LastIndexOf("\\")) != -1)
                    m_strMailBoxName = m_strSourcePath.Substring(indexOne + 1);
                // The file name without extension replaces the name just cut after the last
                // backslash; for C:\data\people.vcf it is "people".
                m_strMailBoxName = Path.GetFileNameWithoutExtension(m_strSourcePath);
                m_objMailBoxID = new MailboxID(m_ReaderID, m_strMailBoxID);
                m_objMailBox = new Mailbox(m_objMailBoxID, m_strMailBoxName);
                if (eGetMailbox != null)
                    eGetMailbox(m_objMailBox);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
        }

        private void raiseFolderCompletionEvent(Folder f_objFolder, int p_iMailCount)
        {
            string METHOD_NAME = "raiseFolderCompletionEvent";
            try
            {
                // Nothing is raised without a subscriber or before FileScan has made a folder, so
                // an empty file raises no completion event.
                if (eFolderItemsCompletion != null && f_objFolder != null)
                {
                    ClsFolderCompletion p_objFolderCompletion = new ClsFolderCompletion();
                    // Uses the folderId field rather than the passed folder; FileScan sets both
                    // from the same ID.
                    p_objFolderCompletion.m_objFolderID = folderId;
                    p_objFolderCompletion.m_uiFolderItemsCnt = (uint)p_iMailCount;

                    eFolderItemsCompletion(p_objFolderCompletion);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
        }

        public Guid GetReaderGuid()
        {
            return m_ReaderGuid;
        }

        public string GetReaderSubType()
        {
            return "VCF";
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so a clone shares the dictionaries, lists and
        /// event subscribers of this instance.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Raises eGetMailbox for the mailbox found by Scan; 0 before Scan has found one.
        /// </summary>
        public uint GetAllMailBoxes()
        {
            if (m_objMailBox == null)
                return 0;
            if (eGetMailbox != null)
                eGetMailbox(m_objMailBox);
            return 1;
        }

        /// <summary>
        /// Raises eGetFolder for each folder found by Scan.
        /// </summary>
        public uint GetAllFolders(MailboxID p_objMailBoxId)
        {
            foreach (Folder objFolder in m_FolderList.Values)
            {
                if (eGetFolder != null)
                    eGetFolder(objFolder);
            }
            return (uint)m_FolderList.Count;
        }

        /// <summary>
        /// Fills the array with the IDs of the contacts found by Scan, as many as it holds.
        /// </summary>
        public uint GetContactList(GetParams p_objGetParams, ContactID[] p_objContactIDs)
        {
            uint iCount = 0;
            foreach (ContactItem objContact in m_ContactItem)
            {
                // A null array gives 0; otherwise the count is the smaller of the contacts stored
                // and the array length.
                if (p_objContactIDs == null || iCount >= p_objContactIDs.Length)
                    break;
                p_objContactIDs[iCount++] = objContact.Contact_ID;
            }
            return iCount;
        }

        // A vCard file holds only contacts: the other item kinds, mails and attachments are none,
        // and the reader keeps no session to serialise.
        public uint GetCalendarList(GetParams p_objGetParams, AppointmentID[] p_objCalendarIDs) { return 0; }
        public uint GetNoteList(GetParams p_objGetParams, NoteID[] p_objNotesIDs) { return 0; }
        public uint GetTaskList(GetParams p_objGetParams, TaskID[] p_objTaskIDs) { return 0; }
        public uint GetJournalList(GetParams p_objGetParams, JournalID[] p_objJournalIDs) { return 0; }
        public uint GetMailList(GetParams p_objGetParams, MailID[] p_objMailId) { return 0; }
        public uint GetDistributionItemsList(GetParams p_objGetParams, DistributionListID[] p_objMailId) { return 0; }
        public JournalItem GetJournal(GetParams p_objGetParams, JournalID p_objJournalID) { return null; }
        public NoteItem GetNote(GetParams p_objGetParams, NoteID p_objNoteID) { return null; }
        public TaskItem GetTask(GetParams p_objGetParams, TaskID p_objTaskID) { return null; }
        public AppointmentItem GetCalendar(GetParams p_objGetParams, AppointmentID p_objCalendarID) { return null; }
        public DistListItem GetDistributionList(GetParams p_objGetParams, DistributionListID p_objDistributionListID) { return null; }
        public Mail GetMail(GetParams p_objGetParams, MailID p_objMailId) { return null; }
        public Mail GetMail(MailID p_objMailId) { return null; }
        public uint GetMailList(MailID[] p_objMailId) { return 0; }
        public uint GetAttachmentsFromAttachmentIds(AttachmentID[] p_objAttachmentIds) { return 0; }
        public bool Serialize(string p_strSerialiseFilePath) { return false; }
        public bool DeSerialize(string p_strDeSerialiseFilePath) { return false; }
    }
}
