using System;
using System.Collections;
using System.IO;
using TORTEZA.SysMessagingItems;
using TORTEZA.MailExaminerCommon;
using Chilkat;
using Aspose.Email.Mapi;
using Itenso.Rtf;
using Itenso.Rtf.Support;
using Itenso.Rtf.Converter.Html;
using Itenso.Rtf.Converter.Image;
using Attachment = TORTEZA.SysMessagingItems.Attachment;

namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// Mapping of EML (Chilkat) and MSG (Aspose) messages to the system wrapper mail, and the RTF
    /// conversion steps used by convertRTF_To_HTML.
    /// </summary>
    public partial class MailManipulator
    {
        /// <summary>
        /// Attachment filter of the current mapping; with ExcludeAll set, attachment bytes are not kept.
        /// </summary>
        private AttachFilterOptions m_objAttachFilter = null;

        /// <summary>
        /// Maps an EML file to m_objMail, applying the attachment filter.
        /// </summary>
        public bool MailHeaderPropertiesMapping(string p_strEMLFilePath, string p_strFolderPath, string p_strTempPath, AttachFilterOptions p_objAttachFilter)
        {
            m_objAttachFilter = p_objAttachFilter;
            return MailHeaderPropertiesMappingUsingChilkat(p_strEMLFilePath, p_strFolderPath, p_strTempPath);
        }

        /// <summary>
        /// Maps an MSG file to p_objMail (and m_objMail). Returns false when the file is missing or
        /// cannot be read.
        /// </summary>
        public bool MailHeaderPropertyMapping_MSG(string p_strMSGFilePath, string p_strFolderPath, string p_strTempPath, AttachFilterOptions p_objAttachFilter, ref Mail p_objMail)
        {
            MapiMessage objMessage = null;
            if (string.IsNullOrEmpty(p_strMSGFilePath) || !File.Exists(p_strMSGFilePath))
            {
                m_objLogFile.Info("File does not Exists.");
                return false;
            }
            try
            {
                m_objAttachFilter = p_objAttachFilter;
                if (p_objMail == null)
                    p_objMail = new Mail();
                m_objMail = p_objMail;
                objMessage = MapiMessage.Load(p_strMSGFilePath);

                m_objMail.Subject = objMessage.Subject;
                m_objMail.ConversationTopic = objMessage.Subject;
                m_objMail.SenderEmailAddress = objMessage.SenderEmailAddress;
                m_objMail.SenderName = objMessage.SenderName;
                m_objMail.To = objMessage.DisplayTo;
                m_objMail.CC = objMessage.DisplayCc;
                m_objMail.BCC = objMessage.DisplayBcc;
                m_objMail.Body = objMessage.Body;
                m_objMail.HTMLBody = objMessage.BodyHtml;
                m_objMail.RTFBody = objMessage.BodyRtf;
                // An RTF-only message gets its HTML body from the RTF.
                if (string.IsNullOrEmpty(m_objMail.HTMLBody) && !string.IsNullOrEmpty(m_objMail.RTFBody))
                    m_objMail.HTMLBody = convertRTF_To_HTML(m_objMail.RTFBody);
                m_objMail.ReceivedDateTime = objMessage.DeliveryTime;
                // Sent when submitted; a message never submitted is dated by its delivery, as the MSG reader does.
                m_objMail.SentOn = objMessage.ClientSubmitTime != DateTime.MinValue ? objMessage.ClientSubmitTime : objMessage.DeliveryTime;
                m_objMail.CreationTime = objMessage.DeliveryTime;

                m_objMail.Attachments = new ArrayList();
                int l_iIndex = 0;
                foreach (MapiAttachment objMapiAttachment in objMessage.Attachments)
                {
                    string l_strName = string.IsNullOrEmpty(objMapiAttachment.LongFileName) ? objMapiAttachment.FileName : objMapiAttachment.LongFileName;
                    AddAttachment(l_strName, objMapiAttachment.BinaryData, null, p_strFolderPath, l_iIndex++);
                }
                m_objMail.AttachmentCount = m_objMail.Attachments.Count;
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MailHeaderPropertyMapping_MSG:: " + ex.Message + "\n" + ex.StackTrace);
                return false;
            }
            finally
            {
                if (objMessage != null)
                    objMessage.Dispose();
            }
        }

        /// <summary>
        /// Fills m_objMail from a loaded Chilkat message: headers, addresses, bodies, attachments
        /// (written to p_strFolderPath when it exists) and attached messages (saved as .eml under
        /// p_strTempPath). Returns the message for the caller to dispose.
        /// </summary>
        private Email CreateMailUsingChilkat(string p_strFolderPath, string p_strTempPath, Email p_objMessage)
        {
            if (m_objMail == null)
                m_objMail = new Mail();
            m_objMail.TransportMessageHeader = p_objMessage.Header;
            m_objMail.Subject = p_objMessage.Subject == null ? "" : p_objMessage.Subject;
            m_objMail.ConversationTopic = m_objMail.Subject;
            m_objMail.SenderEmailAddress = p_objMessage.FromAddress;
            m_objMail.SenderName = p_objMessage.FromName;
            m_objMail.InternetMessageID = p_objMessage.GetHeaderField("Message-ID");
            m_objMail.ReplyTo = p_objMessage.ReplyTo;
            m_objMail.CreationTime = p_objMessage.LocalDate;
            m_objMail.SentOn = p_objMessage.LocalDate;
            m_objMail.ReceivedDateTime = p_objMessage.LocalDate;

            string l_strRecipients = string.Empty;
            for (int i = 0; i < p_objMessage.NumTo; i++)
                l_strRecipients += p_objMessage.GetTo(i) + "; ";
            m_objMail.To = l_strRecipients.TrimEnd(' ', ';');
            l_strRecipients = string.Empty;
            for (int i = 0; i < p_objMessage.NumCC; i++)
                l_strRecipients += p_objMessage.GetCC(i) + "; ";
            m_objMail.CC = l_strRecipients.TrimEnd(' ', ';');
            l_strRecipients = string.Empty;
            for (int i = 0; i < p_objMessage.NumBcc; i++)
                l_strRecipients += p_objMessage.GetBcc(i) + "; ";
            m_objMail.BCC = l_strRecipients.TrimEnd(' ', ';');

            if (p_objMessage.HasHtmlBody())
                m_objMail.HTMLBody = p_objMessage.GetHtmlBody();
            if (p_objMessage.HasPlainTextBody())
                m_objMail.Body = p_objMessage.GetPlainTextBody();
            else if (!string.IsNullOrEmpty(m_objMail.HTMLBody))
                m_objMail.Body = RemoveAlternativeLines(StripHTML(m_objMail.HTMLBody));

            m_objMail.Attachments = new ArrayList();
            for (int i = 0; i < p_objMessage.NumAttachments; i++)
            {
                AddAttachment(p_objMessage.GetAttachmentFilename(i), p_objMessage.GetAttachmentData(i), p_objMessage.GetAttachmentContentID(i), p_strFolderPath, m_objMail.Attachments.Count);
            }
            for (int i = 0; i < p_objMessage.NumAttachedMessages; i++)
            {
                Email l_objEmbeded = p_objMessage.GetAttachedMessage(i);
                Attachment l_objAttachment = new Attachment();
                l_objAttachment.IsEmbeded = true;
                l_objAttachment.FileSize = l_objEmbeded.Size;
                l_objAttachment.Attachment_ID = new AttachmentID();
                l_objAttachment.Attachment_ID.m_strAttachmentID = MakeAttachmentID("EMB", i.ToString());
                if (GetDataForEmbeded(l_objAttachment, l_objEmbeded, p_strTempPath))
                {
                    l_objAttachment.DisplayName = l_objAttachment.FileName;
                    l_objAttachment.Extension = Path.GetExtension(l_objAttachment.FileName);
                    m_objMail.Attachments.Add(l_objAttachment);
                    if (eGetAttachment != null)
                        eGetAttachment(l_objAttachment);
                }
                l_objEmbeded.Dispose();
            }
            m_objMail.AttachmentCount = m_objMail.Attachments.Count;
            return p_objMessage;
        }

        /// <summary>
        /// Adds one attachment to m_objMail. Its bytes are dropped when the filter excludes all
        /// attachments; otherwise they are also written to p_strFolderPath when that folder exists.
        /// </summary>
        private void AddAttachment(string p_strFileName, byte[] p_arrData, string p_strContentID, string p_strFolderPath, int p_iIndex)
        {
            Attachment l_objAttachment = new Attachment();
            l_objAttachment.FileName = RemoveInvalidCharsFromFileName(string.IsNullOrEmpty(p_strFileName) ? "Attachment" : p_strFileName);
            l_objAttachment.DisplayName = l_objAttachment.FileName;
            l_objAttachment.Extension = Path.GetExtension(l_objAttachment.FileName);
            l_objAttachment.ContentID = p_strContentID;
            l_objAttachment.FileSize = p_arrData == null ? 0 : p_arrData.Length;
            l_objAttachment.Attachment_ID = new AttachmentID();
            l_objAttachment.Attachment_ID.m_strAttachmentID = MakeAttachmentID("ATT", p_iIndex.ToString());
            if (m_objAttachFilter == null || !m_objAttachFilter.ExcludeAll)
            {
                l_objAttachment.AsArray = p_arrData;
                if (p_arrData != null && !string.IsNullOrEmpty(p_strFolderPath) && Directory.Exists(p_strFolderPath))
                {
                    l_objAttachment.Attachment_Path = Path.Combine(p_strFolderPath, l_objAttachment.FileName);
                    File.WriteAllBytes(l_objAttachment.Attachment_Path, p_arrData);
                    m_tempPathAttachment.Add(l_objAttachment.Attachment_Path);
                }
            }
            m_objMail.Attachments.Add(l_objAttachment);
            if (eGetAttachment != null)
                eGetAttachment(l_objAttachment);
        }

        /// <summary>
        /// Writes a system mail as an .eml file at p_strEMLFilePath: headers, bodies (an RTF-only
        /// mail gets its HTML body from the RTF) and attachments; an embedded mail is written as an
        /// attached message. p_strTempPath is the folder for intermediate files; when it is not an
        /// existing folder, the folder of the .eml is used. Returns false when the mail cannot be
        /// written.
        /// </summary>
        public bool convertEmailItemToEml(ref Mail p_objMail, string p_strEMLFilePath, string p_strTempPath)
        {
            Email l_objMessage = null;
            if (p_objMail == null || string.IsNullOrEmpty(p_strEMLFilePath))
                return false;
            try
            {
                l_objMessage = CreateEmailFromMail(p_objMail, GetTempFolder(p_strEMLFilePath, p_strTempPath));
                if (!l_objMessage.SaveEml(p_strEMLFilePath))
                    throw new Exception(l_objMessage.LastErrorText);
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("convertEmailItemToEml:: " + ex.Message + "\n" + ex.StackTrace);
                return false;
            }
            finally
            {
                if (l_objMessage != null)
                    l_objMessage.Dispose();
            }
        }

        /// <summary>
        /// Writes a system mail as an .msg file at p_strMSGFilePath: the mail is written as an .eml
        /// under the temp folder first (see convertEmailItemToEml), which is then taken over as a
        /// MAPI message and saved.
        /// </summary>
        public bool convertEmailItemToMsg(ref Mail p_objMail, string p_strMSGFilePath, string p_strTempPath)
        {
            if (p_objMail == null || string.IsNullOrEmpty(p_strMSGFilePath))
                return false;
            string l_strEMLFilePath = Path.Combine(GetTempFolder(p_strMSGFilePath, p_strTempPath), Guid.NewGuid().ToString() + ".eml");
            try
            {
                if (!convertEmailItemToEml(ref p_objMail, l_strEMLFilePath, p_strTempPath))
                    return false;
                using (Aspose.Email.MailMessage l_objMailMessage = Aspose.Email.MailMessage.Load(l_strEMLFilePath))
                using (MapiMessage l_objMapiMessage = MapiMessage.FromMailMessage(l_objMailMessage))
                {
                    l_objMapiMessage.Save(p_strMSGFilePath);
                }
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("convertEmailItemToMsg:: " + ex.Message + "\n" + ex.StackTrace);
                return false;
            }
            finally
            {
                if (File.Exists(l_strEMLFilePath))
                    File.Delete(l_strEMLFilePath);
            }
        }

        /// <summary>
        /// Reads the attachment with the given ID from an .eml file (attached messages are saved
        /// under p_strTempPath to get their bytes). Null when the file has no such attachment.
        /// </summary>
        public Attachment GetAttachment(string p_strEMLFilePath, AttachmentID p_objAttachmentID, AttachFilterOptions p_objAttachFilter, string p_strTempPath)
        {
            m_objMail = new Mail();
            if (p_objAttachmentID != null && MailHeaderPropertiesMapping(p_strEMLFilePath, null, p_strTempPath, p_objAttachFilter) && m_objMail.Attachments != null)
            {
                foreach (Attachment l_objAttachment in m_objMail.Attachments)
                {
                    if (l_objAttachment.Attachment_ID != null && l_objAttachment.Attachment_ID.m_strAttachmentID == p_objAttachmentID.m_strAttachmentID)
                        return l_objAttachment;
                }
            }
            return null;
        }

        /// <summary>
        /// p_strTempPath when it is an existing folder, else the folder of p_strFilePath.
        /// </summary>
        private string GetTempFolder(string p_strFilePath, string p_strTempPath)
        {
            if (!string.IsNullOrEmpty(p_strTempPath) && Directory.Exists(p_strTempPath))
                return p_strTempPath;
            string l_strFolder = Path.GetDirectoryName(Path.GetFullPath(p_strFilePath));
            if (!Directory.Exists(l_strFolder))
                Directory.CreateDirectory(l_strFolder);
            return l_strFolder;
        }

        /// <summary>
        /// Builds a Chilkat message from a system mail. Embedded mails are written as .eml files in
        /// p_strTempFolder and attached from there.
        /// </summary>
        private Email CreateEmailFromMail(Mail p_objMail, string p_strTempFolder)
        {
            Email l_objMessage = new Email();
            l_objMessage.Subject = p_objMail.Subject ?? string.Empty;
            if (!string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
            {
                if (!string.IsNullOrEmpty(p_objMail.SenderName) && p_objMail.SenderName != p_objMail.SenderEmailAddress)
                    l_objMessage.FromAddress = "\"" + p_objMail.SenderName.Replace("\"", "") + "\" <" + p_objMail.SenderEmailAddress + ">";
                else
                    l_objMessage.FromAddress = p_objMail.SenderEmailAddress;
            }
            else if (!string.IsNullOrEmpty(p_objMail.SenderName))
                l_objMessage.FromAddress = p_objMail.SenderName;
            if (!string.IsNullOrEmpty(p_objMail.To))
                l_objMessage.AddMultipleTo(p_objMail.To);
            if (!string.IsNullOrEmpty(p_objMail.CC))
                l_objMessage.AddMultipleCC(p_objMail.CC);
            if (!string.IsNullOrEmpty(p_objMail.BCC))
                l_objMessage.AddMultipleBcc(p_objMail.BCC);
            if (!string.IsNullOrEmpty(p_objMail.InternetMessageID))
                l_objMessage.AddHeaderField("Message-ID", p_objMail.InternetMessageID);
            if (p_objMail.SentOn != DateTime.MinValue)
                l_objMessage.LocalDate = p_objMail.SentOn;
            else if (p_objMail.ReceivedDateTime != DateTime.MinValue)
                l_objMessage.LocalDate = p_objMail.ReceivedDateTime;

            l_objMessage.Body = p_objMail.Body ?? string.Empty;
            string l_strHtml = p_objMail.HTMLBody;
            if (string.IsNullOrEmpty(l_strHtml) && !string.IsNullOrEmpty(p_objMail.RTFBody))
                l_strHtml = convertRTF_To_HTML(p_objMail.RTFBody);
            if (!string.IsNullOrEmpty(l_strHtml))
                l_objMessage.SetHtmlBody(l_strHtml);

            if (p_objMail.Attachments != null)
            {
                foreach (Attachment l_objAttachment in p_objMail.Attachments)
                {
                    string l_strName = RemoveInvalidCharsFromFileName(string.IsNullOrEmpty(l_objAttachment.FileName) ? "Attachment" : l_objAttachment.FileName);
                    if (l_objAttachment.IsEmbeded && l_objAttachment.EmbeddedMessage is Mail)
                    {
                        Mail l_objEmbedded = (Mail)l_objAttachment.EmbeddedMessage;
                        string l_strEmbeddedPath = Path.Combine(p_strTempFolder, Guid.NewGuid().ToString() + ".eml");
                        if (convertEmailItemToEml(ref l_objEmbedded, l_strEmbeddedPath, p_strTempFolder))
                        {
                            l_objMessage.AddDataAttachment(Path.GetFileNameWithoutExtension(l_strName) + ".eml", File.ReadAllBytes(l_strEmbeddedPath));
                            File.Delete(l_strEmbeddedPath);
                        }
                    }
                    else if (l_objAttachment.AsArray != null)
                        l_objMessage.AddDataAttachment(l_strName, l_objAttachment.AsArray);
                    else if (!string.IsNullOrEmpty(l_objAttachment.Attachment_Path) && File.Exists(l_objAttachment.Attachment_Path))
                        l_objMessage.AddDataAttachment(l_strName, File.ReadAllBytes(l_objAttachment.Attachment_Path));
                }
            }
            return l_objMessage;
        }

        /// <summary>
        /// SHA-256 counterpart of GetSHA1Value.
        /// </summary>
        public string GetSHA256Value(Mail p_objMail)
        {
            const string METHODNAME = "GetSHA256Value()";
            string l_strHashCode = string.Empty;
            HashCodeCalculator hashCode = null;
            try
            {
                hashCode = new HashCodeCalculator();
                if (this.MD5PropertyList != null && this.MD5PropertyList.Count > 0)
                    l_strHashCode = hashCode.getMailSHA256HashCode(p_objMail, this.MD5PropertyList);
                else
                    l_strHashCode = hashCode.getMailSHA256HashCode(p_objMail);
            }
            catch (Exception objExcep)
            {
                m_objLogFile.Error(CLASS_NAME + METHODNAME, objExcep);
            }
            return l_strHashCode;
        }

        /// <summary>
        /// Parses RTF text into its group structure.
        /// </summary>
        private IRtfGroup ParseRtf(string p_strRtf)
        {
            return RtfParserTool.Parse(p_strRtf);
        }

        /// <summary>
        /// Interprets the parsed RTF into a document; null when there is nothing to interpret.
        /// </summary>
        private IRtfDocument InterpretRtf(IRtfGroup p_objRtfGroup, RtfVisualImageAdapter p_objImageAdapter)
        {
            if (p_objRtfGroup == null)
                return null;
            return RtfInterpreterTool.BuildDoc(p_objRtfGroup);
        }

        /// <summary>
        /// Converts an interpreted RTF document to a whole HTML document. Pictures are not written
        /// out, so the image adapter is not used here.
        /// </summary>
        private string ConvertHtml(IRtfDocument p_objDocument, RtfVisualImageAdapter p_objImageAdapter)
        {
            RtfHtmlConverter l_objConverter = new RtfHtmlConverter(p_objDocument, new RtfHtmlConvertSettings());
            return l_objConverter.Convert();
        }
    }
}
