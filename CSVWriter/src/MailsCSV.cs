/*
 * Turns one e-mail item into a row of a per-folder CSV file. SaveMail reads the item's EML file
 * with three mail libraries: Aspose supplies subject, sender, headers, body and the attachment
 * list; Chilkat supplies the recipient lists, the return-receipt flag and the readable header
 * text; MailBee supplies the attachment objects that get saved to disk. It then fills one text
 * value per column named in the NOTE header set and hands the finished row to the CSV exporter,
 * which createCSVFiles places in exportInstance. The static CurrentcsvFileName is passed to
 * createCSVFiles on every call and takes the exporter's file name after a split.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Logger;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;
using MailBee.Mime;
using MailBee;
using TORTEZA.Writer.SysWriterCommon;
using CSVExport;
using Aspose.Email;
using Aspose.Email.Mime;


namespace CSVWriter
{
    /// <summary>
    /// Writer class to write Mail Item to CSV file.
    /// </summary>
    class MailsCSV : CSVBaseClass
    {
        /// <summary>
        /// Declared as CLASS_NAME.
        /// </summary>
        private static string CLASS_NAME = "MailsToCSV";
        /// <summary>
        /// Declared as ExceptionLogger for log purpose.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger(CLASS_NAME);
        /// <summary>
        /// Column name to cell text for the row being built. SaveMail replaces it at the start of
        /// each call and sets it to null once the row has been written.
        /// </summary>
        private Dictionary<string, string> f_DicMailProperties = new Dictionary<string, string>();
        /// <summary>
        /// Header definitions per item type, taken from the writer params. SaveMail uses the NOTE
        /// entry's property keys as its column list, so a header map without a NOTE key makes the
        /// loop throw before any cell is built.
        /// </summary>
        Dictionary<string, CSVParams> m_header_content = null;
        /// <summary>
        /// NOTE exporter, looked up from exportInstance on each SaveMail call after createCSVFiles
        /// has run.
        /// </summary>
        CSVExport.CSVExport m_add_item_csv_export = null;
        /// <summary>
        /// Exporters keyed by item type name. SaveMail passes this to createCSVFiles and then reads
        /// its "NOTE" entry.
        /// </summary>
        Dictionary<string, CSVExport.CSVExport> exportInstance = new Dictionary<string, CSVExport.CSVExport>();
        CreateWriterParams _object_WriterParams = null;
        /// <summary>
        /// Size value passed to split_csv_ifMaxSize_exceed. Nothing in this class changes it from
        /// 0.
        /// </summary>
        private long m_CSV_Size = 0;
        private string m_Saved_file_path = string.Empty;
        /// <summary>
        /// Destination folder for the current item with doubled backslashes collapsed. It prefixes
        /// the attachment paths and the AbsoluteFilePath value.
        /// </summary>
        private string DestinationFolderPath = string.Empty;
        /// <summary>
        /// Result of the last AddEntry. False makes SaveMail return false.
        /// </summary>
        private bool m_item_bool = false;

        private string Subject = string.Empty;
        /// <summary>
        /// Body chunks of at most 30000 characters for the three PlainTextBody columns. The second
        /// and third chunks are only filled while the earlier column is processed, so the body
        /// columns must appear in order in the header set.
        /// </summary>
        private string PlainTextBody1 = string.Empty;
        private string PlainTextBody2 = string.Empty;
        private string PlainTextBody3 = string.Empty;
        /// <summary>
        /// Read from the Chilkat parse of the EML file; the ReturnReceipt column writes it as
        /// "True" or "False".
        /// </summary>
        private bool ReturnReceipt = false;
        /// <summary>
        /// True when the item is unread. ReadStatus writes its inverse and UnReadStatus writes it
        /// as is.
        /// </summary>
        private bool ReadUnRead = false;
        /// <summary>
        /// Static, so every MailsCSV instance shares it. It holds the name of the current CSV file,
        /// goes into createCSVFiles, and is replaced with the exporter's file name after a split.
        /// </summary>
        public static string CurrentcsvFileName = null;


        /// <summary> 
        /// Constructor of MailsCSV class.
        /// </summary>
        /// <param name="p_objCreateParam">It is of type CreateWriterParams and referred for CSV Writer.</param>
        public MailsCSV(CreateWriterParams p_objCreateParam)
        {
            // The writer params are kept for createCSVFiles and the header map for the column
            // list.
            _object_WriterParams = p_objCreateParam;
            m_header_content = p_objCreateParam.csv_headers;
        }
       

        /// <summary> 
        /// This method makes writing of Mail Item to CSV file.
        /// </summary>
        /// <param name="p_objParams">It is of type CreateParams and referred for CSV Writer.</param>
        /// <param name="SavedFilePath">It is of type string and referred for out parameter for Saved File path.</param>
        /// <param name="p_diskFullInfo">It is of type bool and referred for handling Disk Full Condition.</param>
        /// <param name="p_objFolder">It is of type Folder and referred for Folder details.</param>
        /// <param name="f_InfoObj">It is of type ItemInfo and referred for Item Informations.</param>
        /// <returns>Return as bool for exit or not.</returns>
       
        internal bool SaveMail(CreateParams p_objParams, out string SavedFilePath, bool p_diskFullInfo, Folder p_objFolder, ref ItemInfo f_InfoObj)
        {

            // Stays true unless AddEntry reports failure. Exceptions inside the column loop are
            // logged and do not change it.
            bool bret = true;
            const string FUNCTION_NAME = "SaveMail";
            // Left null; the CSV path is reported through f_InfoObj when the row is written.
            SavedFilePath = null;


            // Ensures the NOTE exporter is set up before the lookup below. If no entry is found,
            // m_add_item_csv_export is null and the write step at the end throws.
            createCSVFiles("NOTE", p_objFolder, _object_WriterParams, exportInstance, CurrentcsvFileName, false);
            exportInstance.TryGetValue("NOTE", out m_add_item_csv_export);
            // The cast assumes the generic item is a Mail; any other type throws
            // InvalidCastException before anything is parsed.
            Mail email = (Mail)p_objParams.objGenericMsgItem;
            DestinationFolderPath = p_objParams.DestinationFolderPath;
            string UnicodefilePath = email.m_strEMLFilePath;
            // Whole kilobytes by integer division, e.g. 2600 bytes gives 2.
            int messageSize = email.Size / 1024;
            DateTime CreationTime = email.CreationTime;
            DateTime LastModificationTime = email.LastModificationTime;
            DateTime EmailReceivedtime = email.ReceivedDateTime;
            DateTime EmailSenttime = email.SentOn;
            ReadUnRead = email.UnRead;
            Subject = email.Subject;
            // Reset for each item, because these fields would otherwise still hold the previous
            // item's body text.
            PlainTextBody1 = string.Empty;
            PlainTextBody2 = string.Empty;
            PlainTextBody3 = string.Empty;

            Aspose.Email.MailMessage message = new Aspose.Email.MailMessage();
            Aspose.Email.Mime.HeaderCollection header = null;

            // The Aspose parse supplies Subject, From, Importance, the headers, the body and the
            // attachment names used for the AttachmentPath text.
            message = Aspose.Email.MailMessage.Load(UnicodefilePath);            //load the eml file

            // A fresh dictionary per item, because Add below throws on a key that is already
            // present.
            f_DicMailProperties = new Dictionary<string, string>();

            Chilkat.Email chilkatEmail = new Chilkat.Email();
            chilkatEmail.LoadEml(UnicodefilePath);
            ReturnReceipt = chilkatEmail.ReturnReceipt;

            int k = 0;
            string toList = string.Empty;

            // Only the Subject field gets this fallback. The Subject column reads message.Subject,
            // so a message with no subject gets an empty cell.
            if (string.IsNullOrEmpty(Subject))
                Subject = "No Subject";
            // Collapses doubled backslashes, e.g. a path with two backslashes between Export and
            // Mail ends up with one.
            if (p_objParams.DestinationFolderPath.Contains("\\\\"))
                DestinationFolderPath = p_objParams.DestinationFolderPath.Replace("\\\\", "\\");

            
            // Walks the To addresses until GetTo returns null. Each address is prefixed with a
            // space, and every address except the one at index NumTo - 1 gets a trailing comma, so
            // recipients a and b give " a, b". Semicolons inside the joined text then become ", ".
            while (chilkatEmail.GetTo(k) != null)
            {
                if (k < chilkatEmail.NumTo - 1)
                    toList = toList + " " + chilkatEmail.GetTo(k) + ",";
                else
                    toList = toList + " " + chilkatEmail.GetTo(k);
                k = k + 1;
            }
            toList = toList.Replace(";", ", ");
            // The same counter indexes all three recipient lists, so it is reset before each one.
            k = 0;

            string cc = string.Empty;
            // Same joining rule as the To list, applied to the Cc addresses.
            while (chilkatEmail.GetCC(k) != null)
            {
                if (k < chilkatEmail.NumCC - 1)
                    cc = cc + " " + chilkatEmail.GetCC(k) + ",";
                else
                    cc = cc + " " + chilkatEmail.GetCC(k);
                k = k + 1;
            }
            cc = cc.Replace(";", ", ");

            k = 0;
            string bcc = string.Empty;
            // Same joining rule again, for the Bcc addresses.
            while (chilkatEmail.GetBcc(k) != null)
            {
                if (k < chilkatEmail.NumBcc - 1)
                    bcc = bcc + " " + chilkatEmail.GetBcc(k) + ",";
                else
                    bcc = bcc + " " + chilkatEmail.GetBcc(k);
                k = k + 1;
            }
            bcc = bcc.Replace(";", ", ");

            // One cell per column of the NOTE header set, in key order. Each pass starts from an
            // empty string, and an exception in the switch is logged and recorded as an empty
            // cell, so a failing property does not stop the item.
            foreach (string keyList in m_header_content[ItemType.NOTE.ToString()].properties.Keys)
            {
                // Dynamic so the cell can hold a string, int, DateTime or enum. All of these
                // become text through ToString at the Add below.
                dynamic properties_output = new object();
                properties_output = "";
                try
                {
                    // Column names that match no case keep the empty string.
                    switch (keyList)
                    {
                        case "Subject":
                            if (!string.IsNullOrEmpty(message.Subject))
                                properties_output = message.Subject;
                            break;
                        case "From":
                            // Prefers the sender address and falls back to the display name.
                            if (!string.IsNullOrEmpty(message.From.Address))
                                properties_output = message.From.Address;
                            else
                            if (!string.IsNullOrEmpty(message.From.DisplayName))
                                properties_output = message.From.DisplayName;
                            break;
                        case "To":
                            if (!string.IsNullOrEmpty(toList))
                                properties_output = toList;
                            break;
                        case "Cc":
                            if (!string.IsNullOrEmpty(cc))
                                properties_output = cc;
                            break;
                        case "Bcc":
                            if (!string.IsNullOrEmpty(bcc))
                                properties_output = bcc;
                            break;
                        case "AttachmentPath":

                            // Joins Aspose's attachment names as paths under
                            // DestinationFolderPath, then a folder named after the destination
                            // file without extension. A separator is appended after every name,
                            // and Substring then drops the last 6 characters of the joined text.
                            if (message.Attachments.Count > 0)
                            {
                                for (int i = 0; i < message.Attachments.Count; i++)
                                {
                                    properties_output = properties_output + DestinationFolderPath + "\\" + p_objParams.DestinationFileNameWithoutExtension + "\\" + message.Attachments[i].Name + " ,     ";

                                }
                                properties_output = properties_output.ToString().Substring(0, properties_output.ToString().Length - 6);
                                // The attachments are then saved through MailBee, which loads the
                                // EML file again. Any exception from here on resets the whole
                                // AttachmentPath cell to empty, since the catch clears
                                // properties_output.
                                ArrayList attachmentNames = new ArrayList();

                                // The AttachmentsName list on p_objParams is only rebuilt when
                                // this column exists and Aspose reports attachments; otherwise it
                                // is left as it was.
                                p_objParams.AttachmentsName = new ArrayList();
                                MailBee.Mime.MailMessage mMsgFull = null;
                                mMsgFull = new MailBee.Mime.MailMessage();
                                mMsgFull.LoadMessage(UnicodefilePath);
                                attachmentNames.Add(email.Attachments);
                                ArrayList attList = (ArrayList)attachmentNames[0];
                                int totalToWrite = 0;
                                MailBee.Mime.AttachmentCollection attachments = mMsgFull.Attachments;
                                MailBee.Mime.Attachment attach = null;
                                if (attList != null && attList.Count > 0)
                                    totalToWrite = attList.Count;

                                if (attachments != null && attachments.Count > 0)
                                    totalToWrite = attachments.Count;
                                // MailBee's count overrides the count from email.Attachments when
                                // it has any. If MailBee found none, every pass skips at the check
                                // below, so nothing is saved.
                                if (totalToWrite > 0)
                                {
                                    for (int i = 0; i < totalToWrite; i++)
                                    {
                                        string attachmentName = null;
                                        //getting attachment object here from email file as we need this to call attachment.Savetofile method
                                        //For Binary email we have metioned the content type and for that content type .savetofile method is failing.
                                        //To fix this we need to use attchment object as mentioned.

                                        if ((attachments.Count > 0) && (attachments.Count > i))
                                            attach = attachments[i];
                                        else
                                            continue;

                                        string AttachmentExtension = System.IO.Path.GetExtension(attach.Filename);
                                        // A nameless attachment is recorded as "Attach".
                                        if (!string.IsNullOrEmpty(attach.Filename))
                                            attachmentName = attach.Filename;
                                        else
                                            attachmentName = "Attach";

                                        if (System.IO.Path.GetExtension(attach.Filename) == null || System.IO.Path.GetExtension(attach.Filename) == "")
                                        {
                                            if (AttachmentExtension != null && attachmentName != null)
                                            {
                                                if (!string.IsNullOrEmpty(attachmentName))
                                                {
                                                    if (string.IsNullOrEmpty(System.IO.Path.GetExtension(attachmentName)) && !string.IsNullOrEmpty(AttachmentExtension))
                                                        attachmentName = attachmentName + AttachmentExtension;
                                                }
                                                else
                                                    attachmentName = "Attach.eml";
                                            }
                                        }

                                        //Attachments named "winmail.dat" are skipped.
                                        if (string.Compare(attachmentName, @"winmail.dat") == 0)
                                        {
                                            // Skipped entries are neither saved nor added to
                                            // AttachmentsName.
                                            continue;
                                        }

                                        String fileExtension = System.IO.Path.GetExtension(attach.Filename);

                                        //Shorten attachment names longer than 100 characters
                                        if (attachmentName.Length - 4 > 100)
                                        {
                                            // Applies only to names longer than 104 characters.
                                            // For example, a 120-character name ending in .pdf
                                            // becomes its first 96 characters plus .pdf, 100 in
                                            // all. A name without a dot keeps just its first 96
                                            // characters.
                                            string input = attachmentName;
                                            string extension = string.Empty;
                                            if (input.Contains("."))
                                                extension = input.Substring(input.LastIndexOf("."));
                                            attachmentName = attachmentName.Substring(0, 96) + extension;
                                        }

                                        // Saves the MailBee attachment object. The shortened name
                                        // above is not passed here and only goes into
                                        // AttachmentsName.
                                        SaveAllAttachmentsToDestFolder(p_objParams, attach, true);

                                        p_objParams.AttachmentsName.Add(attachmentName);
                                    }
                                }
                            }
                            break;
                        case "AbsoluteFilePath":
                            // Appends m_folderPath directly to the collapsed destination path,
                            // with no separator added, followed by _Mails.csv.
                            if (!string.IsNullOrEmpty(p_objParams.DestinationFolderPath))
                                properties_output = DestinationFolderPath + p_objFolder.m_folderPath + "_Mails.csv";
                            break;
                        case "Size":
                            // messageSize is an int, so its text is never empty and the kilobyte
                            // value is always written.
                            if (!string.IsNullOrEmpty(messageSize.ToString()))
                                properties_output = messageSize;
                            break;
                        case "Importance":
                            if (!string.IsNullOrEmpty(message.Priority.ToString()))
                                properties_output = message.Priority;
                            break;
                        // A DateTime always has text, so the four date columns are always filled,
                        // formatted by ToString in the current culture.
                        case "CreationTime":
                            if (!string.IsNullOrEmpty(CreationTime.ToString()))
                                properties_output = CreationTime;
                            break;
                        case "LastModificationTime":
                            if (!string.IsNullOrEmpty(LastModificationTime.ToString()))
                                properties_output = LastModificationTime;
                            break;
                        case "ReceivedDateTime":
                            if (!string.IsNullOrEmpty(EmailReceivedtime.ToString()))
                                properties_output = EmailReceivedtime;
                            break;
                        case "SentOn":
                            if (!string.IsNullOrEmpty(EmailSenttime.ToString()))
                                properties_output = EmailSenttime;
                            break;
                        case "ReturnReceipt":
                            if (ReturnReceipt)
                                properties_output = "True";
                            else
                                properties_output = "False";
                            break;
                        case "ReadStatus":
                            if (true)
                            {
                                if (ReadUnRead)
                                    properties_output = "False";
                                else
                                    properties_output = "True";
                            }
                            break;
                        case "UnReadStatus":
                            if (true)
                            {
                                if (ReadUnRead)
                                    properties_output = "True";
                                else
                                    properties_output = "False";
                            }
                            break;
                        case "InternetHeader":
                            // With ShowInternetHeader set, every header is written as "name :
                            // value , " in collection order. Otherwise a fixed set of headers is
                            // first removed from the loaded message and the remaining ones are
                            // written the same way. Only the first value of a header with several
                            // values appears.
                            if (p_objParams.ShowInternetHeader)
                            {
                                if (!string.IsNullOrEmpty(message.Headers.ToString()))
                                {
                                    header = message.Headers;

                                    int Count = 0;
                                    for (Count = 0; Count < header.Count; Count++)
                                    {
                                        string[] keys = header.AllKeys;
                                        string[] values = header.GetValues(keys[Count]);
                                        properties_output = properties_output + keys[Count] + " : " + values[0] + " , ";
                                    }

                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(message.Headers.ToString()))
                                {
                                    message.Headers.Remove("Message-ID");
                                    message.Headers.Remove("X-Mailer");
                                    message.Headers.Remove("X-MIMETrack");
                                    message.Headers.Remove("X-Notes-Item");
                                    message.Headers.Remove("CKX-Bounce-Address");
                                    message.Headers.Remove("FromAddress");
                                    message.Headers.Remove("Content-Disposition");
                                    message.Headers.Remove("Importance");
                                    message.Headers.Remove("Priority");
                                    message.Headers.Remove("Sensitivity");
                                    message.Headers.Remove("Content-Transfer-Encoding");
                                    message.Headers.Remove("Status");
                                    message.Headers.Remove("Final-Recipient");
                                    message.Headers.Remove("Reporting – MTA");
                                    message.Headers.Remove("Content-ID");
                                    message.Headers.Remove("Disposition-Notification-To");
                                    header = message.Headers;

                                    for (int i = 0; i < header.Count; i++)
                                    {
                                        string[] keys = header.AllKeys;
                                        string[] values = header.GetValues(keys[i]);
                                        properties_output = properties_output + keys[i] + " : " + values[0] + " , ";
                                    }
                                }
                            }
                            break;
                        // Matches only the exact key "Messsage Header". The text comes from the
                        // Chilkat parse via GetReadableHeader, one "name: value" line per field.
                        case "Messsage Header":
                            if (!string.IsNullOrEmpty(message.Headers.ToString()))
                            {
                                properties_output = GetReadableHeader(chilkatEmail);
                            }
                            break;
                        case "PlainTextBody(1)":
                            // The Aspose body is cut at 30000 characters. For example, a
                            // 70000-character body gives 30000 here and passes 40000 on; the (2)
                            // column keeps 30000 of those and hands the last 10000 to (3).
                            // Everything past 60000 goes to column 3 uncut.
                            if (!string.IsNullOrEmpty(message.Body))
                            {
                                PlainTextBody1 = message.Body;
                                if (PlainTextBody1.Length > 30000)
                                {
                                    PlainTextBody2 = PlainTextBody1.Substring(30000);
                                    PlainTextBody1 = PlainTextBody1.Substring(0, 30000);
                                }
                                properties_output = PlainTextBody1;
                            }
                            break;
                        case "PlainTextBody(2)":
                            if (!string.IsNullOrEmpty(PlainTextBody2))
                            {
                                if (PlainTextBody2.Length > 30000)
                                {
                                    PlainTextBody3 = PlainTextBody2.Substring(30000);
                                    PlainTextBody2 = PlainTextBody2.Substring(0, 30000);
                                }
                                properties_output = PlainTextBody2;
                            }
                            break;
                        case "PlainTextBody(3)":
                            if (!string.IsNullOrEmpty(PlainTextBody3))
                                properties_output = PlainTextBody3;
                            break;


                    }


                    // ToString on the dynamic value turns ints, dates and enums into text before
                    // they are stored.
                    f_DicMailProperties.Add(keyList, Convert.ToString(properties_output.ToString()));

                }
                catch (Exception ex)
                {
                    properties_output = "";
                    m_objLogFile.LogError(CLASS_NAME, "->" + FUNCTION_NAME + " :: ", ex);
                    m_objLogFile.LogError(CLASS_NAME, "->" + FUNCTION_NAME, " StackTrace:: " + ex.StackTrace);
                    f_DicMailProperties.Add(keyList, Convert.ToString(properties_output.ToString()));
                }

            }
            // When p_diskFullInfo is false, the row is built but not written, f_InfoObj is left
            // unchanged, and the method returns true.
            if (p_diskFullInfo == true)
            {
                // When split_csv_ifMaxSize_exceed returns true, the static CurrentcsvFileName
                // takes the exporter's current file name, and later createCSVFiles calls receive
                // it.
                if (m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size))
                {
                    CurrentcsvFileName = System.IO.Path.GetFileName(m_add_item_csv_export.m_DestinationFilePath);
                }
                m_item_bool = m_add_item_csv_export.AddEntry(f_DicMailProperties);
                if (!m_item_bool) bret = false;
                // Both paths in f_InfoObj point at the CSV file, not at the source EML file.
                f_InfoObj.SavedFilePath = m_add_item_csv_export.m_DestinationFilePath;
                f_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;
                if (f_DicMailProperties != null)
                {
                    f_DicMailProperties = null;
                }
            }
            return bret;
        }

        /// <summary>
        /// Builds one "name: value" line per Chilkat header field in field order, each ended by
        /// AppendLine. A null email gives an empty string.
        /// </summary>
        public static string GetReadableHeader(Chilkat.Email email)
        {
            if (email == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            int headerFieldCount = email.NumHeaderFields;

            for (int i = 0; i < headerFieldCount; i++)
            {
                string fieldName = email.GetHeaderFieldName(i);
                string fieldValue = email.GetHeaderField(fieldName);
                sb.Append(fieldName).Append(": ").AppendLine(fieldValue);
            }

            return sb.ToString();
        }

    }

    /// <summary>
    /// Holds public string constants: three FileItems record type names, three matching ID property
    /// names, the method name GetUniqueId and two further key names.
    /// </summary>
    public class Message
    {
        public const string _CHAT = @"FileItems.ChatRecord";
        public const string _CALL = @"FileItems.CallRecord";
        public const string _SMS = @"FileItems.SMSRecord";

        public const string _ChatID = @"ChatID";
        public const string _CallID = @"CallID";
        public const string _SMSID = @"SMSID";

        public const string _MethodName = "GetUniqueId";
        public const string UseOffice_RegKey = "<USEOFFICE_REG_KEY>";
        public const string _String_Md5_messanger = "MessengerMD5";
    }

}
