/*
 * Builds one CSV row from a contact item and appends it to a shared contact CSV export. The
 * constructor keeps the writer parameters and their per-item-type column configuration.
 * SaveContacts must run after construction: it calls createCSVFiles with the exporter dictionary,
 * then looks up the CONTACT exporter in it. It fills a column-to-text dictionary, using special
 * handling for attachments, the file path and the body, and reflection for every other column.
 * When p_diskFullInfo is true it may split the CSV before adding the row, and it records the
 * static CurrentcsvFileName so later calls use that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using TORTEZA.Writer.SysWriterCommon;
using Logger;
using TORTEZA.Writer;
using CSVExport;
using TORTEZA.SysMessagingItems;

namespace CSVWriter
{
    class ContactsCSV : CSVBaseClass
    {
        /// <summary>
        /// Used both as the logger's name and as the class tag in every error entry written by
        /// SaveContacts.
        /// </summary>
        private static string CLASS_NAME = "CalendarToCSV";
        public static ExceptionLogger m_objLogFile = new ExceptionLogger(CLASS_NAME);

        private CreateWriterParams _object_WriterParams = null;
        private Dictionary<string, CSVParams> m_header_content = null;
        /// <summary>
        /// Exporters keyed by item-type string; this is an instance field, so it persists across
        /// SaveContacts calls on the same object.
        /// </summary>
        private Dictionary<string, CSVExport.CSVExport> exportInstance = new Dictionary<string, CSVExport.CSVExport>();
        private CSVExport.CSVExport m_add_item_csv_export = null;
        private Dictionary<string, string> f_DicMailProperties = new Dictionary<string, string>();
        private bool m_item_bool = false;
        private long m_CSV_Size = 0;
        private string DestinationFolderPath = string.Empty;
        private string AttachmentFolder = string.Empty;
        private string Body = string.Empty;
        /// <summary>
        /// Static, so all instances share it; it is passed to createCSVFiles and replaced after a
        /// split.
        /// </summary>
        public static string CurrentcsvFileName;
        public ContactsCSV(CreateWriterParams p_objCreateParam)
        {
            _object_WriterParams = p_objCreateParam;
            // Keyed by item-type string; SaveContacts reads the "CONTACT" entry, and its property
            // keys set the column order.
            m_header_content = p_objCreateParam.csv_headers;
        }
        /// <summary>
        /// Returns false only when the exporter rejects the row; errors on individual columns are
        /// logged and the column is written with whatever value it held.
        /// </summary>
        internal bool SaveContacts(CreateParams p_objParams, out string SavedFilePath, bool p_diskFullInfo, Folder p_objFolder, ref ItemInfo f_InfoObj)
        {
            bool retVal = true;
            string MethodName = "SaveMail";
            SavedFilePath = null;
            f_DicMailProperties = new Dictionary<string, string>();
            object val;
            Type ObjType = p_objParams.objGenericMsgItem.GetType();
            DestinationFolderPath = p_objParams.DestinationFolderPath;

            // Collapses each pair of backslashes, e.g. D:\exp\\contacts becomes D:\exp\contacts; a
            // run of three leaves two.
            if (p_objParams.DestinationFolderPath.Contains(@"\\"))
                DestinationFolderPath = p_objParams.DestinationFolderPath.Replace(@"\\", @"\");

            AttachmentFolder = p_objParams.DestinationFileNameWithoutExtension;

            // Outside any try block, so a non-contact item throws InvalidCastException to the
            // caller.
            ContactItem _objContactItem = (ContactItem)p_objParams.objGenericMsgItem;
            Body = _objContactItem.Body;

            createCSVFiles("CONTACT", p_objFolder, _object_WriterParams, exportInstance, CurrentcsvFileName, p_objParams.ExportIntoSingleCSV);

            // Leaves m_add_item_csv_export null when no CONTACT exporter is registered.
            exportInstance.TryGetValue(ItemType.CONTACT.ToString(), out m_add_item_csv_export);


            foreach (string Item in m_header_content[ItemType.CONTACT.ToString()].properties.Keys)
            {
                // Each column starts as "", so a column that yields nothing is written empty.
                val = new object();
                val = "";
                try
                {
                    if (Item == "Attachments")
                    {
                        if (p_objParams.objGenericMsgItem.Attachments != null)
                        {
                            // Example: with folder D:\out, AttachmentFolder msg1 and attachments
                            // a.txt and b.pdf, the value becomes "D:\out\msg1\a.txt ,
                            // D:\out\msg1\b.pdf"; only the last entry has no separator, and an
                            // attachment with neither name adds nothing.
                            for (int Index = 0; Index < p_objParams.objGenericMsgItem.Attachments.Count; Index++)
                            {

                                Attachment f_AttachObj = (Attachment)p_objParams.objGenericMsgItem.Attachments[Index];
                                if (Index == p_objParams.objGenericMsgItem.Attachments.Count - 1)
                                {
                                    if (!string.IsNullOrEmpty(f_AttachObj.FileName))
                                    {
                                        val = val + DestinationFolderPath + @"\" + AttachmentFolder + "\\" + Convert.ToString(f_AttachObj.FileName);
                                    }
                                    else if (!string.IsNullOrEmpty(f_AttachObj.DisplayName))
                                    {
                                        val = val + DestinationFolderPath + @"\" + AttachmentFolder + "\\" + Convert.ToString(f_AttachObj.DisplayName);
                                    }

                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(f_AttachObj.FileName))
                                    {
                                        val = val + DestinationFolderPath + @"\" + AttachmentFolder + "\\" + Convert.ToString(f_AttachObj.FileName) + " , ";
                                    }
                                    else if (!string.IsNullOrEmpty(f_AttachObj.DisplayName))
                                    {
                                        val = val + DestinationFolderPath + @"\" + AttachmentFolder + "\\" + f_AttachObj.DisplayName + " , ";
                                    }
                                }
                            }
                            if (val.ToString().Contains(@"\\"))
                                val = val.ToString().Replace(@"\\", @"\");
                        }
                        // Runs whenever the Attachments column is configured, whether or not the
                        // collection was null.
                        SaveAllAttachmentsToDestFolder(p_objParams, true);
                    }
                    else if (Item == "AbsoluteFilePath")
                    {
                        if (!string.IsNullOrEmpty(p_objParams.DestinationFolderPath))
                            val = DestinationFolderPath + @"\" + p_objFolder.m_folderPath + "_Contacts.csv";

                        if (val.ToString().Contains(@"\\"))
                            val = val.ToString().Replace(@"\\", @"\");
                    }
                    else if (Item == "Body")
                    {
                        // If both Body and RTFBody are null, the next branch's Body.ToString()
                        // throws, and the outer catch writes "".
                        if (Body == null && ObjType.GetProperty("RTFBody").GetValue(p_objParams.objGenericMsgItem, null) != null)
                        {
                            val = get_rtf_content_to_plaint_text(ObjType.GetProperty("RTFBody").GetValue(p_objParams.objGenericMsgItem, null));
                        }
                        else if ((Body.ToString().Contains("=0D=0A=") || Body.ToString().Contains("=3D")) || Body.ToString().Contains("=0D=0A=\n"))
                        {
                            // Must run before the next Replace; otherwise "=0D=0A=\n" would be
                            // replaced first by its prefix and leave a stray "\n" after the
                            // newline.
                            Body = Body.ToString().Replace("=0D=0A=\n", Environment.NewLine);
                            Body = Body.ToString().Replace("=0D=0A=", Environment.NewLine);
                            Body = Body.ToString().Replace("=3D", "=");
                            val = Body;
                        }
                        else
                            val = ObjType.GetProperty(Item).GetValue(p_objParams.objGenericMsgItem, null);
                    }
                    else
                    {
                        try
                        {
                            // If the item has no property of that name, GetProperty returns null,
                            // so the call throws; the swallowed exception leaves val as "".
                            val = ObjType.GetProperty(Item).GetValue(p_objParams.objGenericMsgItem, null);
                        }
                        catch (Exception e1) { }
                    }
                    if (val == null)
                    {
                        val = "";
                    }
                    // Keys cannot collide, because they come from a dictionary's key set and the
                    // dictionary is recreated on each call.
                    f_DicMailProperties.Add(Item, Convert.ToString(val.ToString()));
                }
                catch (Exception Exp)
                {
                    // val keeps whatever it held before the failure, such as a partly built
                    // attachment list, and that value is still recorded.
                    m_objLogFile.LogError(CLASS_NAME, "->" + MethodName + " :: ", Exp);
                    m_objLogFile.LogError(CLASS_NAME, "->" + MethodName, " StackTrace:: " + Exp.StackTrace);
                    if (val == null)
                    {
                        val = "";
                    }
                    f_DicMailProperties.Add(Item, Convert.ToString(val.ToString()));
                }
                finally
                {
                    if (val != null)
                    {
                        val = null;
                    }
                }
            }

            // When this is false, the row is built but never written, and the method returns true.
            if (p_diskFullInfo == true)
            {
                // After a split, the static name picks up the new file so that later
                // createCSVFiles calls use it.
                if (m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size))
                {
                    CurrentcsvFileName = Path.GetFileName(m_add_item_csv_export.m_DestinationFilePath);
                }

                m_item_bool = m_add_item_csv_export.AddEntry(f_DicMailProperties);
                if (!m_item_bool) retVal = false;

                // Both paths point at the CSV file that received the row, not at a per-item file.
                f_InfoObj.SavedFilePath = m_add_item_csv_export.m_DestinationFilePath;
                f_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;


                if (f_DicMailProperties != null)
                {
                    f_DicMailProperties = null;
                }
            }
            return retVal;
        }
    }
}
