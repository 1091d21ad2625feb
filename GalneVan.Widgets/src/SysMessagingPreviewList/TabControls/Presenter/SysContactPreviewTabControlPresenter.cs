/*
 * Adds nothing to SysPreviewTabControlPresenter, so it uses the base comparison (equal only when
 * both null) and base tab loading.
 */
using TORTEZA.SysMessagingItems;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter ;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    class SysContactPreviewTabControlPresenter : SysPreviewTabControlPresenter
    {


        public SysContactPreviewTabControlPresenter()
        {
        }
    }
}
