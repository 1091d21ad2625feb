/*
 * Turns mail files on disk into reader items and pushes them to registered handlers.
 * SetMailProperty parses one EML file through the Chilkat Email class into an existing Mail. It
 * matches each attachment to a stored id in m_attachmentDTObj by mail id, attachment type and
 * position. GetAllMailBoxes and GetAllFolders replay the single loaded mailbox and the entries of
 * m_ScannedFolders. Serialize and DeSerialize save and restore that state in one fixed order.
 * GetFolderItems either sorts the .msg files of a folder by message class, or runs the six
 * ScanFolder* passes, which add every file to the folder entry's MailList under a fresh GUID-based
 * unique id.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;

using TORTEZA.SysMessagingItems;
using TORTEZA.Reader;
using TORTEZA.MsgEngine;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysReader2Helper;
using TORTEZA.Reader.Reader2;
using TORTEZA.MessagingHelper;

using Chilkat;

namespace TORTEZA.MsgEngine
{
    /// <summary>
    /// CLASS REFERENCE FOR MSG ENGINE
    /// </summary>    
    public partial class MSGReader : IReader2, IReader, ICloneable
    {
        /// <summary>
        /// Fills p_objMail in place from the EML at p_strMailPath. p_objMail must already carry
        /// m_objMailID, because its mail id and folder id drive the attachment lookups and the ids
        /// of embedded messages. When LoadEml returns false, msg_file stays null and the final
        /// assignment sets the caller's reference to null. Exceptions are logged and not rethrown,
        /// so after a failure the Mail may be only partly filled.
        /// </summary>
        private void SetMailProperty(ref Mail p_objMail, string p_strMailPath)
        {
            Mail msg_file = null;
            string msg_file_path = "";
            Email email = null;

            try
            {
                email = new Email();
                bool loaded = email.LoadEml(p_strMailPath);
                if (loaded)
                {
                    // msg_file is the same object the caller passed, so every assignment below
                    // changes the caller's Mail directly.
                    msg_file = p_objMail;
                    msg_file.m_objIPMClassType = IPMClassType.ipmMail;
                    // Only the path is recorded: a new GUID file name with an .eml extension under
                    // m_DestFolderPath. This method writes nothing to that path.
                    msg_file_path = m_DestFolderPath + @"\" + Guid.NewGuid().ToString() + ".eml";
                    msg_file.m_strEMLFilePath = msg_file_path;
                    msg_file.Size = email.Size;
                    if (email.HasHtmlBody())
                        msg_file.HTMLBody = email.GetHtmlBody();
                    if (email.HasPlainTextBody())
                        msg_file.Body = email.GetPlainTextBody();
                    // A missing subject becomes an empty string, so later code can read Subject
                    // without a null check.
                    if (email.Subject != null)
                        msg_file.Subject = email.Subject;
                    else
                        msg_file.Subject = "";
                    msg_file.SenderEmailAddress = email.From;
                    msg_file.SenderName = email.FromName;
                    // Addresses are joined with ';' and the trailing separator is trimmed. For
                    // example, "a@x" and "b@y" build "a@x;b@y;", which ends as "a@x;b@y". With no
                    // To recipients the field is left as it was, and CC and BCC below follow the
                    // same rule.
                    if (email.NumTo > 0)
                    {
                        string strRecipients = "";
                        for (int Index = 0; Index < email.NumTo; Index++)
                        {
                            strRecipients += email.GetTo(Index) + ";";
                        }
                        strRecipients = strRecipients.TrimEnd(';');
                        msg_file.To = strRecipients;
                    }
                    if (email.NumCC > 0)
                    {
                        string strCCs = "";
                        for (int Index = 0; Index < email.NumCC; Index++)
                        {
                            strCCs += email.GetCC(Index) + ";";
                        }
                        strCCs = strCCs.TrimEnd(';');
                        msg_file.CC = strCCs;
                    }
                    if (email.NumBcc > 0)
                    {
                        string strBccs = "";
                        for (int Index = 0; Index < email.NumBcc; Index++)
                        {
                            strBccs += email.GetBcc(Index) + ";";
                        }
                        strBccs = strBccs.TrimEnd(';');
                        msg_file.BCC = strBccs;
                    }
                    // The message has only one date, LocalDate, so creation, sent and received
                    // times all get the same value.
                    msg_file.CreationTime = email.LocalDate;
                    msg_file.SentOn = email.LocalDate;
                    msg_file.ReceivedDateTime = email.LocalDate;


                    // A new list replaces any earlier attachments. Items are appended in a fixed
                    // order: normal attachments first, then inline related items, then embedded
                    // messages.
                    msg_file.Attachments = new ArrayList();
                    //Normal Attachments
                    if (email.NumAttachments > 0)
                    {
                        Attachment msg_attach = null;
                        AttachmentID msg_attach_id = null;
                        for (int Index = 0; Index < email.NumAttachments; Index++)
                        {
                            // The extension is taken from the attachment file name, and the file
                            // size is the length of the decoded bytes.
                            string attach_name = email.GetAttachmentFilename(Index);
                            byte[] attachedBytes = email.GetAttachmentData(Index);
                            msg_attach = new Attachment();
                            msg_attach.FileName = attach_name;
                            msg_attach.Extension = Path.GetExtension(attach_name);
                            msg_attach.AsArray = attachedBytes;
                            msg_attach.FileSize = attachedBytes.Length;
                            msg_attach.DisplayName = attach_name;
                            msg_attach.ContentID = email.GetAttachmentContentID(Index);
                            // Normal attachments stay visible. Inline related items below are
                            // marked Hidden, which tells the two kinds apart in the same list.
                            msg_attach.Hidden = false;
                            msg_attach_id = new AttachmentID();
                            // Finds the stored id by mail id, type NORMAL and position Index1. For
                            // example, the third normal attachment looks up Index1=2. Column 1 of
                            // the first matching row becomes the attachment id, and with no match
                            // m_strAttachmentID keeps its default.
                            DataRow[] dr = m_attachmentDTObj.Select("MailId = '" + msg_file.m_objMailID.m_strMailID + "' AND AttachmentType ='" + AttachmentType.NORMAL.ToString() + "' AND Index1=" + Index.ToString());
                            if (dr.Length != 0)
                                msg_attach_id.m_strAttachmentID = (string)dr[0][1];
                            msg_attach_id.m_objItemType = IPMClassType.ipmMail;
                            msg_attach_id.m_objItemID = msg_file.m_objMailID;
                            msg_attach.Attachment_ID = msg_attach_id;
                            msg_file.Attachments.Add(msg_attach);
                        }
                    }

                    //Inline Attachments
                    if (email.NumRelatedItems > 0)
                    {
                        Attachment msg_attach = null;
                        AttachmentID msg_attach_id = null;
                        for (int Index = 0; Index < email.NumRelatedItems; Index++)
                        {
                            string attach_name = email.GetRelatedFilename(Index);
                            // Related items are the parts referenced from the HTML body. Their
                            // ContentID is kept so the body can be tied back to them.
                            byte[] attachedBytes = email.GetRelatedData(Index);
                            msg_attach = new Attachment();
                            msg_attach.FileName = attach_name;
                            msg_attach.Extension = Path.GetExtension(attach_name);
                            msg_attach.AsArray = attachedBytes;
                            msg_attach.FileSize = attachedBytes.Length;
                            msg_attach.DisplayName = attach_name;
                            msg_attach.ContentID = email.GetRelatedContentID(Index);
                            msg_attach.Hidden = true;
                            msg_attach_id = new AttachmentID();
                            // Same lookup as for normal attachments, but with type INLINE, so
                            // inline item 0 and normal attachment 0 resolve to different rows.
                            DataRow[] dr = m_attachmentDTObj.Select("MailId = '" + msg_file.m_objMailID.m_strMailID + "' AND AttachmentType ='" + AttachmentType.INLINE.ToString() + "' AND Index1=" + Index.ToString());
                            if (dr.Length != 0)
                                msg_attach_id.m_strAttachmentID = (string)dr[0][1];
                            msg_attach_id.m_objItemType = IPMClassType.ipmMail;
                            msg_attach_id.m_objItemID = msg_file.m_objMailID;
                            msg_attach.Attachment_ID = msg_attach_id;
                            msg_file.Attachments.Add(msg_attach);

                        }
                    }

                    //Embeded Attachments
                    if (email.NumAttachedMessages > 0)
                    {
                        // Each attached message becomes its own Mail with a fresh GUID id, and its
                        // generic id is the same value. It inherits the parent's folder id.
                        Mail msg_mail = null; MailID msg_mail_id = null;
                        Attachment msg_attach = null; AttachmentID msg_attach_Id = null; Email embeded_mail = null;
                        for (int Index = 0; Index < email.NumAttachedMessages; Index++)
                        {
                            // Each embedded message has its own try block, so one bad message is
                            // logged and skipped while the rest are still read.
                            try
                            {
                                embeded_mail = email.GetAttachedMessage(Index);

                                if (embeded_mail != null)
                                {
                                    msg_mail = new Mail();
                                    msg_mail_id = new MailID();
                                    msg_mail_id.m_objFolderID = p_objMail.m_objMailID.m_objFolderID;
                                    msg_mail_id.m_strMailID = Guid.NewGuid().ToString();
                                    msg_mail_id.m_strGenericID = msg_mail_id.m_strMailID;
                                    msg_mail.m_objMailID = msg_mail_id;
                                    // Passes the parent's mail id, the source path, the position
                                    // Index and a false flag. The nested Mail is filled before it
                                    // is wrapped as an attachment.
                                    SetEmbededMsgProperty(ref msg_mail, embeded_mail, msg_file.m_objMailID.m_strMailID, p_strMailPath, Index, false);
                                    msg_attach = new Attachment();
                                    msg_attach.EmbeddedMessage = msg_mail;
                                    msg_attach.IsEmbeded = true;
                                    msg_attach_Id = new AttachmentID();
                                    // Embedded messages are looked up with type EMBEBED, spelled
                                    // as the enum defines it, and with their position among
                                    // attached messages.
                                    DataRow[] dr = m_attachmentDTObj.Select("MailId = '" + msg_file.m_objMailID.m_strMailID + "' AND AttachmentType ='" + AttachmentType.EMBEBED.ToString() + "' AND Index1=" + Index.ToString());
                                    if (dr.Length != 0)
                                        msg_attach_Id.m_strAttachmentID = (string)dr[0][1];
                                    msg_attach_Id.m_objItemType = IPMClassType.ipmMail;
                                    msg_attach_Id.m_objItemID = msg_file.m_objMailID;
                                    msg_attach.Attachment_ID = msg_attach_Id;
                                    msg_file.Attachments.Add(msg_attach);
                                }
                            }
                            catch (Exception expp)
                            {
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "SetMailPropertyOnDemand", expp);
                            }
                        }

                    }

                  
                    
                }



                // Hands back msg_file. This is the same object when the load worked, and null when
                // it did not.
                p_objMail = msg_file;
            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "SetMailPropertyOnDemand", expm);
            }

        }

        /// <summary>
        /// There is only one mailbox per reader, so the result is 1 only when both m_Mailbox and
        /// mailboxFoundHandler are set and the handler has been raised. Otherwise it is 0.
        /// </summary>
        public uint GetAllMailBoxes()
        {
            if (m_Mailbox != null)
                if (mailboxFoundHandler != null)
                {
                    mailboxFoundHandler(m_Mailbox);
                    return 1;   //1 we will send as we will be loading a single mailbox
                }
            return 0;   //Error case         
        }

        /// <summary>
        /// Returns 0 when the mailbox id is null or lacks a mailbox id or reader id, and also when
        /// nothing has been scanned yet. These id fields are only checked for presence and are not
        /// used to pick folders.
        /// </summary>
        public uint GetAllFolders(MailboxID p_objMailBoxId)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In GetAllFolders Method.");
            uint inodes = 0;
            Folder folderObj = null;

            try
            {
                if (p_objMailBoxId == null)
                    return 0;

                if (string.IsNullOrEmpty(p_objMailBoxId.m_strMailboxID))
                    return 0;

                if (string.IsNullOrEmpty(p_objMailBoxId.m_strReaderID))
                    return 0;

                if (m_ScannedFolders == null || m_ScannedFolders.Count == 0)
                    return 0;

                // Every entry of m_ScannedFolders is reported. inodes counts entries even when no
                // folderFoundHandler is registered, and after an exception it holds the count
                // reached so far.
                foreach (string id in m_ScannedFolders.Keys)
                {
                    folderObj = m_ScannedFolders[id].folder;
                    if (folderFoundHandler != null)
                        folderFoundHandler(folderObj);
                    inodes++;
                }

            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAllFolders", expm);
            }
            m_objMSGAnalyserReaderLogger.LogInformation("In GetAllFolders Method.");
            folderObj = null;
            return inodes;
        }

        /// <summary>
        /// This reader has no subtype, so the result is always an empty string.
        /// </summary>
        public String GetReaderSubType()
        {
            return string.Empty;
        }




        /// <summary>
        /// Writes five objects in this order: reader GUID, scanned folders, mailbox, source folder
        /// path, destination path. DeSerialize reads them back in the same order, so the two must
        /// change together. Returns false when a stop was requested or on any failure.
        /// FileMode.Create overwrites an existing file.
        /// </summary>
        public bool Serialize(string p_strSerialiseFilePath)
        {
            Stream stream = null;
            BinaryFormatter bformatter = null;
            string filename = null;
            try
            {
                if (m_bStopProcess)
                    return false;
                bformatter = new BinaryFormatter();
                filename = p_strSerialiseFilePath;
                stream = File.Open(filename, FileMode.Create);
                // The mailbox is named after the last segment of the source path. For example,
                // "D:\mail\Inbox" gives "Inbox", while a path ending in a separator gives an empty
                // name.
                string strMailboxName = Path.GetFileName(m_strMSGFolderPathForMSG);
                // m_Mailbox is rebuilt from m_mailBoxId before it is written, so the saved mailbox
                // always matches the current id and folder name.
                m_Mailbox = new Mailbox(m_mailBoxId, strMailboxName);
                bformatter.Serialize(stream, m_ReaderGuid);
                bformatter.Serialize(stream, m_ScannedFolders);
                bformatter.Serialize(stream, m_Mailbox);
                bformatter.Serialize(stream, m_strMSGFolderPathForMSG);
                bformatter.Serialize(stream, m_DestFolderPath);
            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "Serialize", expm);
                return false;
            }
            finally
            {
                // The stream is closed on every path, including the stop and failure returns.
                if (stream != null)
                    stream.Close();
            }
            return true;
        }

        /// <summary>
        /// Restores the state written by Serialize, reading in the same order. Returns false when
        /// the file does not exist or any read or cast fails. Fields already assigned before a
        /// failure keep their new values.
        /// </summary>
        public bool DeSerialize(string p_strDeSerialiseFilePath)
        {
            string strMethod = "DeSerialize";
            FileStream stream = null;
            BinaryFormatter bformatter = null;
            string strDestPath = null;
            try
            {
                m_objMSGAnalyserReaderLogger.LogInformation("In DeSerialize Method.");
                bformatter = new BinaryFormatter();

                if (!File.Exists(p_strDeSerialiseFilePath))
                    return false;
                stream = File.Open(p_strDeSerialiseFilePath, FileMode.Open);
                m_ReaderGuid = (Guid)bformatter.Deserialize(stream);
                m_ScannedFolders = (Dictionary<string, FolderEntry>)bformatter.Deserialize(stream);
                m_Mailbox = (Mailbox)bformatter.Deserialize(stream);
                // The mailbox's reader id is overwritten with the restored GUID, so ids built
                // later from m_Mailbox point back to this reader.
                m_Mailbox.m_objMailboxID.m_strReaderID = m_ReaderGuid.ToString();
                m_strMSGFolderPathForMSG = (string)bformatter.Deserialize(stream);
                strDestPath = (string)bformatter.Deserialize(stream);
                // The saved destination is used only when none is set yet. A destination set on
                // this reader before the call takes precedence.
                if (string.IsNullOrEmpty(m_DestFolderPath))
                    m_DestFolderPath = strDestPath;

                return true;
            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", strMethod, expm);
                return false;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
                stream = null;
                bformatter = null;
                strDestPath = null;

            }
        }

        /// <summary>
        /// For each contact id, the contact is built through GetContact, and contactFoundHandler is
        /// raised when both the contact and the handler exist. Ids that yield null, for example
        /// because a filter removed them, are skipped.
        /// </summary>
        public uint GetContactList(GetParams p_objGetParams, ContactID[] p_objContactIDs)
        {
            uint processCount = 0;
            foreach (ContactID objContactID in p_objContactIDs)
            {
                ContactItem olMailContact = GetContact(p_objGetParams, objContactID);

                if (olMailContact != null)
                {
                    if (contactFoundHandler != null)
                    {
                        contactFoundHandler(olMailContact);
                    }
                }
            }
            return processCount;
        }

        /// <summary>
        /// Same pattern for tasks: GetTask per id, then taskFoundHandler for each non-null task.
        /// </summary>
        public uint GetTaskList(GetParams p_objGetParams, TaskID[] p_objTaskIDs)
        {
            uint processCount = 0;
            foreach (TaskID objTaskIDs in p_objTaskIDs)
            {
                TaskItem olMailTask = GetTask(p_objGetParams, objTaskIDs);

                if (olMailTask != null)
                {
                    if (taskFoundHandler != null)
                    {
                        taskFoundHandler(olMailTask);
                    }
                }
            }
            return processCount;
        }

        /// <summary>
        /// Same pattern for journals: GetJournal, shown below, may return null when the filter
        /// excludes the item, and that item is then not reported.
        /// </summary>
        public uint GetJournalList(GetParams p_objGetParams, JournalID[] p_objJournalIDs)
        {
            uint processCount = 0;
            foreach (JournalID objJournalID in p_objJournalIDs)
            {
                JournalItem olMailJournal = GetJournal(p_objGetParams, objJournalID);

                if (olMailJournal != null)
                {
                    if (journalFoundHandler != null)
                    {
                        journalFoundHandler(olMailJournal);
                    }
                }
            }
            return processCount;
        }

        /// <summary>
        /// Same pattern for appointments, raising the appointmentFound handler.
        /// </summary>
        public uint GetCalendarList(GetParams p_objGetParams, AppointmentID[] p_objCalendarIDs)
        {
            uint processCount = 0;
            foreach (AppointmentID objCalendarID in p_objCalendarIDs)
            {
                AppointmentItem olMailCalendar = GetCalendar(p_objGetParams, objCalendarID);

                if (olMailCalendar != null)
                {
                    if (appointmentFound != null)
                    {
                        appointmentFound(olMailCalendar);
                    }
                }
            }
            return processCount;
        }

        /// <summary>
        /// Same pattern for notes: GetNote per id, then noteFoundHandler for each non-null note.
        /// </summary>
        public uint GetNoteList(GetParams p_objGetParams, NoteID[] p_objNotesIDs)
        {
            uint processCount = 0;
            foreach (NoteID objNoteID in p_objNotesIDs)
            {
                NoteItem olMailNote = GetNote(p_objGetParams, objNoteID);

                if (olMailNote != null)
                {
                    if (noteFoundHandler != null)
                    {
                        noteFoundHandler(olMailNote);
                    }
                }
            }
            return processCount;
        }

        /// <summary>
        /// MSG files hold no distribution list items for this reader, as in the EML reader.
        /// </summary>
        public uint GetDistributionItemsList(GetParams p_objGetParams, DistributionListID[] p_objMailId)
        {
            throw new NotImplementedException();
        }

        public DistListItem GetDistributionList(GetParams p_objGetParams, DistributionListID p_objDistributionListID)
        {
            throw new NotImplementedException();
        }

        public uint GetAttachmentsFromAttachmentIds(AttachmentID[] p_objAttachmentIds)
        {
            throw new NotImplementedException("Method not implemented");
        }

        /// <summary>
        /// Same pattern for mail: GetMail per id, with each non-null result passed to
        /// mailFoundHandler.
        /// </summary>
        public uint GetMailList(GetParams p_objGetParams, MailID[] p_objMailId)
        {
            uint processCount = 0;
            foreach (MailID objMailId in p_objMailId)
            {
                Mail olMail = GetMail(p_objGetParams, objMailId);
                if (olMail != null)
                {
                    if (mailFoundHandler != null)
                    {
                        mailFoundHandler(olMail);
                    }
                }
            }
            return processCount;
        }

        /// <summary>
        /// Reads the items of one folder and returns a count. The passed id's folder type is set to
        /// mail. The get parameters and folder id are stored in fields for the duration of the
        /// call. A pending m_StopFlag cancels this call only: the flag is reset and 0 is returned.
        /// </summary>
        public uint GetFolderItems(GetParams p_objGetParams, FolderID p_objFolderIds)
        {
            int mailCount = 0;
            p_objFolderIds.m_FolderType = (int)IPMClassType.ipmMail;

            Folder folder = null;
            Mail mail = null;

            Aspose.Email.Mapi.MapiMessage objMapiMessage = null;
            AppointmentItem objCalendarevent = null;
            ContactItem objContact = null;
            NoteItem objNote = null;
            JournalItem objJournal = null;
            TaskItem objTask = null;



            // The finally block clears m_objGetParams again, so it holds a value only while this
            // call runs.
            m_objGetParams = p_objGetParams;
            m_enumMode = p_objGetParams.EnumMode;
            m_strFolderId = p_objFolderIds;

            //Check for canceling..
            if (m_StopFlag)
            {
                m_StopFlag = false;
                return 0;
            }

            try
            {
                // A MessageId names a plain directory. The .msg files directly in it are read one
                // by one, and mailCount is the number of files found, whether or not each one
                // parses. No completion handler is raised on this branch.
                if (p_objFolderIds is MessageId)
                {
                    MessageId objMessageId = (p_objFolderIds as MessageId);
                    String strFolderPath = objMessageId.m_strFolderPath;

                    if (Directory.Exists(strFolderPath))
                    {
                        String[] files = Directory.GetFiles(strFolderPath, "*.msg");

                        mailCount = files.Length;
                        for (int index = 0; index < files.Length; index++)
                        {
                            try
                            {
                                // m_bStopProcess ends the loop early, but the returned count is
                                // still the full number of files found.
                                if (m_bStopProcess)
                                {
                                    break;
                                }

                                try
                                {
                                    // When the file cannot be loaded as a MAPI message, it is
                                    // loaded as a generic mail message and converted. If that also
                                    // throws, the inner catch logs it and moves to the next file.
                                    objMapiMessage = Aspose.Email.Mapi.MapiMessage.Load(files[index]);
                                }
                                catch
                                {
                                    objMapiMessage = Aspose.Email.Mapi.MapiMessage.FromMailMessage(Aspose.Email.MailMessage.Load(files[index]));
                                }

                                // Message classes are compared exactly. For example,
                                // "IPM.Note.SMIME" does not equal "IPM.Note", falls through to the
                                // last branch and is still read as mail.
                                if (objMapiMessage.MessageClass == "IPM.Note")
                                {
                                    mail = getMailObj(files[index], (objMessageId as FolderID).m_strFolderID, true);
                                }
                                else if (objMapiMessage.MessageClass == "IPM.Appointment")
                                {
                                    objCalendarevent = getAppointmentObj(files[index], (objMessageId as FolderID).m_strFolderID, true);
                                }
                                else if (objMapiMessage.MessageClass == "IPM.Contact")
                                {
                                    objContact = getContactObj(files[index], (objMessageId as FolderID).m_strFolderID, true);
                                }
                                else if (objMapiMessage.MessageClass == "IPM.StickyNote")
                                {
                                    objNote = getNoteObj(files[index], (objMessageId as FolderID).m_strFolderID, true);
                                }
                                else if (objMapiMessage.MessageClass == "IPM.Activity")
                                {
                                    objJournal = getJournalObj(files[index], (objMessageId as FolderID).m_strFolderID, true);
                                }
                                else if (objMapiMessage.MessageClass == "IPM.Task")
                                {
                                    objTask = getTaskObj(files[index], (objMessageId as FolderID).m_strFolderID, true);
                                }
                                else
                                {
                                   mail = getMailObj(files[index], (objMessageId as FolderID).m_strFolderID, true);
                                    
                                }
                            }
                            catch (Exception expp)
                            {
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems=> Foreach", expp.Message);
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems", expp.StackTrace);
                            }
                        }
                    }
                }
                else
                {

                    // Other folder ids must be keys of m_ScannedFolders. A missing key throws, and
                    // the outer catch logs it, so the completion handler is not raised. A Normal
                    // scan runs six passes over the same folder entry in a fixed order: mails,
                    // contacts, appointments, notes, journals, tasks.
                    if (m_ObjScanType == ScanType.Normal)
                    {
                        ScanFolderMails(m_strFolderId.GetUniqueFolderID(), m_ScannedFolders[m_strFolderId.GetUniqueFolderID()]);
                        ScanFolderContacts(m_strFolderId.GetUniqueFolderID(), m_ScannedFolders[m_strFolderId.GetUniqueFolderID()]);
                        ScanFolderAppointments(m_strFolderId.GetUniqueFolderID(), m_ScannedFolders[m_strFolderId.GetUniqueFolderID()]);
                        ScanFolderNotes(m_strFolderId.GetUniqueFolderID(), m_ScannedFolders[m_strFolderId.GetUniqueFolderID()]);
                        ScanFolderJournals(m_strFolderId.GetUniqueFolderID(), m_ScannedFolders[m_strFolderId.GetUniqueFolderID()]);
                        ScanFolderTasks(m_strFolderId.GetUniqueFolderID(), m_ScannedFolders[m_strFolderId.GetUniqueFolderID()]);

                    }
                    else
                    {
                        // For any other scan type, the folder's items come from the earlier scan
                        // and their count becomes the result.
                        mailCount = GetScannedFolderItems(p_objFolderIds);
                    }
                    if (folderItemsCompletionHandler != null)
                    {
                        // The completion notice carries the folder id and the count, cast to uint.
                        TORTEZA.MailExaminerCommon.ClsFolderCompletion objClsFolderCompletion = new MailExaminerCommon.ClsFolderCompletion();
                        objClsFolderCompletion.m_objFolderID = p_objFolderIds;
                        objClsFolderCompletion.m_uiFolderItemsCnt = (uint)mailCount;
                        folderItemsCompletionHandler(objClsFolderCompletion);
                    }
                }

            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems", expm.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems", expm.StackTrace);
            }
            finally
            {
                // Clears the local references and the stored get parameters, then forces a full
                // garbage collection after each folder.
                if (folder != null)
                    folder = null;
                if (mail != null)
                    mail = null;
                if (objCalendarevent != null)
                    objCalendarevent = null;
                if (objTask != null)
                    objTask = null;
                if (objContact != null)
                    objContact = null;
                if (objJournal != null)
                    objJournal = null;
                if (objNote != null)
                    objNote = null;
                if (m_objGetParams != null)
                    m_objGetParams = null;


                GC.Collect();
            }
            return (uint)mailCount;
        }

        /// <summary>
        /// Registers every journal file of one folder entry. If FolderPath.FolderPath is a
        /// directory, its top-level .msg files are taken. Otherwise the path itself is treated as
        /// one file. Each file gets a JournalID from the mailbox's reader id, the mailbox id, the
        /// folder id and a new GUID entry id. It is passed to getJournalObj, then added to the
        /// entry's MailList under that unique id.
        /// </summary>
        private void ScanFolderJournals(string folderIds, FolderEntry FolderPath)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In ScanFolderJournals method.");
            FolderID oldFolderObj = null;
            string strUniqueID = null;
            string sEntryId = null;
            string[] Files = null;
            bool Flag = false;
            try
            {
                // A stop request is checked once before starting and again before each file.
                if (m_bStopProcess)
                    return;
                if (Directory.Exists(FolderPath.FolderPath))
                {
                    Files = Directory.GetFiles(FolderPath.FolderPath, "*.msg");
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;

                }
                else
                {
                    // Neither branch leaves Flag false, so the loop below always runs. A path that
                    // is not a directory becomes a one-element list.
                    Files = new string[] { FolderPath.FolderPath.ToString() };
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;
                }
                if (Flag)
                {
                    for (int index = 0; index < Files.Length; index++)
                    {
                        if (m_bStopProcess)
                        {
                            break;
                        }
                        try
                        {
                            // A new GUID per file keeps the MailList keys distinct. Because the
                            // six passes share one MailList, a folder with 3 files gets up to 18
                            // entries after a Normal scan, one per pass and file.
                            sEntryId = System.Guid.NewGuid().ToString();
                            JournalID journalID = new JournalID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, oldFolderObj.m_strFolderID, sEntryId);
                            strUniqueID = journalID.GetUniqueID();
                            getJournalObj(journalID, FolderPath.folderEntryPath, Files[index], true, true, false, 0);
                            // A file is added only after getJournalObj returns without throwing. A
                            // failure is logged, and the loop moves on to the next file.
                            m_ScannedFolders[folderIds].MailList.Add(strUniqueID, Files[index]);
                        }
                        catch (Exception expp)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expp.Message);
                        }
                    }
                }
            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expm.Message);
            }
            oldFolderObj = null;
            strUniqueID = null;
            sEntryId = null;
            Files = null;

                m_objMSGAnalyserReaderLogger.LogInformation("Out ScanFolderTasks method.");
        }

        /// <summary>
        /// Same scan as for journals, but for notes: each file gets a NoteID and goes through
        /// getNoteObj before it is registered.
        /// </summary>
        private void ScanFolderNotes(string folderIds, FolderEntry FolderPath)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In ScanFolderNotes method.");
            FolderID oldFolderObj = null;
            string strUniqueID = null;
            string sEntryId = null;
            string[] Files = null;
            bool Flag = false;
            try
            {
                if (m_bStopProcess)
                    return;
                if (Directory.Exists(FolderPath.FolderPath))
                {
                    // Only .msg files directly in the folder are taken, without subfolders.
                    Files = Directory.GetFiles(FolderPath.FolderPath, "*.msg");
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;

                }
                else
                {
                    Files = new string[] { FolderPath.FolderPath.ToString() };
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;
                }
                if (Flag)
                {
                    for (int index = 0; index < Files.Length; index++)
                    {
                        if (m_bStopProcess)
                        {
                            break;
                        }
                        try
                        {
                            // A new GUID entry id per file keeps each key unique across passes.
                            sEntryId = System.Guid.NewGuid().ToString();
                            NoteID noteID = new NoteID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, oldFolderObj.m_strFolderID, sEntryId);
                            strUniqueID = noteID.GetUniqueID();
                            getNoteObj(noteID, FolderPath.folderEntryPath, Files[index], true, true, false, 0);
                            m_ScannedFolders[folderIds].MailList.Add(strUniqueID, Files[index]);
                        }
                        catch (Exception expp)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderNotes ", expp.Message);
                        }
                    }
                }
            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expm.Message);
            }
            oldFolderObj = null;
            strUniqueID = null;
            sEntryId = null;
            Files = null;

            m_objMSGAnalyserReaderLogger.LogInformation("Out ScanFolderMails method."                 );

        }

        /// <summary>
        /// Same scan for tasks: a TaskID per file, getTaskObj, then the file is registered in the
        /// shared MailList.
        /// </summary>
        private void ScanFolderTasks(string folderIds, FolderEntry FolderPath)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In ScanFolderTasks method.");
            FolderID oldFolderObj = null;
            string strUniqueID = null;
            string sEntryId = null;
            string[] Files = null;
            bool Flag = false;
            try
            {
                if (m_bStopProcess)
                    return;
                if (Directory.Exists(FolderPath.FolderPath))
                {
                    Files = Directory.GetFiles(FolderPath.FolderPath, "*.msg");
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;

                }
                else
                {
                    Files = new string[] { FolderPath.FolderPath.ToString() };
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;
                }
                if (Flag)
                {
                    for (int index = 0; index < Files.Length; index++)
                    {
                        if (m_bStopProcess)
                        {
                            break;
                        }
                        try
                        {
                            // Entry ids come from a new GUID, so a file already registered by an
                            // earlier pass is added again under a different key.
                            sEntryId = System.Guid.NewGuid().ToString();
                            TaskID taskID = new TaskID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, oldFolderObj.m_strFolderID, sEntryId);
                            strUniqueID = taskID.GetUniqueID();
                            getTaskObj(taskID, FolderPath.folderEntryPath, Files[index], true, true, false, 0);
                            m_ScannedFolders[folderIds].MailList.Add(strUniqueID, Files[index]);
                        }
                        catch (Exception expp)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expp.Message);
                        }
                    }
                }
            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expm.Message);
            }
            oldFolderObj = null;
            strUniqueID = null;
            sEntryId = null;
            Files = null;
            m_objMSGAnalyserReaderLogger.LogInformation("Out ScanFolderTasks method.");
        }

        /// <summary>
        /// Same scan for appointments: an AppointmentID per file, getAppointmentObj, then the file
        /// is registered.
        /// </summary>
        private void ScanFolderAppointments(string folderIds, FolderEntry FolderPath)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In ScanFolderappointments method.");
            FolderID oldFolderObj = null;
            string strUniqueID = null;
            string sEntryId = null;
            string[] Files = null;
            bool Flag = false;
            try
            {
                if (m_bStopProcess)
                    return;
                if (Directory.Exists(FolderPath.FolderPath))
                {
                    Files = Directory.GetFiles(FolderPath.FolderPath, "*.msg");
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;

                }
                else
                {
                    // A non-directory path is read as a single appointment file.
                    Files = new string[] { FolderPath.FolderPath.ToString() };
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;
                }
                if (Flag)
                {
                    for (int index = 0; index < Files.Length; index++)
                    {
                        if (m_bStopProcess)
                        {
                            break;
                        }
                        try
                        {
                            sEntryId = System.Guid.NewGuid().ToString();
                            AppointmentID appointmentId = new AppointmentID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, oldFolderObj.m_strFolderID, sEntryId);
                            strUniqueID = appointmentId.GetUniqueID();
                            getAppointmentObj(appointmentId, FolderPath.folderEntryPath, Files[index], true, true, false, 0);
                            m_ScannedFolders[folderIds].MailList.Add(strUniqueID, Files[index]);
                        }
                        catch (Exception expp)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expp.Message);
                        }
                    }
                }
            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expm.Message);
            }
            oldFolderObj = null;
            strUniqueID = null;
            sEntryId = null;
            Files = null;
            m_objMSGAnalyserReaderLogger.LogInformation("Out ScanFolderMails method.");
        }

        /// <summary>
        /// Same scan for contacts: a ContactID per file, getContactObj, then the file is registered
        /// in the folder entry's MailList.
        /// </summary>
        private void ScanFolderContacts(string folderIds, FolderEntry FolderPath)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In ScanFolderMails method.");
            FolderID oldFolderObj = null;
            string strUniqueID = null;
            string sEntryId = null;
            string[] Files = null;
            bool Flag = false;
            try
            {
                if (m_bStopProcess)
                    return;
                if (Directory.Exists(FolderPath.FolderPath))
                {
                    Files = Directory.GetFiles(FolderPath.FolderPath, "*.msg");
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;

                }
                else
                {
                    Files = new string[] { FolderPath.FolderPath.ToString() };
                    oldFolderObj = FolderID.GetFolderObject(folderIds);
                    Flag = true;
                }
                if (Flag)
                {
                    for (int index = 0; index < Files.Length; index++)
                    {
                        if (m_bStopProcess)
                        {
                            break;
                        }
                        try
                        {
                            sEntryId = System.Guid.NewGuid().ToString();
                            ContactID contactId = new ContactID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, oldFolderObj.m_strFolderID, sEntryId);
                            strUniqueID = contactId.GetUniqueID();
                            // If getContactObj throws, the Add below is skipped, so that file gets
                            // no contact entry.
                            getContactObj(contactId, FolderPath.folderEntryPath, Files[index], true, true, false, 0);
                            m_ScannedFolders[folderIds].MailList.Add(strUniqueID, Files[index]);
                        }
                        catch (Exception expp)
                        {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expp.Message);
                    }
                    }
                }
            }
            catch (Exception expm)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", expm.Message);
            }
            oldFolderObj = null;
            strUniqueID = null;
            sEntryId = null;
            Files = null;
            m_objMSGAnalyserReaderLogger.LogInformation("Out ScanFolderMails method.");
        }

        /// <summary>
        /// Builds one journal item through ProcessJournal after setting the id's folder type to
        /// mail. When get parameters with an ObjectFilter are given, the item is run through
        /// applyFilter and returned as null if it is excluded. With no filter, the item is returned
        /// as built.
        /// </summary>
        public JournalItem GetJournal(GetParams p_objGetParams, JournalID p_objJournalID)
        {
            SysReader2CommanMethods objCommanMethod = null;

            p_objJournalID.m_objFolderID.m_FolderType = (int)IPMClassType.ipmMail;

            JournalItem objJournal = ProcessJournal(p_objJournalID, p_objGetParams);
            if (objJournal != null)
            {
                if (p_objGetParams != null)
                {
                    if (p_objGetParams.ObjectFilter != null)
                    {
                        try
                        {
                            // In Default mode with a filter present, the file at AbsoluteFilePath
                            // is deleted before filtering, whether or not the item then passes the
                            // filter.
                            if (p_objGetParams.EnumMode.Equals(MailExaminerCommon.Mode.Default))
                            {
                                if (File.Exists(objJournal.AbsoluteFilePath))
                                    File.Delete(objJournal.AbsoluteFilePath);
                            }
                            objCommanMethod = new SysReader2CommanMethods();
                            bool bIsFilteredIn = true;
                            objCommanMethod.applyFilter(ref bIsFilteredIn, p_objGetParams, objJournal, MailItemType.Journal);
                            if (!bIsFilteredIn)   // ref argument "bIsFilteredIn" value will be true if object passes through filter and false, if not
                            {
                                objJournal = null;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            return objJournal;
        }

    }
}
