
/*
 * Hands the object to view back unchanged, adding no preparation before display.
 */
namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    internal  class GpsLocationPresenter : ViewPresenter
    {
        internal override object InitViewDetails(object p_objectToView)
        {
           

            return p_objectToView;
        }
    }
}
