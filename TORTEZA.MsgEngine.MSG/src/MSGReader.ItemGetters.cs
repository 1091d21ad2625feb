/*
 * Reads single journal, note, task, contact, appointment and mail items from message files, and
 * scans a folder for .eml files. A getter such as GetNote passes the item ID to a ProcessX helper.
 * That helper finds the folder entry in m_ScannedFolders and the item's file path in the entry's
 * MailList, then builds the item. The getter then runs SysReader2CommanMethods.applyFilter and
 * returns null when the item does not match. getJournalObj and getNoteObj load the file with
 * Aspose's MapiMessage, apply a delivery-date window from m_ScamParams, fill the item, and raise a
 * found handler according to the filter in m_objGetParams. ScanFolderItems records each .eml
 * file's mail ID and path per folder and reports a count.
 */
#region references

using System;
using System.Data;
using System.IO;
using Aspose.Email;
using Aspose.Email.Mapi;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MessagingHelper;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using TORTEZA.SysReader2Helper;
using MailItem = TORTEZA.SysMessagingItems.Mail;
using Encoding = System.Text.Encoding;
using Logger;
#endregion

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, IReader, ICloneable
    {
        #region Reader2: IReader2 implementation

        #region Journal Parsing Methods

        /// <summary>
        /// Resolves a journal ID to a file and builds the item. The folder is looked up by its
        /// unique folder ID. When the entry has a FolderPath and its MailList holds the item's
        /// unique ID, the listed file goes to the seven-argument getJournalObj with events,
        /// attachment filtering and attachment fetching all off. Otherwise getJournalObj is called
        /// with the entry's FolderPath joined to strJournalID, the plain folder ID and false. Every
        /// exception is caught below, so the caller simply gets null.
        /// </summary>
        JournalItem ProcessJournal(JournalID p_objJournalId, GetParams p_oGetParam)
        {

            JournalItem oJournalItem = null;
            FolderEntry oEntry = null;
            string strFolderId = null;
            string strMailID = null;

            try
            {
                strFolderId = p_objJournalId.m_objFolderID.GetUniqueFolderID();
                strMailID = p_objJournalId.GetUniqueID();

                // The key here is GetUniqueFolderID(), not the plain m_strFolderID that the
                // fallback lookup below uses.
                if (m_ScannedFolders.TryGetValue(strFolderId, out oEntry))
                {
                    if (oEntry != null && !string.IsNullOrEmpty(oEntry.FolderPath))
                    {
                        if (oEntry.MailList.ContainsKey(strMailID))
                            oJournalItem = getJournalObj(p_objJournalId, oEntry.folderEntryPath,
                                                        oEntry.MailList[strMailID], false, false, false, 0);
                        else
                            oJournalItem = getJournalObj(System.IO.Path.Combine(oEntry.FolderPath, p_objJournalId.strJournalID), p_objJournalId.m_objFolderID.m_strFolderID, false);


                    }
                    else if (m_ScannedFolders.TryGetValue(p_objJournalId.m_objFolderID.m_strFolderID, out oEntry))
                    {
                        // Reached when the entry found by unique folder ID is null or has an empty
                        // FolderPath. A second lookup under the plain m_strFolderID supplies the
                        // entry whose FolderPath is joined with strJournalID.
                        oJournalItem = getJournalObj(System.IO.Path.Combine(oEntry.FolderPath, p_objJournalId.strJournalID), p_objJournalId.m_objFolderID.m_strFolderID, false);
                    }
                   
                }
                else
                {
                    // Thrown only to leave the try block; the empty catch below discards it, so an
                    // unknown folder ID yields null instead of an error.
                    throw new Exception("Folder id not found.");
                }

            }
            catch (Exception ex)
            {

            }

            return oJournalItem;

        }
        
        /// <summary>
        /// Builds a JournalItem from one message file. Aspose's MapiMessage is tried first; if that
        /// stage throws, the raw bytes are decoded as UTF-8 MIME and parsed with Chilkat instead.
        /// After cleanup, the item gets its size and a fresh temp .eml path. Unless
        /// pIsGetAttachment is true, it also gets its folder path and ID and may raise
        /// journalFoundHandler. The result is null when the date window rejects the message, or
        /// when Aspose fails and the file cannot be read. Later errors are logged and the item is
        /// returned as far as it was filled.
        /// </summary>
        public JournalItem getJournalObj(JournalID journalId, string FolderPath, string p_strMsgFilePath, bool p_RaiseJournalFoundEvent, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pAttachmentnumber)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("---in getJournalObj");

            JournalItem objJournal = null;
            MapiMessage objMapiMessage = null;
            Aspose.Email.License objLicense = new Aspose.Email.License();
            byte[] EmlFileData = null;
            MailManipulator oMailManipulator = null;
            string strEML_FileContent = null;

            bool bIsFilterCriteriaMatch = false;
            bool bIsFilterCriteriaMState = false;
            bool bIsKeyWordFilter = false;
            string csTempMsgFilePath = null;
            SysReader2CommanMethods objSysReader2CommanMethods = null;
            try
            {
                try
                {
                    try
                    {
                        ////changes to handle file path greater than 259 cherecter path
                        if (p_strMsgFilePath.Length > 259)
                        {
                            try
                            {
                                // Paths longer than 259 characters, e.g. 300, are first copied to
                                // MessageClass.TempMailPath as the ID's m_strGenericID plus ".msg"
                                // and loaded from there. The finally block below deletes that
                                // copy. File.Copy without overwrite throws if that name already
                                // exists. Any copy or load error is dropped here, leaving
                                // objMapiMessage null.
                                csTempMsgFilePath = MessageClass.TempMailPath + @"\" + journalId.m_strGenericID + ".msg";
                                File.Copy(p_strMsgFilePath, csTempMsgFilePath);
                                objMapiMessage = MapiMessage.Load(csTempMsgFilePath);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                            objMapiMessage = MapiMessage.Load(p_strMsgFilePath);

                        // The item is created before the date check, so the check below can still
                        // discard it by returning null.
                        objJournal = new JournalItem();

                        if (m_ScamParams != null)
                        {
                            if (m_ScamParams.m_objGetParams != null
                                && m_ScamParams.m_objGetParams.ObjectFilter != null
                                && m_ScamParams.m_objGetParams.ObjectFilter.bIsEmailFilter == true)
                            {
                                // Date window, compared by date only: the message is rejected when
                                // its delivery date equals DateTime.MinValue's date or falls
                                // outside ObjDateMailFrom..ObjDateMailTo. Example: with both
                                // bounds on the same day, a message delivered late that day
                                // passes, and one delivered the next day returns null. The return
                                // still runs the finally blocks, so the temp copy is deleted and
                                // the message disposed.
                                if (objMapiMessage.DeliveryTime.Date == DateTime.MinValue.Date
                                    || !(objMapiMessage.DeliveryTime.Date >= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailFrom.Date)
                                    || !(objMapiMessage.DeliveryTime.Date <= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailTo.Date))
                                {
                                    return null;
                                }
                            }
                        }

                        if (objMapiMessage != null)
                        {
                            objJournal.Journal_ID = journalId;
                            // setJournalProperty copies the MAPI data into the item and receives
                            // the attachment switches unchanged. FolderPath is then set to the
                            // file's own directory, which the later view-based assignment may
                            // overwrite.
                            setJournalProperty(ref objJournal, objMapiMessage, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                            objJournal.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                        }

                    }

                    catch (Exception ex)
                    {
                        // The partial item is discarded and the message disposed before the
                        // Chilkat attempt, so the finally block below finds nothing left to
                        // dispose.
                        objJournal = null;
                        if (objMapiMessage != null)
                        {
                            objMapiMessage.Dispose();
                            objMapiMessage = null;
                        }
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObjAsp failed", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObjAsp failed for msg: GOING FOR SECOND API LOAD", p_strMsgFilePath);
                        System.GC.Collect();
                        Chilkat.Email chkt = null;

                        try
                        {
                            // Fallback parse: the whole file is read and decoded as UTF-8 text for
                            // Chilkat. The new item receives FolderPath and the ID before parsing.
                            // If SetFromMimeText returns false, an item holding only those two
                            // fields is still returned.
                            EmlFileData = File.ReadAllBytes(p_strMsgFilePath);
                            if (EmlFileData != null)
                            {

                                strEML_FileContent = System.Text.Encoding.UTF8.GetString(EmlFileData);
                                chkt = new Chilkat.Email();
                                objJournal = new JournalItem();
                                objJournal.FolderPath = FolderPath;
                                objJournal.Journal_ID = journalId;

                                if (chkt.SetFromMimeText(strEML_FileContent))
                                {
                                    setJournalPropertyByChilkatMail(ref objJournal, chkt, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                                }
                            }

                        }
                        catch (Exception e1)
                        {
                            // Failures here are only logged. objJournal keeps what it held, which
                            // is null if the file read threw before the item was created.
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", "chkt failed");
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObjchkt failed for msg: ", p_strMsgFilePath);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", e1.Message);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", e1.StackTrace);
                        }
                        finally
                        {
                            // Drops the parser, the decoded text and the byte buffer as soon as
                            // the fallback ends, whatever its outcome.
                            chkt = null;
                            strEML_FileContent = null;
                            EmlFileData = null;
                        }

                    }//End of Aspose
                    finally
                    {
                        //changes for temp msg path
                        if (csTempMsgFilePath != null)
                        {
                            // Runs after success, the early date-window return and failure alike.
                            // It deletes the long-path temp copy, ignoring delete errors, and
                            // disposes the message if it is still held.
                            if (File.Exists(csTempMsgFilePath))
                            {
                                try
                                {
                                    File.Delete(csTempMsgFilePath);
                                }
                                catch (Exception ex) { }
                            }
                        }
                        if (objMapiMessage != null)
                        {
                            objMapiMessage.Dispose();
                            objMapiMessage = null;
                        }
                        System.GC.Collect();
                    }

                    if (objJournal != null)
                    {
                        // AbsoluteFilePath first holds the source path. If sizing succeeds, it is
                        // replaced by a new GUID-named .eml path under TempMailPath. Only the path
                        // is produced here; nothing in this method writes a file to it. If
                        // FileInfo or directory creation throws, the source path stays.
                        objJournal.AbsoluteFilePath = p_strMsgFilePath;
                        FileInfo objFileInfo = null;
                        try
                        {
                            objFileInfo = new FileInfo(p_strMsgFilePath);
                            // Size is the file's length in bytes, cast to int.
                            objJournal.Size = (int)objFileInfo.Length;
                            if (!Directory.Exists(MessageClass.TempMailPath)) Directory.CreateDirectory(MessageClass.TempMailPath);
                            
                            objJournal.AbsoluteFilePath = MessageClass.TempMailPath + @"\" + Guid.NewGuid().ToString() + ".eml";

                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", ex.Message);
                        }
                        objFileInfo = null;
                    }
                    // With pIsGetAttachment false, the item is handled as a listing result: its
                    // folder path and ID are set again, overwriting earlier values, and the found
                    // event is considered.
                    if (pIsGetAttachment == false)
                    {
                        oMailManipulator = new MailManipulator();
                        //In case Explorer when user is doing folder explorer he will only have folder path
                        //and not the parent folder
                        if (!string.IsNullOrEmpty(m_strViewType) && m_strViewType.Equals("Folder Explorer"))
                        {
                            // In the "Folder Explorer" view the folder is the file's own
                            // directory. In any other view, or when m_strViewType is empty, the
                            // FolderPath argument is used.
                            objJournal.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                        }
                        else
                        {
                            objJournal.FolderPath = FolderPath;
                        }
                        objJournal.Journal_ID = journalId;

                        // This filter reads m_objGetParams, not the m_ScamParams used for the date
                        // window. The match only decides whether journalFoundHandler fires; the
                        // item is returned either way.
                        if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && objJournal != null)
                        {
                            try
                            {
                                if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && m_objGetParams.ObjectFilter.bIsEmailFilter == true)
                                {
                                    objSysReader2CommanMethods = new SysReader2CommanMethods();
                                    // bIsFilterCriteriaMatch starts false here and is passed by
                                    // ref, so the event fires only if applyFilter sets it to true.
                                    objSysReader2CommanMethods.applyFilter(ref bIsFilterCriteriaMatch, m_objGetParams, objJournal, MailItemType.Journal);
                                    if (m_objGetParams.EnumMode == Mode.View)
                                    {
                                        bIsFilterCriteriaMState = true;
                                    }

                                    if (bIsFilterCriteriaMatch == true)
                                    {
                                        // The handler needs both a subscriber and
                                        // p_RaiseJournalFoundEvent. ProcessJournal passes false,
                                        // so lookups through it never raise the event.
                                        if (journalFoundHandler != null && p_RaiseJournalFoundEvent)
                                        {
                                           journalFoundHandler(objJournal);
                                        }
                                        bIsKeyWordFilter = true;
                                    }
                                  
                                }
                                else
                                {
                                    // Email filtering is off, so every item raises the event when
                                    // events are requested.
                                    if (journalFoundHandler != null && p_RaiseJournalFoundEvent)
                                    {
                                        journalFoundHandler(objJournal);                                
                                    }
                                    bIsKeyWordFilter = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception from applyFilter or the handler is logged at
                                // information level, and the item is still returned.
                                m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                                m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                            }
                        }
                        else
                        {
                            // Without get-params or an ObjectFilter, the event is raised whenever
                            // it is requested. Handler errors are logged, and the item is
                            // returned.
                            if (journalFoundHandler != null && p_RaiseJournalFoundEvent)
                            {
                                try
                                {
                                    journalFoundHandler(objJournal);
                                }
                                catch (Exception ex)
                                {
                                    m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                                    m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                                }
                            }
                            bIsKeyWordFilter = true;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Errors outside the inner blocks, such as during the folder or ID assignment,
                    // are logged, and whatever objJournal holds is returned.
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getJournalObj", ex.StackTrace);
                }
            }
            finally
            {
                if (EmlFileData != null) EmlFileData = null;
                System.GC.Collect();
            }
            m_objMSGAnalyserReaderLogger.LogInformation("---out getJournalObj");

            return objJournal;
        }


        #endregion
        /// <summary>
        /// Public note lookup. It sets m_FolderType to 4 on the caller's own ID object, then
        /// resolves the note through ProcessNote. Filtering runs only when both the item and an
        /// ObjectFilter exist. Any exception in that block is ignored and the item is returned
        /// unchanged.
        /// </summary>
        public NoteItem GetNote(GetParams p_objGetParams, NoteID p_objNoteID)
        {
            SysReader2CommanMethods objSysReader2CommanMethods = null;
            p_objNoteID.m_objFolderID.m_FolderType = 4;
            NoteItem oNoteItem = ProcessNote(p_objNoteID, p_objGetParams);
            if (oNoteItem != null && p_objGetParams != null && p_objGetParams.ObjectFilter != null)
            {
                try
                {
                    // In Export mode, an existing file at the item's AbsoluteFilePath is deleted
                    // before filtering, whether or not the item then matches.
                    if (p_objGetParams.EnumMode.Equals(Mode.Export))
                    {
                        if (File.Exists(oNoteItem.AbsoluteFilePath))
                            File.Delete(oNoteItem.AbsoluteFilePath);
                    }
                    objSysReader2CommanMethods = new SysReader2CommanMethods();
                    // Starts true, so the note is kept unless applyFilter sets it to false.
                    bool bIsFilterCriteriaMatch = true;
                    //Filter Apply on Mail                        
                    objSysReader2CommanMethods.applyFilter(ref bIsFilterCriteriaMatch, p_objGetParams, oNoteItem, MailItemType.Note);
                    if (bIsFilterCriteriaMatch == false)
                        return null;
                }
                catch (Exception ex)
                {


                }
            }
            return oNoteItem;

        }

        /// <summary>
        /// Same lookup as ProcessJournal, for notes. A MailList hit goes to the seven-argument
        /// getNoteObj with events and attachments off. A miss joins the entry's FolderPath with
        /// strNoteID. An unknown folder ID yields null.
        /// </summary>
        NoteItem ProcessNote(NoteID p_objNoteId, GetParams p_oGetParam)
        {

            NoteItem oNoteItem = null;
            FolderEntry oEntry = null;
            string strFolderId = null;
            string strMailID = null;

            try
            {
                strFolderId = p_objNoteId.m_objFolderID.GetUniqueFolderID();
                strMailID = p_objNoteId.GetUniqueID();

                if (m_ScannedFolders.TryGetValue(strFolderId, out oEntry))
                {
                    if (oEntry != null && !string.IsNullOrEmpty(oEntry.FolderPath))
                    {
                        if (oEntry.MailList.ContainsKey(strMailID))
                            oNoteItem = getNoteObj(p_objNoteId, oEntry.folderEntryPath,
                                                        oEntry.MailList[strMailID], false, false, false, 0);
                        else
                            oNoteItem = getNoteObj(System.IO.Path.Combine(oEntry.FolderPath, p_objNoteId.strNoteID), p_objNoteId.m_objFolderID.m_strFolderID, false);


                    }
                    else if (m_ScannedFolders.TryGetValue(p_objNoteId.m_objFolderID.m_strFolderID, out oEntry))
                    {
                        // Fallback when the first entry is null or has no FolderPath: the plain
                        // m_strFolderID is tried as the key, and strNoteID is joined to that
                        // entry's FolderPath.
                        oNoteItem = getNoteObj(System.IO.Path.Combine(oEntry.FolderPath, p_objNoteId.strNoteID), p_objNoteId.m_objFolderID.m_strFolderID, false);
                    }

                }
                else
                {
                    // Caught by the empty handler below, so the method returns null.
                    throw new Exception("Folder id not found.");
                }

            }
            catch (Exception ex)
            {

            }

            return oNoteItem;

        }
        
        /// <summary>
        /// Builds a NoteItem from one message file. It follows getJournalObj's steps: Aspose load,
        /// long-path temp copy, date window, size and temp .eml path, then view-based folder path
        /// and noteFoundHandler. There is no second parser, and the date window can return null.
        /// </summary>
        public NoteItem getNoteObj(NoteID noteId, string FolderPath, string p_strMsgFilePath, bool p_RaiseNoteFoundEvent, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pAttachmentnumber)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("---in getNoteObj");

            NoteItem objNote = null;
            MapiMessage objMapiMessage = null;
            Aspose.Email.License objLicense = new Aspose.Email.License();
            byte[] EmlFileData = null;

            bool bIsFilterCriteriaMatch = false;
            bool bIsFilterCriteriaMState = false;
            bool bIsKeyWordFilter = false;
            string csTempMsgFilePath = null;
            SysReader2CommanMethods objSysReader2CommanMethods = null;
            try
            {
                try
                {
                    try
                    {
                        ////changes to handle file path greater than 259 cherecter path
                        if (p_strMsgFilePath.Length > 259)
                        {
                            try
                            {
                                // A source path over 259 characters is loaded from a copy named
                                // after the ID's m_strGenericID under TempMailPath. The finally
                                // block below deletes that copy. Copy or load errors leave
                                // objMapiMessage null.
                                csTempMsgFilePath = MessageClass.TempMailPath + @"\" + noteId.m_strGenericID + ".msg";
                                File.Copy(p_strMsgFilePath, csTempMsgFilePath);
                                objMapiMessage = MapiMessage.Load(csTempMsgFilePath);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                            objMapiMessage = MapiMessage.Load(p_strMsgFilePath);

                        objNote = new NoteItem();

                        if (m_ScamParams != null)
                        {
                            if (m_ScamParams.m_objGetParams != null
                                && m_ScamParams.m_objGetParams.ObjectFilter != null
                                && m_ScamParams.m_objGetParams.ObjectFilter.bIsEmailFilter == true)
                            {
                                // Same date-only window as for journals: a delivery date of
                                // DateTime.MinValue or one outside ObjDateMailFrom..ObjDateMailTo
                                // returns null, after the finally cleanup has run.
                                if (objMapiMessage.DeliveryTime.Date == DateTime.MinValue.Date
                                    || !(objMapiMessage.DeliveryTime.Date >= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailFrom.Date)
                                    || !(objMapiMessage.DeliveryTime.Date <= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailTo.Date))
                                {
                                    return null;
                                }
                            }
                        }

                        if (objMapiMessage != null)
                        {
                            objNote.Note_ID = noteId;
                            // setNoteProperty fills the note from the MAPI message, passing the
                            // attachment switches through. FolderPath is then taken from the
                            // file's own directory.
                            setNoteProperty(ref objNote, objMapiMessage, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                            objNote.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                            objNote.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                        }

                    }


                    catch (Exception ex)
                    {
                        // On an Aspose failure the item is dropped. Note that the later folder
                        // assignment dereferences objNote.
                        objNote = null;
                        if (objMapiMessage != null)
                        {
                            objMapiMessage.Dispose();
                            objMapiMessage = null;
                        }
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObjAsp failed", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObjAsp failed for msg: GOING FOR SECOND API LOAD", p_strMsgFilePath);
                        System.GC.Collect();

                    }//End of Aspose
                    finally
                    {
                        //changes for temp msg path
                        if (csTempMsgFilePath != null)
                        {
                            // Cleanup runs on every exit: the temp copy is deleted with errors
                            // ignored, and the message is disposed if still held.
                            if (File.Exists(csTempMsgFilePath))
                            {
                                try
                                {
                                    File.Delete(csTempMsgFilePath);
                                }
                                catch (Exception ex) { }
                            }
                        }
                        if (objMapiMessage != null)
                        {
                            objMapiMessage.Dispose();
                            objMapiMessage = null;
                        }
                        System.GC.Collect();
                    }

                    if (objNote != null)
                    {
                        // The source path is replaced by a new GUID-named .eml path under
                        // TempMailPath only if sizing and directory creation succeed. No file is
                        // written to that path here.
                        objNote.AbsoluteFilePath = p_strMsgFilePath;
                        FileInfo objFileInfo = null;
                        try
                        {
                            objFileInfo = new FileInfo(p_strMsgFilePath);
                            objNote.Size = (int) objFileInfo.Length;
                            if (!Directory.Exists(MessageClass.TempMailPath)) Directory.CreateDirectory(MessageClass.TempMailPath);
                            objNote.AbsoluteFilePath = MessageClass.TempMailPath + @"\" + Guid.NewGuid().ToString() + ".eml";
                            
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObj", ex.Message);
                        }
                        objFileInfo = null;
                    }
                    if (pIsGetAttachment == false)
                    {              
                        //In case Explorer when user is doing folder explorer he will only have folder path
                        //and not the parent folder
                        if (!string.IsNullOrEmpty(m_strViewType) && m_strViewType.Equals("Folder Explorer"))
                        {                    
                            // "Folder Explorer" uses the file's own directory. Other views use the
                            // FolderPath argument.
                            objNote.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                        }
                        else
                        {                   
                            objNote.FolderPath = FolderPath;
                            objNote.FolderPath = FolderPath;
                        }
                        objNote.Note_ID = noteId;

                        // The filter result gates only noteFoundHandler; the note is returned
                        // whether or not it matches.
                        if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && objNote != null)
                        {
                            try
                            {
                                if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && m_objGetParams.ObjectFilter.bIsEmailFilter == true)
                                {
                                    objSysReader2CommanMethods = new SysReader2CommanMethods();
                                    // bIsFilterCriteriaMatch starts false, so applyFilter must set
                                    // it true for the event to fire.
                                    objSysReader2CommanMethods.applyFilter(ref bIsFilterCriteriaMatch, m_objGetParams, objNote, MailItemType.Note);
                                    if (m_objGetParams.EnumMode.Equals(Mode.View))
                                    {
                                        bIsFilterCriteriaMState = true;
                                    }

                                    if (bIsFilterCriteriaMatch == true)
                                    {
                                        if (noteFoundHandler != null && p_RaiseNoteFoundEvent)
                                        {
                                            noteFoundHandler(objNote);
                                        }                                
                                        bIsKeyWordFilter = true;
                                    }
                                   
                                }
                                else
                                {
                                    // With email filtering off, the event fires for every note
                                    // when the caller asked for it.
                                    if (noteFoundHandler != null && p_RaiseNoteFoundEvent)
                                    {
                                        noteFoundHandler(objNote);
                                    }

                                    bIsKeyWordFilter = true;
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
                            // With no get-params or ObjectFilter, the event is raised whenever it
                            // is requested. Handler errors are logged at information level.
                            if (noteFoundHandler != null && p_RaiseNoteFoundEvent)
                            {
                                try
                                {
                                    noteFoundHandler(objNote);
                                }
                                catch (Exception ex)
                                {
                                    m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                                    m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                                }
                            }

                            bIsKeyWordFilter = true;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any other error in the outer block is logged, and objNote is returned as it
                    // stands.
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObj", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getNoteObj", ex.StackTrace);
                }
            }
            finally
            {
                if (EmlFileData != null) EmlFileData = null;
                System.GC.Collect();
            }
            m_objMSGAnalyserReaderLogger.LogInformation("---out getNoteObj");

            return objNote;
        }


        
        /// <summary>
        /// Public task lookup. It sets m_FolderType to 4 on the caller's ID, resolves the task
        /// through ProcessTask, and filters it as MailItemType.Task. A mismatch returns null; an
        /// exception in the filter block is ignored and the task is kept.
        /// </summary>
        public TaskItem GetTask(GetParams p_objGetParams, TaskID p_objTaskID)
        {
            SysReader2CommanMethods objSysReader2CommanMethods = null;
            p_objTaskID.m_objFolderID.m_FolderType = 4;
            TaskItem oTaskItem = ProcessTask(p_objTaskID, p_objGetParams);
            if (oTaskItem != null && p_objGetParams != null && p_objGetParams.ObjectFilter != null)
            {
                try
                {
                    // Export mode deletes an existing file at the task's AbsoluteFilePath before
                    // the filter runs.
                    if (p_objGetParams.EnumMode.Equals(Mode.Export))
                    {
                        if (File.Exists(oTaskItem.AbsoluteFilePath))
                            File.Delete(oTaskItem.AbsoluteFilePath);
                    }
                    objSysReader2CommanMethods = new SysReader2CommanMethods();
                    // Defaults to a match, so only an explicit false from applyFilter drops the
                    // task.
                    bool bIsFilterCriteriaMatch = true;
                    //Filter Apply on Mail                        
                    objSysReader2CommanMethods.applyFilter(ref bIsFilterCriteriaMatch, p_objGetParams, oTaskItem, MailItemType.Task);
                    if (bIsFilterCriteriaMatch == false)
                        return null;
                }
                catch (Exception ex)
                {


                }
            }
            return oTaskItem;
            
        }
        
        /// <summary>
        /// Task version of the folder-entry lookup. A MailList hit calls the seven-argument
        /// getTaskObj with events and attachments off. A miss joins the entry's FolderPath with
        /// strTaskID. An unknown folder ID yields null through the empty catch.
        /// </summary>
        TaskItem ProcessTask(TaskID p_objTaskId, GetParams p_oGetParam)
        {

            TaskItem oTaskItem = null;
            FolderEntry oEntry = null;
            string strFolderId = null;
            string strMailID = null;

            try
            {
                strFolderId = p_objTaskId.m_objFolderID.GetUniqueFolderID();
                strMailID = p_objTaskId.GetUniqueID();

                if (m_ScannedFolders.TryGetValue(strFolderId, out oEntry))
                {
                    if (oEntry != null && !string.IsNullOrEmpty(oEntry.FolderPath))
                    {
                        if (oEntry.MailList.ContainsKey(strMailID))
                            oTaskItem = getTaskObj(p_objTaskId, oEntry.folderEntryPath,
                                                        oEntry.MailList[strMailID], false, false, false, 0);
                        else
                            oTaskItem = getTaskObj(System.IO.Path.Combine(oEntry.FolderPath, p_objTaskId.strTaskID), p_objTaskId.m_objFolderID.m_strFolderID, false);


                    }
                    else if (m_ScannedFolders.TryGetValue(p_objTaskId.m_objFolderID.m_strFolderID, out oEntry))
                    {
                        // Retry under the plain m_strFolderID when the uniquely keyed entry is
                        // null or has no FolderPath.
                        oTaskItem = getTaskObj(System.IO.Path.Combine(oEntry.FolderPath, p_objTaskId.strTaskID), p_objTaskId.m_objFolderID.m_strFolderID, false);
                    }

                }
                else
                {
                    throw new Exception("Folder id not found.");
                }

            }
            catch (Exception ex)
            {

            }

            return oTaskItem;

        }
        
        /// <summary>
        /// Public contact lookup. It sets m_FolderType to 4 on the caller's ID, resolves the
        /// contact through ProcessContact, and filters it as MailItemType.Contact. It returns null
        /// only when the filter reports no match.
        /// </summary>
        public ContactItem GetContact(GetParams p_objGetParams, ContactID p_objContactID)
        {
            SysReader2CommanMethods objSysReader2CommanMethods = null;
            p_objContactID.m_objFolderID.m_FolderType = 4;
            ContactItem oContactItem = ProcessContact(p_objContactID, p_objGetParams);
            if (oContactItem != null && p_objGetParams != null && p_objGetParams.ObjectFilter != null)
            {
                try
                {
                    // Export mode deletes an existing file at the contact's AbsoluteFilePath
                    // before the filter runs.
                    if (p_objGetParams.EnumMode.Equals(Mode.Export))
                    {
                        if (File.Exists(oContactItem.AbsoluteFilePath))
                            File.Delete(oContactItem.AbsoluteFilePath);
                    }
                    objSysReader2CommanMethods = new SysReader2CommanMethods();
                    bool bIsFilterCriteriaMatch = true;
                    //Filter Apply on Mail                        
                    objSysReader2CommanMethods.applyFilter(ref bIsFilterCriteriaMatch, p_objGetParams, oContactItem, MailItemType.Contact);
                    if (bIsFilterCriteriaMatch == false)
                        return null;
                }
                catch (Exception ex)
                {


                }
            }
            return oContactItem;

        }
        
        /// <summary>
        /// Contact version of the folder-entry lookup. A MailList hit calls the seven-argument
        /// getContactObj. A miss joins the entry's FolderPath with strContactID. Every exception is
        /// swallowed, so null means not found or failed.
        /// </summary>
        ContactItem ProcessContact(ContactID p_objCalendarId, GetParams p_oGetParam)
        {

            ContactItem oContactItem = null;
            FolderEntry oEntry = null;
            string strFolderId = null;
            string strMailID = null;

            try
            {
                strFolderId = p_objCalendarId.m_objFolderID.GetUniqueFolderID();
                strMailID = p_objCalendarId.GetUniqueID();

                if (m_ScannedFolders.TryGetValue(strFolderId, out oEntry))
                {
                    if (oEntry != null && !string.IsNullOrEmpty(oEntry.FolderPath))
                    {
                        if (oEntry.MailList.ContainsKey(strMailID))
                            oContactItem = getContactObj(p_objCalendarId, oEntry.folderEntryPath,
                                                        oEntry.MailList[strMailID], false, false, false, 0);
                        else
                            oContactItem = getContactObj(System.IO.Path.Combine(oEntry.FolderPath, p_objCalendarId.strContactID), p_objCalendarId.m_objFolderID.m_strFolderID, false);


                    }
                    else if (m_ScannedFolders.TryGetValue(p_objCalendarId.m_objFolderID.m_strFolderID, out oEntry))
                    {
                        // Retry under the plain m_strFolderID when the first entry is null or has
                        // no FolderPath.
                        oContactItem = getContactObj(System.IO.Path.Combine(oEntry.FolderPath, p_objCalendarId.strContactID), p_objCalendarId.m_objFolderID.m_strFolderID, false);
                    }

                }
                else
                {
                    throw new Exception("Folder id not found.");
                }

            }
            catch (Exception ex)
            {

            }

            return oContactItem;

        }
        
        /// <summary>
        /// Public appointment lookup. It sets m_FolderType to 4 on the caller's ID, resolves the
        /// item through ProcessAppointment, and filters it as MailItemType.Appointment. A mismatch
        /// returns null; errors in the filter block are ignored.
        /// </summary>
        public AppointmentItem GetCalendar(GetParams p_objGetParams, AppointmentID p_objCalendarID)
        {
            SysReader2CommanMethods objSysReader2CommanMethods = null;
            p_objCalendarID.m_objFolderID.m_FolderType = 4;
            AppointmentItem oAppointmentItem = ProcessAppointment(p_objCalendarID, p_objGetParams);
            if (oAppointmentItem != null && p_objGetParams != null && p_objGetParams.ObjectFilter != null)
            {
                try
                {
                    // Export mode deletes an existing file at the appointment's AbsoluteFilePath
                    // before filtering.
                    if (p_objGetParams.EnumMode.Equals(Mode.Export))
                    {
                        if (File.Exists(oAppointmentItem.AbsoluteFilePath))
                            File.Delete(oAppointmentItem.AbsoluteFilePath);
                    }
                    objSysReader2CommanMethods = new SysReader2CommanMethods();
                    bool bIsFilterCriteriaMatch = true;
                    //Filter Apply on Mail                        
                    objSysReader2CommanMethods.applyFilter(ref bIsFilterCriteriaMatch, p_objGetParams, oAppointmentItem, MailItemType.Appointment);
                    if (bIsFilterCriteriaMatch == false)
                        return null;
                }
                catch (Exception ex)
                {


                }
            }
            return oAppointmentItem;

        }
        
        /// <summary>
        /// Appointment version of the folder-entry lookup. A MailList hit calls the seven-argument
        /// getAppointmentObj. A miss joins the entry's FolderPath with strCalendarID. An unknown
        /// folder ID is turned into null.
        /// </summary>
        AppointmentItem ProcessAppointment(AppointmentID p_objAppointmentId, GetParams p_oGetParam)
        {

            AppointmentItem oAppointmentItem = null;
            FolderEntry oEntry = null;
            string strFolderId = null;
            string strMailID = null;

            try
            {
                strFolderId = p_objAppointmentId.m_objFolderID.GetUniqueFolderID();
                strMailID = p_objAppointmentId.GetUniqueID();

                if (m_ScannedFolders.TryGetValue(strFolderId, out oEntry))
                {
                    if (oEntry != null && !string.IsNullOrEmpty(oEntry.FolderPath))
                    {
                        if (oEntry.MailList.ContainsKey(strMailID))
                            oAppointmentItem = getAppointmentObj(p_objAppointmentId, oEntry.folderEntryPath,
                                                        oEntry.MailList[strMailID], false, false, false, 0);
                        else
                            oAppointmentItem = getAppointmentObj(System.IO.Path.Combine(oEntry.FolderPath, p_objAppointmentId.strCalendarID), p_objAppointmentId.m_objFolderID.m_strFolderID, false);


                    }
                    else if (m_ScannedFolders.TryGetValue(p_objAppointmentId.m_objFolderID.m_strFolderID, out oEntry))
                    {
                        // Retry under the plain m_strFolderID when the first entry is null or has
                        // no FolderPath.
                        oAppointmentItem = getAppointmentObj(System.IO.Path.Combine(oEntry.FolderPath, p_objAppointmentId.strCalendarID), p_objAppointmentId.m_objFolderID.m_strFolderID, false);
                    }

                }
                else
                {
                    throw new Exception("Folder id not found.");
                }

            }
            catch (Exception ex)
            {

            }

            return oAppointmentItem;

        }

        /// <summary>
        /// API to get Mail Object  
        /// </summary>
        public MailItem GetMail(GetParams p_objGetParams, MailID p_objMailId)
        {            
            SysReader2CommanMethods objSysReader2CommanMethods = null;
            // Records the caller's mode on the reader before ProcessMail runs. Unlike the note,
            // task, contact and calendar getters, this one sets no folder type on the ID.
            m_enumMode = p_objGetParams.EnumMode;
            
            MailItem objMailItem = ProcessMail(p_objMailId, p_objGetParams);


            if (objMailItem != null && p_objGetParams != null && p_objGetParams.ObjectFilter != null)
            {
                try
                {
                    if (p_objGetParams.EnumMode.Equals(Mode.Export))
                    {
                        // Export mode deletes an existing file at the mail's m_strEMLFilePath, not
                        // AbsoluteFilePath, before filtering.
                        if (File.Exists(objMailItem.m_strEMLFilePath))
                            File.Delete(objMailItem.m_strEMLFilePath);
                    }

                    objSysReader2CommanMethods = new SysReader2CommanMethods();
                    // Starts true, so the mail is dropped only when applyFilter sets it to false.
                    // Exceptions from this block are ignored and the mail is returned.
                    bool bIsFilterCriteriaMatch = true;
                    //Filter Apply on Mail                        
                    objSysReader2CommanMethods.applyFilter(ref bIsFilterCriteriaMatch, p_objGetParams, objMailItem, MailItemType.Mail);
                    if (bIsFilterCriteriaMatch == false)
                        return null;
                }
                catch (Exception ex)
                {


                }
            }
            return objMailItem;
            
        }

        #endregion


        #region Private Function


        /// <summary>
        /// Scans the .eml files directly inside p_strFolderPath; Directory.GetFiles without a
        /// search option does not enter subfolders. Each file is built into a MailItem by
        /// SetMailProperty and recorded as a MailId/MailPath row, and the table is stored under the
        /// folder's m_strFolderID. Each built item fires mailFoundHandler2 and raises both the
        /// per-folder count and the reader-wide m_iEmlFound. Errors on single files and on the
        /// whole scan are discarded.
        /// </summary>
        private void ScanFolderItems(string p_strFolderPath, FolderID p_objFolderId)
        {
            DataTable dataTable = null;
            
            ClsFolderCompletion objFolderCompletion = null;
            uint uiFolderItemsCnt = 0;
            try
            {
                dataTable = new DataTable();
                dataTable.Columns.Add("MailId", typeof(string));
                dataTable.Columns.Add("MailPath", typeof(string));
                // An empty result still gives an empty table, which is stored below.
                string[] plstrFileEntries = Directory.GetFiles(p_strFolderPath, "*.eml");
                if (plstrFileEntries != null && plstrFileEntries.Length > 0)
                {
                    foreach (string fileName in plstrFileEntries)
                    {
                        try
                        {
                            MailItem pobjMail = null;
                            // SetMailProperty fills pobjMail by ref. A file that leaves it null,
                            // or that throws, gets no row, no event and no count.
                            SetMailProperty(ref pobjMail, p_objFolderId, fileName);
                            if (pobjMail != null)
                            {
                                DataRow aRow = dataTable.NewRow();
                                // Column 0 holds the built mail's m_strMailID and column 1 the
                                // file path, so later lookups can map a mail ID back to its file.
                                aRow[0] = pobjMail.m_objMailID.m_strMailID;
                                aRow[1] = fileName;
                                dataTable.Rows.Add(aRow);
                                if (mailFoundHandler2 != null)
                                    mailFoundHandler2(pobjMail);

                                // Example: five .eml files, one of which fails to build, give four
                                // rows, uiFolderItemsCnt of 4, and m_iEmlFound raised by 4.
                                uiFolderItemsCnt++;
                                m_iEmlFound += 1;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                // The table is stored even when it has no rows. If this Add throws, the catch
                // below swallows it and folderCompletedHandler is not raised.
                m_FolderId_DTMailId_MailPath.Add(p_objFolderId.m_strFolderID, dataTable);
                if (folderCompletedHandler != null)
                {
                    // The completion record carries the folder ID and the number of items that
                    // produced rows, not the number of files found.
                    objFolderCompletion = new ClsFolderCompletion();
                    objFolderCompletion.m_objFolderID = p_objFolderId;
                    objFolderCompletion.m_uiFolderItemsCnt = uiFolderItemsCnt;
                    folderCompletedHandler(objFolderCompletion);
                }

            }
            catch (Exception ex)
            {
            }
        }
        #endregion

    }
}
