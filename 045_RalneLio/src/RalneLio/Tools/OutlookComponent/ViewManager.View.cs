namespace RalneLio.Tools.OutlookComponent
{
    internal static partial class ViewManager
    {
        /// <summary>
        /// The main window that the reader events fill; the window sets it when it is created.
        /// </summary>
        internal static OutlookStyleUIView OutlookStyleUIObj;
    }
}
