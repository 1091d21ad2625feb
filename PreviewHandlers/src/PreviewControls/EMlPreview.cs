/*
 * Shows an e-mail in the inherited MailControl. Preview(string) parses a file on disk: .eml, .emlx
 * and .mht go through the header mapper, and any other extension goes through the MSG mapper.
 * Preview(PreviewParam) instead takes a Mail that is already parsed. When the mail has an HTML
 * body, ConvertEmailItemToEml writes it as a .eml file and SaveHtmlBodyAsMht copies those bytes to
 * a .mht file, whose path replaces the mail's EML path so the body can be shown from that file.
 * AssignPreviewProperties fills the headers, attachment list and body, and stores the mail in
 * PreviewObject. The two registered handlers later use PreviewObject and _EmlPath to return
 * attachment bytes or an embedded message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Drawing;
using SelriVel.UI.MailPreview;
using TORTEZA.SysMessagingItems;
using TORTEZA.MessagingHelper;
using TORTEZA.MailExaminerCommon;
using PreviewHandlers.Interfaces;
using Logger;



namespace PreviewHandlers.PreviewControls
{
    [System.Reflection.Obfuscation]
    public class EMlPreview : SelriVel.UI.MailPreview.MailControl, PreviewHandlers.Interfaces.IPreview
    {
        /// <summary>
        /// Exception Logger variable.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public const string CLASS_NAME = "EMLPreview";
        SelriVel.UI.MailPreview.MailControl _mailPreview = null;
        /// <summary>
        /// Path of the file being previewed. It is empty when the mail came through PreviewParam,
        /// and then the attachment handler reads from the cached Mail instead of a file.
        /// </summary>
        string _EmlPath = string.Empty;
        /// <summary>
        /// Folder for the generated .eml and .mht files, set only by Preview(PreviewParam) from
        /// MailControl.m_strPreViewFolderPath. When it is empty, the folder of _EmlPath is used.
        /// </summary>
        string _string_tempStoragePath = string.Empty;
        PreviewParam param = new PreviewParam();
        string path;
        /// <summary>
        /// Mail currently shown. Both event handlers cast it to Mail and search its Attachments by
        /// unique ID.
        /// </summary>
        object PreviewObject = null;
        /// <summary>
        /// Created on the first Preview(string) call and reused after that. Each call gives it a
        /// fresh m_objMail.
        /// </summary>
        MailManipulator mailHeaderMapping = null;
        ArrayList attachmentobjects = null;
        AttachmentID attachmentIds = null;
        #region Preview(string pPath) Code

        /// <summary>
        /// Parses the file at pPath into a new Mail and shows it. The extension test ignores case,
        /// so "a.EML" goes to MailHeaderPropertiesMapping, while "a.msg" or any unlisted extension
        /// goes to the MSG mapper. The directory of pPath is passed as both output folders. Errors
        /// are logged, not thrown.
        /// </summary>
        public void Preview(string pPath)
        {
            try
            {
                EMlPreview msgPreview = new EMlPreview();
                this.ShowAttachmentPreview = SelriVel.UI.MailPreview.MailControl.PreviewAttachment.MESSAGE_BODY_PREVIEW;
                // The handlers are added with += on every call to this method.
                registerPreviewEvents();
                _EmlPath = pPath;
                if (mailHeaderMapping == null)
                {
                    mailHeaderMapping = new MailManipulator();
                }
                AttachFilterOptions attachmentFilterOption = new AttachFilterOptions();
                attachmentFilterOption.ExcludeAll = false;
                attachmentFilterOption.ExcludeSpecific = false;
                string filepath = Path.GetDirectoryName(pPath);
                mailHeaderMapping.m_objMail = new TORTEZA.SysMessagingItems.Mail();
                // Four new GUID strings give the mail a unique ID before mapping fills it.
                mailHeaderMapping.m_objMail.m_objMail_ID = new MailID(Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), Guid.NewGuid().ToString());
                if (Path.GetExtension(pPath).ToLower().Equals(".emlx") || Path.GetExtension(pPath).ToLower().Equals(".eml") || Path.GetExtension(pPath).ToLower().Equals(".mht"))
                    mailHeaderMapping.MailHeaderPropertiesMapping(_EmlPath, filepath, filepath, attachmentFilterOption);
                else
                {
                    mailHeaderMapping.MailHeaderPropertyMapping_MSG(pPath, filepath, filepath, attachmentFilterOption, ref mailHeaderMapping.m_objMail);
                }
                // A failure while building the .eml or .mht is swallowed, so the headers and body
                // can still be shown from the parsed mail.
                try
                {
                    if(!String.IsNullOrEmpty(mailHeaderMapping.m_objMail.HTMLBody))
                    {
                        if (ConvertEmailItemToEml(mailHeaderMapping.m_objMail))
                        {
                            // The mail's path switches to the .mht copy only when conversion
                            // succeeds. AssignPreviewProperties then loads the body from that file
                            // because of its .mht extension.
                            mailHeaderMapping.m_objMail.m_strEMLFilePath = SaveHtmlBodyAsMht(mailHeaderMapping.m_objMail);
                        }
                    }
                }
                catch (Exception)
                {
                }
                                
                AssignPreviewProperties(mailHeaderMapping.m_objMail);
                PreviewObject = this.mailHeaderMapping.m_objMail;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "AssignDataProperties", ex);
            }
        }

        /// <summary>
        /// To Convert a Mail item to EML and assign back to the Mail as EML-File-Path
        /// </summary>
        /// <param name="p_objMail"></param>
        protected bool ConvertEmailItemToEml(TORTEZA.SysMessagingItems.Mail p_objMail)
        {
            MailManipulator mailManipulator = null;            
            string filepath = string.Empty;
            bool _bConverted = false;
            string strStorageDstPath = null;
            string strMessageID = null;
            try
            {
                if (p_objMail != null)
                {
                    if (!String.IsNullOrEmpty(p_objMail.m_strEMLFilePath))                    
                        strMessageID = Path.GetFileNameWithoutExtension(p_objMail.m_strEMLFilePath);                    
                    else
                        strMessageID = Guid.NewGuid().ToString();
                    mailManipulator = new MailManipulator();
                    if (!string.IsNullOrEmpty(_string_tempStoragePath))
                        strStorageDstPath = _string_tempStoragePath;
                    else
                    {
                        // File.Exists is false for an empty _EmlPath, as on the PreviewParam
                        // route, so the folder stays null unless the temp folder is set.
                        if (File.Exists(_EmlPath))
                            strStorageDstPath = Path.GetDirectoryName(_EmlPath);
                    }                                                      
                    filepath = Path.Combine(strStorageDstPath, strMessageID + ".eml");
                        try
                        {
                            _bConverted = mailManipulator.convertEmailItemToEml(ref p_objMail, filepath, strStorageDstPath);
                        }
                        catch
                        {
                        }
                    p_objMail.m_strEMLFilePath = filepath;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "ConvertEmailItemToEml", ex);
            }
            finally
            {
                // Only the local references are cleared; the caller's Mail keeps its new path.
                p_objMail = null;
                mailManipulator = null;
                filepath = null;
            }
            return _bConverted;
        }

        /// <summary>
        /// Copies the bytes of the mail's .eml file to a file with the same base name and a .mht
        /// extension in the storage folder, and returns that path. For example, "D:\in\x.eml"
        /// becomes "D:\in\x.mht". If the read or write fails, it tries File.Copy, which fails when
        /// the target already exists, and logs the first exception if that fails too. The path is
        /// returned either way, or null if it was never computed, for example when no storage
        /// folder was found.
        /// </summary>
        private string SaveHtmlBodyAsMht(TORTEZA.SysMessagingItems.Mail p_objMail)
        {
            string sMhtPath = null;
            string sStorageDirectory = null;
            byte[] bRead = null;
            try
            {
                if (!string.IsNullOrEmpty(_string_tempStoragePath))
                    sStorageDirectory = _string_tempStoragePath;
                else
                {
                    if (File.Exists(_EmlPath))
                        sStorageDirectory = Path.GetDirectoryName(_EmlPath);
                }
                sMhtPath = sStorageDirectory.TrimEnd('\\') + "\\Body.mht";
                sMhtPath = Path.Combine(sStorageDirectory.TrimEnd('\\'), Path.GetFileNameWithoutExtension(p_objMail.m_strEMLFilePath)) + ".mht";
                bRead = File.ReadAllBytes(p_objMail.m_strEMLFilePath);
                File.WriteAllBytes(sMhtPath, bRead);
            }
            catch (Exception ex)
            {
                try
                {
                    File.Copy(p_objMail.m_strEMLFilePath, sMhtPath);
                }
                catch(Exception)
                {
                    m_objLogFile.LogError(CLASS_NAME, "SaveHtmlBodyAsMht[Copy File] ::", ex);
                }
            }
            finally
            {
                p_objMail = null;
                bRead = null;
            }
            return sMhtPath;
        }

        #endregion
        #region EMlPreview_EventGetSelectedAttachmentData(object SelectedAttachmentTag) code
        /// <summary>
        /// Returns the bytes of the attachment whose unique ID matches the selected tag, which must
        /// be an AttachmentID. With no source file it searches the cached Mail and returns null
        /// when nothing matches. Otherwise MailManipulator.GetAttachment extracts it from _EmlPath,
        /// caching in the temp folder or the file's folder. Errors are logged and null is returned.
        /// </summary>
        private byte[] EMlPreview_EventGetSelectedAttachmentData(object SelectedAttachmentTag)
        {
            byte[] attachment = null;
            string sCachedAttPath = string.Empty;
            MailManipulator mailManipulator = null;
            try
            {
                if (string.IsNullOrEmpty(_EmlPath) && PreviewObject != null)
                {
                    var cachedAttachment = ((TORTEZA.SysMessagingItems.Mail)PreviewObject).Attachments.Cast<TORTEZA.SysMessagingItems.Attachment>()
                        .FirstOrDefault(a => a.Attachment_ID.GetUniqueID().Equals(((AttachmentID)SelectedAttachmentTag).GetUniqueID()));
                    return cachedAttachment != null ? cachedAttachment.AsArray : null;
                }
                if (!string.IsNullOrEmpty(_string_tempStoragePath))
                    sCachedAttPath = _string_tempStoragePath;
                else
                    sCachedAttPath = Path.GetDirectoryName(_EmlPath);


                if (mailManipulator == null)
                {
                    mailManipulator = new MailManipulator();
                }
                attachment = mailManipulator.GetAttachment(_EmlPath, (AttachmentID)SelectedAttachmentTag, null, sCachedAttPath).AsArray;

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " ===> EMlPreview_EventGetSelectedAttachmentData", ex);
            }

            return attachment;
        }
        #endregion

        string m_strMsgExtension = ".msg";
        string m_strMsgExtensionUpper = ".MSG";
        #region Designer Code
        private void InitializeComponent()
        {
            this.pnlComboBoxAttachmentsList.SuspendLayout();
            this.SuspendLayout();
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            
            this.Name = "EMlPreview";
            pnlComboBoxAttachmentsList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region(Register Preview Events Code)
        /// <summary>
        /// Connects the base control's two requests: preview data goes to the embedded-message and
        /// content handler, and selected-attachment data goes to the byte extractor.
        /// </summary>
        private void registerPreviewEvents()
        {
            try
            {
                this.EventGetPreviewData += new GetPreviewAttacmentData(EMlPreview_EventGetPreviewData);
                this.EventGetSelectedAttachmentData += new GetAttachmentData(EMlPreview_EventGetSelectedAttachmentData);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " ===> registerPreviewEvents ", ex);
            }
        }
        #endregion

        #region Assign EML to Preview Control Code
        /// <summary>
        /// Fills the header fields, attachment list and body. The e-mail path shown is FolderPath
        /// when it is set, or when both FolderPath and the EML path are empty, which gives an empty
        /// value. Otherwise it is the directory of m_strEMLFilePath. The body is chosen in this
        /// order: HTML, then plain text, then RTF converted to HTML. HTML is loaded from a file
        /// only when m_strEMLFilePath ends in .mht, in any case.
        /// </summary>
        private void AssignPreviewProperties(TORTEZA.SysMessagingItems.Mail pMail)
        {
            MailManipulator mailHeaderMapping = null;
            try
            {
                this.AddValue(AttributeName.Subject, pMail.Subject, null);
                this.AddValue(AttributeName.From, pMail.SenderEmailAddress, null);
                this.AddValue(AttributeName.To, pMail.To, null);
                this.AddValue(AttributeName.CC, pMail.CC, null);
                this.AddValue(AttributeName.BCC, pMail.BCC, null);
                if (!String.IsNullOrEmpty(pMail.FolderPath) || (String.IsNullOrEmpty(pMail.FolderPath) && String.IsNullOrEmpty(pMail.m_strEMLFilePath)))
                    this.AddValue(AttributeName.EMailPath, pMail.FolderPath, null);
                else
                    this.AddValue(AttributeName.EMailPath, System.IO.Path.GetDirectoryName(pMail.m_strEMLFilePath), null);
                this.AddValue(AttributeName.Date, pMail.SentOn.ToString(), null);

                if (pMail.Attachments != null && pMail.Attachments.Count > 0)
                {
                    for (int itr = 0; itr < pMail.Attachments.Count; itr++)
                    {
                        // Each attachment is listed by file name with its Attachment_ID as the
                        // tag. Both event handlers later match this tag by unique ID.
                        this.AddAttachment(((Attachment)pMail.Attachments[itr]).FileName, ((Attachment)pMail.Attachments[itr]).Attachment_ID, false, System.Drawing.Color.BlueViolet);
                    }
                }
                if (!String.IsNullOrEmpty(pMail.HTMLBody))
                {
                    if (pMail.m_strEMLFilePath != null && Path.GetExtension(pMail.m_strEMLFilePath).ToLower().Equals(".mht"))
                        this.AddBody(pMail.m_strEMLFilePath);
                    else
                        this.AddBody(pMail.HTMLBody, SelriVel.UI.MailPreview.MailControl.BodyType.HTMLBody, null);
                }
                else if (!String.IsNullOrEmpty(pMail.Body))
                    this.AddBody(pMail.Body, SelriVel.UI.MailPreview.MailControl.BodyType.TextBody, null);
                else if (!String.IsNullOrEmpty(pMail.RTFBody))
                {
                    try
                    {
                        // The converted HTML goes on this new manipulator's own m_objMail, which
                        // is written to .eml and copied to .mht. Only the resulting .mht path is
                        // stored back on pMail, and if no .mht path results, no body is added.
                        mailHeaderMapping = new MailManipulator();
                        string strHtmlBody = mailHeaderMapping.convertRTF_To_HTML(pMail.RTFBody);
                        mailHeaderMapping.m_objMail.HTMLBody = strHtmlBody;
                        ConvertEmailItemToEml(mailHeaderMapping.m_objMail);
                        if (strHtmlBody != null)
                            pMail.m_strEMLFilePath = SaveHtmlBodyAsMht(mailHeaderMapping.m_objMail);
                        if (pMail.m_strEMLFilePath != null && Path.GetExtension(pMail.m_strEMLFilePath).ToLower().Equals(".mht"))
                            this.AddBody(pMail.m_strEMLFilePath);
                    }
                    catch (System.Exception ex)
                    {
                        m_objLogFile.LogError(CLASS_NAME, " AssignPreviewProperties ", ex);
                    }
                }

               // Stored last, so the attachment handlers search this mail.
               this.PreviewObject = ((TORTEZA.SysMessagingItems.Mail)pMail);
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " AssignPreviewProperties ", ex);
            }
        }
        #endregion

        #region public void Preview(PreviewParam pParam)
        /// <summary>
        /// Shows an already parsed Mail from pParam.m_Preview_object. Generated files go to
        /// MailControl's preview folder, and _EmlPath is cleared so attachments are read from the
        /// mail in memory. A null object makes the HTML step throw inside its own try, which is
        /// swallowed. Only then does the method fall back to parsing m_Preview_path through
        /// Preview(string), with the temp folder still set.
        /// </summary>
        public void Preview(PreviewParam pParam)
        {
            try
            {
                registerPreviewEvents();
                _string_tempStoragePath = SelriVel.UI.MailPreview.MailControl.m_strPreViewFolderPath;
                _EmlPath = string.Empty;
                try
                {
                    if (!String.IsNullOrEmpty(((TORTEZA.SysMessagingItems.Mail)pParam.m_Preview_object).HTMLBody))
                    {
                        if (ConvertEmailItemToEml((TORTEZA.SysMessagingItems.Mail)pParam.m_Preview_object))
                        {
                            ((TORTEZA.SysMessagingItems.Mail)pParam.m_Preview_object).m_strEMLFilePath = SaveHtmlBodyAsMht((TORTEZA.SysMessagingItems.Mail)pParam.m_Preview_object);
                        }
                    }
                }
                catch(Exception)
                {
                    
                }
                if (pParam.m_Preview_object != null)
                {
                    AssignPreviewProperties((TORTEZA.SysMessagingItems.Mail)pParam.m_Preview_object);
                }
                else if (!String.IsNullOrEmpty(pParam.m_Preview_path))
                {                   
                    Preview(pParam.m_Preview_path);                                               
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " Preview ", ex);
            }
        }

        #endregion

        /// <summary>
        /// Answers a preview request for the selected attachment by taking the first attachment in
        /// PreviewObject whose unique ID matches the tag. An embedded message is returned as
        /// _PreviewObject, and any other attachment as raw bytes in _Content. With no match, or
        /// after a logged error, the return object is still returned, just with nothing filled in.
        /// </summary>
        private Event_Attachment_ReturnParams EMlPreview_EventGetPreviewData(Event_Attachment_InputParams pInputParams)
        {
            Event_Attachment_ReturnParams objReturnParam = null;
            try
            {
                objReturnParam = new Event_Attachment_ReturnParams();
                var selectedAttachments = (((TORTEZA.SysMessagingItems.Mail)PreviewObject).Attachments.Cast<TORTEZA.SysMessagingItems.Attachment>()
                                          .Where(AttachmentObject => AttachmentObject.Attachment_ID.GetUniqueID().Equals((
                                           (AttachmentID)pInputParams._SelectedAttachmentTag).GetUniqueID())
                                          ).ToList());
                if (selectedAttachments != null && selectedAttachments.Count > 0 && selectedAttachments[0] != null)
                {
                    if (selectedAttachments[0].IsEmbeded && selectedAttachments[0].EmbeddedMessage != null)
                        objReturnParam._PreviewObject = selectedAttachments[0].EmbeddedMessage;
                    else
                        objReturnParam._Content = selectedAttachments[0].AsArray;

                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " EMlPreview_EventGetPreviewData ", ex);
            }
            return objReturnParam;

        }

    }
}
