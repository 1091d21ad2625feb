
/*
 * Task items pass through this presenter unchanged, because the object to view is returned as
 * given.
 */
namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    internal class TaskViewPresenter:ViewPresenter
    {
        /// <summary>
        /// Holds the type's own name, assigned in the constructor.
        /// </summary>
        string CLASS_NAME;

        internal override object InitViewDetails(object p_objectToView)
        {
    

            return p_objectToView;
        }
        public TaskViewPresenter()
        {
            CLASS_NAME = "TaskViewPresenter";
        }
    }
}
