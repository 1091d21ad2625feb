/*
 * Exports mailbox items (mails, appointments, contacts, distribution lists, tasks, journals and
 * sticky notes) and chat, call and text-message records to CSV files, as an IWriter that a caller
 * drives through AddFolder, AddItem and Release. The constructor reads each item type's column set
 * from encrypted XML files beside the assembly into the caller's csv_headers dictionary, builds
 * one writer object per item type, and checks a license file. AddItem sends a message item by its
 * IPM class to the matching item writer, or sends a generic entity to ExportGenericEntities.
 * ExportGenericEntities reads the header columns from the entity by reflection and appends a row
 * to a CSVExport kept per CLR type name. Each AddItem call ends by raising the success or failure
 * event, and Release deletes AddItem's temp folder and saves the CSVExport that was used last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using Logger;
using CSVExport;
using TORTEZA.Writer.SysWriterCommon;
using System.Reflection;
using TORTEZA.MailExaminerCommon;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;


namespace CSVWriter
{
    /// <summary>
    /// All state is per instance except the logger. The item writers, header sets and CSVExport
    /// instances built in the constructor and in ExportGenericEntities are reused across every
    /// AddItem call.
    /// </summary>
    public class CSVWriter : IWriter
    {
        // declare global objects
        private MailsCSV ObjMailsToCSV;
        private CalendarCSV ObjCalendarToCSV;
        private DistributionListCSV objDistributionListCSV;
        private ContactsCSV ObjContactsToCSV;
        private JournalCSV ObjJournalToCSV;
        private StickyNotesCSV ObjStickyNotesCSV;
        private TaskCSV ObjTaskToCSV;
        private SautinSoft.UseOffice m_objOffice;
        private FileStream m_destination_file_stream;
        private StreamReader m_destination_stream_reader;
        private FileStream m_source_file_stream;
        private StreamWriter m_source_stream_writer;
        /// <summary>
        /// Destination root under which AddFolder builds its folders; it is taken from p_strPath in
        /// the constructor.
        /// </summary>
        private string m_DestinationFolderPath;
        /// <summary>
        /// The CSVExport that ExportGenericEntities wrote to last; Release saves only this
        /// instance.
        /// </summary>
        private CSVExport.CSVExport m_add_item_csv_export;
        private CSVExport.CSVExportParams m_CSVExportParam;
        /// <summary>
        /// Temp folder for the current export. AddItem sets it to TempStorageFolderPath with the
        /// CSV_Export suffix, and Release deletes it with all its contents.
        /// </summary>
        private string temp_storage = string.Empty;
        /// <summary>
        /// These temp file paths get fresh GUID names inside temp_storage on every AddItem call, so
        /// two calls never produce the same name.
        /// </summary>
        private string m_source_html_file, m_destination_text_file_for_html, m_destination_text_file_for_rtf;
        private string m_source_rtf_file;
        private bool m_item_bool = false;
        /// <summary>
        /// CSVExport instances keyed by the header key given to createCSVFiles.
        /// ExportGenericEntities uses the entity's full CLR type name as that key, so each record
        /// type gets its own CSV file.
        /// </summary>
        private Dictionary<string, CSVExport.CSVExport> exportInstance;
        /// <summary>
        /// Refers to the same dictionary object as the caller's csv_headers, so a set added through
        /// either name is seen through both.
        /// </summary>
        private Dictionary<string, CSVParams> m_header_content;
        /// <summary>
        /// Size limit read from SizeLimit each time createCSVFiles runs; it is passed to
        /// split_csv_ifMaxSize_exceed before every row that ExportGenericEntities adds.
        /// </summary>
        private long m_CSV_Size = 0;
        /// <summary>
        /// Destination folder of the CSV file most recently set up by createCSVFiles.
        /// </summary>
        private string m_Saved_file_path = string.Empty;
        private string m_Original_file_path = string.Empty;
        /// <summary>
        /// Static, so every CSVWriter instance logs through this one logger.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("CSVWriter");
        private CreateWriterParams _object_WriterParams = null;
        private string DestinationFolderPath = string.Empty;
        public bool m_blDiskFullContinue;



        #region CSVWriter Constructor ###############################################################################################################
        /// <summary>
        /// CSVWriter constructor
        /// This will create/open CSVWriter. This will get create parameter.
        /// This will read the CSV headers of every item type and validate the license.
        /// </summary>
        /// <param name="p_objCreateParam"> This is the create params, contains the information of CSVWriter creation </param>
        public CSVWriter(CreateWriterParams p_objCreateParam)
        {
            // Every exception in the constructor is caught and logged below, including the one
            // thrown for an invalid license, so construction still returns an object. Steps after
            // the failing one do not run, and fields set before it keep their values.
            try
            {
                // One header set per item type. Each set maps a property name to the column title
                // used in that type's CSV header row.
                CSVParams objMailHeaders = new CSVParams();
                CSVParams objCalenderHeaders = new CSVParams();
                CSVParams objContactsHeaders = new CSVParams();
                CSVParams objTasksHeaders = new CSVParams();
                CSVParams objJournalsHeaders = new CSVParams();
                CSVParams objNotesHeaders = new CSVParams();
                CSVParams objDrHeaders = new CSVParams();
                // Headers the caller already had, such as those of chat, call and text-message
                // records, are kept. The item-type sets below are filled into the same dictionary,
                // so the caller's CreateWriterParams ends up with the same header sets.
                if (p_objCreateParam.csv_headers == null)
                    p_objCreateParam.csv_headers = new Dictionary<string, CSVParams>();
                // Each set starts empty and gets only the properties whose XML entry is flagged
                // for display.
                objMailHeaders.properties = new Dictionary<string, string>();
                objCalenderHeaders.properties = new Dictionary<string, string>();
                objContactsHeaders.properties = new Dictionary<string, string>();
                objTasksHeaders.properties = new Dictionary<string, string>();
                objJournalsHeaders.properties = new Dictionary<string, string>();
                objNotesHeaders.properties = new Dictionary<string, string>();
                objDrHeaders.properties = new Dictionary<string, string>();
                // FileProtection decrypts each properties file. A single XmlDocument is reused for
                // all of them, which works because LoadXml replaces its previous content.
                FileProtection objFile = new FileProtection();
                XmlDocument XmlDoc = new XmlDocument();
                XmlNodeList xmlNodeLst = null;

                string readXMLContent = string.Empty;
                string path = string.Empty;


                // These item writers are built from the caller's params before any header set is
                // filled. All of them except the distribution list writer are built again further
                // down, once the sets are in place.
                ObjMailsToCSV = new MailsCSV(p_objCreateParam);
                ObjCalendarToCSV = new CalendarCSV(p_objCreateParam);
                ObjContactsToCSV = new ContactsCSV(p_objCreateParam);
                ObjTaskToCSV = new TaskCSV(p_objCreateParam);
                ObjJournalToCSV = new JournalCSV(p_objCreateParam);
                ObjStickyNotesCSV = new StickyNotesCSV(p_objCreateParam);
                objDistributionListCSV = new DistributionListCSV(p_objCreateParam);
                exportInstance = new Dictionary<string, CSVExport.CSVExport>();

                // This assigns a reference, so the header sets stored into csv_headers below are
                // also visible through m_header_content.
                m_header_content = p_objCreateParam.csv_headers;
                _object_WriterParams = p_objCreateParam;
                m_DestinationFolderPath = p_objCreateParam.p_strPath;

                #region Read Mail Properties XML

                // Each properties file is looked for in an XML folder next to the executing
                // assembly. If decrypting it or parsing it with LoadXml fails, the exception ends
                // the constructor at this step.
                path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "XML", "EmialProperties.xml");
                readXMLContent = objFile.DecryptXMLFile(path);
                XmlDoc.LoadXml(readXMLContent);
                xmlNodeLst = XmlDoc.GetElementsByTagName("Property");

                // Only Property elements are read, in document order. Each needs ShowInPDF, Name
                // and DisplayName attributes: a missing one raises NullReferenceException, and
                // ShowInPDF must parse as a boolean, such as true or False.
                foreach (XmlNode childNode in xmlNodeLst)
                {
                    // Dictionary.Add throws on a repeated Name, so a duplicate property in one
                    // file stops the rest of the constructor instead of being skipped.
                    if (Convert.ToBoolean(childNode.Attributes["ShowInPDF"].Value))
                        objMailHeaders.properties.Add(childNode.Attributes["Name"].Value, childNode.Attributes["DisplayName"].Value);
                }
                // Item headers are keyed by the ItemType enum name, replacing a set the caller gave
                // under that name. ExportGenericEntities looks headers up by the entity's full CLR
                // type name instead.
                p_objCreateParam.csv_headers[ItemType.NOTE.ToString()] = objMailHeaders;
                #endregion Read Mail Properties XML

                #region Read Calender Properties XML

                // Calendar columns go through the same decrypt, load and filter steps as the mail
                // columns, using their own file.
                path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "XML", "CalendarPropertiesFormCSV.xml");
                readXMLContent = objFile.DecryptXMLFile(path);
                XmlDoc.LoadXml(readXMLContent);
                xmlNodeLst = XmlDoc.GetElementsByTagName("Property");

                foreach (XmlNode childNode in xmlNodeLst)
                {
                    if (Convert.ToBoolean(childNode.Attributes["ShowInPDF"].Value))
                        objCalenderHeaders.properties.Add(childNode.Attributes["Name"].Value, childNode.Attributes["DisplayName"].Value);
                }
                // Keyed by the literal name that CalendarCSV and the file naming use: ItemType has
                // aliases for this value, so its ToString may give Calendar instead. The same holds
                // for the distribution list set below (Group).
                p_objCreateParam.csv_headers["APPOINTMENT"] = objCalenderHeaders;
                #endregion Read Calender Properties XML

                #region Read Contacts Properties XML

                // Contact columns come from their own file and are stored under the CONTACT enum
                // name.
                path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "XML", "ContactProperties.xml");
                readXMLContent = objFile.DecryptXMLFile(path);
                XmlDoc.LoadXml(readXMLContent);
                xmlNodeLst = XmlDoc.GetElementsByTagName("Property");

                foreach (XmlNode childNode in xmlNodeLst)
                {
                    if (Convert.ToBoolean(childNode.Attributes["ShowInPDF"].Value))
                        objContactsHeaders.properties.Add(childNode.Attributes["Name"].Value, childNode.Attributes["DisplayName"].Value);
                }
                p_objCreateParam.csv_headers[ItemType.CONTACT.ToString()] = objContactsHeaders;
                #endregion Read Contacts Properties XML

                #region Read DistributionList Properties XML

                path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "XML", "DistributionListCSV.xml");
                readXMLContent = objFile.DecryptXMLFile(path);
                XmlDoc.LoadXml(readXMLContent);
                xmlNodeLst = XmlDoc.GetElementsByTagName("Property");

                foreach (XmlNode childNode in xmlNodeLst)
                {
                    if (Convert.ToBoolean(childNode.Attributes["ShowInPDF"].Value))
                        objDrHeaders.properties.Add(childNode.Attributes["Name"].Value, childNode.Attributes["DisplayName"].Value);
                }
                p_objCreateParam.csv_headers["DISTRIBUTIONLIST"] = objDrHeaders;
                #endregion Read DistributionList Properties XML

                #region Read Tasks Properties XML

                // Task columns follow the same steps and are stored under the TASK enum name.
                path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "XML", "TaskPropertiesFormCSV.xml");
                readXMLContent = objFile.DecryptXMLFile(path);
                XmlDoc.LoadXml(readXMLContent);
                xmlNodeLst = XmlDoc.GetElementsByTagName("Property");

                foreach (XmlNode childNode in xmlNodeLst)
                {
                    if (Convert.ToBoolean(childNode.Attributes["ShowInPDF"].Value))
                        objTasksHeaders.properties.Add(childNode.Attributes["Name"].Value, childNode.Attributes["DisplayName"].Value);
                }
                p_objCreateParam.csv_headers[ItemType.TASK.ToString()] = objTasksHeaders;
                #endregion Read Task Properties XML

                #region Read Journals Properties XML

                path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "XML", "JournalProperties.xml");
                readXMLContent = objFile.DecryptXMLFile(path);
                XmlDoc.LoadXml(readXMLContent);
                xmlNodeLst = XmlDoc.GetElementsByTagName("Property");

                foreach (XmlNode childNode in xmlNodeLst)
                {
                    if (Convert.ToBoolean(childNode.Attributes["ShowInPDF"].Value))
                        objJournalsHeaders.properties.Add(childNode.Attributes["Name"].Value, childNode.Attributes["DisplayName"].Value);
                }
                p_objCreateParam.csv_headers[ItemType.JOURNAL.ToString()] = objJournalsHeaders;
                #endregion Read Journals Properties XML

                #region Read Notes Properties XML

                // Sticky-note columns are stored under STICKYNOTE, which is separate from the NOTE
                // key that holds the mail columns.
                path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "XML", "StickyNoteProperties.xml");
                readXMLContent = objFile.DecryptXMLFile(path);
                XmlDoc.LoadXml(readXMLContent);
                xmlNodeLst = XmlDoc.GetElementsByTagName("Property");

                foreach (XmlNode childNode in xmlNodeLst)
                {
                    if (Convert.ToBoolean(childNode.Attributes["ShowInPDF"].Value))
                        objNotesHeaders.properties.Add(childNode.Attributes["Name"].Value, childNode.Attributes["DisplayName"].Value);
                }
                p_objCreateParam.csv_headers[ItemType.STICKYNOTE.ToString()] = objNotesHeaders;
                #endregion Read Notes Properties XML

                // The writers are built a second time so that each one is created after every
                // header set is in csv_headers. objDistributionListCSV keeps the instance from the
                // first pass.
                ObjMailsToCSV = new MailsCSV(p_objCreateParam);
                ObjCalendarToCSV = new CalendarCSV(p_objCreateParam);
                ObjContactsToCSV = new ContactsCSV(p_objCreateParam);
                ObjTaskToCSV = new TaskCSV(p_objCreateParam);
                ObjJournalToCSV = new JournalCSV(p_objCreateParam);
                ObjStickyNotesCSV = new StickyNotesCSV(p_objCreateParam);
                exportInstance = new Dictionary<string, CSVExport.CSVExport>();

                m_header_content = p_objCreateParam.csv_headers;
                _object_WriterParams = p_objCreateParam;
                m_DestinationFolderPath = p_objCreateParam.p_strPath;

                // The license check runs last, after all headers are read. A false result throws,
                // and the catch below logs that like any other error.
                if (!ValidateLic())
                    throw new Exception(" === Invalid license ");

            }
            catch (Exception ex)
            {
                // Concatenating the exception logs its full text, stack trace included, under the
                // constructor's name.
                m_objLogFile.LogError("CSVWriter", "CSVWriter Constructor", "Exception : " + ex);
            }
        }

        /// <summary>
        /// Sets up the CSVExport for one header key and stores it in exportInstance, replacing any
        /// earlier instance for that key. Nothing is made when the key has no header set. Any
        /// exception is swallowed without logging, so the caller has to check exportInstance
        /// afterwards, as ExportGenericEntities does with TryGetValue.
        /// </summary>
        private void createCSVFiles(string pString_key, Folder p_objFolder)
        {
            CSVExportParams objExportCSVParam = null;
            try
            {
                if (_object_WriterParams.csv_headers.ContainsKey(pString_key))
                {
                    CSVExport.CSVExport add_item_csv_export = null;
                    objExportCSVParam = new CSVExportParams();

                    // Path and file name are built by plain concatenation with no separator added.
                    // For example, p_strPath D:\Out and m_folderPath \Chats give the folder
                    // D:\Out\Chats and the file name \Chats.csv.
                    objExportCSVParam.sDestinationPath = _object_WriterParams.p_strPath + p_objFolder.m_folderPath;
                    objExportCSVParam.sFileName = p_objFolder.m_folderPath + ".csv";
                    // The shared size limit is refreshed on every call; ExportGenericEntities
                    // passes it to the split check before each row.
                    m_CSV_Size = _object_WriterParams.SizeLimit;
                    // objExportCSVParam was created just above, so this block always runs and
                    // records the destination folder in m_Saved_file_path.
                    if (objExportCSVParam != null)
                    {
                        m_Saved_file_path = objExportCSVParam.sDestinationPath;

                    }
                    objExportCSVParam.sDestinationPath = m_Saved_file_path;

                    add_item_csv_export = new CSVExport.CSVExport(objExportCSVParam);

                    // In CREATE mode a new file starts with the header row. In APPEND mode the
                    // existing file is appended to and no header is written.
                    if (_object_WriterParams.objMode == TORTEZA.Writer.SysWriterCommon.Mode.CREATE)
                    {
                        // In CREATE mode, a header set whose properties are null produces a file
                        // with no header row.
                        if (_object_WriterParams.csv_headers[pString_key].properties != null)
                        {
                            add_item_csv_export.AddCSVHeader(_object_WriterParams.csv_headers[pString_key].properties);
                        }
                    }
                    else if (_object_WriterParams.objMode == TORTEZA.Writer.SysWriterCommon.Mode.APPEND)
                    {
                        add_item_csv_export.appendCSVFile();
                    }

                    // Remove followed by Add replaces an earlier instance under the same key; Add
                    // on its own would throw on the duplicate key.
                    exportInstance.Remove(pString_key);
                    exportInstance.Add(pString_key, add_item_csv_export);
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion CSVWriter Constructor ############################################################################################################

        #region Events ###############################################################################################################################
        /// <summary>
        /// Event raised when the export drive is full.
        /// </summary>
        public event ExportDriveFull OnExportDriveFull;

        /// <summary>
        /// Method to handle the export fail. event
        /// </summary>
        public event ExportFailure OnExportFailure;


        /// <summary>
        /// Method to handle the export success event
        /// </summary>
        public event ExportSuccess OnExportSuccess;
        #endregion Events ############################################################################################################################

        #region Methods ##############################################################################################################################

        #region AddItem ###############################################################################################################################

        /// <summary>
        /// Method to add items to the CSV File
        /// This will add item, includes like mails, calender, contacts, journals, notes, tasks
        /// </summary>
        /// <param name="p_objParams">This is the parameter for item to add. This will containt that information about the item</param>
        /// <returns>True/False</returns>
        public bool AddItem(Folder p_objFolder, CreateParams p_objParams)
        {
            // ItemInfo gathers the item's identity and file paths. Add and the item writers fill
            // it, and it is then handed to whichever event is raised.
            ItemInfo objItemInfo = new ItemInfo();
            // The suffix is appended to the caller's own CreateParams object, so the item writers
            // see the CSV_Export subfolder; for example, C:\Temp becomes C:\Temp\CSV_Export.
            // temp_storage keeps this path for Release to delete.
            p_objParams.TempStorageFolderPath = p_objParams.TempStorageFolderPath + @"\CSV_Export";
            temp_storage = p_objParams.TempStorageFolderPath;
            // Add only ever sets bSuccess to false. Both the return value and the choice of event
            // come from bItemCreated.
            bool bSuccess = false;
            bool bItemCreated = false;
            m_source_html_file = temp_storage + @"\" + System.Guid.NewGuid().ToString() + ".html";
            m_destination_text_file_for_html = temp_storage + @"\" + System.Guid.NewGuid().ToString() + ".txt";
            m_destination_text_file_for_rtf = temp_storage + @"\" + System.Guid.NewGuid().ToString() + ".txt";
            m_source_rtf_file = temp_storage + @"\" + System.Guid.NewGuid().ToString() + ".rtf";
            try
            {
                // Add catches and logs its own exceptions; it reports its outcome only through the
                // ref flags and the ItemInfo.
                Add(p_objParams, ref bItemCreated, ref bSuccess, ref objItemInfo, p_objFolder);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", "AddItem Method", "Exception : " + ex);

                m_objLogFile.LogError("STACK TRACE", "", ex.StackTrace.ToString());
            }
            finally
            {
                // Exactly one event is raised per call. Success is raised when an item writer or
                // ExportGenericEntities reported a created item. Otherwise failure is raised with
                // ErrorMsg set, which also covers unknown class types and params with neither item
                // set.
                if (bItemCreated)
                {
                    RaiseOnExportSuccess(objItemInfo);
                }
                else
                {
                    objItemInfo.ErrorMsg = "Fail To Export";
                    RaiseOnExportFailure(objItemInfo);
                }
            }

            return bItemCreated;
        }        

        /// <summary>
        /// This is Add method. This will add item to the CSV file
        /// This is called as the function called to handle add item to CSV
        /// </summary>
        /// <param name="p_objParams">This is object containing item info.</param>
        private void Add(CreateParams p_objParams, ref bool itemCreated, ref bool created, ref ItemInfo f_InfoObj, Folder p_objFolder)
        {
            // Picks the export path. objGenericMsgItem, when set, takes priority over
            // objGenericItem. For a message item, the IPM class selects the item writer; its Save
            // result goes into itemCreated, and a false result also clears created.
            string strFunctionName = "Add";
            Dictionary<string, string> objCSVProp = new Dictionary<string, string>();
            object objValue = null;
            string strsourceEmlFile;
            string l_csv_FilePath = null;

            try
            {
                #region objGenericMsgItem
                if (p_objParams.objGenericMsgItem != null)
                {
                    Type objtype = p_objParams.objGenericMsgItem.GetType();
                    

                    // The switch relies on m_objIPMClassType matching the item's concrete class.
                    // Each case casts to that class, and a mismatch throws InvalidCastException
                    // into the catch below after the save call has already set itemCreated.
                    switch (p_objParams.objGenericMsgItem.m_objIPMClassType)
                    {
                        #region Mails

                        //Check Item Type
                        //If item is of type mail
                        case IPMClassType.EMAIL:

                            if (p_objParams != null && !string.IsNullOrEmpty(p_objParams.DestinationFolderPath) && !string.IsNullOrEmpty(p_objParams.DestinationFileNameWithoutExtension))
                            {
                                l_csv_FilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + p_objParams.DestinationFileNameWithoutExtension + ".csv";
                            }
                            // SaveMail receives f_InfoObj by ref. The fields set below are
                            // assigned after the call, so for those fields these are the values
                            // the event sees.
                            itemCreated = ObjMailsToCSV.SaveMail(p_objParams, out strsourceEmlFile, true, p_objFolder, ref f_InfoObj);

                            if (!itemCreated) created = false;

                            if (p_objParams.objGenericMsgItem != null)
                            {
                                Mail objMail = (Mail)p_objParams.objGenericMsgItem;
                                // Mail items are tagged ItemType.NOTE, the same key the
                                // constructor used for the mail header set.
                                f_InfoObj.Type = ItemType.NOTE;
                                f_InfoObj.Subject = objMail.Subject;
                                // These identity fields are set whether or not the save succeeded,
                                // so a failure event still identifies the item.
                                f_InfoObj.MD5 = objMail.MD5;
                                f_InfoObj.EmlPath = objMail.m_strEMLFilePath;
                                f_InfoObj.ReaderID = objMail.m_objMailID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                f_InfoObj.SHA1 = objMail.SHA1;
                                // The reader ID is read through the item's folder and mailbox IDs,
                                // and the entry ID comes from the item's ID object, so none of
                                // those links may be null.
                                f_InfoObj.ExportedEntryID = objMail.m_objMailID.GetUniqueID();
                            }
                            break;
                        #endregion Mails
                        #region Calender

                        //Check Item Type
                        //If item is of type calendar
                        case IPMClassType.APPOINTMENT:

                            if (p_objParams != null && !string.IsNullOrEmpty(p_objParams.DestinationFolderPath) && !string.IsNullOrEmpty(p_objParams.DestinationFileNameWithoutExtension))
                            {
                                l_csv_FilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + p_objParams.DestinationFileNameWithoutExtension + ".csv";
                            }

                            // Appointments follow the same pattern as mails: save first, then tag
                            // the info as APPOINTMENT and copy the identity fields.
                            itemCreated = ObjCalendarToCSV.SaveCalendar(p_objParams, out  strsourceEmlFile, true, p_objFolder, ref f_InfoObj);
                            if (!itemCreated) created = false;

                            if (p_objParams.objGenericMsgItem != null)
                            {
                                AppointmentItem objCalendar = (AppointmentItem)p_objParams.objGenericMsgItem;
                                f_InfoObj.Subject = objCalendar.Subject;
                                // Only mails and appointments carry MD5 and SHA1 here. The other
                                // types set only subject, type, reader ID and entry ID.
                                f_InfoObj.MD5 = objCalendar.MD5;
                                f_InfoObj.Type = ItemType.APPOINTMENT;
                                f_InfoObj.ReaderID = objCalendar.Appointment_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                f_InfoObj.SHA1 = objCalendar.SHA1;

                                f_InfoObj.ExportedEntryID = objCalendar.Appointment_ID.GetUniqueID();
                            }
                            break;
                        #endregion Calender
                        #region Contacts

                        //Check Item Type
                        //If item is of type contacts
                        case IPMClassType.CONTACT:
                            if (p_objParams != null && !string.IsNullOrEmpty(p_objParams.DestinationFolderPath) && !string.IsNullOrEmpty(p_objParams.DestinationFileNameWithoutExtension))
                            {
                                l_csv_FilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + p_objParams.DestinationFileNameWithoutExtension + ".csv";
                            }
                            itemCreated = ObjContactsToCSV.SaveContacts(p_objParams, out  strsourceEmlFile, true, p_objFolder, ref f_InfoObj);
                            if (!itemCreated) created = false;

                            if (p_objParams.objGenericMsgItem != null)
                            {
                                ContactItem objContacts = (ContactItem)p_objParams.objGenericMsgItem;
                                f_InfoObj.Subject = objContacts.Subject;
                                f_InfoObj.Type = ItemType.CONTACT;
                                f_InfoObj.ReaderID = objContacts.Contact_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                f_InfoObj.ExportedEntryID = objContacts.Contact_ID.GetUniqueID();
                            }

                            break;
                        #endregion Contacts
                        #region DistributionList

                        //Check Item Type
                        //If item is of type distribution list
                        case IPMClassType.DISTRIBUTIONLIST:

                            if (p_objParams != null && !string.IsNullOrEmpty(p_objParams.DestinationFolderPath) && !string.IsNullOrEmpty(p_objParams.DestinationFileNameWithoutExtension))
                            {
                                l_csv_FilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + p_objParams.DestinationFileNameWithoutExtension + ".csv";
                            }
                            // Distribution lists use objDistributionListCSV, the one item writer
                            // built only before the header sets were filled.
                            itemCreated = objDistributionListCSV.SaveDistributionList(p_objParams, out strsourceEmlFile, true, p_objFolder, ref f_InfoObj);
                            if (!itemCreated) created = false;

                            if (p_objParams.objGenericMsgItem != null)
                            {
                                DistListItem objDistList = (DistListItem)p_objParams.objGenericMsgItem;
                                f_InfoObj.Subject = objDistList.Subject;
                                f_InfoObj.Type = ItemType.DISTRIBUTIONLIST;
                                f_InfoObj.ReaderID = objDistList.DistList_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                f_InfoObj.ExportedEntryID = objDistList.DistList_ID.GetUniqueID();
                            }

                           
                            break;
                        #endregion DistributionList
                        #region Tasks

                        //Check Item Type
                        //If item is of type task
                        case IPMClassType.TASK:

                            if (p_objParams != null && !string.IsNullOrEmpty(p_objParams.DestinationFolderPath) && !string.IsNullOrEmpty(p_objParams.DestinationFileNameWithoutExtension))
                            {
                                l_csv_FilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + p_objParams.DestinationFileNameWithoutExtension + ".csv";
                            }
                            // Tasks are saved by the task writer and tagged TASK, and their IDs
                            // are read through Task_ID.
                            itemCreated = ObjTaskToCSV.SaveTask(p_objParams, out strsourceEmlFile, true, p_objFolder, ref f_InfoObj);

                            if (!itemCreated) created = false;

                            if (p_objParams.objGenericMsgItem != null)
                            {
                                TaskItem objTask = (TaskItem)p_objParams.objGenericMsgItem;
                                f_InfoObj.Subject = objTask.Subject;
                                f_InfoObj.Type = ItemType.TASK;
                                f_InfoObj.ReaderID = objTask.Task_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                f_InfoObj.ExportedEntryID = objTask.Task_ID.GetUniqueID();
                            }

                           
                            break;
                        #endregion Tasks
                        #region Journals

                        //Check Item Type
                        //If item is of type journal
                        case IPMClassType.JOURNAL:

                            if (p_objParams != null && !string.IsNullOrEmpty(p_objParams.DestinationFolderPath) && !string.IsNullOrEmpty(p_objParams.DestinationFileNameWithoutExtension))
                            {
                                l_csv_FilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + p_objParams.DestinationFileNameWithoutExtension + ".csv";
                            }
                            // Journals are saved by the journal writer and tagged JOURNAL, and
                            // their IDs are read through Journal_ID.
                            itemCreated = ObjJournalToCSV.SaveJournals(p_objParams, out strsourceEmlFile, true, p_objFolder, ref f_InfoObj);

                            if (!itemCreated) created = false;

                            if (p_objParams.objGenericMsgItem != null)
                            {
                                JournalItem objJournal = (JournalItem)p_objParams.objGenericMsgItem;
                                f_InfoObj.Subject = objJournal.Subject;
                                f_InfoObj.Type = ItemType.JOURNAL;
                                f_InfoObj.ReaderID = objJournal.Journal_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                f_InfoObj.ExportedEntryID = objJournal.Journal_ID.GetUniqueID();
                            }

                            
                            break;
                        #endregion Journals
                        #region Notes

                        //Check Item Type
                        //If item is of type notes
                        case IPMClassType.NOTE:

                            if (p_objParams != null && !string.IsNullOrEmpty(p_objParams.DestinationFolderPath) && !string.IsNullOrEmpty(p_objParams.DestinationFileNameWithoutExtension))
                            {
                                l_csv_FilePath = p_objParams.DestinationFolderPath.TrimEnd('\\') + "\\" + p_objParams.DestinationFileNameWithoutExtension + ".csv";
                            }
                            // The NOTE class type means a sticky note here: it is saved by the
                            // sticky-note writer and tagged STICKYNOTE, while ItemType.NOTE marks
                            // mails.
                            itemCreated = ObjStickyNotesCSV.SaveStickyNotes(p_objParams, out strsourceEmlFile, true, p_objFolder, ref f_InfoObj);

                            if (!itemCreated) created = false;

                            if (p_objParams.objGenericMsgItem != null)
                            {
                                NoteItem objNotes = (NoteItem)p_objParams.objGenericMsgItem;
                                f_InfoObj.Subject = objNotes.Subject;
                                f_InfoObj.Type = ItemType.STICKYNOTE;
                                f_InfoObj.ReaderID = objNotes.Note_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                                f_InfoObj.ExportedEntryID = objNotes.Note_ID.GetUniqueID();
                            }

                           
                            break;
                        #endregion Notes
                        // An unhandled class type leaves itemCreated false, so AddItem raises the
                        // failure event. The log names the class type and the CLR type, and adds
                        // source path, folder and MD5 for the two types below.
                        default:
                            m_objLogFile.LogError("", "", "Default: Type not found: " + p_objParams.objGenericMsgItem.m_objIPMClassType.ToString() + "Type : " + objtype.FullName);
                            // The test is a substring match on the full CLR type name, checked for
                            // Mail first and then for AppointmentItem.
                            if (objtype.FullName.Contains("Mail"))
                            {
                                Mail objMail = (Mail)p_objParams.objGenericMsgItem;
                                m_objLogFile.LogError("", "", "source path: " + objMail.SourceFilePath + " Folder path : " + objMail.FolderPath + " md5 : " + objMail.MD5);
                            }
                            else if(objtype.FullName.Contains("AppointmentItem"))
                            {
                                AppointmentItem objAppoiment = (AppointmentItem)p_objParams.objGenericMsgItem;
                                m_objLogFile.LogError("", "", "source path: " + objAppoiment.SourceFilePath + " Folder path : " + objAppoiment.FolderPath + " md5 : " + objAppoiment.MD5);
                            }
                            break;
                    }
                }
                    #endregion objGenericMsgItem

                    #region objGenericItem


                else if (p_objParams.objGenericItem != null)
                {
                    // Chat, call and text-message records take this path. Its result is kept in
                    // m_item_bool and becomes itemCreated, as the item writers' results do above.
                    m_item_bool = ExportGenericEntities(p_objParams, ref f_InfoObj);
                    itemCreated = m_item_bool;
                }

                #endregion objGenericItem
            }
            catch (Exception ex)
            {

                // Errors are logged and not rethrown, so itemCreated keeps whatever the save call
                // had set before the failure.
                m_objLogFile.LogError("CSVWriter", "->" + strFunctionName, "Exception : " + ex);
                m_objLogFile.LogError("STACK TRACE", "", ex.StackTrace.ToString());
            }
            finally
            {
                objCSVProp = null;
                if (objValue != null)
                {
                    objValue = null;
                }
            }
        }
        #endregion AddItem ###############################################################################################################################

        #region ExportGenericEntities ####################################################################################################################
        /// <summary>
        /// Maps each of the three record types to the property holding its ID object, then asks
        /// that object for its unique ID. Any other type returns null. For a known type whose
        /// lookup fails, getUniqueId returns null and Convert.ToString turns that into an empty
        /// string.
        /// </summary>
        private string GetExportedEntryID(GenericEntity pGenericEntity)
        {
            string strExportedEntryID = null;
            try
            {
                Type objType = pGenericEntity.GetType();
                switch (objType.FullName)
                {
                    case "FileItems.ChatRecord":
                        strExportedEntryID = Convert.ToString(getUniqueId(pGenericEntity, "ChatID", "GetUniqueId"));
                        break;
                    case "FileItems.CallRecord":
                        strExportedEntryID = Convert.ToString(getUniqueId(pGenericEntity, "CallID", "GetUniqueId"));
                        break;
                    case "FileItems.SMSRecord":
                        strExportedEntryID = Convert.ToString(getUniqueId(pGenericEntity, "SMSID", "GetUniqueId"));
                        break;
                }

            }
            #region Catch
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", " GetExportedEntryID : ", "Exception : " + ex);
            }
            #endregion Catch
            return strExportedEntryID;
        }
        /// <summary>
        /// Reads the named property by reflection and calls the named parameterless public method
        /// on its value. It returns the result, or null on any failure, which is logged. For
        /// example, ChatID with GetUniqueId calls GetUniqueId on a chat record's ChatID object.
        /// </summary>
        private object getUniqueId(GenericEntity pGenericEntity, string pPropertyName, string pMethodName)
        {
            object objValue = null;
            object objOutPut = null; 
            try
            {
                Type objType = pGenericEntity.GetType();
                // The method is looked up on the property's declared type, not on the runtime type
                // of its value. A missing property makes GetProperty return null, so this line
                // throws NullReferenceException into the catch.
                Type objChildType = objType.GetProperty(pPropertyName).PropertyType;
                objValue = objType.GetProperty(pPropertyName).GetValue(pGenericEntity, null);

                // A null property value makes Invoke throw TargetException for an instance method,
                // which also ends in the catch.
                objOutPut = objChildType.GetMethod(pMethodName).Invoke(objValue, null);
            }
            #region Catch
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", " getUniqueId : ", "Exception : " + ex);
            }
            #endregion Catch
            return objOutPut;
        }
       

        /// <summary>
        /// Writes one CSV row for a generic entity and returns AddEntry's result, or false when any
        /// step up to AddEntry throws. The entity's full CLR type name selects both its header set
        /// and its CSVExport, which is made on first use and reused after that. After the row is
        /// written, ItemInfo gets the file path, entry ID, MD5 and record type.
        /// </summary>
        private bool ExportGenericEntities(CreateParams p_objParams, ref ItemInfo p_InfoObj)
        {
            string strFunctionName = "ExportGenericEntities";
            // A new, empty Folder is what createCSVFiles uses to build the CSV path and file name
            // for these records.
            Folder objFolder = new Folder();
            Dictionary<string, string> properties = null;
            object objValue = null;
            Dictionary<string, string> objCSVProp = new Dictionary<string, string>();
            bool l_item_created = false;
            try
            {

                Type objType = p_objParams.objGenericItem.GetType();
                // The indexer throws KeyNotFoundException when no header set exists for this type
                // name. The outer catch logs it, and the method returns false with no row written.
                properties = m_header_content[objType.FullName].properties;


                // Both branches leave the instance in m_add_item_csv_export, which Release saves
                // later. If createCSVFiles made nothing, TryGetValue sets the field to null, and
                // the size check below throws into the outer catch.
                if (exportInstance.ContainsKey(objType.FullName))
                {
                    exportInstance.TryGetValue(objType.FullName, out m_add_item_csv_export);

                }
                else
                {
                    createCSVFiles(objType.FullName, objFolder);
                    exportInstance.TryGetValue(objType.FullName, out m_add_item_csv_export);
                }

                // Each header key gets one value. A null property value becomes an empty string,
                // and a key with no matching public property is logged and also written as empty,
                // so every row has every header column.
                foreach (string key in properties.Keys)
                {
                    objValue = new object();

                    try
                    {
                        objValue = objType.GetProperty(key).GetValue(p_objParams.objGenericItem, null);

                        if (objValue == null)
                        {
                            objValue = "";
                        }
                        // The value's own ToString supplies the text, so a DateTime, for example,
                        // is written in the current culture's format.
                        objCSVProp.Add(key, Convert.ToString(objValue.ToString()));
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("CSVWriter", " ExportGenericEntities  Loop : ", "Exception : " + ex);
                        objValue = "";
                        objCSVProp.Add(key, Convert.ToString(objValue.ToString()));
                    }

                    objValue = null;
                }
                
                // The size check runs before each row, so a file that has reached the limit is
                // split before the row is written. m_CSV_Size holds the SizeLimit read by the
                // latest createCSVFiles call.
                m_add_item_csv_export.split_csv_ifMaxSize_exceed(m_CSV_Size);
                l_item_created = m_add_item_csv_export.AddEntry(objCSVProp);

                // Both paths are read after AddEntry, so they name the file the row actually went
                // into, after any split.
                p_InfoObj.SavedFilePath = p_InfoObj.OriginalFilePath = m_add_item_csv_export.m_DestinationFilePath;
                p_InfoObj.ExportedEntryID = GetExportedEntryID(p_objParams.objGenericItem);
                try
                {
                    // A type with no MessengerMD5 property throws here. The inner catch logs it
                    // and leaves MD5 as it was, without failing the export.
                    p_InfoObj.MD5 = Convert.ToString(objType.GetProperty("MessengerMD5").GetValue(p_objParams.objGenericItem, null));
                }
                catch(Exception ex)
                {
                    m_objLogFile.LogError("CSVWriter", "->" + strFunctionName + " :: ", ex);
                                    m_objLogFile.LogError("CSVWriter", "->" + strFunctionName, " StackTrace:: " + ex.StackTrace);

                }

                try
                {
                    // Only the three known record types get a Type; any other type leaves Type
                    // unchanged.
                    switch (objType.FullName)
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
                catch(Exception ex)
                {
                    m_objLogFile.LogError("CSVWriter", " ExportGenericEntities : ", " Unable to set the Item type : Exception : " + ex);
               
                }
                // Dispose objects
                objCSVProp = null;
                objValue = null;

            }
            #region Catch
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", " ExportGenericEntities : ", "Exception : " + ex);
            }
            #endregion Catch
            return l_item_created;
        }
        #endregion ExportGenericEntities #################################################################################################################
        
        #region Methods #########################################################

        #region RemoveInvalidCharsFromFileName ##################################
        /// <summary>
        /// getting the invalid character list and replacing the same with '_' character.
        /// </summary>
        /// <param name="filename">This parameter will give file name</param>
        /// <returns></returns>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            // Replaces every character the platform forbids in file names with an underscore; on
            // Windows, Q1: Plans? becomes Q1_ Plans_. A null name makes Replace throw, which is
            // logged, and null is returned.
            string FinalPathNameOfHeaderFilePath = filename;

            try
            {
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    FinalPathNameOfHeaderFilePath = FinalPathNameOfHeaderFilePath.Replace(c, '_');
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter->", "RemoveInvalidCharsFromFileName :: ", ex);
                m_objLogFile.LogError("CSVWriter->", "RemoveInvalidCharsFromFileName", "StackTrace :: " + ex.StackTrace);

            }
            return FinalPathNameOfHeaderFilePath; ;
        }
        #endregion RemoveInvalidCharsFromFileName #################################

        #region AddFolder ##############################################################################################################################

        /// <summary>
        /// This method is used to create a folder on disk for the CSV export
        /// </summary>
        /// <param name="PathToCreateFolderIn">the path in which the folder is created</param>
        /// <param name="FolderName">the name of the folder</param>
        /// <param name="FolderCreated">true if the folder exists or was created</param>
        /// <returns>the path of the folder</returns>
        internal string CreateFolder(string PathToCreateFolderIn, string FolderName, out bool FolderCreated)
        {
            // Joins the parent and the name with a backslash and creates the directory only when
            // it does not exist yet and the joined path is under 245 characters. For example,
            // D:\Out and Inbox give D:\Out\Inbox.
            string FolderPath = null;
            FolderCreated = false;
            try
            {
                string newFolderName = PathToCreateFolderIn + "\\" + FolderName;
                
                 if (!Directory.Exists(newFolderName) && newFolderName.Length < 245)
                {
                    Directory.CreateDirectory(newFolderName);
                    FolderPath = newFolderName;
                    FolderCreated = true;
                }
                else
                {
                    // An existing folder, or a joined path of 245 characters or more, is returned
                    // with FolderCreated true and no directory is made.
                    FolderPath = newFolderName;
                    FolderCreated = true;

                }
            }
            #region Catch
            catch (System.IO.IOException pathEx)
            {
                // Path Too Long

                int iHRForPathTooLong = Marshal.GetHRForException(pathEx) & 0xFFFF;
            }
            catch (Exception ex)
            {

                // Non-IO exceptions are logged here; IO errors are caught above without logging.
                // In both cases a failed CreateDirectory leaves FolderPath null and FolderCreated
                // false.
                m_objLogFile.LogError("CSVWriter->", "CreateFolder :: ", ex);
                m_objLogFile.LogError("CSVWriter->", "CreateFolder", "StackTrace :: " + ex.StackTrace);
            }
            #endregion Catch
            #region Finally
            finally
            {
                PathToCreateFolderIn = null;
                FolderName = null;
            }
            #endregion Finally 
            return FolderPath;
        }
        /// <summary>
        /// This method is used to add folder to CSV
        /// </summary>
        /// <param name="p_objFolder">this is the folder, that needs to be created in the destination</param>
        /// <returns>boolean true if done successfully</returns>
        public bool AddFolder(Folder p_objFolder)
        {
            // Mirrors the folder's path as nested directories under m_DestinationFolderPath, one
            // level per backslash-separated segment, cleaning each segment with
            // RemoveInvalidCharsFromFileName. The return value is FolderCreated from the last
            // segment only. A null folder or an empty path returns false.
            string strFunctionName = "AddFolder";
            bool blCreateFOlder = false;
            string[] arrFolderPath = null;
            string strFolderPath = null;

            try
            {
                #region validate Folder report
                if (p_objFolder == null)
                {
                    m_objLogFile.LogDebug("CSVWriter->" + strFunctionName + " :: Folder object is null.");
                }
                #endregion validate Folder report

                else
                {
                    
                        try
                        {
                            if (!string.IsNullOrEmpty(p_objFolder.m_folderPath))
                            {
                                // Leading and trailing backslashes are trimmed before Split so
                                // that it yields no empty first or last segment; \Top\Inbox\
                                // becomes Top and Inbox.
                                strFolderPath = p_objFolder.m_folderPath.Trim(new char[] { '\\' });
                                arrFolderPath = strFolderPath.Split('\\');


                                // Trailing backslashes are removed from the root. A root that
                                // contains no backslash at all has a separator appended after
                                // trimming.
                                string strDestinationRootPath = m_DestinationFolderPath;
                                strDestinationRootPath = strDestinationRootPath.TrimEnd(new char[] { '\\' });
                                string[] strArray = m_DestinationFolderPath.Split('\\');
                                if (strArray.Length == 1)
                                {
                                    strDestinationRootPath = strDestinationRootPath + Path.DirectorySeparatorChar;
                                }

                                // Each CreateFolder result becomes the parent for the next
                                // segment, so D:\Out with Top and Inbox gives D:\Out\Top and then
                                // D:\Out\Top\Inbox.
                                for (int i = 0; i < arrFolderPath.Length; i++)
                                {
                                    try
                                    {
                                        string FolderName = RemoveInvalidCharsFromFileName(arrFolderPath[i]);
                                        strDestinationRootPath = CreateFolder(strDestinationRootPath, FolderName, out blCreateFOlder);
                                    }
                                    catch (Exception)
                                    {
                                        // A failure on one segment is logged at debug level, and
                                        // the loop goes on to the next segment.
                                        m_objLogFile.LogDebug("CSVWriter->" + strFunctionName + " :: Error while creating folder");
                                    }
                                }
                            }
                            else
                            {
                                m_objLogFile.LogDebug("CSVWriter->" + strFunctionName + " :: Folder path is null");
                            }

                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogDebug("CSVWriter->" + strFunctionName + " :: " + ex.Message);

                        }
                    }
            }

            #region Catch
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter->", strFunctionName + " :: ", ex);
                m_objLogFile.LogError("CSVWriter->", strFunctionName, "StackTrace :: " + ex.StackTrace);
            }
            #endregion Catch
            #region return
            finally
            {
                p_objFolder = null;
                arrFolderPath = null;
                strFolderPath = null;
            }
            #endregion return

            return blCreateFOlder;
        }
        #endregion AddFolder ###########################################################################################################################

        #region DiskFullContinue ###################################################################

        /// <summary>
        /// This property is used to get or set Disk full contniue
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
        /// Not supported by the CSV writer
        /// </summary>
        public Guid GetWriterID()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Not supported by the CSV writer
        /// </summary>
        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Event raised when the export file name changes
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Not supported by the CSV writer
        /// </summary>
        /// <param name="p_objFolder"></param>
        /// <param name="p_objParams"></param>
        /// <returns></returns>
        public bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Not supported by the CSV writer
        /// </summary>
        /// <param name="p_objFolder"></param>
        /// <param name="p_objItems"></param>
        /// <returns></returns>
        public bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            throw new NotImplementedException();
        }


        #endregion DiskFullContinue ##########################################################################################
        
        #region RaiseEvents ##############################################################################################
        /// <summary>
        /// Not supported by the CSV writer
        /// </summary>
        public void RaiseOnExportDriveFull()
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// This will call OnExportFailure event if some error in adding the item.
        /// </summary>
        /// <param name="p_Info">This is the ItemInfo, contains information about the item, that blocked.</param>
        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            // The event is raised only when a handler is attached; with none, the call does
            // nothing.
            if (OnExportFailure != null)
                OnExportFailure(p_Info);
        }


        /// <summary>
        /// This will call OnExportSuccess event if item is exported successfully.
        /// </summary>
        /// <param name="p_Info">This is the ItemInfo, contains information about the exported item.</param>
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            // The success event is raised the same way: only when a handler is attached.
            if (OnExportSuccess != null)
                OnExportSuccess(p_Info);

        }
        #endregion RaiseEvents ###########################################################################################


        #region Release ##########################################
        /// <summary>
        /// Method to release all unmanaged objects or any pending object.
        /// This method should be called at the end of every job.
        /// This method is called at the end of task, to notify the Export Writer to close all existing stream.
        /// </summary>
        public void Release()
        {

            // The temp folder is deleted before the CSV is saved. An error while disposing or
            // deleting is rethrown, and then the save below does not run.
            try
            {
                if (m_objOffice != null)
                {
                    m_objOffice.Dispose();
                    m_objOffice = null;
                }
                if (Directory.Exists(temp_storage))
                {
                    // The delete is recursive, so every temp file under the CSV_Export folder set
                    // by AddItem goes with it.
                    Directory.Delete(temp_storage, true);
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Only the instance ExportGenericEntities used last is saved here; this method does
            // not touch the other entries in exportInstance.
            if (m_add_item_csv_export != null)
            {
                m_add_item_csv_export.saveCSVFile();
            }

        }
        #endregion Release #######################################
        /// <summary>
        /// Checks the license file unis000.dat in the executing assembly's folder through
        /// FileProtection. Any exception is logged and counts as invalid, so the method returns
        /// false.
        /// </summary>
        private bool ValidateLic()
        {
            FileProtection fileProt = new FileProtection();
            string licPath = null;
            string appPath = null;
            bool valid = false;

            try
            {
                string _platformPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                licPath = _platformPath + "\\unis000.dat";

                valid = fileProt.IsValidAsposeLicense(licPath);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("CSVWriter", " ====> ValidateLic ===>Invalid lic. ", ex.Message);
                m_objLogFile.LogError("CSVWriter", " ====> ValidateLic ===> ", ex.StackTrace);
            }
            return valid;
        }

        #endregion #################################################################
        
        #endregion Methods ############################################################################################################################
    }
}
