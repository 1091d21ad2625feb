using System;
using System.IO;
using System.Text;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MsgEngine;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using Logger;
using PrinoVex.Core.CardContact;
using PrinoVex.Recovery.PfcFileReader;

namespace TORTEZA.SysMessaging.ReaderManager
{
    /// <summary>
    /// Kinds of file that a reader is made for.
    /// </summary>
    public enum ReaderFileType
    {
        NONE = 0,
        EML = 1,
        MBOX = 2,
        MSG = 3,
        VCF = 4,
        PFC = 5
    }

    /// <summary>
    /// Delegate of the found events that hand on items other than mails.
    /// </summary>
    /// <param name="p_obj">Item found</param>
    public delegate void ItemFound(object p_obj);

    /// <summary>
    /// Picks the reader for a file by its type, creates it through its factory and hands on
    /// the reader's events as its own.
    /// </summary>
    public class ReaderManager
    {
        #region Events

        public event MailboxFound eGetMailbox;
        public event FolderFound eGetFolder;
        public event MailFound eGetMail;
        public event AttachmentFound eGetAttachment;
        public event UpdatePercentage eGetPercentage;
        public event FolderItemsCompletion eFolderItemsCompleted;
        public event ItemFound eGetCalendar;
        public event ItemFound eGetContact;
        public event ItemFound eGetTask;
        public event ItemFound eGetNote;
        public event ItemFound eGetJournal;
        public event ItemFound eGetDistList;

        #endregion

        private ExceptionLogger m_objLogger = new ExceptionLogger("ReaderManager");

        /// <summary>
        /// Type of the file: a folder is read as EML files (or Maildir), a file by its
        /// extension; a file without one that starts with "From " is a mailbox.
        /// </summary>
        /// <param name="p_strSourcePath">File or folder to read</param>
        public static ReaderFileType GetFileType(string p_strSourcePath)
        {
            if (Directory.Exists(p_strSourcePath)) return ReaderFileType.EML;
            switch (Path.GetExtension(p_strSourcePath).ToLower())
            {
                case ".eml":
                case ".emlx":
                    return ReaderFileType.EML;
                case ".mbox":
                case ".mbx":
                    return ReaderFileType.MBOX;
                case ".msg":
                    return ReaderFileType.MSG;
                case ".vcf":
                    return ReaderFileType.VCF;
                case ".pfc":
                    return ReaderFileType.PFC;
                case "":
                    if (File.Exists(p_strSourcePath))
                    {
                        byte[] l_arrStart = new byte[5];
                        int l_iRead;
                        using (FileStream l_objStream = File.OpenRead(p_strSourcePath))
                            l_iRead = l_objStream.Read(l_arrStart, 0, 5);
                        if (l_iRead == 5 && Encoding.ASCII.GetString(l_arrStart) == "From ") return ReaderFileType.MBOX;
                    }
                    break;
            }
            return ReaderFileType.NONE;
        }

        /// <summary>
        /// Factory of the reader of a file type; null for a type that has no reader here.
        /// </summary>
        public static IReaderFactory2 GetReaderFactory(ReaderFileType p_objFileType)
        {
            switch (p_objFileType)
            {
                case ReaderFileType.EML:
                    return new EMLFactoryClass();
                case ReaderFileType.MBOX:
                    return new MBOXFactoryClass();
                case ReaderFileType.MSG:
                    return new MSGFactoryClass();
                case ReaderFileType.VCF:
                    return new CardContactFactoryClass();
                case ReaderFileType.PFC:
                    return new PFCFactoryClass();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates the reader for a file or folder and hands on its events.
        /// </summary>
        /// <param name="p_strSourcePath">File or folder to read</param>
        /// <param name="p_strDestFolderPath">Folder for the reader's temporary files</param>
        /// <returns>The reader, or null when no reader reads that file</returns>
        public IReader2 CreateReader(string p_strSourcePath, string p_strDestFolderPath)
        {
            IReader2 l_objReader = null;
            try
            {
                ReaderFileType l_objFileType = GetFileType(p_strSourcePath);
                IReaderFactory2 l_objFactory = GetReaderFactory(l_objFileType);
                if (l_objFactory == null)
                {
                    m_objLogger.LogError("ReaderManager", "CreateReader", p_strSourcePath + " has no reader");
                    return null;
                }
                CreateParam l_objParams = default(CreateParam);
                l_objParams.m_strSourcePath = p_strSourcePath;
                l_objParams.m_strDestinationPath = p_strDestFolderPath;
                l_objParams.m_strFileType = l_objFileType.ToString();
                l_objReader = l_objFactory.CreateInstance(l_objParams, Message.CHECK);
                if (l_objReader != null) RegisterEvents(l_objReader);
            }
            catch (Exception ex)
            {
                m_objLogger.LogError("ReaderManager", "CreateReader", ex);
            }
            return l_objReader;
        }

        /// <summary>
        /// Hands on the events of a reader as the events of this manager.
        /// </summary>
        private void RegisterEvents(IReader2 p_objReader)
        {
            p_objReader.eGetMailbox += delegate (object p_obj) { if (eGetMailbox != null) eGetMailbox(p_obj); };
            p_objReader.eGetFolder += delegate (object p_obj) { if (eGetFolder != null) eGetFolder(p_obj); };
            p_objReader.eGetMail += delegate (object p_obj) { if (eGetMail != null) eGetMail(p_obj); };
            p_objReader.eGetAttachment += delegate (object p_obj) { if (eGetAttachment != null) eGetAttachment(p_obj); };
            p_objReader.eGetPercentage += delegate (int p_iPercent) { if (eGetPercentage != null) eGetPercentage(p_iPercent); };
            p_objReader.eFolderItemsCompletion += delegate (ClsFolderCompletion p_objFC) { if (eFolderItemsCompleted != null) eFolderItemsCompleted(p_objFC); };
            p_objReader.eventCalendarFound += delegate (AppointmentItem p_obj) { if (eGetCalendar != null) eGetCalendar(p_obj); };
            p_objReader.eventContactFound += delegate (ContactItem p_obj) { if (eGetContact != null) eGetContact(p_obj); };
            p_objReader.eventTaskFound += delegate (TaskItem p_obj) { if (eGetTask != null) eGetTask(p_obj); };
            p_objReader.eventNoteFound += delegate (NoteItem p_obj) { if (eGetNote != null) eGetNote(p_obj); };
            p_objReader.eventJournalFound += delegate (JournalItem p_obj) { if (eGetJournal != null) eGetJournal(p_obj); };
            p_objReader.eventDistListFound += delegate (DistListItem p_obj) { if (eGetDistList != null) eGetDistList(p_obj); };
        }
    }
}
