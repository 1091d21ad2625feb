/*
 * Resolves attachments for mail, appointment, contact, task and journal items stored as MSG files,
 * and loads single journal items from MSG files. GetAttachment reloads the whole parent item
 * through a type-specific loader, looks its folder up in m_ScannedFolders first, and then takes
 * the attachment by its numeric index. getJournalObj parses a file with Aspose and falls back to
 * Chilkat MIME parsing. It then fills standalone-mode details and, in the "Folder Explorer" view,
 * records the item's file path in the folder's MailList. Finally it applies the current filter
 * from m_objGetParams and raises journalFoundHandler when the caller asks for it. Errors are
 * logged instead of thrown, so callers see null or partial results rather than exceptions.
 */
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using GalneVan.Tools;
using TORTEZA.SysReader2Helper;
using Logger;
using System;
using System.IO;
using System.Text;

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, IReader, ICloneable
    {
        /// <summary>
        /// Returns null for an item type with no branch, for a folder id not found in
        /// m_ScannedFolders, for a parent item that could not be loaded, and for any exception,
        /// which is logged with its stack trace. The attachment id is parsed as a short, so "3"
        /// selects Attachments[3]. A non-numeric id, or one outside -32768..32767, throws inside
        /// the try and also yields null.
        /// </summary>
        public Attachment GetAttachment(AttachmentID p_objAttachmentId)
        {
            Mail ml = null;
            AppointmentItem ami = null;
            ContactItem ci = null;
            JournalItem ji = null;
            TaskItem ti = null;
            Attachment att_obj = null;
            FolderEntry objFolderEntry = null;
            string FolderStoreID = null;
            string strMailID = null;
            string ItemID = null;
            AppointmentID objAppointmnetId = null;

            // Every non-mail branch derives its folder key and item key from this copy rather than
            // from the incoming id, so it is built before the type dispatch.
            objAppointmnetId = new AppointmentID();
            objAppointmnetId.m_objFolderID = p_objAttachmentId.m_objItemID.m_objFolderID;
            objAppointmnetId.m_strGenericID = p_objAttachmentId.m_objItemID.m_strGenericID;
            // A MailID supplies its mail id; any other item id falls back to its generic id.
            MailID objSourceMailId = p_objAttachmentId.m_objItemID as MailID;
            objAppointmnetId.strCalendarID = objSourceMailId != null ? objSourceMailId.m_strMailID : p_objAttachmentId.m_objItemID.m_strGenericID;

            // Set before the type check, so even a request for an unsupported item type updates
            // the current mailbox id.
            m_mailBoxId = p_objAttachmentId.m_objItemID.m_objFolderID.m_objMailboxId;

            if (p_objAttachmentId.m_objItemType == IPMClassType.Mail)
            {
                try
                {
                    string ext_fl_path = "";

                    FolderStoreID = p_objAttachmentId.m_objItemID.m_objFolderID.GetUniqueFolderID();
                    // The cast throws InvalidCastException if a Mail-typed request carries a
                    // non-MailID item id; the catch below turns that into a null result.
                    strMailID = ((MailID)p_objAttachmentId.m_objItemID).GetUniqueID();

                    int indx = short.Parse(p_objAttachmentId.m_strAttachmentID);

                    // A folder key that was never scanned throws "Folder id not found.", which the
                    // catch logs before the method returns null.
                    if (m_ScannedFolders.TryGetValue(FolderStoreID, out objFolderEntry))
                    {
                        if (objFolderEntry != null && !string.IsNullOrEmpty(objFolderEntry.FolderPath))
                        {
                            // MailList maps a mail's unique id to its file path. A hit lets
                            // getMailObj open the stored path and receive the attachment index
                            // directly.
                            if (m_ScannedFolders[FolderStoreID].MailList != null && m_ScannedFolders[FolderStoreID].MailList.ContainsKey(strMailID))
                            {
                                ml = getMailObj((MailID)p_objAttachmentId.m_objItemID, objFolderEntry.folderEntryPath, objFolderEntry.MailList[strMailID], false, false, true, indx);
                            }
                            else
                            {
                                // ext_fl_path is still the empty string set above at this point,
                                // so this branch always switches to the calendar attachment folder
                                // path.
                                if (ext_fl_path == "")
                                {
                                    ext_fl_path = f_CalendaeAttachmentFolderPath;

                                }

                                // The file path is the chosen folder joined with the item's
                                // generic id, e.g. folder "X" and id "m1.msg" give "X\m1.msg".
                                ml = getMailObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                            }
                        }
                        else if (m_ScannedFolders.TryGetValue(p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, out objFolderEntry))
                        {
                            ml = getMailObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                    }
                    else
                    {
                        throw (new Exception("Folder id not found."));
                    }

                    // An index past the end of Attachments throws, and the catch turns that into a
                    // null result.
                    if (ml != null)
                        att_obj = (Attachment)ml.Attachments[indx];
                    else
                        return null;
                }
                catch (Exception e)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.StackTrace);
                }
                finally
                {
                    // The finally block also runs on the early "return null" above, so the locals
                    // are cleared on every exit path.
                    ml = null;
                    objFolderEntry = null;
                    FolderStoreID = null;
                    strMailID = null;
                    ItemID = null;
                }
                // Holds the attachment on success; after a logged exception it is still null.
                return att_obj;
            }
            else if (p_objAttachmentId.m_objItemType == IPMClassType.Appointment)
            {
                try
                {
                    // Unlike the mail branch, this never consults MailList. Both lookups load the
                    // appointment from the calendar attachment folder joined with the generic id.
                    string ext_fl_path = f_CalendaeAttachmentFolderPath;

                    FolderStoreID = objAppointmnetId.m_objFolderID.GetUniqueFolderID();
                    ItemID = objAppointmnetId.GetUniqueID();

                    // Parsed before the folder lookup, so a bad attachment id fails even when the
                    // folder is known.
                    int indx = short.Parse(p_objAttachmentId.m_strAttachmentID);

                    // Only the existence of the folder entry matters here; its contents do not
                    // change which file path is loaded.
                    if (m_ScannedFolders.TryGetValue(FolderStoreID, out objFolderEntry))
                    {
                        if (objFolderEntry != null && !string.IsNullOrEmpty(objFolderEntry.FolderPath))
                        {
                            ami = getAppointmentObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                        else if (m_ScannedFolders.TryGetValue(p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, out objFolderEntry))
                        {
                            ami = getAppointmentObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                    }
                    else
                    {
                        throw (new Exception("Folder id not found."));
                    }
                    // A null appointment returns null directly, but the finally block below still
                    // runs first.
                    if (ami != null)
                        att_obj = (Attachment)ami.Attachments[indx];
                    else
                        return null;
                }
                catch (Exception e)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.StackTrace);
                }
                finally
                {
                    ami = null;

                    objFolderEntry = null;
                    FolderStoreID = null;
                    strMailID = null;
                    ItemID = null;
                }
                return att_obj;
            }
            else if (p_objAttachmentId.m_objItemType == IPMClassType.Contact)
            {
                try
                {
                    // Contacts follow the appointment pattern, but the file is resolved under the
                    // contact attachment folder.
                    string ext_fl_path = f_ContactAttachmentFolderPath;

                    FolderStoreID = objAppointmnetId.m_objFolderID.GetUniqueFolderID();
                    ItemID = objAppointmnetId.GetUniqueID();

                    int indx = short.Parse(p_objAttachmentId.m_strAttachmentID);

                    if (m_ScannedFolders.TryGetValue(FolderStoreID, out objFolderEntry))
                    {
                        if (objFolderEntry != null && !string.IsNullOrEmpty(objFolderEntry.FolderPath))
                        {
                            // The third argument is false, as in every loader call in this method
                            // except the cached-mail one.
                            ci = getContactObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                        else if (m_ScannedFolders.TryGetValue(p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, out objFolderEntry))
                        {
                            ci = getContactObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                    }
                    else
                    {
                        throw (new Exception("Folder id not found."));
                    }
                    if (ci != null)
                        att_obj = (Attachment)ci.Attachments[indx];
                    else
                        return null;
                }
                catch (Exception e)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.StackTrace);
                }
                finally
                {
                    ci = null;

                    objFolderEntry = null;
                    FolderStoreID = null;
                    strMailID = null;
                    ItemID = null;
                }
                return att_obj;
            }
            else if (p_objAttachmentId.m_objItemType == IPMClassType.Task)
            {
                try
                {
                    // Tasks follow the same pattern, resolved under the task attachment folder.
                    string ext_fl_path = f_TaskAttachmentFolderPath;

                    FolderStoreID = objAppointmnetId.m_objFolderID.GetUniqueFolderID();
                    ItemID = objAppointmnetId.GetUniqueID();

                    int indx = short.Parse(p_objAttachmentId.m_strAttachmentID);

                    if (m_ScannedFolders.TryGetValue(FolderStoreID, out objFolderEntry))
                    {
                        if (objFolderEntry != null && !string.IsNullOrEmpty(objFolderEntry.FolderPath))
                        {
                            ti = getTaskObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                        else if (m_ScannedFolders.TryGetValue(p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, out objFolderEntry))
                        {
                            ti = getTaskObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                    }
                    else
                    {
                        throw (new Exception("Folder id not found."));
                    }
                    if (ti != null)
                        att_obj = (Attachment)ti.Attachments[indx];
                    else
                        return null;
                }
                catch (Exception e)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.StackTrace);
                }
                finally
                {
                    ti = null;

                    objFolderEntry = null;
                    FolderStoreID = null;
                    strMailID = null;
                    ItemID = null;
                }
                return att_obj;
            }
            else if (p_objAttachmentId.m_objItemType == IPMClassType.Journal)
            {
                try
                {
                    // Journals follow the same pattern, resolved under the journal attachment
                    // folder.
                    string ext_fl_path = f_JournalAttachmentFolderPath;

                    FolderStoreID = objAppointmnetId.m_objFolderID.GetUniqueFolderID();
                    ItemID = objAppointmnetId.GetUniqueID();

                    int indx = short.Parse(p_objAttachmentId.m_strAttachmentID);

                    if (m_ScannedFolders.TryGetValue(FolderStoreID, out objFolderEntry))
                    {
                        if (objFolderEntry != null && !string.IsNullOrEmpty(objFolderEntry.FolderPath))
                        {
                            // The final false passed to getJournalObj stops journalFoundHandler
                            // from firing while an attachment is being fetched.
                            ji = getJournalObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                        else if (m_ScannedFolders.TryGetValue(p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, out objFolderEntry))
                        {
                            ji = getJournalObj(Path.Combine(ext_fl_path, p_objAttachmentId.m_objItemID.m_strGenericID), p_objAttachmentId.m_objItemID.m_objFolderID.m_strFolderID, false);
                        }
                    }
                    else
                    {
                        throw (new Exception("Folder id not found."));
                    }
                    if (ji != null)
                        att_obj = (Attachment)ji.Attachments[indx];
                    else
                        return null;
                }
                catch (Exception e)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAttachment", e.StackTrace);
                }
                finally
                {
                    ji = null;

                    objFolderEntry = null;
                    FolderStoreID = null;
                    strMailID = null;
                    ItemID = null;
                }
                return att_obj;
            }
            else
                return att_obj;
        }

        public uint GetMailList(MailID[] p_objMailIds)
        {
            throw (new NotImplementedException("Method not implemented"));
        }

        private void processFolderParams(GetParams p_oGetParams, FolderID p_objFolderId)
        {
            throw (new NotImplementedException("Method not implemented"));
        }

        /// <summary>
        /// Returns 0 whether or not GetFolderItem succeeds; any exception it throws is logged here
        /// and not passed on.
        /// </summary>
        public uint GetFolderItems(FolderID p_objFolderId)
        {
            try
            {
                GetFolderItem(p_objFolderId);
            }
            catch (Exception e)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems", "Error while starting the tread due to :- " + e.Message);
                m_objMSGAnalyserReaderLogger.LogError("", "", e.StackTrace);
            }
            return 0;
        }

        /// <summary>
        /// Returns null only when both parsers fail before an item is created. If Chilkat rejects
        /// the text, the item comes back holding just its ids and FolderPath. Any later failure is
        /// logged and still returns whatever jrnl_obj holds. The event is raised only when
        /// p_RaiseJournalFoundEvent is true, journalFoundHandler is set, and any email filter in
        /// force accepts the item.
        /// </summary>
        public JournalItem getJournalObj(String p_strMsgFilePath, string p_folderId, bool p_RaiseJournalFoundEvent)
        {
            JournalItem jrnl_obj = null;
            Aspose.Email.Mapi.MapiMessage oMsg_Aspose = null;
            Aspose.Email.License license = new Aspose.Email.License();
            byte[] byteStream = null;
            bool bIsStandalone = false;

            bool bInFilter = false;
            bool bIsMailShown = false;

            SysReader2CommanMethods objSysReader2CM = null;

            try
            {
                try
                {

                    // First attempt: parse the file as a MAPI message with Aspose. Any exception
                    // moves on to the Chilkat fallback in the catch block.
                    oMsg_Aspose = Aspose.Email.Mapi.MapiMessage.Load(p_strMsgFilePath);
                    if (oMsg_Aspose != null)
                    {
                        // strJournalID is the file name alone, e.g. "C:\j\a.msg" gives "a.msg".
                        jrnl_obj = new JournalItem() { FolderPath = p_folderId, Journal_ID = new JournalID() { strJournalID = Path.GetFileName(p_strMsgFilePath) } };
                        setJournalProperty(ref jrnl_obj, oMsg_Aspose, false, false, 0);
                        // On the Aspose path FolderPath is replaced by the file's directory, e.g.
                        // "C:\j". The Chilkat path keeps p_folderId instead.
                        jrnl_obj.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                    }
                }
                catch (Exception e)
                {
                    // Discards any partly filled item from the failed Aspose parse before the
                    // fallback builds a new one.
                    jrnl_obj = null;
                    if (oMsg_Aspose != null)
                    {
                        oMsg_Aspose.Dispose();
                        oMsg_Aspose = null;
                    }
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObjAsp failed", e.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObjAsp failed for MSG :", p_strMsgFilePath);
                    if (byteStream != null) byteStream = null; GC.Collect();
                    Chilkat.Email oMail = null;
                    string strMailMime = string.Empty;
                    #region TRY CONVERTING IN CHILKAT---------------
                    try
                    {
                        // Fallback: the whole file is read, decoded as UTF-8 text and handed to
                        // Chilkat as MIME.
                        byteStream = File.ReadAllBytes(p_strMsgFilePath);
                        if (byteStream != null)
                        {
                            strMailMime = System.Text.Encoding.UTF8.GetString(byteStream);
                            byteStream = null;
                            oMail = new Chilkat.Email();
                            // Created before parsing succeeds, so if SetFromMimeText returns false
                            // the returned item holds only FolderPath and Journal_ID.
                            jrnl_obj = new JournalItem() { FolderPath = p_folderId, Journal_ID = new JournalID() { strJournalID = Path.GetFileName(p_strMsgFilePath) } };
                            if (oMail.SetFromMimeText(strMailMime))
                            {
                                strMailMime = null;
                                setJournalPropertyByChilkatMail(ref jrnl_obj, oMail, false, false, 0);
                            }
                        }
                    }
                    catch
                    {
                        // This catch has no variable, so these logs and the alert report the
                        // earlier Aspose exception e, not the Chilkat error.
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", e.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", e.StackTrace);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObjChlkt failed for MSG :", p_strMsgFilePath);
                        // An alert is shown to the user only when the fallback also fails.
                        SysUtil.ShowAlert("PrinoVex MSG Converter", e.Message, Choice.OK, IconType.Error);
                    }
                    #endregion
                    if (byteStream != null) byteStream = null;
                    oMail = null;
                    strMailMime = null;
                }
                finally
                {
                    // On the success path this is where the Aspose message is disposed; on the
                    // failure path it was already disposed and set to null.
                    if (oMsg_Aspose != null)
                    {
                        oMsg_Aspose.Dispose();
                        oMsg_Aspose = null;
                    }
                    GC.Collect();
                }

                // Standalone mode only. Size is the MSG file's length in bytes. AbsoluteFilePath
                // is a fresh random ".eml" name under TempMailPath, and no file is written there
                // by this method. Errors in this block are ignored.
                if (jrnl_obj != null && m_enumMode.Equals(Mode.STANDALONE))
                {
                    FileInfo objJournalFile = null;
                    try
                    {
                        objJournalFile = new FileInfo(p_strMsgFilePath);
                        jrnl_obj.Size = (int)objJournalFile.Length;
                        if (!Directory.Exists(MessageClass.TempMailPath)) Directory.CreateDirectory(MessageClass.TempMailPath);
                        jrnl_obj.AbsoluteFilePath = MessageClass.TempMailPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        objJournalFile = null;
                    }
                }

                // In the "Folder Explorer" view the file path is recorded under the journal's
                // unique id in its folder's MailList. An id already present is left as is, and a
                // folder not in m_ScannedFolders is skipped.
                if (jrnl_obj != null && m_strViewType.Equals("Folder Explorer"))
                {
                    string MailID = jrnl_obj.Journal_ID.GetUniqueID();
                    if (m_ScannedFolders.ContainsKey(((GenericItemID)jrnl_obj.Journal_ID).m_objFolderID.GetUniqueFolderID()))
                    {
                        if (!m_ScannedFolders[((GenericItemID)jrnl_obj.Journal_ID).m_objFolderID.GetUniqueFolderID()].MailList.ContainsKey(MailID))
                            m_ScannedFolders[((GenericItemID)jrnl_obj.Journal_ID).m_objFolderID.GetUniqueFolderID()].MailList.Add(MailID, p_strMsgFilePath);
                    }
                }

                // This branch runs only when both GetParams and an ObjectFilter are present.
                // Otherwise the else branch raises the event without filtering.
                if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && jrnl_obj != null)
                {
                    try
                    {
                        // With an email filter, applyFilter sets bInFilter, and the handler fires
                        // only when the journal passes.
                        if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && m_objGetParams.ObjectFilter.bIsEmailFilter)
                        {
                            objSysReader2CM = new SysReader2CommanMethods();
                            objSysReader2CM.applyFilter(ref bInFilter, m_objGetParams, jrnl_obj, MailItemType.Journal);
                            if (m_objGetParams.EnumMode == Mode.STANDALONE)
                            {
                                bIsStandalone = true;
                            }

                            if (bInFilter)
                            {
                                // The non-short-circuit & evaluates both operands but gives the
                                // same result as && for these two bools.
                                if (journalFoundHandler != null & p_RaiseJournalFoundEvent)
                                {
                                    journalFoundHandler(jrnl_obj);
                                }
                                bIsMailShown = true;
                            }
                        }
                        else
                        {
                            // An ObjectFilter that is not an email filter lets every journal
                            // through to the handler.
                            if (journalFoundHandler != null & p_RaiseJournalFoundEvent)
                            {
                                journalFoundHandler(jrnl_obj);
                            }
                            bIsMailShown = true;
                        }
                    }
                    catch (Exception oEx)
                    {
                        // Failures from applyFilter or the handler are logged as information, and
                        // jrnl_obj is still returned.
                        m_objMSGAnalyserReaderLogger.LogInformation(oEx.Message);
                        m_objMSGAnalyserReaderLogger.LogInformation(oEx.StackTrace);
                    }
                }
                else if (jrnl_obj != null)
                {
                    // No filter configured: the handler is raised directly, and any exception from
                    // it is logged as information.
                    if (journalFoundHandler != null & p_RaiseJournalFoundEvent)
                    {
                        try
                        {
                            journalFoundHandler(jrnl_obj);
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                        }
                    }
                    bIsMailShown = true;
                }
            }
            catch (Exception oGeneralEx)
            {
                // Catches failures outside the inner handlers, e.g. in the Folder Explorer
                // bookkeeping; jrnl_obj is returned in whatever state it reached.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", oGeneralEx.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", oGeneralEx.StackTrace);
            }
            finally
            {
                if (byteStream != null) byteStream = null;
                GC.Collect();
            }
            return jrnl_obj;
        }
    }


}
