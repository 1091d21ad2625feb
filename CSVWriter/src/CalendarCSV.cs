/*
 * Turns one calendar appointment into a single CSV row, one column per name configured under
 * "APPOINTMENT" in the writer's header settings. The constructor keeps the writer parameters and
 * that header map. SaveCalendar asks the base class to prepare the exporters, then looks up the
 * "APPOINTMENT" exporter. It computes a string for each configured column, mostly by reading the
 * item property of the same name through reflection, and writes the row only when the caller's
 * flag is true. The static CurrentcsvFileName is shared by all instances: it is passed into file
 * creation and replaced whenever the exporter splits to a new file.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using MailBee.Mime;
using System.IO;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using CSVExport;
using Logger;
using Microsoft.Win32;

namespace CSVWriter
{
    /// <summary>
    /// Keeps one exporter per item type name in exportInstance; SaveCalendar only ever uses the
    /// "APPOINTMENT" entry.
    /// </summary>
    class CalendarCSV : CSVBaseClass
    {
        #region Variables

        /// <summary>
        /// Used both as the logger's name and as the source passed to every LogError call.
        /// </summary>
        static string CLASS_NAME = "CalendarToCSV";
        public static ExceptionLogger m_objLogFile = new ExceptionLogger(CLASS_NAME);
        TORTEZA.Writer.SysWriterCommon.CreateWriterParams _object_WriterParams = null;
        /// <summary>
        /// Maps an item type name to its CSVParams; the keys of its properties are the columns
        /// filled for each row.
        /// </summary>
        Dictionary<string, CSVParams> m_header_content = null;

        /// <summary>
        /// Filled through createCSVFiles and read with TryGetValue, so one dictionary lives for the
        /// whole instance.
        /// </summary>
        Dictionary<string, CSVExport.CSVExport> exportInstance = new Dictionary<string, CSVExport.CSVExport>();
        CSVExport.CSVExport m_add_item_csv_export = null;
        /// <summary>
        /// Column name to string value for the row being built; rebuilt on each call and dropped
        /// after a write.
        /// </summary>
        Dictionary<string, string> f_DicMailProperties = null;
        bool m_item_added = false;
        /// <summary>
        /// Passed to the split check before each write; this class never assigns it, so that check
        /// always receives 0.
        /// </summary>
        long m_CSV_Size = 0;
        string DestinationFolderPath = string.Empty;
        private string Subject = string.Empty;
        /// <summary>
        /// Static, so every instance reads and updates the same name; after a split it holds the
        /// new file's name.
        /// </summary>
        public static string CurrentcsvFileName;
        #endregion
        #region Constructor

        public CalendarCSV(CreateWriterParams p_objCreateParam)
        {
            _object_WriterParams = p_objCreateParam;
            m_header_content = p_objCreateParam.csv_headers;
            
        }
        #endregion Constructor


        #region SaveEmailasCSV
        /// <summary>
        /// Builds a dictionary keyed by the configured column names and hands it to the exporter as
        /// one row. Returns true even when single columns failed; those failures are only logged.
        /// Returns false when the row itself could not be written.
        /// </summary>
        internal bool SaveCalendar(TORTEZA.Writer.CreateParams p_objParams, out string SavedFilePath
                                        , bool p_diskFullInfo, Folder p_objFolder, ref ItemInfo f_InfoObj)
        {
            #region Declaration
            // Starts true and becomes false only when AddEntry reports failure.
            bool function_return = true;
            string funcName = "SaveMail";
            // Never assigned again here; the written file path reaches the caller through
            // f_InfoObj instead.
            SavedFilePath = null;
            object temp_data;
            // Runtime type of the item, used to look up properties by column name.
            Type l_objMailTypeInfo = p_objParams.objGenericMsgItem.GetType();
            f_DicMailProperties = new Dictionary<string, string>();
            // A non-appointment item throws InvalidCastException here, outside any try, so the
            // exception reaches the caller.
            AppointmentItem _appointment = (AppointmentItem)p_objParams.objGenericMsgItem;
            Subject = _appointment.Subject;
            #endregion
            // Collapses doubled separators in one pass, e.g. "D:\Out\\Cal" becomes "D:\Out\Cal";
            // three backslashes in a row become two.
            DestinationFolderPath = p_objParams.DestinationFolderPath;
            if (p_objParams.DestinationFolderPath.Contains(@"\\"))
                DestinationFolderPath = p_objParams.DestinationFolderPath.Replace(@"\\", @"\");
            // Gives the attachment folder segment a name when the subject is empty.
            if (string.IsNullOrEmpty(Subject))
                Subject = "No Subject";

            

            AppointmentItem m_objAppointmentItem = ((AppointmentItem)(p_objParams.objGenericMsgItem));

            // Runs on every save, before the lookup. If TryGetValue then finds no entry,
            // m_add_item_csv_export is null and the write step below throws outside any catch.
            createCSVFiles("APPOINTMENT", p_objFolder, _object_WriterParams, exportInstance,CurrentcsvFileName,false);
            exportInstance.TryGetValue("APPOINTMENT",out m_add_item_csv_export);
            // A column whose value throws before the Add below is left out of the row; the
            // remaining columns are still processed.
            foreach (string strHeaderItem in m_header_content["APPOINTMENT"].properties.Keys)
            {
                temp_data = new object();
                temp_data = "";
                try
                {
                    #region Attachment Path
                    // Joins one path per attachment, with " , " after every attachment except the
                    // last. Example: destination "D:\Out", subject "Meet" and files a.txt and
                    // b.pdf give "D:\Out\Meet\a.txt , D:\Out\Meet\b.pdf". An attachment with
                    // neither a FileName nor a DisplayName adds nothing.
                    if (strHeaderItem == "AttachmentPath")
                    {
                        if (p_objParams.objGenericMsgItem.Attachments != null)
                        {
                            for (int a = 0; a < p_objParams.objGenericMsgItem.Attachments.Count; a++)
                            {
                                TORTEZA.SysMessagingItems.Attachment m_objAttachment = (TORTEZA.SysMessagingItems.Attachment)p_objParams.objGenericMsgItem.Attachments[a];
                                if (a == p_objParams.objGenericMsgItem.Attachments.Count - 1)
                                {
                                    if (!string.IsNullOrEmpty(m_objAttachment.FileName))
                                    {
                                        Subject = RemoveInvalidCharsFromFileName(Subject);
                                        temp_data = temp_data + DestinationFolderPath + @"\" + Subject + @"\" + System.Convert.ToString(m_objAttachment.FileName);
                                    }
                                    else if (!string.IsNullOrEmpty(m_objAttachment.DisplayName))
                                    {
                                        Subject = RemoveInvalidCharsFromFileName(Subject);
                                        temp_data = temp_data + DestinationFolderPath + @"\" + Subject + @"\" + System.Convert.ToString(m_objAttachment.DisplayName);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(m_objAttachment.FileName))
                                    {
                                        Subject = RemoveInvalidCharsFromFileName(Subject);
                                        temp_data = temp_data + DestinationFolderPath + @"\" + Subject + @"\" + System.Convert.ToString(m_objAttachment.FileName) + " , ";
                                    }
                                    else if (!string.IsNullOrEmpty(m_objAttachment.DisplayName))
                                    {
                                        Subject = RemoveInvalidCharsFromFileName(Subject);
                                        temp_data = temp_data + DestinationFolderPath + @"\" + Subject + @"\" + m_objAttachment.DisplayName + " , ";
                                    }
                                }
                            }

                            // Catches doubles created by joining, e.g. a destination ending in "\"
                            // yields "D:\Out\\Meet", which becomes "D:\Out\Meet".
                            if (temp_data.ToString().Contains(@"\\"))
                                temp_data = temp_data.ToString().Replace(@"\\", @"\");

                            
                            // Attachments are written to disk only when this column is configured
                            // and the collection exists, even when it holds none.
                            SaveAllAttachmentsToDestFolder(p_objParams, true);
                        }
                    }

                    #endregion Attachment Path

                    #region NetMeetingType
                    else if (strHeaderItem == "NetMeetingType")
                    {
                        // Codes 0 to 4 get labels; any other value leaves the empty string.
                        switch (m_objAppointmentItem.NetMeetingType)
                        {
                            case 0:
                                temp_data = "Appointment";
                                break;
                            case 1:
                                temp_data = "Anniversary";
                                break;
                            case 2:
                                temp_data = "All Day Event";
                                break;
                            case 3:
                                temp_data = "Meeting Invitation";
                                break;
                            case 4:
                                temp_data = "Reminder";
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion NetMeetingType

                    #region BusyStatus
                    else if (strHeaderItem == "BusyStatus")
                    {
                        // Only 1 counts as Busy; every other status, 0 included, is written as
                        // Free.
                        if (m_objAppointmentItem.BusyStatus == 1)
                            temp_data = "Busy";
                        else
                            temp_data = "Free";
                    }
                    #endregion BusyStatus

                    #region Importance
                    else if (strHeaderItem == "Importance")
                    {
                        // Only High is written as such; every other importance level is written as
                        // Low.
                        if (m_objAppointmentItem.Importance == (int)Importance.High)
                            temp_data = "High";
                        else
                            temp_data = "Low";
                    }
                    #endregion

                    #region FolderPath
                    else if (strHeaderItem == "FolderPath")
                    {
                        // Uses the raw destination path, not the collapsed copy in
                        // DestinationFolderPath.
                        if (!string.IsNullOrEmpty(p_objParams.DestinationFolderPath))
                            temp_data = p_objParams.DestinationFolderPath;
                    }
                    #endregion

                    #region AbsoluteFilePath
                    else if (strHeaderItem == "AbsoluteFilePath")
                    {
                        // Example: destination "D:\Out" and folder path "Inbox" give
                        // "D:\Out\Inbox_Calendars.csv". With an empty destination the value stays
                        // "".
                        if (!string.IsNullOrEmpty(p_objParams.DestinationFolderPath))
                            temp_data = p_objParams.DestinationFolderPath + @"\" + p_objFolder.m_folderPath + "_Calendars.csv";
                        if (temp_data.ToString().Contains(@"\\"))
                            temp_data = temp_data.ToString().Replace(@"\\", @"\");
                    }
                    #endregion

                    #region HTMLBody
                    else if (strHeaderItem == "HTMLBody")
                    {
                        // Unlike the generic branch, this branch has no inner try. A failure goes
                        // to the outer catch, is logged, and leaves the column out.
                        temp_data = l_objMailTypeInfo.GetProperty(strHeaderItem).GetValue(p_objParams.objGenericMsgItem, null);
                    }
                    #endregion

                    #region RTFBody
                    else if (strHeaderItem == "RTFBody")
                    {
                        temp_data = l_objMailTypeInfo.GetProperty(strHeaderItem).GetValue(p_objParams.objGenericMsgItem, null);
                    }
                    #endregion

                    #region RecurrenceType
                    else if (strHeaderItem == "RecurrenceType")
                    {
                        // The case labels are int constant patterns, so they match only a boxed
                        // int. A value of any other type falls to default and becomes "".
                        temp_data = l_objMailTypeInfo.GetProperty(strHeaderItem).GetValue(p_objParams.objGenericMsgItem, null);
                        if (!string.IsNullOrEmpty(m_objAppointmentItem.RecurrenceString))
                        {
                            switch (temp_data)
                            {
                                case 0:
                                    temp_data = "Daily";
                                    break;
                                case 1:
                                    temp_data = "Weekly";
                                    break;
                                case 2:
                                    temp_data = "Monthly";
                                    break;
                                case 3:
                                    temp_data = "Yearly";
                                    break;
                                default:
                                    temp_data = "";
                                    break;
                            }
                        }
                        else
                        {
                            // A non-recurring item ends up as an empty string at the null check
                            // below.
                            temp_data = null;
                        }
                    }
                    #endregion
                    else if (strHeaderItem == "To")
                    {
                        try
                        {
                            // A null property makes ToString throw; the inner catch swallows it,
                            // and the column is still added as "".
                            var _to_mail = l_objMailTypeInfo.GetProperty(strHeaderItem).GetValue(p_objParams.objGenericMsgItem, null).ToString();
                            if (_to_mail != null && _to_mail.Contains(';'))
                            {
                                var _to_Mail_list = _to_mail.Split(';');
                                _to_mail = null;
                                foreach (var _to_Mail in _to_Mail_list)
                                {
                                    if (_to_Mail.Contains("@"))
                                    {
                                        _to_mail = _to_mail + _to_Mail + ";";
                                    }
                                }
                                temp_data = _to_mail;
                            }
                            else
                            {
                                // Without a ";" the raw property value is stored and converted to
                                // text at the Add.
                                temp_data = l_objMailTypeInfo.GetProperty(strHeaderItem).GetValue(p_objParams.objGenericMsgItem, null);
                            }
                        }
                        catch(Exception ex)
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            // A column with no matching property makes GetProperty return null;
                            // the exception is swallowed and the column is written as "".
                            temp_data = l_objMailTypeInfo.GetProperty(strHeaderItem).GetValue(p_objParams.objGenericMsgItem, null);
                        }
                        catch(Exception ex)
                        {
                        }
                    }

                    // Guarantees ToString below has an object, so each column that reaches this
                    // point yields a value.
                    if (temp_data == null)
                    {

                        temp_data = "";
                    }

                    // Add throws on a repeated column name; the outer catch logs it and the first
                    // value stays.
                    f_DicMailProperties.Add(strHeaderItem, System.Convert.ToString(temp_data.ToString()));

                    

                }
                catch (Exception ex)
                {
                    // Logs the failure; the column is not added to the row.
                    m_objLogFile.LogError(CLASS_NAME, "->" + funcName + " :: ", ex);
                    m_objLogFile.LogError(CLASS_NAME, "->" + funcName, " StackTrace:: " + ex.StackTrace);
                    if (temp_data == null)
                        temp_data = "";
                }
                finally
                {
                    if (temp_data != null)
                        temp_data = null;
                }
            }
            // The row is written only while the caller's disk-full flag is true.
            if (p_diskFullInfo == true)
            {
                // Checked before each write; when it reports a split, the shared file name follows
                // the exporter's new destination file.
                if (m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size))
                {
                    CurrentcsvFileName = Path.GetFileName(m_add_item_csv_export.m_DestinationFilePath);
                }
                // A failed AddEntry is the only way the method returns false.
                m_item_added = m_add_item_csv_export.AddEntry(f_DicMailProperties);
                if (!m_item_added) function_return = false;
                // Both fields get the CSV file's path, not the path of the calendar item itself.
                f_InfoObj.SavedFilePath = m_add_item_csv_export.m_DestinationFilePath;
                f_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;

                if (f_DicMailProperties != null)
                {
                    // The next call builds a fresh dictionary, so nothing carries over between
                    // rows.
                    f_DicMailProperties = null;
                }
            }
            // When the flag is false, no row is written and the method still returns true.
            return function_return;
        }
        #endregion SaveEmailasCSV

    }
}
