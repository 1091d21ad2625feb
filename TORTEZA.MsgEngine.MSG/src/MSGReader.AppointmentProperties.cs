/*
 * Converts a parsed MAPI message (Aspose.Email MapiMessage) into a new AppointmentItem, replacing
 * the caller's object through the ref parameter. The identifiers come from the caller's
 * appointment and from reader fields such as m_strViewType, m_mailBoxId, m_strFolderId, m_Mailbox
 * and m_readerId. Header, body, recipient and sender fields are filled unless only one attachment
 * is being fetched. Each attachment is then saved to a temporary file and its bytes are read.
 * Embedded .eml and .msg attachments are parsed into mail objects through
 * setMailPropertyByChilkatMail or ReadEmbeddedMSG. Temporary files are deleted and the source
 * message is disposed before the result is handed back.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Data;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using Aspose.Email.Mapi;
using Chilkat;
using System.Linq;

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, ICloneable
    {
        /// <summary>
        /// Sets the asp properties.
        /// </summary>
        /// <param name="p_AppointmentObj">The mail object.</param>
        /// <param name="p_asposeMailObj">The asp mail object.</param>
        private void setAppointmentProperty(ref AppointmentItem p_AppointmentObj, MapiMessage p_asposeMailObj,bool p_IsApplyAttachmentFilter, bool pIsGetAttachment = false, int pattachmentNumber = 0)
        {
            // objAppointmentItem is the result being built and is assigned to the caller only at
            // the very end. objAttachment holds the attachment currently being processed in the
            // loop below.
            AppointmentItem objAppointmentItem = null;
            Attachment objAttachment = null;
            try
            {
               
                // objAppointmentItem was just set to null, so this branch always runs and every
                // call returns a brand-new AppointmentItem. Only the caller's IDs and folder path
                // are read from the incoming object, and none of its other fields reach the
                // result.
                if (objAppointmentItem == null)
                {
                    objAppointmentItem = new AppointmentItem();
                }
                
               
                    // Creating an empty appointment and an empty AppointmentID when the caller
                    // passed none lets the ID logic below read Appointment_ID and its fields
                    // without further null checks.
                    if (p_AppointmentObj == null)
                    {
                        p_AppointmentObj = new AppointmentItem();

                    }
                    if (p_AppointmentObj.Appointment_ID == null)
                    {
                        p_AppointmentObj.Appointment_ID = new AppointmentID();
                    }

                    // The "Folder Explorer" comparison is an ordinal, case-sensitive string match.
                    // In that view the reader part of the ID always comes from m_mailBoxId. The
                    // mailbox and folder parts depend on whether the incoming appointment carries
                    // a folder ID, and on whether that folder ID has a non-empty string.
                    if (m_strViewType != null && m_strViewType != null && m_strViewType.Equals("Folder Explorer"))
                    {
                        if (p_AppointmentObj.Appointment_ID.m_objFolderID == null)
                        {
                            // With no folder ID on the incoming appointment, the mailbox comes
                            // from the reader's m_strFolderId field. The folder path fills the
                            // folder slot, and a null path becomes an empty string.
                            string strFolderPath = p_AppointmentObj.FolderPath != null ? p_AppointmentObj.FolderPath : string.Empty;
                            objAppointmentItem.Appointment_ID = new AppointmentID(m_mailBoxId.m_strReaderID,
                                                   m_strFolderId.m_objMailboxId.m_strMailboxID, strFolderPath, p_AppointmentObj.Appointment_ID.strCalendarID);

                        }
                        else if (!string.IsNullOrEmpty(p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID))
                        {
                            // A non-empty folder ID is reused as is, with its own mailbox ID, so
                            // both parts refer to the same folder object.
                            objAppointmentItem.Appointment_ID = new AppointmentID(m_mailBoxId.m_strReaderID,
                            p_AppointmentObj.Appointment_ID.m_objFolderID.m_objMailboxId.m_strMailboxID,
                            p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID, p_AppointmentObj.Appointment_ID.strCalendarID);

                        }
                        else
                        {
                            // Here the folder ID object exists but its string is empty. The
                            // mailbox still comes from that object, while the folder slot falls
                            // back to the folder path, as in the first case.
                            objAppointmentItem.Appointment_ID = new AppointmentID(m_mailBoxId.m_strReaderID,
                                p_AppointmentObj.Appointment_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_AppointmentObj.FolderPath != null ?
                                p_AppointmentObj.FolderPath.ToString() : string.Empty, p_AppointmentObj.Appointment_ID.strCalendarID);

                        }

                    }
                    else
                    {
                        // In every other view the reader and mailbox come from m_Mailbox. The
                        // folder slot uses the appointment's folder ID string when one exists and
                        // an empty string otherwise.
                        string l_strFolderId = string.Empty;

                        if (p_AppointmentObj.Appointment_ID.m_objFolderID != null)
                        {
                            l_strFolderId = p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID;
                        }
                        objAppointmentItem.Appointment_ID = new AppointmentID(m_Mailbox.m_objMailboxID.m_strReaderID,
                            m_Mailbox.m_objMailboxID.m_strMailboxID, l_strFolderId, p_AppointmentObj.Appointment_ID.strCalendarID);

                    }

                    // The sent-on-behalf fields are copied only when the message supplies them,
                    // and they are filled even when pIsGetAttachment is set.
                    if (p_asposeMailObj.SentRepresentingEmailAddress != null)
                    {
                        objAppointmentItem.SentOnBehalfOfEmailAddress = p_asposeMailObj.SentRepresentingEmailAddress;
                    }
                    if (p_asposeMailObj.SentRepresentingName != null)
                    {
                        objAppointmentItem.SentOnBehalfOfName = p_asposeMailObj.SentRepresentingName;
                    }
                    // When pIsGetAttachment is true, subject, times, named properties, importance,
                    // sensitivity, categories, body, recipients and sender are all skipped. Only
                    // IDs, the sent-on-behalf fields and attachments are filled in that case.
                    if (!pIsGetAttachment)
                    {
                        // Each group below sits in its own try, so a failure is logged or ignored
                        // and the remaining groups still run.
                        try
                        {
                            objAppointmentItem.Subject = p_asposeMailObj.Subject;
                            objAppointmentItem.ConversationTopic = p_asposeMailObj.ConversationTopic;

                        }
                        catch (Exception asEx)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.Message);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.StackTrace);
                        }


                        try
                        {
                            // GetPropertyDateTime returns a nullable value, so a missing property
                            // makes .Value throw. The empty catch then leaves CreationTime at its
                            // default. Creation and modification times are converted to local
                            // time.
                            objAppointmentItem.CreationTime = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value.ToLocalTime();
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            objAppointmentItem.LastModificationTime = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value.ToLocalTime();
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            // SentOn is stored exactly as returned, without the ToLocalTime
                            // conversion that the two times above receive.
                            objAppointmentItem.SentOn = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_CLIENT_SUBMIT_TIME).Value;
                        }
                        catch (Exception)
                        {
                        }

                        // Named properties are matched by their Oom name across the whole
                        // collection. If two properties share a name, the later one in enumeration
                        // order overwrites the earlier. This loop has no try of its own, so an
                        // exception here goes to the outer catch and skips everything after it,
                        // attachments included.
                        MapiPropertyCollection properties = p_asposeMailObj.NamedProperties;
                        foreach (MapiNamedProperty mapiNamedProperty in properties.Values)
                        {
                            if (mapiNamedProperty.Oom == "CommonStart")
                            {
                                objAppointmentItem.Start = mapiNamedProperty.GetDateTime().ToLocalTime();

                            }
                            if (mapiNamedProperty.Oom == "CommonEnd")
                            {
                                objAppointmentItem.End = mapiNamedProperty.GetDateTime().ToLocalTime();

                            }

                            if (mapiNamedProperty.Oom == "Location")
                            {
                                objAppointmentItem.Location = mapiNamedProperty.GetString();

                            }
                            if (mapiNamedProperty.Oom == "BusyStatus")
                            {
                                // BitConverter.ToInt32 reads the first four bytes of the raw Data.
                                // Data shorter than four bytes throws, and that exception ends
                                // processing through the outer catch.
                                objAppointmentItem.BusyStatus = BitConverter.ToInt32(mapiNamedProperty.Data, 0);
                            }
                        }
                        
                        // have to check the importance
                        var objprop = p_asposeMailObj.Properties[MapiPropertyTag.PR_IMPORTANCE];
                        // Only the first byte of the importance property is read. A value of 2
                        // gives IPM_HIGH, 0 gives IPM_LOW, and 1, 3 or any other value gives
                        // IPM_NORMAL. For example, Data {2,0,0,0} yields IPM_HIGH. A missing
                        // property also yields IPM_NORMAL, but a present property with null Data
                        // leaves Importance unset.
                        if (objprop != null)
                        {
                            byte[] data = objprop.Data;
                            if (data != null)
                            {
                                int intImp = data[0];
                                switch (intImp)
                                {
                                    case 0: objAppointmentItem.Importance = (int)IPMImportance.IPM_LOW;
                                        break;
                                    case 1: objAppointmentItem.Importance = (int)IPMImportance.IPM_NORMAL;
                                        break;
                                    case 2: objAppointmentItem.Importance = (int)IPMImportance.IPM_HIGH;
                                        break;
                                    case 3: objAppointmentItem.Importance = (int)IPMImportance.IPM_NORMAL;
                                        break;
                                    default: objAppointmentItem.Importance = (int)IPMImportance.IPM_NORMAL;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            objAppointmentItem.Importance = (int)IPMImportance.IPM_NORMAL;
                        }
                        //Sensitivity
                        var objSenseProp = p_asposeMailObj.Properties[MapiPropertyTag.PR_SENSITIVITY];
                        // Only the first byte is read. Values 0 to 3 map in order to Normal,
                        // Personal, Private and Confidential. A missing property or null Data
                        // leaves Sensitivity unset.
                        if (objSenseProp != null)
                        {
                            byte[] data = objSenseProp.Data;
                            if (data != null)
                            {
                                int intImp = data[0];
                                switch (intImp)
                                {
                                    case 0: objAppointmentItem.Sensitivity = (int)IPMSensitivity.IPM_Normal;
                                        break;
                                    case 1: objAppointmentItem.Sensitivity = (int)IPMSensitivity.IPM_Personal;
                                        break;
                                    case 2: objAppointmentItem.Sensitivity = (int)IPMSensitivity.IPM_Private;
                                        break;
                                    case 3: objAppointmentItem.Sensitivity = (int)IPMSensitivity.IPM_Confidential;
                                        break;
                                    default: objAppointmentItem.Importance = (int)IPMSensitivity.IPM_Personal;
                                        break;
                                }
                            }
                        }
                        //category

                        if (p_asposeMailObj.Categories != null)
                        {
                            // Categories are joined with ";" and no trailing separator, so
                            // {"Red","Blue"} becomes "Red;Blue". An empty collection leaves
                            // Categories null because strCategory never leaves its initial value.
                            string strCategory = null;
                            foreach (string strCat in p_asposeMailObj.Categories)
                            {
                                if (strCategory != null)
                                    strCategory = strCategory + ";" + strCat;
                                else
                                    strCategory = strCat;
                            }
                            objAppointmentItem.Categories = strCategory;
                        }

                        try
                        {
                            // BodyFormat stores the integer value of the BodyType enum. Only the
                            // body field that matches the type is filled, so the other two stay
                            // unset.
                            objAppointmentItem.BodyFormat = Convert.ToInt32(p_asposeMailObj.BodyType);
                            if (p_asposeMailObj.BodyType == BodyContentType.PlainText)
                            {
                                objAppointmentItem.Body = p_asposeMailObj.Body;
                            }
                            if (p_asposeMailObj.BodyType == BodyContentType.Html)
                            {
                                objAppointmentItem.HTMLBody = p_asposeMailObj.BodyHtml;
                            }

                            if (p_asposeMailObj.BodyType == BodyContentType.Rtf)
                            {
                                objAppointmentItem.RTFBody = p_asposeMailObj.BodyRtf;
                            }

                        }
                        catch (Exception asEx)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.Message);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.StackTrace);
                        }
                        try
                        {
                            // Recipients are appended to To, CC or BCC by type, in message order.
                            // One try wraps the whole loop, so an exception stops the remaining
                            // recipients, while strings already built are kept.
                            foreach (MapiRecipient objRecipient in p_asposeMailObj.Recipients)
                            {
                                // recipient refers to the same object held in the message's
                                // collection, so the display-name edits below change the source
                                // message's recipient as well.
                                MapiRecipient recipient = objRecipient;

                                if (recipient.RecipientType == MapiRecipientType.MAPI_TO)
                                {
                                    try
                                    {
                                        // For a name containing "(", the Substring keeps
                                        // LastIndexOf quote characters starting at index 1, and
                                        // Trim then strips quotes. For example, "'N (x)'" (length
                                        // 7, last quote at 6) becomes "N (x)'" and then "N (x)".
                                        // If Substring throws, for instance when there is no
                                        // quote, the name stays unchanged.
                                        if (recipient.DisplayName.Contains("("))
                                        {
                                            recipient.DisplayName = recipient.DisplayName.Substring(1, recipient.DisplayName.LastIndexOf('\''));
                                            recipient.DisplayName = recipient.DisplayName.Trim('\'');
                                        }
                                    }
                                    catch (Exception Ex) { }

                                    // When both fields are present and the address either contains
                                    // "@" or differs from the name, the recipient is written as "N
                                    // <A>; ". An address equal to the name without "@" falls to
                                    // the address-only rules instead.
                                    if (!string.IsNullOrEmpty(recipient.DisplayName) && !string.IsNullOrEmpty(recipient.EmailAddress) && (recipient.EmailAddress.Contains("@") || !recipient.EmailAddress.Trim().Equals(recipient.DisplayName.Trim())))
                                    {
                                        objAppointmentItem.To = objAppointmentItem.To + recipient.DisplayName + " <" + recipient.EmailAddress + ">; ";
                                    }
                                    else if (!string.IsNullOrEmpty(recipient.EmailAddress))
                                    {
                                        // An address with "@" is added alone. An address without
                                        // "@" is used only if it contains both "CN=" and "OU=", in
                                        // which case OrganizationEmailAddress replaces it, with
                                        // the name when one exists. Other addresses without "@"
                                        // add nothing.
                                        if (recipient.EmailAddress.Contains("@"))
                                        {
                                            string value = string.Empty;
                                            value = recipient.EmailAddress;
                                            objAppointmentItem.To = objAppointmentItem.To + value + "; ";
                                        }
                                        else if (!string.IsNullOrEmpty(recipient.DisplayName) && !string.IsNullOrEmpty(recipient.OrganizationEmailAddress) && recipient.EmailAddress.Contains("CN=") && recipient.EmailAddress.Contains("OU="))
                                            objAppointmentItem.To = objAppointmentItem.To + recipient.DisplayName + " <" + recipient.OrganizationEmailAddress + ">; ";
                                        else if (!string.IsNullOrEmpty(recipient.OrganizationEmailAddress) && recipient.EmailAddress.Contains("CN=") && recipient.EmailAddress.Contains("OU="))
                                            objAppointmentItem.To = objAppointmentItem.To + recipient.OrganizationEmailAddress + "; ";
                                    }
                                    else if (!string.IsNullOrEmpty(recipient.DisplayName))
                                    {
                                        // A name containing "@" is appended with a bare ";"
                                        // separator. Any other name is appended with no separator
                                        // at all.
                                        if (recipient.DisplayName.Contains("@"))
                                        {
                                            string value = string.Empty;
                                            value = recipient.DisplayName;
                                            objAppointmentItem.To = objAppointmentItem.To + value + ";";
                                        }
                                        else
                                            objAppointmentItem.To = objAppointmentItem.To + recipient.DisplayName;
                                    }
                                    // This fallback applies only while To is still empty after the
                                    // rules above. It then uses the name, or else the address, so
                                    // To gets a value whenever either field is set. Once To is
                                    // non-empty, this step never fires for later recipients.
                                    if (string.IsNullOrEmpty(objAppointmentItem.To) && !string.IsNullOrEmpty(recipient.DisplayName))
                                    {
                                        objAppointmentItem.To = objAppointmentItem.To + recipient.DisplayName;
                                    }
                                    else if (string.IsNullOrEmpty(objAppointmentItem.To) && !string.IsNullOrEmpty(recipient.EmailAddress))
                                    {
                                        objAppointmentItem.To = objAppointmentItem.To + recipient.EmailAddress + "; ";
                                    }
                                }
                                if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
                                {
                                    try
                                    {
                                        if (recipient.DisplayName.Contains("("))
                                        {
                                            recipient.DisplayName = recipient.DisplayName.Substring(1, recipient.DisplayName.LastIndexOf('\''));
                                            recipient.DisplayName = recipient.DisplayName.Trim('\'');
                                        }
                                    }
                                    catch (Exception Ex) { }

                                    // CC uses simpler rules than To. Name and address together
                                    // give "N <A>; ", otherwise the name alone, otherwise the
                                    // address alone, each ending in "; ". There is no special case
                                    // for addresses containing "CN=" and "OU=".
                                    if (!string.IsNullOrEmpty(recipient.DisplayName) && !string.IsNullOrEmpty(recipient.EmailAddress) && (recipient.EmailAddress.Contains("@") || !recipient.EmailAddress.Trim().Equals(recipient.DisplayName.Trim())))
                                    {
                                        objAppointmentItem.CC = objAppointmentItem.CC + recipient.DisplayName + " <" + recipient.EmailAddress + ">; ";
                                    }
                                    else if (!string.IsNullOrEmpty(recipient.DisplayName))
                                    {

                                        objAppointmentItem.CC = objAppointmentItem.CC + recipient.DisplayName + "; ";
                                    }

                                    else if (!string.IsNullOrEmpty(recipient.EmailAddress))
                                    {
                                        objAppointmentItem.CC = objAppointmentItem.CC + recipient.EmailAddress + "; ";
                                    }
                                }

                                if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
                                {
                                    try
                                    {
                                        if (recipient.DisplayName.Contains("("))
                                        {
                                            recipient.DisplayName = recipient.DisplayName.Substring(1, recipient.DisplayName.LastIndexOf('\''));
                                            recipient.DisplayName = recipient.DisplayName.Trim('\'');
                                        }
                                    }
                                    catch (Exception Ex) { }

                                    // BCC follows exactly the same three rules as CC.
                                    if (!string.IsNullOrEmpty(recipient.DisplayName) && !string.IsNullOrEmpty(recipient.EmailAddress) && (recipient.EmailAddress.Contains("@") || !recipient.EmailAddress.Trim().Equals(recipient.DisplayName.Trim())))
                                    {
                                        objAppointmentItem.BCC = objAppointmentItem.BCC + recipient.DisplayName + " <" + recipient.EmailAddress + ">; ";
                                    }
                                    else if (!string.IsNullOrEmpty(recipient.DisplayName))
                                    {
                                        objAppointmentItem.BCC = objAppointmentItem.BCC + recipient.DisplayName + "; ";
                                    }
                                    else if (!string.IsNullOrEmpty(recipient.EmailAddress))
                                    {
                                        objAppointmentItem.BCC = objAppointmentItem.BCC + recipient.EmailAddress + "; ";
                                    }
                                }
                            }
                        }
                        catch (Exception asEx)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.Message);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.StackTrace);
                        }
                        try
                        {
                            // SenderEmailAddress wins only when it contains "@" and has neither
                            // "CN=" nor "OU=". Otherwise SenderSmtpAddress is used if it contains
                            // "@". If neither qualifies, SenderEmailAddress on the result stays
                            // unset.
                            if (!string.IsNullOrEmpty(p_asposeMailObj.SenderEmailAddress) && p_asposeMailObj.SenderEmailAddress.Contains("@") && !p_asposeMailObj.SenderEmailAddress.Contains("CN=") && !p_asposeMailObj.SenderEmailAddress.Contains("OU="))
                            {
                                objAppointmentItem.SenderEmailAddress = p_asposeMailObj.SenderEmailAddress;
                            }
                            else if (!string.IsNullOrEmpty(p_asposeMailObj.SenderSmtpAddress) && p_asposeMailObj.SenderSmtpAddress.Contains("@"))
                            {
                                objAppointmentItem.SenderEmailAddress = p_asposeMailObj.SenderSmtpAddress;
                            }

                            objAppointmentItem.SenderEmailType = p_asposeMailObj.SenderAddressType;
                            // When the name is empty, SenderName falls back to the raw
                            // SenderEmailAddress, which may be the value that was just rejected
                            // above.
                            if (string.IsNullOrEmpty(p_asposeMailObj.SenderName))
                            {
                                objAppointmentItem.SenderName = p_asposeMailObj.SenderEmailAddress;
                            }
                            else
                            {
                                objAppointmentItem.SenderName = p_asposeMailObj.SenderName;
                            }
                            // This writes the sender name back into the source message, which the
                            // finally block below disposes.
                            if (string.IsNullOrEmpty(p_asposeMailObj.SenderEmailAddress))
                            {
                                p_asposeMailObj.SenderEmailAddress = objAppointmentItem.SenderName;
                            }
                        }
                        catch (Exception asEx)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.Message);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.StackTrace);
                        }
                    }

                    // Get Attachments
                    objAppointmentItem.AttachmentCount = p_asposeMailObj.Attachments.Count;
                    // Two counters run through the loop. totalCnt is the attachment's index in the
                    // source message and is compared with pattachmentNumber. count is its position
                    // in the result list and becomes the attachment number in each AttachmentID.
                    if (p_asposeMailObj.Attachments != null)
                        {
                        int count = 0;
                        // totalCnt starts at -1 and is incremented before any other work, so the
                        // first attachment is compared as index 0.
                        int totalCnt = -1;
                        objAppointmentItem.Attachments = new ArrayList();

                        MapiAttachmentCollection l_objAttachmentColl = p_asposeMailObj.Attachments;
                        Chilkat.Email email = null;
                        TORTEZA.SysMessagingItems.Mail BaseMailObj = null;
                        // Iteration runs over a ToArray snapshot, and each attachment has its own
                        // try. An exception that escapes the inner handlers is logged, and that
                        // attachment is neither added nor counted, while later attachments still
                        // run.
                        foreach (MapiAttachment attach in l_objAttachmentColl.ToArray())
                        {
                            try
                            {
                                objAttachment = new Attachment();
                                totalCnt++;
                                if (pIsGetAttachment)
                                {
                                    // When a single attachment is requested, every other index
                                    // gets an empty placeholder, so list positions still match
                                    // source indices. For example, with pattachmentNumber 2 and
                                    // four attachments, positions 0, 1 and 3 hold placeholders and
                                    // position 2 holds the full attachment.
                                    if (totalCnt != pattachmentNumber)
                                    {
                                        count++;
                                        objAppointmentItem.Attachments.Add(objAttachment);
                                        continue;
                                    }
                                }

                                try
                                {
                                    // The long file name is preferred over the short one. When
                                    // neither exists, the default below supplies "Attachment".
                                    if (!string.IsNullOrEmpty(attach.LongFileName))
                                    {
                                        objAttachment.FileName = attach.LongFileName;
                                    }
                                    else if (!string.IsNullOrEmpty(attach.FileName))
                                    {
                                        objAttachment.FileName = attach.FileName;
                                    }

                                    if (!string.IsNullOrEmpty(attach.DisplayName)) objAttachment.DisplayName = attach.DisplayName;

                                    // These defaults run after the names above were set. An
                                    // attachment with neither a long nor a short file name ends
                                    // up with FileName "Attachment".
                                    if (string.IsNullOrEmpty(attach.LongFileName) && string.IsNullOrEmpty(attach.FileName))
                                    {
                                        objAttachment.FileName = "Attachment";
                                    }
                                    if (string.IsNullOrEmpty(attach.DisplayName)) objAttachment.DisplayName = "Attachment";

                                    try
                                    {
                                        // Two property tags are tried in order for a content ID.
                                        // Any non-empty result hides the attachment.
                                        objAttachment.ContentID = attach.GetPropertyString(923926558);
                                        if (string.IsNullOrEmpty(objAttachment.ContentID)) objAttachment.ContentID = attach.GetPropertyString(923926559);
                                        if (!string.IsNullOrEmpty(objAttachment.ContentID)) objAttachment.Hidden = true;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    try
                                    {
                                        objAttachment.FileMetaDataProperties = new MetaDataProperties();
                                        // Each timestamp is set only when present and is stored
                                        // without local-time conversion. The last-access time goes
                                        // only to the metadata, while modification and creation
                                        // times are set both on the attachment and in its
                                        // metadata.
                                        if (attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME) != null)
                                        {
                                            objAttachment.FileMetaDataProperties.LastAccessTimeDate = attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME).Value;
                                        }

                                        if (attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME) != null)
                                        {
                                            objAttachment.LastModificationTime = attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value;
                                            objAttachment.FileMetaDataProperties.LastModifiedDate = attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value;
                                        }
                                        if (attach.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME) != null)
                                        {
                                            objAttachment.CreationTime = attach.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value;
                                            objAttachment.FileMetaDataProperties.CreationDate = attach.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                try
                                {
                                    // The attachment's own extension wins. Otherwise
                                    // Path.GetExtension derives it from FileName, so "report.pdf"
                                    // gives ".pdf", while a name without a dot, such as the
                                    // "Attachment" default, gives an empty string.
                                    if (string.IsNullOrEmpty(attach.Extension))
                                    {
                                        if (!string.IsNullOrEmpty(objAttachment.FileName))
                                        {
                                            objAttachment.Extension = Path.GetExtension(objAttachment.FileName);
                                        }
                                    }
                                    else
                                        objAttachment.Extension = attach.Extension;
                                }
                                catch (Exception)
                                {
                                }

                                // A .eml or .msg extension, matched case-insensitively, marks the
                                // attachment as an embedded mail. Such attachments are hidden and
                                // parsed into EmbeddedMessage. Every other extension takes the
                                // binary branch further down.
                                if (!string.IsNullOrEmpty(objAttachment.Extension) && (objAttachment.Extension.ToLower().Equals(".eml") || objAttachment.Extension.ToLower().Equals(".msg")))
                                {
                                    try
                                    {
                                        objAttachment.Hidden = true;
                                        objAttachment.IsEmbeded = true;
                                        objAttachment.FileNameLong = attach.LongFileName;
                                        // The attachment ID follows the same three-way choice as
                                        // the appointment ID. The reader and mailbox come from
                                        // m_readerId and m_Mailbox outside the "Folder Explorer"
                                        // view, and count becomes the attachment number.
                                        if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_AppointmentObj.Appointment_ID.m_objFolderID == null)
                                        {
                                            objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID,
                                             m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_AppointmentObj.Appointment_ID.strCalendarID,
                                            count.ToString());

                                        }
                                        else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") &&
                                             !string.IsNullOrEmpty(p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID))
                                        {
                                            objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID,
                                             p_AppointmentObj.Appointment_ID.m_objFolderID.m_objMailboxId.m_strMailboxID,
                                             p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID, p_AppointmentObj.Appointment_ID.strCalendarID,
                                            count.ToString());


                                        }
                                        else
                                        {
                                            objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(),
                                               m_Mailbox.m_objMailboxID.m_strMailboxID, p_AppointmentObj.Appointment_ID.m_objFolderID != null ? p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID : string.Empty,
                                                objAppointmentItem.Appointment_ID.strCalendarID, count.ToString());
                                        }
                                        // Each temporary file name is a new GUID plus the
                                        // extension, so attachments saved one after another do not
                                        // overwrite each other. This branch is entered only with a
                                        // non-empty extension, so one of the two paths is always
                                        // set.
                                        if (!string.IsNullOrEmpty(attach.Extension))
                                        {
                                            objAttachment.Attachment_Path = Path.Combine(
                                                                                       MessageClass.TempMailPath, Guid.NewGuid().ToString() + attach.Extension);
                                        }
                                        else if (!string.IsNullOrEmpty(objAttachment.Extension))
                                        {
                                            objAttachment.Attachment_Path = Path.Combine(
                                                                                       MessageClass.TempMailPath, Guid.NewGuid().ToString() + objAttachment.Extension);
                                        }


                                        // The temporary folder is created on demand before the
                                        // first save into it.
                                        if (!Directory.Exists(MessageClass.TempMailPath))
                                        {
                                            Directory.CreateDirectory(MessageClass.TempMailPath);
                                        }

                                        try
                                        {
                                            // A failed save is retried once after a 100 ms pause.
                                            // If the retry also fails, only the first exception's
                                            // message is logged. The FileInfo call below then
                                            // throws, and the catch at the end of this branch
                                            // leaves FileSize and EmbeddedMessage unset.
                                            attach.Save(objAttachment.Attachment_Path);

                                        }
                                        catch (Exception ex)
                                        {
                                            try
                                            {
                                                Thread.Sleep(100);
                                                attach.Save(objAttachment.Attachment_Path);
                                            }
                                            catch (Exception exInner)
                                            {
                                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", ex.Message);
                                            }
                                        }
                                        // The file length is cast to int, so FileSize is limited
                                        // to int range.
                                        objAttachment.FileSize = (int)new FileInfo(objAttachment.Attachment_Path).Length;
                                        // When the filter excludes all attachments, the embedded
                                        // mail is not parsed and its bytes are not read from the
                                        // temp file further down.
                                        if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && (m_ScamParams.m_objGetParams.AttachFilter).ExcludeAll && p_IsApplyAttachmentFilter)
                                            objAttachment.EmbeddedMessage = null;
                                        else
                                        {
                                            // A .eml attachment is loaded by Chilkat from the
                                            // temporary file and converted by
                                            // setMailPropertyByChilkatMail. That call receives the
                                            // same filter flag and attachment number as this
                                            // method.
                                            if (objAttachment.Extension.ToLower().Equals(".eml"))
                                            {
                                                email = new Chilkat.Email();
                                                BaseMailObj = new TORTEZA.SysMessagingItems.Mail();
                                                email.LoadEml(objAttachment.Attachment_Path);
                                                // The MailID uses the same three-way choice as the
                                                // attachment ID. Outside "Folder Explorer", however,
                                                // the mailbox comes from m_mailBoxId instead of
                                                // m_Mailbox.
                                                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_AppointmentObj.Appointment_ID.m_objFolderID == null)
                                                {
                                                    BaseMailObj.m_objMailID = new MailID(m_mailBoxId.m_strReaderID,
                                                        m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_AppointmentObj.Appointment_ID.strCalendarID);

                                                }
                                                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") &&
                                                     !string.IsNullOrEmpty(p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID))
                                                {
                                                    BaseMailObj.m_objMailID = new MailID(m_mailBoxId.m_strReaderID,
                                                    p_AppointmentObj.Appointment_ID.m_objFolderID.m_objMailboxId.m_strMailboxID,
                                                    p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID, p_AppointmentObj.Appointment_ID.strCalendarID);


                                                }
                                                else
                                                {
                                                    BaseMailObj.m_objMailID = new MailID(m_readerId.ToString(),
                                                        m_mailBoxId.m_strMailboxID, p_AppointmentObj.Appointment_ID.m_objFolderID != null ? p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID : string.Empty, p_AppointmentObj.Appointment_ID.strCalendarID);
                                                }
                                                setMailPropertyByChilkatMail(ref BaseMailObj, email, p_IsApplyAttachmentFilter, false, pattachmentNumber);
                                                objAttachment.EmbeddedMessage = BaseMailObj;

                                                // The Chilkat object is disposed right after
                                                // conversion, because only the converted Mail is
                                                // kept.
                                                if (email != null)
                                                {
                                                    email.Dispose();
                                                    email = null;
                                                }
                                                // Clearing BaseMailObj drops only the local
                                                // reference, while the attachment keeps the Mail.
                                                // Because the variable is null, the Dispose after
                                                // the loop does not run on that Mail.
                                                if (BaseMailObj != null)
                                                {
                                                    BaseMailObj = null;
                                                }

                                            }
                                            else if (objAttachment.Extension.ToLower().Equals(".msg"))
                                            {
                                                // A .msg attachment is handed to ReadEmbeddedMSG
                                                // with its temporary path, the new appointment's
                                                // folder path and a MailID built from the new
                                                // appointment's folder ID.
                                                TORTEZA.SysMessagingItems.Mail l_objCurrentMail = new TORTEZA.SysMessagingItems.Mail();
                                                l_objCurrentMail.m_objMail_ID = new MailID(m_mailBoxId.m_strReaderID, objAppointmentItem.Appointment_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, objAppointmentItem.Appointment_ID.m_objFolderID.m_strFolderID, p_AppointmentObj.Appointment_ID.strCalendarID);
                                                BaseMailObj = ReadEmbeddedMSG(objAttachment.Attachment_Path, objAppointmentItem.FolderPath, l_objCurrentMail.m_objMail_ID);
                                                objAttachment.EmbeddedMessage = BaseMailObj;
                                                if (BaseMailObj != null)
                                                {
                                                    BaseMailObj = null;
                                                }
                                            }
                                        }



                                    }
                                    catch (Exception aex)
                                    {
                                        // Any failure in the embedded branch is logged with the
                                        // whole exception. Processing then continues to the byte
                                        // read and cleanup below.
                                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", aex);
                                    }

                                }
                                else
                                {

                                    // Get the Binary stream of attachment
                                    if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter  != null && (m_ScamParams.m_objGetParams.AttachFilter).ExcludeAll && p_IsApplyAttachmentFilter)
                                        objAttachment.AsArray = null;
                                    else
                                        objAttachment.AsArray = attach.BinaryData;
                                    // In the binary branch, the bytes come straight from
                                    // BinaryData unless the exclude-all attachment filter is
                                    // active and p_IsApplyAttachmentFilter is true. The long file
                                    // name is copied even when it is null.
                                    objAttachment.FileNameLong = attach.LongFileName;
                                    // The attachment ID uses the same three-way choice as in the
                                    // embedded branch, with count as the attachment number.
                                    if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_AppointmentObj.Appointment_ID.m_objFolderID == null)
                                    {
                                        objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID,
                                         m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_AppointmentObj.Appointment_ID.strCalendarID,
                                        count.ToString());

                                    }
                                    else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") &&
                                         !string.IsNullOrEmpty(p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID))
                                    {
                                        objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID,
                                         p_AppointmentObj.Appointment_ID.m_objFolderID.m_objMailboxId.m_strMailboxID,
                                         p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID, p_AppointmentObj.Appointment_ID.strCalendarID,
                                        count.ToString());


                                    }
                                    else
                                    {
                                        objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(),
                                           m_Mailbox.m_objMailboxID.m_strMailboxID, p_AppointmentObj.Appointment_ID.m_objFolderID != null ? p_AppointmentObj.Appointment_ID.m_objFolderID.m_strFolderID : string.Empty,
                                            objAppointmentItem.Appointment_ID.strCalendarID, count.ToString());
                                    }

                                    // Without an extension, the file is named with the bare GUID.
                                    if (!string.IsNullOrEmpty(attach.Extension))
                                    {
                                        objAttachment.Attachment_Path = Path.Combine(
                                           MessageClass.TempMailPath, Guid.NewGuid().ToString() + attach.Extension);
                                    }
                                    else
                                    {
                                        objAttachment.Attachment_Path = Path.Combine(
                                        MessageClass.TempMailPath, Guid.NewGuid().ToString());
                                    }

                                    // The save gets one retry after 100 ms. If both attempts fail,
                                    // only the first message is logged.
                                    try
                                    {
                                        attach.Save(objAttachment.Attachment_Path);

                                    }
                                    catch (Exception ex)
                                    {
                                        try
                                        {
                                            Thread.Sleep(100);
                                            attach.Save(objAttachment.Attachment_Path);
                                        }
                                        catch (Exception exInner)
                                        {
                                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", ex.Message);
                                        }
                                    }

                                    // Inline images
                                    if (string.IsNullOrEmpty(objAttachment.ContentID)) if (IsInlineAttachment(attach, p_asposeMailObj.BodyType))
                                        {
                                            // Inline detection runs only when no content ID was
                                            // found earlier. IsInlineAttachment decides using the
                                            // message's body type, and the content ID is then read
                                            // from the second tag, which may come back empty.
                                            objAttachment.Hidden = true;
                                            objAttachment.ContentID = attach.GetPropertyString(923926559);
                                        }

                                    try
                                    {
                                        // The file is saved again if it is still missing. FileSize
                                        // is set only when the file exists and otherwise keeps its
                                        // default.
                                        if (!File.Exists(objAttachment.Attachment_Path))
                                            attach.Save(objAttachment.Attachment_Path);
                                        if (File.Exists(objAttachment.Attachment_Path))
                                            objAttachment.FileSize = (int)new FileInfo(objAttachment.Attachment_Path).Length;
                                    }
                                    catch (Exception ex) { m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp :: Reading file size failed ", ex.Message); }

                                }

                                try
                                {
                                    // The bytes are taken from the temp file only when none were
                                    // set from BinaryData, which covers embedded mails, unless the
                                    // filter excludes all attachments.
                                    if (objAttachment.AsArray == null && File.Exists(objAttachment.Attachment_Path) && !(m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && (m_ScamParams.m_objGetParams.AttachFilter).ExcludeAll && p_IsApplyAttachmentFilter))
                                    {
                                        objAttachment.AsArray = File.ReadAllBytes(objAttachment.Attachment_Path);
                                    }
                                }
                                catch (Exception ex) { m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp :: Read all bytes failed ", ex.Message); }
                                // An attachment is added only after its bytes have been read.
                                // count grows only for added attachments and placeholders, so it
                                // always equals the next list position.
                                objAppointmentItem.Attachments.Add(objAttachment);
                                count++;

                                try
                                {
                                    // The temporary file is deleted once its bytes are held in
                                    // AsArray. Deletion is retried once after 100 ms, and only the
                                    // first exception's message is logged.
                                    if (File.Exists(objAttachment.Attachment_Path))
                                    {
                                        File.Delete(objAttachment.Attachment_Path);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        Thread.Sleep(100);
                                        if (File.Exists(objAttachment.Attachment_Path))
                                        {
                                            File.Delete(objAttachment.Attachment_Path);
                                        }
                                    }
                                    catch (Exception exInner)
                                    {
                                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", ex.Message);
                                    }
                                }
                            }
                            catch (Exception aex)
                            {
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", aex.Message);
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", aex.StackTrace);

                            }
                            finally
                            {
                                // The attachment stays referenced by the list. Clearing the
                                // variable here means the next iteration starts with no leftover
                                // reference.
                                if (objAttachment != null) objAttachment = null;
                            }

                        }
                        // These clean-ups run once after the loop. BaseMailObj and email are
                        // non-null only if an iteration left them set.
                        if (l_objAttachmentColl != null)
                        {
                            l_objAttachmentColl = null;
                        }

                        if (BaseMailObj != null)
                        {
                            BaseMailObj.Dispose();
                            BaseMailObj = null;
                        }
                        if (email != null)
                        {
                            email.Dispose();
                            email = null;
                        }
                    }
                    // Change to IPM Appoinment
                    try
                    {
                        // The class type is set to Appointment whether or not attachments were
                        // processed.
                        objAppointmentItem.m_objIPMClassType = IPMClassType.Appointment;
                    }
                    catch (Exception asEx)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", asEx.StackTrace);
                    }

                
            }
            catch (Exception ex)
            {
                // Exceptions are logged and never rethrown, so the caller still receives whatever
                // was filled before the failure.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setAppointmentPropertyByAsp", ex.StackTrace);
            }
            finally
            {
                if (objAttachment != null)
                {
                    objAttachment.Dispose();
                    objAttachment = null;
                }
                // The source message is disposed on every path, so the caller must not use it
                // after this call. Setting the parameter to null affects only this method's copy.
                if (p_asposeMailObj != null)
                {
                    p_asposeMailObj.Dispose();
                    p_asposeMailObj = null;
                }
            }



            // This assignment runs after the catch, so the caller's reference is always replaced
            // with the new item, even a partly filled one.
            p_AppointmentObj = objAppointmentItem;

        }
    }
}
