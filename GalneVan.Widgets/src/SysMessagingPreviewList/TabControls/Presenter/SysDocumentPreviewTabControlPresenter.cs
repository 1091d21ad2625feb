/*
 * Previews documents and attachments. On tab selection, the view presenter's type chooses what is
 * loaded. Mail-style views get the item an attachment refers to, fetched by ID through GetItem and
 * OnRequestItem, or a DocumentItem directly. The calendar view gets the referenced appointment.
 * Other views get ObjectToView through the base class. CompareObjects treats two documents as
 * equal by Doc_ID, so SetObjectToView only swaps in a different document.
 */
using TORTEZA.SysMessagingItems;
using System;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter ;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    class SysDocumentPreviewTabControlPresenter : SysPreviewTabControlPresenter
    {
        private string CLASS_NAME;
        public SysDocumentPreviewTabControlPresenter()
        {
            CLASS_NAME = "SysDocumentPreviewTabControlPresenter";
            try
            {

                CLASS_NAME = this.GetType().Name;
            }
            catch (Exception ec)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", ec);
            }
        }

        public override void OnTabSelected(ViewUserControl p_argument)
        {
            try
            {
                Type type = p_argument.ObjViewPresenter.GetType();
                // For these four view types, an attachment is resolved to its referenced item, and
                // a DocumentItem is loaded as is. Any other ObjectToView loads nothing.
                if (type == typeof(MailPropertyViewPresenter) || type == typeof(NormalMailViewPresenter) || type == typeof(MailHexViewPresenter) || type == typeof(HierarchicalViewPresenter))
                {
                    try
                    {
                        if (ObjectToView is Attachment && (ObjectToView as Attachment).Attachment_ID != null)
                        {
                            // Only MAIL and APPOINTMENT item types are loaded; any other
                            // m_objItemType leaves the view unloaded.
                            switch ((ObjectToView as Attachment).Attachment_ID.m_objItemType)
                            {
                                case IPMClassType.MAIL:
                                    {
                                        // The result is null when no handler is subscribed to
                                        // OnRequestItem, and a handler returning a non-Mail object
                                        // throws InvalidCastException, which is logged below.
                                        Mail obj_Mail = (Mail)GetItem((ObjectToView as Attachment).Attachment_ID.m_objItemID);
                                        p_argument.LoadView(obj_Mail);
                                        break;
                                    }
                                case IPMClassType.APPOINTMENT:
                                    {
                                        AppointmentItem obj_Appointment = (AppointmentItem)GetItem((ObjectToView as Attachment).Attachment_ID.m_objItemID);
                                        p_argument.LoadView(obj_Appointment);
                                        break;
                                    }
                            }
                        }
                        else if (ObjectToView is DocumentItem)
                        {

                            DocumentItem objDocument = (DocumentItem )ObjectToView;
                            p_argument.LoadView(objDocument);
                        }
                    }
                    catch (Exception ex)
                    {
                        MainUserControl.LogError(CLASS_NAME, "OnTabSelected", ex);
                    }
                }
                else if (type == typeof(NormalCalendarViewPresenter))
                {
                    AppointmentItem objAppItem = null;
                    try
                    {
                        if (ObjectToView is Attachment && (ObjectToView as Attachment).Attachment_ID != null)
                            objAppItem = (AppointmentItem)GetItem((ObjectToView as Attachment).Attachment_ID.m_objItemID);
                        p_argument.LoadView(objAppItem);
                    }
                    catch (Exception exp)
                    {
                        MainUserControl.LogError(CLASS_NAME, "OnTabSelected", exp);
                    }
                }
                else
                {
                    // The base loads ObjectToView unchanged, or skips the load when it is null.
                    base.OnTabSelected(p_argument);
                }
            }
            catch(Exception e)
            {
                MainUserControl.LogError(CLASS_NAME, "OnTabSelected", e);
            }
        }

        /// <summary>
        /// Compares only DocumentItem objects. Once this presenter holds an attachment, the cast
        /// fails, the exception is logged, and false is returned, so each SetObjectToView call
        /// counts as a change.
        /// </summary>
        protected override bool CompareObjects(object p_currentObject, object p_newObject)
        {
            string strMethodName = "CompareObjects";
            bool blnReturnValue = false;
            DocumentItem objCurrentObject = null;
            DocumentItem objNewObject = null;
            string strCurrentObjUniqueId = null;
            string strNewObjUniqueId = null;
            try
            {
                objCurrentObject = (DocumentItem)p_currentObject;
                objNewObject = (DocumentItem)p_newObject;
                if (objCurrentObject == null && objNewObject == null) blnReturnValue = true;
                // When exactly one document, or either Doc_ID, is null, the result stays false.
                if (objCurrentObject != null && objNewObject != null && objCurrentObject.Doc_ID != null && objNewObject.Doc_ID != null)
                {
                    // Equality uses GetUniqueDocumentId, not a GetUniqueID method, and the two
                    // strings match when string.Compare returns 0.
                    strCurrentObjUniqueId = objCurrentObject.Doc_ID.GetUniqueDocumentId();
                    strNewObjUniqueId = objNewObject.Doc_ID.GetUniqueDocumentId();
                    if (string.Compare(strCurrentObjUniqueId, strNewObjUniqueId) == 0) blnReturnValue = true;
                }
            }
            catch (Exception exp)
            {
                MainUserControl.LogError(CLASS_NAME, strMethodName, exp);
            }
            finally
            {
                p_currentObject = null;
                p_newObject = null;
                objCurrentObject = null;
                objNewObject = null;
                strCurrentObjUniqueId = null;
                strNewObjUniqueId = null;
            }
            return blnReturnValue;
        }
    }
}
