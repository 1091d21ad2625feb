#region Namespace inclusion...
//.........................................................................................
// NameSpace Inclusion Section...
//.........................................................................................
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;

using Aspose.Email.Mapi;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using Chilkat;
using Logger;

#endregion


namespace TORTEZA.MsgEngine
{
    #region Class MSGReader
    //.........................................................................................
    /// Class Name      : MSGReader
    /// Description	    : This Class is used to read .MSG file of Outlook 
    /// 
    //.........................................................................................
    public partial class MSGReader : IReader2, System.ICloneable
    {
        #region Instance Method

        #region ReadEmbeddedMSG

        /// ********************************************************************************
        /// <summary>
        /// This method is used to fetch Embedded MSG
        /// </summary>
        /// *********************************************************************************
        private Mail ReadEmbeddedMSG(string p_strMsgFilePath, string FolderPath, MailID mailId)
        {
            // Loads the file at p_strMsgFilePath with Aspose and converts it into a new Mail. The
            // result keeps the reader, mailbox and folder IDs of the caller's mailId but gets a
            // fresh mail ID. On a load or conversion failure the error is logged and the method
            // returns whatever objMailObj holds at that point: null if nothing was built, or a
            // partly filled Mail if setMailProperty threw.
            MapiMessage objMapiMessage = null;
            Mail objMailObj = null;

            try
            {
                // MapiMessage.Load parses the whole .msg file from disk. A missing or malformed
                // file throws here and goes straight to the catch below, so no Mail is created.
                objMapiMessage = MapiMessage.Load(p_strMsgFilePath);
                if (objMapiMessage != null)
                {
                    objMailObj = new Mail();
                    objMailObj.m_strFolderPath = FolderPath;
                    // Only the last part of the ID is new. A random GUID string per call means two
                    // reads of the same embedded file give two different mail IDs, even within the
                    // same folder.
                    objMailObj.m_objMailID = new MailID(mailId.m_objFolderID.m_objMailboxId.m_strReaderID, mailId.m_objFolderID.m_objMailboxId.m_strMailboxID, mailId.m_objFolderID.m_strFolderID, System.Guid.NewGuid().ToString());
                    //Set the Mail Properties
                    setMailProperty(ref objMailObj, objMapiMessage, false, false, 0);
                    // The Aspose message is released as soon as its properties have been copied
                    // into the Mail. This happens only on the success path, after setMailProperty
                    // returns.
                    objMapiMessage.Dispose();
                    objMapiMessage = null;
                }
            }

            catch (Exception exp)
            {
                // Message and stack trace are logged as two separate entries under the same source
                // and method name, and the exception is not rethrown.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ReadEmbeddedMSG ", exp.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ReadEmbeddedMSG ", exp.StackTrace);
            }
            return objMailObj;
        }
        #endregion

        #region IsInlineAttachment

        /// <summary>
        /// Decides whether an Aspose attachment counts as inline, based on the body format of its
        /// parent message. Plain-text bodies never have inline attachments. HTML bodies use a flags
        /// property, a content ID and a disposition string. RTF bodies use the attach method. Any
        /// other body type throws ArgumentOutOfRangeException.
        /// </summary>
        private bool IsInlineAttachment(MapiAttachment att, BodyContentType messageBodyType)
        {
            if (messageBodyType == BodyContentType.PlainText)
                return false;
            if (messageBodyType == BodyContentType.Html)
            {
                // For HTML, the first test is whether the attachment carries the flags property
                // with tag 924057603. When it is absent, the method falls through to the
                // disposition check in the else-if further down.
                if (att.Properties.ContainsKey(924057603L))
                {
                    /*
                    const intthumbsnail = 0x02
                    const intinvisibleInHTML = 0x04 -- check for (flags & 0x04)
                    const int invisibleinRTF = 0x08
                    */

                    long? flags = att.GetPropertyLong(924057603L);

                    // Inline is considered only if bit 0x04 or bit 0x01 of the flags is set. For
                    // example, flags 5 (0x05) passes because 5 & 4 == 4, while flags 2 fails both
                    // bit tests and moves to the disposition check. A null flags value also goes
                    // to that check.
                    if (flags != null && (((flags & (long)0x04)) == (long)0x04 || ((flags & (long)0x01)) == (long)0x01))
                    {
                        // With the bit set, the attachment is inline only if it carries a content
                        // ID (ANSI or Unicode tag) or one of the properties 923992094 or
                        // 923992095. With none of these it drops through to return false.
                        if ((att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID) || att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID_W)))
                            return true;

                        else if ((att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID) || att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID_W)))
                            return true;

                        else if ((att.Properties.ContainsKey(923992094L) || att.Properties.ContainsKey(923992095L)))
                            return true;
                    }
                    else if ((att.Properties.ContainsKey(924188703L) && att.GetPropertyString(924188703L) == "inline") || (att.Properties.ContainsKey(924188702L) && att.GetPropertyString(924188702L) == "inline"))
                    {
                        // The disposition value must equal "inline" exactly. The comparison is
                        // case-sensitive, so "Inline" does not match and the method returns false.
                        return true;
                    }
                }
                else if ((att.Properties.ContainsKey(924188703L) && att.GetPropertyString(924188703L) == "inline") || (att.Properties.ContainsKey(924188702L) && att.GetPropertyString(924188702L) == "inline"))
                {
                    // The same case-sensitive "inline" test applies when the attachment has no
                    // flags property at all.
                    return true;
                }

                // Every HTML case that did not return true above ends here, including a flag bit
                // set with no content ID.
                return false;
            }
            if (messageBodyType == BodyContentType.Rtf)
            {
                // For RTF bodies only the attach method is checked. A value of 6 means inline, and
                // any other value, or no method property at all, means not inline.
                if (att.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_METHOD) &&
                    att.GetPropertyLong(MapiPropertyTag.PR_ATTACH_METHOD) == 6)
                    return true;
                return false;
            }
            // Reached for any BodyContentType other than PlainText, Html and Rtf, so a caller
            // adding a new body type must handle this exception.
            throw new ArgumentOutOfRangeException();
        }
        #endregion

        #region setMailPropertyByChilkatMail

        /// ********************************************************************************
        /// <summary>
        /// This method is used to set the Mail Properties
        /// </summary>
        /// <param name="p_MailObj">Mail Object</param>
        /// <param name="p_chilkatMailObj">Chilkat Mail Object</param>
        /// *********************************************************************************
        private void setMailPropertyByChilkatMail(ref Mail p_MailObj, Email p_chilkatMailObj, bool p_IsApplyAttachmentFilter, Boolean pIsGetAttachment, Int32 pAttachmentnumber)
        {
            // Builds a fresh Mail from a Chilkat Email and hands it back through p_MailObj. The
            // incoming Mail supplies only its IDs and folder path. When pIsGetAttachment is false,
            // headers, bodies and recipients are copied and every attachment is read. When it is
            // true, only the item at position pAttachmentnumber is read in full. The method always
            // disposes p_chilkatMailObj, so the caller must not use that Email afterwards.
            Mail l_objMail = null;
            byte[] l_ByteMailBody = null;

            try
            {
                l_objMail = new Mail();
                //Set the Properties of the Mail
                l_objMail.m_objIPMClassType = IPMClassType.MSGSCANItemsMail;

                // The mail ID is chosen in one of three ways, and the same three-way choice is
                // repeated for every attachment kind below. In the Folder Explorer view with no
                // folder ID, the folder path stands in as the folder ID. In that view with a
                // non-empty folder ID, the incoming folder's IDs are used. Otherwise the reader
                // and mailbox come from m_Mailbox. The view name comparison is case-sensitive.
                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_MailObj.m_objMailID.m_objFolderID == null)
                {
                    l_objMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID
                      , m_strFolderId.m_objMailboxId.m_strMailboxID
                      , p_MailObj.m_strFolderPath
                      , p_MailObj.m_objMailID.m_strMailID);
                }
                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                {
                    l_objMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID
                       , p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID
                       , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                       , p_MailObj.m_objMailID.m_strMailID);
                }
                else
                {
                    // This fallback also covers the Folder Explorer view when the folder ID is an
                    // empty string. Here p_MailObj.m_objMailID.m_objFolderID must be non-null. If
                    // it is null, the outer catch logs the error and the caller receives the new
                    // Mail with only its class type set.
                    l_objMail.m_objMailID = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID
                            , m_Mailbox.m_objMailboxID.m_strMailboxID
                            , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                            , p_MailObj.m_objMailID.m_strMailID);
                }
                // Two counters are kept. l_intAttNumJa starts at -1 and is incremented before each
                // item of all three loops, giving a running 0-based position across attachments,
                // related items and attached messages. l_intAttachNum counts the entries actually
                // appended and becomes the last part of each AttachmentID.
                int l_intAttachNum = 0;
                int l_intAttNumJa = -1;

                //if message is to be get that means message id spacified 1,2.3. etc
                if (!pIsGetAttachment)
                {
                    // Header and body fields are copied only on a full read. A single-attachment
                    // request (pIsGetAttachment true) leaves subject, bodies, sender, recipients
                    // and dates unset.
                    if (p_chilkatMailObj.HasHtmlBody())
                        l_objMail.HTMLBody = p_chilkatMailObj.GetHtmlBody();
                    if (p_chilkatMailObj.HasPlainTextBody())
                        l_objMail.Body = p_chilkatMailObj.GetPlainTextBody();
                    // A null subject is stored as an empty string in both Subject and
                    // ConversationTopic, so later code never sees null in these fields.
                    if (p_chilkatMailObj.Subject != null)
                    {
                        l_objMail.Subject = p_chilkatMailObj.Subject;
                        l_objMail.ConversationTopic = p_chilkatMailObj.Subject;
                    }
                    else
                    {
                        l_objMail.Subject = "";
                        l_objMail.ConversationTopic = "";
                    }
                    l_objMail.SenderEmailAddress = p_chilkatMailObj.From;
                    l_objMail.SenderName = p_chilkatMailObj.FromName;

                    // The X-Priority value is lowercased and stripped of spaces before matching.
                    // For example, "1 (Highest)" becomes "1(highest)" and maps to High. Values 1–2
                    // map to High, 3 maps to Medium, and 4–5 map to Low. An empty or missing
                    // header leaves Importance untouched.
                    String l_strPriority = p_chilkatMailObj.GetHeaderField("X-Priority");
                    if (!string.IsNullOrEmpty(l_strPriority))
                    {
                        l_strPriority = l_strPriority.ToLower();
                        l_strPriority = l_strPriority.ToLower().Replace(" ", "");
                        switch (l_strPriority.ToLower())
                        {
                            case "1(highest)": l_objMail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.High; break;
                            case "1":
                            case @"highest":
                            case @"2(high)":
                            case @"2":
                            case @"high": l_objMail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.High; break;
                            case "3(normal)":
                            case @"3":
                            case @"normal": l_objMail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium; break;
                            case "4(low)":
                            case "4":
                            case @"low": l_objMail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Low; break;
                            case "5(lowest)":
                            case "5":
                            case @"lowest": l_objMail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Low; break;
                            // Any non-empty value that matches none of the cases, such as "7" or
                            // "urgent", is treated as Medium.
                            default: l_objMail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium; break;
                        }
                    }
                    if (p_chilkatMailObj.NumTo > 0){
                        // Depending on how many To addresses the user selected 
                        // to use for the example, there may be more than 1...
                        string sTo = "";
                        for (int i2 = 0; i2 < p_chilkatMailObj.NumTo; i2++)
                                sTo += p_chilkatMailObj.GetTo(i2) + "; ";
                            // Remove the extra trailing space and semicolon.
                            sTo = sTo.Trim(' ');
                            sTo = sTo.TrimEnd(';');
                        // For two addresses a and b, the loop builds "a; b; ", and the two trims
                        // leave "a; b". The CC and BCC blocks below follow the same pattern.
                        l_objMail.To = sTo;
                        // However, you can always be 100%
                        // compliant by manually parsing the To header.
                    }

                    //to add CC recipient in MSG file
                    if (p_chilkatMailObj.NumCC > 0)
                    {
                        string sCC = "";
                        for (int j = 0; j < p_chilkatMailObj.NumCC; j++)
                            sCC += p_chilkatMailObj.GetCC(j) + "; ";
                        // Remove the extra trailing space and semicolon.
                        sCC = sCC.Trim(' ');
                        sCC = sCC.TrimEnd(';');
                        l_objMail.CC = sCC;
                    }

                    //to add BCC recipient in MSG file
                    if (p_chilkatMailObj.NumBcc > 0)
                    {
                        string sBCc = "";
                        for (int k = 0; k < p_chilkatMailObj.NumBcc; k++)
                            sBCc += p_chilkatMailObj.GetBcc(k) + "; ";
                        // Remove the extra trailing space and semicolon.
                        sBCc = sBCc.Trim(' ');
                        sBCc = sBCc.TrimEnd(';');
                        l_objMail.BCC = sBCc;
                    }

                    l_objMail.ReplyTo = p_chilkatMailObj.ReplyTo;
                    // Chilkat's LocalDate is the only date source, so creation, sent and received
                    // times are always equal.
                    l_objMail.CreationTime = p_chilkatMailObj.LocalDate;
                    l_objMail.SentOn = p_chilkatMailObj.LocalDate;
                    l_objMail.ReceivedDateTime = p_chilkatMailObj.LocalDate;

                }

                // The list is created even when the message has no attachments, so callers can
                // read Attachments.Count without a null check.
                l_objMail.Attachments = new System.Collections.ArrayList();

                // Attachments are appended in a fixed order: regular attachments first, then
                // related items, then attached messages. A pAttachmentnumber refers to a position
                // in this combined order.
                if (p_chilkatMailObj.NumAttachments > 0)
                {
                    Attachment l_objAttachment = null;

                    for (int intAttIndx = 0; intAttIndx < p_chilkatMailObj.NumAttachments; intAttIndx++)
                    {
                        try
                        {

                            l_objAttachment = new Attachment();
                            // The position is advanced before the filter check, so skipped items
                            // still use up a position number.
                            l_intAttNumJa++;

                            // When only one item is wanted, every other position gets an empty
                            // placeholder Attachment, keeping list indexes aligned with positions.
                            // For example, with 2 attachments and 1 related item and
                            // pAttachmentnumber 2, positions 0 and 1 get placeholders and the
                            // related item is read in full.
                            if (pIsGetAttachment && !(pAttachmentnumber == l_intAttNumJa))
                            {
                                l_intAttachNum++;
                                l_objMail.Attachments.Add(l_objAttachment);
                                continue;
                            }

                            string l_strAttachFileName = p_chilkatMailObj.GetAttachmentFilename(intAttIndx);

                            l_ByteMailBody = null; // your best to make heave use of garbage collection..was not confident so have done this!
                            l_ByteMailBody = p_chilkatMailObj.GetAttachmentData(intAttIndx);
                            l_objAttachment.FileName = l_strAttachFileName;
                            l_objAttachment.Extension = Path.GetExtension(l_strAttachFileName);
                            // With ExcludeAll set and filtering requested, the bytes are dropped
                            // but name, size, content ID and ID are still filled. The attachment
                            // stays listed without its content.
                            if (m_ScamParams != null
                                && m_ScamParams.m_objGetParams != null
                                && m_ScamParams.m_objGetParams.AttachFilter != null
                                && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll
                                && p_IsApplyAttachmentFilter)
                                l_objAttachment.AsArray = null;
                            else
                                l_objAttachment.AsArray = l_ByteMailBody;
                            // FileSize comes from the fetched data even when AsArray was cleared
                            // by the filter, so the size still reflects the real attachment.
                            l_objAttachment.FileSize = l_ByteMailBody.Length;

                            l_objAttachment.DisplayName = l_strAttachFileName;
                            l_objAttachment.ContentID = p_chilkatMailObj.GetAttachmentContentID(intAttIndx);
                            // Regular attachments are marked visible here, while related items
                            // below are marked hidden.
                            l_objAttachment.Hidden = false;
                            // The ID is chosen with the same three-way test as the mail ID above.
                            // In the first case, however, the folder part is m_strFolderId's
                            // folder ID rather than the folder path.
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_MailObj.m_objMailID.m_objFolderID == null)
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID
                                  , m_strFolderId.m_objMailboxId.m_strMailboxID
                                  , m_strFolderId.m_strFolderID
                                  , p_MailObj.m_objMailID.m_strMailID
                                  , l_intAttachNum.ToString());
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                                  , p_MailObj.m_objMailID.m_strMailID
                                  , l_intAttachNum.ToString());
                            }
                            else
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString()
                                  , m_Mailbox.m_objMailboxID.m_strMailboxID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                                  , l_objMail.m_objMail_ID.m_strMailID
                                  , l_intAttachNum.ToString());
                            }
                            // All attachment IDs carry the same item type as the mail itself,
                            // whichever of the three loops created them.
                            l_objAttachment.Attachment_ID.m_objItemType = IPMClassType.MSGSCANItemsMail;


                            l_objMail.Attachments.Add(l_objAttachment);
                            // The counter is raised only after a successful Add. An exception
                            // thrown earlier in this item leaves both the list and l_intAttachNum
                            // unchanged, so the next attachment reuses this number.
                            l_intAttachNum++;
                            l_ByteMailBody = null;
                            m_objMSGAnalyserReaderLogger.LogInformation(" FileName--" + l_strAttachFileName);

                        }
                        catch (Exception l_objExp)
                        {
                            // A failure in one attachment is logged and the loop moves on, so the
                            // remaining attachments are still read.
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByChilkatMail", l_objExp);
                        }
                    }
                }
                // Related items are handled like regular attachments, with the same position
                // counting, placeholders, filter and IDs. The only differences are that they come
                // from the Related API of Chilkat and are marked Hidden.
                if (p_chilkatMailObj.NumRelatedItems > 0)
                {
                    Attachment l_objAttachment = null;

                    for (int intAttIndx = 0; intAttIndx < p_chilkatMailObj.NumRelatedItems; intAttIndx++)
                    {
                        try
                        {
                            l_objAttachment = new Attachment();
                            l_intAttNumJa++;
                            if (pIsGetAttachment && !(pAttachmentnumber == l_intAttNumJa))
                            {
                                l_intAttachNum++;
                                l_objMail.Attachments.Add(l_objAttachment);
                                continue;
                            }
                            string l_strRelatedFileName = p_chilkatMailObj.GetRelatedFilename(intAttIndx);
                            l_ByteMailBody = null; // your best to make heave use of garbage collection..was not confident so have done this!
                            l_ByteMailBody = p_chilkatMailObj.GetRelatedData(intAttIndx);

                            l_objAttachment.FileName = l_strRelatedFileName;
                            l_objAttachment.Extension = Path.GetExtension(l_strRelatedFileName);
                            if (m_ScamParams != null
                                && m_ScamParams.m_objGetParams != null
                                && m_ScamParams.m_objGetParams.AttachFilter != null
                                && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll
                                && p_IsApplyAttachmentFilter)
                                l_objAttachment.AsArray = null;
                            else
                                l_objAttachment.AsArray = l_ByteMailBody;
                            l_objAttachment.FileSize = l_ByteMailBody.Length;

                            l_objAttachment.DisplayName = l_strRelatedFileName;
                            l_objAttachment.ContentID = p_chilkatMailObj.GetRelatedContentID(intAttIndx);
                            // Hidden is the only field that tells these entries apart from regular
                            // attachments once they are in the shared list.
                            l_objAttachment.Hidden = true;
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_MailObj.m_objMailID.m_objFolderID == null)
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID
                                  , m_strFolderId.m_objMailboxId.m_strMailboxID
                                  , m_strFolderId.m_strFolderID
                                  , p_MailObj.m_objMailID.m_strMailID
                                  , l_intAttachNum.ToString());
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                                  , p_MailObj.m_objMailID.m_strMailID
                                  , l_intAttachNum.ToString());
                            }
                            else
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString()
                                  , m_Mailbox.m_objMailboxID.m_strMailboxID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                                  , l_objMail.m_objMail_ID.m_strMailID
                                  , l_intAttachNum.ToString());
                            }
                            l_objAttachment.Attachment_ID.m_objItemType = IPMClassType.MSGSCANItemsMail;


                            l_objMail.Attachments.Add(l_objAttachment);
                            l_intAttachNum++;
                        }
                        catch (Exception l_objExp)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByChilkatMail", l_objExp);
                        }

                    }
                }
                // Attached messages are turned into Mail objects by calling this method
                // recursively, and each one is stored as the EmbeddedMessage of an Attachment.
                if (p_chilkatMailObj.NumAttachedMessages > 0)
                {
                    Email EmbeddedchilkatMailObj = null;
                    Mail EmbeddedMailObj = null;
                    Attachment l_objAttachment = null;
                    for (int intAttIndx = 0; intAttIndx < p_chilkatMailObj.NumAttachedMessages; intAttIndx++)
                    {
                        Boolean l_IsEmbeddedDuplicate = false;
                        try
                        {
                            l_objAttachment = new Attachment();
                            l_intAttNumJa++;

                            if (pIsGetAttachment && !(pAttachmentnumber == l_intAttNumJa))
                            {
                                l_intAttachNum++;
                                l_objMail.Attachments.Add(l_objAttachment);
                                continue;
                            }

                            String l_strFileName = p_chilkatMailObj.GetAttachedMessageFilename(intAttIndx);
                            l_objAttachment.FileName = l_strFileName;

                            // An attached message is skipped when any entry already in the list
                            // has the same FileName. This includes regular attachments and earlier
                            // attached messages. Placeholders have no FileName set, so they match
                            // only a null name.
                            if (l_objMail.Attachments != null && l_objMail.Attachments.Count > 0)
                            {
                                foreach (Attachment mail in l_objMail.Attachments)
                                {
                                    if (mail.FileName == l_objAttachment.FileName)
                                    {
                                        l_IsEmbeddedDuplicate = true;
                                        break;
                                    }
                                }
                                if (l_IsEmbeddedDuplicate)
                                {
                                    l_IsEmbeddedDuplicate = false;
                                    // A skipped duplicate is not added and does not raise
                                    // l_intAttachNum, although its position was already counted.
                                    // From here on, l_intAttachNum is one lower than the position
                                    // for each skipped duplicate.
                                    continue;
                                }
                            }

                            EmbeddedMailObj = new Mail();
                            EmbeddedMailObj.m_objIPMClassType = IPMClassType.MSGSCANItemsMail;
                            //Set the Properties of the Mail
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_MailObj.m_objMailID.m_objFolderID == null)
                            {
                                EmbeddedMailObj.m_objMailID = new MailID(m_mailBoxId.m_strReaderID
                                  , m_strFolderId.m_objMailboxId.m_strMailboxID
                                  , p_MailObj.m_strFolderPath
                                  , p_MailObj.m_objMailID.m_strMailID);
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                            {
                                EmbeddedMailObj.m_objMailID = new MailID(m_mailBoxId.m_strReaderID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                                  , p_MailObj.m_objMailID.m_strMailID);
                            }
                            else
                            {
                                EmbeddedMailObj.m_objMailID = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID
                                  , m_Mailbox.m_objMailboxID.m_strMailboxID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                                  , p_MailObj.m_objMailID.m_strMailID);
                            }
                            EmbeddedchilkatMailObj = p_chilkatMailObj.GetAttachedMessage(intAttIndx);
                            if (EmbeddedchilkatMailObj != null)
                            {
                                // The nested message is read in full by the same method with the
                                // same filter argument. Its result replaces
                                // EmbeddedMailObj, so the MailID set just above is overwritten by
                                // the one the recursive call builds.
                                setMailPropertyByChilkatMail(ref EmbeddedMailObj, EmbeddedchilkatMailObj, p_IsApplyAttachmentFilter, false, 0);
                            }
                            // Under the ExcludeAll filter the nested Mail is still built by the
                            // recursive call but is not attached, so only the flag and ID remain
                            // on the entry.
                            if (m_ScamParams != null
                                && m_ScamParams.m_objGetParams != null
                                && m_ScamParams.m_objGetParams.AttachFilter != null
                                && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll
                                && p_IsApplyAttachmentFilter)
                                l_objAttachment.EmbeddedMessage = null;
                            else
                                l_objAttachment.EmbeddedMessage = EmbeddedMailObj;
                            // IsEmbeded is set even when GetAttachedMessage returned null. In that
                            // case EmbeddedMessage holds the Mail that has only its ID set.
                            l_objAttachment.IsEmbeded = true;
                            
                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") &&p_MailObj.m_objMailID.m_objFolderID == null)
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID
                                  , m_strFolderId.m_objMailboxId.m_strMailboxID
                                  , m_strFolderId.m_strFolderID
                                  , p_MailObj.m_objMailID.m_strMailID
                                  , l_intAttachNum.ToString());
                            }
                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID
                                  , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                                  , p_MailObj.m_objMailID.m_strMailID
                                  , l_intAttachNum.ToString());
                            }
                            else
                            {
                                l_objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString()
                                , m_Mailbox.m_objMailboxID.m_strMailboxID
                                , p_MailObj.m_objMailID.m_objFolderID.m_strFolderID
                                , l_objMail.m_objMail_ID.m_strMailID
                                , l_intAttachNum.ToString());
                            }
                            l_objAttachment.Attachment_ID.m_objItemType = IPMClassType.MSGSCANItemsMail;
                            l_objMail.Attachments.Add(l_objAttachment);
                            // As in the other loops, the ID counter advances only after the entry
                            // is in the list.
                            l_intAttachNum++;
                        }
                        catch (Exception l_objExp)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByChilkatMail", l_objExp);
                        }
                        finally
                        {
                            // The nested Chilkat Email is released on every pass, whether the pass
                            // ended normally, skipped a duplicate or failed. Because the variable
                            // is cleared here, the next pass starts from null.
                            if (EmbeddedchilkatMailObj != null)
                            {
                                EmbeddedchilkatMailObj.Dispose();
                                EmbeddedchilkatMailObj = null;
                            }
                        }
                    }
                }

            }


            catch (Exception exp)
            {
                // Errors outside the per-item blocks are logged and swallowed, so the method still
                // assigns whatever part of l_objMail was built.
                this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByChilkatMail", exp);
            }
            finally
            {
                // The finally block takes ownership of the incoming Chilkat Email and disposes it
                // on every path. Setting the parameter to null affects only this local copy, not
                // the caller's variable.
                if (p_chilkatMailObj != null)
                {
                    p_chilkatMailObj.Dispose();
                    p_chilkatMailObj = null;
                }

                l_ByteMailBody = null;
            }

            // p_MailObj is replaced with the new object rather than updated. Any fields the caller
            // had set beyond the IDs and folder path are lost.
            p_MailObj = l_objMail;
        }

        /// ********************************************************************************
        /// <summary>
        /// This method is used to get Folder properities
        /// </summary>
        /// <param name="p_FolderObj">Folder Object</param>
        /// <param name="p_strFolderID">Folder ID</param>
        /// <returns>Status /True/False Status</returns>
        /// *********************************************************************************
        public bool GetFolderObject(out Folder p_FolderObj, string p_strFolderID)
        {
            // The out parameter is cleared first, so every path that returns false leaves
            // p_FolderObj null.
            p_FolderObj = null;

            try
            {
                // The lookup runs only when the folder table has rows. An empty table instead gets
                // one blank row added, and the method returns false.
                if (m_dTblFolders != null && m_dTblFolders.Rows.Count > 0)
                {
                    // DataRowCollection.Contains searches by the table's primary key, so
                    // m_dTblFolders must have one defined. Otherwise the call throws and the catch
                    // below logs the error.
                    if (m_dTblFolders.Rows.Contains(p_strFolderID))
                    {
                        // The scan finds the row's index because m_FolderObj is indexed in step
                        // with the table rows. Both must be kept in the same order for the cast
                        // below to return the matching Folder.
                        for (int i = 0; i < m_dTblFolders.Rows.Count; i++)
                        {
                            if (m_dTblFolders.Rows[i]["Folder ID"] != System.DBNull.Value && (string)m_dTblFolders.Rows[i]["Folder ID"] == p_strFolderID)
                            {
                                // This is the only path that returns true. Rows whose "Folder ID"
                                // is DBNull are skipped by the check above, so they never match.
                                p_FolderObj = (Folder)m_FolderObj[i];
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    //..    error in getting item from the grid
                    DataRow dRow = m_dTblFolders.NewRow();
                    m_dTblFolders.Rows.Add(dRow);
                }
            }
            catch (Exception exp)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderObject", exp.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderObject", exp.StackTrace);
            }

            // Returned when the ID is not in the table, when the table is empty, or when an
            // exception was logged.
            return false;
        }
        #endregion
        #endregion
    }
    #endregion
}
