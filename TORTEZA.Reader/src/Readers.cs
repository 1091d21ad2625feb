/*
 * Defines the reader contract used to scan a messaging source file and walk its mailboxes,
 * folders, mails and attachments. Callers subscribe to the events, then start work with Scan or
 * the Get methods. Scan and Serialize report success as bool, while several lookups return uint.
 */
using System;
using TORTEZA.SysMessagingItems;
using TORTEZA.MailExaminerCommon;

namespace TORTEZA.Reader
{
    public interface IReader
    {
        #region Properties
        Guid m_ReaderGuid { get; set; }
        string m_strDestFolderPath { get; set; }
        string m_strSrcFilePath { get; set; }
        #endregion

        /// <summary>
        /// The found-item events pass their payload as object, so subscribers must cast it to the
        /// type they expect.
        /// </summary>
        event MailboxFound eGetMailbox;
        event FolderFound eGetFolder;
        event MailFound eGetMail;
        event AttachmentFound eGetAttachment;
        event UpdatePercentage eGetPercentage;
        event FolderItemsCompletion eFolderItemsCompletion;

        //Methods
        bool StopProcess();
        void Reset();
        Guid GetReaderGuid();
        /// <summary>
        /// Method to Start the search for data on a given file.
        /// </summary>
        /// <param name="p_objScanParams"></param>
        /// <returns>Status of the operation</returns>
        bool Scan(ScanParams p_objScanParams);
        TORTEZA.SysMessagingItems.Mail GetMail(TORTEZA.SysMessagingItems.MailID p_objMailId);
        /// <summary>
        /// Takes an array of mail IDs but returns a uint rather than the mails themselves.
        /// </summary>
        uint GetMailList(MailID[] p_objMailId);
        uint GetFolderItems(FolderID p_objFolderIds);
        Attachment GetAttachment(AttachmentID p_objAttachmentID);
        uint GetAttachmentsFromAttachmentIds(AttachmentID[] p_objAttachmentIds);
        uint GetAllMailBoxes();
        uint GetAllFolders(MailboxID p_objMailBoxId);
        string GetReaderSubType();
        /// <summary>
        /// Both persistence methods work through a file path.
        /// </summary>
        bool Serialize(string p_strSerialiseFilePath);
        bool DeSerialize(string p_strDeSerialiseFilePath);
        

    }
    public delegate void MailboxFound(object p_obj);
    public delegate void FolderFound(object p_obj);
    public delegate void MailFound(object p_obj);
    
    public delegate void AttachmentFound(object p_obj);
    /// <summary>
    /// Progress is reported as an int.
    /// </summary>
    public delegate void UpdatePercentage(int p_iPercentatge);
    public delegate void FolderItemsCompletion(ClsFolderCompletion p_ClsFolderCompletion);
}
