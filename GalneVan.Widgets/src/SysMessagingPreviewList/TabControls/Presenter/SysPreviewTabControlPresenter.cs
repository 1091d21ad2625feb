/*
 * Holds the object a preview tab control shows and loads it into a tab's view when the tab is
 * selected. SetObjectToView asks the virtual CompareObjects whether the incoming object matches
 * the held one, and stores it only when it does not. Subclasses override CompareObjects and
 * OnTabSelected for their item types. Items referenced by ID come from the host through the
 * OnRequestItem event via GetItem, which yields null until a handler is subscribed. Each
 * construction, including that of subclasses, calls MessageClass.AddSupportedExtension.
 */
using System;
using System.IO;
using System.Collections;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;


namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    class SysPreviewTabControlPresenter
    {

        private string CLASS_NAME;


        /// <summary>
        /// A handler maps an item ID to the item object. With several handlers attached, the event
        /// invocation returns only the last handler's result.
        /// </summary>
        public delegate object RequestItem(object p_itemID);
        public event RequestItem OnRequestItem;

        private object m_objectToView;
        /// <summary>
        /// The stored type is updated only for non-null values, so after a null assignment
        /// m_objectToViewType still holds the previous object's type.
        /// </summary>
        internal object ObjectToView
        {
            get { return m_objectToView; }
            set
            {
                m_objectToView = value;
                if (m_objectToView != null) m_objectToViewType = m_objectToView.GetType();
            }
        }
        public Type m_objectToViewType;
        /// <summary>
        /// Paths reported through OnFileCreated. The list is created on first use and discarded on
        /// every SetObjectToView call.
        /// </summary>
        private ArrayList m_previouslyCreatedFiles;


        public SysPreviewTabControlPresenter()
        {
            CLASS_NAME = "SysPreviewTabControlPresenter";
            try
            {

                CLASS_NAME = this.GetType().Name;
                MessageClass.AddSupportedExtension();

            }
            catch (Exception ec)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", ec);
            }
        }
        /// <summary>
        /// set Dataobject to view
        /// </summary>
        /// <param name="p_objObjectToView">object </param>
        /// <returns>true if view is changed </returns>
        public bool SetObjectToView(object p_objObjectToView)
        {
            string strMethodName = "SetObjectToView";
            bool blnReturnValue = false;
            try
            {
                if (!CompareObjects(ObjectToView, p_objObjectToView))
                {
                    ObjectToView = null;
                    ObjectToView = p_objObjectToView;
                    blnReturnValue = true;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, strMethodName, ex);
            }
            finally
            {
                m_previouslyCreatedFiles = null;
                p_objObjectToView = null;
            }
            return blnReturnValue;
        }

        /// <summary>
        /// The base treats objects as equal only when both are null, so any non-null pair counts as
        /// different.
        /// </summary>
        protected virtual bool CompareObjects(object p_currentObject, object p_newObject)
        {
            string strMethodName = "CompareObjects";
            bool blnReturnValue = false;
            try
            {
                if (p_currentObject == null && p_newObject == null) blnReturnValue = true;
            }

            catch (Exception exp)
            {
                MainUserControl.LogError(CLASS_NAME, strMethodName, exp);
            }
            finally
            {
                p_currentObject = null;
                p_newObject = null;
            }
            return blnReturnValue;
        }
        /// <summary>
        /// Loads the held object into the given view unchanged, and does nothing when no object is
        /// held.
        /// </summary>
        public virtual void OnTabSelected(ViewUserControl p_argument)
        {
            try
            {
                if (ObjectToView != null) p_argument.LoadView(ObjectToView);
            }
            catch (Exception e)
            {
                MainUserControl.LogError(CLASS_NAME, "OnTabSelected", e);
            }
        }
        private void DeletePreviouslyCreatedFile(object p_previouslyCreatedFiles)
        {
            ArrayList arrayPreviouslyCreatedFiles = null;
            try
            {
                if (p_previouslyCreatedFiles == null) return;
                arrayPreviouslyCreatedFiles = p_previouslyCreatedFiles as System.Collections.ArrayList;
                foreach (string strPath in arrayPreviouslyCreatedFiles)
                {
                    try
                    {
                        if (System.IO.File.Exists(strPath))
                        {
                            File.Delete(strPath);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                arrayPreviouslyCreatedFiles = null;
                p_previouslyCreatedFiles = null;
            }

        }

        /// <summary>
        /// Appends the path to m_previouslyCreatedFiles, creating the list on the first call after
        /// it was discarded.
        /// </summary>
        internal void OnFileCreated(string p_filePath)
        {
            try
            {
                if (m_previouslyCreatedFiles == null) m_previouslyCreatedFiles = new ArrayList();
                m_previouslyCreatedFiles.Add(p_filePath);
            }
            catch (Exception exp)
            {
                MainUserControl.LogError(CLASS_NAME, "OnFileCreated", exp);
            }
            finally
            {
                p_filePath = null;
            }
        }


        /// <summary>
        /// Raises OnRequestItem and returns its result. Null is returned when no handler is
        /// subscribed or when a handler throws, in which case the error is logged.
        /// </summary>
        protected object GetItem(object p_ItemId)
        {
            try
            {
                if (OnRequestItem != null)
                {
                    return OnRequestItem(p_ItemId);
                }
            }
            catch (Exception eg)
            {
                MainUserControl.LogError(CLASS_NAME, "GetItem", eg);
            }
            finally
            {
                p_ItemId = null;
            }
            return null;
        }

    }
}
