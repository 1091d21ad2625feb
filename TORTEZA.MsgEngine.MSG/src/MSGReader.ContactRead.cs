/*
 * Builds ContactItem objects from Outlook .msg files for the reader. Both getContactObj overloads
 * load the file with Aspose's MapiMessage, let setContactProperty fill the item, then run the
 * email filter held in m_objGetParams and, if the item passes and the caller asks, pass it to
 * contactFoundHandler. The first overload takes a ContactID, can reject messages outside the date
 * range in m_ScamParams, and loads overlong paths from a temp copy. The second makes its own ID
 * from the file name, tries Chilkat when Aspose fails, and adds Preview mode and Folder Explorer
 * bookkeeping. Exceptions are logged rather than thrown, so callers get a null or partly filled
 * item.
 */
#region Namespace Directives

using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using GalneVan.Tools;
using Logger;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysReader2Helper;
using Microsoft.Win32;
using Chilkat;
using Aspose.Email.Mapi;
using Aspose.Email;
using TORTEZA.MessagingHelper;
#endregion

namespace TORTEZA.MsgEngine
{
    /// <summary>
    /// This class is invokded to search the files that were indentified as Msg.
    ///  iterates through the Msg Files passed to it and uses the properties of
    ///  MapiMessage class to retrieve the properties.
    /// </summary>
    public partial class MSGReader : IReader2
    {
        #region Public Member Functions

        #region IReader2 Members
        /// <summary>
        /// This function is used to prepare contact object and pass the same to GUI
        /// layer.
        /// </summary>
        /// <param name="contactId">ContactID structure containing the 
        /// file id, path and name.</param>
        /// <returns></returns>
        public TORTEZA.SysMessagingItems.ContactItem getContactObj(TORTEZA.SysMessagingItems.ContactID contactId, string FolderPath, string p_strMsgFilePath, bool p_RaiseContactFoundEvent, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pAttachmentnumber)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("---in getContactObj");
            // The returned item. It stays null when loading fails or the date filter rejects the
            // message.
            ContactItem m_objContactItem = null;
            MapiMessage m_Msg = null;
            TORTEZA.SysReader2Helper.SysReader2CommanMethods m_objReader2 = null;
            License licence = new License();
            Byte[] m_contents = null;
            MailManipulator mailManipulatorObj = null;
            bool ispassed = false;
            bool PassedFileter = false;
            bool bEmailFilter = false;
            // This is set only when a temp copy is made, and the finally block uses it to decide
            // whether there is a copy to delete.
            string sTempFileName = null;
            try
            {
                try
                {
                    // A path longer than 259 characters is copied to the temp mail folder and
                    // loaded from there. The Windows MAX_PATH limit is 260 characters, counting
                    // the terminating null.
                    if (p_strMsgFilePath.Length > 259)
                    {
                        try
                        {
                            // The temp copy is named after the generic ID. File.Copy is called
                            // without overwrite, so it throws if a file of that name already
                            // exists. That exception, and any load failure, is passed on to the
                            // handler below, which leaves the contact item null.
                            sTempFileName = MessageClass.TempMailPath + @"\" + contactId.m_strGenericID + ".msg";
                            System.IO.File.Copy(p_strMsgFilePath, sTempFileName);
                            m_Msg = MapiMessage.Load(sTempFileName);
                        }
                        catch (Exception m_ex)
                        {
                            throw;
                        }

                    }
                    else
                        m_Msg = MapiMessage.Load(p_strMsgFilePath);
                    // The item is created before the date check, and returning null below simply
                    // discards it.
                    m_objContactItem = new ContactItem();

                    // This date filter reads m_ScamParams.m_objGetParams, while the later filter
                    // step reads the m_objGetParams field; they are separate references and may
                    // differ.
                    if (m_ScamParams != null)
                    {
                        if (m_ScamParams.m_objGetParams != null)
                        {
                            if (m_ScamParams.m_objGetParams.ObjectFilter != null)
                            {
                                if (m_ScamParams.m_objGetParams.ObjectFilter.bIsEmailFilter)
                                {
                                    // Only calendar dates are compared, so a message delivered
                                    // late on the ObjDateMailTo day passes and one delivered on
                                    // the next day does not. A DeliveryTime whose date equals the
                                    // default DateTime is rejected whatever the range. Returning
                                    // here still runs both finally blocks, which delete the temp
                                    // copy and dispose the message, but it skips the exit log and
                                    // never raises the event.
                                    if ((m_Msg.DeliveryTime.Date == (new DateTime()).Date) ||
                                        !(m_Msg.DeliveryTime.Date >= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailFrom.Date) ||
                                        !(m_Msg.DeliveryTime.Date <= m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailTo.Date))
                                    { return null; }
                                }
                            }
                        }
                    }

                    if (m_Msg != null)
                    {
                        m_objContactItem.Contact_ID = contactId;
                        // The caller's attachment flags and attachment number go straight to
                        // setContactProperty.
                        setContactProperty(ref m_objContactItem, m_Msg, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                        // The directory is taken from the original path, not from the temp copy.
                        // Steps further down may overwrite it.
                        m_objContactItem.FoldePath = System.IO.Path.GetDirectoryName(p_strMsgFilePath);
                    }
                }
                catch (Exception ex)
                {

                    // This overload has no second parser, so any load or fill failure leaves the
                    // caller with a null item.
                    m_objContactItem = null;
                    if (m_Msg != null)
                    {
                        m_Msg.Dispose();
                        m_Msg = null;
                    }
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObjAsp failed", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObjAsp failed for msg: GOING FOR SECOND API LOAD", p_strMsgFilePath);

                    GC.Collect();
                }
                finally
                {
                    // The temp copy is removed whether the load succeeded, failed or was filtered
                    // out. A failed delete is ignored so that it cannot replace the real result.
                    if (sTempFileName != null)
                        if (System.IO.File.Exists(sTempFileName))
                            try
                            {
                                System.IO.File.Delete(sTempFileName);
                            }
                            catch (Exception m_ex) { }
                    // The MapiMessage is disposed here, so setContactProperty must already have
                    // copied everything the item needs. The catch block sets m_Msg to null after
                    // disposing it, which keeps this block from disposing it twice.
                    if (m_Msg != null)
                    {
                        m_Msg.Dispose();
                        m_Msg = null;
                    }
                    GC.Collect();
                }

                if (m_objContactItem != null)
                {
                    // AbsoluteFilePath always records the caller's path, even when the message was
                    // read from the temp copy.
                    m_objContactItem.AbsoluteFilePath = p_strMsgFilePath;
                }
                // When attachments are requested, the folder path, filter and event steps are all
                // skipped, and the item returns as setContactProperty left it.
                if (!pIsGetAttachment)
                {
                    mailManipulatorObj = new MailManipulator();

                    // In the Folder Explorer view, FoldePath is the file's own directory; in any
                    // other view it is the FolderPath the caller passed in.
                    if (!string.IsNullOrEmpty(m_strViewType) && m_strViewType == "Folder Explorer")
                    {
                        m_objContactItem.FoldePath = Path.GetDirectoryName(p_strMsgFilePath);
                    }
                    else
                    {
                        m_objContactItem.FoldePath = FolderPath;
                        m_objContactItem.FoldePath = FolderPath;
                    }
                    m_objContactItem.Contact_ID = contactId;

                    mailManipulatorObj = null;

                    // The filter is applied only when parameters, an ObjectFilter and an item all
                    // exist. If any of them is missing, the else branch raises the event without
                    // filtering.
                    if (m_objGetParams != null && m_objGetParams.ObjectFilter != null && m_objContactItem != null)
                    {
                        try
                        {
                            if (m_objGetParams != null)
                            {
                                if (m_objGetParams.ObjectFilter != null)
                                {
                                    if (m_objGetParams.ObjectFilter.bIsEmailFilter)
                                    {
                                        m_objReader2 = new TORTEZA.SysReader2Helper.SysReader2CommanMethods();
                                        // applyFilter reports its result through PassedFileter and
                                        // treats the item as SystemMail. An item that fails the
                                        // filter is still returned; it just raises no event.
                                        m_objReader2.applyFilter(ref PassedFileter, m_objGetParams, m_objContactItem, MailItemType.SystemMail);
                                        if (m_objGetParams.EnumMode == MailExaminerCommon.Mode.MessageConvert)
                                        {
                                            bEmailFilter = true;
                                        }
                                        if (PassedFileter)
                                        {


                                            // The event fires only when the caller passes
                                            // p_RaiseContactFoundEvent. An exception from the
                                            // handler is caught below and logged at information
                                            // level, so the item is still returned.
                                            if (contactFoundHandler != null && p_RaiseContactFoundEvent) contactFoundHandler(m_objContactItem);
                                            ispassed = true;
                                        }
                                    }
                                    else
                                    {
                                        // An ObjectFilter without bIsEmailFilter set means no
                                        // filtering, so every item is reported.
                                        if (contactFoundHandler != null && p_RaiseContactFoundEvent) contactFoundHandler(m_objContactItem);
                                        ispassed = true;
                                    }
                                }
                                else
                                {
                                    if (contactFoundHandler != null && p_RaiseContactFoundEvent) contactFoundHandler(m_objContactItem);
                                    ispassed = true;
                                }
                            }
                        }
                        catch (Exception ex1)
                        {
                            m_objMSGAnalyserReaderLogger.LogInformation(ex1.Message);
                            m_objMSGAnalyserReaderLogger.LogInformation(ex1.StackTrace);
                        }

                    }
                    else
                    {
                        if (contactFoundHandler != null && p_RaiseContactFoundEvent)
                        {
                            try
                            {
                                contactFoundHandler(m_objContactItem);
                            }
                            catch (Exception ex1)
                            {
                                m_objMSGAnalyserReaderLogger.LogInformation(ex1.Message);
                                m_objMSGAnalyserReaderLogger.LogInformation(ex1.StackTrace);
                            }
                        }
                        // No filter is configured in this branch, so the item counts as passed
                        // without being checked.
                        ispassed = true;
                    }


                }
            }
            catch (Exception ex2)
            {
                // Anything that escapes the inner steps ends here. It is logged, and whatever
                // m_objContactItem holds at that point is returned.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObj", ex2.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObj", ex2.StackTrace);
            }
            finally
            {
                if (m_contents != null) m_contents = null;
                GC.Collect();
            }
            m_objMSGAnalyserReaderLogger.LogInformation("---out getMailObj");
            return m_objContactItem;
        }

        /// <summary>
        /// This function is used to prepare contact object and pass the same to GUI
        /// layer.
        /// </summary>
        /// <param name="p_strMsgFilePath">it is full path of msg file</param>
        /// <param name="p_folderId">it is used for FolderPath</param>
        /// <returns></returns>
        public TORTEZA.SysMessagingItems.ContactItem getContactObj(string p_strMsgFilePath, string p_folderId, bool p_RaiseContactFoundEvent)
        {
            // The returned item. It is null only when the Aspose load fails and the file bytes
            // cannot be read either.
            ContactItem m_objContactItem = null;
            MapiMessage m_Msg = null;
            TORTEZA.SysReader2Helper.SysReader2CommanMethods m_objReader2 = null;
            License licence = new License();
            Byte[] m_contents = null;
            bool ispassed = false;
            bool PassedFileter = false;
            bool bEmailFilter = false;
            try
            {
                try
                {

                    // The file is loaded straight from its path; unlike the first overload, there
                    // is no temp copy for long paths.
                    m_Msg = MapiMessage.Load(p_strMsgFilePath);
                    if (m_Msg != null)
                    {
                        m_objContactItem = new ContactItem();
                        m_objContactItem.FoldePath = p_folderId;
                        m_objContactItem.Contact_ID = new TORTEZA.SysMessagingItems.ContactID();

                        // The contact ID is just the file name, so files with the same name in
                        // different folders get the same strContactID.
                        m_objContactItem.Contact_ID.strContactID = Path.GetFileName(p_strMsgFilePath);

                        // The item is filled without the attachment filter, without attachments
                        // and with attachment number 0.
                        setContactProperty(ref m_objContactItem, m_Msg, false, false, 0);
                    }
                }
                catch (Exception ex)
                {

                    m_objContactItem = null;
                    if (m_Msg != null)
                    {
                        m_Msg.Dispose();
                        m_Msg = null;
                    }
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObjAsp failed", ex.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObjAsp failed for MSG :", p_strMsgFilePath);
                    // The load error is shown to the user through SysUtil.ShowAlert before the
                    // fallback runs.
                    GalneVan.Tools.SysUtil.ShowAlert("PrinoVex MSG Converter", ex.Message, Choice.OK, IconType.Asterisk);
                    GC.Collect();
                    Chilkat.Email email = null;
                    string msgContent = string.Empty;
                    try
                    {
                        // As a fallback, the raw bytes are decoded as UTF-8 and handed to
                        // Chilkat's SetFromMimeText. Its result only decides whether msgContent is
                        // cleared. The item built here carries only the folder path and the
                        // file-name ID, since nothing from the parsed email is copied into it.
                        m_contents = System.IO.File.ReadAllBytes(p_strMsgFilePath);

                        if (m_contents != null)
                        {
                            msgContent = Encoding.UTF8.GetString(m_contents);
                            m_contents = null;
                            email = new Chilkat.Email();
                            // The item exists before parsing, so it is returned even when
                            // SetFromMimeText returns false.
                            m_objContactItem = new ContactItem();
                            m_objContactItem.FoldePath = p_folderId;
                            m_objContactItem.Contact_ID = new TORTEZA.SysMessagingItems.ContactID();
                            m_objContactItem.Contact_ID.strContactID = Path.GetFileName(p_strMsgFilePath);
                            if (email.SetFromMimeText(msgContent))
                            {
                                msgContent = null;
                            }
                        }
                    }
                    catch
                    {
                        // The message and stack trace logged here come from ex, the original
                        // Aspose load exception; the path identifies the file.
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObj", ex.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObj", ex.StackTrace);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObjChlkt failed for MSG :", p_strMsgFilePath);
                    }
                    m_contents = null;
                    email = null;
                    msgContent = null;


                }
                finally
                {
                    // This disposes the message on both the success path and the failure path. The
                    // catch block sets m_Msg to null after its own Dispose, so the message is
                    // never disposed twice.
                    if (m_Msg != null)
                    {
                        m_Msg.Dispose();
                        m_Msg = null;
                    }
                    GC.Collect();
                }
                // Preview mode records the file size and gives the item a fresh, unique .eml path
                // under TempMailPath. This method only assigns that path; it never writes the
                // file.
                if ((m_objContactItem != null) && (m_enumMode.Equals(TORTEZA.MailExaminerCommon.Mode.PreviewMode)))
                {
                    System.IO.FileInfo m_objFileInfo = null;
                    try
                    {
                        m_objFileInfo = new System.IO.FileInfo(p_strMsgFilePath);
                        // The file length is narrowed to int for Size.
                        m_objContactItem.Size = (int)m_objFileInfo.Length;
                        if (!System.IO.Directory.Exists(MessageClass.TempMailPath)) System.IO.Directory.CreateDirectory(MessageClass.TempMailPath);
                        // Errors in this block are ignored, leaving Size and AbsoluteFilePath as
                        // far as they got.
                        m_objContactItem.AbsoluteFilePath = MessageClass.TempMailPath + @"\" + Guid.NewGuid().ToString() + @".eml";
                    }
                    catch (Exception m_ex)
                    {

                    }
                    finally
                    {
                        m_objFileInfo = null;
                    }

                }
                // In the Folder Explorer view, the file path is recorded under the contact's
                // unique ID in the MailList of its scanned folder, if that folder is already
                // tracked. The ContainsKey check stops a second read of the same file from adding
                // a duplicate key.
                if ((m_objContactItem != null) && (m_strViewType.Equals("Folder Explorer")))
                {
                    string strContID = m_objContactItem.Contact_ID.GetUniqueID();
                    if (m_ScannedFolders.ContainsKey(m_objContactItem.Contact_ID.m_objFolderID.GetUniqueFolderID()))
                    {
                        if (!m_ScannedFolders[m_objContactItem.Contact_ID.m_objFolderID.GetUniqueFolderID()].MailList.ContainsKey(strContID)) m_ScannedFolders[m_objContactItem.Contact_ID.m_objFolderID.GetUniqueFolderID()].MailList.Add(strContID, p_strMsgFilePath);
                    }
                }
                // The filter logic matches the first overload. The difference is that every branch
                // raising the event without a filter first sets FoldePath from the file path.
                if (m_objGetParams != null)
                {
                    if (m_objGetParams.ObjectFilter != null)
                    {
                        if (m_objContactItem != null)
                        {
                            try
                            {
                                if (m_objGetParams != null)
                                {
                                    if (m_objGetParams.ObjectFilter != null)
                                    {
                                        if (m_objGetParams.ObjectFilter.bIsEmailFilter)
                                        {
                                            m_objReader2 = new TORTEZA.SysReader2Helper.SysReader2CommanMethods();
                                            // applyFilter sets PassedFileter by reference. An item
                                            // that fails the filter is still returned, just
                                            // without raising the event.
                                            m_objReader2.applyFilter(ref PassedFileter, m_objGetParams, m_objContactItem, MailItemType.SystemMail);
                                            if (m_objGetParams.EnumMode == MailExaminerCommon.Mode.MessageConvert)
                                            {
                                                bEmailFilter = true;
                                            }
                                            if (PassedFileter)
                                            {


                                                // The handler runs only when the caller asked for
                                                // the event. A handler exception is caught below and
                                                // logged, and the item is still returned.
                                                if (contactFoundHandler != null && p_RaiseContactFoundEvent) contactFoundHandler(m_objContactItem);
                                                ispassed = true;
                                            }
                                        }
                                        else
                                        {
                                            if (contactFoundHandler != null && p_RaiseContactFoundEvent) contactFoundHandler(m_objContactItem);
                                            ispassed = true;
                                        }
                                    }
                                    else
                                    {
                                        if (contactFoundHandler != null && p_RaiseContactFoundEvent) contactFoundHandler(m_objContactItem);
                                        ispassed = true;
                                    }
                                }
                            }
                            catch (Exception ex1)
                            {
                                m_objMSGAnalyserReaderLogger.LogInformation(ex1.Message);
                                m_objMSGAnalyserReaderLogger.LogInformation(ex1.StackTrace);
                            }
                        }
                        else
                        {
                            if (contactFoundHandler != null && p_RaiseContactFoundEvent)
                            {
                                try
                                {
                                    // FoldePath becomes everything before the last backslash, so
                                    // "C:\mail\a.msg" gives "C:\mail". If the path has no
                                    // backslash, LastIndexOf returns -1 and Substring throws; the
                                    // error is caught and logged, and the event is not raised.
                                    m_objContactItem.FoldePath = p_strMsgFilePath.Substring(0, p_strMsgFilePath.LastIndexOf('\\'));
                                    contactFoundHandler(m_objContactItem);
                                }
                                catch (Exception ex1)
                                {
                                    m_objMSGAnalyserReaderLogger.LogInformation(ex1.Message);
                                    m_objMSGAnalyserReaderLogger.LogInformation(ex1.StackTrace);
                                }
                            }
                            ispassed = true;
                        }
                    }
                    else
                    {
                        if (contactFoundHandler != null && p_RaiseContactFoundEvent)
                        {
                            try
                            {
                                // As above, the directory part of the path replaces the p_folderId
                                // value before the event is raised.
                                m_objContactItem.FoldePath = p_strMsgFilePath.Substring(0, p_strMsgFilePath.LastIndexOf('\\'));
                                contactFoundHandler(m_objContactItem);
                            }
                            catch (Exception ex1)
                            {
                                m_objMSGAnalyserReaderLogger.LogInformation(ex1.Message);
                                m_objMSGAnalyserReaderLogger.LogInformation(ex1.StackTrace);
                            }
                        }
                        ispassed = true;
                    }
                }
                else
                {
                    if (contactFoundHandler != null && p_RaiseContactFoundEvent)
                    {
                        try
                        {
                            // With no GetParams at all, every item is reported after its FoldePath
                            // is set to the file's directory.
                            m_objContactItem.FoldePath = p_strMsgFilePath.Substring(0, p_strMsgFilePath.LastIndexOf('\\'));
                            contactFoundHandler(m_objContactItem);
                        }
                        catch (Exception ex1)
                        {
                            m_objMSGAnalyserReaderLogger.LogInformation(ex1.Message);
                            m_objMSGAnalyserReaderLogger.LogInformation(ex1.StackTrace);
                        }
                    }
                    ispassed = true;
                }
            }
            catch (Exception ex2)
            {
                // Failures outside the inner blocks, including the Folder Explorer step, are
                // logged here, and the item as built so far is returned.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObj", ex2.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getContactObj", ex2.StackTrace);
            }
            finally
            {
                if (m_contents != null) m_contents = null;
                GC.Collect();
            }
            // The item is returned whether it passed the filter or not; only the event depends on
            // the filter result.
            return m_objContactItem;
        }


        #endregion
        #endregion
    }
}
