// Stand-in for the MailBee mail library's Outlook converter (no registry serves MailBee).
// Only the members that the suite calls: MsgReader reads the .msg and MimeKit writes the .eml;
// MsgKit writes the .msg from an .eml. The licence key is only a setting: nothing checks it.
using System.IO;
using MimeKit;
using MsgReader.Outlook;

namespace MailBee.Outlook
{
    /// <summary>Converts Outlook .msg files to .eml files and back.</summary>
    public class MsgConvert
    {
        /// <summary>Licence key the program hands to the converter; only kept.</summary>
        public static string LicenseKey { get; set; }

        /// <summary>Asks for Unicode strings in the .msg files written (they always are).</summary>
        public bool MsgAsUnicode { get; set; }

        /// <summary>Writes an .msg file as an .eml file.</summary>
        public void MsgToEml(string p_strMsgPath, string p_strEmlPath)
        {
            using (Storage.Message l_objMsg = new Storage.Message(p_strMsgPath, FileAccess.Read))
                ToMime(l_objMsg).WriteTo(p_strEmlPath);
        }

        /// <summary>Writes an .eml file as an .msg file, replacing one that exists.</summary>
        public void EmlToMsg(string p_strEmlPath, string p_strMsgPath)
        {
            using (FileStream l_objEml = File.OpenRead(p_strEmlPath))
            using (FileStream l_objMsg = new FileStream(p_strMsgPath, FileMode.Create))
                MsgKit.Converter.ConvertEmlToMsg(l_objEml, l_objMsg);
        }

        /// <summary>Builds the MIME message of an Outlook message, its attached messages included.</summary>
        private static MimeMessage ToMime(Storage.Message p_objMsg)
        {
            MimeMessage l_objMime = new MimeMessage();
            l_objMime.Subject = p_objMsg.Subject ?? string.Empty;
            if (p_objMsg.Sender != null && !string.IsNullOrEmpty(p_objMsg.Sender.Email))
                l_objMime.From.Add(new MailboxAddress(p_objMsg.Sender.DisplayName, p_objMsg.Sender.Email));
            foreach (Storage.Recipient l_objRecipient in p_objMsg.Recipients)
            {
                InternetAddressList l_objList = l_objMime.To;
                if (l_objRecipient.Type == RecipientType.Cc)
                    l_objList = l_objMime.Cc;
                else if (l_objRecipient.Type == RecipientType.Bcc)
                    l_objList = l_objMime.Bcc;
                l_objList.Add(new MailboxAddress(l_objRecipient.DisplayName, l_objRecipient.Email ?? string.Empty));
            }
            if (p_objMsg.SentOn.HasValue)
                l_objMime.Date = p_objMsg.SentOn.Value;

            BodyBuilder l_objBuilder = new BodyBuilder();
            l_objBuilder.TextBody = p_objMsg.BodyText;
            l_objBuilder.HtmlBody = p_objMsg.BodyHtml;
            foreach (object l_objItem in p_objMsg.Attachments)
            {
                Storage.Attachment l_objAttach = l_objItem as Storage.Attachment;
                Storage.Message l_objInner = l_objItem as Storage.Message;
                if (l_objAttach != null && !string.IsNullOrEmpty(l_objAttach.ContentId)
                    && (p_objMsg.BodyHtml ?? string.Empty).Contains("cid:" + l_objAttach.ContentId))
                    l_objBuilder.LinkedResources.Add(l_objAttach.FileName, l_objAttach.Data).ContentId = l_objAttach.ContentId;
                else if (l_objAttach != null)
                    l_objBuilder.Attachments.Add(l_objAttach.FileName, l_objAttach.Data);
                else if (l_objInner != null)
                {
                    MessagePart l_objPart = new MessagePart();
                    l_objPart.Message = ToMime(l_objInner);
                    l_objPart.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
                    l_objPart.ContentDisposition.FileName = string.IsNullOrEmpty(l_objInner.FileName) ? l_objInner.Subject + ".eml" : l_objInner.FileName;
                    l_objBuilder.Attachments.Add(l_objPart);
                }
            }
            l_objMime.Body = l_objBuilder.ToMessageBody();
            return l_objMime;
        }
    }
}
