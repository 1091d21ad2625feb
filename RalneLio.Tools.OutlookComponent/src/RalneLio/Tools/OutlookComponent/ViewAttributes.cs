namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View that ViewManager loads into a panel of the main window (ViewManager.LoadView).
    /// </summary>
    internal interface IView
    {
    }

    /// <summary>
    /// Attributes of a view that ViewManager loads (ViewManager.LoadView).
    /// </summary>
    internal class ViewAttributes
    {
    }
}
