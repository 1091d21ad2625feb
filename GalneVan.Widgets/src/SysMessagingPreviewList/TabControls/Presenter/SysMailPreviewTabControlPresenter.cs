/*
 * Previews mail items by overriding only CompareObjects. SetObjectToView replaces the current mail
 * only when the new one differs. Mails match by the unique ID of m_objMail_ID. When
 * MessageClass.ShowTagListInContrl is set, they must also carry the same tags.
 */
using TORTEZA.SysMessagingItems;
using System;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;
using System.Linq;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    class SysMailPreviewTabControlPresenter : SysPreviewTabControlPresenter
    {
        private string CLASS_NAME;
        public SysMailPreviewTabControlPresenter()
        {
            CLASS_NAME = "SysMailPreviewTabControlPresenter";
            try
            {

                CLASS_NAME = this.GetType().Name;
            }
            catch (Exception ec)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", ec);
            }
        }
        protected override bool CompareObjects(object p_currentObject, object p_newObject)
        {
            string strMethodName = "CompareObjects";
            bool blnReturnValue = false;
            Mail objCurrentObject = null;
            Mail objNewObject = null;
            string strCurrentObjUniqueId = null;
            string strNewObjUniqueId = null;
            try
            {
                // A non-Mail argument throws here; the catch logs it and false is returned, which
                // SetObjectToView treats as a change.
                objCurrentObject = (Mail)p_currentObject;
                objNewObject = (Mail)p_newObject;
                if (objCurrentObject == null && objNewObject == null) blnReturnValue = true;
                // When exactly one mail, or either m_objMail_ID, is null, the result stays false.
                if (objCurrentObject != null && objNewObject != null && objCurrentObject.m_objMail_ID != null && objNewObject.m_objMail_ID != null)
                {
                    strCurrentObjUniqueId = objCurrentObject.m_objMail_ID.GetUniqueID();
                    strNewObjUniqueId = objNewObject.m_objMail_ID.GetUniqueID();
                    if (string.Compare(strCurrentObjUniqueId, strNewObjUniqueId) == 0) blnReturnValue = true;
                }
                //ADD TAG COMPARISON
                if (MessageClass.ShowTagListInContrl)
                {
                    // The tag check only runs after an ID match and can only turn it into a
                    // mismatch.
                    if (blnReturnValue)
                    {
                        if (objNewObject != null && objCurrentObject != null)
                        {
                            // Equal counts are required first. Then every tag of the current mail
                            // must be found in the new mail. For example, {a,b} against {b,c}
                            // stops at "a" and gives false, while {a,a} against {a,b} gives true
                            // because duplicates are not counted.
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
                                        // The first missing tag settles the result, so the rest of
                                        // the list is not checked.
                                        break;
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
