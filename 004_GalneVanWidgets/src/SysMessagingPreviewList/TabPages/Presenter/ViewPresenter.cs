namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// Base presenter of a preview page: turns the previewed object into the details the page
    /// shows.
    /// </summary>
    internal class ViewPresenter
    {
        /// <summary>
        /// The details of p_objectToView; the object itself unless a presenter makes others.
        /// </summary>
        internal virtual object InitViewDetails(object p_objectToView)
        {
            return p_objectToView;
        }
    }
}
