/*
 * Reads Outlook MSG files through Aspose.Email's MapiMessage and turns each into an
 * AppointmentItem, optionally handing it to appointmentFound listeners. Both overloads follow the
 * same path: load the message, fill the item through setAppointmentProperty, dispose the message
 * and force a collection in finally, then set paths, check the configured object filter and raise
 * the event. They read and write shared reader state: m_objGetParams, m_strViewType,
 * m_ScannedFolders, m_enumMode, m_ScamParams and m_Mailbox. Load failures are logged and give a
 * null result instead of an exception.
 */
using Logger;
using System;
using System.IO;

using Aspose.Email.Mapi;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysReader2Helper;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using GalneVan.Tools;
using System.Windows.Forms;

using Aspose.Email;

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2
    {
        /// <summary>
        /// this method is used to fetch appointment object for aspose api
        /// </summary>
        /// <param name="p_strMsgFilePath"></param>
        /// <param name="p_folderId"></param>
        /// <param name="p_RaiseAppointmentFoundEvent"></param>
        /// <returns></returns>

        public AppointmentItem getAppointmentObj(string p_strMsgFilePath, string p_folderId, bool p_RaiseAppointmentFoundEvent)
        {
            #region Variables
            AppointmentItem objAppointmentItem = null;
            MapiMessage objMsg = null;
            License MailLicense = new License();
            byte[] license = null;
            bool m_IsSelectedForFilter = false;
            bool bIsDirectMode = false;
            bool m_IsAttachmentSelected = false;
            SysReader2CommanMethods m_objCommonMethods = null;
            #endregion

            try
            {
                try
                {
                    try
                    {
                        // MapiMessage.Load parses the whole MSG file; a missing or unreadable file
                        // throws into the catch below.
                        objMsg = MapiMessage.Load(p_strMsgFilePath);


                        if (objMsg != null)
                        {
                            // FolderPath gets p_folderId first, but after setAppointmentProperty
                            // runs (no attachment filtering, no attachment fetch, attachment
                            // number 0) it is replaced by the file's directory, so the returned
                            // item carries the directory.
                            objAppointmentItem = new AppointmentItem();

                            objAppointmentItem.FolderPath = p_folderId;
                            objAppointmentItem.Appointment_ID = new AppointmentID();
                            // The calendar ID is the bare file name, e.g. C:\mail\a.msg gives
                            // a.msg.
                            objAppointmentItem.Appointment_ID.strCalendarID = Path.GetFileName(p_strMsgFilePath);
                            setAppointmentProperty(ref objAppointmentItem, objMsg, false, false, 0);  
                            objAppointmentItem.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Clearing the item makes every later block skip; the message is disposed
                        // and nulled here so the finally below does not dispose it a second time.
                        // The error is also shown to the user through SysUtil.ShowAlert.
                        objAppointmentItem = null;
                        if (objMsg != null)
                        {
                            objMsg.Dispose();
                            objMsg = null;
                        }
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObjAsp failed", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObjAsp failed for MSG :", p_strMsgFilePath);

                        SysUtil.ShowAlert("PrinoVex MSG Converter", ex.Message, Choice.OK, IconType.Stop);
                        GC.Collect();
                    }
                }
                finally
                {
                    // On success the message is released here, right after its properties were
                    // copied into the item.
                    if (objMsg != null)
                    {
                        objMsg.Dispose();
                        objMsg = null;
                    }
                    GC.Collect();
                }

                // In direct mode the item's size comes from the file length on disk, and
                // AbsoluteFilePath points to a new unique .eml name under TempMailPath; no file is
                // written here. Any exception in this block is dropped, which can leave Size or
                // AbsoluteFilePath unset.
                if (objAppointmentItem != null && m_enumMode.Equals(Mode.DIRECT))
                {
                    FileInfo objFileinfo = null;
                    try
                    {
                        objFileinfo = new FileInfo(p_strMsgFilePath);
                        objAppointmentItem.Size = (int)objFileinfo.Length;

                        // Create new mail path if doesn't exist
                        if (!Directory.Exists(MessageClass.TempMailPath)) Directory.CreateDirectory(MessageClass.TempMailPath);

                        // Each call yields a different name, e.g. TempMailPath\<new guid>.eml, so
                        // two calls for the same file never share a path.
                        objAppointmentItem.AbsoluteFilePath = MessageClass.TempMailPath + "\\" + Guid.NewGuid() + ".eml";
                    }
                    catch
                    {
                    }
                    finally
                    {
                        objFileinfo = null;
                    }
                }
                // In the Folder Explorer view the generic ID is mapped to this MSG path in the
                // scanned folder's MailList. This happens only when the folder is already in
                // m_ScannedFolders, and an ID that is already present keeps its first path.
                if (objAppointmentItem != null && m_strViewType != null && m_strViewType.Equals("Folder Explorer"))
                {
                    string m_strGenericID = null;
                    m_strGenericID = objAppointmentItem.Appointment_ID.GetUniqueID();

                    if (m_ScannedFolders.ContainsKey(objAppointmentItem.Appointment_ID.m_objFolderID.GetUniqueFolderID()))
                    {
                        if (!m_ScannedFolders[objAppointmentItem.Appointment_ID.m_objFolderID.GetUniqueFolderID()].MailList.ContainsKey(m_strGenericID))
                            m_ScannedFolders[objAppointmentItem.Appointment_ID.m_objFolderID.GetUniqueFolderID()].MailList.Add(m_strGenericID, p_strMsgFilePath);
                    }
                }
                // With an object filter configured, an email filter decides whether listeners are
                // told; any other filter type lets the event through unconditionally.
                if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && objAppointmentItem != null)
                {
                    try
                    {
                        if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && m_objGetParams.ObjectFilter.bIsEmailFilter)
                        {
                            m_objCommonMethods = new SysReader2CommanMethods();
                            // applyFilter writes its verdict into m_IsSelectedForFilter by ref; it
                            // starts false, so the event is raised only if the filter sets it.
                            m_objCommonMethods.applyFilter(ref m_IsSelectedForFilter, m_objGetParams, objAppointmentItem, MailItemType.Email);
                            if (m_objGetParams.EnumMode == Mode.DIRECT)
                            {
                                bIsDirectMode = true;
                            }
                            if (m_IsSelectedForFilter)
                            {
                                // The non-short-circuit & evaluates both sides, but the handler
                                // runs only when someone is subscribed and the caller asked for
                                // the event.
                                if (this.appointmentFound != null & p_RaiseAppointmentFoundEvent)
                                {
                                    this.appointmentFound(objAppointmentItem);

                                }
                                m_IsAttachmentSelected = true;
                            }
                        }
                        else
                        {
                            if (this.appointmentFound != null & p_RaiseAppointmentFoundEvent)
                            {
                                this.appointmentFound(objAppointmentItem);
                            }
                            m_IsAttachmentSelected = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from filtering or from a listener are logged as information and
                        // swallowed; the item is still returned.
                        m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                        m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                    }
                }
                else if (objAppointmentItem != null)
                {
                    // No filter configured: listeners get every loaded item, with handler errors
                    // caught and logged.
                    if (this.appointmentFound != null & p_RaiseAppointmentFoundEvent)
                    {
                        try
                        {
                            this.appointmentFound(objAppointmentItem);
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                        }
                    }
                    m_IsAttachmentSelected = true;
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", ex.StackTrace);
            }
            finally
            {
                if (license != null)
                    license = null;
                GC.Collect();
            }
            // Null when loading failed; an item the filter rejected is still returned, since the
            // filter only controls the event.
            return objAppointmentItem;


        }


        /// <summary>
        /// Loads an MSG file for an AppointmentID the caller already has, optionally drops it by
        /// delivery date, and copies properties with the caller's attachment settings. Unless
        /// pIsGetAttachment is set, it then fixes the folder path and runs the same
        /// filter-and-notify step as the overload above.
        /// </summary>
        public AppointmentItem getAppointmentObj(AppointmentID appointmentId, string FolderPath, string p_strMsgFilePath, bool p_RaiseAppointmentFoundEvent, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pAttachmentnumber)
        {

            m_objMSGAnalyserReaderLogger.LogInformation("---in getAppointmentObj");

            AppointmentItem objAppointmentItem = null;
            MapiMessage objMsg = null;
            License MailLicense = new License();
            byte[] license = null;

            MailManipulator mailManipulator = null;

            bool m_IsSelectedForFilter = false;
            bool bIsDirectMode = false;
            bool m_IsAttachmentSelected = false;
            string strOrgFileName = null;
            SysReader2CommanMethods m_objCommonMethods = null;
            try
            {
                // m_Mailbox is rebuilt on every call from m_mailBoxId and the last segment of
                // m_strMSGFolderPathForMSG, e.g. D:\msgs\Box1 gives Box1.
                String strMailboxName = Path.GetFileName(m_strMSGFolderPathForMSG);
                m_Mailbox = new Mailbox(m_mailBoxId, strMailboxName);

                try
                {
                    // Paths longer than 259 characters are copied into the temp mail folder under
                    // the generic ID and loaded from that copy. If the copy or load fails, the
                    // error goes to the catch below and no item is returned.
                    if (p_strMsgFilePath.Length > 259)
                    {

                        try
                        {
                            // The copy is named after the generic ID; File.Copy without the
                            // overwrite flag throws if a file of that name already exists.
                            strOrgFileName = MessageClass.TempMailPath + "\\" + appointmentId.m_strGenericID + ".msg";
                            File.Copy(p_strMsgFilePath, strOrgFileName);
                            objMsg = MapiMessage.Load(strOrgFileName);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                    else
                        objMsg = MapiMessage.Load(p_strMsgFilePath);

                    objAppointmentItem = new AppointmentItem();
                    //filtering is added in getting msg  for get All Mapi Object....
                    if (m_ScamParams != null)
                    {
                        // Date pre-filter on the delivery time: only the date parts are compared
                        // and both bounds are inclusive, so a message delivered late on the To day
                        // is kept. A delivery time on the DateTime.MinValue date counts as missing
                        // and is excluded. The early return still runs the finally blocks, so the
                        // temp copy is deleted and the message disposed, but the exit log at the
                        // end is skipped.
                        if (m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.ObjectFilter != null && m_ScamParams.m_objGetParams.ObjectFilter.bIsEmailFilter)
                        {
                            if (objMsg.DeliveryTime.Date == DateTime.MinValue.Date || !(objMsg.DeliveryTime.Date >= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailFrom.Date) || !(objMsg.DeliveryTime.Date <= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailTo.Date))
                            {
                                //don't cretae mail Object
                                return null;
                            }
                        }
                    }

                    if (objMsg != null)
                    {
                        // The caller's ID is attached before setAppointmentProperty runs, passing
                        // through the attachment filter, fetch flag and attachment number.
                        objAppointmentItem.Appointment_ID = appointmentId;
                        setAppointmentProperty(ref objAppointmentItem, objMsg, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                        objAppointmentItem.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                    }
                }
                catch (Exception ex)
                {
                    // A failed copy, load or property read leaves no item; the message is disposed
                    // here and the error is logged.
                    objAppointmentItem = null;
                    if (objMsg != null)
                    {
                        objMsg.Dispose();
                        objMsg = null;
                    }
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getAppointmentObjAsp failed", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getAppointmentObjAsp failed for msg: GOING FOR SECOND API LOAD", p_strMsgFilePath);



                    GC.Collect();



                }
                finally
                {
                    // The long-path copy is removed whether or not loading worked; delete errors
                    // are ignored so cleanup cannot fail the call.
                    if (strOrgFileName != null)
                    {
                        if (File.Exists(strOrgFileName))
                        {
                            try
                            {
                                File.Delete(strOrgFileName);
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (objMsg != null)
                    {
                        objMsg.Dispose();
                        objMsg = null;
                    }
                    GC.Collect();
                }

                if (objAppointmentItem != null)
                {
                    // AbsoluteFilePath keeps the caller's original path even when the message was
                    // read from the temp copy.
                    objAppointmentItem.AbsoluteFilePath = p_strMsgFilePath;
                }

                // When attachments are being fetched, folder assignment and the appointmentFound
                // event are skipped and the item is returned as loaded.
                if (!pIsGetAttachment)
                {
                    mailManipulator = new MailManipulator();


                    // Folder Explorer uses the file's own directory; other views use the
                    // FolderPath the caller passed in.
                    if (!string.IsNullOrEmpty(m_strViewType) && m_strViewType.Equals("Folder Explorer"))
                    {
                        objAppointmentItem.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                    }
                    else
                    {
                        objAppointmentItem.FolderPath = FolderPath;
                        objAppointmentItem.FolderPath = FolderPath;
                    }
                    objAppointmentItem.Appointment_ID = appointmentId;

                    mailManipulator = null;

                    // With an object filter configured, the item is checked against it before
                    // listeners are notified; otherwise the else branch runs.
                    if (objAppointmentItem != null && m_objGetParams != null && m_objGetParams.ObjectFilter != null)
                    {
                        try
                        {
                            if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && m_objGetParams.ObjectFilter.bIsEmailFilter)
                            {
                                m_objCommonMethods = new SysReader2CommanMethods();
                                // Same email filter check as in the other overload: the verdict
                                // comes back in m_IsSelectedForFilter, and only a selected item is
                                // announced.
                                m_objCommonMethods.applyFilter(ref m_IsSelectedForFilter, m_objGetParams, objAppointmentItem, MailItemType.Email);
                                if (m_objGetParams.EnumMode == Mode.DIRECT)
                                {
                                    bIsDirectMode = true;
                                }
                                if (m_IsSelectedForFilter)
                                {
                                    if (this.appointmentFound != null & p_RaiseAppointmentFoundEvent)
                                    {
                                        this.appointmentFound(objAppointmentItem);

                                    }
                                    m_IsAttachmentSelected = true;
                                }
                            }
                            else
                            {
                                // A configured filter that is not an email filter does not hold
                                // the event back.
                                if (this.appointmentFound != null & p_RaiseAppointmentFoundEvent)
                                {
                                    this.appointmentFound(objAppointmentItem);
                                }
                                m_IsAttachmentSelected = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Filter or listener errors are logged as information and do not clear
                            // the returned item.
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                            m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                        }
                    }
                    else
                    {
                        // No filter: every item reaching this point is announced when a handler
                        // exists and the caller asked for it.
                        if (this.appointmentFound != null & p_RaiseAppointmentFoundEvent)
                        {
                            try
                            {
                                this.appointmentFound(objAppointmentItem);
                            }
                            catch (Exception ex)
                            {
                                m_objMSGAnalyserReaderLogger.LogInformation(ex.Message);
                                m_objMSGAnalyserReaderLogger.LogInformation(ex.StackTrace);
                            }
                        }
                        m_IsAttachmentSelected = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors outside the inner load block are logged here and the method still returns
                // whatever item it holds.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getAppointmentObj", ex.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getAppointmentObj", ex.StackTrace);
            }
            finally
            {
                if (license != null)
                    license = null;
                GC.Collect();
            }

            m_objMSGAnalyserReaderLogger.LogInformation("---out getMailObj");
            return objAppointmentItem;

        }
    }
}
