/*
 * Previews appointments. It overrides only CompareObjects, so SetObjectToView can decide whether a
 * new appointment differs from the current one, and tab loading stays with the base class. Two
 * appointments match by Appointment_ID unique ID. When MessageClass.ShowTagListInContrl is set,
 * their m_TagList contents are also checked.
 */
using System;
using TORTEZA.SysMessagingItems;
using System.Linq;


namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    class SysCalendarPreviewTabControlPresenter : SysPreviewTabControlPresenter
    {

        private string CLASS_NAME;
        public SysCalendarPreviewTabControlPresenter()
        {
            CLASS_NAME = "SysCalendarPreviewTabControlPresenter";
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
        /// The two unique IDs are compared; blnReturnValue is set true when they match or when both
        /// appointments are null.
        /// </summary>
        protected override bool CompareObjects(object p_currentObject, object p_newObject)
        {
            string strMethodName = "CompareObjects";
            bool blnReturnValue = false;
            AppointmentItem objCurrentObject = null;
            AppointmentItem objNewObject = null;
            string strCurrentObjUniqueId = null;
            string strNewObjUniqueId = null;
            try
            {
                // Either argument being something other than an AppointmentItem throws here; the
                // catch logs it and the method returns false.
                objCurrentObject = (AppointmentItem)p_currentObject;
                objNewObject = (AppointmentItem)p_newObject;
                if (objCurrentObject == null && objNewObject == null) blnReturnValue = true;
                // When exactly one appointment, or either Appointment_ID, is null, the result
                // stays false.
                if (objCurrentObject != null && objNewObject != null && objCurrentObject.Appointment_ID != null && objNewObject.Appointment_ID != null)
                {
                    strCurrentObjUniqueId = objCurrentObject.Appointment_ID.GetUniqueID();
                    strNewObjUniqueId = objNewObject.Appointment_ID.GetUniqueID();
                    blnReturnValue = strCurrentObjUniqueId == strNewObjUniqueId;
                }
                //ADD TAG COMPARISON
                if (MessageClass.ShowTagListInContrl)
                {
                    if (blnReturnValue)
                    {
                        if (objNewObject != null && objCurrentObject != null)
                        {
                            if (objNewObject.m_TagList.Count == objCurrentObject.m_TagList.Count)
                            {

                                foreach (string strLoopVar in objCurrentObject.m_TagList)
                                {
                                    if (objNewObject.m_TagList.Contains(strLoopVar))
                                    {
                                        blnReturnValue = true;
                                    }
                                    else
                                    {
                                        blnReturnValue = false;
                                    }
                                }
                            }
                            else
                                blnReturnValue = false;
                        }
                    }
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
