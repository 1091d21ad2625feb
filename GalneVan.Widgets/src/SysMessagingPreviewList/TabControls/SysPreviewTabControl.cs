/*
 * Hosts a set of mail preview views (normal mail, hex, properties, comments, attachments) as pages
 * of a FlatTabControl and loads them lazily: a view is handed to the presenter only when it
 * becomes the current tab and its IsViewAlreadyLoaded flag is false. A private TabPagesInformation
 * dictionary, keyed by each view's control Name, records visibility, designer order and the view
 * instance. Because of that record, pages can be removed from the tab control and added back
 * without losing their view. Requests raised by the views (highlighting, processing indicators,
 * comments, IP details, importance data, item lookup) are forwarded through this control's public
 * events to the host, usually returning null or a fallback value when nobody subscribes. Callers
 * pass an object to SetObjectToView, which clears every loaded flag and reloads the tab last
 * shown, and UI-changing methods re-invoke themselves on the UI thread when InvokeRequired is
 * true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;

using GalneVan.Tools.SysMessagingItems;
using GalneVan.Tools.SysMVPCommon; //For MVPUserControlView
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;

using GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter; //For SysPreviewTabControlPresenter
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter; //For MailPropertyViewPresenter and IPDetails

using TORTEZA.SysMessagingItems; //For Mail and Attachment classes

namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls
{
    /// <summary>
    /// Custom tab control which wraps different tab pages(views), displaying its information.
    /// </summary>
    public partial class SysPreviewTabControl : MVPUserControlView
    {
        /// <summary>
        /// These delegate types let the UI methods below call themselves again through
        /// Control.Invoke when InvokeRequired is true, so the tab control and its pages are only
        /// changed on the thread that created them.
        /// </summary>
        internal delegate void delegate_EnableTabControl(bool p_enable);
        internal delegate void delegate_SetTabVisiblity(string p_tabName, bool p_visible);
        internal delegate void delegate_LanguageChanged(string p_language);
        internal delegate bool delegate_LoadView(object p_viewDetails);
        internal delegate void delegate_UIChanges();


        #region Events

        /// <summary>
        /// Raised through View_OnGetHighlightTokens when a hosted view asks for highlight tokens;
        /// the host returns a map from tag name to token array, and the view gets null when nobody
        /// subscribes or the handler throws.
        /// </summary>
        public delegate Dictionary<string, SelriVel.UI.MailPreview.HighlightTokens[]> delegate_OnGetHighlightTokens();
        /// <summary>
        /// This event will be fired when request to get highlight tokens
        /// </summary>
        /// <value>OnGetHighlightTokens</value>
        /// <returns>Dictionary of Arrays of HighlightTokens for each of the TagName in the Dictionary</returns>        
        public event delegate_OnGetHighlightTokens OnGetHighlightTokens;

        /// <summary>
        /// Raised by View_OnShowProcessing with the Name of the presenter's current object type;
        /// the event itself is skipped when the presenter holds no object type, although the tab
        /// control is still disabled.
        /// </summary>
        public delegate void ShowProcessing(string p_itemType);
        /// <summary>
        /// This event will be fired when request to show processing is received.
        /// </summary>
        /// <value>OnShowProcessing</value>
        /// <returns>Void</returns>
        public event ShowProcessing OnShowProcessing;

        /// <summary>
        /// Raised by View_OnHideProcessing with the same object type name as the matching show, and
        /// likewise skipped when no object type is known.
        /// </summary>
        public delegate void HideProcessing(string p_itemType);
        /// <summary>
        /// This event will be fired when request to hide processing is received.
        /// </summary>
        /// <value>OnHideProcessing</value>
        /// <returns>Void</returns>
        public event HideProcessing OnHideProcessing;

        /// <summary>
        /// Flag to tell if any task is ongoing.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return isBusy;
            }
            set
            {
                // Set to true by View_OnShowProcessing and to false by View_OnHideProcessing, and
                // only when the matching event has a subscriber; otherwise it keeps its previous
                // value.
                isBusy = value;
            }
        }

        /// <summary>
        /// Both the presenter and every hosted view reach the host through this event via
        /// SysPreviewTabControl_OnRequestItem, which returns null when there is no subscriber or
        /// the handler throws.
        /// </summary>
        public delegate object RequestItem(object p_itemID);
        /// <summary>
        /// This event will be fired when any tab page wants tree node item
        /// </summary>
        /// <value>OnRequestItem</value>
        /// <returns>Requested item</returns>
        public event RequestItem OnRequestItem;

        /// <summary>
        /// Served by SysPreviewTabControl_OnRequestTagDescription, which passes the tag name and
        /// item id through unchanged and returns null if no handler is attached or the handler
        /// throws.
        /// </summary>
        public delegate Dictionary<string, string> RequestTagDescription(string TagName, object p_itemID);
        /// <summary>
        /// This event will be fired when any tab page wants the tag description of an item
        /// </summary>
        /// <value>OnRequestTagDescription</value>
        /// <returns>Dictionary of tag descriptions</returns>
        public event RequestTagDescription OnRequestTagDescription;

        /// <summary>
        /// Raised when the comments view submits text, via CommentsView_OnSubmitComments; an
        /// exception from the host handler is logged there and not rethrown to the view.
        /// </summary>
        public delegate void SubmitComments(string p_strComment);
        /// <summary>
        /// This event will be fired when user submit the comments 
        /// </summary>
        /// <value>OnSubmitComments</value>
        /// <returns>Void</returns>
        public event SubmitComments OnSubmitComments;

        /// <summary>
        /// Queried by the comments view through CommentsView_OnGetComments; with no subscriber, or
        /// if the host throws, the view receives null.
        /// </summary>
        public delegate string GetComments();
        /// <summary>
        /// This event will be fired when any tab page wants to get comments
        /// </summary>
        /// <value>OnGetComments</value>
        /// <returns>Comments</returns>
        public event GetComments OnGetComments;

        /// <summary>
        /// Serves EmailHopView lookups through EmailHopView_OnGetIPDetails, which yields null when
        /// the host has not subscribed or its handler throws.
        /// </summary>
        public delegate IPDetails GetIPDetails(string p_IP);
        /// <summary>
        /// This event will be fired when any tab page wants to get IPDetails from MailExaminer
        /// </summary>
        /// <value>OnGetIPDetails</value>
        /// <returns>IPDetails</returns>
        public event GetIPDetails OnGetIPDetails;

        public delegate SelriVel.UI.MailPreview.HighlightTokens[] GetTokenArray(string p_tokenName);
        /// <summary>
        /// This event will be fired when any tab page wants to get Array of Tokens
        /// </summary>
        /// <value>OnGetTokenArray</value>
        /// <returns>Array of Tokens</returns>
        public event GetTokenArray OnGetTokenArray;

        /// <summary>
        /// Used by View_OnGetHighlightedHtmlBody; when no host handles it, the HTML body is shown
        /// unchanged.
        /// </summary>
        public delegate string GetHighlightedHtmlBody(string p_HtmlBody);
        /// <summary>
        /// This event will be fired when any tab page wants to get the highlighted html body
        /// </summary>
        /// <value>OnGetHighlightedHtmlBody</value>
        /// <returns>Highlighted html body</returns>
        public event GetHighlightedHtmlBody OnGetHighlightedHtmlBody;

        /// <summary>
        /// Supplies the importance table that MailImportanceView requests, through
        /// p_control_GetMailImportanceDTEvent; a missing handler or an exception gives the view
        /// null.
        /// </summary>
        public delegate DataTable GetMailImportanceDT(object p_MailID);
        public event GetMailImportanceDT onGetMailImportanceDT;

        /// <summary>
        /// Passes on a body that a view reports as not HTML, through p_control_NonHtmlBodyFound;
        /// without a subscriber the report is dropped.
        /// </summary>
        public delegate void NonHtmlBodyFound(string p_body);
        public event NonHtmlBodyFound onNonHtmlBodyFound;

        /// <summary>
        /// Gives a view per-field highlight tokens through
        /// p_control_onGetHighlightingTokesForField, which returns null without a subscriber;
        /// unlike most forwarders it has no try block, so a host exception reaches the view.
        /// </summary>
        public delegate SelriVel.UI.MailPreview.HighlightTokens[] GetHighlightingTokesForField(string FieldName, string FieldValue);
        public event GetHighlightingTokesForField onGetHighlightingTokesForField;
        #endregion

        #region Properties

        /// <summary>
        /// Company name
        /// </summary>
        public string CompanyName
        {
            // Instance property, but the value lives in MessageClass rather than in a field of
            // this control.
            get { return MessageClass.CompanyName; }
            set { MessageClass.CompanyName = value; }
        }

        /// <summary>
        /// Product name
        /// </summary>
        public string ProductName
        {
            get { return MessageClass.ProductName; }
            set { MessageClass.ProductName = value; }
        }

        /// <summary>
        /// Product version
        /// </summary>
        public string ProductVersion
        {
            get { return MessageClass.ProductVersion; }
            set { MessageClass.ProductVersion = value; }
        }

        /// <summary>
        /// This and the other static properties below read and write MessageClass members from a
        /// static context, so each value is shared by every instance of this control in the process
        /// rather than held per control.
        /// </summary>
        public static string Image_NoPreviewAvailableFilePath
        {
            get { return MessageClass.str_Image_NoPreviewAvailableFilePath; }
            set { MessageClass.str_Image_NoPreviewAvailableFilePath = value; }
        }

        public static string Image_HomePageFilePath
        {
            get { return MessageClass.str_Image_HomePageFilePath; }
            set { MessageClass.str_Image_HomePageFilePath = value; }
        }

        /// <summary>
        /// Shared bitmap; DisposeTabs sets it to null, which clears it for every instance, not just
        /// the one being disposed.
        /// </summary>
        public static System.Drawing.Bitmap Image_HomePage
        {
            get { return MessageClass.bit_Image_HomePage; }
            set { MessageClass.bit_Image_HomePage = value; }
        }

        public static bool IsFirstImage
        {
            // IsFirstImage and MessageClass.IsSatrtImage are the same stored value under two
            // names.
            get { return MessageClass.IsSatrtImage; }
            set { MessageClass.IsSatrtImage = value; }
        }

        public static bool ShowTagList
        {
            get { return MessageClass.ShowTagListInContrl; }
            set { MessageClass.ShowTagListInContrl = value; }
        }

        public static bool ShowMAPControl
        {
            get { return MessageClass.ShowMAPContrl; }
            set { MessageClass.ShowMAPContrl = value; }
        }

        public static string DSOFramerDllPath
        {
            get { return MessageClass.str_DSOFramerDllPath; }
            set { MessageClass.str_DSOFramerDllPath = value; }
        }

        public static string PreviewFolderPath
        {
            get { return MessageClass.str_AppFilePreviewPath; }
            set { MessageClass.str_AppFilePreviewPath = value; }
        }

        public static string AppDestinationPath
        {
            get { return MessageClass.str_AppDestinationPath; }
            set { MessageClass.str_AppDestinationPath = value; }
        }
        #endregion

        /// <summary>
        /// Presenter of the tab control.
        /// </summary>
        internal SysPreviewTabControlPresenter ObjTabControlPresenter
        {
            get
            {
                return m_objTabControlPresenter;
            }
            set
            {
                // The old presenter's OnRequestItem handler is removed before the swap so it can
                // no longer call back into this control.
                if (m_objTabControlPresenter != null)
                {
                    RegisterEvents_Presenter(false);
                    m_objTabControlPresenter = null;
                }
                m_objTabControlPresenter = value;
                // Registration runs even when the new value is null; RegisterEvents_Presenter then
                // does nothing because it checks the presenter for null.
                RegisterEvents_Presenter(true);
            }
        }
        private SysPreviewTabControlPresenter m_objTabControlPresenter;

        /// <summary>
        /// Holds the view last passed to OnTabChanged; SetObjectToView reloads this view when a new
        /// object arrives and falls back to the first page's view while it is null.
        /// </summary>
        internal ViewUserControl m_previouslySelectedTab = null;//which tab is previously selected

        /// <summary>
        /// Created by initTabPages and keyed by each view's control Name; every visibility,
        /// display-name and disposal lookup goes through it, and it is null again after
        /// DisposeTabs.
        /// </summary>
        private TabPagesInformation m_objTabPagesInfo;

        #region member variables
        /// <summary>
        /// Replaced in init by the runtime type name so that log entries from a subclass carry that
        /// subclass's name.
        /// </summary>
        private string CLASS_NAME = "SysPreviewTabControl";
        private bool isBusy = false;
        bool m_visiblityOfBCC = true;
        /// <summary>
        /// Write-only; the value goes straight to the normal mail view and is ignored if that view
        /// is null.
        /// </summary>
        public bool Visiblity_MailHeaderBCC
        {
            set
            {
                if (m_normalMailView != null)
                    m_normalMailView.Visiblity_MailHeaderBCC = value;
            }

        }

        #endregion

        #region Constructor

        public SysPreviewTabControl()
        {
            try
            {
                // Construction errors are logged rather than thrown, so a failed init can leave a
                // control whose tab information was never built.
                init();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", ex);
            }
        }

        public SysPreviewTabControl(string p_AppDestinationPath, string p_PreviewFolderPath)
        {
            try
            {
                // init runs first; the two path arguments then overwrite the shared static paths,
                // which affects every instance, not only this one.
                init();
                AppDestinationPath = p_AppDestinationPath;
                PreviewFolderPath = p_PreviewFolderPath;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", ex);
            }
        }

        [Description("Select true if you want to show the Normal Mail View"), Category("NormalMailView")]
        public bool ShowNormalMailView
        {
            get
            {
                // Visibility comes from the stored TabPageInfo flag, not from whether the page
                // currently sits in m_tabControl.
                return GetTabVisiblity(m_normalMailView.Name);
            }
            set
            {
                // Showing re-adds the page at the end of the tab strip; hiding removes it while
                // the view instance stays in the tab information for reuse.
                SetTabVisiblity(m_normalMailView.Name, value);
            }
        }

        [Description("Display can be changed from resource file")]
        [Category("NormalMailView"), PropertyTab("TabPagesInfo")]
        public String NormalMailView_DisplayName
        {
            get
            {
                // Reads the resource string for the view's key through TabPageInfo.DisplayName, so
                // it does not reflect a value assigned through this setter.
                return GetTabDisplayName(m_normalMailView.Name);
            }
            set
            {
                // Only pages currently in the tab control can be relabelled; a hidden page gets
                // its resource text again when SetTabVisiblity shows it. The page name matched
                // here is the view's Name, which initTabPages copied onto the page.
                TabControl.TabPageCollection tabs = null;
                tabs = m_tabControl.TabPages;
                foreach (TabPage tabPage in tabs)
                {
                    if (tabPage.Name == m_normalMailView.Name)
                    {
                        tabPage.Text = value;
                        break;
                    }
                }
            }
        }

        [Description("Select true if you want to show the Hex Mail View"), Category("HexView"), PropertyTab("TabPagesInfo")]
        public bool ShowHexView
        {
            get
            {
                // Same pattern as the normal mail view: the answer is the stored flag for the key
                // m_hexView.
                return GetTabVisiblity(m_hexView.Name);
            }
            set
            {
                SetTabVisiblity(m_hexView.Name, value);
            }
        }

        [Category("HexView"), Description("Display can be changed from resource file"), PropertyTab("TabPagesInfo")]
        public String HexView_DisplayName
        {
            get
            {
                return GetTabDisplayName(m_hexView.Name);
            }
            set
            {
                // Changes only the live page text; OnLanguageChanged later overwrites it with the
                // resource string for the current language.
                TabControl.TabPageCollection tabs = null;
                tabs = m_tabControl.TabPages;
                foreach (TabPage tabPage in tabs)
                {
                    if (tabPage.Name == m_hexView.Name)
                    {
                        tabPage.Text = value;
                        break;
                    }
                }
            }
        }

        [Description("Select true if you want to show the Properties View"), Category("MailPropertiesView")]
        public bool ShowMailPropertiesView
        {
            get
            {
                // m_mailPropertiesView is a PropertiesView, which OnLanguageChanged reloads
                // instead of calling its own language handler.
                return GetTabVisiblity(m_mailPropertiesView.Name);
            }
            set
            {
                SetTabVisiblity(m_mailPropertiesView.Name, value);
            }
        }

        [Category("MailPropertiesView"), Description("Display can be changed from resource file")]
        public String MailPropertiesView_DisplayName
        {
            get
            {
                return GetTabDisplayName(m_mailPropertiesView.Name);
            }
            set
            {
                TabControl.TabPageCollection tabs = null;
                tabs = m_tabControl.TabPages;
                foreach (TabPage tabPage in tabs)
                {
                    if (tabPage.Name == m_mailPropertiesView.Name)
                    {
                        tabPage.Text = value;
                        break;
                    }
                }
            }
        }

        public String MessageHeader_DisplayName
        {
            get
            {
                // Looks the page up by a fixed key string; GetTabDisplayName returns an empty
                // string when no TabPageInfo has that key.
                return GetTabDisplayName("m_messageHeaderView");
            }
            set
            {
                // Every page with that name is relabelled, since this loop does not stop at the
                // first match.
                TabControl.TabPageCollection tabs = null;
                tabs = m_tabControl.TabPages;
                foreach (TabPage tabPage in tabs)
                {
                    if (tabPage.Name == "m_messageHeaderView")
                    {
                        tabPage.Text = value;
                    }
                }
            }
        }


        public String MIME_DisplayName
        {
            get
            {
                // Fixed key lookup as above; the key must equal a hosted view's control Name to
                // give a non-empty result.
                return GetTabDisplayName("m_mimeView");
            }
            set
            {
                TabControl.TabPageCollection tabs = null;
                tabs = m_tabControl.TabPages;
                foreach (TabPage tabPage in tabs)
                {
                    if (tabPage.Name == "m_mimeView")
                    {
                        tabPage.Text = value;
                        break;
                    }
                }
            }
        }

        public String HTML_DisplayName
        {
            get
            {
                // Same fixed-key lookup; without a TabPageInfo for the key the getter returns an
                // empty string and the setter changes nothing.
                return GetTabDisplayName("m_htmlView");
            }
            set
            {
                TabControl.TabPageCollection tabs = null;
                tabs = m_tabControl.TabPages;
                foreach (TabPage tabPage in tabs)
                {
                    if (tabPage.Name == "m_htmlView")
                    {
                        tabPage.Text = value;
                    }
                }
            }
        }
        public String RTF_DisplayName
        {
            get
            {
                // Keys here are literal strings and must equal the hosted view's control Name,
                // because initTabPages uses that Name both as the dictionary key and as the page
                // name.
                return GetTabDisplayName("m_rtfView");
            }
            set
            {
                TabControl.TabPageCollection tabs = null;
                tabs = m_tabControl.TabPages;
                foreach (TabPage tabPage in tabs)
                {
                    if (tabPage.Name == "m_rtfView")
                    {
                        tabPage.Text = value;
                        break;
                    }
                }
            }
        }

        [Description("Select true if you want to show the Attachment View"), Category("AttachmentView")]
        public bool ShowAttachmentView
        {
            // The attachment view sits on the fifth designer page, so initTabPages gives it
            // TabIndex 4 when all five pages hold a ViewUserControl.
            get { return GetTabVisiblity(m_attachmentView.Name); }
            set { SetTabVisiblity(m_attachmentView.Name, value); }
        }

        public String Attachments_DisplayName
        {
            get
            {
                return GetTabDisplayName("m_attachmentView");
            }
            set
            {
                TabControl.TabPageCollection tabs = null;
                tabs = m_tabControl.TabPages;
                foreach (TabPage tabPage in tabs)
                {
                    if (tabPage.Name == "m_attachmentView")
                    {
                        tabPage.Text = value;
                        break;
                    }
                }
            }
        }

        [Description("Select true if you want to show the Properties View"), Category("CommentsView")]
        public bool ShowCommentsView
        {
            get
            {
                return GetTabVisiblity(m_commentsView.Name);
            }
            set
            {
                SetTabVisiblity(m_commentsView.Name, value);
            }
        }

        [Category("CommentsView"), Description("Display can be changed from resource file")]
        public String CommentsView_DisplayName
        {
            get
            {
                // The comments title has only a getter; the page text itself follows the resource
                // string set by initTabPages and OnLanguageChanged.
                return GetTabDisplayName(m_commentsView.Name);
            }
        }

        /// <summary>
        /// Contains TabPage info Key=TabPage Name
        /// </summary>
        private class TabPagesInformation : IDisposable
        {
            private string CLASS_NAME = "TabPagesInformation";
            /// <summary>
            /// Keyed by TabPageKey, which is the view's control Name; the dictionary is created on
            /// the first add, so a read before any add hits null inside GetInfo or VisibleState and
            /// is caught and logged there.
            /// </summary>
            private Dictionary<string, TabPageInfo> m_tabPageInformationDictionary;

            public Dictionary<string, TabPageInfo> TabPageInformationDictionary
            {
                get { return m_tabPageInformationDictionary; }
            }

            /// <summary>
            /// Adds a view that starts out visible.
            /// </summary>
            internal TabPageInfo AddTabPageInfo(ViewUserControl p_viewUserControl)
            {
                return AddTabPageInfo(p_viewUserControl, true);
            }

            /// <summary>
            /// The TabPageInfo constructor and the storing overload both log their own errors, so
            /// the new info is returned even if storing it failed.
            /// </summary>
            internal TabPageInfo AddTabPageInfo(ViewUserControl p_viewUserControl, bool p_isVisible)
            {
                TabPageInfo l_tabPageInfo = null;

                try
                {
                    l_tabPageInfo = new TabPageInfo(p_viewUserControl, p_isVisible);
                    AddTabPageInfo(l_tabPageInfo);
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError(CLASS_NAME, "AddTabPageInfo", ex);
                }
                finally
                {

                }

                return l_tabPageInfo;
            }

            internal void AddTabPageInfo(TabPageInfo p_tabPageInfo)
            {
                try
                {
                    if (m_tabPageInformationDictionary == null)
                        m_tabPageInformationDictionary = new Dictionary<string, TabPageInfo>();

                    // An existing entry with the same key is replaced, so the last view added
                    // under a given name wins.
                    if (m_tabPageInformationDictionary.ContainsKey(p_tabPageInfo.TabPageKey))
                        m_tabPageInformationDictionary.Remove(p_tabPageInfo.TabPageKey);

                    m_tabPageInformationDictionary.Add(p_tabPageInfo.TabPageKey, p_tabPageInfo);
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError(CLASS_NAME, "AddTabPageInfo", ex);
                }
                finally
                {
                    p_tabPageInfo = null;
                }
            }

            internal TabPageInfo GetInfo(string p_tabPageKey)
            {
                try
                {
                    // Unknown keys give null; a null dictionary or null key throws inside the try
                    // and is logged, also yielding null.
                    if (m_tabPageInformationDictionary.ContainsKey(p_tabPageKey))
                        return m_tabPageInformationDictionary[p_tabPageKey];
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError(CLASS_NAME, "GetInfo", ex);
                }
                return null;
            }

            internal bool VisibleState(string p_tabPageKey)
            {
                try
                {
                    // Unlike GetTabVisiblity, this answers false for a key it does not know; for
                    // example VisibleState("m_htmlView") is false unless a view of that name was
                    // added.
                    if (m_tabPageInformationDictionary.ContainsKey(p_tabPageKey))
                        return m_tabPageInformationDictionary[p_tabPageKey].IsVisible;
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError(CLASS_NAME, "VisibleState", ex);
                }
                return false;
            }

            public void Dispose()
            {
                // Only the dictionary is emptied; the views it referenced are neither disposed nor
                // detached here, which DisposeTabs does for the pages still in the tab control
                // before calling this.
                if (m_tabPageInformationDictionary != null)
                    m_tabPageInformationDictionary.Clear();
                if (TabPageInformationDictionary != null)
                    TabPageInformationDictionary.Clear();
            }
        }

        /// <summary>
        /// Contains Information of TabPage.
        /// </summary>
        private class TabPageInfo
        {
            private string CLASS_NAME = "TabPageInfo";
            /// <summary>
            /// A new info starts visible; the constructor overwrites the flag only when a view is
            /// passed.
            /// </summary>
            private bool m_isVisible = true;
            private string m_tabPageKey = string.Empty;
            private string m_displayName = string.Empty;
            /// <summary>
            /// Position in designer order assigned by initTabPages and read back by GetTabIndex.
            /// </summary>
            private int m_tabIndex;

            /// <summary>
            /// Also read directly by DisposeTabs to unregister the view's events before disposal.
            /// </summary>
            internal ViewUserControl m_tabPageContents=null;

            public int TabIndex
            {
                get { return m_tabIndex; }
                set { m_tabIndex = value; }
            }

            public string DisplayName
            {
                get
                {
                    // The resource key is rebuilt on every read, e.g. key m_hexView looks up
                    // TABPAGE_M_HEXVIEW, so the text follows whatever ResourceFetcher returns at
                    // the time of the call, including after a language change.
                    return ResourceFetcher.GetStringValue("TABPAGE_" + TabPageKey.ToUpper());
                }
            }

            public ViewUserControl TabPageContents
            {
                get { return m_tabPageContents; }
                set { m_tabPageContents = value; }
            }

            internal bool IsVisible
            {
                get { return m_isVisible; }
                set { m_isVisible = value; }
            }

            internal string TabPageKey
            {
                get { return m_tabPageKey; }
                set
                {
                    m_tabPageKey = value;
                    m_displayName = ResourceFetcher.GetStringValue("TABPAGE_" + m_tabPageKey.ToUpper());
                }
            }

            public TabPageInfo(ViewUserControl p_viewUserControl, bool p_isVisible)
            {
                m_tabPageContents = null;
                try
                {
                    // A null view leaves the info without contents or key; only a real view sets
                    // all three values.
                    if (p_viewUserControl != null)
                    {
                        TabPageContents = p_viewUserControl;
                        // The key is the control Name, which is why initTabPages renames each page
                        // to match it.
                        TabPageKey = ((Control)p_viewUserControl).Name;
                        IsVisible = p_isVisible;
                    }
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError(CLASS_NAME, "Constructor", ex);
                }
                finally
                {
                    p_viewUserControl = null;
                }
            }

            public void DisposeContents()
            {
                try
                {
                    if (m_tabPageContents != null)
                    {
                        // The reference is dropped in finally even when Dispose throws, so a
                        // second call finds nothing to dispose.
                        m_tabPageContents.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError(CLASS_NAME, "Constructor", ex);
                }
                finally
                {
                    m_tabPageContents = null;
                }
            }
        }

        /// <summary>
        /// Tears down on the UI thread: for each page in the control it detaches this control's
        /// handlers from the page's view and disposes the view, then clears the pages, releases the
        /// presenter, disposes the last selected view, clears the shared home image and empties the
        /// tab information. An error on one page is logged at info level and the loop continues.
        /// </summary>
        protected void DisposeTabs()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new delegate_UIChanges(DisposeTabs));
                    return;
                }

                if (m_tabControl.TabPages == null)
                    return;

                foreach (TabPage tabPage in m_tabControl.TabPages)
                {
                    TabPageInfo tabPageInfo = null;
                    try
                    {
                        // Pages are matched by name to their TabPageInfo; a page without an entry
                        // is skipped.
                        tabPageInfo = m_objTabPagesInfo.GetInfo(tabPage.Name);
                        if (tabPageInfo != null)
                        {
                            UnregisterEvents_ViewUserControl(tabPageInfo.m_tabPageContents);
                            tabPageInfo.DisposeContents();
                        }
                    }
                    catch (Exception ex)
                    {
                        MainUserControl.LogInfo(CLASS_NAME, "DisposeTabs", ex.Message);
                    }
                    finally
                    {
                        tabPageInfo = null;
                    }
                }
                // Clearing is skipped once the tab control itself is disposed.
                if (m_tabControl.IsDisposed == false)
                    m_tabControl.TabPages.Clear();
                if (m_objTabControlPresenter != null)
                {
                    // The presenter is detached from its object and released through the field,
                    // bypassing the property setter, so RegisterEvents_Presenter is not called
                    // here.
                    m_objTabControlPresenter.ObjectToView = null;
                    m_objTabControlPresenter = null;
                }
                if (m_previouslySelectedTab != null)
                {
                    m_previouslySelectedTab.Dispose();
                }
                if (Image_HomePage != null)
                {
                    // Because the image is a shared static, this clears it for all instances.
                    Image_HomePage = null;
                }
                if (m_objTabPagesInfo != null)
                {
                    m_objTabPagesInfo.Dispose();
                    m_objTabPagesInfo = null;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "DisposeTabs", ex);
            }
        }

        /// <summary>
        /// Disposes all the child controls 
        /// </summary>
        /// <param name="ctrls">Parent controls</param>
        protected void DisposeAll(Control.ControlCollection ctrls)
        {
            try
            {
                if (ctrls != null)
                {
                    foreach (Control c in ctrls)
                    {
                        if (c.Controls != null && c.Controls.Count > 0)
                        {
                            DisposeAll(c.Controls);
                        }
                        else
                            c.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region constructor Helper methods
        /// <summary>
        /// Order matters: InitializeComponent creates the designer pages and views, the presenter
        /// is attached, then initTabPages builds m_objTabPagesInfo, which ResetTabPages iterates;
        /// running ResetTabPages first would hit a null collection.
        /// </summary>
        private void init()
        {
            try
            {
                CLASS_NAME = this.GetType().Name;

                // Configure the logger
                log4net.Config.XmlConfigurator.Configure();
                InitializeComponent();
                this.Dock = DockStyle.Fill;

                // Assigns through the ObjTabControlPresenter setter, so RegisterEvents_Presenter
                // hooks this presenter's events here.
                ObjTabControlPresenter = new SysPreviewTabControlPresenter();
                // The properties view gets a presenter of its own, separate from the tab control's
                // presenter.
                m_mailPropertiesView.ObjViewPresenter = new MailPropertyViewPresenter();
                initTabPages();
                ResetTabPages();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "init", ex);
            }
        }

        private void SysPreviewTabControl_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", ex);
            }
        }

        /// <summary>
        /// Only OnRequestItem is wired between presenter and control; p_register false removes that
        /// same handler.
        /// </summary>
        protected virtual void RegisterEvents_Presenter(bool p_register)
        {
            try
            {
                if (ObjTabControlPresenter != null)
                {

                    if (p_register == true)
                    {
                        ObjTabControlPresenter.OnRequestItem += new SysPreviewTabControlPresenter.RequestItem(SysPreviewTabControl_OnRequestItem);
                    }
                    else
                    {
                        ObjTabControlPresenter.OnRequestItem -= new SysPreviewTabControlPresenter.RequestItem(SysPreviewTabControl_OnRequestItem);
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "RegisterEvents_Presenter", ex);
            }
            finally
            {

            }
        }
        /// <summary>
        /// Un_Registers Events of a view User_Control.
        /// Since we are overriding an Existing User_Controls Events and Abstract Model we 
        /// cant have SAME function name we change the name of the functions
        /// </summary>
        /// <param name="p_control"></param>
        protected void UnregisterEvents_ViewUserControl(ViewUserControl p_control)
        {
            p_control.OnGetHighlightedHtmlBody -= new ViewUserControl.GetHighlightedHtmlBody(View_OnGetHighlightedHtmlBody);
            p_control.OnGetHighlightTokens -= new ViewUserControl.delegate_OnGetHighlightTokens(View_OnGetHighlightTokens);
            p_control.OnFileCreated -= new ViewUserControl.FileCreated(ObjTabControlPresenter_OnFileCreated);
            p_control.OnShowProcessing -= new ViewUserControl.ShowProcessing(View_OnShowProcessing);
            p_control.OnHideProcessing -= new ViewUserControl.HideProcessing(View_OnHideProcessing);
            p_control.OnRequestItem -= new ViewUserControl.RequestItem(SysPreviewTabControl_OnRequestItem);
            p_control.onNonHtmlBodyFound -= new ViewUserControl.NonHtmlBodyFound(p_control_NonHtmlBodyFound);
            p_control.onGetHighlightingTokesForField -= new ViewUserControl.GetHighlightingTokesForField(p_control_onGetHighlightingTokesForField);
        }
        /// <summary>
        /// Each handler is removed before being added, so calling this twice on the same view
        /// leaves one subscription per event rather than two; in C#, removing a handler that was
        /// never added has no effect.
        /// </summary>
        protected virtual void RegisterEvents_ViewUserControl(ViewUserControl p_control)
        {
            try
            {
                p_control.OnGetHighlightedHtmlBody -= new ViewUserControl.GetHighlightedHtmlBody(View_OnGetHighlightedHtmlBody);
                p_control.OnGetHighlightTokens -= new ViewUserControl.delegate_OnGetHighlightTokens(View_OnGetHighlightTokens);
                p_control.OnFileCreated -= new ViewUserControl.FileCreated(ObjTabControlPresenter_OnFileCreated);
                p_control.OnShowProcessing -= new ViewUserControl.ShowProcessing(View_OnShowProcessing);
                p_control.OnHideProcessing -= new ViewUserControl.HideProcessing(View_OnHideProcessing);
                p_control.OnRequestItem -= new ViewUserControl.RequestItem(SysPreviewTabControl_OnRequestItem);
                p_control.onNonHtmlBodyFound -= new ViewUserControl.NonHtmlBodyFound(p_control_NonHtmlBodyFound);
                p_control.onGetHighlightingTokesForField -= new ViewUserControl.GetHighlightingTokesForField(p_control_onGetHighlightingTokesForField);

                // From here on the view's requests reach this control's forwarding methods, which
                // pass them to this control's public events or, for created files, to the
                // presenter.
                p_control.OnGetHighlightedHtmlBody += new ViewUserControl.GetHighlightedHtmlBody(View_OnGetHighlightedHtmlBody);
                p_control.OnGetHighlightTokens += new ViewUserControl.delegate_OnGetHighlightTokens(View_OnGetHighlightTokens);
                p_control.OnFileCreated += new ViewUserControl.FileCreated(ObjTabControlPresenter_OnFileCreated);
                p_control.OnShowProcessing += new ViewUserControl.ShowProcessing(View_OnShowProcessing);
                p_control.OnHideProcessing += new ViewUserControl.HideProcessing(View_OnHideProcessing);
                p_control.OnRequestItem += new ViewUserControl.RequestItem(SysPreviewTabControl_OnRequestItem);
                p_control.onNonHtmlBodyFound += new ViewUserControl.NonHtmlBodyFound(p_control_NonHtmlBodyFound);
                p_control.onGetHighlightingTokesForField += new ViewUserControl.GetHighlightingTokesForField(p_control_onGetHighlightingTokesForField);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "RegisterEvents_ViewUserControl",
                    ex);
            }
            finally
            {
                p_control = null;
            }
        }

        /// <summary>
        /// Returns null when the host has not subscribed, so views must accept a missing token
        /// array.
        /// </summary>
        SelriVel.UI.MailPreview.HighlightTokens[] p_control_onGetHighlightingTokesForField(string FieldName, string FieldValue)
        {
            if (onGetHighlightingTokesForField != null)
            {
                return onGetHighlightingTokesForField(FieldName, FieldValue);
            }
            return null;
        }

        void p_control_NonHtmlBodyFound(string Body)
        {
            if (onNonHtmlBodyFound != null)
            {
                onNonHtmlBodyFound(Body);
            }
        }

        /// <summary>
        /// The comments view gets its own get and submit pair on top of the events all views share,
        /// registered with the same remove-then-add pattern.
        /// </summary>
        protected virtual void RegisterEvents_CommentsView(CommentsView p_control)
        {
            try
            {
                p_control.OnGetComments -= new CommentsView.GetComments(CommentsView_OnGetComments);
                p_control.OnSubmitComments -= new CommentsView.SubmitComments(CommentsView_OnSubmitComments);
                p_control.OnGetComments += new CommentsView.GetComments(CommentsView_OnGetComments);
                p_control.OnSubmitComments += new CommentsView.SubmitComments(CommentsView_OnSubmitComments);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "RegisterEvents_CommentsView",
                    ex);
            }
            finally
            {
                p_control = null;
            }
        }

        /// <summary>
        /// Hop views get only the IP lookup as an extra event; the remove-then-add pattern again
        /// prevents double subscription.
        /// </summary>
        protected virtual void RegisterEvents_HopView(EmailHopView p_control)
        {
            try
            {
                p_control.OnGetIPDetails -= new EmailHopView.GetIPDetails(EmailHopView_OnGetIPDetails);
                p_control.OnGetIPDetails += new EmailHopView.GetIPDetails(EmailHopView_OnGetIPDetails);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "RegisterEvents_CommentsView",
                    ex);
            }
            finally
            {
                p_control = null;
            }
        }

        /// <summary>
        /// Importance views get the data table request as an extra event, registered
        /// remove-then-add like the others.
        /// </summary>
        protected virtual void RegisterEvents_MailImportanceView(MailImportanceView p_control)
        {
            try
            {
                p_control.GetMailImportanceDTEvent -= new MailImportanceView.GetMailImportanceDTDelegate(p_control_GetMailImportanceDTEvent);
                p_control.GetMailImportanceDTEvent += new MailImportanceView.GetMailImportanceDTDelegate(p_control_GetMailImportanceDTEvent);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "RegisterEvents_MailImportanceView",
                    ex);
            }
            finally
            {
                p_control = null;
            }
        }

        /// <summary>
        /// The mail id is passed through unchanged; null is returned when no host handler is
        /// attached or it throws.
        /// </summary>
        DataTable p_control_GetMailImportanceDTEvent(object p_MailID)
        {
            try
            {
                if (onGetMailImportanceDT != null)
                    return onGetMailImportanceDT(p_MailID);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "p_control_GetMailImportanceDTEvent",
                                  ex);
            }
            return null;
        }
        #endregion
        #region UI controller
        #region events

        /// <summary>
        /// A view's file-created notification goes to the presenter's OnFileCreated method rather
        /// than to a public event of this control.
        /// </summary>
        protected void ObjTabControlPresenter_OnFileCreated(string p_filePath)
        {
            try
            {
                if (ObjTabControlPresenter != null)
                {
                    ObjTabControlPresenter.OnFileCreated(p_filePath);
                }

            }
            catch (System.Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "ObjTabControlPresenter_OnFileCreated",
                                  ex);
            }
            finally
            {
                p_filePath = null;
            }
        }

        #endregion events
        #endregion UI controller

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Uses the first child of the newly selected page as its view; if that child is not a
        /// ViewUserControl the cast gives null and OnTabChanged logs the resulting error.
        /// </summary>
        protected void m_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {

            String methodName = "m_tabControl_SelectedIndexChanged";
            ViewUserControl nextView = null;
            try
            {
                // Guards against there being no selection, for example while pages are being
                // cleared, and against pages with no child.
                if (m_tabControl.SelectedTab != null && m_tabControl.SelectedTab.Controls.Count > 0)
                {
                    nextView = m_tabControl.SelectedTab.Controls[0] as ViewUserControl;
                    OnTabChanged(nextView);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, methodName, ex);
            }
            finally
            {
                nextView = null;
            }
        }

        /// <summary>
        /// Lazy load step: a view not yet loaded is handed to the presenter, shown with its
        /// no-preview image, and flagged as loaded only if the presenter holds an object type; with
        /// no object type the flag stays false, so the view is tried again on its next selection.
        /// The view always becomes m_previouslySelectedTab, even when it was already loaded.
        /// </summary>
        private void OnTabChanged(ViewUserControl p_ViewUserControl)
        {
            String methodName = "OnTabChanged";
            try
            {
                {
                    if (!p_ViewUserControl.IsViewAlreadyLoaded)
                    {
                        ObjTabControlPresenter.OnTabSelected(p_ViewUserControl);
                        p_ViewUserControl.SetNoPreviewImage();
                        if (ObjTabControlPresenter.m_objectToViewType != null)
                            p_ViewUserControl.IsViewAlreadyLoaded = true;
                    }
                    m_previouslySelectedTab = p_ViewUserControl;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, methodName, ex);
            }
            finally
            {
                p_ViewUserControl = null;
            }
        }


        /// <summary>
        /// Builds a Mail for manual testing from an EML file at a fixed path using a Chilkat Email
        /// object, copying subject, body and date; only the first attachment is copied, even when
        /// the message has several, and the attachment object is left unused when there are none.
        /// </summary>
        protected TORTEZA.SysMessagingItems.Mail testingMethod_createMailObject()
        {
            TORTEZA.SysMessagingItems.Mail l_mail = new TORTEZA.SysMessagingItems.Mail();
            Chilkat.Email email = null;

            email = new Chilkat.Email();

            email.LoadEml(@"C:\Temp\09810a2b-f95d-425e-a362-4764d075b680_2685.eml");

            l_mail.Subject = email.Subject;
            l_mail.Body = email.Body;
            l_mail.ReceivedDateTime = email.EmailDate;
            l_mail.m_strEMLFilePath = "tempFile.eml";//IO file containing Email

            TORTEZA.SysMessagingItems.Attachment l_att = new TORTEZA.SysMessagingItems.Attachment();
            if (email.NumAttachments > 0)
            {
                l_mail.Attachments = new ArrayList();

                l_att.FileName = email.GetAttachmentFilename(0);
                l_att.DisplayName = email.GetAttachmentFilename(0);
                l_att.AsArray = email.GetAttachmentData(0);
                l_att.FileSize = email.GetAttachmentSize(0);
                l_att.Extension = System.IO.Path.GetExtension(email.GetAttachmentFilename(0));//Only for attachments view

                l_mail.Attachments.Add(l_att);
            }

            return l_mail;
        }

        /// <summary>
        /// Builds an unembedded Attachment for manual testing from a file at a fixed path, reading
        /// the whole file into memory as AsArray and taking name and extension from the same file.
        /// </summary>
        protected object testingMethod_createAttachmentObject()
        {
            FileInfo l_file = new FileInfo(@"C:\Users\testuser\Desktop\1 - Copy (2).pdf");

            byte[] contents = File.ReadAllBytes(@"C:\Users\testuser\Desktop\1 - Copy (2).pdf");

            TORTEZA.SysMessagingItems.Attachment l_att = new TORTEZA.SysMessagingItems.Attachment();
            l_att.AsArray = contents;
            l_att.FileName = l_file.FullName;
            l_att.Extension = l_file.Extension;
            l_att.IsEmbeded = false;
            l_att.Attachment_ID = new AttachmentID("", "", "", "", "");

            return l_att;
        }

        /// <summary>
        /// Sets the object to view in selected tab (mail/calendar/contact/task/attachment)
        /// </summary>
        /// <param name="p_objObjectToView">Object to view</param>
        public void SetObjectToView(object p_objObjectToView)
        {
            String methodName = "SetObjectToView";
            try
            {
                // Nothing happens at all when the control has no presenter, not even hiding the
                // processing indicator.
                if (ObjTabControlPresenter != null)
                {
                    // When the presenter returns false, only the processing indicator is hidden;
                    // the tabs are neither reset nor reloaded.
                    if (!ObjTabControlPresenter.SetObjectToView(p_objObjectToView))
                    {//Common
                        View_OnHideProcessing();
                        return;
                    }

                    // The presenter has already been given the null by this point; every
                    // registered view, visible or not, is then reset.
                    if (p_objObjectToView == null)
                    {//Common
                        ResetTabPages();
                        View_OnHideProcessing();
                        return;
                    }

                    // First load after construction or DisposeTabs: the view on the first page is
                    // used, and if there are no pages the index throws and the inner catch logs
                    // it.
                    if (m_previouslySelectedTab == null)
                    {
                        ViewUserControl l_view = null;
                        try
                        {
                            l_view = m_tabControl.TabPages[0].Controls[0] as ViewUserControl;
                            m_previouslySelectedTab = l_view;
                            // All loaded flags are cleared before the call, so OnTabChanged really
                            // reloads the current view and every other tab reloads the new object
                            // when it is next selected.
                            ResetAlreadyLoadedProperties();
                            OnTabChanged(l_view);
                        }
                        catch (Exception ex)
                        {
                            MainUserControl.LogError(CLASS_NAME, methodName, ex);
                        }
                        finally
                        {
                        }
                    }
                    else
                    {
                        // Same reload, applied to the tab the user last had open.
                        ResetAlreadyLoadedProperties();
                        OnTabChanged(m_previouslySelectedTab);
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, methodName, ex);
            }
            finally
            {
                p_objObjectToView = null;
            }
        }

        /// <summary>
        /// Hides every page: each page's info is marked hidden and the tab control is emptied, with
        /// SelectedIndexChanged detached meanwhile so that removing pages does not run OnTabChanged
        /// and load views. The views stay in the tab information and can be shown again through
        /// SetTabVisiblity.
        /// </summary>
        protected void ClearAllTabs()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new delegate_UIChanges(ClearAllTabs));
                    return;
                }

                m_tabControl.SelectedIndexChanged -= new EventHandler(m_tabControl_SelectedIndexChanged);
                if (m_tabControl.TabPages == null)
                    return;

                foreach (TabPage tabPage in m_tabControl.TabPages)
                {
                    TabPageInfo tabPageInfo = null;
                    try
                    {
                        tabPageInfo = m_objTabPagesInfo.GetInfo(tabPage.Name);
                        if (tabPageInfo != null)
                            tabPageInfo.IsVisible = false;
                    }
                    catch (Exception ex)
                    {
                        MainUserControl.LogInfo(CLASS_NAME, "ClearAllTabs", ex.Message);
                    }
                    finally
                    {
                        tabPageInfo = null;
                    }
                }
                if (m_tabControl.InvokeRequired) { m_tabControl.Invoke(new delegate_UIChanges(ClearAllTabs)); }
                else
                {
                    m_tabControl.TabPages.Clear();
                    m_tabControl.SelectedIndexChanged += new EventHandler(m_tabControl_SelectedIndexChanged);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "ClearAllTabs", ex);
            }
        }

        /// <summary>
        /// Showing adds a new TabPage keyed by the view name, titled from the resource string, and
        /// moves the existing view into it, at the end of the strip; if it is then the only page,
        /// the view shows its no-preview image. Hiding removes the page but keeps the view, so a
        /// later show reuses the same instance. Unknown names are ignored.
        /// </summary>
        protected void SetTabVisiblity(string p_tabName, bool p_visible)
        {
            string methodName = "SetTabVisiblity";
            TabPageInfo tabPageInfo = null;
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new delegate_SetTabVisiblity(SetTabVisiblity), new object[] { p_tabName, p_visible });
                    return;
                }

                if (m_objTabPagesInfo == null)
                    return;

                tabPageInfo = m_objTabPagesInfo.GetInfo(p_tabName);
                if (tabPageInfo != null)
                {
                    if (p_visible)
                    {
                        tabPageInfo.IsVisible = true;
                        // A page already present is left alone apart from the flag, so showing
                        // twice does not duplicate it.
                        if (!m_tabControl.TabPages.ContainsKey(tabPageInfo.TabPageKey))
                        {
                            m_tabControl.TabPages.Add(tabPageInfo.TabPageKey,
                                    tabPageInfo.DisplayName);
                            m_tabControl.TabPages[tabPageInfo.TabPageKey].Controls.Add(tabPageInfo.TabPageContents);
                            if (m_tabControl.TabPages.Count == 1)
                            {
                                tabPageInfo.TabPageContents.SetNoPreviewImage();
                            }
                        }
                    }
                    else
                    {
                        // Hiding clears the stored flag and removes the page from
                        // m_tabControl.TabPages.
                        if (tabPageInfo.IsVisible)
                        {
                            tabPageInfo.IsVisible = false;
                            m_tabControl.TabPages.RemoveByKey(tabPageInfo.TabPageKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, methodName, ex);
            }
            finally
            {
                tabPageInfo = null;
                methodName = null;
            }
        }

        /// <summary>
        /// Defaults to true while no tab information exists, but with tab information an unknown
        /// name reads as false through VisibleState.
        /// </summary>
        protected bool GetTabVisiblity(string p_tabName)
        {
            if (m_objTabPagesInfo != null)
                return m_objTabPagesInfo.VisibleState(p_tabName);

            return true;
        }

        private void ChangeTabIndex(string p_tabName, int p_index)
        {
            string methodName = "ChangeTabIndex";
            try
            {
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, methodName, ex);
            }
            finally
            {
                methodName = null;
            }
        }

        /// <summary>
        /// Returns the designer-order index assigned in initTabPages, or -1 when the name is
        /// unknown or no tab information exists; exceptions are not caught here.
        /// </summary>
        private int GetTabIndex(string p_tabName)
        {
            TabPageInfo tabPageInfo = null;
            try
            {
                if (m_objTabPagesInfo != null)
                {
                    tabPageInfo = m_objTabPagesInfo.GetInfo(p_tabName);
                    if (tabPageInfo != null)
                        return tabPageInfo.TabIndex;
                }
            }
            finally
            {
                tabPageInfo = null;
            }

            return -1;
        }

        /// <summary>
        /// Returns the resource-based display name, or an empty string when the name is unknown or
        /// no tab information exists.
        /// </summary>
        protected string GetTabDisplayName(string p_tabName)
        {
            TabPageInfo tabPageInfo = null;
            try
            {
                if (m_objTabPagesInfo != null)
                {
                    tabPageInfo = m_objTabPagesInfo.GetInfo(p_tabName);
                    if (tabPageInfo != null)
                        return tabPageInfo.DisplayName;
                }
            }
            finally
            {
                tabPageInfo = null;
            }
            return string.Empty;
        }

        public void SelectCommentsView()
        {
            try
            {
                // The page is looked up by the comments view's Name; selecting it raises
                // SelectedIndexChanged when the selection changes, which loads the comments view
                // if it is not loaded yet.
                m_tabControl.SelectedTab = m_tabControl.TabPages[m_commentsView.Name];
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "SelectCommentsView", ex);
            }
        }

        /// <summary>
        /// Builds the tab information from the designer pages, renames and titles each page,
        /// assigns designer order, wires events and resets each view; a failure on one page is
        /// logged and the loop moves on.
        /// </summary>
        protected void initTabPages()
        {
            TabControl.TabPageCollection tabs = null;
            try
            {
                if (m_tabControl.TabPages == null)
                    return;
                tabs = m_tabControl.TabPages;

                m_objTabPagesInfo = new TabPagesInformation();
                int tabIndex = 0;
                foreach (TabPage tabPage in tabs)
                {
                    ViewUserControl l_ViewUserControl = null;
                    TabPageInfo tabPageInfo = null;
                    try
                    {
                        // Only pages whose first child is a ViewUserControl are tracked; any other
                        // page stays in the control but is unknown to the tab information, so the
                        // visibility and naming methods ignore it.
                        if (tabPage.Controls.Count > 0 && tabPage.Controls[0] is ViewUserControl)
                        {
                            l_ViewUserControl = tabPage.Controls[0] as ViewUserControl;
                            tabPageInfo = m_objTabPagesInfo.AddTabPageInfo(l_ViewUserControl);
                            tabPage.BackColor = MessageClass.m_tabPageBackColor;
                            // The page is renamed to the view's Name, e.g. tabPageHexView becomes
                            // m_hexView, so page keys, dictionary keys and the literal keys in the
                            // display name properties all agree.
                            tabPage.Name = tabPageInfo.TabPageKey;
                            tabPage.Text = tabPageInfo.DisplayName;
                            // tabIndex counts only tracked pages, so with the five designer pages
                            // the normal mail view gets 0 and the attachment view 4.
                            tabPageInfo.TabIndex = tabIndex;
                            tabIndex++;


                            // Type-specific events are wired first, then the events every view
                            // shares; because of the else-if chain, a view matching more than one
                            // type only gets the first matching set.
                            if (tabPageInfo.TabPageContents is CommentsView)
                            {
                                RegisterEvents_CommentsView((CommentsView)tabPageInfo.TabPageContents);
                            }
                            else if (tabPageInfo.TabPageContents is MailImportanceView)
                            {
                                RegisterEvents_MailImportanceView((MailImportanceView)tabPageInfo.TabPageContents);
                            }
                            else if (tabPageInfo.TabPageContents is EmailHopView)
                            {
                                RegisterEvents_HopView((EmailHopView)tabPageInfo.TabPageContents);
                            }

                            RegisterEvents_ViewUserControl(tabPageInfo.TabPageContents);
                            // Each view starts from its reset state before any object is shown.
                            tabPageInfo.TabPageContents.ResetControl();
                        }
                    }
                    catch (Exception ex)
                    {
                        MainUserControl.LogError(CLASS_NAME, "initTabPages, foreach loop: m_tabControl.TabPages", ex);
                    }
                    finally
                    {
                        l_ViewUserControl = null;
                        tabPageInfo = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "initTabPages", ex);
            }
            finally
            {
                tabs = null;
            }
        }

        /// <summary>
        /// Resets every view in the tab information, including those on hidden pages, on the UI
        /// thread; a failure in one view is logged and the rest still run.
        /// </summary>
        private void ResetTabPages()
        {
            string methodName = "ResetTabPages";
            try
            {
                if (base.InvokeRequired)
                {
                    base.Invoke(new delegate_UIChanges(ResetTabPages));
                    return;
                }

                foreach (TabPageInfo tabPageInfo in m_objTabPagesInfo.TabPageInformationDictionary.Values)
                {
                    try
                    {
                        tabPageInfo.TabPageContents.ResetControl();
                    }
                    catch (Exception ex)
                    {
                        MainUserControl.LogError(CLASS_NAME, methodName, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, methodName, ex);
            }
        }

        /// <summary>
        /// Marks every view, hidden or shown, as not loaded so each one asks the presenter again
        /// when OnTabChanged next reaches it; unlike ResetTabPages it does not marshal to the UI
        /// thread.
        /// </summary>
        private void ResetAlreadyLoadedProperties()
        {
            string methodName = "ResetAlreadyLoadedProperties";
            try
            {
                foreach (TabPageInfo tabPageInfo in m_objTabPagesInfo.TabPageInformationDictionary.Values)
                {
                    try
                    {
                        tabPageInfo.TabPageContents.IsViewAlreadyLoaded = false;
                    }
                    catch (Exception ex)
                    {
                        MainUserControl.LogError(CLASS_NAME, methodName, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, methodName, ex);
            }
        }

        /// <summary>
        /// Called with false while processing is shown and with true once it is hidden, so the user
        /// cannot switch tabs during a load.
        /// </summary>
        protected virtual void EnableTabControl(bool p_enable)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new delegate_EnableTabControl(EnableTabControl), new object[] { p_enable });
                    return;
                }
                m_tabControl.Enabled = p_enable;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "EnableTabControl", ex);
            }
            finally
            {
            }
        }


        #region UI_Events_and_other_helper_methods
        /// <summary>
        /// With no subscriber the body is returned unchanged; if the host handler throws, the error
        /// is logged and an empty string is returned instead, e.g. "&lt;b&gt;x&lt;/b&gt;" comes
        /// back as "&lt;b&gt;x&lt;/b&gt;" when nobody subscribes but as "" after an exception.
        /// </summary>
        protected string View_OnGetHighlightedHtmlBody( string p_HtmlBody)
        {

            String l_returnString = "";
            try
            {
                if (OnGetHighlightedHtmlBody != null)
                {
                    return OnGetHighlightedHtmlBody(p_HtmlBody);
                }
                else
                {
                    l_returnString = p_HtmlBody;
                }

            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "View_OnGetHighlightedHtmlBody", ex);
            }
            finally
            {
                p_HtmlBody = null;
            }
            return l_returnString;
        }
        protected void View_NonHtmlBodyFound(string Body)
        {
            if (onNonHtmlBodyFound != null)
            {
                onNonHtmlBodyFound(Body);
            }
        }
        protected Dictionary<string, SelriVel.UI.MailPreview.HighlightTokens[]> View_OnGetHighlightTokens()
        {
            try
            {
                if (OnGetHighlightTokens != null)
                {
                    return OnGetHighlightTokens();
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "OnGetHighlightTokens", ex);
            }
            return null;
        }
        /// <summary>
        /// Acts only when OnHideProcessing has a subscriber; then IsBusy is cleared and the tab
        /// control re-enabled even if no object type is known and the event itself is not raised.
        /// Without a subscriber the tab control stays as it is.
        /// </summary>
        protected void View_OnHideProcessing()
        {
            try
            {
                if (OnHideProcessing != null)
                {
                    IsBusy = false;
                    if (ObjTabControlPresenter != null && ObjTabControlPresenter.m_objectToViewType != null) OnHideProcessing(ObjTabControlPresenter.m_objectToViewType.Name);
                    EnableTabControl(true);
                }
            }
            catch (System.Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "View_OnHideProcessing",
                                  ex);
            }
        }
        /// <summary>
        /// Mirror of View_OnHideProcessing; calls must be paired, since a show without a matching
        /// hide leaves IsBusy true and the tab control disabled.
        /// </summary>
        protected void View_OnShowProcessing()
        {
            try
            {
                if (OnShowProcessing != null)
                {
                    IsBusy = true;
                    if (ObjTabControlPresenter != null && ObjTabControlPresenter.m_objectToViewType != null) OnShowProcessing(ObjTabControlPresenter.m_objectToViewType.Name);
                    EnableTabControl(false);
                }
            }
            catch (System.Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "View_OnShowProcessing",
                                  ex);
            }
        }
        /// <summary>
        /// Subclasses can override this; the base version returns null when no host handler exists
        /// or it throws.
        /// </summary>
        protected virtual string CommentsView_OnGetComments()
        {
            try
            {
                if (OnGetComments != null)
                    return OnGetComments();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "CommentsView_OnGetComments", ex);
            }
            return null;
        }

        /// <summary>
        /// Subclasses can override this; the base version hands the text to OnSubmitComments and
        /// logs a host exception instead of passing it back to the comments view.
        /// </summary>
        protected virtual void CommentsView_OnSubmitComments(string p_commentText)
        {
            try
            {
                if (OnSubmitComments != null)
                    OnSubmitComments(p_commentText);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "CommentsView_OnSubmitComments", ex);
            }
            finally
            {
                p_commentText = null;
            }
        }

        /// <summary>
        /// Returns whatever the host supplies for the address, or null when there is no handler or
        /// it throws.
        /// </summary>
        protected virtual IPDetails EmailHopView_OnGetIPDetails(string p_IP)
        {
            IPDetails l_ipDetails = null;
            try
            {
                if (OnGetIPDetails != null)
                    l_ipDetails = OnGetIPDetails(p_IP);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, " EmailHopView_OnGetIPDetails ", ex);
            }
            return l_ipDetails;
        }

        /// <summary>
        /// Shared by the presenter and every view for item lookups; null means no subscriber or a
        /// host exception.
        /// </summary>
        protected object SysPreviewTabControl_OnRequestItem(object p_ItemId)
        {
            try
            {
                if (OnRequestItem != null)
                {
                    return OnRequestItem(p_ItemId);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "SysPreviewTabControl_OnRequestItem", ex);
            }
            finally
            {
                p_ItemId = null;
            }
            return null;
        }

        protected Dictionary<string, string> SysPreviewTabControl_OnRequestTagDescription(string TagName, object p_ItemId)
        {
            try
            {
                if (OnRequestTagDescription != null)
                {
                    return OnRequestTagDescription(TagName, p_ItemId);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "SysPreviewTabControl_OnRequestTagDescription", ex);
            }
            finally
            {
                p_ItemId = null;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Switches the UI language on the UI thread while the processing indicator is shown.
        /// ResourceMapper.SelectedLanguage is set first, so the lookups that follow, including the
        /// tab titles, use the new language. The inner finally always hides the indicator again,
        /// even on the early return when there are no pages.
        /// </summary>
        public void OnLanguageChanged(string p_language)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new delegate_LanguageChanged(OnLanguageChanged), new object[] { p_language });
                    return;
                }

                TabControl.TabPageCollection tabs = null;

                try
                {

                    View_OnShowProcessing();
                    ResourceMapper.SelectedLanguage = p_language;
                    if (m_tabControl.TabPages == null)
                        return;
                    tabs = m_tabControl.TabPages;

                    foreach (TabPage tabPage in tabs)
                    {
                        ViewUserControl l_ViewUserControl = null;
                        TabPageInfo tabPageInfo = null;
                        try
                        {
                            if (tabPage.Controls.Count > 0 && tabPage.Controls[0] is ViewUserControl)
                            {
                                l_ViewUserControl = tabPage.Controls[0] as ViewUserControl;
                                tabPageInfo = m_objTabPagesInfo.GetInfo(l_ViewUserControl.Name);
                                if (tabPageInfo != null)
                                {
                                    // A properties view that was already loaded is reloaded
                                    // through OnTabChanged with its flag cleared; one not loaded
                                    // yet is left to load, in the new language, when it is
                                    // selected. Other views handle the change through their own
                                    // OnLanguageChanged.
                                    if (l_ViewUserControl is PropertiesView)
                                    {
                                        if (l_ViewUserControl.IsViewAlreadyLoaded)
                                        {
                                            l_ViewUserControl.IsViewAlreadyLoaded = false;
                                            // OnTabChanged overwrites m_previouslySelectedTab, so
                                            // it is saved here and restored afterwards, keeping
                                            // SetObjectToView pointed at the tab the user actually
                                            // had open.
                                            ViewUserControl l_selectedTab = m_previouslySelectedTab;
                                            OnTabChanged(l_ViewUserControl);
                                            m_previouslySelectedTab = l_selectedTab;
                                        }
                                    }
                                    else
                                    {
                                        tabPageInfo.TabPageContents.OnLanguageChanged();
                                    }

                                    // Titles come from the resource string again, replacing any
                                    // text set through a display name setter.
                                    tabPage.Text = tabPageInfo.DisplayName;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MainUserControl.LogError(CLASS_NAME, "OnLanguageChanged, foreach loop: m_tabControl.TabPages", ex);
                        }
                        finally
                        {
                            l_ViewUserControl = null;
                            tabPageInfo = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError(CLASS_NAME, "OnLanguageChanged", ex);
                }
                finally
                {
                    tabs = null;
                    View_OnHideProcessing();
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "OnLanguageChanged", ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Repaints every page and then the tab control, on the UI thread.
        /// </summary>
        public void RefreshControl()
        {
            if (InvokeRequired)
            {
                Invoke(new delegate_UIChanges(RefreshControl));
            }
            else
            {
                if (m_tabControl.TabPages != null)
                {
                    foreach (TabPage page in m_tabControl.TabPages)
                        page.Refresh();
                    m_tabControl.Refresh();
                }
            }

        }
        /// <summary>
        /// Disposes designer components, then tears down tabs and views through DisposeTabs, whose
        /// errors are logged so that base.Dispose still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
            {
                DisposeTabs();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, " Dispose",
                                  ex);
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TabPage tabPageNormalMailView;
        private TabPage tabPageMailPropertiesView;
        private TabPage tabPageHexView;
        /// <summary>
        /// Designer-created views; the page names given in InitializeComponent are replaced by
        /// these views' Names in initTabPages.
        /// </summary>
        internal NormalMailView m_normalMailView;
        internal HexView m_hexView;
        /// <summary>
        /// Custom control which hosts multiple tab pages(views).
        /// </summary>
        protected internal FlatTabControl m_tabControl;
        private TabPage tabPageCommentsView;
        internal CommentsView m_commentsView;
        /// <summary>
        /// Declared as PropertiesView, the type OnLanguageChanged reloads rather than notifying.
        /// </summary>
        internal PropertiesView m_mailPropertiesView;
        private TabPage tabPageAttachmentView;
        internal AttachmentView m_attachmentView;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.m_tabControl = new FlatTabControl();
            this.tabPageNormalMailView = new TabPage();
            this.m_normalMailView = new NormalMailView();
            this.tabPageHexView = new TabPage();
            this.m_hexView = new HexView();
            this.tabPageMailPropertiesView = new TabPage();
            this.m_mailPropertiesView = new PropertiesView();
            this.tabPageCommentsView = new TabPage();
            this.m_commentsView = new CommentsView();
            this.tabPageAttachmentView = new TabPage();
            this.m_attachmentView = new AttachmentView();

            this.m_tabControl.SuspendLayout();
            this.tabPageNormalMailView.SuspendLayout();
            this.tabPageHexView.SuspendLayout();
            this.tabPageMailPropertiesView.SuspendLayout();
            this.tabPageCommentsView.SuspendLayout();
            this.SuspendLayout();

            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.tabPageNormalMailView);
            this.m_tabControl.Controls.Add(this.tabPageHexView);
            this.m_tabControl.Controls.Add(this.tabPageMailPropertiesView);
            this.m_tabControl.Controls.Add(this.tabPageCommentsView);
            this.m_tabControl.Controls.Add(this.tabPageAttachmentView);
            this.m_tabControl.Dock = DockStyle.Fill;
            this.m_tabControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tabControl.ItemSize = new System.Drawing.Size(70, 30);
            this.m_tabControl.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl.Margin = new Padding(0);
            this.m_tabControl.myBackColor = SystemColors.Control;
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.Padding = new System.Drawing.Point(0, 0);
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.ShowToolTips = true;
            this.m_tabControl.Size = new System.Drawing.Size(532, 328);
            this.m_tabControl.TabIndex = 0;
            this.m_tabControl.TabPagesStyle = TabPageStyle.Flat;
            this.m_tabControl.SelectedIndexChanged +=
                new EventHandler(m_tabControl_SelectedIndexChanged);

            // 
            // tabPageNormalMailView
            // 
            this.tabPageNormalMailView.BackColor = Color.Transparent;
            this.tabPageNormalMailView.Controls.Add(this.m_normalMailView);
            this.tabPageNormalMailView.Location = new System.Drawing.Point(4, 34);
            this.tabPageNormalMailView.Margin = new Padding(0);
            this.tabPageNormalMailView.Name = "tabPageNormalMailView";
            this.tabPageNormalMailView.Size = new System.Drawing.Size(524, 290);
            this.tabPageNormalMailView.TabIndex = 0;
            this.tabPageNormalMailView.Text = "NormalMailView";
            this.tabPageNormalMailView.ToolTipText = "NormalMailView";
            this.tabPageNormalMailView.UseVisualStyleBackColor = true;

            // 
            // m_normalMailView
            // 
            this.m_normalMailView.BackColor =
                Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))),
                    ((int)(((byte)(255)))));
            this.m_normalMailView.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_normalMailView.Dock = DockStyle.Fill;
            this.m_normalMailView.IsDisplayed = false;
            this.m_normalMailView.IsViewAlreadyLoaded = false;
            this.m_normalMailView.Location = new System.Drawing.Point(0, 0);
            this.m_normalMailView.Margin = new Padding(0);
            this.m_normalMailView.Name = "m_normalMailView";
            this.m_normalMailView.Size = new System.Drawing.Size(524, 290);
            this.m_normalMailView.TabIndex = 0;
            this.m_normalMailView.ViewContainer = null;
            this.m_normalMailView.ViewParent = null;

            // 
            // tabPageHexView
            // 
            this.tabPageHexView.BackColor = Color.Transparent;
            this.tabPageHexView.Controls.Add(this.m_hexView);
            this.tabPageHexView.Location = new System.Drawing.Point(4, 34);
            this.tabPageHexView.Margin = new Padding(0);
            this.tabPageHexView.Name = "tabPageHexView";
            this.tabPageHexView.Size = new System.Drawing.Size(192, 62);
            this.tabPageHexView.TabIndex = 2;
            this.tabPageHexView.Text = "HexView";
            this.tabPageHexView.ToolTipText = "HexView";
            this.tabPageHexView.UseVisualStyleBackColor = true;

            // 
            // m_hexView
            // 
            this.m_hexView.BackColor =
                Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))),
                    ((int)(((byte)(255)))));
            this.m_hexView.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_hexView.Dock = DockStyle.Fill;
            this.m_hexView.IsDisplayed = false;
            this.m_hexView.IsViewAlreadyLoaded = false;
            this.m_hexView.Location = new System.Drawing.Point(0, 0);
            this.m_hexView.Margin = new Padding(0);
            this.m_hexView.Name = "m_hexView";
            this.m_hexView.Size = new System.Drawing.Size(192, 62);
            this.m_hexView.TabIndex = 0;
            this.m_hexView.ViewContainer = null;
            this.m_hexView.ViewParent = null;

            // 
            // tabPageMailPropertiesView
            // 
            this.tabPageMailPropertiesView.BackColor = Color.Transparent;
            this.tabPageMailPropertiesView.Controls.Add(this.m_mailPropertiesView);
            this.tabPageMailPropertiesView.Location = new System.Drawing.Point(4, 34);
            this.tabPageMailPropertiesView.Margin = new Padding(0);
            this.tabPageMailPropertiesView.Name = "tabPageMailPropertiesView";
            this.tabPageMailPropertiesView.Size = new System.Drawing.Size(192, 62);
            this.tabPageMailPropertiesView.TabIndex = 1;
            this.tabPageMailPropertiesView.Text = "MailPropertiesView";

            this.tabPageMailPropertiesView.ToolTipText = "MailPropertiesView";
            this.tabPageMailPropertiesView.UseVisualStyleBackColor = true;

            // 
            // m_mailPropertiesView
            // 
            this.m_mailPropertiesView.BackColor =
                Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))),
                    ((int)(((byte)(255)))));
            this.m_mailPropertiesView.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_mailPropertiesView.Dock = DockStyle.Fill;
            this.m_mailPropertiesView.IsDisplayed = false;
            this.m_mailPropertiesView.IsViewAlreadyLoaded = false;
            this.m_mailPropertiesView.Location = new System.Drawing.Point(0, 0);
            this.m_mailPropertiesView.Margin = new Padding(0);
            this.m_mailPropertiesView.Name = "m_mailPropertiesView";
            this.m_mailPropertiesView.Size = new System.Drawing.Size(192, 62);
            this.m_mailPropertiesView.TabIndex = 0;
            this.m_mailPropertiesView.ViewContainer = null;
            this.m_mailPropertiesView.ViewParent = null;

            // 
            // tabPageCommentsView
            // 
            this.tabPageCommentsView.BackColor = Color.Transparent;
            this.tabPageCommentsView.Controls.Add(this.m_commentsView);
            this.tabPageCommentsView.Location = new System.Drawing.Point(4, 34);
            this.tabPageCommentsView.Margin = new Padding(0);
            this.tabPageCommentsView.Name = "tabPageCommentsView";
            this.tabPageCommentsView.Size = new System.Drawing.Size(524, 290);
            this.tabPageCommentsView.TabIndex = 3;
            this.tabPageCommentsView.Text = "tabPageCommentsView";
            this.tabPageCommentsView.ToolTipText = "tabPageCommentsView";
            this.tabPageCommentsView.UseVisualStyleBackColor = true;

            // 
            // m_commentsView
            // 
            this.m_commentsView.BackColor =
                Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))),
                    ((int)(((byte)(255)))));
            this.m_commentsView.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_commentsView.Dock = DockStyle.Fill;
            this.m_commentsView.IsDisplayed = false;
            this.m_commentsView.IsViewAlreadyLoaded = false;
            this.m_commentsView.Location = new System.Drawing.Point(0, 0);
            this.m_commentsView.Margin = new Padding(0);
            this.m_commentsView.Name = "m_commentsView";
            this.m_commentsView.Size = new System.Drawing.Size(524, 290);
            this.m_commentsView.TabIndex = 0;
            this.m_commentsView.ViewContainer = null;
            this.m_commentsView.ViewParent = null;

            // 
            // tabPageAttachmentView
            // 
            this.tabPageAttachmentView.BackColor = Color.Transparent;
            this.tabPageAttachmentView.Controls.Add(this.m_attachmentView);
            this.tabPageAttachmentView.Margin = new Padding(0);
            this.tabPageAttachmentView.Name = "tabPageAttachmentView";
            this.tabPageAttachmentView.TabIndex = 4;
            this.tabPageAttachmentView.Text = "Attachments";
            this.tabPageAttachmentView.ToolTipText = "Attachments";
            this.m_attachmentView.Dock = DockStyle.Fill;
            this.m_attachmentView.Margin = new Padding(0);
            this.m_attachmentView.Name = "m_attachmentView";

            // 
            // SysPreviewTabControl
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.m_tabControl);
            this.Margin = new Padding(0);
            this.Name = "SysPreviewTabControl";
            this.Size = new System.Drawing.Size(532, 328);
            this.Load += new EventHandler(this.SysPreviewTabControl_Load);

            this.m_tabControl.ResumeLayout(false);
            this.tabPageNormalMailView.ResumeLayout(false);
            this.tabPageHexView.ResumeLayout(false);
            this.tabPageMailPropertiesView.ResumeLayout(false);
            this.tabPageCommentsView.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
