
/*
 * Returns the contact object to view untouched, so the base presenter hook adds nothing before
 * display.
 */
namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    internal class NormalContactViewPresenter : ViewPresenter
    {
        /// <summary>
        /// Set once to the type's own name by the constructor.
        /// </summary>
        string CLASS_NAME;
        internal override object InitViewDetails(object p_objectToView)
        {
        

            return p_objectToView;
        }
        public NormalContactViewPresenter()
        {
            CLASS_NAME = "NormalContactViewPresenter";
        }
    }
}
