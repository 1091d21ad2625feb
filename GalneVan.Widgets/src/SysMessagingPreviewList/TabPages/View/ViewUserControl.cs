using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalneVan.Tools.SysMVPCommon;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using SelriVel.UI.MailPreview;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// Base of the pages of the preview tab control. Its presenter turns the previewed object
    /// into the details the page shows; the page asks its host for items, highlight tokens and
    /// highlighted bodies through its events.
    /// </summary>
    public class ViewUserControl : MVPUserControlView
    {
        public delegate object RequestItem(object p_itemID);
        public delegate Dictionary<string, HighlightTokens[]> delegate_OnGetHighlightTokens();
        public delegate string GetHighlightedHtmlBody(string p_HtmlBody);
        public delegate void FileCreated(string p_filePath);
        public delegate void ShowProcessing();
        public delegate void HideProcessing();
        public delegate void NonHtmlBodyFound(string Body);
        public delegate HighlightTokens[] GetHighlightingTokesForField(string FieldName, string FieldValue);

        public event RequestItem OnRequestItem;
        public event delegate_OnGetHighlightTokens OnGetHighlightTokens;
        public event GetHighlightedHtmlBody OnGetHighlightedHtmlBody;
        public event FileCreated OnFileCreated;
        public event ShowProcessing OnShowProcessing;
        public event HideProcessing OnHideProcessing;
        public event NonHtmlBodyFound onNonHtmlBodyFound;
        public event GetHighlightingTokesForField onGetHighlightingTokesForField;

        private string CLASS_NAME = "ViewUserControl";

        /// <summary>
        /// Presenter that createPresenter sets.
        /// </summary>
        internal ViewPresenter ObjViewPresenter { get; set; }

        /// <summary>
        /// True once the page shows the current object; cleared when a new object is set.
        /// </summary>
        internal bool IsViewAlreadyLoaded { get; set; }

        public ViewUserControl()
        {
            createPresenter();
        }

        /// <summary>
        /// Sets ObjViewPresenter.
        /// </summary>
        protected virtual void createPresenter()
        {
            ObjViewPresenter = new ViewPresenter();
        }

        /// <summary>
        /// Shows p_objectToView: the presenter makes the details and LoadViewDetails shows them.
        /// </summary>
        internal bool LoadView(object p_objectToView)
        {
            bool l_blnIsLoaded = false;
            try
            {
                object l_objDetails = p_objectToView;
                if (ObjViewPresenter != null)
                {
                    ObjViewPresenter.m_OnRequestItem = m_OnRequestItem;
                    l_objDetails = ObjViewPresenter.InitViewDetails(p_objectToView);
                }
                l_blnIsLoaded = LoadViewDetails(l_objDetails);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "LoadView", ex);
            }
            return l_blnIsLoaded;
        }

        internal virtual bool LoadViewDetails(object p_viewDetails)
        {
            return false;
        }

        /// <summary>
        /// Empties the page.
        /// </summary>
        internal virtual void ResetControl()
        {
            IsViewAlreadyLoaded = false;
        }

        /// <summary>
        /// Takes the captions of the language now chosen.
        /// </summary>
        internal virtual void OnLanguageChanged()
        {
        }

        /// <summary>
        /// Drops what the page showed last before new details come in.
        /// </summary>
        internal void SetNoPreviewImage()
        {
            base.BackgroundImage = null;
        }

        /// <summary>
        /// The highlight tokens of the current search, from the host; null when it has none.
        /// </summary>
        protected Dictionary<string, HighlightTokens[]> GetHighlightToken()
        {
            if (OnGetHighlightTokens != null)
                return OnGetHighlightTokens();
            return null;
        }

        /// <summary>
        /// The body with the host's search hits highlighted; the body itself when the host has
        /// no highlighter.
        /// </summary>
        protected string GetHighlightedBody(string p_HtmlBody)
        {
            if (OnGetHighlightedHtmlBody != null)
                return OnGetHighlightedHtmlBody(p_HtmlBody);
            return p_HtmlBody;
        }

        /// <summary>
        /// Tells the host that the item shown has a plain text body only.
        /// </summary>
        protected void NotifyNonHtmlBody(string p_body)
        {
            if (onNonHtmlBodyFound != null)
                onNonHtmlBodyFound(p_body);
        }

        /// <summary>
        /// Asks the host for the item of p_itemID; null when nobody answers.
        /// </summary>
        protected object m_OnRequestItem(object p_itemID)
        {
            if (OnRequestItem != null)
                return OnRequestItem(p_itemID);
            return null;
        }
    }
}
