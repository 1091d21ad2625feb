
/*
 * Presents journal items by returning the object to view exactly as given, with no preparation
 * step.
 */
namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    internal class JournalViewPresenter : ViewPresenter
    {
        string CLASS_NAME;
        internal override object InitViewDetails(object p_objectToView)
        {
         
            // The same reference comes back, so a null input stays null.
            return p_objectToView;
        }

        public JournalViewPresenter()
        {
            CLASS_NAME = "JournalViewPresenter";
        }
    }
}
