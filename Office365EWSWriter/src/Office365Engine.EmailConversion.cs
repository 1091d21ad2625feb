/*
 * Builds an unsaved EWS EmailMessage, bound to the given ExchangeService, from a generic Mail
 * item, and takes one of two paths. When the Mail item's EML file exists, its raw bytes become the
 * MIME content, and non-empty Mail fields then overwrite recipients, subject, sender, body and
 * categories. Otherwise every part, attachments included, is built from the Mail fields alone.
 * Both paths then set importance, sensitivity, read state, two date extended properties, an
 * integer extended property and the flag. Each copied text first passes through the instance
 * fields m_regEx and m_replacementString, and errors are logged through m_objLogFile rather than
 * thrown.
 */
using System;
using System.IO;
using Logger;
using System.Text;
using Microsoft.Exchange.WebServices.Data;

using System.Linq;
using System.Web;
using TORTEZA.MessagingHelper;

using Microsoft.Identity.Client;


namespace Office365EWSWriter
{
    #region Office365Engine
    public partial class Office365Engine
    {
        /// <summary>
        /// Returns an EmailMessage after a null p_tempMail and after any exception raised inside
        /// the try. For a null p_tempMail that message is empty. An exception is logged and
        /// swallowed, so the caller may get a message that is only partly filled. Addresses, names,
        /// the subject, bodies and categories each go through m_regEx.Replace with
        /// m_replacementString before being stored.
        /// </summary>
        internal EmailMessage ConvertGenericEmailToEWSEmail(TORTEZA.SysMessagingItems.Mail p_tempMail, ExchangeService p_objExchangeService)
        {
            // Built before the try, so an exception here is the only one that reaches the caller
            // instead of being logged.
            EmailMessage objEWSEmailMessage = new EmailMessage(p_objExchangeService);
            // Recipient separators. Empty pieces are dropped, so "a;b,,c" yields three entries.
            // Entries are not trimmed, so "a; b" passes " b" to the regex as it stands.
            char[] ch = { ';', ',' };
            // Holds the decoded HTML text in whichever body branch runs.
            string strBody = "";
            try
            {
                if (p_tempMail != null)
                {

                    // With the EML file present, the MIME bytes carry the message and the Mail
                    // fields only overwrite parts of it. Without it, the message is built from
                    // fields, and only that path copies attachments.
                    if (System.IO.File.Exists(p_tempMail.m_strEMLFilePath))
                    {
                        // Errors inside this branch are caught and logged just below, so
                        // importance, sensitivity, read state, dates and the flag are still
                        // applied afterwards.
                        try
                        {
                            #region EML goes in
                            byte[] msgContent = null;
                            // FileShare.ReadWrite allows the file to be opened while another
                            // handle still has it open for writing.
                            using (System.IO.FileStream fs = new System.IO.FileStream(p_tempMail.m_strEMLFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                            {
                                msgContent = new byte[fs.Length];
                                fs.Read(msgContent, 0, msgContent.Length);
                            }
                            // The file's bytes become the MIME content, labelled with the UTF8
                            // character set. The assignments that follow change properties on top
                            // of it.
                            objEWSEmailMessage.MimeContent = new MimeContent("UTF8", msgContent);
                            #endregion EML goes in
                            
                            #region  Emails

                            // A recipient collection is cleared and refilled only when its Mail
                            // field is non-empty. An empty field leaves that collection untouched.
                            if (!string.IsNullOrEmpty(p_tempMail.To))
                            {
                                objEWSEmailMessage.ToRecipients.Clear();
                                // When the string has neither ';' nor ',', it is added whole as a
                                // single address.
                                if (p_tempMail.To.Contains(";") || p_tempMail.To.Contains(","))
                                {
                                    string[] seperator = p_tempMail.To.Split(ch, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (var sep in seperator)
                                    {
                                        // The regex runs on each split entry separately, not on
                                        // the joined list.
                                        objEWSEmailMessage.ToRecipients.Add(m_regEx.Replace(sep, m_replacementString));
                                    }
                                }
                                else
                                    objEWSEmailMessage.ToRecipients.Add(m_regEx.Replace(p_tempMail.To, m_replacementString));
                            }
                            // CC follows the same clear, split and replace steps as To.
                            if (!string.IsNullOrEmpty(p_tempMail.CC))
                            {
                                objEWSEmailMessage.CcRecipients.Clear();
                                if (p_tempMail.CC.Contains(";") || p_tempMail.CC.Contains(","))
                                {
                                    string[] ccList = p_tempMail.CC.Split(ch, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (var cc in ccList)
                                    {
                                        objEWSEmailMessage.CcRecipients.Add(m_regEx.Replace(cc, m_replacementString));
                                    }
                                }
                                else
                                    objEWSEmailMessage.CcRecipients.Add(m_regEx.Replace(p_tempMail.CC, m_replacementString));
                            }
                            // BCC follows the same clear, split and replace steps as To.
                            if (!string.IsNullOrEmpty(p_tempMail.BCC))
                            {
                                objEWSEmailMessage.BccRecipients.Clear();
                                if (p_tempMail.BCC.Contains(";") || p_tempMail.BCC.Contains(","))
                                {
                                    string[] BccList = p_tempMail.BCC.Split(ch, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (var Bcc in BccList)
                                    {
                                        objEWSEmailMessage.BccRecipients.Add(m_regEx.Replace(Bcc, m_replacementString));
                                    }
                                } 
                                else
                                    objEWSEmailMessage.BccRecipients.Add(m_regEx.Replace(p_tempMail.BCC, m_replacementString));
                            }

                            #endregion  Emails

                            #region Subject
                            // The subject is replaced only when the Mail item has a non-empty one.
                            if (!string.IsNullOrEmpty(p_tempMail.Subject))
                            {
                                objEWSEmailMessage.Subject = null;
                                objEWSEmailMessage.Subject = m_regEx.Replace(p_tempMail.Subject, m_replacementString); 
                            }
                            #endregion Subject

                            #region From
                            // From receives only an address, taken from
                            // SentOnBehalfOfEmailAddress. Sender gets its address and name
                            // separately below.
                            if (!string.IsNullOrEmpty(p_tempMail.SentOnBehalfOfEmailAddress))
                            {
                                objEWSEmailMessage.From = new EmailAddress();
                                objEWSEmailMessage.From.Address = m_regEx.Replace(p_tempMail.SentOnBehalfOfEmailAddress, m_replacementString);
                            }
                            #endregion From

                            #region Sender
                            // Sender is created when either the address or the name is present,
                            // and each part is filled only if that part is non-empty.
                            if ((!string.IsNullOrEmpty(p_tempMail.SenderEmailAddress)) || (!string.IsNullOrEmpty(p_tempMail.SenderName)))
                            {
                                objEWSEmailMessage.Sender = new EmailAddress();
                                if (!string.IsNullOrEmpty(p_tempMail.SenderEmailAddress))
                                    objEWSEmailMessage.Sender.Address = m_regEx.Replace(p_tempMail.SenderEmailAddress, m_replacementString);
                                if (!string.IsNullOrEmpty(p_tempMail.SenderName))
                                    objEWSEmailMessage.Sender.Name = m_regEx.Replace(p_tempMail.SenderName, m_replacementString);
                            }
                            #endregion Sender

                            #region Body
                            // Body sources are tried in order: the HTML byte array, the HTML
                            // string, RTF, then plain Body. The first one present wins and the
                            // others are ignored.
                            if (p_tempMail.ByteArrHtmlBody != null)
                            {
                                if (p_tempMail.ByteArrHtmlBody != null)
                                {
                                    var arrHtmlBody = p_tempMail.ByteArrHtmlBody;
                                    if (p_tempMail.InternetCodepage > 0) //Added to get the EmailBody as per the internet coding for foreign language
                                        strBody = System.Text.Encoding.GetEncoding(p_tempMail.InternetCodepage).GetString(arrHtmlBody);
                                    else
                                        strBody = System.Text.Encoding.Default.GetString(arrHtmlBody);

                                    // The first decode only serves to find a charset= declaration
                                    // in the markup. When one is found, the same bytes are decoded
                                    // again with that named encoding, replacing the first result.
                                    // An unknown charset name makes GetEncoding throw, and the
                                    // catch below logs it, leaving this body and the categories
                                    // unset.
                                    if (strBody.Contains("charset="))
                                    {
                                        // IndexOf finds only the first charset= in the text, so
                                        // any later declaration is ignored.
                                        var iCharsetStart = strBody.IndexOf("charset=");
                                        var strFromCharset = strBody.Substring(iCharsetStart, strBody.Length - iCharsetStart);
                                        // Skips the 8 characters of "charset=". The length is the
                                        // distance to the next '>' minus those 8 characters. For
                                        // example, with charset=utf-8"> the '>' is at offset 14 of
                                        // strFromCharset, so the length is 6 and strCharset is utf-8" before
                                        // its quote is removed. The spaces and '/' of a closing " />"
                                        // are trimmed off too.
                                        iCharsetStart += 8;
                                        var iCharsetLength = strFromCharset.IndexOf(">");
                                        iCharsetLength -= 8;
                                        var strCharset = strBody.Substring(iCharsetStart, iCharsetLength);
                                        if (strCharset.Contains("\""))
                                        {
                                            strCharset = strCharset.Replace("\"", "");
                                        }
                                        // Strips spaces and a trailing slash, so ' utf-8 /'
                                        // becomes 'utf-8' before it is handed to GetEncoding.
                                        strCharset = strCharset.Trim().TrimEnd('/').Trim();
                                        strBody = System.Text.Encoding.GetEncoding(strCharset).GetString(arrHtmlBody);
                                    }
                                    // The regex runs on the text from the final decode, so it sees
                                    // the characters of the declared charset.
                                    strBody = m_regEx.Replace(strBody, m_replacementString);
                                    objEWSEmailMessage.Body = strBody;
                                    // BodyType is set after the string assignment so the stored
                                    // body is marked as HTML.
                                    objEWSEmailMessage.Body.BodyType = BodyType.HTML;

                                }
                            }
                            else if(!string.IsNullOrEmpty(p_tempMail.HTMLBody))
                            {
                                if (p_tempMail.HTMLBody != null)
                                {
                                    if (p_tempMail.ByteArrHtmlBody != null)
                                    {
                                        var arrHtmlBody = p_tempMail.ByteArrHtmlBody;
                                        if (p_tempMail.InternetCodepage > 0) //Added to get the EmailBody as per the internet coding for foreign language
                                            strBody = System.Text.Encoding.GetEncoding(p_tempMail.InternetCodepage).GetString(arrHtmlBody);
                                        else
                                            strBody = System.Text.Encoding.Default.GetString(arrHtmlBody);

                                        objEWSEmailMessage.Body = m_regEx.Replace(strBody, m_replacementString);
                                    }
                                    else
                                    {
                                        // The HTML string is used as given, with no charset
                                        // re-decoding.
                                        objEWSEmailMessage.Body = m_regEx.Replace(p_tempMail.HTMLBody, m_replacementString);
                                    }

                                    objEWSEmailMessage.Body.BodyType = BodyType.HTML;

                                }
                            }
                            else if (!string.IsNullOrEmpty(p_tempMail.RTFBody))
                            {
                                if (p_tempMail.RTFBody != null && p_tempMail.RTFBody != "")
                                {
                                    // This RichTextBox is touched only on the fallback path below,
                                    // where it turns the RTF string into the body text.
                                    System.Windows.Forms.RichTextBox objTextBox = new System.Windows.Forms.RichTextBox();
                                    MailManipulator objMailManipulator = new MailManipulator();
                                    // The first attempt passes the raw RTF to MailManipulator for
                                    // conversion. The regex is not applied to what comes back.
                                    objEWSEmailMessage.Body = objMailManipulator.Convert_RTF_to_HTML_UsingAspose(p_tempMail.RTFBody);
                                    // Fallback when Body is still null: the RTF, after the regex,
                                    // is loaded into the RichTextBox, and its Rtf text becomes the
                                    // body only if non-empty.
                                    if (objEWSEmailMessage.Body == null)
                                    {

                                        objTextBox.Rtf = m_regEx.Replace(p_tempMail.RTFBody, m_replacementString);
                                        if (!string.IsNullOrEmpty(objTextBox.Rtf))
                                        {
                                          objEWSEmailMessage.Body = objTextBox.Rtf;
                                        }
                                        objTextBox.Dispose();
                                    }
                                }
                            }
                            else
                            {
                                // Plain text is the last source. If every body source is empty,
                                // Body is never assigned.
                                if (p_tempMail.Body != null && p_tempMail.Body != "")
                                    objEWSEmailMessage.Body = m_regEx.Replace(p_tempMail.Body, m_replacementString);
                                // The IsNullOrEmpty test means Body was assigned just above before
                                // its Text is read. U+FFFE is a Unicode noncharacter, and every
                                // occurrence is removed.
                                if (!string.IsNullOrEmpty(p_tempMail.Body) && objEWSEmailMessage.Body.Text.Contains("\uFFFE"))
                                {
                                    objEWSEmailMessage.Body.Text = objEWSEmailMessage.Body.Text.Replace("\uFFFE", "");
                                }
                            }
                            #endregion Body

                            #region categories
                            // Categories are split on ',' or ';', and each trimmed piece is kept
                            // only if it consists solely of letters and digits. For example, "Red,
                            // Follow up;Q3" keeps Red and Q3, while "Follow up" fails on its
                            // space.
                            if (!string.IsNullOrEmpty(p_tempMail.Categories))
                            {              
                                char[] array = { ',', ';' };
                                var tempCat = p_tempMail.Categories.Split(array, StringSplitOptions.RemoveEmptyEntries);
                                // Existing categories are cleared only when the Mail item supplies
                                // some.
                                objEWSEmailMessage.Categories.Clear();
                                foreach (var item in tempCat)
                                {
                                    var strCategory = item.Trim();
                                    // Validity is judged on the trimmed text before the regex
                                    // runs. The replaced text must also be non-empty to be added.
                                    bool blnvalid = strCategory.All(char.IsLetterOrDigit);
                                    strCategory = m_regEx.Replace(strCategory, m_replacementString);
                                    if (blnvalid && !string.IsNullOrEmpty(strCategory))
                                    {                                       
                                        objEWSEmailMessage.Categories.Add(strCategory);
                                    }
                                }
                            }
                            #endregion categories
                        }

                        catch (Exception convertExcep)
                        {
                            // Logs the error and keeps whatever was set before it.
                            m_objLogFile.LogError("Office365Engine", "ConvertGenericEmailToEWSEmail", convertExcep);
                        }
                    }
                    else
                    {
                        #region From
                        // The From and Sender rules match the EML path. The message here starts
                        // new, so the recipient collections below are added to without clearing.
                        if (!string.IsNullOrEmpty(p_tempMail.SentOnBehalfOfEmailAddress))
                        {
                            objEWSEmailMessage.From = new EmailAddress();
                            objEWSEmailMessage.From.Address = m_regEx.Replace(p_tempMail.SentOnBehalfOfEmailAddress, m_replacementString);
                        }
                        #endregion From

                        #region Sender
                        if ((!string.IsNullOrEmpty(p_tempMail.SenderEmailAddress)) || (!string.IsNullOrEmpty(p_tempMail.SenderName)))
                        {
                            objEWSEmailMessage.Sender = new EmailAddress();
                            if (!string.IsNullOrEmpty(p_tempMail.SenderEmailAddress))
                                objEWSEmailMessage.Sender.Address = m_regEx.Replace(p_tempMail.SenderEmailAddress, m_replacementString);
                            if (!string.IsNullOrEmpty(p_tempMail.SenderName))
                                objEWSEmailMessage.Sender.Name = m_regEx.Replace(p_tempMail.SenderName, m_replacementString);
                        }
                        #endregion Sender

                        #region Emails

                        // Recipients use the same split rules as the EML path: a list split on ';'
                        // or ',', or the whole string as one address.
                        if (!string.IsNullOrEmpty(p_tempMail.To))
                        {
                            if (p_tempMail.To.Contains(";") || p_tempMail.To.Contains(","))
                            {
                                string[] seperator = p_tempMail.To.Split(ch, StringSplitOptions.RemoveEmptyEntries);
                                foreach (var sep in seperator)
                                {
                                    objEWSEmailMessage.ToRecipients.Add(m_regEx.Replace(sep, m_replacementString));
                                }
                            }
                            else
                                objEWSEmailMessage.ToRecipients.Add(m_regEx.Replace(p_tempMail.To, m_replacementString));
                        }
                        if (!string.IsNullOrEmpty(p_tempMail.CC))
                        {
                            if (p_tempMail.CC.Contains(";") || p_tempMail.CC.Contains(","))
                            {
                                string[] ccList = p_tempMail.CC.Split(ch, StringSplitOptions.RemoveEmptyEntries);
                                foreach (var cc in ccList)
                                {
                                    objEWSEmailMessage.CcRecipients.Add(m_regEx.Replace(cc, m_replacementString));
                                }
                            }
                            else
                                objEWSEmailMessage.CcRecipients.Add(m_regEx.Replace(p_tempMail.CC, m_replacementString));
                        }
                        if (!string.IsNullOrEmpty(p_tempMail.BCC))
                        {
                            if (p_tempMail.BCC.Contains(";") || p_tempMail.BCC.Contains(","))
                            {
                                string[] BccList = p_tempMail.BCC.Split(ch, StringSplitOptions.RemoveEmptyEntries);
                                foreach (var Bcc in BccList)
                                {
                                    objEWSEmailMessage.BccRecipients.Add(m_regEx.Replace(Bcc, m_replacementString));
                                }
                            }
                            else
                                objEWSEmailMessage.BccRecipients.Add(m_regEx.Replace(p_tempMail.BCC, m_replacementString));
                        }

                        #endregion  Emails

                        #region Subject
                        // The subject is set only when non-empty.
                        if (!string.IsNullOrEmpty(p_tempMail.Subject))
                        {
                            objEWSEmailMessage.Subject = m_regEx.Replace(p_tempMail.Subject, m_replacementString);
                        }
                        // A non-empty SenderName replaces From with a new address holding only
                        // that name. In that case the address taken from
                        // SentOnBehalfOfEmailAddress above does not stay on From.
                        if (!string.IsNullOrEmpty(p_tempMail.SenderName))
                        {
                            objEWSEmailMessage.From = new EmailAddress();
                            objEWSEmailMessage.From.Name = m_regEx.Replace(p_tempMail.SenderName, m_replacementString);
                        }
                        #endregion Subject

                        #region categories
                        // Same letters-and-digits category filter as the EML path, here run before
                        // the body is built.
                        if (!string.IsNullOrEmpty(p_tempMail.Categories))
                        {
                            char[] array = { ',', ';' };
                            var tempCat = p_tempMail.Categories.Split(array, StringSplitOptions.RemoveEmptyEntries);

                            foreach (var item in tempCat)
                            {
                                var strCategory = item.Trim();
                                bool blnvalid = strCategory.All(char.IsLetterOrDigit);
                                strCategory = m_regEx.Replace(strCategory, m_replacementString);
                                if (blnvalid && !string.IsNullOrEmpty(strCategory))
                                {
                                    objEWSEmailMessage.Categories.Add(strCategory);
                                }
                            }
                        }
                        #endregion categories

                        #region Body
                        // Same body order as the EML path: byte HTML, HTML string, RTF, plain
                        // text.
                        if (p_tempMail.ByteArrHtmlBody != null)
                        {
                            if (p_tempMail.ByteArrHtmlBody != null)
                            {
                                var arrHtmlBody = p_tempMail.ByteArrHtmlBody;
                                if (p_tempMail.InternetCodepage > 0) //Added to get the EmailBody as per the internet coding for foreign language
                                    strBody = System.Text.Encoding.GetEncoding(p_tempMail.InternetCodepage).GetString(arrHtmlBody);
                                else
                                    strBody = System.Text.Encoding.Default.GetString(arrHtmlBody);

                                // Same charset lookup as the EML path, plus handling for a
                                // declaration with no '>' after it.
                                if (strBody.Contains("charset="))
                                {
                                    var iCharsetStart = strBody.IndexOf("charset=");
                                    var strFromCharset = strBody.Substring(iCharsetStart, strBody.Length - iCharsetStart);
                                    iCharsetStart += 8;
                                    var iCharsetLength = strFromCharset.IndexOf(">");
                                    // With no closing '>', the declaration runs to the end of the
                                    // text. For text ending in charset=utf-8, strFromCharset has
                                    // 13 characters, so the length is 13 - 8 = 5 and strCharset is
                                    // utf-8.
                                    if (iCharsetLength < 0)
                                        iCharsetLength = strFromCharset.Length;
                                    iCharsetLength -= 8;
                                    var strCharset = strBody.Substring(iCharsetStart, iCharsetLength);
                                    if (strCharset.Contains("\""))
                                    {
                                        strCharset = strCharset.Replace("\"", "");
                                    }
                                    strCharset = strCharset.Trim().TrimEnd('/').Trim();
                                    // An unknown charset name throws here into the outermost
                                    // catch, which skips attachments, importance, sensitivity,
                                    // read state, dates and the flag.
                                    strBody = System.Text.Encoding.GetEncoding(strCharset).GetString(arrHtmlBody);
                                }
                                strBody = m_regEx.Replace(strBody, m_replacementString);
                                objEWSEmailMessage.Body = strBody;
                                objEWSEmailMessage.Body.BodyType = BodyType.HTML;

                            }
                        }
                        else if (!string.IsNullOrEmpty(p_tempMail.HTMLBody))
                        {
                            if (p_tempMail.HTMLBody != null)
                            {
                                if (p_tempMail.ByteArrHtmlBody != null)
                                {
                                    var arrHtmlBody = p_tempMail.ByteArrHtmlBody;
                                    if (p_tempMail.InternetCodepage > 0) //Added to get the EmailBody as per the internet coding for foreign language
                                        strBody = System.Text.Encoding.GetEncoding(p_tempMail.InternetCodepage).GetString(arrHtmlBody);
                                    else
                                        strBody = System.Text.Encoding.Default.GetString(arrHtmlBody);

                                    objEWSEmailMessage.Body = m_regEx.Replace(strBody, m_replacementString);
                                }
                                else
                                {
                                    objEWSEmailMessage.Body = m_regEx.Replace(p_tempMail.HTMLBody, m_replacementString);
                                }

                                objEWSEmailMessage.Body.BodyType = BodyType.HTML;

                            }
                        }
                        else if (!string.IsNullOrEmpty(p_tempMail.RTFBody))
                        {
                            if (p_tempMail.RTFBody != null && p_tempMail.RTFBody != "")
                            {
                                System.Windows.Forms.RichTextBox objTextBox = new System.Windows.Forms.RichTextBox();
                                MailManipulator objMailManipulator = new MailManipulator();
                                // Conversion is tried first. The RichTextBox path below runs only
                                // when Body is still null afterwards.
                                objEWSEmailMessage.Body = objMailManipulator.Convert_RTF_to_HTML_UsingAspose(p_tempMail.RTFBody);
                                if (objEWSEmailMessage.Body == null)
                                {

                                    objTextBox.Rtf = m_regEx.Replace(p_tempMail.RTFBody, m_replacementString);
                                    if (!string.IsNullOrEmpty(objTextBox.Rtf))
                                    {
                                        objEWSEmailMessage.Body = objTextBox.Rtf;
                                    }
                                    objTextBox.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // The plain text body is assigned only when non-empty, and the
                            // noncharacter U+FFFE is then stripped from it.
                            if (p_tempMail.Body != null && p_tempMail.Body != "")
                                objEWSEmailMessage.Body = m_regEx.Replace(p_tempMail.Body, m_replacementString);
                            if (!string.IsNullOrEmpty(p_tempMail.Body) && objEWSEmailMessage.Body.Text.Contains("\uFFFE"))
                            {
                                objEWSEmailMessage.Body.Text = objEWSEmailMessage.Body.Text.Replace("\uFFFE", "");
                            }
                        }
                        #endregion Body                        

                        #region Attachments
                        // Attachments are copied only on this path. A null or empty list clears
                        // the collection instead.
                        if ((p_tempMail.Attachments != null) && (p_tempMail.Attachments.Count > 0))
                        {
                            objEWSEmailMessage.Attachments.Clear();
                            foreach (TORTEZA.SysMessagingItems.Attachment tempAttach in p_tempMail.Attachments)
                            {
                                // Each attachment has its own try, so one that fails is logged and
                                // the loop moves on to the next.
                                try
                                {
                                    if (tempAttach.IsEmbeded)
                                    {
                                        string tempFileName = "";
                                        // The embedded item is cast to Mail. An object of another
                                        // type throws into the per-attachment catch.
                                        TORTEZA.SysMessagingItems.Mail m = (TORTEZA.SysMessagingItems.Mail)tempAttach.EmbeddedMessage;
                                        MailManipulator objMailManip = new MailManipulator();
                                        // Removes every invalid file-name and path character from
                                        // FileName and writes the result back onto the attachment
                                        // object. On Windows, "Re: Notes" loses its colon and
                                        // becomes "Re Notes".
                                        string internvalidchar = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());                                       
                                        foreach (char c in internvalidchar)
                                        {
                                            tempAttach.FileName = tempAttach.FileName.Replace(c.ToString(), "");
                                        }

                                        // Extension is appended only when the cleaned name has
                                        // none. Path.GetExtension counts any text after the last
                                        // dot, so "v1.2 draft" counts as having ".2 draft" and
                                        // gets nothing appended.
                                        if (string.IsNullOrEmpty(Path.GetExtension(tempAttach.FileName)))
                                        {
                                            tempFileName = tempAttach.FileName + tempAttach.Extension;
                                        }
                                        else
                                        {
                                            tempFileName = tempAttach.FileName;
                                        }
                                        string strEmailPath = "";
                                        byte[] arrbuffAttach = null;
                                         // Only a name ending exactly in ".eml" is written as EML,
                                         // since the comparison is case-sensitive. Every other
                                         // name, ".EML" included, is written as MSG.
                                         if(System.IO.Path.GetExtension(tempFileName) == ".eml")
                                        {
                                            // A new GUID gives each conversion its own file in
                                            // m_strTempPath.
                                            strEmailPath = m_strTempPath + "\\" + System.Guid.NewGuid().ToString() + ".eml";
                                            objMailManip.convertEmailItemToEml(ref m, strEmailPath, m_strTempPath);
                                        }
                                        else
                                        {
                                            strEmailPath = m_strTempPath + "\\" + System.Guid.NewGuid().ToString() + ".msg";
                                            objMailManip.convertEmailItemToMsg(ref m, strEmailPath, m_strTempPath);  
                                        }                                      

                                        // If the converter left no file, this attachment is
                                        // skipped without logging.
                                        if (System.IO.File.Exists(strEmailPath))
                                        {
                                            arrbuffAttach = System.IO.File.ReadAllBytes(strEmailPath);
                                            // The attachment is named tempFileName, not the GUID
                                            // name of the temporary file.
                                            objEWSEmailMessage.Attachments.AddFileAttachment(tempFileName, arrbuffAttach);
                                            arrbuffAttach = null;
                                        }
                                        #region Remove Attachments
                                        // The temporary file is deleted in its own try, whose
                                        // errors are ignored, so a failed delete cannot remove the
                                        // attachment that was already added.
                                        try
                                        {
                                            if (System.IO.File.Exists(strEmailPath))
                                            {
                                                System.IO.File.Delete(strEmailPath);
                                            }                                       
                                        }
                                        catch (Exception exRemoveAttachmentsFromTempFolderException)
                                        {
                                           
                                        }
                                        #endregion        
                                    }
                                    else
                                    {
                                        // A regular attachment needs a non-empty name and
                                        // non-empty content. Any other is skipped without logging.
                                        if ((!string.IsNullOrEmpty(tempAttach.FileName)) && (tempAttach.AsArray != null) && (tempAttach.AsArray.Length != 0))
                                        {
                                            var tempExt = System.IO.Path.GetExtension(tempAttach.FileName);
                                            // Extension is appended only when the name lacks one
                                            // and Extension is set. For example, "report" with
                                            // ".pdf" becomes "report.pdf".
                                            if (string.IsNullOrEmpty(tempExt) && !string.IsNullOrEmpty(tempAttach.Extension))
                                            {
                                                objEWSEmailMessage.Attachments.AddFileAttachment(tempAttach.FileName + tempAttach.Extension, tempAttach.AsArray); 
                                            }
                                            else
                                            {
                                                objEWSEmailMessage.Attachments.AddFileAttachment(tempAttach.FileName, tempAttach.AsArray); 
                                            }

                                        }
                                    }
                                }
                                catch (Exception exattachExcep)
                                {
                                    m_objLogFile.LogError("Office365Engine", "ConvertGenericEmailToEWSEmailAttach in Mail", exattachExcep);
                                }
                            }
                        }
                        else
                        {
                            objEWSEmailMessage.Attachments.Clear();
                        }
                        #endregion Attachments
                    }

                    #region Importance
                    // Only values 0 to 2 reach the switch, and outside that range Importance is
                    // not assigned. Each case compares the int with the cast of a Mail-side enum
                    // member, so the mapping follows those members' numeric values.
                    if (p_tempMail.Importance >= 0 && p_tempMail.Importance < 3)
                    {
                        switch (p_tempMail.Importance)
                        {
                            case (int)TORTEZA.SysMessagingItems.Importance.High:
                                objEWSEmailMessage.Importance = Importance.High;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Importance.Normal:
                                objEWSEmailMessage.Importance = Importance.Normal;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Importance.Low:
                                objEWSEmailMessage.Importance = Importance.Low;
                                break;
                            default:
                                objEWSEmailMessage.Importance = Importance.Normal;
                                break;
                        }
                    }
                    #endregion Importance

                    #region Sensitivity
                    // A non-negative value matching none of the four members leaves Sensitivity
                    // unassigned.
                    if (p_tempMail.Sensitivity >= 0)
                    {
                        switch (p_tempMail.Sensitivity)
                        {
                            case (int)TORTEZA.SysMessagingItems.Sensitivity.Normal:
                                objEWSEmailMessage.Sensitivity = Sensitivity.Normal;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Sensitivity.Personal:
                                objEWSEmailMessage.Sensitivity = Sensitivity.Personal;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Sensitivity.Private:
                                objEWSEmailMessage.Sensitivity = Sensitivity.Private;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Sensitivity.Confidential:
                                objEWSEmailMessage.Sensitivity = Sensitivity.Confidential;
                                break;
                        }
                    }
                    #endregion Sensitivity

                    #region IsRead
                    // IsRead is always set, as the inverse of UnRead.
                    if (p_tempMail.UnRead)
                        objEWSEmailMessage.IsRead = false;
                    else
                        objEWSEmailMessage.IsRead = true;
                    #endregion IsRead

                    #region ReceivedDateTime
                    // DateTime.MinValue means no date. Each date is converted to UTC and written
                    // as text without fractions of a second, so a local 14:30:15.7 at UTC+2 is
                    // written as 12:30:15Z.
                    if (p_tempMail.ReceivedDateTime > DateTime.MinValue)
                    {
                        objEWSEmailMessage.SetExtendedProperty(new ExtendedPropertyDefinition(0x0E06, MapiPropertyType.SystemTime), p_tempMail.ReceivedDateTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
                    }
                    if (p_tempMail.SentOn > DateTime.MinValue)
                    {
                        objEWSEmailMessage.SetExtendedProperty(new ExtendedPropertyDefinition(0x0039, MapiPropertyType.SystemTime), p_tempMail.SentOn.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
                    }
                    #endregion ReceivedDateTime

                    #region Mark As Sent
                    // Integer extended property 3591 is set to "1" on every non-null input,
                    // whichever path was taken.
                    objEWSEmailMessage.SetExtendedProperty(new ExtendedPropertyDefinition(3591, MapiPropertyType.Integer), "1");
                    #endregion Mark As Sent

                    #region Flag
                    try
                    {
                        // A new Flag is assigned first so the due and start dates below have an
                        // object to write to. Each flag step has its own try, so one failure does
                        // not stop the others.
                        objEWSEmailMessage.Flag = new Microsoft.Exchange.WebServices.Data.Flag();
                        // 1 maps to Complete and 2 to Flagged. Any other non-negative value gives
                        // NotFlagged, and a negative one leaves the new Flag's status as
                        // constructed.
                        if (p_tempMail.FlagStatus >= 0)
                        {
                            switch (p_tempMail.FlagStatus)
                            {
                                case 1://Completed
                                    objEWSEmailMessage.Flag.FlagStatus = ItemFlagStatus.Complete;
                                    break;
                                case 2://Flagged
                                    objEWSEmailMessage.Flag.FlagStatus = ItemFlagStatus.Flagged;
                                    break;
                                default://olFlagNo
                                    objEWSEmailMessage.Flag.FlagStatus = ItemFlagStatus.NotFlagged;
                                    break;
                            }
                        }
                    }
                    catch (Exception) { }
                    try
                    {
                        // Empty flag date values trigger errors on the Writer side
                        if (p_tempMail.FlagDueBy > DateTime.MinValue)
                        {
                            objEWSEmailMessage.Flag.DueDate = p_tempMail.FlagDueBy;
                        }
                    }
                    catch (Exception) { }
                    try
                    {
                        // Empty flag date values trigger errors on the Writer side
                        if (p_tempMail.FlagStartBy != null && p_tempMail.FlagStartBy > DateTime.MinValue)
                        {
                            // FlagStartBy is nullable, so it is checked for null before the cast.
                            objEWSEmailMessage.Flag.StartDate = (DateTime)p_tempMail.FlagStartBy;
                        }
                    }
                    catch (Exception) { }
                    #endregion Flag                                      
                }
            }
            catch (Exception exConvertEmailItem)
            {
                // Catches errors from the non-EML path and from the steps after either path, logs
                // them, and returns the message as built so far.
                m_objLogFile.LogError("Office365Engine", "ConvertGenericEmailToEWSEmail", exConvertEmailItem);
            }

            // The message is returned even after a logged failure, so callers get no exception to
            // say that the conversion was incomplete.
            return objEWSEmailMessage;
        }
    }
    #endregion Office365Engine
}
