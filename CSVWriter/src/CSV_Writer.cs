/*
 * Writes messaging items and generic record entities as rows of CSV files, keeping one exporter
 * per item kind. AddItem works out the item's kind and creates that kind's CSVExport on first use
 * through createCSVFiles. It then reads every configured header property from the item by
 * reflection into a name-to-text row, and hands the row to the exporter after a size-split check.
 * Generic entities take the same route through ExportGenericEntities. HTML and RTF bodies become
 * plain text by round-tripping through temp files and a shared UseOffice converter. Each AddItem
 * call raises one success or failure event, and Release disposes the converter, deletes the temp
 * folder and saves every exporter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;
using TORTEZA.Writer;
using System.Security.Cryptography;
using System.IO;
using CSVExport;
using Logger;
using SautinSoft;

namespace CSVWriter
{
    /// <summary>
    /// AddItem and the two converters share the current exporter and the temp file paths through
    /// fields, so each AddItem call sets those fields before any conversion reads them.
    /// </summary>
    public class CSV_Writer : IWriter
    {
        /// <summary>
        /// Nothing in this class raises this event, and RaiseOnExportDriveFull throws
        /// NotSupportedException.
        /// </summary>
        public event ExportDriveFull OnExportDriveFull;
        public event ExportFailure OnExportFailure;
        public event ExportSuccess OnExportSuccess;
        /// <summary>
        /// Messaging items are written only while this is true, and generic entities are written
        /// whatever its value. The DiskFullContinue property reads and sets the same field.
        /// </summary>
        public bool m_blDiskFullContinue;
        /// <summary>
        /// Nothing in this class raises this event, and RaiseOnFileNameChanged throws
        /// NotSupportedException.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Created on the first HTML or RTF conversion and reused for every later one, until
        /// Release disposes it and sets it back to null.
        /// </summary>
        UseOffice m_objOffice = null;
        /// <summary>
        /// These four stream fields are used only inside one conversion call and are set back to
        /// null in that call's finally block.
        /// </summary>
        private FileStream m_destination_file_stream = null;
        private StreamReader m_destination_stream_reader = null;
        private FileStream m_source_file_stream = null;
        private StreamWriter m_source_stream_writer = null;
        private string m_DestinationFolderPath = null;
        /// <summary>
        /// Exporter for the item being added. It is fetched from exportInstance on each call, and
        /// it is null when the kind is unknown or its exporter could not be created.
        /// </summary>
        private CSVExport.CSVExport m_add_item_csv_export = null;

        /// <summary>
        /// Temp folder of the latest AddItem call, which Release deletes recursively.
        /// </summary>
        string temp_storage = string.Empty;
        /// <summary>
        /// AddItem assigns new GUID-based names to these four paths on every call, so the HTML and
        /// RTF conversions of one item never share a file.
        /// </summary>
        string m_source_html_file = null;
        string m_destination_text_file_for_html = null;
        string m_destination_text_file_for_rtf = null;
        string m_source_rtf_file = null;
        bool m_item_added = false;
        /// <summary>
        /// One exporter per kind key: APPOINTMENT, NOTE, CONTACT, or a generic entity's full type
        /// name. Each is created when the first item of that kind arrives and kept until Release
        /// saves it.
        /// </summary>
        Dictionary<string, CSVExport.CSVExport> exportInstance = null;
        /// <summary>
        /// Per-kind settings taken from the create parameters. Each entry gives the output file
        /// name, and its property keys are the item property names read into each row.
        /// </summary>
        Dictionary<string, CSVParams> m_header_content = null;
        /// <summary>
        /// Limit passed to split_csv_ifMaxSize_exceed before every write. It is copied from
        /// SizeLimit each time an exporter is created.
        /// </summary>
        long m_CSV_Size = 0;
        string m_Saved_file_path = string.Empty;
        string m_Original_file_path = string.Empty;
        /// <summary>
        /// Static, so every writer instance logs through the same logger.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("CSVWriter");

        CreateWriterParams _object_WriterParams = null;

        /// <summary>
        /// Only stores the parameters, because exporters are created lazily per kind. If this
        /// throws, the error is only logged, the header map stays null, and every later AddItem
        /// ends in its catch and raises a failure event.
        /// </summary>
        public CSV_Writer(CreateWriterParams p_objCreateParam)
        {
            try
            {
                exportInstance = new Dictionary<string, CSVExport.CSVExport>();
                m_header_content = p_objCreateParam.csv_headers;
                _object_WriterParams = p_objCreateParam;

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", "CSVWriter Constructor", "Exception : " + ex);
            }
        }

        /// <summary>
        /// Builds and registers the exporter for one kind key. Nothing happens when the key has no
        /// header entry, and any exception is swallowed. Callers find out about a failure only
        /// because the following TryGetValue leaves the exporter null.
        /// </summary>
        private void createCSVFiles(string pString_key)
        {
            CSVExportParams objExportParams = null;
            try
            {
                if (_object_WriterParams.csv_headers.ContainsKey(pString_key))
                {
                    CSVExport.CSVExport add_item_csv_export = null;
                    objExportParams = new CSVExportParams();
                    objExportParams.sDestinationPath = _object_WriterParams.p_strPath;
                    objExportParams.sFileName = m_header_content[pString_key].csv_file_name;
                    // The same SizeLimit is copied on every creation, so all kinds share one size
                    // limit.
                    m_CSV_Size = _object_WriterParams.SizeLimit;
                    if (objExportParams != null)
                    {
                        m_Saved_file_path = objExportParams.sDestinationPath;
                    }
                    objExportParams.sDestinationPath = m_Saved_file_path;
                    add_item_csv_export = new CSVExport.CSVExport(objExportParams);
                    // In CREATE mode the header row is written first when properties exist, and in
                    // APPEND mode the exporter continues an existing file. Any other mode
                    // registers the exporter with neither step.
                    if (_object_WriterParams.objMode == TORTEZA.Writer.SysWriterCommon.Mode.CREATE)
                    {
                        if (_object_WriterParams.csv_headers[pString_key].properties != null)
                        {
                            add_item_csv_export.AddCSVHeader(_object_WriterParams.csv_headers[pString_key].properties);
                        }

                    }
                    else if (_object_WriterParams.objMode == TORTEZA.Writer.SysWriterCommon.Mode.APPEND)
                    {
                        add_item_csv_export.appendCSVFile();
                    }
                    // Dictionary.Add throws on a duplicate key. The swallowing catch would hide
                    // that, but callers only get here after ContainsKey returned false.
                    exportInstance.Add(pString_key, add_item_csv_export);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds one row for a messaging item or a generic entity and writes it to that kind's
        /// exporter. Returns whether AddEntry reported success, and raises exactly one success or
        /// failure event carrying an ItemInfo.
        /// </summary>
        public bool AddItem(Folder p_objFolder, CreateParams p_objParams)
        {
            Dictionary<string, string> row_values = new Dictionary<string, string>();
            ItemInfo objInfo = new ItemInfo();

            // The caller's CreateParams is changed in place: a CSV_Export subfolder is appended to
            // its temp path, and that folder is where the conversion files go and what Release
            // deletes.
            p_objParams.TempStorageFolderPath = p_objParams.TempStorageFolderPath + "\\CSV_Export";
            temp_storage = p_objParams.TempStorageFolderPath;

            m_source_html_file = temp_storage + "\\" + Guid.NewGuid().ToString() + ".html";
            m_destination_text_file_for_html = temp_storage + "\\" + Guid.NewGuid().ToString() + ".txt";
            m_destination_text_file_for_rtf = temp_storage + "\\" + Guid.NewGuid().ToString() + ".txt";
            m_source_rtf_file = temp_storage + "\\" + Guid.NewGuid().ToString() + ".rtf";
            // Reset so that a failure before the write reports false rather than the result of the
            // previous item.
            m_item_added = false;

            object property_value = null;
            try
            {
                // Messaging items take priority. The generic entity is used only when no messaging
                // item is set, and with neither set the call ends in a failure event.
                if (p_objParams.objGenericMsgItem != null)
                {
                    Type objType_item = p_objParams.objGenericMsgItem.GetType();

                    // The class type picks the kind key. EMAIL items use the NOTE exporter and the
                    // NOTE header set.
                    switch (p_objParams.objGenericMsgItem.m_objIPMClassType)
                    {
                        case IPMClassType.APPOINTMENT:

                            // If creation fails or the key has no header entry, TryGetValue sets
                            // m_add_item_csv_export to null, and the write after the switch is
                            // skipped.
                            if (exportInstance.ContainsKey("APPOINTMENT"))
                            {
                                exportInstance.TryGetValue("APPOINTMENT", out m_add_item_csv_export);
                            }
                            else
                            {
                                createCSVFiles("APPOINTMENT");
                                exportInstance.TryGetValue("APPOINTMENT", out m_add_item_csv_export);
                            }
                            // Each configured header property gives exactly one cell, so the row
                            // always has every header key. A property that is missing, throws, or
                            // is null becomes an empty string.
                            foreach (string header_key in m_header_content[ItemType.APPOINTMENT.ToString()].properties.Keys)
                            {
                                property_value = new object();
                                property_value = "";
                                try
                                {
                                    if (header_key == "AttachmentNames")
                                    {
                                        // Joins attachment names with " , ", using FileName and
                                        // falling back to DisplayName. Example: FileName a.txt,
                                        // FileName b.pdf and only DisplayName c give "a.txt ,
                                        // b.pdf , c". An attachment with neither name adds
                                        // nothing, so if it is the last one the text ends in " ,
                                        // ".
                                        for (int intAttachmentIndex = 0; intAttachmentIndex < p_objParams.objGenericMsgItem.Attachments.Count; intAttachmentIndex++)
                                        {
                                            Attachment objAttachment = (Attachment)p_objParams.objGenericMsgItem.Attachments[intAttachmentIndex];
                                            if (intAttachmentIndex == p_objParams.objGenericMsgItem.Attachments.Count - 1)
                                            {
                                                if (!string.IsNullOrEmpty(objAttachment.FileName))
                                                    property_value += objAttachment.FileName;
                                                else if (!string.IsNullOrEmpty(objAttachment.DisplayName))
                                                    property_value += objAttachment.DisplayName;
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(objAttachment.FileName))
                                                    property_value += objAttachment.FileName + " , ";
                                                else if (!string.IsNullOrEmpty(objAttachment.DisplayName))
                                                    property_value += objAttachment.DisplayName + " , ";
                                            }
                                        }
                                    }

                                    else if (header_key == "HTMLBody")
                                    {
                                        // A missing property makes GetProperty return null, so the
                                        // GetValue call throws. A null body makes the converter's
                                        // first ToString throw before its own try. Both cases
                                        // reach the catch here and give an empty cell.
                                        property_value = objType_item.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                                        property_value = get_html_content_to_plain_text(property_value);
                                    }

                                    else if (header_key == "RTFBody")
                                    {
                                        property_value = objType_item.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                                        property_value = get_rtf_content_to_plaint_text(property_value);
                                    }
                                    else
                                        property_value = objType_item.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                                    if (property_value == null)
                                        property_value = "";
                                }
                                catch (Exception)
                                {
                                    property_value = "";
                                }
                                row_values.Add(header_key, property_value.ToString());
                            }
                            if (p_objParams.objGenericMsgItem != null)
                            {
                                // The cast and the ID chain run before the write after the switch.
                                // If either throws, the outer catch skips the write and a failure
                                // event is raised with a partly filled ItemInfo.
                                AppointmentItem objAppointmentItem = (AppointmentItem)p_objParams.objGenericMsgItem;
                                objInfo.Subject = objAppointmentItem.Subject;
                                objInfo.MD5 = objAppointmentItem.MD5;
                                objInfo.Type = ItemType.APPOINTMENT;
                                objInfo.ReaderID = objAppointmentItem.Appointment_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                objInfo.SHA1 = objAppointmentItem.SHA1;
                                objInfo.ExportedEntryID = objAppointmentItem.Appointment_ID.GetUniqueID();
                            }
                            break;

                        case IPMClassType.EMAIL:

                            if (exportInstance.ContainsKey("NOTE"))
                            {
                                exportInstance.TryGetValue("NOTE", out m_add_item_csv_export);
                            }
                            else
                            {
                                createCSVFiles("NOTE");
                                exportInstance.TryGetValue("NOTE", out m_add_item_csv_export);
                            }
                            foreach (string header_key in m_header_content[ItemType.NOTE.ToString()].properties.Keys)
                            {
                                try
                                {
                                    // Here the try also covers the reset and the Add, so the catch
                                    // adds the empty cell itself. The finally clears the value
                                    // before the next key.
                                    property_value = new object();
                                    property_value = "";
                                    if (header_key == "AttachmentNames")
                                    {
                                        for (int intAttachmentIndex = 0; intAttachmentIndex < p_objParams.objGenericMsgItem.Attachments.Count; intAttachmentIndex++)
                                        {
                                            Attachment objAttachment = (Attachment)p_objParams.objGenericMsgItem.Attachments[intAttachmentIndex];
                                            if (intAttachmentIndex == p_objParams.objGenericMsgItem.Attachments.Count - 1)
                                            {
                                                if (!string.IsNullOrEmpty(objAttachment.FileName))
                                                    property_value += objAttachment.FileName;
                                                else if (!string.IsNullOrEmpty(objAttachment.DisplayName))
                                                    property_value += objAttachment.DisplayName;
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(objAttachment.FileName))
                                                    property_value += objAttachment.FileName + " , ";
                                                else if (!string.IsNullOrEmpty(objAttachment.DisplayName))
                                                    property_value += objAttachment.DisplayName + " , ";
                                            }
                                        }
                                    }

                                    else if (header_key == "HTMLBody")
                                    {
                                        property_value = objType_item.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                                        property_value = get_html_content_to_plain_text(property_value);
                                    }

                                    else if (header_key == "RTFBody")
                                    {
                                        property_value = objType_item.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                                        property_value = get_rtf_content_to_plaint_text(property_value);
                                    }
                                    else
                                        property_value = objType_item.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                                    if (property_value == null)
                                        property_value = "";
                                    row_values.Add(header_key, property_value.ToString());
                                }
                                catch (Exception)
                                {
                                    property_value = "";
                                    row_values.Add(header_key, property_value.ToString());

                                }
                                finally { property_value = null; }
                            }
                            if (p_objParams.objGenericMsgItem != null)
                            {
                                Mail objMail = (Mail)p_objParams.objGenericMsgItem;
                                objInfo.Type = ItemType.NOTE;
                                objInfo.Subject = objMail.Subject;
                                objInfo.MD5 = objMail.MD5;
                                // Only the mail kind records an EML path in ItemInfo.
                                objInfo.EmlPath = objMail.m_strEMLFilePath;
                                objInfo.ReaderID = objMail.m_objMailID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                objInfo.SHA1 = objMail.SHA1;
                                objInfo.ExportedEntryID = objMail.m_objMailID.GetUniqueID();
                            }
                            break;


                        case IPMClassType.CONTACT:

                            if (exportInstance.ContainsKey(ItemType.CONTACT.ToString()))
                            {
                                exportInstance.TryGetValue(ItemType.CONTACT.ToString(), out m_add_item_csv_export);
                            }
                            else
                            {
                                createCSVFiles(ItemType.CONTACT.ToString());
                                exportInstance.TryGetValue(ItemType.CONTACT.ToString(), out m_add_item_csv_export);
                            }
                            foreach (string header_key in m_header_content[ItemType.CONTACT.ToString()].properties.Keys)
                            {
                                property_value = new object();
                                property_value = "";
                                try
                                {
                                    // Contacts read every header as a plain reflected property,
                                    // with no attachment-name or body handling.
                                    property_value = objType_item.GetProperty(header_key).GetValue(p_objParams.objGenericMsgItem, null);
                                    if (property_value == null)
                                        property_value = "";
                                    row_values.Add(header_key, property_value.ToString());
                                }
                                catch (Exception)
                                {
                                    // When GetProperty or GetValue threw, the assignment above
                                    // never finished, so property_value still holds the empty
                                    // string set before the try.
                                    if (property_value == null)
                                        property_value = "";
                                    row_values.Add(header_key, property_value.ToString());
                                }
                            }
                            // Contacts record no MD5 or SHA1 in ItemInfo.
                            if (p_objParams.objGenericMsgItem != null)
                            {
                                ContactItem objContactItem = (ContactItem)p_objParams.objGenericMsgItem;
                                objInfo.Subject = objContactItem.Subject;
                                objInfo.Type = ItemType.CONTACT;
                                objInfo.ReaderID = objContactItem.Contact_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                objInfo.ExportedEntryID = objContactItem.Contact_ID.GetUniqueID();

                            }
                            break;


                        // Unknown class types write nothing: the exporter is cleared, the write
                        // below is skipped, and a failure event follows. Extra source details are
                        // logged when the runtime type name contains Mail or AppointmentItem.
                        default:
                            m_add_item_csv_export = null;

                            m_objLogFile.LogError("", "", "Default: Type not found: " + p_objParams.objGenericMsgItem.m_objIPMClassType.ToString() + "Type : " + objType_item.FullName);

                            if (objType_item.FullName.Contains("Mail"))
                            {
                                Mail objMail = (Mail)p_objParams.objGenericMsgItem;
                                m_objLogFile.LogError("", "", "source path: " + objMail.SourceFilePath + " Folder path : " + objMail.FolderPath + " md5 : " + objMail.MD5);
                            }

                            else if (objType_item.FullName.Contains("AppointmentItem"))
                            {
                                AppointmentItem objAppointmentItem = (AppointmentItem)p_objParams.objGenericMsgItem;
                                m_objLogFile.LogError("", "", "source path: " + objAppointmentItem.SourceFilePath + " Folder path : " + objAppointmentItem.FolderPath + " md5 : " + objAppointmentItem.MD5);
                            }
                            break;

                    }
                    // The split check runs first, and the destination path is read after the
                    // write, so ItemInfo names the file that received the row. Example: with
                    // DiskFullContinue false, an email's row is built but dropped, and the failure
                    // event carries "Fail To Export".
                    if (m_blDiskFullContinue == true && m_add_item_csv_export != null)
                    {
                        m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size);
                        m_item_added = m_add_item_csv_export.AddEntry(row_values);
                        objInfo.SavedFilePath = m_add_item_csv_export.m_DestinationFilePath;
                        objInfo.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;
                    }
                }
                else if (p_objParams.objGenericItem != null)
                {
                    // Generic entities have their own path, which also fills objInfo through the
                    // ref parameter.
                    m_item_added = ExportGenericEntities(p_objParams, ref objInfo);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", "AddItem Method", "Exception : " + ex);
                m_objLogFile.LogError("STACK TRACE", "", ex.StackTrace.ToString());
            }
            finally
            {
                row_values = null;
                if (property_value != null)
                    property_value = null;

                // Runs after any caught exception as well, so every call raises one of the two
                // events.
                if (m_item_added)
                {
                    RaiseOnExportSuccess(objInfo);
                }
                else
                {
                    objInfo.ErrorMsg = "Fail To Export";
                    RaiseOnExportFailure(objInfo);
                }
            }
            return m_item_added;
        }

        /// <summary>
        /// Matches three generic record type names to their ID property, then gets the ID's unique
        /// string through getUniqueId. Any other type returns null. For the three known types a
        /// failed lookup gives an empty string, because Convert.ToString turns a null object into
        /// an empty string.
        /// </summary>
        string GetExportedEntryID(GenericEntity pGenericEntity)
        {
            string exportedEntryId = null;
            try
            {
                Type objGenericEntityType = pGenericEntity.GetType();
                switch (objGenericEntityType.FullName)
                {
                    case "FileItems.ChatRecord":
                        exportedEntryId = Convert.ToString(getUniqueId(pGenericEntity, "ChatID", "GetUniqueId"));
                        break;
                    case "FileItems.CallRecord":
                        exportedEntryId = Convert.ToString(getUniqueId(pGenericEntity, "CallID", "GetUniqueId"));
                        break;
                    case "FileItems.SMSRecord":
                        exportedEntryId = Convert.ToString(getUniqueId(pGenericEntity, "SMSID", "GetUniqueId"));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("CSVWriter", " GetExportedEntryID : ", "Exception : " + Ex);
            }
            return exportedEntryId;
        }

        /// <summary>
        /// Reads the named property by reflection, then calls the named parameterless public method
        /// of that property's declared type on the value read. A missing property or method, or a
        /// null ID value, throws; the exception is logged and null is returned.
        /// </summary>
        object getUniqueId(GenericEntity pGenericEntity, string pPropertyName, string pMethodName)
        {
            object ItemUniqueId = null;
            object objOut = null;
            try
            {
                Type Unique_Id_Type = pGenericEntity.GetType().GetProperty(pPropertyName).PropertyType;
                ItemUniqueId = pGenericEntity.GetType().GetProperty(pPropertyName).GetValue(pGenericEntity, null);
                objOut = Unique_Id_Type.GetMethod(pMethodName).Invoke(ItemUniqueId, null);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", " getUniqueId : ", "Exception : " + ex);
            }
            return objOut;
        }

        /// <summary>
        /// Generic-entity version of the messaging path. The entity's full type name is the key for
        /// both the header lookup and the exporter. Returns AddEntry's result, or false if anything
        /// before the write throws.
        /// </summary>
        bool ExportGenericEntities(CreateParams p_objParams, ref ItemInfo p_InfoObj)
        {
            Dictionary<string, string> header_properties = null;
            object property_value = null;
            Dictionary<string, string> row_values = new Dictionary<string, string>();
            bool status = false;
            try
            {
                Type objType_GenericEntityType = p_objParams.objGenericItem.GetType();
                // A type with no header entry throws KeyNotFoundException here, which is caught
                // below and gives false.
                header_properties = m_header_content[objType_GenericEntityType.FullName].properties;
                if (exportInstance.ContainsKey(objType_GenericEntityType.FullName))
                {
                    exportInstance.TryGetValue(objType_GenericEntityType.FullName, out m_add_item_csv_export);
                }
                else
                {
                    createCSVFiles(objType_GenericEntityType.FullName);
                    exportInstance.TryGetValue(objType_GenericEntityType.FullName, out m_add_item_csv_export);
                }
                foreach (string strProperty in header_properties.Keys)
                {
                    property_value = new object();
                    try
                    {
                        property_value = objType_GenericEntityType.GetProperty(strProperty).GetValue(p_objParams.objGenericItem, null);
                        if (property_value == null)
                            property_value = "";
                        row_values.Add(strProperty, property_value.ToString());
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("CSVWriter", " ExportGenericEntities  Loop : ", "Exception : " + ex);
                        property_value = "";
                        row_values.Add(strProperty, property_value.ToString());
                    }
                    property_value = null;
                }
                // If the exporter could not be created it is null, so this call throws, no row is
                // written, and the method returns false.
                m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size);
                status = m_add_item_csv_export.AddEntry(row_values);
                p_InfoObj.SavedFilePath = p_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;
                // Called after the write, so a failed ID lookup never blocks the row; at worst it
                // leaves the ID empty or null.
                p_InfoObj.ExportedEntryID = GetExportedEntryID(p_objParams.objGenericItem);

                try
                {
                    // MD5 comes from a MessengerMD5 property when the type has one. Otherwise the
                    // exception is ignored and MD5 keeps its previous value.
                    p_InfoObj.MD5 = Convert.ToString(objType_GenericEntityType.GetProperty("MessengerMD5").GetValue(p_objParams.objGenericItem, null));
                }
                catch (Exception) { }

                try
                {

                    // Only these three type names set an ItemType. Any other generic entity leaves
                    // Type at its default.
                    switch (objType_GenericEntityType.FullName)
                    {
                        case "FileItems.ChatRecord":
                            p_InfoObj.Type = ItemType.CHAT;
                            break;
                        case "FileItems.CallRecord":
                            p_InfoObj.Type = ItemType.CALL;
                            break;
                        case "FileItems.SMSRecord":
                            p_InfoObj.Type = ItemType.SMS;
                            break;
                    }

                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("CSVWriter", " ExportGenericEntities : ", " Unable to set the Item type : Exception : " + ex);
                }

                row_values = null;
                property_value = null;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", " ExportGenericEntities : ", "Exception : " + ex);
            }
            return status;
        }

        /// <summary>
        /// Converts RTF text to plain text through temp files: it writes the content to the RTF
        /// temp path, converts that file into the text temp path with UseOffice, and reads the
        /// result back. If anything in the try fails, the original RTF text is returned unchanged.
        /// </summary>
        public object get_rtf_content_to_plaint_text(object p_content)
        {
            // This runs outside the try, so a null argument throws to the caller, where AddItem
            // turns it into an empty cell.
            string text_content = p_content.ToString();
            try
            {
                if (m_objOffice == null)
                {
                    m_objOffice = new UseOffice();
                    m_objOffice.Serial = "YOUR-USEOFFICE-SERIAL";
                }

                // When both temp files already exist, conversion is skipped and the raw text is
                // returned. Fresh per-item paths, deleted after each call, normally make both
                // checks fail.
                if (File.Exists(m_source_rtf_file) == false || File.Exists(m_destination_text_file_for_rtf) == false)
                {
                    // File.Create leaves an empty file, which is then reopened for append, so the
                    // content is written with a trailing newline into an otherwise empty file.
                    m_source_file_stream = File.Create(m_source_rtf_file);
                    m_source_file_stream.Dispose();
                    m_source_file_stream.Close();
                    m_source_file_stream = new FileStream(m_source_rtf_file, FileMode.Append, FileAccess.Write);
                    m_source_stream_writer = new StreamWriter(m_source_file_stream);
                    m_source_stream_writer.WriteLine(text_content);

                    m_source_stream_writer.Dispose();
                    m_source_stream_writer.Close();
                    m_objOffice.ConvertFile(m_source_rtf_file, m_destination_text_file_for_rtf, (UseOffice.eDirection)25);

                    m_destination_file_stream = new FileStream(m_destination_text_file_for_rtf, FileMode.Open, FileAccess.Read);
                    m_destination_stream_reader = new StreamReader(m_destination_file_stream);
                    text_content = m_destination_stream_reader.ReadToEnd();

                    m_destination_stream_reader.Dispose();
                    m_destination_stream_reader.Close();
                    m_destination_file_stream.Dispose();
                    m_destination_file_stream.Close();
                }
                // ReadToEnd returns an empty string rather than null at end of stream, so this
                // branch returns the converted text.
                if (text_content != null)
                    return text_content;
                else
                    text_content = string.Empty;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", "get_rtf_content_to_plaint_text", "Exception : " + ex);
            }
            finally
            {
                // The two files are deleted only when both exist. A lone source file left by a
                // failed conversion stays until Release deletes the whole temp folder.
                if (File.Exists(m_destination_text_file_for_rtf) == true && File.Exists(m_source_rtf_file) == true)
                {
                    File.Delete(m_destination_text_file_for_rtf);
                    File.Delete(m_source_rtf_file);
                }
                // The stream fields are cleared so that a later call never sees a stream from this
                // one.
                m_destination_stream_reader = null;
                m_destination_file_stream = null;
                m_source_stream_writer = null;
                m_source_file_stream = null;
            }

            return text_content;
        }

        /// <summary>
        /// Same temp-file round trip as the RTF converter but for HTML, and it always converts,
        /// with no check for existing files first. On failure the original HTML is returned.
        /// </summary>
        public object get_html_content_to_plain_text(object p_content)
        {
            string text_content = p_content.ToString();
            try
            {
                if (m_objOffice == null)
                {
                    m_objOffice = new UseOffice();
                    m_objOffice.Serial = "YOUR-USEOFFICE-SERIAL";
                }

                m_source_file_stream = File.Create(m_source_html_file);
                m_source_file_stream.Dispose();
                m_source_file_stream.Close();

                m_source_file_stream = new FileStream(m_source_html_file, FileMode.Append, FileAccess.Write);
                m_source_stream_writer = new StreamWriter(m_source_file_stream);
                m_source_stream_writer.WriteLine(text_content);
                m_source_stream_writer.Dispose();
                m_source_stream_writer.Close();

                m_source_file_stream.Dispose();
                m_source_file_stream.Close();

                // The destination text file must exist after this call, because the next line
                // opens it with FileMode.Open and would throw otherwise.
                m_objOffice.ConvertFile(m_source_html_file, m_destination_text_file_for_html, (UseOffice.eDirection)23);

                m_destination_file_stream = new FileStream(m_destination_text_file_for_html, FileMode.Open, FileAccess.Read);
                m_destination_stream_reader = new StreamReader(m_destination_file_stream);
                text_content = m_destination_stream_reader.ReadToEnd();
                m_destination_stream_reader.Dispose();
                m_destination_stream_reader.Close();
                m_destination_file_stream.Dispose();
                m_destination_file_stream.Close();
                if (text_content != null)
                    return text_content;
                else
                    text_content = string.Empty;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", "get_rtf_content_to_plaint_text", "Exception : " + ex);
            }
            finally
            {
                // Same cleanup rule as the RTF converter: the files are deleted only when both are
                // present.
                if (File.Exists(m_destination_text_file_for_html) == true && File.Exists(m_source_html_file) == true)
                {
                    File.Delete(m_destination_text_file_for_html);
                    File.Delete(m_source_html_file);
                }
                m_destination_stream_reader = null;
                m_destination_file_stream = null;
                m_source_stream_writer = null;
                m_source_file_stream = null;
            }
            return text_content;
        }

        /// <summary>
        /// Folder-level writing is not supported, and calling this always throws
        /// NotSupportedException.
        /// </summary>
        public bool AddFolder(Folder p_objFolder)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Wraps the public m_blDiskFullContinue field, so setting either one changes the gate in
        /// AddItem.
        /// </summary>
        public bool DiskFullContinue
        {
            get
            {
                return m_blDiskFullContinue;
            }
            set
            {
                m_blDiskFullContinue = value;
            }
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public Guid GetWriterID()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException, which is why onExportFileNameChanged is never
        /// raised.
        /// </summary>
        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Batch adding is not supported, and calling this always throws NotSupportedException.
        /// </summary>
        public bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException, so items must go through AddItem one at a time.
        /// </summary>
        public bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException, so OnExportDriveFull is never raised.
        /// </summary>
        public void RaiseOnExportDriveFull()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Does nothing when no handler is attached. AddItem calls this once for each item it fails
        /// to export.
        /// </summary>
        public void RaiseOnExportFailure(ItemInfo p_Info)
        {

            if (OnExportFailure != null)
            {
                OnExportFailure(p_Info);
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached. AddItem calls this once for each row that
        /// AddEntry reported as written.
        /// </summary>
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (OnExportSuccess != null)
            {
                OnExportSuccess(p_Info);
            }
        }

        /// <summary>
        /// Disposes the converter, removes the whole temp folder, and then saves every open
        /// export. A failure while deleting is rethrown, and the save is then skipped.
        /// </summary>
        public void Release()
        {
            try
            {
                if (m_objOffice != null)
                {
                    m_objOffice.Dispose();
                    m_objOffice = null;
                }
                if (Directory.Exists(temp_storage))
                {
                    // The recursive delete also removes any conversion files a failed conversion
                    // left behind.
                    Directory.Delete(temp_storage, true);
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Exporters are saved one per kind created during the run. An exception from one
            // saveCSVFile stops the remaining saves and reaches the caller.
            foreach (CSVExport.CSVExport objExport in exportInstance.Values)
            {
                objExport.saveCSVFile();
            }

        }
    }

}
