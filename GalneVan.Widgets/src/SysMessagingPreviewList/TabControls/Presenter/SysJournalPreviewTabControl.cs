/*
 * Adds nothing to SysPreviewTabControlPresenter; all behavior is inherited.
 */
using TORTEZA.SysMessagingItems;


namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    class SysJournalPreviewTabControl : SysPreviewTabControlPresenter
    {

        public SysJournalPreviewTabControl()
        {
        }


    }
}
