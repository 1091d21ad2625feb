/*
 * Turns parsed mail into this reader's item objects. A Chilkat email becomes a JournalItem, with
 * attached messages handled recursively, and an MSG file loaded with Aspose becomes a NoteItem.
 * The journal routine fills header fields unless a single attachment is requested. It then walks
 * regular attachments, related items and attached messages in that order, using one running
 * counter so each entry's list position matches the number in its Attachment_ID. Both routines
 * choose IDs from the view type and folder state held on the reader, and log exceptions instead of
 * rethrowing them.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using TORTEZA.MailExaminerCommon;
using TORTEZA.MessagingHelper;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using TORTEZA.SysReader2Helper;

using Logger;

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, IReader, ICloneable
    {
        /// <summary>
        /// Fills a new JournalItem from p_chilkatMailObj and hands it back through p_JournalObj.
        /// The incoming p_JournalObj only supplies the folder path and the journal, folder and
        /// mailbox IDs that the new IDs are built from. When pIsGetAttachment is true, header and
        /// body fields are skipped and only attachment number pAttachmentnumber gets content; every
        /// other entry is an empty placeholder. The Chilkat object passed in is disposed before
        /// return, so the caller must not use it afterwards.
        /// </summary>
        private void setJournalPropertyByChilkatMail(ref JournalItem p_JournalObj, Chilkat.Email p_chilkatMailObj, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pAttachmentnumber)
        {
          
            JournalItem jItem = null;
            byte[] _attachmentContentBytes = null;
            try
            {
                jItem = new JournalItem();
                jItem.m_objIPMClassType = IPMClassType.Journal;
                // Three-way ID choice. In the "Folder Explorer" view with no folder ID on the
                // source item, the reader's own mailbox fields and the item's FolderPath are used.
                // In that view with a non-empty folder ID, the source item's folder and mailbox
                // are used. Any other case, including an empty folder ID string, falls to
                // m_Mailbox and reads the folder ID from the source item.
                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_JournalObj.Journal_ID.m_objFolderID == null)
                {
                    jItem.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, p_JournalObj.FolderPath, p_JournalObj.Journal_ID.strJournalID);
                }
                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
                {
                    jItem.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);
                }
                else
                {
                    jItem.Journal_ID = new JournalID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);
                }
                // arraymarker is the entry's position in jItem.Attachments and the index written
                // into each Attachment_ID. intAttachmentnumber is the running number compared with
                // pAttachmentnumber. Both run across all three attachment loops below.
                int arraymarker = 0;
                int intAttachmentnumber = -1;
                // Header, body and recipient fields are filled only when the whole item is wanted,
                // not when a single attachment is being fetched.
                if (!pIsGetAttachment)
                {
                    if (p_chilkatMailObj.HasHtmlBody())
                        jItem.HTMLBody = p_chilkatMailObj.GetHtmlBody();
                    if (p_chilkatMailObj.HasPlainTextBody())
                        jItem.Body = p_chilkatMailObj.GetPlainTextBody();
                    // A null subject is stored as an empty string in both Subject and
                    // ConversationTopic, so neither field is left null.
                    if (p_chilkatMailObj.Subject != null)
                    {
                        jItem.Subject = p_chilkatMailObj.Subject;
                        jItem.ConversationTopic = p_chilkatMailObj.Subject;
                    }
                    else
                    {
                        jItem.Subject = "";
                        jItem.ConversationTopic = "";
                    }
                    jItem.SenderEmailAddress = p_chilkatMailObj.From;
                    jItem.SenderName = p_chilkatMailObj.FromName;
                    // If the X-Priority header is absent or empty, Importance is not set here and
                    // keeps whatever value JournalItem starts with.
                    string impotance = p_chilkatMailObj.GetHeaderField("X-Priority");

                    if (!string.IsNullOrEmpty(impotance))
                    {
                        impotance = impotance.ToLower();
                        // Spaces are removed so a value such as "1 (Highest)" becomes "1(highest)"
                        // and matches a case label.
                        impotance = impotance.ToLower().Replace(" ", "");
                        // Five priority levels collapse into three: 1 and 2 map to High, 3 to
                        // Normal, and 4 and 5 to Low. Any unrecognised text maps to Normal.
                        switch (impotance.ToLower())
                        {
                            case "1(highest)":
                            case "1":
                            case "highest":
                                jItem.Importance = (int)Importance.High;
                                break;
                            case "2(high)":
                            case "2":
                            case "high":
                                jItem.Importance = (int)Importance.High;
                                break;
                            case "3(normal)":
                            case "3":
                            case "normal":
                                jItem.Importance = (int)Importance.Normal;
                                break;
                            case "4(low)":
                            case "4":
                            case "low":
                                jItem.Importance = (int)Importance.Low;
                                break;
                            case "5(lowest)":
                            case "5":
                            case "lowest":
                                jItem.Importance = (int)Importance.Low;
                                break;
                            default:
                                jItem.Importance = (int)Importance.Normal;
                                break;
                        }

                    }

                    // Recipients are joined with "; " and the trailing separator is then trimmed.
                    // For example, "a" and "b" give "a; b; ", then "a; b;", then "a; b". A field
                    // with no recipients is left unassigned.
                    if (p_chilkatMailObj.NumTo > 0)
                    {
                        string _strTo = "";
                        for (int trn = 0; trn < p_chilkatMailObj.NumTo; trn++)
                            _strTo = _strTo + p_chilkatMailObj.GetTo(trn) + "; ";
                        _strTo = _strTo.Trim(' ');
                        _strTo = _strTo.TrimEnd(';');
                        jItem.To = _strTo;
                    }
                    if (p_chilkatMailObj.NumCC > 0)
                    {
                        string _strCC = "";
                        for (int cc = 0; cc < p_chilkatMailObj.NumCC; cc++)
                            _strCC = _strCC + p_chilkatMailObj.GetCC(cc) + "; ";
                        _strCC = _strCC.Trim(' ');
                        _strCC = _strCC.TrimEnd(';');
                        jItem.CC = _strCC;
                    }
                    if (p_chilkatMailObj.NumBcc > 0)
                    {
                        string _strBCC = "";
                        for (int bc = 0; bc < p_chilkatMailObj.NumBcc; bc++)
                            _strBCC = _strBCC + p_chilkatMailObj.GetBcc(bc) + "; ";
                        _strBCC = _strBCC.Trim(' ');
                        _strBCC = _strBCC.TrimEnd(';');
                        jItem.BCC = _strBCC;
                    }
                    jItem.ReplyRecipientNames = p_chilkatMailObj.ReplyTo;
                    // The message's single local date is used for creation, sent and received time
                    // alike.
                    jItem.CreationTime = p_chilkatMailObj.LocalDate;
                    jItem.SentOn = p_chilkatMailObj.LocalDate;
                    jItem.ReceivedTime = p_chilkatMailObj.LocalDate;
                }
                // A fresh list is created on every call, including attachment-only calls, so
                // placeholders and real entries share one index space.
                jItem.Attachments = new ArrayList();


                arraymarker = 0;
                intAttachmentnumber = -1;
                // Numbering is shared across the three loops. For example, 2 attachments, 1
                // related item and 1 attached message get numbers 0 and 1, then 2, then 3.
                if (p_chilkatMailObj.NumAttachments > 0)
                {
                    Attachment attachObj = null;
                    for (int attachs = 0; attachs < p_chilkatMailObj.NumAttachments; attachs++)
                    {
                        try
                        {
                            attachObj = new Attachment();
                            intAttachmentnumber++;

                            // Entries other than the requested one are added as empty Attachment
                            // objects, so the list index still equals the attachment number. With
                            // pAttachmentnumber 2, entries 0 and 1 are blanks and entry 2 carries
                            // data.
                            if (pIsGetAttachment && !(pAttachmentnumber == intAttachmentnumber))
                            {
                                arraymarker++;
                                jItem.Attachments.Add(attachObj);
                                continue;
                            }

                            string fileName = p_chilkatMailObj.GetAttachmentFilename(attachs);
                            _attachmentContentBytes = null;
                            _attachmentContentBytes = p_chilkatMailObj.GetAttachmentData(attachs);
                            attachObj.FileName = fileName;
                            attachObj.Extension = Path.GetExtension(fileName);
                            // With the ExcludeAll filter active and filtering asked for, the bytes
                            // are dropped, but FileSize below is still taken from the data that
                            // was read.
                            if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter)
                                attachObj.AsArray = null;
                            else
                                attachObj.AsArray = _attachmentContentBytes;
                            // FileSize is the byte count returned by GetAttachmentData, not a size
                            // stored in the message.
                            attachObj.FileSize = _attachmentContentBytes.Length;
                            attachObj.DisplayName = fileName;
                            attachObj.ContentID = p_chilkatMailObj.GetAttachmentContentID(attachs);
                            attachObj.Hidden = false;

                            // Same three-way choice as for the journal ID. Here, though, the first
                            // branch takes the folder from m_strFolderId rather than from
                            // FolderPath, and the last branch uses m_readerId as the reader part.
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_JournalObj.Journal_ID.m_objFolderID == null)
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            else
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            attachObj.Attachment_ID.m_objItemType = IPMClassType.Attachment;
                            jItem.Attachments.Add(attachObj);
                            // arraymarker is incremented only after the entry is added, so the
                            // index written into the ID equals the entry's list position.
                            arraymarker++;
                            _attachmentContentBytes = null;
                            m_objMSGAnalyserReaderLogger.LogInformation(" FileName--" + fileName);
                        }
                        catch (Exception ex)
                        {
                            // A failure on one attachment is logged and the loop goes on with the
                            // next one.
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByChilkatMail", ex);
                        }
                    }
                }

                // Related items are the message's related MIME parts, for example inline images
                // addressed by ContentID. They are handled like attachments except that they are
                // marked hidden.
                if (p_chilkatMailObj.NumRelatedItems > 0)
                {
                    Attachment attachObj = null;
                    for (int relatedItem = 0; relatedItem < p_chilkatMailObj.NumRelatedItems; relatedItem++)
                    {
                        try
                        {
                            attachObj = new Attachment();
                            intAttachmentnumber++;
                            if (pIsGetAttachment && !(pAttachmentnumber == intAttachmentnumber))
                            {
                                arraymarker++;
                                jItem.Attachments.Add(attachObj);
                                continue;
                            }
                            string fileName = p_chilkatMailObj.GetRelatedFilename(relatedItem);
                            _attachmentContentBytes = null;
                            _attachmentContentBytes = p_chilkatMailObj.GetRelatedData(relatedItem);
                            attachObj.FileName = fileName;
                            attachObj.Extension = Path.GetExtension(fileName);
                            if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter)
                                attachObj.AsArray = null;
                            else
                                attachObj.AsArray = _attachmentContentBytes;
                            attachObj.FileSize = _attachmentContentBytes.Length;
                            attachObj.DisplayName = fileName;
                            attachObj.ContentID = p_chilkatMailObj.GetRelatedContentID(relatedItem);
                            // Hidden separates these related parts from the regular attachments,
                            // which are set to false above.
                            attachObj.Hidden = true;

                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_JournalObj.Journal_ID.m_objFolderID == null)
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            else
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            attachObj.Attachment_ID.m_objItemType = IPMClassType.Attachment;
                            jItem.Attachments.Add(attachObj);
                            arraymarker++;
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByChilkatMail", ex);
                        }
                    }
                }

                // Each attached message is parsed recursively into its own JournalItem, which is
                // stored as the EmbeddedMessage of an attachment entry.
                if (p_chilkatMailObj.NumAttachedMessages > 0)
                {
                    Chilkat.Email attachedMessageObj = null;
                    JournalItem embededJournalItem = null;
                    Attachment attachObj = null;
                    for (int attachedMessages = 0; attachedMessages < p_chilkatMailObj.NumAttachedMessages; attachedMessages++)
                    {
                        try
                        {
                            attachObj = new Attachment();
                            intAttachmentnumber++;

                            if (pIsGetAttachment && !(pAttachmentnumber == intAttachmentnumber))
                            {
                                arraymarker++;
                                jItem.Attachments.Add(attachObj);
                                continue;
                            }

                            string fileName = p_chilkatMailObj.GetAttachedMessageFilename(attachedMessages);
                            attachObj.FileName = fileName;
                            // Every attached message is added, even one named like an earlier
                            // entry, so arraymarker moves with intAttachmentnumber and list
                            // position and attachment number keep agreeing.
                            embededJournalItem = new JournalItem();
                            embededJournalItem.m_objIPMClassType = IPMClassType.Journal;
                            // The embedded item gets an ID built from the parent item. The
                            // recursive call reads this ID to choose its own branches and to build
                            // the IDs of its attachments.
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_JournalObj.Journal_ID.m_objFolderID == null)
                            {
                                embededJournalItem.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, p_JournalObj.FolderPath, p_JournalObj.Journal_ID.strJournalID);
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
                            {
                                embededJournalItem.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);
                            }
                            else
                            {
                                embededJournalItem.Journal_ID = new JournalID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);
                            }
                            // The attached message is fetched only after the placeholder check
                            // above, so a skipped entry never loads its message.
                            attachedMessageObj = p_chilkatMailObj.GetAttachedMessage(attachedMessages);
                            if (attachedMessageObj != null)
                            {
                                // The recursive call receives the same pIsGetAttachment and
                                // pAttachmentnumber, and its own attachment numbering starts again
                                // at 0. It replaces embededJournalItem with the item it builds.
                                setJournalPropertyByChilkatMail(ref embededJournalItem, attachedMessageObj, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                            }

                            // Under the ExcludeAll filter the parsed message is discarded, but the
                            // entry remains with IsEmbeded set, so the list positions still hold.
                            if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter)
                                attachObj.EmbeddedMessage = null;
                            else
                                attachObj.EmbeddedMessage = embededJournalItem;
                            attachObj.IsEmbeded = true;
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_JournalObj.Journal_ID.m_objFolderID == null)
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            else
                            {
                                attachObj.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, jItem.Journal_ID.strJournalID, arraymarker.ToString());
                            }
                            attachObj.Attachment_ID.m_objItemType = IPMClassType.Attachment;
                            jItem.Attachments.Add(attachObj);

                            arraymarker++;
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByChilkatMail", ex);
                        }
                        finally
                        {
                            // Runs on every iteration. The variable is reset to null so that a
                            // later skipped iteration, which never fetches a message, finds
                            // nothing to dispose.
                            if (attachedMessageObj != null)
                            {
                                attachedMessageObj.Dispose();
                                attachedMessageObj = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception outside the attachment loops is logged, and jItem is still returned
                // with whatever fields were filled before the failure.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByChilkatMail", ex);
            }
            finally
            {
                // Disposes the caller's Chilkat object. At every recursion level the message
                // passed in is released here.
                if (p_chilkatMailObj != null)
                {
                    p_chilkatMailObj.Dispose();
                    p_chilkatMailObj = null;
                }
                _attachmentContentBytes = null;
            }
            // Assigned after the finally block, so the caller receives the new item even when an
            // exception was logged. A failure before jItem was created would leave p_JournalObj
            // null.
            p_JournalObj = jItem;
        }
        
        /// <summary>
        /// Loads the MSG file at p_strMsgFilePath and builds a NoteItem whose ID is the file name.
        /// In CONVERT mode it also records a size and a temp .eml path. It registers the file for
        /// the Folder Explorer view, applies the email filter if one is set, and raises
        /// noteFoundHandler when asked. It returns null only when the file cannot be loaded; a note
        /// that fails the filter is still returned.
        /// </summary>
        public NoteItem getNoteObj(string p_strMsgFilePath, string p_folderId,bool p_RaiseNoteFoundEvent)
        {
            NoteItem objNote = null;           
            Aspose.Email.Mapi.MapiMessage msg = null;
            Aspose.Email.License asLic = new Aspose.Email.License();
            bool noteFound = false;
            bool blnIfViewByNoteThenDeleteFile = false;
            bool blnIsMarkAsFound = false;
            SysReader2CommanMethods objSysReader2CommanMethods = null;
            try
            {
                try
                {
                    // The whole file is parsed here. Any load error goes to the inner catch, which
                    // leaves objNote null and shows an alert box with the error text.
                    msg = Aspose.Email.Mapi.MapiMessage.Load(p_strMsgFilePath);
                    if (msg != null)
                    {
                        objNote = new NoteItem();
                        // FolderPath holds p_folderId only while setNoteProperty runs; once it
                        // returns, the value is replaced by the directory that holds the file.
                        objNote.FolderPath = p_folderId;
                        objNote.Note_ID = new NoteID();
                        // The note ID is the bare file name, for example "memo.msg" for a file at
                        // a full path ending in that name.
                        objNote.Note_ID.strNoteID = Path.GetFileName(p_strMsgFilePath);
                        setNoteProperty(ref objNote, msg, false ,false, 0);

                        //Path of the file in its original mail box 
                        objNote.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                    }
                }
                catch (Exception ex)
                {
                    // On a load failure the user is shown an alert with the message and the method
                    // carries on with objNote set to null. Every later step is guarded on objNote, so no
                    // note is reported.
                    objNote = null;
                    if (msg != null)
                    {
                        msg.Dispose();
                        msg = null;
                    }
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObjAsp failed", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObjAsp failed for MSG :", p_strMsgFilePath);
                    GalneVan.Tools.SysUtil.ShowAlert("PrinoVex MSG Converter", ex.Message, GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Information);
                    // Forces a collection after a failed load, in addition to the one in the
                    // finally block below.
                    GC.Collect();
                }
                finally
                {
                    // The MapiMessage is released as soon as setNoteProperty has run, so every
                    // later step works from objNote alone.
                    if (msg != null)
                    {
                        msg.Dispose();
                        msg = null;
                    }
                    GC.Collect();
                }
                // CONVERT mode only. Size comes from the file's length, and AbsoluteFilePath is
                // set to a new GUID-named .eml path under TempMailPath. The directory is created
                // if missing, but no file is written here. Errors in this block are discarded
                // silently and leave the fields as they were.
                if (objNote != null && m_enumMode.Equals(Mode.CONVERT))
                {

                    FileInfo f = null;
                    try
                    {
                        f = new FileInfo(p_strMsgFilePath);
                        objNote.Size = (int)f.Length;
                        if (!Directory.Exists(MessageClass.TempMailPath))
                            Directory.CreateDirectory(MessageClass.TempMailPath);
                        objNote.AbsoluteFilePath = MessageClass.TempMailPath + @"\" + Guid.NewGuid().ToString() + ".eml";

                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        f = null;
                    }
                }
                
                // In the Folder Explorer view, the file path is recorded under the note's unique
                // ID, but only when its folder is already tracked in m_ScannedFolders. A duplicate
                // ID keeps the first path stored.
                if (objNote != null && this.m_strViewType.Equals("Folder Explorer"))
                {
                    string uniqueMailId = objNote.Note_ID.GetUniqueID();
                    if (this.m_ScannedFolders.ContainsKey(objNote.Note_ID.m_objFolderID.GetUniqueFolderID()))
                    {
                        if (!this.m_ScannedFolders[objNote.Note_ID.m_objFolderID.GetUniqueFolderID()].MailList.ContainsKey(uniqueMailId))
                            this.m_ScannedFolders[objNote.Note_ID.m_objFolderID.GetUniqueFolderID()].MailList.Add(uniqueMailId, p_strMsgFilePath);
                    }
                }

                // When an object filter is configured, the filter decides whether the note counts
                // as found. Otherwise the else-if branch below treats every loaded note as found.
                if (objNote != null && this.m_objGetParams!=null && this.m_objGetParams.ObjectFilter!=null)
                {
                    try
                    {
                        // Only an email filter is evaluated. applyFilter sets blnIsMarkAsFound,
                        // and the handler is raised only on a match.
                        if (this.m_objGetParams != null && this.m_objGetParams.ObjectFilter != null && this.m_objGetParams.ObjectFilter.bIsEmailFilter)
                        {
                            objSysReader2CommanMethods = new SysReader2CommanMethods();
                            objSysReader2CommanMethods.applyFilter(ref blnIsMarkAsFound, this.m_objGetParams, objNote, MailItemType.Note);
                            if (m_objGetParams.EnumMode == Mode.CONVERT)
                            {
                                blnIfViewByNoteThenDeleteFile = true;
                            }
                            if (blnIsMarkAsFound)
                            {
                                // The handler runs only when a handler is attached and
                                // p_RaiseNoteFoundEvent is true. noteFound is set on a match
                                // either way.
                                if (this.noteFoundHandler != null && p_RaiseNoteFoundEvent)
                                {
                                    this.noteFoundHandler(objNote);                              
                                }
                                noteFound = true;
                            }
                        }
                        else
                        {
                            // A filter that is not an email filter does not restrict anything, so
                            // the note is reported as found without being evaluated.
                            if (this.noteFoundHandler != null && p_RaiseNoteFoundEvent)
                            {
                                this.noteFoundHandler(objNote);                           
                            }
                            noteFound = true;

                        }
                    }
                    catch (Exception ex)
                    {
                        this.m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                        this.m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                    }
                }
                else if (objNote != null)
                {
                    if (this.noteFoundHandler != null && p_RaiseNoteFoundEvent)
                    {
                        try
                        {
                            this.noteFoundHandler(objNote);
                        }
                        catch (Exception ex)
                        {
                            this.m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                            this.m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                        }
                    }
                    noteFound = true;
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner blocks, such as in the Folder Explorer registration,
                // are logged, and objNote is returned as it stands.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObj", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObj", ex.StackTrace);
            }
            finally
            {
                GC.Collect();
            }
            // The return value does not show whether the note matched the filter; only the handler
            // call reflects that.
            return objNote;
        }
    }
}
