/*
 * Copies the header fields, recipients and attachments of an Aspose MapiMessage into the
 * application's Mail object, and builds mail and attachment IDs from the reader's current view
 * state. The conversion fills a fresh Mail. At the end it replaces the caller's reference with
 * that Mail, carrying over only a true unread flag from the old object. Attachments are written to
 * temporary files under MessageClass.TempMailPath so their size and bytes can be read. Embedded
 * .eml or .msg attachments are parsed into nested Mail objects through
 * setMailPropertyByChilkatMail or ReadEmbeddedMSG before the temporary file is deleted. Most steps
 * sit in their own try blocks, so a failure in one field is logged or ignored and later fields are
 * still filled, and the MapiMessage passed in is disposed before the method returns.
 */
using System;
using System.Collections;
using Logger;
using System.Linq;
using System.IO;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using Exception = System.Exception;
using Aspose.Email;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using Chilkat;


namespace TORTEZA.MsgEngine
{
    //###############################################################################################################
    // Class MSGReader
    //###############################################################################################################
    /// <summary>
    /// 	MSGReader contains properties and functions to open an Outlook "MSG" file (.msg).
    /// </summary>
    public partial class MSGReader : IReader2, IReader, System.ICloneable
    {
        #region Helper Members
        /// <summary>
		/// Converts an Aspose MAPI message to TORTEZA.SysMessagingItems.Mail
		/// </summary>
		/// <param name="p_MailObj">(I),(O) TORTEZA.SysMessagingItems.Mail that was created by the Reader to store the data that was read from the mail</param>
        /// <param name="p_asposeMailObj">(I) Aspose.Email.Mapi.MapiMessage from which we have to copy the data to the p_MailObj</param>
		/// <param name="p_IsApplyAttachmentFilter">Whether the attachment filter of the scan parameters is applied</param>
		private void setMailProperty(ref Mail p_MailObj, MapiMessage p_asposeMailObj,  bool p_IsApplyAttachmentFilter,  bool pIsGetAttachment, int pattachmentNumber)
		{
			// The result is built in this local and assigned to p_MailObj only at the end. Until
			// then the caller's object still supplies the mail ID, folder ID, folder path and
			// unread flag that the code below reads.
			Mail objoutmail = null;
			// Holds the nested Mail built for an embedded message. After it is handed to the
			// attachment the local is cleared, so the cleanup after the loop does not dispose a
			// message the attachment still references.
			Mail outputMail = null;
            // Holds the attachment being built in the current loop pass; the per-pass finally
            // clears it after every pass.
            TORTEZA.SysMessagingItems.Attachment objAttachment = null;

			try
			{
				
				// objoutmail was just declared as null, so a new Mail is created on every call.
				if (objoutmail == null)
				{
						objoutmail = new Mail();	
				}
                // The mail ID is chosen three ways. In the "Folder Explorer" view with no folder
                // ID on the incoming mail, the mail's folder path is used as the folder ID and the
                // mailbox comes from m_strFolderId. In that view with a non-empty folder ID, the
                // incoming mail's own folder and mailbox are reused. Every other case uses
                // m_Mailbox, including a "Folder Explorer" mail whose folder ID object exists but
                // holds an empty string.
                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_MailObj.m_objMailID.m_objFolderID == null)
                {
                    objoutmail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, p_MailObj.m_strFolderPath, p_MailObj.m_objMailID.m_strMailID);
                }
                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                {
                    objoutmail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, p_MailObj.m_objMailID.m_strMailID);
                }
                else
                {
                    objoutmail.m_objMailID = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID,
                    m_Mailbox.m_objMailboxID.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID,
                    p_MailObj.m_objMailID.m_strMailID);
                }
				// The sent-on-behalf fields are copied in both modes, including when only one
				// attachment is requested.
				if (p_asposeMailObj.SentRepresentingEmailAddress != null)
				{
                    objoutmail.SentOnBehalfOfEmailAddress = p_asposeMailObj.SentRepresentingEmailAddress;
				}
				if (p_asposeMailObj.SentRepresentingName != null)
				{
                    objoutmail.SentOnBehalfOfName = p_asposeMailObj.SentRepresentingName;
				}
				// When pIsGetAttachment is true, this whole block is skipped: subject, dates,
				// importance, sensitivity, categories, body, recipients and sender stay unset.
				// Only IDs, sent-on-behalf values, attachments and message-ID fields are filled.
				if (!pIsGetAttachment)
				{

				
				
				
					// Subject and conversation topic share one try block, so if reading the
					// subject throws, ConversationTopic is left unset as well.
					try
					{
						objoutmail.Subject = p_asposeMailObj.Subject;
                        objoutmail.ConversationTopic = p_asposeMailObj.ConversationTopic;

					}
					catch (Exception ex)
					{
                        // Errors in this method are logged under the name setMailPropertyByAsp,
                        // with the message and the stack trace written as two separate entries.
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.StackTrace);
					}

					try
					{
                        // GetPropertyDateTime returns a nullable value. When the message has no
                        // creation-time property, .Value throws InvalidOperationException, which
                        // is swallowed and leaves CreationTime at its default.
                        objoutmail.CreationTime = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value.ToLocalTime();
					}
					catch(Exception)
					{
					}
					try
					{
                       // Same pattern as creation time: a missing property leaves
                       // LastModificationTime unset, and nothing is logged.
                       objoutmail.LastModificationTime = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value.ToLocalTime();
					}
					catch(Exception)
					{
					}
					try
					{
                        // Submit time and delivery time back each other up, with a Year of 1 taken
                        // to mean the value was never set. Example: if DeliveryTime is the default
                        // DateTime, ReceivedDateTime comes out in year 1 and is replaced by the
                        // submit time. If ClientSubmitTime is the default, SentOn takes the
                        // delivery time instead. If both are missing, both fields stay in year 1.
                        objoutmail.SentOn =  p_asposeMailObj.ClientSubmitTime.ToLocalTime();
                        objoutmail.ReceivedDateTime = p_asposeMailObj.DeliveryTime.ToLocalTime();
                        if (objoutmail.ReceivedDateTime.Year == 1)
                        {
                            objoutmail.ReceivedDateTime = p_asposeMailObj.ClientSubmitTime.ToLocalTime();
                        }
                        if (objoutmail.SentOn.Year == 1)
                        {
                            objoutmail.SentOn = p_asposeMailObj.DeliveryTime.ToLocalTime();
                        }
					}
					catch (Exception ex)
					{
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.StackTrace);
					}

					// A null result from the Properties indexer is treated as an absent
					// importance, and the else branch below sets Normal.
					MapiProperty objMapiProperty = p_asposeMailObj.Properties[MapiPropertyTag.PR_IMPORTANCE];
                    if (objMapiProperty != null)
                    {
                        Byte[] thebytes = objMapiProperty.Data;

                        if (thebytes != null)
                        {

                            // Only the first byte of the raw property data is examined. Values 0,
                            // 1 and 2 map to Low, Normal and High, while 3 and every other value
                            // fall back to Normal. If the property exists but its Data is null,
                            // Importance is not assigned at all.
                            switch ((int)thebytes[0])
                            {
                                case 0: objoutmail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Low;
                                    break;
                                case 1: objoutmail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Normal;
                                    break;
                                case 2: objoutmail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.High;
                                    break;
                                //This value is not there, but pst_sample has some mails with values 3
                                case 3: objoutmail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Normal;
                                    break;
                                default: objoutmail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Normal;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        objoutmail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Normal;
                    }
					// Sensitivity follows the importance pattern on the first data byte: 0 to 3
					// map to None, Personal, Private and Company. When the property is absent or
					// its data is null, Sensitivity keeps the Mail default.
					MapiProperty objMapiProperty_1 = p_asposeMailObj.Properties[MapiPropertyTag.PR_SENSITIVITY];

                    if (objMapiProperty_1 != null)
                    {
                        Byte[] thebytes = objMapiProperty_1.Data;

                        if (thebytes != null)
                        {
                            switch ((int)thebytes[0])
                            {

                                case 0: objoutmail.Sensitivity = (int)SysMessagingItems.SensitivityDegree.None;
                                    break;
                                case 1: objoutmail.Sensitivity = (int)SysMessagingItems.SensitivityDegree.Personal;
                                    break;
                                case 2: objoutmail.Sensitivity = (int)SysMessagingItems.SensitivityDegree.Private;
                                    break;
                                case 3: objoutmail.Sensitivity = (int)SysMessagingItems.SensitivityDegree.Company;
                                    break;
                                default: objoutmail.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                                    break;
                            }
                        }
                    }

					// Categories are joined with ";" and no trailing separator; for example
					// {"Red", "Project"} gives "Red;Project". An empty collection leaves
					// strCategories null, so Categories is assigned null.
					if (p_asposeMailObj.Categories != null)
					{

                        String strCategories = null;

                        foreach (string str in p_asposeMailObj.Categories)
                        {
                            if (strCategories != null) strCategories = strCategories + ";" + str;
                            else strCategories = str;

                        }
                        objoutmail.Categories = strCategories;

					}

					try
					{
                        // BodyFormat stores the numeric value of the Aspose BodyContentType, and
                        // only the body field matching that type is filled. An HTML message, for
                        // example, gets HTMLBody but neither Body nor RTFBody.
                        objoutmail.BodyFormat = Convert.ToInt32(p_asposeMailObj.BodyType);
                        if (p_asposeMailObj.BodyType == BodyContentType.PlainText)
                            objoutmail.Body = p_asposeMailObj.Body;
                        if (p_asposeMailObj.BodyType == BodyContentType.Html)
                            objoutmail.HTMLBody = p_asposeMailObj.BodyHtml;
                        if (p_asposeMailObj.BodyType == BodyContentType.Rtf)
                            objoutmail.RTFBody = p_asposeMailObj.BodyRtf;

                    }
					catch (Exception exEmailBodyEncoding)
					{
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", exEmailBodyEncoding.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", exEmailBodyEncoding.StackTrace);
					}

                    try
                    {
                        // Recipients are appended as text to To, CC or BCC. Each type is tested
                        // with its own if, and a recipient whose type is none of the three is
                        // ignored. Any exception that escapes stops processing of all remaining
                        // recipients and is logged below.
                        foreach (MapiRecipient objRecipient in p_asposeMailObj.Recipients)
                        {
                            MapiRecipient objRecipient_ = objRecipient;
                                       
                            //###1 Determine the recipient type & fill in the subject col headers
                            if (objRecipient_.RecipientType == MapiRecipientType.MAPI_TO)
                            {
                                try
                                {
                                    if (objRecipient_.DisplayName.Contains("("))
                                    {
                                        objRecipient_.DisplayName = objRecipient_.DisplayName.Substring(1, objRecipient_.DisplayName.LastIndexOf('\''));
                                        objRecipient_.DisplayName = objRecipient_.DisplayName.Trim('\'');
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                if (!(string.IsNullOrEmpty(objRecipient_.DisplayName) || string.IsNullOrEmpty(objRecipient_.EmailAddress) || !objRecipient_.EmailAddress.Contains("@")) && !objRecipient_.EmailAddress.Trim().Equals(objRecipient_.DisplayName.Trim()))
                                {
                                    objoutmail.To += objRecipient_.DisplayName + " <" + objRecipient_.EmailAddress + ">; ";
                                }
                                else if (!string.IsNullOrEmpty(objRecipient_.EmailAddress))
                                {
                                    // When there is an address but no usable name pair, an SMTP
                                    // address is appended alone. An address without "@" that
                                    // contains both "CN=" and "OU=" is replaced by
                                    // OrganizationEmailAddress, with the display name in front
                                    // when one exists. Any other address adds nothing at this
                                    // point.
                                    if (objRecipient_.EmailAddress.Contains("@"))
                                    {
                                        objoutmail.To = objoutmail.To + objRecipient_.EmailAddress + "; ";
                                    }
                                    else if (!string.IsNullOrEmpty(objRecipient_.DisplayName) && !string.IsNullOrEmpty(objRecipient_.OrganizationEmailAddress) && objRecipient_.EmailAddress.Contains("CN=") && objRecipient_.EmailAddress.Contains("OU="))
                                    {
                                        objoutmail.To += objRecipient_.DisplayName + " <" + objRecipient_.OrganizationEmailAddress + ">; ";
                                    }
                                    else if (!string.IsNullOrEmpty(objRecipient_.OrganizationEmailAddress) && objRecipient_.EmailAddress.Contains("CN=") && objRecipient_.EmailAddress.Contains("OU="))
                                    {
                                        objoutmail.To = objoutmail.To + objRecipient_.OrganizationEmailAddress + "; ";
                                    }
                                }
                                else if (!string.IsNullOrEmpty(objRecipient_.DisplayName))
                                {
                                    // When there is only a display name, a name containing "@" is
                                    // appended followed by ";" with no space. Any other name is
                                    // appended with no separator at all, so two such recipients
                                    // run together.
                                    if(objRecipient_.DisplayName.Contains("@"))
                                    {
                                        string sLocEmail = string.Empty;
                                        sLocEmail = objRecipient_.DisplayName;
                                        objoutmail.To = objoutmail.To + sLocEmail +";";
                                    }
                                    else objoutmail.To += objRecipient_.DisplayName;
                                }

                                // This check runs after every To recipient but acts only while To
                                // is still empty, meaning no earlier recipient added anything.
                                // Example: a first recipient whose address has neither "@" nor the
                                // directory markers contributed nothing above, so its display name
                                // is used, or failing that its address. Once To holds any text,
                                // later recipients of that kind add nothing.
                                if (string.IsNullOrEmpty(objoutmail.To) && !string.IsNullOrEmpty(objRecipient_.DisplayName))
                                {
                                    objoutmail.To += objRecipient_.DisplayName;
                                }
                                else if (string.IsNullOrEmpty(objoutmail.To) && !string.IsNullOrEmpty(objRecipient_.EmailAddress))
                                {
                                    objoutmail.To += objRecipient_.EmailAddress + "; ";
                                }

                            }

                            // CC recipients get the same display-name cleanup as To. Unlike To, a
                            // name that does not pair with an SMTP address is preferred over the
                            // raw address, and OrganizationEmailAddress is never consulted.
                            // Example: the name "Bob" with a directory-style address yields "Bob;
                            // ".
                            if (objRecipient_.RecipientType == MapiRecipientType.MAPI_CC)
                            {
                                try
                                {
                                    if (objRecipient_.DisplayName.Contains("("))
                                    {
                                        objRecipient_.DisplayName = objRecipient_.DisplayName.Substring(1, objRecipient_.DisplayName.LastIndexOf('\''));
                                        objRecipient_.DisplayName = objRecipient_.DisplayName.Trim('\'');
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                        if (!(string.IsNullOrEmpty(objRecipient_.DisplayName) || string.IsNullOrEmpty(objRecipient_.EmailAddress) || !objRecipient_.EmailAddress.Contains("@")) &&
                                            !objRecipient_.EmailAddress.Trim().Equals(objRecipient_.DisplayName.Trim()))
                                        {
                                            objoutmail.CC += objRecipient_.DisplayName + " <" + objRecipient_.EmailAddress + ">; ";
                                        }
                                        else if (!string.IsNullOrEmpty(objRecipient_.DisplayName))
                                        {   
                                            objoutmail.CC = objoutmail.CC + objRecipient_.DisplayName + "; ";
                                        }
                                        else if (!string.IsNullOrEmpty(objRecipient_.EmailAddress))
                                        {
                                            objoutmail.CC = objoutmail.CC + objRecipient_.EmailAddress + "; ";
                                        }
                            }

                            // BCC follows exactly the CC rules and writes to the BCC field.
                            if (objRecipient_.RecipientType == MapiRecipientType.MAPI_BCC)
                            {
                                try
                                {
                                    if (objRecipient_.DisplayName.Contains("("))
                                    {
                                        objRecipient_.DisplayName = objRecipient_.DisplayName.Substring(1, objRecipient_.DisplayName.LastIndexOf('\''));
                                        objRecipient_.DisplayName = objRecipient_.DisplayName.Trim('\'');
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                        if (!(string.IsNullOrEmpty(objRecipient_.DisplayName) || string.IsNullOrEmpty(objRecipient_.EmailAddress) || !objRecipient_.EmailAddress.Contains("@")) &&
                                                        !objRecipient_.EmailAddress.Trim().Equals(objRecipient_.DisplayName.Trim()))
                                        {
                                            objoutmail.BCC += objRecipient_.DisplayName + " <" + objRecipient_.EmailAddress + ">; ";
                                        }
                                        else if (!string.IsNullOrEmpty(objRecipient_.DisplayName))
                                        {
                                            objoutmail.BCC = objoutmail.BCC + objRecipient_.DisplayName + "; ";
                                        }
                                        else if (!string.IsNullOrEmpty(objRecipient_.EmailAddress))
                                        {
                                            objoutmail.BCC = objoutmail.BCC + objRecipient_.EmailAddress + "; ";
                                        }
                            }
                    
                        }
                
                    }
                    catch (Exception exFillingRecipients)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", exFillingRecipients.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", exFillingRecipients.StackTrace);
                    }
                    
				
                    try
                    {
                        
                        // SenderEmailAddress is used only when it looks like SMTP: it contains "@"
                        // and neither "CN=" nor "OU=". Otherwise SenderSmtpAddress is used if it
                        // contains "@". If neither qualifies, the Mail's SenderEmailAddress is not
                        // assigned.
                        if (!string.IsNullOrEmpty(p_asposeMailObj.SenderEmailAddress) && p_asposeMailObj.SenderEmailAddress.Contains("@")
                            && !p_asposeMailObj.SenderEmailAddress.Contains("CN=") && !p_asposeMailObj.SenderEmailAddress.Contains("OU="))
                        {
                            objoutmail.SenderEmailAddress = p_asposeMailObj.SenderEmailAddress;
                        }
                        else if (!string.IsNullOrEmpty(p_asposeMailObj.SenderSmtpAddress) && p_asposeMailObj.SenderSmtpAddress.Contains("@"))
                        {
                            //No need to check p_asposeMailObj.SenderEmailAddress.Contains("CN=") && p_asposeMailObj.SenderEmailAddress.Contains("OU=") since they are already in SMTP format
                                objoutmail.SenderEmailAddress = p_asposeMailObj.SenderSmtpAddress;                              
                            
                        }

                        // SenderEmailType records the address type reported by Aspose, whichever
                        // address was chosen above.
                        objoutmail.SenderEmailType = p_asposeMailObj.SenderAddressType;

                        // With no sender name, the raw SenderEmailAddress becomes the name, even
                        // when it is a directory-style address that the check above rejected.
                        if (string.IsNullOrEmpty(p_asposeMailObj.SenderName))
                        {
                            objoutmail.SenderName = p_asposeMailObj.SenderEmailAddress;
                        }
                        else
                        {
                            objoutmail.SenderName = p_asposeMailObj.SenderName;
                        }
                        if (string.IsNullOrEmpty(p_asposeMailObj.SenderEmailAddress))
                        {
                            p_asposeMailObj.SenderEmailAddress = objoutmail.SenderName;
                        }
                    }
                    catch (Exception exSenderEmailAddress)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", exSenderEmailAddress.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", exSenderEmailAddress.StackTrace);
                    }
				
				}

                #region AttachmentProperties

                // AttachmentCount counts every attachment in the message, including those that
                // become empty placeholders when a single attachment is requested.
                objoutmail.AttachmentCount = p_asposeMailObj.Attachments.Count;
                        if (p_asposeMailObj.Attachments != null)
                        {
							// itempIndex is the number used in attachment IDs. It advances exactly
							// when an entry is added to objoutmail.Attachments, so it always
							// equals the next list position. attachmentsIndex counts loop passes
							// from 0 and is compared with pattachmentNumber.
							int itempIndex = 0;
							int attachmentsIndex = -1;
                            // The list is recreated here, so the Mail gets a fresh, possibly
                            // empty, attachment list whenever Attachments is non-null.
                            objoutmail.Attachments = new ArrayList();
                            MapiAttachmentCollection mapiAttachmentCollection = p_asposeMailObj.Attachments;

                            // outMail is the Chilkat message used to parse an embedded .eml. It is
                            // shared across passes, disposed after each use, and checked once more
                            // after the loop.
                            Chilkat.Email outMail = null;
						
							outputMail = null;
							objAttachment = null;
							foreach (MapiAttachment attachment in mapiAttachmentCollection)
							{
								try
								{
									//New instance of Attachment each time, because it could be a new attachment and the object should be new.
                                    objAttachment = new TORTEZA.SysMessagingItems.Attachment();

									// attachmentsIndex is advanced before the single-attachment
									// test, so the first attachment is position 0.
									attachmentsIndex ++;
									// In single-attachment mode, every attachment at another
									// position is added as an empty Attachment, which keeps
									// positions and ID numbers aligned. Example: with
									// pattachmentNumber 2 and four attachments, entries 0, 1 and 3
									// are placeholders and only entry 2 carries names, data and an
									// ID.
									if (pIsGetAttachment)
									{
										if (!(attachmentsIndex == pattachmentNumber))
										{
											itempIndex ++;
                                            objoutmail.Attachments.Add(objAttachment);									
											continue;
										}									
									}

                                    try
                                    {
                                        // The file name prefers LongFileName, then FileName, and
                                        // becomes "Attachment" when both are empty. DisplayName
                                        // likewise falls back to "Attachment".
                                        if (!string.IsNullOrEmpty(attachment.LongFileName))
                                        {
                                            objAttachment.FileName = attachment.LongFileName;
                                        }
                                        else if (!string.IsNullOrEmpty(attachment.FileName))
                                        {
                                            objAttachment.FileName = attachment.FileName;
                                        }
                                        if (!string.IsNullOrEmpty(attachment.DisplayName)) objAttachment.DisplayName = attachment.DisplayName;
                                        // The name is "Attachment" only when both LongFileName
                                        // and FileName are empty.
                                        if (string.IsNullOrEmpty(attachment.LongFileName) && string.IsNullOrEmpty(attachment.FileName))
                                        {
                                            objAttachment.FileName = "Attachment";
                                        }
                                        if (string.IsNullOrEmpty(attachment.DisplayName)) objAttachment.DisplayName = "Attachment";
                                        // The content ID is read through the commented tag and,
                                        // when that result is empty, through the tag value one
                                        // higher. Any non-empty result sets Hidden. A failure here
                                        // is swallowed and leaves ContentID as far as it got.
                                        try
                                        {
                                            //#define PR_ATTACH_CONTENT_ID_A 0x3712001E
                                            objAttachment.ContentID = attachment.GetPropertyString(923926558L);
                                            if (string.IsNullOrEmpty(objAttachment.ContentID)) objAttachment.ContentID = attachment.GetPropertyString(923926559L);
                                            if (!string.IsNullOrEmpty(objAttachment.ContentID)) objAttachment.Hidden = true;
                                        }
                                        catch (System.Exception)
                                        { }

                                        try
                                        {
                                            // A fresh MetaDataProperties is created for each
                                            // attachment. Each timestamp is copied only when its
                                            // property has a value. Every check calls
                                            // GetPropertyDateTime again, so a property can be read
                                            // up to three times. Modification and creation times
                                            // go both to the attachment and to its metadata, while
                                            // last access time goes only to the metadata. None of
                                            // these values is converted to local time, unlike the
                                            // message dates.
                                            objAttachment.FileMetaDataProperties = new MetaDataProperties();
                                            if (attachment.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME) != null)
                                            {
                                                if (attachment.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME).HasValue)
                                                {
                                                    objAttachment.FileMetaDataProperties.LastAccessTimeDate = attachment.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME).Value; ;
                                                }
                                            }
                                            if ( attachment.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME) != null)
                                            {
                                                if (attachment.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).HasValue)
                                                { 
                                                    objAttachment.LastModificationTime = attachment.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value;
                                                    objAttachment.FileMetaDataProperties.LastModifiedDate = attachment.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value;
                                                }
                                            }
                                            if (attachment.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME) != null)
                                            {
                                                if (attachment.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).HasValue)
                                                {
                                                    objAttachment.CreationTime = attachment.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value;
                                                    objAttachment.FileMetaDataProperties.CreationDate = attachment.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value;
                                                }
                                            }
                                        }
                                        catch (System.Exception)
                                        { }
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    try
                                    {
                                        // Aspose's Extension is used when it is set. Otherwise the
                                        // extension is derived from the chosen file name:
                                        // "report.v2.pdf" gives ".pdf", while the fallback name
                                        // "Attachment" gives an empty extension.
                                        if (string.IsNullOrEmpty(attachment.Extension))
                                        {
                                            if (!string.IsNullOrEmpty(objAttachment.FileName))
                                            {
                                                objAttachment.Extension = Path.GetExtension(objAttachment.FileName);
                                            }
                                        }
                                        else objAttachment.Extension = attachment.Extension;
                                        
                                    }
                                    catch (Exception e1)
                                    {
                                    }

                                    // Attachments whose extension is .eml or .msg, compared
                                    // case-insensitively, are parsed into a nested Mail. This
                                    // branch does not set AsArray; their bytes are picked up later
                                    // from the temporary file. All other attachments take the
                                    // binary branch below.
                                    if (!string.IsNullOrEmpty(objAttachment.Extension) && (objAttachment.Extension.ToLower().Equals(".eml") || objAttachment.Extension.ToLower().Equals(".msg")))// Message type attachment
                                    {
                                        try
                                        {
                                            objAttachment.Hidden = true;
                                            // Hidden and IsEmbeded are set before anything in this
                                            // branch can fail, so even an embedded message that
                                            // cannot be parsed keeps both flags.
                                            objAttachment.IsEmbeded = true;
                                            objAttachment.FileNameLong = attachment.LongFileName;

                                            // The attachment ID follows the same three-way choice
                                            // as the mail ID at the top, with itempIndex as its
                                            // last part. The first branch here uses
                                            // m_strFolderId's folder ID rather than the mail's
                                            // folder path.
                                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_MailObj.m_objMailID.m_objFolderID == null)
                                            {
                                                objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID,
                                                                                  p_MailObj.m_objMailID.m_strMailID, itempIndex.ToString());
                                            }
                                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                                            {
                                                objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID,
                                                                                  p_MailObj.m_objMailID.m_strMailID, itempIndex.ToString());
                                            }
                                            else
                                            {
                                                objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(),
                                                                              m_Mailbox.m_objMailboxID.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID,
                                                                              objoutmail.m_objMail_ID.m_strMailID, itempIndex.ToString());
                                            }
                                            // The temporary file name is a new GUID plus the
                                            // extension, so each attachment gets a distinct file.
                                            // This branch requires a non-empty extension, so one
                                            // of the two assignments always runs.
                                            if (!string.IsNullOrEmpty(attachment.Extension))
                                            {
                                                objAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + attachment.Extension);
                                            }
                                            else if (!string.IsNullOrEmpty(objAttachment.Extension))
                                            {
                                                objAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + objAttachment.Extension);
                                            }

                                            // TempMailPath is created here when it does not exist,
                                            // so the save below has a directory to write into.
                                            if (!Directory.Exists(MessageClass.TempMailPath))
                                            {
                                                Directory.CreateDirectory(MessageClass.TempMailPath);
                                            }

                                            #region TryCatchAspose

                                            // A failed save is retried once after 100 ms. If the
                                            // retry also fails, the first exception's message is
                                            // logged. Reading the length of the missing file below
                                            // then throws, the catch for this branch logs it, and
                                            // EmbeddedMessage stays unset.
                                            try
                                            {
                                                attachment.Save(objAttachment.Attachment_Path);
                                            }
                                            catch (Exception ex)
                                            {
                                                try
                                                {
                                                    System.Threading.Thread.Sleep(100);
                                                    attachment.Save(objAttachment.Attachment_Path);
                                                }
                                                catch (Exception ex1)
                                                {
                                                    //Added to handle exceptions while saving (Aspose) the attachment to a file
                                                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.Message);
                                                }

                                            }

                                            #endregion
                                            //###Need FileSize. 
                                            objAttachment.FileSize = (int)(new FileInfo(objAttachment.Attachment_Path)).Length;
                                            // When the scan parameters' AttachFilter has
                                            // ExcludeAll set and p_IsApplyAttachmentFilter is
                                            // true, the embedded message is not parsed. The
                                            // attachment keeps its name, ID and size but gets no
                                            // nested Mail.
                                            if (m_ScamParams != null && m_ScamParams.m_objGetParams != null &&
                                                m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter)
                                                objAttachment.EmbeddedMessage = null;

                                            else
                                            {
                                                // An .eml file is loaded with Chilkat and converted
                                                // by setMailPropertyByChilkatMail with
                                                // pIsGetAttachment false, so the nested Mail gets
                                                // full header fields. The filter flag and attachment
                                                // number are passed on unchanged. Its mail ID uses
                                                // the same three-way rule as the outer mail.
                                                if (objAttachment.Extension.ToLower().Equals(".eml"))
                                                {
                                                    outMail = new Chilkat.Email();
                                                    outputMail = new Mail();
                                                    outMail.LoadEml(objAttachment.Attachment_Path);

                                                    if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_MailObj.m_objMailID.m_objFolderID == null)
                                                    {
                                                        outputMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, 
                                                            m_strFolderId.m_strFolderID, p_MailObj.m_objMailID.m_strMailID);
                                                    }
                                                    else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                                                    {
                                                        outputMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, 
                                                            p_MailObj.m_objMailID.m_strMailID);
                                                    }
                                                    else
                                                    {
                                                        outputMail.m_objMailID = new MailID(m_readerId.ToString(), m_mailBoxId.m_strMailboxID,
                                                            p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, objoutmail.m_objMail_ID.m_strMailID);
                                                    }

                                                    setMailPropertyByChilkatMail(ref outputMail, outMail, p_IsApplyAttachmentFilter, false, pattachmentNumber);

                                                    objAttachment.EmbeddedMessage = outputMail;

                                                    // outMail is disposed once it has been converted.
                                                    // outputMail is only cleared, not disposed, because
                                                    // the attachment now holds it.
                                                    if (outMail != null)
                                                    {
                                                        outMail.Dispose();
                                                        outMail = null;
                                                    }
                                                    if (outputMail != null)
                                                    {
                                                        outputMail = null;
                                                    }


                                                }
                                                else if (objAttachment.Extension.ToLower().Equals(".msg"))
                                                {
                                                    // For a .msg file, this Mail only carries the ID
                                                    // passed to ReadEmbeddedMSG along with the parent's
                                                    // folder path, and the returned Mail becomes the
                                                    // embedded message.
                                                    Mail tempObject = new Mail();
                                                    tempObject.m_objMail_ID = new MailID(m_mailBoxId.m_strReaderID, objoutmail.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID,
                                                        objoutmail.m_objMailID.m_objFolderID.m_strFolderID, p_MailObj.m_objMailID.m_strMailID);

                                                    outputMail = ReadEmbeddedMSG(objAttachment.Attachment_Path, objoutmail.FolderPath, tempObject.m_objMail_ID);
                                                    objAttachment.EmbeddedMessage = outputMail;
                                                    // The local is cleared rather than disposed, which
                                                    // keeps the embedded message usable through the
                                                    // attachment.
                                                    if (outputMail != null)
                                                    {
                                                        outputMail = null;
                                                    }

                                                }
                                            }
                                        }
                                        catch (Exception exMasterMsgFile)
                                        {
                                            // Any failure in the embedded branch is logged here.
                                            // The attachment is still added below with whatever
                                            // fields were set before the failure.
                                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", exMasterMsgFile);
                                        }

                                    }
                                    else// regular normal binary
                                    {
                                        //		Read as normal attachment stream MAPI mail.
                                        if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter) objAttachment.AsArray = null;
                                        else objAttachment.AsArray = attachment.BinaryData;
                                        // For ordinary attachments, AsArray comes straight from
                                        // Aspose's BinaryData just above unless the ExcludeAll
                                        // filter applies. FileNameLong keeps the raw LongFileName,
                                        // which may be empty even though FileName has a fallback.
                                        objAttachment.FileNameLong = attachment.LongFileName;

                                        // The ID follows the same three-way rule as for embedded
                                        // messages and the mail itself.
                                        if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_MailObj.m_objMailID.m_objFolderID == null)
                                        {
                                            objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID,
                                                                              p_MailObj.m_objMailID.m_strMailID, itempIndex.ToString());
                                        }
                                        else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_MailObj.m_objMailID.m_objFolderID.m_strFolderID))
                                        {
                                            objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_MailObj.m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_MailObj.m_objMailID.m_objFolderID.m_strFolderID,
                                                                              p_MailObj.m_objMailID.m_strMailID, itempIndex.ToString());
                                        }
                                        else
                                        {
                                            objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID,
                                                                          p_MailObj.m_objMailID.m_objFolderID.m_strFolderID, objoutmail.m_objMail_ID.m_strMailID, itempIndex.ToString());
                                        }							

                                        // Without an extension the temporary file is named by the
                                        // GUID alone. This branch does not create TempMailPath, so
                                        // it relies on the directory already existing. If it is
                                        // missing, the save fails, the failure is logged, and the
                                        // file checks below find nothing.
                                        if (!string.IsNullOrEmpty(attachment.Extension))
                                        {
                                            objAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + attachment.Extension);
                                        }								
                                        else
                                        {
                                            objAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString());
                                        }

                                        #region TryCatchAspose

                                        // Uses the same single retry after 100 ms as the embedded
                                        // branch, and logs the first exception's message if both
                                        // attempts fail.
                                        try
                                        {
                                            attachment.Save(objAttachment.Attachment_Path);                                        
                                        }
                                        catch (Exception ex)
                                        {
                                            try
                                            {
                                                System.Threading.Thread.Sleep(100);
                                                attachment.Save(objAttachment.Attachment_Path);
                                            }
                                            catch (Exception ex1)
                                            {
                                                //Added to handle exceptions while saving (Aspose) the attachment to a file
                                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.Message);
                                            }

                                        }

                                        #endregion

                                        // This runs only when no content ID was found earlier.
                                        // IsInlineAttachment then decides from the attachment and
                                        // the body type whether the attachment is inline. If it
                                        // is, the attachment is hidden and its content ID is read
                                        // from the second tag, which may still come back empty.
                                        if (string.IsNullOrEmpty(objAttachment.ContentID)) if (IsInlineAttachment(attachment, p_asposeMailObj.BodyType))//attachment.Extension,extension is not reliable.
                                        {
                                            objAttachment.Hidden = true;
                                            objAttachment.ContentID = attachment.GetPropertyString(923926559L);
                                        }
                                        // If the file is still missing, one more save is
                                        // attempted. The size is set only when the file then
                                        // exists, so a failed save leaves FileSize at its default
                                        // instead of throwing.
                                        try
                                        {
                                            if (!File.Exists(objAttachment.Attachment_Path))
                                                attachment.Save(objAttachment.Attachment_Path);
                                            if (File.Exists(objAttachment.Attachment_Path))
                                                objAttachment.FileSize = (int)(new FileInfo(objAttachment.Attachment_Path)).Length;
                                        }
                                        catch(System.Exception ex1)
                                        {
                                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp :: Reading file size failed ", ex1.Message);
                                        }
                                    }

                                    // Fills AsArray from the temporary file when it is still null,
                                    // for example in the embedded branch, which never sets it. It
                                    // does not do this when the ExcludeAll filter applies. This
                                    // step must run before the file is deleted below.
                                    try
                                    {
                                        //###Data members: Filename, AsArray, Extension, Attachment_Path, FileSize
                                        if (objAttachment.AsArray == null && File.Exists(objAttachment.Attachment_Path) && !(m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter))
                                        {
                                            objAttachment.AsArray = File.ReadAllBytes(objAttachment.Attachment_Path);
                                        }
                                    }
                                    catch (Exception FileReadErr)
                                    {
                                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp :: Read all bytes failed ", FileReadErr.Message);
                                    }
                                    // The attachment is added even after partial failures in the
                                    // steps above, as long as no exception reached this pass's
                                    // outer catch.
                                    objoutmail.Attachments.Add(objAttachment);
									itempIndex ++;
									
									// The temporary file is removed once its bytes and size have
									// been read, so Attachment_Path names a file that no longer
									// exists after this method. Deletion is retried once after 100
									// ms, and only the first error is logged.
									try
									{
										if ( File.Exists(objAttachment.Attachment_Path) )
										{
											File.Delete(objAttachment.Attachment_Path);
										}	
									}
									catch (Exception IOExcDelete)
									{											
										try
										{
											System.Threading.Thread.Sleep(100);
											if(File.Exists(objAttachment.Attachment_Path))
											{
												File.Delete(objAttachment.Attachment_Path);
											}
										}
										catch(Exception)
										{	
											m_objMSGAnalyserReaderLogger.LogError("MSGReader","setMailPropertyByAsp",IOExcDelete.Message);											
										}

									}
								}
								catch (Exception ex)
								{
                                    // An exception that escapes a pass skips this attachment
                                    // entirely. It is not added and itempIndex does not advance,
                                    // so later attachments take over its position and ID number.
                                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.Message);
                                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.StackTrace);
								}
								finally
								{
									// Clearing the reference after every pass means the outer
									// finally finds it null once the loop has run.
									if (objAttachment != null)
										objAttachment = null;
								}
							}
							if (mapiAttachmentCollection !=null)
							{
								mapiAttachmentCollection = null;
							}
							// Only references are cleared for the collection. outputMail and
							// outMail are disposed if a pass left them set, for example when
							// setMailPropertyByChilkatMail threw before the locals were cleared.
							if (outputMail != null)
							{
								outputMail.Dispose();
								outputMail = null;
							}
							if (outMail != null)
							{
								outMail.Dispose();
								outMail = null;
							}
						}
                #endregion

				try
				{
                    // InternetMessageID comes from Aspose's property and, when that is empty, from
                    // the Message-ID transport header. The IPM class is set to the MSG email type,
                    // and the raw transport headers are kept alongside.
                    objoutmail.InternetMessageID = p_asposeMailObj.InternetMessageId;
                    objoutmail.m_objIPMClassType = TORTEZA.SysMessagingItems.IPMClassType.IPM_MESSAGE_EMAIL_MSG;

                    objoutmail.TransportMessageHeader = p_asposeMailObj.TransportMessageHeaders;
                    if (string.IsNullOrEmpty(objoutmail.InternetMessageID))
                    {
                        objoutmail.InternetMessageID = p_asposeMailObj.Headers["Message-ID"];
                    }
					
				}
				catch (Exception ex)
				{
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.StackTrace);
				}
			}
			catch (Exception ex)
			{
                // An exception outside the inner blocks ends conversion early, for example a null
                // folder ID in the last mail-ID branch. It is logged, and the partially filled
                // Mail is still assigned to the caller below.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setMailPropertyByAsp", ex.StackTrace);
			}
			finally
			{
				if (objAttachment != null)
				{
					objAttachment.Dispose();
					objAttachment = null;
				}
				// The MapiMessage is disposed here, so the caller must not use it after this call.
				// The parameter is not passed by ref, so setting it to null clears only this
				// method's copy of the reference.
				if (p_asposeMailObj != null)
				{
					p_asposeMailObj.Dispose();
					p_asposeMailObj = null;
				}
			}
            // Only a true unread flag carries over from the old Mail; otherwise objoutmail keeps
            // the Mail default.
            if (p_MailObj.UnRead)
            {
                objoutmail.UnRead = true;
            }
			// The caller's reference is replaced by the new Mail, so every field of the original
			// object that was not copied above is dropped.
			p_MailObj = objoutmail;
        }
		#endregion
    }
    //###############################################################################################################
    // End of Class MSGReader
    //###############################################################################################################
}
