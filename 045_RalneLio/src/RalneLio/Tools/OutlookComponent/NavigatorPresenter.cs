using System;
using System.Windows.Forms;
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
        /// <summary>
        /// Registers the search view (039's filter control) under the Search panel name, in the
        /// item list pane, so the Search command shows it.
        /// </summary>
        private void init()
        {
            Control l_ListView;
            if (ViewManager.ViewDict.TryGetValue(Common.ViewsList.MailsViewUserControl, out l_ListView) && l_ListView.Parent != null)
            {
                SelriVel.Search.FastSearch.FilterUserControl l_SearchView = new SelriVel.Search.FastSearch.FilterUserControl();
                l_SearchView.Dock = DockStyle.Fill;
                l_SearchView.Visible = false;
                l_ListView.Parent.Controls.Add(l_SearchView);
                ViewManager.ViewDict[Common.NavigationBarPanels.Search] = l_SearchView;
            }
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
