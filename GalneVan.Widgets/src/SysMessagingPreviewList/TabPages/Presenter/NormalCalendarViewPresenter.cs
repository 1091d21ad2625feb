namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// Presenter of the calendar page: the page shows the appointment as it is.
    /// </summary>
    internal class NormalCalendarViewPresenter : ViewPresenter
    {
    }
}
