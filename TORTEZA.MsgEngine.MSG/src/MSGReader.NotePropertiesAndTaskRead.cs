/*
 * Turns MSG files, loaded through Aspose.Email's MapiMessage, into the application's NoteItem and
 * TaskItem objects. setNoteProperty copies identity, dates, importance, sensitivity, categories
 * and body from an already loaded message into a new note, then disposes that message. The
 * getTaskObj overloads load a file themselves and pass the message to setTaskProperty. They then
 * release the message and any temp copy, fill size, a generated .eml path and the folder path, run
 * the optional filter and raise taskFoundHandler. In Folder Explorer the path-keyed overload
 * records each file in m_ScannedFolders' MailList when its folder is already registered, and
 * GetScannedTaskItems later replays that list through the ID-keyed overload.
 */
using System;
using System.IO;
using TORTEZA.SysMessagingItems;
using TORTEZA.Reader.Reader2;
using Logger;
using TORTEZA.SysReader2Helper;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MessagingHelper;


namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, ICloneable
    {
        /// <summary>
        /// Builds a new NoteItem from p_asposeNoteObj and swaps it into p_NoteObj, whose existing
        /// Note_ID and FolderPath only seed the new ID. When pIsGetAttachment is true, only the ID
        /// and class type are set. Errors in each group of properties are logged and skipped, so a
        /// partly filled note is still returned. The message is disposed in finally, so the caller
        /// must not use p_asposeNoteObj after this call.
        /// </summary>
        private void setNoteProperty(ref NoteItem p_NoteObj, Aspose.Email.Mapi.MapiMessage p_asposeNoteObj, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pattachmentNumber)
        {
            // A separate local item keeps the caller's p_NoteObj readable for its ID data until
            // the very end, when the reference is replaced.
            NoteItem objNoteItem = null;
            try
            {

                if (objNoteItem == null)
                {
                    objNoteItem = new NoteItem();
                }
                // There are three ways to build the ID. In Folder Explorer with no folder object
                // on the incoming ID, the folder part comes from FolderPath and the mailbox from
                // m_strFolderId. In Folder Explorer with a folder ID string, that folder and its
                // mailbox are kept. Every other case, including Folder Explorer with an empty
                // folder ID string, uses m_Mailbox's reader and mailbox IDs.
                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_NoteObj.Note_ID.m_objFolderID == null)
                {

                    // m_mailBoxId supplies the reader ID and m_strFolderId the mailbox ID. The
                    // note's FolderPath is passed where the other branches pass a folder ID
                    // string.
                    objNoteItem.Note_ID = new NoteID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, p_NoteObj.FolderPath, p_NoteObj.Note_ID.strNoteID);
                }
                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_NoteObj.Note_ID.m_objFolderID.m_strFolderID))
                {

                    objNoteItem.Note_ID = new NoteID(m_mailBoxId.m_strReaderID, p_NoteObj.Note_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_NoteObj.Note_ID.m_objFolderID.m_strFolderID, p_NoteObj.Note_ID.strNoteID);
                }
                else
                {
                    // This branch dereferences m_objFolderID, so outside Folder Explorer the
                    // incoming ID must already carry a folder object.
                    objNoteItem.Note_ID = new NoteID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, p_NoteObj.Note_ID.m_objFolderID.m_strFolderID, p_NoteObj.Note_ID.strNoteID);
                }
                // Attachment mode skips all content; only the identity and the class type below
                // are filled.
                if (!pIsGetAttachment)
                {
                    try
                    {
                        // Subject and conversation topic share one try, so a failure on Subject
                        // also skips ConversationTopic.
                        objNoteItem.Subject = p_asposeNoteObj.Subject;
                        objNoteItem.ConversationTopic = p_asposeNoteObj.ConversationTopic;
                    }
                    catch (Exception ex)
                    {
                        // The message and the stack trace are logged as two separate entries.
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setNoteProperty", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setNoteProperty", ex.StackTrace);
                    }
                    try
                    {
                        // If the property can't be read, the exception is swallowed and
                        // CreationTime keeps its default. The stored value is converted to local
                        // time.
                        objNoteItem.CreationTime = p_asposeNoteObj.GetPropertyDateTime(Aspose.Email.Mapi.MapiPropertyTag.PR_CREATION_TIME).Value.ToLocalTime();
                    }
                    catch (Exception)
                    { }
                    try
                    {
                        // Same rule as creation time: an unreadable value leaves
                        // LastModificationTime at its default.
                        objNoteItem.LastModificationTime = p_asposeNoteObj.GetPropertyDateTime(Aspose.Email.Mapi.MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value.ToLocalTime();
                    }
                    catch (Exception)
                    { }

                    // These are raw MAPI property values. Only the first byte of Data is read
                    // below, and for these small integer values that byte holds the whole number.
                    var p_AImpo = p_asposeNoteObj.Properties[Aspose.Email.Mapi.MapiPropertyTag.PR_IMPORTANCE];
                    var p_ASensitivity = p_asposeNoteObj.Properties[Aspose.Email.Mapi.MapiPropertyTag.PR_SENSITIVITY];
                    
                    if (p_AImpo != null)
                    {
                        if (p_AImpo.Data != null)
                        {
                            // Standard MAPI importance values are 0 low, 1 normal and 2 high. Here
                            // 0 maps to Low, 2 to High, and everything else, such as 1 or 3, to
                            // Medium. A present property with null Data leaves Importance
                            // untouched, while a missing property sets Medium.
                            switch (p_AImpo.Data[0])
                            {
                                case 0:
                                    objNoteItem.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Low;
                                    break;
                                case 1:
                                    objNoteItem.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                                    break;
                                case 2:
                                    objNoteItem.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.High;
                                    break;
                                case 3:
                                    objNoteItem.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                                    break;
                                default:
                                    objNoteItem.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        objNoteItem.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Medium;
                    }

                    if (p_ASensitivity != null)
                    {
                        if (p_ASensitivity.Data != null)
                        {
                            // Sensitivity values 0 to 3 map to Normal, Personal, Private and
                            // Confidential in that order. When the property is missing or its Data
                            // is null, Sensitivity keeps the NoteItem default.
                            switch (p_ASensitivity.Data[0])
                            {
                                case 0:
                                    objNoteItem.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Normal;
                                    break;
                                case 1:
                                    objNoteItem.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Personal;
                                    break;
                                case 2:
                                    objNoteItem.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Private;
                                    break;
                                case 3:
                                    objNoteItem.Sensitivity = (int)TORTEZA.SysMessagingItems.Sensitivity.Confidential;
                                    break;
                                default:
                                    objNoteItem.Importance = (int)TORTEZA.SysMessagingItems.ImportanceEnum.Normal;
                                    break;
                            }
                        }
                    }

                    // Categories are joined with semicolons, so "Red" and "Work" become
                    // "Red;Work". An empty collection leaves strTemp null, so Categories is set to
                    // null rather than to an empty string.
                    if (p_asposeNoteObj.Categories != null)
                    {
                        string strTemp = null;
                        foreach (string strCat in p_asposeNoteObj.Categories)
                        {
                            if (strTemp != null)
                                strTemp = strTemp + ";" + strCat;
                            else
                                strTemp = strCat;
                        }
                        objNoteItem.Categories = strTemp;
                    }

                    try
                    {
                        // BodyFormat stores the numeric value of the Aspose body type. Only the
                        // one of Body, HTMLBody or RTFBody that matches it is filled; the other
                        // two stay unset.
                        objNoteItem.BodyFormat = Convert.ToInt32(p_asposeNoteObj.BodyType);

                        if (p_asposeNoteObj.BodyType == Aspose.Email.Mapi.BodyContentType.PlainText)
                        {
                            objNoteItem.Body = p_asposeNoteObj.Body;
                        }

                        if (p_asposeNoteObj.BodyType == Aspose.Email.Mapi.BodyContentType.Html)
                        {
                            objNoteItem.HTMLBody = p_asposeNoteObj.BodyHtml;
                        }

                        if (p_asposeNoteObj.BodyType == Aspose.Email.Mapi.BodyContentType.Rtf)
                        {
                            objNoteItem.RTFBody = p_asposeNoteObj.BodyRtf;
                        }
                      
                    }

                    catch (Exception ex)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setNoteProperty", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setNoteProperty", ex.StackTrace);
                    }
                    
                }
                try
                {
                    // The class type is set even in attachment mode, so consumers can still tell
                    // this item is a note.
                    objNoteItem.m_objIPMClassType = TORTEZA.SysMessagingItems.IPMClassType.e_CLSNote;
                }
                catch (Exception ex)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setNoteProperty", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setNoteProperty", ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setNoteProperty", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setNoteProperty", ex.StackTrace);
            }
            finally
            {
                // Disposal happens even after an error. Nulling the parameter only clears this
                // method's copy of the reference.
                if (p_asposeNoteObj != null) { p_asposeNoteObj.Dispose(); p_asposeNoteObj = null; }
            }

            // This runs on every path, so p_NoteObj is always replaced; if the NoteItem
            // constructor itself failed, it becomes null.
            p_NoteObj = objNoteItem;
        }

        /// <summary>
        /// Reloads every task file recorded for a scanned folder. m_ScannedFolders is keyed by the
        /// unique folder ID, and its MailList maps a task ID string to the .msg path; the
        /// path-keyed getTaskObj fills that list in Folder Explorer. Each entry goes through the
        /// ID-keyed getTaskObj with the found event enabled.
        /// </summary>
        private int GetScannedTaskItems(FolderID p_objFolderId)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In GetScannedFolderItems methods");
            string strFolderId = null;
            TaskID objTaskId = null;
            int count = 0;
            try
            {
                strFolderId = p_objFolderId.GetUniqueFolderID();
                // A folder missing from m_ScannedFolders throws here; the catch logs it and 0 is
                // returned. An error partway through returns the count reached so far.
                foreach (string strTaskId in m_ScannedFolders[strFolderId].MailList.Keys)
                {
                    // The stored key string is turned back into a TaskID so the ID-keyed overload
                    // can rebuild the item's identity.
                    objTaskId = TaskID.GetTaskIDObject(strTaskId);
                    getTaskObj(objTaskId, m_ScannedFolders[strFolderId].folderEntryPath,
                        m_ScannedFolders[strFolderId].MailList[strTaskId], true, false, false, 0);
                    // An entry is counted even when getTaskObj filtered the task out and returned
                    // null. The result is therefore the number of entries processed, not the
                    // number of tasks found.
                    count++;
                }
            }
            catch (Exception e)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetScannedTaskItems", e);
            }
            finally
            {
                objTaskId = null;
                strFolderId = null;
            }
            m_objMSGAnalyserReaderLogger.LogInformation("Out GetScannedTaskItems methods");
            
            return count;
        }
        /// <summary>
        /// Loads one task .msg and returns it as a TaskItem, or returns null when loading fails or
        /// the delivery date filter rejects it. The steps run in this order: load (through a temp
        /// copy for long paths), date check, setTaskProperty, release of the message and temp file,
        /// size and generated .eml path, then folder path, filter and taskFoundHandler.
        /// pIsGetAttachment suppresses the folder, filter and event stage.
        /// </summary>
        public TaskItem getTaskObj(TaskID taskId, string FolderPath, string p_strMsgFilePath, bool p_RaiseTaskFoundEvent,
          bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pAttachmentnumber)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("---in getTaskObj");
            TaskItem objTaskItem = null;
            Aspose.Email.Mapi.MapiMessage objAspNote = null;
            Aspose.Email.License licence = new Aspose.Email.License();
            byte[] propertyBinValue = null;
            string strTempMsgFilePath = null;
            bool CallTaskFound = false;
            bool isApplyFilter = false;
            bool isExportLeanFile = false;
            try
            {
                try
                {
                    // Paths longer than 259 characters are past the classic Windows path limit, so
                    // the file is first copied into the temp folder under the task's generic ID.
                    // File.Copy throws if that name already exists; the error is then passed on
                    // and the load is treated as failed.
                    if (p_strMsgFilePath.Length > 259)
                    {
                        try
                        {
                            // TempMailPath is only created further down in this method, so the
                            // copy relies on that folder already existing.
                            strTempMsgFilePath = MessageClass.TempMailPath + @"\" + taskId.m_strGenericID + ".msg";
                            File.Copy(p_strMsgFilePath, strTempMsgFilePath);
                            objAspNote = Aspose.Email.Mapi.MapiMessage.Load(strTempMsgFilePath);
                        }
                        catch (Exception)
                        { throw; }
                    }
                    else
                        objAspNote = Aspose.Email.Mapi.MapiMessage.Load(p_strMsgFilePath);

                    objTaskItem = new TaskItem();
                    if (m_ScamParams != null)
                    {
                        if (m_ScamParams.m_objGetParams != null)
                        {
                            if (m_ScamParams.m_objGetParams.ObjectFilter != null)
                            {
                                if (m_ScamParams.m_objGetParams.ObjectFilter.bIsEmailFilter)
                                {
                                    // While the filter is on, a message with no delivery date
                                    // (DateTime.MinValue) is always rejected. Only dates are
                                    // compared, so the bounds are inclusive whole days: a message
                                    // delivered at any hour on ObjDateMailTo passes, and one
                                    // delivered the next day does not.
                                    if (objAspNote.DeliveryTime.Date == DateTime.MinValue.Date || (!(objAspNote.DeliveryTime.Date >= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailFrom.Date
                                        && objAspNote.DeliveryTime.Date <= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailTo.Date)))
                                    {
                                        // The finally block below still disposes the message and
                                        // deletes any temp copy before null reaches the caller.
                                        return null;
                                    }
                                }
                            }
                        }
                    }

                    if (objAspNote != null)
                    {
                        objTaskItem.Task_ID = taskId;
                        // Task_ID is assigned before the call. The item is passed by ref, so the
                        // call can swap in a new object, as setNoteProperty does for notes.
                        setTaskProperty(ref objTaskItem, objAspNote, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                        objTaskItem.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                        objTaskItem.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                    }

                }
                catch (Exception e)
                {
                    // Any load or mapping error yields null. The message is disposed here so its
                    // file is released before the temp copy is deleted in finally.
                    objTaskItem = null;

                    if (objAspNote != null) { objAspNote.Dispose(); objAspNote = null; }
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObjAsp failed", e.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObjAsp failed for msg: GOING FOR SECOND API LOAD", p_strMsgFilePath);
                    System.GC.Collect();
                }
                finally
                {
                    // Deleting the temp copy is best effort; a failed delete is ignored and the
                    // copy stays in TempMailPath.
                    if ((strTempMsgFilePath != null))
                    {
                        if (File.Exists(strTempMsgFilePath))
                        {
                            try
                            {
                                File.Delete(strTempMsgFilePath);
                            }
                            catch (Exception)
                            { }
                        }
                    }
                    if (objAspNote != null) { objAspNote.Dispose(); objAspNote = null; }
                    System.GC.Collect();
                }
                if (objTaskItem != null)
                {
                    // AbsoluteFilePath first holds the source path and keeps it if reading the
                    // file info fails. Otherwise it is replaced by a new GUID-named .eml path
                    // under TempMailPath; this method only chooses the name and writes no file
                    // there.
                    objTaskItem.AbsoluteFilePath = p_strMsgFilePath;
                    FileInfo objFileInfo = null;
                    try
                    {
                        objFileInfo = new FileInfo(p_strMsgFilePath);
                        // Size is the .msg file's length in bytes, cast to int.
                        objTaskItem.Size = (int)objFileInfo.Length;
                        if (!Directory.Exists(MessageClass.TempMailPath))
                            Directory.CreateDirectory(MessageClass.TempMailPath);
                        objTaskItem.AbsoluteFilePath = MessageClass.TempMailPath + @"\" + System.Guid.NewGuid().ToString() + ".eml";
                    }
                    catch (Exception ex)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObj", ex.Message);
                    }
                    objFileInfo = null;
                }


                if (!pIsGetAttachment)
                {
                    // Folder Explorer shows the file's real directory; other views use the logical
                    // FolderPath the caller passed.
                    if (!string.IsNullOrEmpty(m_strViewType) && m_strViewType.Equals("Folder Explorer"))
                    {
                        objTaskItem.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                    }
                    else
                    {
                        objTaskItem.FolderPath = FolderPath;
                        objTaskItem.FolderPath = FolderPath;
                    }
                    // Reassigned so the returned item carries the caller's taskId, whatever
                    // setTaskProperty left in place.
                    objTaskItem.Task_ID = taskId;
                    // With email filtering on, taskFoundHandler fires only when applyFilter sets
                    // isApplyFilter; otherwise it fires for every item. Either way the item is
                    // returned, so callers also get tasks the filter did not match. Handler
                    // exceptions are logged as information and do not stop the method.
                    if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && objTaskItem != null)
                    {
                        try
                        {
                            if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && m_objGetParams.ObjectFilter.bIsEmailFilter)
                            {
                                SysReader2CommanMethods m_SysReader2 = new SysReader2CommanMethods();
                                // applyFilter reports the match through the ref flag
                                // isApplyFilter, which starts false.
                                m_SysReader2.applyFilter(ref isApplyFilter, m_objGetParams, objTaskItem, MailItemType.Task);
                                if (m_objGetParams.EnumMode == Mode.Export)
                                {
                                    isExportLeanFile = true;
                                }
                                if (isApplyFilter)
                                {
                                    // The event also requires p_RaiseTaskFoundEvent, which
                                    // GetScannedTaskItems passes as true.
                                    if (taskFoundHandler != null & p_RaiseTaskFoundEvent)
                                    { taskFoundHandler(objTaskItem); }

                                    CallTaskFound = true;
                                }
                            }
                            else
                            {
                                if (taskFoundHandler != null & p_RaiseTaskFoundEvent)
                                { taskFoundHandler(objTaskItem); }
                                CallTaskFound = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                        }
                    }
                    else
                    {
                        if (taskFoundHandler != null & p_RaiseTaskFoundEvent)
                        {
                            try
                            {
                                taskFoundHandler(objTaskItem);
                            }
                            catch (Exception ex)
                            {
                                m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                                m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                            }
                        }
                        CallTaskFound = true;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObj", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObj", ex.StackTrace);
            }
            finally
            {
                if (propertyBinValue != null) propertyBinValue = null;
                // The forced collection runs on every exit path, including the early null return,
                // so it adds cost to each file processed.
                System.GC.Collect();
            }

            m_objMSGAnalyserReaderLogger.LogInformation("---out getMailObj");
            return objTaskItem;
        }
        /// <summary>
        /// Loads a task .msg by path alone. The ID is built from the file name, and FolderPath
        /// holds p_folderId during setTaskProperty and the file's directory afterwards. A load
        /// failure shows a modal error alert as well as being logged. Unlike the other overload,
        /// there is no long-path copy, no date check and no attachment mode.
        /// </summary>
        public TaskItem getTaskObj(string p_strMsgFilePath, string p_folderId, bool p_RaiseTaskFoundEvent)
        {
            TaskItem objTaskItem = null;
            Aspose.Email.Mapi.MapiMessage objAspNote = null;
            Aspose.Email.License licence = new Aspose.Email.License();
            byte[] propertyBinValue = null;
            bool CallTaskFound = false;
            bool isApplyFilter = false;
            bool isExportLeanFile = false;
            SysReader2CommanMethods m_SysReader2 = null;
            try
            {
                try
                {
                    objAspNote = Aspose.Email.Mapi.MapiMessage.Load(p_strMsgFilePath);

                    if (objAspNote != null)
                    {
                        objTaskItem = new TaskItem();
                        objTaskItem.FolderPath = p_folderId;
                        objTaskItem.Task_ID = new TaskID();
                        // strTaskID is the file name with its extension, so Tasks\a.msg gives
                        // "a.msg".
                        objTaskItem.Task_ID.strTaskID = System.IO.Path.GetFileName(p_strMsgFilePath);
                        setTaskProperty(ref objTaskItem, objAspNote, false, false, 0);
                        objTaskItem.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                    }
                }
                catch (Exception e)
                {
                    objTaskItem = null;

                    if (objAspNote != null) { objAspNote.Dispose(); objAspNote = null; }
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObjAsp failed", e.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObjAsp failed for MSG :", p_strMsgFilePath);
                    // Shows a blocking OK dialog with the exception message, so this path needs an
                    // interactive session.
                    GalneVan.Tools.SysUtil.ShowAlert("PrinoVex MSG Converter", e.Message, GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Error);
                    System.GC.Collect();
                }
                finally
                {
                    if (objAspNote != null) { objAspNote.Dispose(); objAspNote = null; }
                    System.GC.Collect();
                }



                // Size and the .eml path are filled only in Export mode. Outside it,
                // AbsoluteFilePath stays unset, and any error here is swallowed without logging.
                if (objTaskItem != null && m_enumMode.Equals(Mode.Export))
                {
                    FileInfo objFileInfo = null;
                    try
                    {
                        objFileInfo = new FileInfo(p_strMsgFilePath);
                        objTaskItem.Size = (int)objFileInfo.Length;
                        if (!Directory.Exists(MessageClass.TempMailPath))
                            Directory.CreateDirectory(MessageClass.TempMailPath);
                        objTaskItem.AbsoluteFilePath = MessageClass.TempMailPath + @"\" + System.Guid.NewGuid().ToString() + ".eml";
                    }
                    catch (Exception)
                    { }
                    finally
                    {
                        objFileInfo = null;
                    }

                }

                // Registers the file for later replay by GetScannedTaskItems, keyed by the task's
                // unique ID. Nothing is added when the folder is not yet in m_ScannedFolders, and
                // a duplicate ID keeps the first path.
                if (objTaskItem != null && m_strViewType.Equals("Folder Explorer"))
                {

                    string strMailId = objTaskItem.Task_ID.GetUniqueID();
                    if (m_ScannedFolders.ContainsKey(objTaskItem.Task_ID.m_objFolderID.GetUniqueFolderID()))
                    {
                        if (!m_ScannedFolders[objTaskItem.Task_ID.m_objFolderID.GetUniqueFolderID()].MailList.ContainsKey(strMailId))
                            m_ScannedFolders[objTaskItem.Task_ID.m_objFolderID.GetUniqueFolderID()].MailList.Add(strMailId, p_strMsgFilePath);
                    }

                }

                // The filter and event rules match the ID-keyed overload. With filtering on, the
                // handler fires only on a match; otherwise it fires for every item. The item is
                // returned in both cases.
                if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && objTaskItem != null)
                {
                    try
                    {
                        // Apply Filter to Mail if Enabled
                        if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && m_objGetParams.ObjectFilter.bIsEmailFilter)
                        {
                            m_SysReader2 = new SysReader2CommanMethods();
                            m_SysReader2.applyFilter(ref isApplyFilter, m_objGetParams, objTaskItem, MailItemType.Task);
                            if (m_objGetParams.EnumMode == Mode.Export)
                            {
                                isExportLeanFile = true;
                            }
                            if (isApplyFilter)
                            {
                                if (taskFoundHandler != null & p_RaiseTaskFoundEvent)
                                { taskFoundHandler(objTaskItem); }

                                CallTaskFound = true;
                            }
                        }
                        else
                        {
                            if (taskFoundHandler != null & p_RaiseTaskFoundEvent)
                            { taskFoundHandler(objTaskItem); }
                            CallTaskFound = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                        m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                    }
                }
                else if (objTaskItem != null)
                {
                    if (taskFoundHandler != null & p_RaiseTaskFoundEvent)
                    {
                        try
                        {
                            taskFoundHandler(objTaskItem);
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                        }
                    }
                    CallTaskFound = true;
                }


            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObj", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getTaskObj", ex.StackTrace);
            }
            finally
            {
                if (propertyBinValue != null) propertyBinValue = null;
                System.GC.Collect();
            }

            // This is null when the load failed; otherwise it is the task, even when the filter
            // rejected it.
            return objTaskItem;
        }
    }
}
