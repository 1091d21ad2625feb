/*
 * Turns an .eml file into a Mail object for the reader. It loads the file with Chilkat, fills
 * headers, bodies and dates, and builds Attachment entries for regular attachments, inline related
 * items and attached messages. Each attachment that is added also gets a row in the shared
 * m_attachmentDTObj table: owning mail id, attachment id, source path, kind as an AttachmentType
 * name, and two indexes. SetEmbededMsgProperty queries that table by these keys. Attached messages
 * are converted by SetEmbededMsgProperty, which fills their fields the same way and records their
 * own attachments one level down, keyed by the attached message's index. The class also declares
 * callback delegates, two private property wrappers and a shallow Clone.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using Logger;

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, IReader, ICloneable
    {
        /// <summary>
        /// Kinds are stored by name (via ToString) in column 3 of the attachment table. NORMAL and
        /// INLINE mark items of a top-level mail, and EMBEBED marks an attached message.
        /// EMBEBED_NORMAL and EMBEBED_INLINE mark attachments and related items inside that
        /// attached message. The Select filters match on these names, so renaming a member changes
        /// which stored rows are found.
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
        /// delegate to OnMailboxFound
        /// </summary>
        public delegate void OnMailboxFound(Mailbox p_objMailbox);

        /// <summary>
        /// delegate to OnFolderFound
        /// </summary>
        public delegate void OnFolderFound(Folder p_objFolder);

        /// <summary>
        /// delegate to OnMailFound
        /// </summary>
        public delegate void OnMailFound(Mail p_objMail);

        /// <summary>
        /// delegate to OnAttachmentFound
        /// </summary>
        public delegate void OnAttachmentFound(Attachment p_objAttachment);

        /// <summary>
        /// Update the percentage of Emails analyzed
        /// </summary>
        public delegate void PercentageUpdate(int p_iPercent);

        /// <summary>
        /// Callback type taking a ClsFolderCompletion object, declared alongside the found-item
        /// delegates above.
        /// </summary>
        public delegate void OnFolderItemCompletion(ClsFolderCompletion p_objClsFldrComp);

        /// <summary>
        /// Loads the .eml at p_strMailPath and, on success, builds a new Mail with fresh Guid ids
        /// and assigns it to p_objMail. If LoadEml returns false, p_objMail is set to null. If an
        /// exception escapes the inner steps, it is logged, p_objMail keeps whatever the caller
        /// passed in, and any attachment rows already added to m_attachmentDTObj stay in the table.
        /// </summary>
        private void SetMailProperty(ref Mail p_objMail, FolderID p_objFolderId, string p_strMailPath)
        {
            Mail mailObj = null;
            string strMailFilePath = "";
            Chilkat.Email objChilkaEmail = null;
            try
            {
                objChilkaEmail = new Chilkat.Email();
                bool success = objChilkaEmail.LoadEml(p_strMailPath);

                if (success == true)
                {
                    mailObj = new Mail();

                    mailObj.m_objIPMClassType = IPMClassType.ipmNote;

                    MailID mailid = new MailID();
                    mailid.m_objFolderID = p_objFolderId;
                    // The generic id is the same Guid as the mail id, so both name this mail
                    // identically.
                    mailid.m_strMailID = Guid.NewGuid().ToString();
                    mailid.m_strGenericID = mailid.m_strMailID;
                    mailObj.m_objMailID = mailid;

                    // The destination name is a new Guid under m_DestFolderPath, not the source
                    // file name, so two sources with the same name cannot collide. The path is
                    // stored on the Mail even when m_bCreateMsg is false and no copy is made.
                    strMailFilePath = m_DestFolderPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                    mailObj.m_strEMLFilePath = strMailFilePath;

                    if (m_bCreateMsg == true)
                    {
                        // File.Copy without overwrite throws if the target exists or the folder is
                        // missing. The outer catch then logs it and p_objMail is left unchanged.
                        File.Copy(p_strMailPath, strMailFilePath);
                    }

                    #region Mail related property

                    mailObj.Size = objChilkaEmail.Size;

                    if (objChilkaEmail.HasHtmlBody() == true)  // <<-- See if we have an HTML body.
                        mailObj.HTMLBody = objChilkaEmail.GetHtmlBody(); // <<-- an HTML alternative body exists.

                    if (objChilkaEmail.HasPlainTextBody() == true) // <<-- See if we have a plain-text body.
                        mailObj.Body = objChilkaEmail.GetPlainTextBody(); // <<-- a plain text body does exist.

                    // A null subject becomes an empty string for both Subject and
                    // ConversationTopic, so neither is null for a loaded mail.
                    if (objChilkaEmail.Subject != null)
                    {
                        mailObj.Subject = objChilkaEmail.Subject;
                        mailObj.ConversationTopic = objChilkaEmail.Subject;
                    }
                    else
                    {
                        mailObj.Subject = "";
                        mailObj.ConversationTopic = "";
                    }

                    mailObj.SenderEmailAddress = objChilkaEmail.From;
                    mailObj.SenderName = objChilkaEmail.FromName;

                    // Recipients are joined with "; " and then trimmed. For two addresses a@x and
                    // b@y, the loop yields "a@x; b@y; ", Trim removes the trailing space and
                    // TrimEnd the final semicolon, giving "a@x; b@y". With no recipients, To keeps
                    // whatever value the new Mail had; CC and BCC below follow the same rule.
                    if (objChilkaEmail.NumTo > 0)
                    {
                        string strTo = "";
                        for (int i = 0; i < objChilkaEmail.NumTo; i++)
                            strTo = strTo + objChilkaEmail.GetTo(i) + "; ";

                        strTo = strTo.Trim(new char[] { ' ' });
                        strTo = strTo.TrimEnd(new char[] { ';' });

                        mailObj.To = strTo;
                    }

                    if (objChilkaEmail.NumCC > 0)
                    {
                        string strCc = "";
                        for (int i = 0; i < objChilkaEmail.NumCC; i++)
                            strCc = strCc + objChilkaEmail.GetCC(i) + "; ";

                        strCc = strCc.Trim(new char[] { ' ' });
                        strCc = strCc.TrimEnd(new char[] { ';' });

                        mailObj.CC = strCc;
                    }

                    if (objChilkaEmail.NumBcc > 0)
                    {
                        string strBcc = "";
                        for (int i = 0; i < objChilkaEmail.NumBcc; i++)
                            strBcc = strBcc + objChilkaEmail.GetBcc(i) + "; ";

                        strBcc = strBcc.Trim(new char[] { ' ' });
                        strBcc = strBcc.TrimEnd(new char[] { ';' });

                        mailObj.BCC = strBcc;
                    }

                    mailObj.ReplyTo = objChilkaEmail.ReplyTo;
                    // All three times come from the one LocalDate value, so they are always equal
                    // for mails read here.
                    mailObj.CreationTime = objChilkaEmail.LocalDate;
                    mailObj.SentOn = objChilkaEmail.LocalDate;
                    mailObj.ReceivedDateTime = objChilkaEmail.LocalDate;



                    #endregion

                    #region To get the attachments

                    // A fresh list is created before any attachment is read, so Attachments is
                    // non-null even for a mail without attachments.
                    mailObj.Attachments = new System.Collections.ArrayList();
                    // To get the attachments.
                    #region Normal attachment
                    if (objChilkaEmail.NumAttachments > 0)  // attachment available
                    {
                        // This loop and the related-item loop have no per-item try, so an
                        // exception on one item abandons the whole mail through the outer catch.
                        // The attached-message loop below catches per item instead.
                        for (int i = 0; i < objChilkaEmail.NumAttachments; i++)
                        {
                            string strFilename = objChilkaEmail.GetAttachmentFilename(i);  // <<-- this method automatically removes all path information from the attachment filename.
                            byte[] fileContents = objChilkaEmail.GetAttachmentData(i);

                            Attachment attachObj = new Attachment();
                            attachObj.FileName = strFilename;
                            attachObj.Extension = Path.GetExtension(strFilename);
                            attachObj.AsArray = fileContents;
                            attachObj.FileSize = fileContents.Length;
                            attachObj.DisplayName = strFilename;
                            attachObj.ContentID = objChilkaEmail.GetAttachmentContentID(i);
                            attachObj.Hidden = false;

                            AttachmentID attechID = new AttachmentID();
                            attechID.m_strAttachmentID = Guid.NewGuid().ToString();
                            attechID.m_objItemType = IPMClassType.ipmNote;
                            // The attachment id points back to the owning mail through
                            // m_objItemID.
                            attechID.m_objItemID = mailObj.m_objMailID;
                            attachObj.Attachment_ID = attechID;

                            mailObj.Attachments.Add(attachObj);

                            // Row layout: column 0 is the owner mail id, 1 the attachment id, 2
                            // the source file path, 3 the AttachmentType name, 4 the index within
                            // its kind (Index1), and 5 the inner index (Index2), which is -1 for
                            // items directly on the top-level mail.
                            DataRow attachmentRow = m_attachmentDTObj.NewRow();

                            attachmentRow[0] = mailObj.m_objMailID.m_strMailID;
                            attachmentRow[1] = attachObj.Attachment_ID.m_strAttachmentID;
                            attachmentRow[2] = p_strMailPath;
                            attachmentRow[3] = AttachmentType.NORMAL.ToString();
                            attachmentRow[4] = i;
                            attachmentRow[5] = -1;

                            m_attachmentDTObj.Rows.Add(attachmentRow);
                        }
                    }
                    #endregion

                    #region Inline attachments if available
                    // Related items are stored as Hidden attachments of kind INLINE. Their index i
                    // counts from 0 separately from the normal attachments, so Index1 alone does
                    // not identify a row without the kind.
                    if (objChilkaEmail.NumRelatedItems > 0)  // attachment available
                    {
                        for (int i = 0; i < objChilkaEmail.NumRelatedItems; i++)
                        {
                            string strFilename = objChilkaEmail.GetRelatedFilename(i);  // <<-- this method automatically removes all path information from the attachment filename.
                            byte[] fileContents = objChilkaEmail.GetRelatedData(i);

                            Attachment attachObj = new Attachment();
                            attachObj.FileName = strFilename;
                            attachObj.Extension = Path.GetExtension(strFilename);
                            attachObj.AsArray = fileContents;
                            attachObj.FileSize = fileContents.Length;
                            attachObj.DisplayName = strFilename;
                            attachObj.ContentID = objChilkaEmail.GetRelatedContentID(i);
                            // Hidden set to true separates these from the visible normal
                            // attachments in the same Attachments list.
                            attachObj.Hidden = true;

                            AttachmentID attechID = new AttachmentID();
                            attechID.m_strAttachmentID = Guid.NewGuid().ToString();
                            attechID.m_objItemType = IPMClassType.ipmNote;
                            attechID.m_objItemID = mailObj.m_objMailID;
                            attachObj.Attachment_ID = attechID;

                            mailObj.Attachments.Add(attachObj);

                            DataRow attachmentRow = m_attachmentDTObj.NewRow();

                            attachmentRow[0] = mailObj.m_objMailID.m_strMailID;
                            attachmentRow[1] = attachObj.Attachment_ID.m_strAttachmentID;
                            attachmentRow[2] = p_strMailPath;
                            attachmentRow[3] = AttachmentType.INLINE.ToString();
                            attachmentRow[4] = i;
                            attachmentRow[5] = -1;

                            m_attachmentDTObj.Rows.Add(attachmentRow);
                        }
                    }
                    #endregion

                    #region Embeded message attachments if available
                    // Each attached message becomes its own Mail wrapped in an Attachment with
                    // IsEmbeded set. Its inner attachments are recorded by SetEmbededMsgProperty
                    // under the parent's mail id, with Index1 equal to i.
                    if (objChilkaEmail.NumAttachedMessages > 0)
                    {
                        Chilkat.Email objChilkaEmailEmbeded = null;
                        Mail objMailEmbeded = null;
                        MailID mailIDEmbeded = null;
                        Attachment attachObjEmbeded = null;
                        AttachmentID attechIDEmbeded = null;
                        for (int i = 0; i < objChilkaEmail.NumAttachedMessages; i++)
                        {
                            // A failure on one attached message is logged and the loop moves on to
                            // the next index, so the rest of the mail is still returned.
                            try
                            {
                                // Use Chilkat.Email.GetAttachedMessage 
                                objChilkaEmailEmbeded = objChilkaEmail.GetAttachedMessage(i);
                                // A null result skips this index entirely: no attachment or table
                                // row is added for it.
                                if (objChilkaEmailEmbeded != null)
                                {
                                    objMailEmbeded = new Mail();
                                    mailIDEmbeded = new MailID();
                                    // The embedded mail shares the parent's folder id but gets its
                                    // own fresh Guid.
                                    mailIDEmbeded.m_objFolderID = p_objFolderId;
                                    mailIDEmbeded.m_strMailID = Guid.NewGuid().ToString();
                                    mailIDEmbeded.m_strGenericID = mailIDEmbeded.m_strMailID;
                                    objMailEmbeded.m_objMailID = mailIDEmbeded;

                                    // Passing true makes SetEmbededMsgProperty add EMBEBED_NORMAL
                                    // and EMBEBED_INLINE rows keyed by the parent id and i. It
                                    // runs before the EMBEBED row for this message is added, so
                                    // those inner rows precede it in the table.
                                    SetEmbededMsgProperty(ref objMailEmbeded, objChilkaEmailEmbeded, mailObj.m_objMailID.m_strMailID, p_strMailPath, i, true);

                                    // The wrapper Attachment carries only the converted message
                                    // and its id; no file name, data or size is set on it.
                                    attachObjEmbeded = new Attachment();

                                    attachObjEmbeded.EmbeddedMessage = objMailEmbeded;
                                    attachObjEmbeded.IsEmbeded = true;

                                    attechIDEmbeded = new AttachmentID();
                                    attechIDEmbeded.m_strAttachmentID = Guid.NewGuid().ToString();
                                    attechIDEmbeded.m_objItemType = IPMClassType.ipmNote;
                                    attechIDEmbeded.m_objItemID = mailObj.m_objMailID;
                                    attachObjEmbeded.Attachment_ID = attechIDEmbeded;

                                    mailObj.Attachments.Add(attachObjEmbeded);


                                    DataRow attachmentRowEmbeded = m_attachmentDTObj.NewRow();

                                    attachmentRowEmbeded[0] = mailObj.m_objMailID.m_strMailID;
                                    attachmentRowEmbeded[1] = attachObjEmbeded.Attachment_ID.m_strAttachmentID;
                                    attachmentRowEmbeded[2] = p_strMailPath;
                                    attachmentRowEmbeded[3] = AttachmentType.EMBEBED.ToString();
                                    attachmentRowEmbeded[4] = i;
                                    attachmentRowEmbeded[5] = -1;

                                    m_attachmentDTObj.Rows.Add(attachmentRowEmbeded);
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "SetMailProperty", ex);
                            }
                        }
                    }
                    #endregion

                    #endregion
                }

                // This is reached even when LoadEml failed; mailObj is then still null and the
                // caller receives null.
                p_objMail = mailObj;
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "SetMailProperty", ex);
            }
            finally
            {
                // Clearing the local does not affect p_objMail, which already holds the reference.
                if (mailObj != null)
                    mailObj = null;

            }
        }

        /// <summary>
        /// Fills a Mail the caller already created, with m_objMailID set, from a loaded Chilkat
        /// message. Bodies, subject, recipients and dates follow the same rules as SetMailProperty.
        /// Inner attachments are keyed by p_strParentmailId, their kind, p_iAttachIndex as Index1
        /// and their own index as Index2, and p_isAddToDT decides whether new rows are written. An
        /// error outside the item loops is logged and leaves p_objMail partly filled.
        /// </summary>
        private void SetEmbededMsgProperty(ref Mail p_objMail, Chilkat.Email p_objChilkatMail, string p_strParentmailId, string p_strMailPath, int p_iAttachIndex, bool p_isAddToDT)
        {
            try
            {
                p_objMail.Size = p_objChilkatMail.Size;

                if (p_objChilkatMail.HasHtmlBody() == true)  // <<-- See if we have an HTML body.
                    p_objMail.HTMLBody = p_objChilkatMail.GetHtmlBody(); // <<-- an HTML alternative body exists.

                if (p_objChilkatMail.HasPlainTextBody() == true) // <<-- See if we have a plain-text body.
                    p_objMail.Body = p_objChilkatMail.GetPlainTextBody(); // <<-- a plain text body does exist.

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

                // Same join and trim as in SetMailProperty; for example, three recipients a, b and
                // c give "a; b; c".
                if (p_objChilkatMail.NumTo > 0)
                {
                    string strTo = "";
                    for (int i = 0; i < p_objChilkatMail.NumTo; i++)
                        strTo = strTo + p_objChilkatMail.GetTo(i) + "; ";

                    strTo = strTo.Trim(new char[] { ' ' });
                    strTo = strTo.TrimEnd(new char[] { ';' });

                    p_objMail.To = strTo;
                }

                if (p_objChilkatMail.NumCC > 0)
                {
                    string strCc = "";
                    for (int i = 0; i < p_objChilkatMail.NumCC; i++)
                        strCc = strCc + p_objChilkatMail.GetCC(i) + "; ";

                    strCc = strCc.Trim(new char[] { ' ' });
                    strCc = strCc.TrimEnd(new char[] { ';' });

                    p_objMail.CC = strCc;
                }

                if (p_objChilkatMail.NumBcc > 0)
                {
                    string strBcc = "";
                    for (int i = 0; i < p_objChilkatMail.NumBcc; i++)
                        strBcc = strBcc + p_objChilkatMail.GetBcc(i) + "; ";

                    strBcc = strBcc.Trim(new char[] { ' ' });
                    strBcc = strBcc.TrimEnd(new char[] { ';' });

                    p_objMail.BCC = strBcc;
                }

                p_objMail.ReplyTo = p_objChilkatMail.ReplyTo;
                p_objMail.CreationTime = p_objChilkatMail.LocalDate;
                p_objMail.SentOn = p_objChilkatMail.LocalDate;
                p_objMail.ReceivedDateTime = p_objChilkatMail.LocalDate;
                // The list is replaced here, so any attachments the caller put on p_objMail
                // beforehand are dropped.
                p_objMail.Attachments = new System.Collections.ArrayList();

                #region Normal attachment
                if (p_objChilkatMail.NumAttachments > 0)  // attachment available
                {
                    Attachment attachObj = null;
                    AttachmentID attechID = null;
                    // Each attachment has its own try, so one bad item is logged and the remaining
                    // ones are still added.
                    for (int i = 0; i < p_objChilkatMail.NumAttachments; i++)
                    {
                        try
                        {
                            string strFilename = p_objChilkatMail.GetAttachmentFilename(i);  // <<-- this method automatically removes all path information from the attachment filename.
                            byte[] fileContents = p_objChilkatMail.GetAttachmentData(i);

                            attachObj = new Attachment();
                            attachObj.FileName = strFilename;
                            attachObj.Extension = Path.GetExtension(strFilename);
                            attachObj.AsArray = fileContents;
                            attachObj.FileSize = fileContents.Length;
                            attachObj.DisplayName = strFilename;
                            attachObj.ContentID = p_objChilkatMail.GetAttachmentContentID(i);
                            attachObj.Hidden = false;

                            attechID = new AttachmentID();
                            // Looks up a row already recorded for this embedded attachment, keyed
                            // by parent mail id, type, the embedded message's index (Index1) and
                            // the attachment's index inside it (Index2). When no row matches, the
                            // attachment gets a new Guid as its id.
                            DataRow[] attachmentRow = m_attachmentDTObj.Select("MailId = '" + p_strParentmailId + "' AND AttachmentType ='" + AttachmentType.EMBEBED_NORMAL.ToString() +
                                                                          "' AND Index1=" + p_iAttachIndex.ToString() + "AND Index2 =" + i.ToString());

                            // Only the first matching row is read. With the fresh parent Guid that
                            // SetMailProperty passes, no earlier row carries that id, so on that
                            // path a new Guid is issued.
                            if (attachmentRow.Length != 0)
                                attechID.m_strAttachmentID = (string)attachmentRow[0][1];
                            else
                                attechID.m_strAttachmentID = Guid.NewGuid().ToString();

                            attechID.m_objItemType = IPMClassType.ipmNote;
                            // The owner here is the embedded mail, while the table row below still
                            // uses the parent's mail id in column 0.
                            attechID.m_objItemID = p_objMail.m_objMailID;
                            attachObj.Attachment_ID = attechID;

                            p_objMail.Attachments.Add(attachObj);

                            // With p_isAddToDT false, the id is still looked up or generated, but
                            // the table is not changed.
                            if (p_isAddToDT == true)
                            {
                                DataRow attachmentDTObj = m_attachmentDTObj.NewRow();

                                attachmentDTObj[0] = p_strParentmailId;
                                attachmentDTObj[1] = attachObj.Attachment_ID.m_strAttachmentID;
                                attachmentDTObj[2] = p_strMailPath;
                                attachmentDTObj[3] = AttachmentType.EMBEBED_NORMAL.ToString();
                                // Index1 is the attached message's position in the parent, and
                                // Index2 is this attachment's position within it. For example, the
                                // third attachment of the second attached message is stored as 1
                                // and 2.
                                attachmentDTObj[4] = p_iAttachIndex;
                                attachmentDTObj[5] = i;

                                m_attachmentDTObj.Rows.Add(attachmentDTObj);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "SetEmbededMsgProperty", ex);
                        }
                    }
                }
                #endregion

                #region Inline attachments if available
                // Related items follow the same lookup and recording rules, with kind
                // EMBEBED_INLINE and Hidden set to true.
                if (p_objChilkatMail.NumRelatedItems > 0)  // attachment available
                {
                    Attachment attachObj = null;
                    AttachmentID attechID = null;
                    for (int i = 0; i < p_objChilkatMail.NumRelatedItems; i++)
                    {
                        try
                        {
                            string strFilename = p_objChilkatMail.GetRelatedFilename(i);  // <<-- this method automatically removes all path information from the attachment filename.
                            byte[] fileContents = p_objChilkatMail.GetRelatedData(i);

                            attachObj = new Attachment();
                            attachObj.FileName = strFilename;
                            attachObj.Extension = Path.GetExtension(strFilename);
                            attachObj.AsArray = fileContents;
                            attachObj.FileSize = fileContents.Length;
                            attachObj.DisplayName = strFilename;
                            attachObj.ContentID = p_objChilkatMail.GetRelatedContentID(i);
                            attachObj.Hidden = true;

                            attechID = new AttachmentID();
                            // The key matches the normal-attachment lookup except for kind
                            // EMBEBED_INLINE, so a related item and a normal attachment at the
                            // same indexes are looked up separately.
                            DataRow[] attachmentRow = m_attachmentDTObj.Select("MailId = '" + p_strParentmailId + "' AND AttachmentType ='" + AttachmentType.EMBEBED_INLINE.ToString() +
                                                                           "' AND Index1=" + p_iAttachIndex.ToString() + "AND Index2 =" + i.ToString());

                            if (attachmentRow.Length != 0)
                                attechID.m_strAttachmentID = (string)attachmentRow[0][1];
                            else
                                attechID.m_strAttachmentID = Guid.NewGuid().ToString();

                            attechID.m_objItemType = IPMClassType.ipmNote;
                            attechID.m_objItemID = p_objMail.m_objMailID;
                            attachObj.Attachment_ID = attechID;

                            p_objMail.Attachments.Add(attachObj);

                            if (p_isAddToDT == true)
                            {
                                DataRow attachmentDTObj = m_attachmentDTObj.NewRow();

                                attachmentDTObj[0] = p_strParentmailId;
                                attachmentDTObj[1] = attachObj.Attachment_ID.m_strAttachmentID;
                                attachmentDTObj[2] = p_strMailPath;
                                attachmentDTObj[3] = AttachmentType.EMBEBED_INLINE.ToString();
                                attachmentDTObj[4] = p_iAttachIndex;
                                attachmentDTObj[5] = i;

                                m_attachmentDTObj.Rows.Add(attachmentDTObj);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "SetEmbededMsgProperty", ex);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-item loops, such as reading bodies or
                // recipients; fields already assigned stay on p_objMail.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "SetEmbededMsgProperty", ex);
            }
        }

        /// <summary>
        /// Backing field for m_ObjScanType; Clone copies it like every other field.
        /// </summary>
        private TORTEZA.MailExaminerCommon.ScanType currentScanType;
        private object emlExtension;

        /// <summary>
        /// The property is private, since it has no access modifier; get and set pass straight
        /// through to currentScanType.
        /// </summary>
        TORTEZA.MailExaminerCommon.ScanType m_ObjScanType
        {
            get { return currentScanType; }
            set { currentScanType = value; }
        }

        /// <summary>
        /// Untyped private wrapper over emlExtension, so code reading it must cast the value.
        /// </summary>
        object EmlExtension
        {
            get { return emlExtension; }
            set { emlExtension = value; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Reference fields such as m_attachmentDTObj and the
        /// logger are shared, so rows added through a clone appear in the original's table too.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Empty class with only a parameterless constructor; it holds no state.
    /// </summary>
    class GenericMessagingItem
    {
        public GenericMessagingItem()
        {
        }
    }
}
