/*
 * Converts an Aspose.Email MapiMessage holding a journal entry into a JournalItem and hands it
 * back through the ref parameter. It first builds the item's ID from the view type and the folder
 * data of the incoming item, then copies subject, times, named log properties, importance,
 * sensitivity, categories and body, unless only one attachment is requested. It then walks the
 * attachments: each is saved to a temp file, measured, read into bytes and deleted. Embedded .eml
 * messages are parsed recursively through setJournalPropertyByChilkatMail. Most steps swallow or
 * log their own exceptions, so the caller may get a partly filled item. The source MapiMessage is
 * disposed at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using TORTEZA.SysMessagingItems;
using TORTEZA.SysReader2Helper;
using TORTEZA.MessagingHelper;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using Aspose.Email.Mapi;

namespace TORTEZA.MsgEngine
{
  public partial class MSGReader
  {
    /// <summary>
    /// Collects necessary properties from aspose journal object and sets the journal object
    /// </summary>
    /// <param name="p_JournalObj">Journal object having necessary properties</param>
    /// <param name="p_asposeJournalObj">Journal object of aspose</param>
    /// <param name="p_IsApplyAttachmentFilter">if true applies the attachment filter</param>
    /// <param name="pIsGetAttachment">if true reads only the requested attachment</param>
    /// <param name="pattachmentNumber">index of the requested attachment</param>
    private void setJournalProperty(ref JournalItem p_JournalObj, Aspose.Email.Mapi.MapiMessage p_asposeJournalObj, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pattachmentNumber)
    {
      // Built fresh and assigned to p_JournalObj only at the very end, so the caller's item is
      // read for its IDs throughout and is replaced rather than updated.
      JournalItem objJournal = null;
      TORTEZA.SysMessagingItems.Attachment objAttachment = null;
      try
      {
        // objJournal was just set to null, so this branch always runs; a JournalItem constructor
        // failure jumps to the outer catch and leaves p_JournalObj null.
        if (objJournal == null)
        {
          objJournal = new JournalItem();
        }

        // Three ID sources. In "Folder Explorer" with no folder ID, the folder part comes from
        // p_JournalObj.FolderPath. In "Folder Explorer" with a non-empty folder ID, it comes from
        // the incoming folder ID. Every other case, including an empty folder ID string, uses
        // m_Mailbox and needs m_objFolderID to be non-null.
        if (m_strViewType != null && m_strViewType.Equals("Folder Explorer")
          && p_JournalObj.Journal_ID.m_objFolderID == null)
        {
          objJournal.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, p_JournalObj.FolderPath, p_JournalObj.Journal_ID.strJournalID);
        }
        else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") &&
                                          !String.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
        {
          objJournal.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);
        }
        else
        {
          objJournal.Journal_ID = new JournalID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);
        }

        // Set JournalItem properties
        if (pIsGetAttachment == false)
        {
          Aspose.Email.Mapi.MapiPropertyCollection namedPropCollection;
          try
          {
            objJournal.Subject = p_asposeJournalObj.Subject;
            objJournal.ConversationTopic = p_asposeJournalObj.ConversationTopic;
          }
          catch (Exception ex)
          {
            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.Message);
            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.StackTrace);
          }

          try
          {
            // GetPropertyDateTime returns a nullable value, so .Value throws when PR_CREATION_TIME
            // is absent; the empty catch leaves CreationTime at its default.
            objJournal.CreationTime = p_asposeJournalObj.GetPropertyDateTime(Aspose.Email.Mapi.MapiPropertyTag.PR_CREATION_TIME).Value.ToLocalTime();
          }
          catch (Exception) { }

          try
          {
            // Only the first company is kept; a null or empty Companies list throws and is
            // ignored.
            objJournal.Companies = p_asposeJournalObj.Companies[0];
          }
          catch (Exception)
          { }

          namedPropCollection = p_asposeJournalObj.NamedProperties;

          // Named properties are matched by their Oom name, not by tag. If a name occurs twice,
          // the later value in the collection wins.
          foreach (MapiNamedProperty objProperty in namedPropCollection.Values)
          {
            if (objProperty.Oom == "CommonStart")
            {
              // The start time is converted to local time, like the other dates here.
              objJournal.Start = objProperty.GetDateTime().ToLocalTime();
            }
            if (objProperty.Oom == "LogDuration")
            {
              objJournal.Duration = objProperty.GetInt32();
            }
            if (objProperty.Oom == "LogType")
            {
              objJournal.Type = objProperty.GetString();
            }
            if (objProperty.Oom == "LogTypeDesc")
            {
              objJournal.TypeDescription = objProperty.GetString();
            }
            if (objProperty.Oom == "Private")
            {
              objJournal.Private = objProperty.GetBoolean();
            }
          }

          try
          {
            objJournal.LastModificationTime = p_asposeJournalObj.GetPropertyDateTime(Aspose.Email.Mapi.MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value.ToLocalTime();
          }
          catch (Exception)
          { }

          // Only the first byte of the raw property data is read. For example, data starting with
          // 2 maps to High, while 0 maps to Low and 1, 3 or any other value to Medium. A missing
          // property also gives Medium.
          MapiProperty importanceProperty = p_asposeJournalObj.Properties[MapiPropertyTag.PR_IMPORTANCE];
          if (importanceProperty != null)
          {
            byte[] intArr = importanceProperty.Data;
            if (intArr != null)
            {
              int importanceNum = intArr[0];

              switch (importanceNum)
              {
                case 0:
                  objJournal.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Low;
                  break;
                case 1:
                  objJournal.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                  break;
                case 2:
                  objJournal.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.High;
                  break;
                case 3:
                  objJournal.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                  break;
                default:
                  objJournal.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                  break;
              }
            }
          }
          else
          {
            objJournal.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
          }

          // Uses the same first-byte rule as importance: 0 Normal, 1 Personal, 2 Private, 3
          // Confidential. When the property is missing, Sensitivity is not assigned.
          MapiProperty sensitivityProperty = p_asposeJournalObj.Properties[MapiPropertyTag.PR_SENSITIVITY];
          if (sensitivityProperty != null)
          {
            byte[] intArr = sensitivityProperty.Data;
            if (intArr != null)
            {
              int sensitivityNum = intArr[0];

              switch (sensitivityNum)
              {
                case 0:
                  objJournal.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Normal;
                  break;
                case 1:
                  objJournal.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Personal;
                  break;
                case 2:
                  objJournal.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Private;
                  break;
                case 3:
                  objJournal.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Confidential;
                  break;
                default:
                  objJournal.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Normal;
                  break;
              }
            }
          }

          // Categories are joined with ";". For example, ["Red", "Work"] becomes "Red;Work". An
          // empty list leaves strCategories null, so Categories is set to null.
          if (p_asposeJournalObj.Categories != null)
          {
            String strCategories = null;
            foreach (String strInstance in p_asposeJournalObj.Categories)
            {
              if (strCategories != null)
                strCategories = strCategories + ";" + strInstance;
              else
                strCategories = strInstance;
            }
            objJournal.Categories = strCategories;
          }
          try
          {
            // BodyFormat stores the numeric value of BodyType. Only the one body field that
            // matches that type is filled; the other two are left unset.
            objJournal.BodyFormat = Convert.ToInt32(p_asposeJournalObj.BodyType);
            if (p_asposeJournalObj.BodyType == BodyContentType.PlainText)
            {
              objJournal.Body = p_asposeJournalObj.Body;
            }
            if (p_asposeJournalObj.BodyType == BodyContentType.Html)
            {
              objJournal.HTMLBody = p_asposeJournalObj.BodyHtml;
            }
            if (p_asposeJournalObj.BodyType == BodyContentType.Rtf)
            {
              objJournal.RTFBody = p_asposeJournalObj.BodyRtf;
            }
          }
          catch (Exception ex)
          {
            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.Message);
            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.StackTrace);
          }
        }
        // AttachmentCount reports the full number of attachments, even when only one is read in
        // detail.
        objJournal.AttachmentCount = p_asposeJournalObj.Attachments.Count;
        if (p_asposeJournalObj.Attachments != null)
        {
          // AttachmentCount is the zero-based position used in each AttachmentID and grows once
          // per attachment, placeholders included. attConuter starts at -1 and is incremented
          // first, so the first attachment is index 0.
          int AttachmentCount = 0;
          int attConuter = -1;
          objJournal.Attachments = new ArrayList();
          MapiAttachmentCollection AttachColect = p_asposeJournalObj.Attachments;
          Chilkat.Email ckEmail = null;
          JournalItem objEmbeddedJournal = null;
          // Each attachment has its own try/catch, so one failing attachment is logged and the
          // loop goes on with the next.
          foreach (MapiAttachment attach in AttachColect as List<MapiAttachment>)
          {
            try
            {
              objAttachment = new TORTEZA.SysMessagingItems.Attachment();
              attConuter++;

              // In single-attachment mode every other index gets an empty placeholder, keeping
              // list positions equal to indexes. With pattachmentNumber 2, entries 0 and 1 are
              // placeholders, entry 2 is fully read, and entries 3 onward are placeholders again.
              if (pIsGetAttachment == true)
              {
                if (attConuter != pattachmentNumber)
                {
                  AttachmentCount++;
                  objJournal.Attachments.Add(objAttachment);
                  continue;
                }
              }

              try
              {
                // File name preference is LongFileName, then FileName, and finally the literal
                // "Attachment" below when both are empty.
                if (!String.IsNullOrEmpty(attach.LongFileName))
                {
                  objAttachment.FileName = attach.LongFileName;
                }
                else if (!String.IsNullOrEmpty(attach.FileName))
                {
                  objAttachment.FileName = attach.FileName;
                }

                if (!string.IsNullOrEmpty(attach.DisplayName))
                  objAttachment.DisplayName = attach.DisplayName;

                // The file name becomes "Attachment" only when both LongFileName and FileName
                // are empty.
                if (String.IsNullOrEmpty(attach.LongFileName) && String.IsNullOrEmpty(attach.FileName))
                {
                  objAttachment.FileName = "Attachment";
                }
                if (string.IsNullOrEmpty(attach.DisplayName))
                  objAttachment.DisplayName = "Attachment";

                // Get ContenId PropertyValue - [For inline]
                try
                {
                  // The second tag is tried only when the first one gives an empty value. Any
                  // non-empty content ID marks the attachment hidden.
                  objAttachment.ContentID = attach.GetPropertyString(0x3712001E);

                  // Attempt to get contentID from another form
                  if (String.IsNullOrEmpty(objAttachment.ContentID)) objAttachment.ContentID = attach.GetPropertyString(0x3712001F);

                  // Do not display ContentID Attachments by default
                  if (!String.IsNullOrEmpty(objAttachment.ContentID)) objAttachment.Hidden = true;

                }
                catch (Exception) { }

                // Get MetaDataProperties PropertyValue 
                try
                {
                  // Each date is added only when present, so missing timestamps keep their
                  // defaults instead of throwing.
                  objAttachment.FileMetaDataProperties = new MetaDataProperties();
                  if (attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME) != null)
                  {
                    objAttachment.FileMetaDataProperties.LastAccessTimeDate = (DateTime)attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME);
                  }
                  if (attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME) != null)
                  {
                    objAttachment.LastModificationTime = (DateTime)attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME);
                    objAttachment.FileMetaDataProperties.LastModifiedDate = (DateTime)attach.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME);
                  }
                  if (attach.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME) != null)
                  {
                    objAttachment.CreationTime = (DateTime)attach.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME);
                    objAttachment.FileMetaDataProperties.CreationDate = (DateTime)attach.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME);
                  }
                }
                catch (Exception)
                { }
              }
              catch (Exception)
              {
              }
              try
              {

                //Determination of attachment type is not propper in old design.
                //need to check aspose Extension property, we can get especially rfc2822 attachments.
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

              // The check ignores case, so ".EML" and ".Msg" also count as embedded messages.
              if (!string.IsNullOrEmpty(objAttachment.Extension) &&
                 (objAttachment.Extension.ToLower().Equals(".eml")
                 || objAttachment.Extension.ToLower().Equals(".msg")))
              {
                try
                {
                  // Embedded messages are hidden and flagged so that they are shown through
                  // EmbeddedMessage instead of as plain files.
                  objAttachment.Hidden = true;
                  objAttachment.IsEmbeded = true;
                  objAttachment.FileNameLong = attach.LongFileName;
                  // The same three-way ID choice as for the journal itself, plus the attachment's
                  // position as the last part.
                  if (m_strViewType != null && m_strViewType.Equals("Folder Explorer")
                  && p_JournalObj.Journal_ID.m_objFolderID == null)
                  {
                    objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID,
                      m_strFolderId.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, AttachmentCount.ToString());
                  }
                  else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") &&
                            !String.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
                  {
                    objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID,
                      p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, AttachmentCount.ToString());
                  }
                  else
                  {
                    objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID,
                      p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, AttachmentCount.ToString());
                  }

                  // The temp file name is a new GUID plus the extension, for example "<guid>.eml",
                  // so repeated or same-named attachments never collide.
                  if (!string.IsNullOrEmpty(attach.Extension))
                  {
                    objAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + attach.Extension);
                  }
                  else if (!string.IsNullOrEmpty(objAttachment.Extension))
                  {
                    objAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + objAttachment.Extension);
                  }

                  // The temp directory must exist before Save is called.
                  if (!Directory.Exists(MessageClass.TempMailPath))
                  {
                    Directory.CreateDirectory(MessageClass.TempMailPath);
                  }

                  // One retry after 100 ms. If the retry also fails, the first exception's message
                  // is logged, and FileInfo below then throws for the missing file, sending
                  // control to the catch of this block without parsing.
                  try
                  {
                    attach.Save(objAttachment.Attachment_Path);
                  }
                  catch (Exception ex)
                  {
                    //Repeated save procedure.
                    try
                    {
                      System.Threading.Thread.Sleep(100);
                      attach.Save(objAttachment.Attachment_Path);
                    }
                    catch (Exception)
                    {
                      m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.Message);
                    }
                  }
                  objAttachment.FileSize = (int)new FileInfo(objAttachment.Attachment_Path).Length;
                  // With the "exclude all" filter applied, the embedded message is not parsed.
                  if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null &&
                    m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter) objAttachment.EmbeddedMessage = null;
                  else
                  {
                    if (objAttachment.Extension.ToLower().Equals(".eml") == true)
                    {
                      ckEmail = new Chilkat.Email();
                      objEmbeddedJournal = new JournalItem();
                      // The saved temp file is loaded back with Chilkat and parsed recursively
                      // with pIsGetAttachment false, so the nested item gets its full properties.
                      ckEmail.LoadEml(objAttachment.Attachment_Path);
                      if (m_strViewType != null && m_strViewType.Equals("Folder Explorer")
                  && p_JournalObj.Journal_ID.m_objFolderID == null)
                      {
                        objEmbeddedJournal.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);
                      }
                      else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") &&
                                          !String.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
                      {
                        objEmbeddedJournal.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID,
                          p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);
                      }
                      else
                      {
                        // In the fallback case the embedded item uses the new journal's ID string
                        // rather than the incoming one.
                        objEmbeddedJournal.Journal_ID = new JournalID(m_readerId.ToString(), m_mailBoxId.m_strMailboxID,
                          p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, objJournal.Journal_ID.strJournalID);
                      }
                      setJournalPropertyByChilkatMail(ref objEmbeddedJournal, ckEmail, p_IsApplyAttachmentFilter, false, pattachmentNumber);
                      objAttachment.EmbeddedMessage = objEmbeddedJournal;
                      // ckEmail and objEmbeddedJournal are cleared at once, so the cleanup after
                      // the loop only acts when an exception left them set.
                      if (ckEmail != null)
                      {
                        ckEmail.Dispose();
                        ckEmail = null;
                      }
                      if (objEmbeddedJournal != null)
                      {
                        objEmbeddedJournal = null;
                      }
                    }
                    else if (objAttachment.Extension.ToLower().Equals(".msg") == true)
                    {
                      JournalItem msgAttachJournalObj = new JournalItem();
                      msgAttachJournalObj.Journal_ID = new JournalID(m_mailBoxId.m_strReaderID, objJournal.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, objJournal.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID);

                      objAttachment.EmbeddedMessage = objEmbeddedJournal;
                      if (objEmbeddedJournal != null)
                      {
                        objEmbeddedJournal = null;
                      }

                    }
                  }
                }
                catch (Exception ex)
                {
                  m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex);
                }
              }
              else
              {
                // Plain attachments take their bytes straight from BinaryData unless the "exclude
                // all" filter applies.
                if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null &&
                     m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter) objAttachment.AsArray = null;
                else
                  objAttachment.AsArray = attach.BinaryData;

                objAttachment.FileNameLong = attach.LongFileName;
                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer")
                  && p_JournalObj.Journal_ID.m_objFolderID == null)
                {
                  objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID,
                    m_strFolderId.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, AttachmentCount.ToString());
                }
                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") &&
                          !String.IsNullOrEmpty(p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID))
                {
                  objAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_JournalObj.Journal_ID.m_objFolderID.m_objMailboxId.m_strMailboxID,
                    p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, p_JournalObj.Journal_ID.strJournalID, AttachmentCount.ToString());
                }
                else
                {
                  objAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID,
                    p_JournalObj.Journal_ID.m_objFolderID.m_strFolderID, objJournal.Journal_ID.strJournalID, AttachmentCount.ToString());
                }

                if (!string.IsNullOrEmpty(attach.Extension))
                {
                  objAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString() + attach.Extension);
                }
                else
                {
                  // Without an extension the temp file is named by the GUID alone.
                  objAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, Guid.NewGuid().ToString());
                }

                try
                {
                  // Save is retried once after 100 ms, as for embedded messages; a second failure
                  // is only logged.
                  attach.Save(objAttachment.Attachment_Path);
                }
                catch (Exception ex)
                {
                  try
                  {
                    System.Threading.Thread.Sleep(100);
                    attach.Save(objAttachment.Attachment_Path);
                  }
                  catch (Exception)
                  {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.Message);
                  }
                }
                // Inline detection depends on the body type and runs only when no content ID was
                // found earlier; a match hides the attachment and stores the content ID.
                if (string.IsNullOrEmpty(objAttachment.ContentID))
                  if (IsInlineAttachment(attach, p_asposeJournalObj.BodyType))
                  {
                    objAttachment.Hidden = true;
                    objAttachment.ContentID = attach.GetPropertyString(0x3712001F);
                  }

                try
                {
                  // The file is saved again if it is missing, and its size is read only when it
                  // exists, so a failed save leaves FileSize unset rather than throwing.
                  if (!File.Exists(objAttachment.Attachment_Path))
                    attach.Save(objAttachment.Attachment_Path);
                  if (File.Exists(objAttachment.Attachment_Path))
                    objAttachment.FileSize = (int)new FileInfo(objAttachment.Attachment_Path).Length;
                }
                catch (Exception ex)
                {
                  m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp :: Reading file size failed ", ex.Message);
                }
              }
              // When AsArray is still null and no filter applies, the bytes are read back from the
              // temp file before it is deleted.
              try
              {
                // When the bytes were not set above, as for embedded messages, they are read back
                // from the temp file before it is deleted, unless the "exclude all" filter applies.
                if (objAttachment.AsArray == null && File.Exists(objAttachment.Attachment_Path) &&
                  !(m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null &&
                    m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll && p_IsApplyAttachmentFilter))
                {
                  objAttachment.AsArray = File.ReadAllBytes(objAttachment.Attachment_Path);
                }
              }
              catch (Exception ex)
              {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp :: Read all bytes failed ", ex.Message);
              }

              // The attachment is added before the count grows, so the position used in its
              // AttachmentID matches its list index.
              objJournal.Attachments.Add(objAttachment);
              AttachmentCount++;

              // Temp files are always removed after reading; a failed delete is retried once after
              // 100 ms and then logged.
              try
              {
                if (File.Exists(objAttachment.Attachment_Path))
                {
                  File.Delete(objAttachment.Attachment_Path);
                }
              }
              catch (Exception ex)
              {
                //Repeated delete procedure.
                try
                {
                  Thread.Sleep(100);
                  if (File.Exists(objAttachment.Attachment_Path))
                  {
                    File.Delete(objAttachment.Attachment_Path);
                  }
                }
                catch (Exception)
                {
                  m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.Message);
                }
              }
            }
            catch (Exception ex)
            {
              m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.Message);
              m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.StackTrace);
            }
            finally
            {
              // Clearing the reference each pass stops the outer finally from acting on an
              // attachment that is already in the list.
              if (objAttachment != null)
                objAttachment = null;
            }
          }
          if (AttachColect != null)
          {
            AttachColect = null;
          }

          // This disposes leftovers from an .eml parse that threw before its own cleanup ran.
          if (objEmbeddedJournal != null)
          {
            objEmbeddedJournal.Dispose();
            objEmbeddedJournal = null;
          }
          if (ckEmail != null)
          {
            ckEmail.Dispose();
            ckEmail = null;
          }
        }
        // This is set last, so it is skipped when an exception reaches the outer catch.
        objJournal.m_objIPMClassType = IPMClassType.IPM_POST;
      }
      catch (Exception ex)
      {
        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.Message);
        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setJournalPropertyByAsp", ex.StackTrace);
      }
      finally
      {
        if (objAttachment != null)
        {
          objAttachment.Dispose();
          objAttachment = null;
        }

        // The caller's MapiMessage is disposed here, even on error, so callers must not use it
        // after this call.
        if (p_asposeJournalObj != null)
        {
          p_asposeJournalObj.Dispose();
          p_asposeJournalObj = null;
        }
      }

      // The new item replaces the caller's even after caught errors, so it may be partly filled.
      p_JournalObj = objJournal;
    }
  }
}
