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
        /// item list pane, so the Search command shows it, and creates the indexer that the search
        /// runs on.
        /// </summary>
        private void init()
        {
            Control l_ListView;
            if (ViewManager.ViewDict.TryGetValue(Common.ViewsList.MailsViewUserControl, out l_ListView) && l_ListView.Parent != null)
            {
                // The language and the string table that the search view's labels are read with.
                SelriVel.Search.FastSearch.Common.m_objFastSearchInputParams = new SelriVel.Search.FastSearch.FastSerachInputParams();
                SelriVel.Search.FastSearch.Common.m_objFastSearchInputParams.m_strSelectedResourceLang = Common.Strings.AppLanguage;
                SelriVel.Search.FastSearch.Common.ResourceReader.GetInstance("SelriVel.Search.FastSearch");
                SelriVel.Search.FastSearch.FilterUserControl l_SearchView = new SelriVel.Search.FastSearch.FilterUserControl();
                // Above the item list, which shows the mails found.
                l_SearchView.Dock = DockStyle.Top;
                l_SearchView.Visible = false;
                l_SearchView.OnEnterKeyPressed += SearchView_OnEnterKeyPressed;
                // The index engine splits a box's text into words itself: no text is refused.
                l_SearchView.IsInValidStringEvent += delegate (string p_strText) { return false; };
                l_ListView.Parent.Controls.Add(l_SearchView);
                ViewManager.ViewDict[Common.NavigationBarPanels.Search] = l_SearchView;
            }
            ViewManager.CreateIndexer();
        }

        /// <summary>
        /// Enter in a box of the search view searches the indexed mails with the view's query:
        /// the filters of its filled rows.
        /// </summary>
        private void SearchView_OnEnterKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return && sender is Control)
            {
                e.Handled = true;
                ViewManager.SearchItems(((SelriVel.Search.FastSearch.FilterUserControl)ViewManager.ViewDict[Common.NavigationBarPanels.Search]).StartQueryBuilding());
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
