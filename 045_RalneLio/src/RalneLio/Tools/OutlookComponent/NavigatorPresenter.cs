using System;
using RalneLio.Tools.OutlookComponent;
using Logger;
namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Forwards navigation-panel clicks from the Outlook-style view to ViewManager; holds no view
    /// state of its own.
    /// </summary>
    class NavigatorPresenter
    {

        private const string CLASS_NAME = "NavigationPanelPresenter";
        static Logger.ExceptionLogger LogObj;
        private OutlookStyleUIView OutlookStyleUIObj;
        public NavigatorPresenter(OutlookStyleUIView p_OutlookStyleUIObj)
        {
            LogObj = new ExceptionLogger(CLASS_NAME);
            OutlookStyleUIObj = p_OutlookStyleUIObj;
            init();
        }
        private void init()
        {
        }

        internal void OutlookStyleUIObj_NavigationPanelClicked(string[] ViewNames, bool p_DisplayView)
        {
            try
            {
                // Any failure while showing or hiding views is logged and swallowed, so a click
                // never propagates an exception to the UI.
                ViewManager.DisplayView(ViewNames, p_DisplayView);
            }
            catch (Exception Exception)
            {
                LogObj.LogError(CLASS_NAME, "OutlookStyleUIObj_MailNavigationPanelClicked", Exception);
            }
        }
    }
}
