/*
 * Turns one distribution-list item into CSV rows in the DISTRIBUTIONLIST export, one row per
 * member. SaveDistributionList takes the column names from the header map given at construction
 * and fills each column from the group name or from the member's name and e-mail. It appends each
 * row through the CSVExport that the base-class createCSVFiles places in exportInstance. The
 * static CurrentcsvFileName carries the output file name across calls, so later items keep using a
 * file created by a split. Rows are written only when the disk-space flag is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;
using CSVExport;
using TORTEZA.Writer;
using Logger;

namespace CSVWriter
{
    class DistributionListCSV : CSVBaseClass
    {
        #region Constructor, Destructor

        private static readonly string CLASS_NAME = "CalendarToCSV";
        public static ExceptionLogger m_objLogFile = new ExceptionLogger(CLASS_NAME);

        #endregion

        #region Private Variables

        CreateWriterParams _object_WriterParams = null;
        Dictionary<string, CSVParams> m_header_content = null;
        /// <summary>
        /// Export objects keyed by item-type name; createCSVFiles fills this map and the same key
        /// reads the export back.
        /// </summary>
        Dictionary<string,CSVExport.CSVExport> exportInstance = new Dictionary<string,CSVExport.CSVExport>();
        CSVExport.CSVExport m_add_item_csv_export = null;
        Dictionary<string, string> f_DicMailProperties = null;
        bool m_item_added = false;
        /// <summary>
        /// Threshold passed to split_csv_ifMaxSize_exceed; it stays 0 within this class.
        /// </summary>
        long m_CSV_Size = 0;
        string DestinationFolderPath = string.Empty;
        string AttachmentFolder = string.Empty;
        string Name = string.Empty;
        /// <summary>
        /// Static, so every instance shares it: after a split it holds the new file name, and the
        /// next call hands it to createCSVFiles.
        /// </summary>
        public static string CurrentcsvFileName;

        #endregion

        #region Contructor
        /// <summary>
        /// The header map must hold a DISTRIBUTIONLIST entry before SaveDistributionList runs,
        /// because that entry is read by indexer and a missing key throws.
        /// </summary>
        public DistributionListCSV(CreateWriterParams p_objCreateParam)
        {
            m_header_content = p_objCreateParam.csv_headers;
            _object_WriterParams = p_objCreateParam;
        }

        #endregion

        #region Methods
        /// <summary>
        /// SavedFilePath is always null and the result is true unless a member's row could not be
        /// written; the real output location is reported through f_InfoObj.
        /// </summary>
        internal bool SaveDistributionList(CreateParams p_objParams, out string SavedFilePath, bool p_diskFullInfo, TORTEZA.SysMessagingItems.Folder p_objFolder, ref ItemInfo f_InfoObj)
        {
            bool return_value = true;
            string m_function_name = "SaveMail";
            SavedFilePath = null;
            f_DicMailProperties = new Dictionary<string, string>();
            object o_property_value;
            Type mtype1 = p_objParams.objGenericMsgItem.GetType();
            // Collapses doubled backslashes, e.g. C:\\Out becomes C:\Out; the caller's path object
            // is left as passed.
            DestinationFolderPath = p_objParams.DestinationFolderPath;
            //In Outlook PST Destination Folder Path Is Gettng Comming As 2 Back Slash So Resolved.
            if (p_objParams.DestinationFolderPath.Contains(@"\\"))
                DestinationFolderPath = p_objParams.DestinationFolderPath.Replace(@"\\", @"\");
            AttachmentFolder = p_objParams.DestinationFileNameWithoutExtension;
            // The cast throws unless the generic item really is a DistListItem, and nothing here
            // catches that exception.
            DistListItem objDistListItem = (DistListItem)p_objParams.objGenericMsgItem;
            Name = objDistListItem.DLName;
            // Passing the shared CurrentcsvFileName lets this item continue the file that earlier
            // items used.
            createCSVFiles("DISTRIBUTIONLIST", p_objFolder, _object_WriterParams, exportInstance, CurrentcsvFileName, false);
            exportInstance.TryGetValue("DISTRIBUTIONLIST", out m_add_item_csv_export);

            IEnumerable<DistListEntry> iem;
            // A group with no members still yields one row: a single blank entry is used, so Group
            // Name is filled and a null member name or e-mail becomes an empty string.
            if (objDistListItem.Members != null && objDistListItem.Members.Count > 0)
            {
                iem = objDistListItem.Members.Cast<DistListEntry>();
            }
            else
            {
                iem = new List<DistListEntry>() { new DistListEntry() };
            }

            foreach (DistListEntry distListEntry in iem)
            {
                //for each contact In DL
                //Code to save items in CSV Starts
                f_DicMailProperties = new Dictionary<string, string>();
                // Columns follow the key order of the header's properties dictionary, and a fresh
                // dictionary per member gives one CSV row per member.
                foreach (string str_prop in m_header_content["DISTRIBUTIONLIST"].properties.Keys)
                {
                    o_property_value = new object();
                    o_property_value = "";
                    try
                    {
                        // Only these three columns are mapped; every other header column gets an
                        // empty string.
                        if (str_prop == "Group Name")
                        {
                                if (Name != null)
                                {
                                    o_property_value = Name;
                                }
                        }
                        else if(str_prop == "Contact Name")
                        {
                            o_property_value = distListEntry.Name;
                        }
                        else if (str_prop == "Email")
                        {
                            o_property_value = distListEntry.EmailID;
                        }

                        // A null member field becomes an empty string, so the ToString call below
                        // cannot fail on it.
                        if (o_property_value == null)
                        {
                            o_property_value = "";
                        }
                        f_DicMailProperties.Add(str_prop, Convert.ToString(o_property_value.ToString()));

                    }
                    catch (Exception e)
                    {
                        // The error is logged and the column is still added with whatever value
                        // had been reached, so the row keeps every header column.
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
                    // When the export reports a split, the new file's name is stored for later
                    // items and later calls.
                    if (m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size))
                    {
                        CurrentcsvFileName = Path.GetFileName(m_add_item_csv_export.m_DestinationFilePath);
                    }
                    m_item_added = m_add_item_csv_export.AddEntry(f_DicMailProperties);
                    // A failed AddEntry makes the result false, but the loop still goes on with
                    // the remaining members.
                    if (!m_item_added) return_value = false;
                    // Overwritten for each member, so after the loop it names the file that
                    // received the last row.
                    f_InfoObj.SavedFilePath = m_add_item_csv_export.m_DestinationFilePath;
                    f_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;
                    if (f_DicMailProperties != null)
                    {
                        f_DicMailProperties = null;
                    }
                }
                //Code to save items in CSV Ends
            }//foreach (DistListEntry distListEntry in iem)

            // Also true when p_diskFullInfo is false; in that case no row was written.
            return return_value;
        }
        #endregion
    }
}
