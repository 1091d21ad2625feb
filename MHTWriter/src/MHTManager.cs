/*
 * Exports mailbox items to MHT files by handing each item to a converter chosen by its runtime
 * type, and recreates a source folder path as nested directories under a destination root. The
 * constructor builds one converter per item kind plus a shared helper, and forwards each of their
 * drive-full events to this writer's own drive-full event. AddItem and AddFolderItems both call
 * Add, which saves the item and fills an ItemInfo with subject, type, saved path and reader ID;
 * the caller then raises the success or failure event. A GUID created once in the constructor
 * identifies the writer.
 */
using System;
using System.Collections.Generic;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using log4net; //For using log4net.dll
using System.Windows.Forms;
using CreateParams = TORTEZA.Writer.CreateParams;
using TORTEZA.MailExaminerCommon;

namespace MHTWriter
{
    /// <summary>
    /// Concrete writer handed out by MHTWriterFactory; the export events and their raise helpers
    /// come from MHTWriter.
    /// </summary>
    class MHTManager : MHTWriter
    {
        #region Private Variable

        /// <summary>
        /// Shared helper used to clean folder names, create directories and build contact subjects;
        /// it raises its own drive-full event, which is forwarded like the converters' events.
        /// </summary>
        private Methods m_objMethods;
        private CalendarToMHTConverter m_objCalToMHTConverter;
        private ContactToMHTConverter m_objContactToMHTConverter;
        private TaskToMHTConverter m_objTaskToMHTConverter;
        private JournalToMHTConverter m_objJournalToMHTConverter;
        private StickyNoteToMHTConverter m_objStickyNoteMHTConverter;
        private MailToMHTConverter m_objMailToMHTConverter;
        /// <summary>
        /// Returned by GetWriterID and fixed for the lifetime of this instance.
        /// </summary>
        private System.Guid m_guid;
        /// <summary>
        /// Root under which AddFolder recreates folder hierarchies; AddItem does not use it and
        /// takes its paths from CreateParams instead.
        /// </summary>
        private string m_DestinationFolderPath;
       

        #endregion

        #region Constructor

        /// <summary>
        /// Any exception during setup, including the one thrown when the license check fails, is
        /// logged and not rethrown, so the caller still receives an instance.
        /// </summary>
        public MHTManager(string DestinationFolderPath)
        {
            m_objMethods = null;
            m_objCalToMHTConverter = null;
            m_objContactToMHTConverter = null;
            m_objTaskToMHTConverter = null;
            m_objJournalToMHTConverter = null;
            m_objStickyNoteMHTConverter = null;
            m_objMailToMHTConverter = null;
            m_DestinationFolderPath = null;
            try
            {
                // Loads log4net settings from the application configuration before anything is
                // logged.
                log4net.Config.XmlConfigurator.Configure();
                m_DestinationFolderPath = DestinationFolderPath;

                m_objMethods = new Methods();
                // This subscription and the ones below route each converter's drive-full
                // notification into RaiseOnExportDriveFull, so a client subscribes once on this
                // writer rather than on every converter.
                m_objMethods.eDriveFullInfo += new ExportDriveFull(m_objMethods_eDriveFullInfo);

                m_objCalToMHTConverter = new CalendarToMHTConverter();
                m_objCalToMHTConverter.eDriveFullInfo += new ExportDriveFull(m_objCalToMHTConverter_eDriveFullInfo);
                
                m_objContactToMHTConverter = new ContactToMHTConverter();
                m_objContactToMHTConverter.eDriveFullInfo += new ExportDriveFull(m_objContactToMHTConverter_eDriveFullInfo);
                
                m_objTaskToMHTConverter = new TaskToMHTConverter();
                m_objTaskToMHTConverter.eDriveFullInfo += new ExportDriveFull(m_objTaskToMHTConverter_eDriveFullInfo);

                m_objJournalToMHTConverter = new JournalToMHTConverter();
                m_objJournalToMHTConverter.eDriveFullInfo += new ExportDriveFull(m_objJournalToMHTConverter_eDriveFullInfo);

                m_objStickyNoteMHTConverter = new StickyNoteToMHTConverter();
                m_objStickyNoteMHTConverter.eDriveFullInfo += new ExportDriveFull(m_objStickyNoteMHTConverter_eDriveFullInfo);

                m_objMailToMHTConverter = new MailToMHTConverter();
                m_objMailToMHTConverter.eDriveFullInfo += new ExportDriveFull(m_objMailToMHTConverter_eDriveFullInfo);

                // Created before the license check, so the ID is set even when validation fails.
                m_guid = System.Guid.NewGuid();
                if (!ValidateLic())
                    throw new Exception();
            }
            catch (Exception Ex)
            {
                MessageClass.ObjLogger.Error("MHTManager->MHTManager :: " + Ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns true only when the license file in the application's startup folder passes the
        /// check; any exception from the check is logged and yields false.
        /// </summary>
        private bool ValidateLic()
        {
            FileProtection objContentMgr = new FileProtection();
            string licFileName = null;
            bool bValidation = false;
            try 
            {
                licFileName = Application.StartupPath + "\\unis000.dat";
                bValidation = objContentMgr.IsValidAsposeLicense(licFileName) ;
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("MHTManager ===>  ValidateLic  :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return bValidation;
        }

        void m_objMethods_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        /// <summary>
        /// The try/catch logs an exception thrown by a drive-full subscriber here, so it does not
        /// reach the converter that raised the event.
        /// </summary>
        void m_objMailToMHTConverter_eDriveFullInfo()
        {
            try
            {
                RaiseOnExportDriveFull();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("MHTManager->m_objMailToMHTConverter_eDriveFullInfo :: " + ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        void m_objPdfManager_eDriveFullInfo()
        {
            try
            {
                RaiseOnExportDriveFull();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("MHTManager->m_objPdfManager_eDriveFullInfo :: " + ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        void m_objStickyNoteMHTConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        void m_objJournalToMHTConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        void m_objTaskToMHTConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        void m_objContactToMHTConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        void m_objCalToMHTConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }
        #endregion

        #region Public Methods
        //It will create folders accoding to the folder path in the folder object.
        public override bool AddFolder(Folder p_objFolder)
        {
            // The result is the created flag from the last CreateFolder call only, so it reflects
            // the deepest directory, not the whole chain; a null folder or an empty path returns
            // false.
            string MethodName = "AddFolder";
            bool IsSubDirectoryCreated = false;
            string[] _strDirName = null;
            string _strFolderPath = null;

            try
            {
                if (p_objFolder == null)
                {
                    MessageClass.ObjLogger.Error("MHTManager->" + MethodName + " :: " + MessageClass.ErrMsg_FolderObject_Is_Null);
                    return false;
                }

                try
                {
                    if (p_objFolder.m_folderPath != null && p_objFolder.m_folderPath != "")
                    {
                        // Leading and trailing backslashes are removed before splitting, so
                        // neither end yields an empty segment; for example \Inbox\Work\ becomes
                        // Inbox\Work and splits into Inbox and Work.
                        _strFolderPath = p_objFolder.m_folderPath.Trim('\\');
                        _strDirName = _strFolderPath.Split('\\');
                        string newMHTFilePath = m_DestinationFolderPath;

                        // The root loses any trailing backslash before it is passed to
                        // CreateFolder as the first parent.
                        newMHTFilePath = newMHTFilePath.TrimEnd('\\');

                        // Each segment is created inside the path that CreateFolder returned for
                        // the previous segment, so the split names become a nested chain under the
                        // root.
                        for (int i = 0; i < _strDirName.Length; i++)
                        {
                            try
                            {
                                string _strFolderName = _strDirName[i];
                                // Characters not allowed in file names are stripped from each
                                // segment before it is used as a directory name.
                                _strFolderName = m_objMethods.RemoveInvalidCharsFromFileName(_strFolderName);
                                newMHTFilePath = m_objMethods.CreateFolder(newMHTFilePath, _strFolderName, out IsSubDirectoryCreated);
                            }
                            catch (Exception)
                            {
                                MessageClass.ObjLogger.Error("MHTManager->" + MethodName + " :: " + MessageClass.ErrMsg_FolderCreation_Failed);
                            }
                        }
                    }
                    else
                        MessageClass.ObjLogger.Error("MHTManager->" + MethodName + " :: " + MessageClass.ErrMsg_FolderPath_Is_Null);
                }
                catch (Exception exInner)
                {
                    MessageClass.ObjLogger.Error("MHTManager->" + MethodName + " :: " + exInner.Message);
                }
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("MHTManager->" + MethodName + " :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.Message);
            }
            finally
            {
                // Assigning null to parameters and locals clears only this method's references;
                // the caller's Folder object is not affected.
                p_objFolder = null;
                _strDirName = null;
                _strFolderPath = null;
            }

            return IsSubDirectoryCreated;
        }

        public override bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            // Raw message items are not processed: this always returns false and raises no events.
            return false;
        }

        public override bool AddItem(Folder p_objFolder, CreateParams p_Params)
        {
            // Add can only clear this flag; AddItem returns itemCreated instead.
            bool create = false;
            ItemInfo InfoObj = new ItemInfo();
            string destinationPath = null;
            bool itemCreated = false;
            try
            {
                // Names longer than 50 characters are cut to their first 50, and the result is
                // written back into p_Params, so the converter sees the shortened name.
                if (p_Params.DestinationFileNameWithoutExtension.Length > 50)
                    p_Params.DestinationFileNameWithoutExtension = p_Params.DestinationFileNameWithoutExtension.Substring(0, 50);
                destinationPath = p_Params.DestinationFolderPath + "\\" + p_Params.DestinationFileNameWithoutExtension;

                // If folder plus name still exceeds 180 characters, the item is sent to a CDTPL
                // subfolder of the short folder path; for example a 140-character folder, the
                // separator and a 50-character name give 191, so the redirect applies.
                if (destinationPath.Length > 180)
                    p_Params.DestinationFolderPath = p_Params.ShortFolderPath + "\\CDTPL";

                // Add fills InfoObj and itemCreated; an unrecognised item type leaves itemCreated
                // false, which leads to the failure branch below.
                Add(p_Params, ref itemCreated, ref create, ref InfoObj);

                if (itemCreated)
                {
                    RaiseOnExportSuccess(InfoObj);
                }
                else
                {
                    InfoObj.ErrorMsg = "Fail To Export";
                    RaiseOnExportFailure(InfoObj);
                }
            }
            catch (Exception ex)
            {
                // If Add throws, no event is raised and false is returned.
                MessageClass.ObjLogger.Error("MHTManager->AddItem :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.Message);
            }
            finally
            {
                p_objFolder = null;
                p_Params = null;
                InfoObj = null;
            }

            return itemCreated;
        }

        public override bool AddFolderItems(Folder p_objFolder, CreateParams[] p_Params)
        {
            string MethodName = "AddFolderItems";
            // Starts true and is cleared only by Add or the outer catch, so the method returns
            // true only when every item with a message object was saved; an item skipped for a
            // null message object raises a failure event but leaves this true.
            bool create = true;
            ItemInfo InfoObj=null;
            bool itemCreated = false;
            try
            {
                for (int i = 0; i < p_Params.Length; i++)
                {
                    try
                    {
                        // A fresh ItemInfo and a reset flag for each item keep one item's result
                        // out of the next item's event.
                        InfoObj = new ItemInfo();
                        itemCreated = false;
                        if (p_Params[i].objGenericMsgItem!=null)
                        {
                            Add (p_Params[i],ref itemCreated , ref create, ref InfoObj);
                        }
                        else
                        {
                            MessageClass.ObjLogger.Error("MHTManager->" + MethodName + " :: " + MessageClass.ErrMsg_GenericMsgClassObj_Is_Null);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageClass.ObjLogger.Error("MHTManager->" + MethodName + " :: " + ex.Message);
                        MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
                    }
                    finally
                    {
                        // This finally runs even when Add throws, so each processed element gets
                        // one success or failure event.
                        if (itemCreated)
                        {
                            RaiseOnExportSuccess(InfoObj);
                        }
                        else
                        {
                            InfoObj.ErrorMsg = "Fail To Export";
                            RaiseOnExportFailure(InfoObj);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception outside the per-item handling, such as a null array or an event
                // handler throwing inside the finally, stops the loop and makes the method return
                // false.
                create = false;
                MessageClass.ObjLogger.Error("MHTManager->" + MethodName + " :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                p_objFolder = null;
                p_Params=null;
            }
            
            return create;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Dispatches on the lowercased full name of the item's runtime type, so only these exact
        /// types match; a subclass falls to the default case and nothing is saved or filled in.
        /// </summary>
        private void Add(CreateParams p_Params, ref bool itemCreated, ref bool created, ref ItemInfo f_InfoObj)
        {
            string DestinationPath = null;
            Mail _objMailItem = null;
            AppointmentItem _objAppointmentItem = null;
            ContactItem _objContactItem = null;
            JournalItem _objjournalItem = null;
            NoteItem _objNoteItem = null;
            TaskItem _objtaskItem = null;

            switch (p_Params.objGenericMsgItem.GetType().ToString().ToLower())
            {
                case "torteza.sysmessagingitems.mail":
                    // Each branch saves first and then fills f_InfoObj from the item whether or
                    // not the save succeeded, so failure events still carry the subject, type and
                    // reader ID.
                    itemCreated = m_objMailToMHTConverter.SaveMail(p_Params, out DestinationPath);
                    if (!itemCreated)
                    {
                        created = false;
                    }
                    _objMailItem = (Mail)p_Params.objGenericMsgItem;
                    f_InfoObj.Subject = _objMailItem.Subject;
                    f_InfoObj.Type = ItemType.EMAIL;
                    // Only mail carries an EML source path; every other branch sets EmlPath to
                    // null.
                    f_InfoObj.EmlPath = _objMailItem.m_strEMLFilePath;
                    f_InfoObj.SavedFilePath = DestinationPath;
                    // The reader ID is read through the item's ID, folder ID and mailbox ID chain;
                    // a null link throws into the caller's catch.
                    f_InfoObj.ReaderID = _objMailItem.m_objMail_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                    break;
                case "torteza.sysmessagingitems.appointmentitem":
                    itemCreated = m_objCalToMHTConverter.SaveCalendar(p_Params, out DestinationPath);
                    if (!itemCreated)
                    {
                        created = false;
                    }
                    _objAppointmentItem = (AppointmentItem)p_Params.objGenericMsgItem;
                    f_InfoObj.Subject = _objAppointmentItem.Subject;
                    f_InfoObj.Type = ItemType.APPOINTMENT;
                    f_InfoObj.EmlPath = null;
                    f_InfoObj.SavedFilePath = DestinationPath;
                    f_InfoObj.ReaderID = _objAppointmentItem.Appointment_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                    break;
                case "torteza.sysmessagingitems.contactitem":
                    itemCreated = m_objContactToMHTConverter.SaveContact(p_Params, out DestinationPath);
                    if (!itemCreated)
                    {
                        created = false;
                    }
                    _objContactItem = (ContactItem)p_Params.objGenericMsgItem;
                    // Contacts take their subject from the helper's contact file name instead of a
                    // Subject property.
                    f_InfoObj.Subject = m_objMethods.GetContactFileName(_objContactItem);
                    f_InfoObj.Type = ItemType.CONTACT;
                    f_InfoObj.EmlPath = null;
                    f_InfoObj.SavedFilePath = DestinationPath;
                    f_InfoObj.ReaderID = _objContactItem.Contact_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                    break;
                case "torteza.sysmessagingitems.journalitem":
                    itemCreated = m_objJournalToMHTConverter.SaveJournal(p_Params, out DestinationPath);
                    if (!itemCreated)
                    {
                        created = false;
                    }
                    _objjournalItem = (JournalItem)p_Params.objGenericMsgItem;
                    f_InfoObj.Subject = _objjournalItem.Subject;
                    f_InfoObj.Type = ItemType.JOURNAL;
                    f_InfoObj.EmlPath = null;
                    f_InfoObj.SavedFilePath = DestinationPath;
                    f_InfoObj.ReaderID = _objjournalItem.Journal_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                    break;
                case "torteza.sysmessagingitems.noteitem":
                    itemCreated = m_objStickyNoteMHTConverter.SaveStickyNotes(p_Params, out DestinationPath);
                    if (!itemCreated)
                    {
                        created = false;
                    }
                    _objNoteItem = (NoteItem)p_Params.objGenericMsgItem;
                    f_InfoObj.Subject = _objNoteItem.Subject;
                    f_InfoObj.Type = ItemType.STICKYNOTE;
                    f_InfoObj.EmlPath = null;
                    f_InfoObj.SavedFilePath = DestinationPath;
                    f_InfoObj.ReaderID = _objNoteItem.Note_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                    break;
                case "torteza.sysmessagingitems.taskitem":
                    itemCreated = m_objTaskToMHTConverter.SaveTask(p_Params, out DestinationPath);
                    if (!itemCreated)
                    {
                        created = false;
                    }
                    _objtaskItem = (TaskItem)p_Params.objGenericMsgItem;
                    f_InfoObj.Subject = _objtaskItem.Subject;
                    f_InfoObj.Type = ItemType.TASK;
                    f_InfoObj.EmlPath = null;
                    f_InfoObj.SavedFilePath = DestinationPath;
                    f_InfoObj.ReaderID = _objtaskItem.Task_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                    break;
                // Unknown types leave itemCreated, created and f_InfoObj unchanged.
                default:
                    break;
            }

        }

        /// <summary>
        /// Returns the same value on every call for this instance.
        /// </summary>
        public override Guid GetWriterID()
        {
            return m_guid;
        }

        /// <summary>
        /// Has no body; the converters and their event subscriptions stay in place after it is
        /// called.
        /// </summary>
        public override void Release()
        {
        }

        #endregion
    }
}
