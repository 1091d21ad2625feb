/*
 * Previews an attachment by resolving the item it points to. When a tab is selected, the type of
 * that tab's view presenter picks the branch. Mail-style views get the referenced mail or
 * appointment, the calendar view gets the referenced appointment, and every other view gets the
 * attachment itself through the base class. Referenced items are fetched with GetItem, which
 * raises OnRequestItem with the attachment's m_objItemID. CompareObjects lets SetObjectToView skip
 * an attachment with the same unique ID as the current one.
 */
using TORTEZA.SysMessagingItems;
using System;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter ;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    class SysAttachmentPreviewTabControlPresenter : SysPreviewTabControlPresenter
    {

 
        private string CLASS_NAME;
        public SysAttachmentPreviewTabControlPresenter()
        {
            CLASS_NAME = "SysAttachmentPreviewTabControlPresenter";
            try
            {

                CLASS_NAME = this.GetType().Name;
            }
            catch (Exception ec)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", ec);
            }
        }
        /// <summary>
        /// Errors in either branch are logged by an inner catch, so the outer catch only sees
        /// failures in the type test or in the base call.
        /// </summary>
        public override void OnTabSelected(ViewUserControl p_argument)
        {
            try
            {
                Type type = p_argument.ObjViewPresenter.GetType();
                // These four view-presenter types are given the item the attachment refers to,
                // cast according to Attachment_ID.m_objItemType, rather than the attachment
                // object.
                if (type == typeof(MailPropertyViewPresenter) || type == typeof(NormalMailViewPresenter) || type == typeof(MailHexViewPresenter) || type == typeof(HierarchicalViewPresenter))
                {
                    try
                    {
                        if (ObjectToView is Attachment && (ObjectToView as Attachment).Attachment_ID != null)
                        {
                            // Item types other than MAIL and APPOINTMENT match no case, so the
                            // view is not loaded at all.
                            switch ((ObjectToView as Attachment).Attachment_ID.m_objItemType)
                            {
                                case IPMClassType.MAIL:
                                    {

                                        // GetItem returns null when nothing is subscribed to
                                        // OnRequestItem, and casting null succeeds, so LoadView
                                        // then receives null. A handler returning another type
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

                        
                    }
                    catch (Exception ex)
                    {
                        MainUserControl.LogError(CLASS_NAME, "OnTabSelected", ex);
                    }
                }
                else if (type == typeof(NormalCalendarViewPresenter))
                {
                    // The calendar view is loaded in every case, with null when ObjectToView is
                    // not an attachment with an ID.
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
                    // Any other view gets ObjectToView unchanged; the base skips the load when it
                    // is null.
                    base.OnTabSelected(p_argument);
                }
            }
            catch (Exception e)
            {
                MainUserControl.LogError(CLASS_NAME, "OnTabSelected", e);
            }
        }

        /// <summary>
        /// Two attachments match when both are null or when their Attachment_ID unique IDs compare
        /// equal with string.Compare. For example, IDs "x1" and "x1" give true, while one null
        /// attachment or one null ID gives false. A non-Attachment argument makes the cast throw;
        /// that is logged and returns false, so SetObjectToView treats it as a change.
        /// </summary>
        protected override bool CompareObjects(object p_currentObject, object p_newObject)
        {
            string strMethodName = "CompareObjects";
            bool blnReturnValue = false;
            Attachment objCurrentObject = null;
            Attachment objNewObject = null;
            string strCurrentObjUniqueId = null;
            string strNewObjUniqueId = null;
            try
            {
                objCurrentObject = (Attachment)p_currentObject;
                objNewObject = (Attachment)p_newObject;
                if (objCurrentObject == null && objNewObject == null) blnReturnValue = true;
                if (objCurrentObject != null && objNewObject != null && objCurrentObject.Attachment_ID != null && objNewObject.Attachment_ID != null)
                {
                    strCurrentObjUniqueId = objCurrentObject.Attachment_ID.GetUniqueID();
                    strNewObjUniqueId = objNewObject.Attachment_ID.GetUniqueID();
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
