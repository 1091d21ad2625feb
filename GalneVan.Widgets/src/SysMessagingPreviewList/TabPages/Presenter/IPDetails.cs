namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// What the host tells about an IP address of a mail's hops.
    /// </summary>
    public class IPDetails
    {
        public string Country;
        public string City;
    }
}
