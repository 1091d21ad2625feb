/*
 * Writes one task item as a row of a task CSV file. The constructor keeps the writer parameters
 * and their header map, which is keyed by item type. SaveTask hands the shared exportInstance map
 * to createCSVFiles for "TASK" and takes the exporter from it. It then walks the TASK header keys,
 * building each column value by a special rule or by reading the item property of the same name
 * through reflection, and stores every value as a string. The row goes to the exporter's AddEntry
 * only when p_diskFullInfo is true. CurrentcsvFileName is static, so every instance shares it.
 */
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;
using Logger;
using CSVExport;
using TORTEZA.Writer;

using System;
using System.IO;
using System.Collections.Generic;

namespace CSVWriter
{
  class TaskCSV : CSVBaseClass
  {
    static private String CLASS_NAME = "TaskToCSV";
    public static ExceptionLogger m_objLogFile = new ExceptionLogger(CLASS_NAME);
    CreateWriterParams _object_WriterParams = null;
    /// <summary>
    /// Must hold an entry under ItemType.TASK's name, or the header loop in SaveTask throws
    /// KeyNotFoundException before any column is built.
    /// </summary>
    private Dictionary<string, CSVParams> m_header_content = null;
    /// <summary>
    /// Passed to createCSVFiles on every SaveTask call and then read under the TASK key, so the
    /// exporter it holds persists across calls on this instance.
    /// </summary>
    private Dictionary<string, CSVExport.CSVExport> exportInstance = new Dictionary<string, CSVExport.CSVExport>();
    private CSVExport.CSVExport m_add_item_csv_export = null;
    private Dictionary<String, String> f_DicMailProperties = new Dictionary<String, String>();
    private bool m_item_bool = false;
    /// <summary>
    /// Passed as the size limit to split_csv_ifMaxSize_exceed before each row is added.
    /// </summary>
    Int64 m_CSV_Size = 0;
    String DestinationFolderPath = String.Empty;
    String AttachmentFolder = String.Empty;
    String Body = String.Empty;
    String Subject = String.Empty;
    String PlainTextBody1 = string.Empty;
    String PlainTextBody2 = string.Empty;
    String PlainTextBody3 = string.Empty;

    // Variable to hold initial csv file to append from individual.
    public static string CurrentcsvFileName;

    public TaskCSV(CreateWriterParams p_objCreateParam)
    {
      _object_WriterParams = p_objCreateParam;
      m_header_content = p_objCreateParam.csv_headers;
    }

    /// <summary>
    /// Returns false only when AddEntry fails. SavedFilePath is always set to null; the CSV path is
    /// reported through f_InfoObj instead.
    /// </summary>
    internal bool SaveTask(CreateParams p_objParams, out string SavedFilePath, bool p_diskFullInfo, Folder p_objFolder, ref ItemInfo f_InfoObj)
    {
        bool returnValue = true;
        String SaveMail = "SaveMail";
        SavedFilePath = null;
        // A fresh dictionary on each call keeps keys from the previous task out of this row, since
        // Dictionary.Add throws on a duplicate key.
        f_DicMailProperties = new Dictionary<String, String>();
        object property_value;
        Type tskType = p_objParams.objGenericMsgItem.GetType();
        // Throws InvalidCastException outside the loop's try if the generic item is not a
        // TaskItem.
        TaskItem objTask = (TaskItem)p_objParams.objGenericMsgItem;
        Subject = objTask.Subject;
        // The "No Subject" fallback becomes the subfolder name in the attachment paths below.
        if ((string.IsNullOrEmpty(Subject)))
            Subject = "No Subject";
        DestinationFolderPath = p_objParams.DestinationFolderPath;
        // Collapses doubled backslashes, e.g. "D:\Out\\Tasks" becomes "D:\Out\Tasks"; the
        // FolderPath and AbsoluteFilePath columns still use the raw value.
        if (p_objParams.DestinationFolderPath.Contains("\\\\"))
            DestinationFolderPath = p_objParams.DestinationFolderPath.Replace("\\\\", "\\");
        AttachmentFolder = p_objParams.DestinationFileNameWithoutExtension;

        TaskItem objItem = (TaskItem)p_objParams.objGenericMsgItem;
        Body = objItem.Body;

        createCSVFiles ("TASK", p_objFolder, _object_WriterParams, exportInstance,  CurrentcsvFileName, false);

        // Leaves m_add_item_csv_export null if no TASK exporter is present; it is only used when
        // p_diskFullInfo is true.
        exportInstance.TryGetValue(ItemType.TASK.ToString(), out m_add_item_csv_export);

        foreach (String header_key in m_header_content[ItemType.TASK.ToString()].properties.Keys)
        {
            property_value = new object();
            property_value = "";
            try
            {
                if (header_key == "AttachmentPath")
                {
                    if (p_objParams.objGenericMsgItem.Attachments != null)
                    {
                        // Joins paths with " , ", e.g. destination "D:\Out", subject "Plan" and
                        // files a.txt and b.pdf give "D:\Out\Plan\a.txt , D:\Out\Plan\b.pdf". An
                        // attachment with neither FileName nor DisplayName is skipped; if it is
                        // the last one, the previous separator stays at the end.
                        for (int i = 0; i < p_objParams.objGenericMsgItem.Attachments.Count; i++)
                        {
                            Attachment attach = (Attachment)p_objParams.objGenericMsgItem.Attachments[i];
                            if (i == p_objParams.objGenericMsgItem.Attachments.Count - 1)
                            {
                                if (!string.IsNullOrEmpty(attach.FileName))
                                {
                                    // Sanitizing rewrites the Subject field itself, so the folder
                                    // name matches the one the attachments are saved under.
                                    Subject = RemoveInvalidCharsFromFileName(Subject);
                                    property_value = property_value + DestinationFolderPath + "\\" + Subject + "\\" + Convert.ToString(attach.FileName);
                                }
                                else if (!string.IsNullOrEmpty(attach.DisplayName))
                                {
                                    Subject = RemoveInvalidCharsFromFileName(Subject);
                                    property_value = property_value + DestinationFolderPath + "\\" + Subject + "\\" + Convert.ToString(attach.DisplayName);
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(attach.FileName))
                                {
                                    Subject = RemoveInvalidCharsFromFileName(Subject);
                                    property_value = property_value + DestinationFolderPath + "\\" + Subject + "\\" + Convert.ToString(attach.FileName) + " , ";
                                }
                                else if (!string.IsNullOrEmpty(attach.DisplayName))
                                {
                                    Subject = RemoveInvalidCharsFromFileName(Subject);
                                    property_value = property_value + DestinationFolderPath + "\\" + Subject + "\\" + attach.DisplayName + " , ";
                                }
                            }
                        }
                        // Removes the double backslash produced when DestinationFolderPath already
                        // ends in a backslash.
                        if (property_value.ToString().Contains("\\\\"))
                            property_value = property_value.ToString().Replace("\\\\", "\\");
                        SaveAllAttachmentsToDestFolder(p_objParams, true);
                    }
                }
                else if (header_key == "Importance")
                {
                    // Every importance other than High, including normal, is written as "Low".
                    if (objTask.Importance == (int)Importance.High)
                        property_value = "High";
                    else
                        property_value = "Low";
                }
                else if (header_key == "IsRecurring")
                {
                    property_value = objTask.IsRecurring;
                }
                else if (header_key == "Reminder Set")
                {
                    property_value = objTask.ReminderSet;
                }
                else if (header_key == "Unread")
                {
                    property_value = objTask.UnRead;
                }
                else if (header_key == "MailNotificationRecipients")
                {
                    property_value = objTask.AlarmSendTo;
                }
                else if (header_key == "Subject")
                {
                    property_value = objTask.Subject;
                }
                else if (header_key == "FolderPath")
                {
                    if (!string.IsNullOrEmpty(p_objParams.DestinationFolderPath))
                        property_value = (p_objParams.DestinationFolderPath);
                }
                else if (header_key == "AbsoluteFilePath")
                {
                    if (!string.IsNullOrEmpty(p_objParams.DestinationFolderPath))
                        property_value = p_objParams.DestinationFolderPath + "\\" + p_objFolder.m_folderPath + "_Tasks.csv";

                    if (property_value.ToString().Contains("\\\\"))
                        property_value = property_value.ToString().Replace("\\\\", "\\");
                }
                else if (header_key == "Categories")
                {
                    // Strips line breaks and leading or trailing commas. A null Categories throws,
                    // which the outer catch logs, and the column is then missing from the row.
                    property_value = objTask.Categories.Replace("\r\n", "").Replace("\r", "").Trim(',');
                }
                else if (header_key == "Body")
                {
                    if (Body == null)
                    {
                        // A missing RTFBody property makes GetProperty return null and the call
                        // throws; the outer catch then drops this column.
                        if (tskType.GetProperty("RTFBody").GetValue(p_objParams.objGenericMsgItem, null) != null)
                        {
                            property_value = get_rtf_content_to_plaint_text(tskType.GetProperty("RTFBody").GetValue(p_objParams.objGenericMsgItem, null));
                        }

                    }
                    else if (Body.ToString().Contains("=0D=0A=") || Body.ToString().Contains("=3D") || Body.ToString().Contains("=0D=0A=\n"))
                    {
                        // The "=0D=0A=\n" form must be replaced first, otherwise the shorter
                        // pattern would match inside it and leave a stray newline.
                        Body = Body.ToString().Replace("=0D=0A=\n", Environment.NewLine);
                        Body = Body.ToString().Replace("=0D=0A=", Environment.NewLine);
                        Body = Body.ToString().Replace("=3D", "=");
                        property_value = Body;
                    }
                    else
                    {
                        // A body without those encoded sequences is read again through reflection
                        // rather than taken from the Body field.
                        property_value = tskType.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                    }
                }
                else
                {
                    // A header with no matching property is swallowed here, so that column is
                    // written as an empty string instead of being dropped.
                    try
                    {
                        property_value = tskType.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (property_value == null)
                {
                    property_value = "";
                }
                // Only reached when no exception occurred, so a failed column is absent from the
                // dictionary rather than empty.
                f_DicMailProperties.Add(header_key, Convert.ToString(property_value.ToString()));

            }
            catch (Exception process_e)
            {
                m_objLogFile.LogError(CLASS_NAME, "->" + SaveMail + " :: ",process_e);
                m_objLogFile.LogError(CLASS_NAME, "->" + SaveMail, " StackTrace:: " + process_e.StackTrace);
                if (property_value == null)
                {
                    property_value = "";
                }
            }
            finally
            {
                if (property_value != null)
                {
                    property_value = null;
                }
            }
        }

        // When false, nothing is written, the method still returns true and f_InfoObj is left
        // unchanged.
        if (p_diskFullInfo == true)
        {
            returnValue = true;
            // After a split, the static name is updated so that later createCSVFiles calls target
            // the new file.
            if (m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size))
            {
                // Update the Currentcsvfile name for Mailcontent.
                CurrentcsvFileName = Path.GetFileName(m_add_item_csv_export.m_DestinationFilePath);
            }
            m_item_bool = m_add_item_csv_export.AddEntry(f_DicMailProperties);
            if (!m_item_bool) returnValue = false;
            // Both paths point at the CSV file the row went into, not at any attachment.
            f_InfoObj.SavedFilePath = m_add_item_csv_export.m_DestinationFilePath;
            f_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;
            if (f_DicMailProperties != null)
            {
                f_DicMailProperties = null;
            }
        }
        return returnValue;
    }
  }
}
