namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// Base presenter of a preview page: turns the previewed object into the details the page
    /// shows.
    /// </summary>
    internal class ViewPresenter
    {
        internal delegate object RequestItem(object p_itemID);

        /// <summary>
        /// Asks the page's host for an item; the page sets it before the details are made.
        /// </summary>
        internal RequestItem m_OnRequestItem;

        /// <summary>
        /// The details of p_objectToView; the object itself unless a presenter makes others.
        /// </summary>
        internal virtual object InitViewDetails(object p_objectToView)
        {
            return p_objectToView;
        }
    }
}
