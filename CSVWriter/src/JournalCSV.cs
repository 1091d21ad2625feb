/*
 * Writes one journal item as a single row in the JOURNAL CSV export. SaveJournals walks the column
 * names from the JOURNAL header and builds each value. A value is one of: attachment paths, the
 * CSV's own path, a cleaned-up body, or a public property of the item with the same name as the
 * column, read by reflection. The finished row is appended through the CSVExport that the
 * base-class createCSVFiles places in exportInstance. The static CurrentcsvFileName carries the
 * output file name across calls, so a file created by a split keeps being used. The row is written
 * only when the disk-space flag is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;
using CSVExport;
using TORTEZA.Writer;
using Logger;

namespace CSVWriter
{
    class JournalCSV : CSVBaseClass
    {
        #region Constructor, Destructor

        private static readonly string CLASS_NAME = "CalendarToCSV";
        public static ExceptionLogger m_objLogFile = new ExceptionLogger(CLASS_NAME);

        #endregion

        #region Private Variables

        CreateWriterParams _object_WriterParams = null;
        Dictionary<string, CSVParams> m_header_content = null;
        /// <summary>
        /// Export objects keyed by item-type name; createCSVFiles fills this map and the JOURNAL
        /// key reads the export back.
        /// </summary>
        Dictionary<string, CSVExport.CSVExport> exportInstance = new Dictionary<string, CSVExport.CSVExport>();
        CSVExport.CSVExport m_add_item_csv_export = null;
        Dictionary<string, string> f_DicMailProperties = new Dictionary<string, string>();
        bool m_item_added = false;
        /// <summary>
        /// Threshold passed to split_csv_ifMaxSize_exceed; it stays 0 within this class.
        /// </summary>
        long m_CSV_Size = 0;
        string DestinationFolderPath = string.Empty;
        string AttachmentFolder = string.Empty;
        string Body = string.Empty;
        /// <summary>
        /// Shared by all instances, so the file name chosen after a split is reused by the next
        /// journal saved.
        /// </summary>
        public static string CurrentcsvFileName;

        #endregion

        #region Contructor
        /// <summary>
        /// The header map must contain the JOURNAL key, because SaveJournals reads it by indexer.
        /// </summary>
        public JournalCSV(CreateWriterParams p_objCreateParam)
        {
            m_header_content = p_objCreateParam.csv_headers;
            _object_WriterParams = p_objCreateParam;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Returns false only when AddEntry rejects the row. SavedFilePath is always null, and the
        /// written file is reported through f_InfoObj instead.
        /// </summary>
        internal bool SaveJournals(CreateParams p_objParams, out string SavedFilePath, bool p_diskFullInfo, TORTEZA.SysMessagingItems.Folder p_objFolder, ref ItemInfo f_InfoObj)
        {
            bool return_value = true;
            string m_function_name = "SaveJournals";
            SavedFilePath = null;
            f_DicMailProperties = new Dictionary<string, string>();
            object o_property_value;
            // Used for reflection: any column without a special case is read from a public
            // property whose name equals the column header.
            Type objItemType = p_objParams.objGenericMsgItem.GetType();
            // Only this local copy is collapsed, e.g. C:\\Out becomes C:\Out; the AbsoluteFilePath
            // branch still tests the raw value for emptiness.
            DestinationFolderPath = p_objParams.DestinationFolderPath;
            //In Outlook PST Destination Folder Path Is Gettng Comming As 2 Back Slash So Resolved.
            if (p_objParams.DestinationFolderPath.Contains(@"\\"))
                DestinationFolderPath = p_objParams.DestinationFolderPath.Replace(@"\\", @"\");

            // Becomes the sub-folder name in every attachment path written to the row.
            AttachmentFolder = p_objParams.DestinationFileNameWithoutExtension;
            JournalItem objJournalItem = (JournalItem)p_objParams.objGenericMsgItem;
            Body = objJournalItem.Body;
            // The key is the enum name of JOURNAL, the same key used to read the header map below.
            createCSVFiles(ItemType.JOURNAL.ToString(), p_objFolder, _object_WriterParams, exportInstance, CurrentcsvFileName, false);
            exportInstance.TryGetValue(ItemType.JOURNAL.ToString(), out m_add_item_csv_export);

            //Code to save items in CSV Starts
            foreach (string str_prop in m_header_content[ItemType.JOURNAL.ToString()].properties.Keys)
            {
                o_property_value = new object();
                o_property_value = "";
                try
                {
                    if (str_prop == "Attachments")
                    {
                        if (p_objParams.objGenericMsgItem.Attachments != null)
                        {
                            // Builds a list of paths joined by " , ". Each path is the destination
                            // folder, the attachment folder and the file name, falling back to the
                            // display name. For example, a.txt and b.pdf under C:\Out with folder
                            // Item1 give C:\Out\Item1\a.txt , C:\Out\Item1\b.pdf.
                            for (int index = 0; index < p_objParams.objGenericMsgItem.Attachments.Count; index++)
                            {
                                Attachment objAttachment = (Attachment)p_objParams.objGenericMsgItem.Attachments[index];
                                // Only the last attachment omits the separator. If that last
                                // attachment has neither name, nothing is added for it and the
                                // previous entry keeps its trailing " , ".
                                if (index == p_objParams.objGenericMsgItem.Attachments.Count - 1)
                                {
                                    if (!string.IsNullOrEmpty(objAttachment.FileName))
                                    {
                                        o_property_value = o_property_value + DestinationFolderPath + @"\" + AttachmentFolder + @"\" + Convert.ToString(objAttachment.FileName);
                                    }
                                    else if (!string.IsNullOrEmpty(objAttachment.DisplayName))
                                    {
                                        o_property_value = o_property_value + DestinationFolderPath + @"\" + AttachmentFolder + @"\" + Convert.ToString(objAttachment.DisplayName);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objAttachment.FileName))
                                    {
                                        o_property_value = o_property_value + DestinationFolderPath + @"\" + AttachmentFolder + @"\" + Convert.ToString(objAttachment.FileName) + " , ";
                                    }
                                    else if (!string.IsNullOrEmpty(objAttachment.DisplayName))
                                    {
                                        o_property_value = o_property_value + DestinationFolderPath + @"\" + AttachmentFolder + @"\" + objAttachment.DisplayName + " , ";
                                    }
                                }
                            }
                            // Removes any doubled backslash created when a piece already ended or
                            // began with one.
                            if (o_property_value.ToString().Contains(@"\\"))
                                o_property_value = o_property_value.ToString().Replace(@"\\", @"\");
                        }
                        // Runs whenever the Attachments column exists, even when the attachment
                        // list is null.
                        SaveAllAttachmentsToDestFolder(p_objParams, true);
                    }
                    else if (str_prop == "AbsoluteFilePath")
                    {
                        // Stays empty when no destination was given; otherwise C:\Out with folder
                        // path Inbox gives C:\Out\Inbox_Journals.csv. This path is built here, not
                        // taken from the export object.
                        if (!string.IsNullOrEmpty(p_objParams.DestinationFolderPath))
                            o_property_value = DestinationFolderPath + @"\" + p_objFolder.m_folderPath + "_Journals.csv";
                        if (o_property_value.ToString().Contains(@"\\"))
                            o_property_value = o_property_value.ToString().Replace(@"\\", @"\");
                    }
                    else if (str_prop == "Body")
                    {
                        // The RTF body is converted to plain text only when the plain body is null
                        // and the RTFBody property returns a value.
                        if (Body == null && objItemType.GetProperty("RTFBody").GetValue(p_objParams.objGenericMsgItem, null) != null)
                        {
                            o_property_value = get_rtf_content_to_plaint_text(objItemType.GetProperty("RTFBody").GetValue(p_objParams.objGenericMsgItem, null));
                        }
                        else if (Body.ToString().Contains(@"=0D=0A=") || Body.ToString().Contains(@"=3D") || Body.ToString().Contains("=0D=0A=\n"))		//Added for WF message issue
                        {
                            // The longer sequence ending in a newline is replaced first; replacing
                            // the shorter one first would leave a stray newline after each
                            // inserted line break. Then =3D becomes =, so a=3Db reads a=b.
                            Body = Body.ToString().Replace("=0D=0A=\n", Environment.NewLine);
                            Body = Body.ToString().Replace("=0D=0A=", Environment.NewLine);
                            Body = Body.ToString().Replace("=3D", "=");
                            o_property_value = Body;
                        }
                        else o_property_value = objItemType.GetProperty(str_prop).GetValue(p_objParams.objGenericMsgItem, null);
                    }
                    else
                    {
                        try
                        {
                            // GetProperty returns null for a column with no matching property; the
                            // resulting exception is swallowed, so the column stays an empty
                            // string.
                            o_property_value = objItemType.GetProperty(str_prop).GetValue(p_objParams.objGenericMsgItem, null);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // A null property value becomes an empty string, so every header column gets a
                    // text value.
                    if (o_property_value == null)
                    {
                        o_property_value = "";
                    }
                    f_DicMailProperties.Add(str_prop, Convert.ToString(o_property_value.ToString()));

                }
                catch (Exception e)
                {
                    // The error is logged and the column is still added with the value reached so
                    // far, keeping the row's column count intact.
                    m_objLogFile.LogError(CLASS_NAME, "->" + m_function_name + " :: ", e);
                    m_objLogFile.LogError(CLASS_NAME, "->" + m_function_name, " StackTrace:: " + e.StackTrace);
                    if (o_property_value == null)
                    {
                        o_property_value = "";
                    }
                    f_DicMailProperties.Add(str_prop, Convert.ToString(o_property_value.ToString()));

                }
                finally
                {
                    if (o_property_value != null)
                    {
                        o_property_value = null;
                    }
                }
            }
            //Code to save items in CSV Ends

            //Code to save items in CSV Starts
            if (p_diskFullInfo == true)
            {
                // When the export reports a split, the new file name is kept for the following
                // journals.
                if (m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size))
                {
                    CurrentcsvFileName = Path.GetFileName(m_add_item_csv_export.m_DestinationFilePath);
                }
                // This is the only call that appends the row; if it fails, the method returns
                // false.
                m_item_added = m_add_item_csv_export.AddEntry(f_DicMailProperties);
                if (!m_item_added) return_value = false;
                // Both fields report the file that received the row, which after a split is the
                // new file.
                f_InfoObj.SavedFilePath = m_add_item_csv_export.m_DestinationFilePath;
                f_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;
                if (f_DicMailProperties != null)
                {
                    f_DicMailProperties = null;
                }
            }
            //Code to save items in CSV Ends
            return return_value;
        }
        #endregion
    }
}
