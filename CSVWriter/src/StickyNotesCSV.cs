/*
 * Turns one sticky-note item into a row of the STICKYNOTE CSV file. SaveStickyNotes sets up the
 * exporter through createCSVFiles, builds one text cell per column of the STICKYNOTE header set,
 * and passes the row to AddEntry. Most columns are read by reflection from the item's public
 * property of the same name, while Attachments, AbsoluteFilePath and Body have their own handling.
 * The Attachments column also saves the attachments to disk. The static CurrentcsvFileName goes
 * into createCSVFiles and takes the exporter's file name after a split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Logger;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;
using CSVExport;

namespace CSVWriter
{
    class StickyNotesCSV : CSVBaseClass
    {
        /// <summary>
        /// Declared as CLASS_NAME.
        /// </summary>
        private static string CLASS_NAME = "StickyNotesCSV";
        /// <summary>
        /// Declared as ExceptionLogger for log purpose.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger(CLASS_NAME);
        CreateWriterParams _object_WriterParams = null;
        Dictionary<string, CSVParams> m_header_content = null;
        Dictionary<string, CSVExport.CSVExport> exportInstance = new Dictionary<string, CSVExport.CSVExport>();
        CSVExport.CSVExport m_add_item_csv_export = null;
        /// <summary>
        /// Per-note column map, replaced at the start of each call and set to null after the row is
        /// written.
        /// </summary>
        private Dictionary<string, string> f_DicMailProperties = new Dictionary<string, string>();
        private bool m_item_bool = false;
        /// <summary>
        /// Passed to split_csv_ifMaxSize_exceed; nothing here changes it from 0.
        /// </summary>
        private long m_CSV_Size = 0;

        private string DestinationFolderPath = string.Empty;
        /// <summary>
        /// Destination file name without extension, used as the folder segment of each listed
        /// attachment path.
        /// </summary>
        private string AttachmentFolder = string.Empty;
        /// <summary>
        /// The note's body text. When it is null, the Body column tries the RTFBody property
        /// instead.
        /// </summary>
        private string Body = string.Empty;
        public static string CurrentcsvFileName = null;


        /// <summary> 
        /// Constructor of StickyNotesCSV class.
        /// </summary>
        /// <param name="p_objCreateParam">It is of type CreateWriterParams and referred for CSV Writer.</param>
        public StickyNotesCSV(CreateWriterParams p_objCreateParam)
        {
            _object_WriterParams = p_objCreateParam;
            m_header_content = p_objCreateParam.csv_headers;
        }
        /// <summary>
        /// This method makes writing of Sticky Note Item to CSV file.
        /// </summary>
        /// <param name="p_objParams">It is of type CreateParams and referred for CSV Writer.</param>
        /// <param name="SavedFilePath">It is of type string and referred for out parameter for Saved File path.</param>
        /// <param name="p_diskFullInfo">It is of type bool and referred for handling Disk Full Condition.</param>
        /// <param name="p_objFolder">It is of type Folder and referred for Folder details.</param>
        /// <param name="f_InfoObj">It is of type ItemInfo and referred for Item Informations.</param>
        /// <returns>Return as bool for exit or not.</returns>
        internal bool SaveStickyNotes(CreateParams p_objParams, out string SavedFilePath, bool p_diskFullInfo, Folder p_objFolder, ref ItemInfo f_InfoObj)
        {
            bool bret = true;
            const string FUNCTION_NAME = "SaveStickyNotes";

            SavedFilePath = null;
            f_DicMailProperties = new Dictionary<string, string>();
            dynamic properties_output = new object();
            // The runtime type of the item, so the reflection below finds properties of the
            // concrete class, such as RTFBody.
            System.Type _objectType = p_objParams.objGenericMsgItem.GetType();
            DestinationFolderPath = p_objParams.DestinationFolderPath;
            if (p_objParams.DestinationFolderPath.Contains("\\\\"))
                DestinationFolderPath = p_objParams.DestinationFolderPath.Replace("\\\\", "\\");
            AttachmentFolder = p_objParams.DestinationFileNameWithoutExtension;

            // The cast runs before createCSVFiles, so an item that is not a NoteItem throws before
            // any exporter is set up.
            NoteItem NoteItemObject = (NoteItem)p_objParams.objGenericMsgItem;
            Body = NoteItemObject.Body;

            createCSVFiles(ItemType.STICKYNOTE.ToString(), p_objFolder, _object_WriterParams, exportInstance, CurrentcsvFileName, false);
            exportInstance.TryGetValue(ItemType.STICKYNOTE.ToString(), out m_add_item_csv_export);
            foreach (string keyList in m_header_content[ItemType.STICKYNOTE.ToString()].properties.Keys)
            {
                properties_output = new object();
                properties_output = "";
                try
                {
                    if (keyList == "Attachments")
                    {
                        if (p_objParams.objGenericMsgItem.Attachments != null)
                        {
                            // Lists each attachment as the destination folder, then
                            // AttachmentFolder, then FileName, falling back to DisplayName, with "
                            // , " after every entry except the last. An attachment with neither
                            // name adds nothing, which leaves a trailing separator when it is the
                            // last one.
                            for (int i = 0; i < p_objParams.objGenericMsgItem.Attachments.Count; i++)
                            {
                                Attachment att = (Attachment)p_objParams.objGenericMsgItem.Attachments[i];
                                if (i == p_objParams.objGenericMsgItem.Attachments.Count - 1)
                                {
                                    if (!string.IsNullOrEmpty(att.FileName))
                                    {
                                        properties_output = properties_output + DestinationFolderPath + @"\" + AttachmentFolder + @"\" + Convert.ToString(att.FileName);
                                    }
                                    else if (!string.IsNullOrEmpty(att.DisplayName))
                                    {
                                        properties_output = properties_output + DestinationFolderPath + @"\" + AttachmentFolder + @"\" + Convert.ToString(att.DisplayName);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(att.FileName))
                                    {
                                        properties_output = properties_output + DestinationFolderPath + @"\" + AttachmentFolder + @"\" + Convert.ToString(att.FileName) + " , ";
                                    }
                                    else if (!string.IsNullOrEmpty(att.DisplayName))
                                    {
                                        properties_output = properties_output + DestinationFolderPath + @"\" + AttachmentFolder + @"\" + att.DisplayName + " , ";
                                    }
                                }
                            }
                            // Collapses doubled backslashes, e.g. an empty AttachmentFolder makes
                            // the two separators meet.
                            if (properties_output.ToString().Contains("\\\\"))
                                properties_output = properties_output.ToString().Replace("\\\\", "\\");
                        }

                        // Runs whenever the Attachments column exists, even when the attachment
                        // list is null.
                        SaveAllAttachmentsToDestFolder(p_objParams, true);

                    }
                    else if (keyList == "AbsoluteFilePath")
                    {
                        if (!string.IsNullOrEmpty(p_objParams.DestinationFolderPath))
                            properties_output = m_add_item_csv_export.m_DestinationFilePath;
                        if (properties_output.ToString().Contains("\\\\"))
                            properties_output = properties_output.ToString().Replace("\\\\", "\\");
                    }
                    else if (keyList == "Body")
                    {
                        // With a null Body, a non-null RTFBody is converted to plain text. A null
                        // Body with a null RTFBody fails at Body.ToString() in the next condition
                        // and ends in the catch. Otherwise, the quoted-printable sequences =0D=0A=
                        // and =3D are decoded, and any other body is read by reflection.
                        if (Body == null && _objectType.GetProperty("RTFBody").GetValue(p_objParams.objGenericMsgItem, null) != null)
                        {
                            properties_output = get_rtf_content_to_plaint_text(_objectType.GetProperty("RTFBody").GetValue(p_objParams.objGenericMsgItem, null));
                        }
                        else if (Body.ToString().Contains("=0D=0A=") || Body.ToString().Contains("=3D") || Body.ToString().Contains("=0D=0A=\n"))
                        {
                            // The form ending in a newline is replaced first so that its newline
                            // is consumed, e.g. "a=0D=0A=\nb" becomes a, a line break, then b.
                            Body = Body.ToString().Replace("=0D=0A=\n", Environment.NewLine);
                            Body = Body.ToString().Replace("=0D=0A=", Environment.NewLine);
                            Body = Body.ToString().Replace("=3D", "=");
                            properties_output = Body;
                        }
                        else
                            properties_output = _objectType.GetProperty(keyList).GetValue(p_objParams.objGenericMsgItem, null);
                    }
                    else
                    {
                        try { 
                        // A missing property or failing getter is swallowed here and leaves the
                        // empty string.
                        properties_output = _objectType.GetProperty(keyList).GetValue(p_objParams.objGenericMsgItem, null);
                        }
                        catch(Exception)
                        {}
                    }
                    if (properties_output == null)
                    {
                        // A null property value becomes an empty cell.
                        properties_output = "";
                    }
                    f_DicMailProperties.Add(keyList, Convert.ToString(properties_output.ToString()));

                }
                catch (Exception ex)
                {
                    // The catch keeps whatever text was built before the exception, e.g. part of
                    // the attachment list.
                    m_objLogFile.LogError(CLASS_NAME, "->" + FUNCTION_NAME + " :: ", ex);
                    m_objLogFile.LogError(CLASS_NAME, "->" + FUNCTION_NAME, " StackTrace:: " + ex.StackTrace);
                    if (properties_output == null)
                    {
                        properties_output = "";
                    }
                    f_DicMailProperties.Add(keyList, Convert.ToString(properties_output.ToString()));
                }

            }

            // When p_diskFullInfo is false, the row is built but not written and f_InfoObj is left
            // unchanged.
            if (p_diskFullInfo)
            {
                // On a split, the static file name is updated so that later createCSVFiles calls
                // receive it.
                if (m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size))
                {
                    CurrentcsvFileName = System.IO.Path.GetFileName(m_add_item_csv_export.m_DestinationFilePath);
                }
                m_item_bool = m_add_item_csv_export.AddEntry(f_DicMailProperties);
                // AddEntry returning false makes the method return false. f_InfoObj then gets the
                // CSV path for both of its path fields.
                if (!m_item_bool) bret = false;
                f_InfoObj.SavedFilePath = m_add_item_csv_export.m_DestinationFilePath;
                f_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;
                if (f_DicMailProperties != null)
                {
                    f_DicMailProperties = null;
                }
            }
            return bret;
        }
    }
}
