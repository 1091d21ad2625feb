/*
 * Turns one task message read through Aspose's MapiMessage into the program's TaskItem.
 * setTaskProperty builds a new TaskItem and gives it an ID from the view mode and this reader's
 * mailbox and folder fields. Unless only one attachment is wanted, it then copies header data,
 * task named properties, importance, sensitivity, categories, body, recipients and sender. It then
 * walks the attachments: each is saved to a temp file, read back into bytes and deleted, and
 * embedded .eml or .msg files are parsed into Mail objects. The source MapiMessage is disposed at
 * the end, and the new TaskItem is handed back through the ref parameter.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using TORTEZA.Reader.Reader2;
using TORTEZA.Reader;
using TORTEZA.SysMessagingItems;
using Aspose.Email.Mapi;
using Chilkat;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Storage.Pst;
namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, IReader, ICloneable
    {
#region "Command Methods"
        /// <summary>
        /// p_TaskObj is both input and output: its Task_ID, and FolderPath in one branch, feed the
        /// IDs built here, and on return it is replaced by a new TaskItem. When pIsGetAttachment is
        /// true, only the attachment at zero-based index pattachmentNumber is loaded. When
        /// p_IsApplyAttachmentFilter is true and the AttachFilter in m_ScamParams has ExcludeAll
        /// set, attachment bytes and embedded messages are left null.
        /// </summary>
        private void setTaskProperty(ref TaskItem p_TaskObj, MapiMessage p_asposeTaskObj, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pattachmentNumber)
        {
            // The result is built in this separate object instead of in p_TaskObj. So none of the
            // caller's fields carry over apart from those read below for IDs, and the caller's
            // object stays readable until the final assignment.
            TaskItem objTask = null;
            // Declared outside the loop so that both finally blocks can see the attachment
            // currently being built.
            Attachment objAttach = null;
            try
            {
                if (null == objTask)
                {
                    objTask = new TaskItem();
                }
                // The ID is chosen three ways. In "Folder Explorer" view with no folder ID on the
                // input, the reader ID comes from m_mailBoxId, the mailbox from m_strFolderId and
                // the folder string from FolderPath. In that view with a non-empty folder ID, the
                // input's own folder and mailbox are reused. Every other case uses m_Mailbox and
                // needs a non-null folder ID on the input, or the outer catch ends the method.
                if (null != m_strViewType && m_strViewType.Equals("Folder Explorer") && null == p_TaskObj.Task_ID.m_objFolderID)
                {
                    objTask.Task_ID = new TaskID(m_mailBoxId.m_strReaderID,
                       m_strFolderId.m_objMailboxId.m_strMailboxID, p_TaskObj.FolderPath.ToString(),
                         p_TaskObj.Task_ID.strTaskID);
                }
                else if (null != m_strViewType && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_TaskObj.Task_ID.m_objFolderID.m_strFolderID))
                {
                    objTask.Task_ID = new TaskID(m_mailBoxId.m_strReaderID,
                       p_TaskObj.Task_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_TaskObj.Task_ID.m_objFolderID.m_strFolderID,
                         p_TaskObj.Task_ID.strTaskID);
                    
                }
                else
                {
                    objTask.Task_ID = new TaskID(m_Mailbox.m_objMailboxID.m_strReaderID,
                       m_Mailbox.m_objMailboxID.m_strMailboxID, p_TaskObj.Task_ID.m_objFolderID.m_strFolderID,
                         p_TaskObj.Task_ID.strTaskID);
                }

                //Sender Info
                if (p_asposeTaskObj.SentRepresentingEmailAddress != null)
                {
                    objTask.SentOnBehalfOfEmailAddress = p_asposeTaskObj.SentRepresentingEmailAddress;
                }
                if (p_asposeTaskObj.SentRepresentingName != null)
                {
                    objTask.SentOnBehalfOfName = p_asposeTaskObj.SentRepresentingName;
                }
                // In attachment-only mode this whole block is skipped. The returned TaskItem then
                // carries just its ID, the sent-on-behalf values, the attachment list and the
                // class type.
                if(!pIsGetAttachment)
                {
                    // Subject and topic sit in their own try, so a failure is logged under the
                    // label "setTaskPropertyByAsp" and the remaining properties are still read.
                    try
                    {
                        objTask.Subject = ((MapiMessageItemBase)p_asposeTaskObj).Subject;
                        objTask.ConversationTopic = p_asposeTaskObj.ConversationTopic;
                    }
                    catch (Exception ex)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.StackTrace);
                    }
                    try
                    {
                        // GetPropertyDateTime returns a nullable value, and .Value throws when the
                        // property is absent. The empty catch then leaves CreationTime at its
                        // default. Present values are converted from their stored form to local
                        // time.
                        objTask.CreationTime = p_asposeTaskObj.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value.ToLocalTime();
                    }
                    catch (Exception e) { }
                    try
                    {
                        objTask.LastModificationTime = p_asposeTaskObj.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value.ToLocalTime();
                    }
                    catch (Exception e) { }
                    //TaskItem Specific Properties
                    int? priority = p_asposeTaskObj.GetPropertyInt32(MapiPropertyTag.PR_PRIORITY);
                    // PR_PRIORITY is only a first value: a "TaskPriority" named property found in
                    // the loop below overwrites it.
                    if (priority.HasValue)
                        objTask.Priority = priority.Value;
                    // Named properties are matched by their Oom name, and each name sets one
                    // field. The loop has no try of its own, so an exception from a Get call goes
                    // to the outer catch and skips everything after it, attachments included.
                    MapiPropertyCollection objNamedProp = ((MapiMessageItemBase)p_asposeTaskObj).NamedProperties;
                    foreach(MapiNamedProperty objprop in objNamedProp.Values)
                    {
                        
                        if(objprop.Oom== "CommonStart")
                        {
                            objTask.StartDate = objprop.GetDateTime().ToLocalTime();
                        }
                        if(objprop.Oom == "CommonEnd")
                        {
                            objTask.EndDate = objprop.GetDateTime().ToLocalTime();
                        }
                        if(objprop.Oom == "MileAge")
                        {
                            objTask.Mileage = objprop.GetString();
                        }
                        if(objprop.Oom == "BillingInformation")
                        {
                            objTask.BillingInformation = objprop.GetString();
                        }
                        if(objprop.Oom == "Private")
                        {
                            objTask.Private = objprop.GetBoolean();
                        }
                        if(objprop.Oom == "TaskDueDate")
                        {
                            objTask.DueDate = objprop.GetDateTime().ToLocalTime();
                        }
                        if(objprop.Oom == "ReminderTime")
                        {
                            objTask.ReminderTime = objprop.GetDateTime().ToLocalTime();
                        }
                        if(objprop.Oom == "PercentComplete")
                        {
                            // The completion value is stored as a double fraction. The first eight
                            // bytes are read as a double, scaled by 100 and truncated by the int
                            // cast. For example, 0.5 gives 50 and 0.333 gives 33.
                            objTask.PercentComplete = (int)(BitConverter.ToDouble(objprop.Data, 0) * 100);

                        }
                        if(objprop.Oom == "TaskOwner")
                        {
                            objTask.Owner = objprop.GetString();
                        }
                        if(objprop.Oom == "TaskStatus")
                        {
                            // The raw number is cast to Status without a range check, so an
                            // undefined value stays in the enum as a bare number.
                            objTask.Status = (TORTEZA.SysMessagingItems.Status)objprop.GetInt32();
                        }
                        if(objprop.Oom == "TaskPriority")
                        {
                            objTask.Priority = objprop.GetInt32();
                        }
                        if(objprop.Oom == "Importance")
                        {
                            // The value is kept only when Aspose's MapiImportance enum defines it.
                            // The PR_IMPORTANCE block below overwrites it whenever that property
                            // exists with data, and sets Medium when the property is absent.
                            int impval = objprop.GetInt32();
                            if (Enum.IsDefined(typeof(Aspose.Email.Storage.Pst.MapiImportance), impval))
                                objTask.Importance = impval;
                        }
                    }
                    //property via MapiMessageProperty
                    MapiProperty mapiMessageProperty = p_asposeTaskObj.Properties[MapiPropertyTag.PR_IMPORTANCE];
                    if (mapiMessageProperty != null)
                    {
                        byte[] propertybuffer = mapiMessageProperty.Data;
                        if (propertybuffer != null)
                        {
                            // Only the first byte of the property buffer is read. The stored
                            // integer is little-endian, so small values fit in it; a stored 2, for
                            // example, has buffer[0] == 2 and maps to High. Values 0, 1 and 2 map
                            // to Low, Medium and High, and every other value maps to Medium.
                            int importance = propertybuffer[0];
                            
                            switch (importance)
                            {
                                case 0://Low
                                    objTask.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Low;
                                    break;
                                case 1://Medium
                                    objTask.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                                    break;
                                case 2://High
                                    objTask.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.High;
                                    break;
                                case 3://Normal
                                    objTask.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                                    break;
                                default:
                                    objTask.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // With no PR_IMPORTANCE property at all, Importance falls back to Medium.
                        objTask.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                    }
                     // Sensitivity is decoded the same way from the first byte: 0 to 3 map to
                     // Normal, Personal, Private and Confidential. If the property is absent,
                     // Sensitivity keeps the TaskItem default.
                     mapiMessageProperty = p_asposeTaskObj.Properties[MapiPropertyTag.PR_SENSITIVITY];
                    if (mapiMessageProperty != null)
                    {
                        byte[] propertybuffer = mapiMessageProperty.Data;
                        if (propertybuffer != null)
                        {
                            int sensitivity = propertybuffer[0];
                            switch (sensitivity)
                            {
                                case 0://None
                                    objTask.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Normal;
                                    break;
                                case 1://Sensitivity=Personal
                                    objTask.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Personal;
                                    break;
                                case 2://Sensitivity=Private
                                    objTask.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Private;
                                    break;
                                case 3://Sensitivity=Confidential
                                    objTask.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Confidential;
                                    break;
                                default:
                                    objTask.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Normal;
                                    break;
                            }
                        }
                    }

                    //Task Categories
                    if (((MapiMessageItemBase)p_asposeTaskObj).Categories != null)
                    {
                        // The categories are joined with ";" and no trailing separator, so ["Red",
                        // "Work"] gives "Red;Work". An empty list leaves Categories null.
                        string Categories = null;
                        foreach (string categ in ((MapiMessageItemBase)p_asposeTaskObj).Categories)
                        {
                            if (null != Categories)
                                Categories = Categories + ";" + categ;
                            else
                                Categories = categ;
                        }
                        objTask.Categories = Categories;
                    }
                    // Body
                    try
                    {
                        // BodyFormat keeps the numeric BodyContentType. Only the one of Body,
                        // HTMLBody or RTFBody that matches the type is filled, so a consumer must
                        // check BodyFormat to know which one to read.
                        objTask.BodyFormat = Convert.ToInt32(((MapiMessageItemBase)p_asposeTaskObj).BodyType);
                        if (((MapiMessageItemBase)p_asposeTaskObj).BodyType == BodyContentType.PlainText)
                        {
                            objTask.Body = p_asposeTaskObj.Body;
                        }
                        if (((MapiMessageItemBase)p_asposeTaskObj).BodyType == BodyContentType.Html)
                        {
                            objTask.HTMLBody = ((MapiMessageItemBase)p_asposeTaskObj).BodyHtml;
                        }
                        if (((MapiMessageItemBase)p_asposeTaskObj).BodyType == BodyContentType.Rtf)
                        {
                            objTask.RTFBody = ((MapiMessageItemBase)p_asposeTaskObj).BodyRtf;
                        }

                    }
                    catch (Exception ex)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.StackTrace);
                    }
                    // Recipients
                    try
                    {
                        // Each recipient is appended to the To, CC or BCC string by its type. Most
                        // forms end with "; ", so a finished list usually has a trailing
                        // separator. rec is the same object as recipient, so DisplayName changes
                        // are written into the MapiMessage's own recipient.
                        foreach (MapiRecipient recipient in ((MapiMessageItemBase)p_asposeTaskObj).Recipients)
                        {
                            MapiRecipient rec = recipient;
                            // TO Recipient
                            if (rec.RecipientType == MapiRecipientType.MAPI_TO)
                            {
                                try
                                {
                                    if (rec.DisplayName.Contains("("))
                                    {
                                        rec.DisplayName = rec.DisplayName.Substring(1, rec.DisplayName.LastIndexOf('\''));
                                        rec.DisplayName = rec.DisplayName.Trim('\'');
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                // The combined form "Name <address>; " is used only when both
                                // parts are present, the address holds "@", and the two differ
                                // after trimming. This avoids producing "x <x>" when the display
                                // name is just the address.
                                if ((!string.IsNullOrEmpty(rec.DisplayName)) && (!string.IsNullOrEmpty(rec.EmailAddress))
                                    && (rec.EmailAddress.Contains("@")) && (!rec.EmailAddress.Trim().Equals(rec.DisplayName.Trim())))
                                {
                                    {
                                        objTask.To = objTask.To + rec.DisplayName + " <" + rec.EmailAddress + ">; ";
                                    }
                                }
                                else if (!string.IsNullOrEmpty(rec.EmailAddress))
                                {
                                    if (rec.EmailAddress.Contains("@"))
                                    {
                                        objTask.To = objTask.To + rec.EmailAddress + "; ";
                                    }
                                    else if (!string.IsNullOrEmpty(rec.DisplayName) && !string.IsNullOrEmpty(rec.OrganizationEmailAddress)
                                         && rec.EmailAddress.Contains("CN=") && rec.EmailAddress.Contains("OU="))
                                    {
                                        objTask.To = objTask.To + rec.DisplayName + " <" + rec.OrganizationEmailAddress + ">; ";
                                    }
                                    else if (!string.IsNullOrEmpty(rec.OrganizationEmailAddress) && rec.EmailAddress.Contains("CN=") && rec.EmailAddress.Contains("OU="))
                                    {
                                        objTask.To = objTask.To + rec.OrganizationEmailAddress + "; ";
                                    }
                                }
                                else if (!string.IsNullOrEmpty(rec.DisplayName))
                                {
                                    // When there is no email address, a display name that itself
                                    // contains "@" is treated as the address and appended with
                                    // ";".
                                    if (rec.DisplayName.Contains("@"))
                                    {
                                        string strDiNameTo = string.Empty;
                                        strDiNameTo = rec.DisplayName;
                                        objTask.To = objTask.To + strDiNameTo + ";";
                                    }
                                    else
                                        objTask.To += rec.DisplayName;
                                }

                                // A fallback that applies only while To is still empty. For
                                // example, a first recipient whose DN address has no organization
                                // address adds nothing above, so its display name or raw address
                                // is used here instead.
                                if (string.IsNullOrEmpty(objTask.To) && !string.IsNullOrEmpty(rec.DisplayName))
                                {
                                    objTask.To += rec.DisplayName;
                                }
                                else if (string.IsNullOrEmpty(objTask.To) && !string.IsNullOrEmpty(rec.EmailAddress))
                                {
                                    objTask.To = objTask.To + rec.EmailAddress + "; ";
                                }
                            }

                            // CC Recipient
                            if (rec.RecipientType == MapiRecipientType.MAPI_CC)
                            {
                                try
                                {
                                    if (rec.DisplayName.Contains("("))
                                    {
                                        rec.DisplayName = rec.DisplayName.Substring(1, rec.DisplayName.LastIndexOf('\''));
                                        rec.DisplayName = rec.DisplayName.Trim('\'');
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                // CC and BCC use a shorter rule than To. After the combined form,
                                // a display name alone is preferred over a bare address, and
                                // DN-style addresses get no special handling.
                                if ((!string.IsNullOrEmpty(rec.DisplayName)) && (!string.IsNullOrEmpty(rec.EmailAddress))
                                    && (rec.EmailAddress.Contains("@")) && (!rec.EmailAddress.Trim().Equals(rec.DisplayName.Trim())))
                                {
                                    objTask.CC = objTask.CC + rec.DisplayName + " <" + rec.EmailAddress + ">; ";
                                }
                                else if (!string.IsNullOrEmpty(rec.DisplayName))
                                {
                                    objTask.CC = objTask.CC + rec.DisplayName + "; ";
                                }
                                else if (!string.IsNullOrEmpty(rec.EmailAddress))
                                {
                                    objTask.CC = objTask.CC + rec.EmailAddress + "; ";
                                }
                            }

                            // BCC Recipient
                            if (rec.RecipientType == MapiRecipientType.MAPI_BCC)
                            {
                                // Unlike the To and CC rewrites, this one has no try of its own.
                                // An exception here leaves the recipient loop through the
                                // surrounding catch, and later recipients are not added.
                                if (rec.DisplayName.Contains("("))
                                {
                                    rec.DisplayName = rec.DisplayName.Substring(1, rec.DisplayName.LastIndexOf('\''));
                                    rec.DisplayName = rec.DisplayName.Trim('\'');
                                }
                                if ((!string.IsNullOrEmpty(rec.DisplayName)) && (!string.IsNullOrEmpty(rec.EmailAddress))
                                    && (rec.EmailAddress.Contains("@")) && (!rec.EmailAddress.Trim().Equals(rec.DisplayName.Trim())))
                                {
                                    objTask.BCC = objTask.BCC + rec.DisplayName + " <" + rec.EmailAddress + ">; ";
                                }
                                else if (!string.IsNullOrEmpty(rec.DisplayName))
                                {
                                    objTask.BCC = objTask.BCC + rec.DisplayName + "; ";
                                }
                                else if (!string.IsNullOrEmpty(rec.EmailAddress))
                                {
                                    objTask.BCC = objTask.BCC + rec.EmailAddress + "; ";
                                }
                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.StackTrace);
                    }
                    try
                    {
                        // The sender address is taken from SenderEmailAddress only when it
                        // contains "@" and no "CN=" or "OU=". Otherwise SenderSmtpAddress is used
                        // when it contains "@". If neither qualifies, the field is left unset by
                        // this step.
                        if (!string.IsNullOrEmpty(p_asposeTaskObj.SenderEmailAddress) && p_asposeTaskObj.SenderEmailAddress.Contains("@")
                            && !p_asposeTaskObj.SenderEmailAddress.Contains("CN=") && !p_asposeTaskObj.SenderEmailAddress.Contains("OU="))
                        {
                            objTask.SenderEmailAddress = p_asposeTaskObj.SenderEmailAddress;
                        }
                        else if (!string.IsNullOrEmpty(p_asposeTaskObj.SenderSmtpAddress) && p_asposeTaskObj.SenderSmtpAddress.Contains("@"))
                        {
                            objTask.SenderEmailAddress = p_asposeTaskObj.SenderSmtpAddress;
                        }
                        objTask.SenderEmailType = p_asposeTaskObj.SenderAddressType;
                        // When the message has no sender name, the raw SenderEmailAddress is shown
                        // as the name.
                        if (string.IsNullOrEmpty(p_asposeTaskObj.SenderName))
                        {
                            objTask.SenderName = p_asposeTaskObj.SenderEmailAddress;
                        }
                        else
                        {
                            objTask.SenderName = p_asposeTaskObj.SenderName;
                        }
                        if (string.IsNullOrEmpty(p_asposeTaskObj.SenderEmailAddress))
                        {
                            objTask.SenderEmailAddress = p_asposeTaskObj.SenderName;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.StackTrace);
                    }
                }

                // Attachments
                objTask.AttachmentCount = ((MapiMessageItemBase)p_asposeTaskObj).Attachments.Count;
                if (((MapiMessageItemBase)p_asposeTaskObj).Attachments != null)
                {
                    // attachindx is the zero-based position compared with pattachmentNumber, and
                    // intAttachIDvalue becomes the attachment ID string. They advance together
                    // while every iteration reaches its increment. An exception before that
                    // increment leaves later IDs one behind their positions.
                    int intAttachIDvalue = 0;
                    int attachindx = -1;
                    objTask.Attachments = new System.Collections.ArrayList();
                    MapiAttachmentCollection coll = ((MapiMessageItemBase)p_asposeTaskObj).Attachments;
                    // These two are shared across iterations. Whatever is still referenced after
                    // the loop is disposed at its end.
                    Chilkat.Email chilkatMail=null;
                    Mail objMail=null;
                    // The cast requires the collection to be a List<MapiAttachment>. Any other
                    // type throws InvalidCastException, which lands in the outer catch before any
                    // attachment is read.
                    foreach (MapiAttachment atta in (List<MapiAttachment>)coll)
                    {
                        try
                        {
                            objAttach = new Attachment();
                            attachindx++;
                            // In attachment-only mode, every other position gets an empty
                            // placeholder so that list indexes still match attachment numbers. For
                            // example, with pattachmentNumber 2, entries 0 and 1 are placeholders,
                            // entry 2 is fully loaded, and entries 3 onward are placeholders.
                            if ((pIsGetAttachment == true) && (attachindx != pattachmentNumber))
                            {
                                intAttachIDvalue++;

                                objTask.Attachments.Add(objAttach);
                                continue;  
                            }

                            try
                            {
                                // The name is LongFileName when it is non-empty, else FileName.
                                // If both are empty, the next block sets it to "Attachment".
                                if (!string.IsNullOrEmpty(atta.LongFileName))
                                {
                                    objAttach.FileName = atta.LongFileName;
                                }   
                                else if (!string.IsNullOrEmpty(atta.FileName))
                                {
                                    objAttach.FileName = atta.FileName;
                                }                                  
                                if (!string.IsNullOrEmpty(atta.DisplayName))
                                    objAttach.DisplayName = atta.DisplayName;
                                if (string.IsNullOrEmpty(atta.LongFileName) && string.IsNullOrEmpty(atta.FileName))
                                {
                                    objAttach.FileName = "Attachment";
                                }
                                if (string.IsNullOrEmpty(atta.DisplayName))
                                    objAttach.DisplayName = "Attachment";

                                //More Properties
                                try
                                {
                                    // The content ID is read as the first tag, then as the second
                                    // when the first gives nothing. A non-empty content ID marks
                                    // the attachment Hidden, since it is referenced from the body
                                    // rather than listed.
                                    objAttach.ContentID = atta.GetPropertyString(0x3712001EL);
                                    if(string.IsNullOrEmpty(objAttach.ContentID))
                                      objAttach.ContentID = atta.GetPropertyString(0x3712001FL);

                                    if (!string.IsNullOrEmpty(objAttach.ContentID))
                                        objAttach.Hidden = true;
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    // Attachment dates are copied as stored, without the
                                    // local-time conversion applied to the task's own dates. A
                                    // missing date just leaves its field unset.
                                    objAttach.FileMetaDataProperties = new MetaDataProperties();
                                    if (atta.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME).HasValue)
                                    {
                                        objAttach.FileMetaDataProperties.LastAccessTimeDate = atta.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME).Value;
                                    }
                                    if (atta.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).HasValue)
                                    {
                                        objAttach.LastModificationTime = atta.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value;
                                        objAttach.FileMetaDataProperties.LastModifiedDate = atta.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value;
                                    }
                                    if (atta.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).HasValue)
                                    {
                                        objAttach.CreationTime = atta.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value;
                                        objAttach.FileMetaDataProperties.CreationDate = atta.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value;
                                    }
                                }
                                catch(Exception e1)
                                {
                                }
                            }
                            catch (Exception e)
                            {
                            }
                            // Extension
                            try
                            {
                                // The attachment's own Extension wins. Otherwise it is derived
                                // from the chosen file name, so "report.pdf" gives ".pdf", while
                                // the "Attachment" fallback name gives an empty extension and no
                                // embedded-mail handling.
                                if (string.IsNullOrEmpty(atta.Extension))
                                {
                                    if (!string.IsNullOrEmpty(objAttach.FileName))
                                        objAttach.Extension= Path.GetExtension(objAttach.FileName);

                                }
                                else
                                    objAttach.Extension = atta.Extension;
                            }
                            catch (Exception ex)
                            {
                            }
                            // Embedded mail(msg/eml)
                            if (!string.IsNullOrEmpty(objAttach.Extension) && ((objAttach.Extension.ToLower().Equals(".eml")) || (objAttach.Extension.ToLower().Equals(".msg"))))
                            {
                                try
                                {
                                    objAttach.Hidden = true;
                                    objAttach.IsEmbeded = true;
                                    objAttach.FileNameLong = atta.LongFileName;
                                    // The same three-way choice as the task ID. Here the first
                                    // branch takes the folder from m_strFolderId instead of
                                    // FolderPath, and the last branch uses m_readerId as the
                                    // reader ID.
                                    if (null != m_strViewType && m_strViewType.Equals("Folder Explorer") && null == p_TaskObj.Task_ID.m_objFolderID)
                                    {
                                        objAttach.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID,
                                        m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID,
                                        p_TaskObj.Task_ID.strTaskID, intAttachIDvalue.ToString());
                                    }
                                    else if (null != m_strViewType && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_TaskObj.Task_ID.m_objFolderID.m_strFolderID))
                                    {
                                        objAttach.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID,
                                        p_TaskObj.Task_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_TaskObj.Task_ID.m_objFolderID.m_strFolderID,
                                        p_TaskObj.Task_ID.strTaskID, intAttachIDvalue.ToString());
                                    }
                                    else
                                    {
                                        objAttach.Attachment_ID = new AttachmentID(m_readerId.ToString(), 
                                      m_Mailbox.m_objMailboxID.m_strMailboxID, p_TaskObj.Task_ID.m_objFolderID.m_strFolderID,
                                        objTask.Task_ID.strTaskID, intAttachIDvalue.ToString());
                                    }
                                    // A new GUID name under MessageClass.TempMailPath keeps temp
                                    // files from different attachments and calls from clashing. If
                                    // neither source has an extension, Attachment_Path stays unset
                                    // and the save below fails into the catch.
                                    if (!string.IsNullOrEmpty(atta.Extension))
                                    {
                                        objAttach.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + atta.Extension);
                                    }
                                    else if(!string.IsNullOrEmpty(objAttach.Extension))
                                    {
                                        objAttach.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + objAttach.Extension);

                                    }
                                    // The directory must exist before Save, since saving into a
                                    // missing folder throws.
                                    if (!Directory.Exists(MessageClass.TempMailPath))
                                    {
                                        Directory.CreateDirectory(MessageClass.TempMailPath);
                                    }
                                    // A failed save is retried once after 100 ms. If the retry
                                    // also fails, only the first error's message is logged, and
                                    // the FileInfo read below then throws into the embedded-mail
                                    // catch.
                                    try
                                    {
                                        atta.Save(objAttach.Attachment_Path);
                                    }
                                    catch(Exception exsave)
                                    {
                                        try
                                        {
                                            System.Threading.Thread.Sleep(100);
                                            atta.Save(objAttach.Attachment_Path);
                                        }
                                        catch (Exception e)
                                        {
                                             m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", exsave.Message);
                                        }
                                     
                                    }
                                    objAttach.FileSize = (int)(new FileInfo(objAttach.Attachment_Path)).Length;
                                    // With "exclude all" in force for this call, the embedded mail
                                    // is not parsed at all, and its bytes are not read back
                                    // either.
                                    if ((m_ScamParams != null) && (m_ScamParams.m_objGetParams != null) && (m_ScamParams.m_objGetParams.AttachFilter != null) && (m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll) & (p_IsApplyAttachmentFilter))
                                    {
                                        objAttach.EmbeddedMessage = null;
                                    }
                                    else
                                    {
                                        if (objAttach.Extension.ToLower().Equals(".eml"))
                                        {
                                            // An .eml file is parsed by Chilkat and converted by
                                            // setMailPropertyByChilkatMail. That call is passed
                                            // false for pIsGetAttachment, so the embedded mail
                                            // loads all of its own attachments.
                                            chilkatMail = new Chilkat.Email();

                                            objMail = new Mail();
                                             
                                            chilkatMail.LoadEml(objAttach.Attachment_Path);
                                            if (null != m_strViewType && m_strViewType.Equals("Folder Explorer") && null == p_TaskObj.Task_ID.m_objFolderID)
                                            {


                                                objMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID,
                                                m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID,
                                                p_TaskObj.Task_ID.strTaskID);

                                                
                                            }
                                            else if (null != m_strViewType && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_TaskObj.Task_ID.m_objFolderID.m_strFolderID))
                                            {
                                                objMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID,
                                                p_TaskObj.Task_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_TaskObj.Task_ID.m_objFolderID.m_strFolderID,
                                                p_TaskObj.Task_ID.strTaskID);
                                            }
                                            else
                                            {
                                                objMail.m_objMailID = new MailID(m_readerId.ToString(),
                                                m_mailBoxId.m_strMailboxID, p_TaskObj.Task_ID.m_objFolderID.m_strFolderID, 
                                                p_TaskObj.Task_ID.strTaskID);

                                            }
                                           
                                            setMailPropertyByChilkatMail(ref objMail, chilkatMail, p_IsApplyAttachmentFilter, false, pattachmentNumber);
                                            objAttach.EmbeddedMessage = objMail;
                                            // The Chilkat object is disposed once it has been
                                            // converted. objMail is only nulled, not disposed,
                                            // because the attachment's EmbeddedMessage now owns
                                            // it. Nulling it also keeps the cleanup after the loop
                                            // from disposing that Mail.
                                            if (null != chilkatMail)
                                            {
                                                chilkatMail.Dispose();
                                                chilkatMail = null;
                                            }
                                            if (null != objMail)
                                            {
                                                objMail = null;
                                            }

                                           
                                        }
                                        else if (objAttach.Extension.ToLower().Equals(".msg"))
                                        {
                                            Mail objMailSource = new Mail();
                                            // For an .msg file, the source MailID is built from
                                            // the new task's folder ID, so
                                            // objTask.Task_ID.m_objFolderID must be non-null here.
                                            // ReadEmbeddedMSG parses the saved file.
                                            objMailSource.m_objMail_ID= new MailID(m_mailBoxId.m_strReaderID,objTask.Task_ID.m_objFolderID.m_objMailboxId.m_strMailboxID,objTask.Task_ID.m_objFolderID.m_strFolderID,p_TaskObj.Task_ID.strTaskID);
                                            objMail = (ReadEmbeddedMSG(objAttach.Attachment_Path, objTask.FolderPath, objMailSource.m_objMail_ID));
                                           
                                            objAttach.EmbeddedMessage = objMail;
                                            if (null != objMail)
                                            {
                                                objMail = null;
                                            }

                                           
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", e);
                                }
                            }
                            else
                            {
                                // For an ordinary attachment, the bytes come straight from
                                // BinaryData unless "exclude all" applies to this call.
                                if ((m_ScamParams != null) && (m_ScamParams.m_objGetParams != null) && (m_ScamParams.m_objGetParams.AttachFilter != null) && (m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll) & (p_IsApplyAttachmentFilter))
                                    objAttach.AsArray = null;
                                else
                                    objAttach.AsArray = atta.BinaryData;
                                objAttach.FileNameLong = atta.LongFileName;
                                if (null != m_strViewType && m_strViewType.Equals("Folder Explorer") && null == p_TaskObj.Task_ID.m_objFolderID)
                                {
                                    objAttach.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID,
                                    m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID,
                                    p_TaskObj.Task_ID.strTaskID, intAttachIDvalue.ToString());

                                }
                                else if (null != m_strViewType && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_TaskObj.Task_ID.m_objFolderID.m_strFolderID))
                                {
                                    objAttach.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID,
                                    p_TaskObj.Task_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_TaskObj.Task_ID.m_objFolderID.m_strFolderID,
                                    p_TaskObj.Task_ID.strTaskID, intAttachIDvalue.ToString());
                                }
                                else
                                {
                                    objAttach.Attachment_ID = new AttachmentID(m_readerId.ToString(),
                                    m_Mailbox.m_objMailboxID.m_strMailboxID, p_TaskObj.Task_ID.m_objFolderID.m_strFolderID,
                                    objTask.Task_ID.strTaskID, intAttachIDvalue.ToString());
                                }
                                // Without an extension, the temp file is just the GUID name.
                                if (!string.IsNullOrEmpty(atta.Extension))
                                {
                                    objAttach.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + atta.Extension);
                                }
                                else
                                {
                                    objAttach.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString());
                                }
                                //to be compltely safe, save it to disk and take back the file contents :(
                                    
                                try
                                {
                                    // Saved with one 100 ms retry, as for embedded mail. The file
                                    // then serves the size read and, when AsArray is still null,
                                    // the read-back below.
                                    atta.Save(objAttach.Attachment_Path);
                                }
                                catch (Exception exsave)
                                {
                                   
                                    try
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        atta.Save(objAttach.Attachment_Path);
                                    }
                                    catch (Exception e)
                                    {
                                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", exsave.Message);
                                    }

                                }
                                // If no content ID was found earlier, IsInlineAttachment decides
                                // from the attachment and the task's body type. An inline one is
                                // marked Hidden, and its content ID is read from the second tag
                                // only.
                                if (string.IsNullOrEmpty(objAttach.ContentID))
                                {
                                    if (IsInlineAttachment(atta, ((MapiMessageItemBase)p_asposeTaskObj).BodyType))
                                    {
                                        objAttach.Hidden = true;
                                        objAttach.ContentID = atta.GetPropertyString(0x3712001FL);
                                    }
                                }
                                try
                                {
                                    // If both earlier saves failed, one more save is tried before
                                    // the size is taken. FileSize stays unset when no file exists.
                                    if (!File.Exists(objAttach.Attachment_Path))
                                        atta.Save(objAttach.Attachment_Path);

                                    if (File.Exists(objAttach.Attachment_Path))
                                        objAttach.FileSize = (int)(new FileInfo(objAttach.Attachment_Path)).Length;
                                }
                                catch(Exception e)
                                {
                                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp :: Reading file size failed ", e.Message);
                                }
                            }


                            try
                            {
                                // Any attachment without bytes yet is read back from its temp
                                // file, as embedded mails and failed reads, unless the "exclude
                                // all" filter applies.
                                if (null == objAttach.AsArray && !((m_ScamParams != null) && (m_ScamParams.m_objGetParams != null) && (m_ScamParams.m_objGetParams.AttachFilter != null) && (m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll) & (p_IsApplyAttachmentFilter)))
                                {
                                    if (File.Exists(objAttach.Attachment_Path))
                                    {
                                        objAttach.AsArray = System.IO.File.ReadAllBytes(objAttach.Attachment_Path);
                                    }
                                }
                            }
                            catch(Exception e)
                            {
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp :: Read all bytes failed ", e.Message);
                            }
                            // The attachment is added even when some of its steps failed, so the
                            // list keeps one entry per source attachment in order.
                            objTask.Attachments.Add(objAttach);
                            intAttachIDvalue++;
                           

                            // The temp file is no longer needed once its bytes are in AsArray.
                            // Deletion is retried once after 100 ms, and a second failure is only
                            // logged, so the file can remain on disk.
                            try
                            {
                                if (System.IO.File.Exists(objAttach.Attachment_Path))
                                {
                                    System.IO.File.Delete(objAttach.Attachment_Path);
                                }
                            }
                            catch(Exception e)
                            {
                                try
                                {
                                    System.Threading.Thread.Sleep(100);
                                    if (System.IO.File.Exists(objAttach.Attachment_Path))
                                    {
                                        System.IO.File.Delete(objAttach.Attachment_Path);
                                    }
                                }
                                catch (Exception e1)
                                {
                                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", e.Message);
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.Message);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.StackTrace);
                        }
                        finally
                        {
                            // Only the local reference is dropped, without Dispose, because the
                            // object now lives in objTask.Attachments.
                            if (null != objAttach)
                                objAttach = null;
                        }
                    }
                    if (null != coll)
                    {
                        coll = null;
                    }
                    if(null != objMail)
                    {
                        objMail.Dispose();
                        objMail = null;
                    }
                    if (null != chilkatMail)
                    {
                        chilkatMail.Dispose();
                        chilkatMail = null;
                    }
                }
                
                try
                {
                    // Tags the result as a task so consumers can tell it from mail and other item
                    // kinds.
                    objTask.m_objIPMClassType = IPMClassType.Task;

                }
                catch (Exception ex)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setTaskPropertyByAsp", ex.StackTrace);
            }
            finally
            {
                if (null != objAttach)
                {
                    objAttach.Dispose();
                    objAttach = null;
                }
                // The caller's MapiMessage is disposed here, so it must not be used after this
                // call. Setting the parameter to null affects only this method's copy, because it
                // is not passed by ref.
                if (null != p_asposeTaskObj)
                {
                    p_asposeTaskObj.Dispose();
                    p_asposeTaskObj = null;
                }

            }
            // The assignment comes after the try and finally, so the caller receives objTask even
            // when the outer catch ran, holding whatever was filled before the failure.
            p_TaskObj = objTask;

        }
#endregion
    }
}
