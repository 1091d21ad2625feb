/*
 * Shows a journal item in a preview tab by passing it to a docked DetailJournalView child, which
 * does the display. LoadViewDetails re-adds the child if ResetControl removed it, clears it and
 * assigns the new item. ResetControl, moved onto the UI thread when needed, removes and clears the
 * child again. The child asks for attachment bytes through an event, which this view answers by
 * requesting the item from its host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using System.Drawing;

using System.ComponentModel;
using SelriVel.UI.MailPreview;

using SelriVel.UI;
using SysPreviewControls.UserControls.Journal;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    public class JournalView : ViewUserControl
    {
        /// <summary>
        /// Tag written as the class name on every log entry from this view.
        /// </summary>
        string CLASS_NAME = "TaskView";
        #region Constructor
        public JournalView()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region MVP Methods Implementation
        protected override void createPresenter()
        {
            string strMethodName = "createPresenter";
            try { this.ObjViewPresenter = new JournalViewPresenter(); }
            catch (Exception ex)
            { MainUserControl.LogError(CLASS_NAME, strMethodName, ex); }
        }

        /// <summary>
        /// Lets ResetControl run itself again on the UI thread.
        /// </summary>
        internal delegate void UpdateUI();
        /// <summary>
        /// Always returns false, since fLoadViewDetails is never set. A failure is only logged.
        /// </summary>
        internal override bool LoadViewDetails(object p_viewDetails)
        {
            string strMethodName = "LoadViewDetails";
            Boolean fLoadViewDetails = false;
            Dictionary<string, HighlightTokens[]> dicHighlightToken = null;
            try
            {
                try
                {
                    this.SetNoPreviewImage();
                    // ResetControl clears this control's children, so the detail view must be
                    // added back before values are assigned.
                    if (!this.Controls.Contains(detailJournalView1))
                    {
                        this.Controls.Add(detailJournalView1);
                    }
                    detailJournalView1.ClearValues();
                    dicHighlightToken = GetHighlightToken();

                    detailJournalView1.AssignValues(p_viewDetails);
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError(CLASS_NAME, strMethodName, ex);
                }
            }
            finally
            {
                p_viewDetails = null;
                dicHighlightToken = null;
            }
            return fLoadViewDetails;
        }
        /// <summary>
        /// Handles the child's attachment request. The host returns the item for the ID, which must
        /// be an Attachment. A failed lookup or cast is logged, and null is returned.
        /// </summary>
        private byte[] detailJournalView1_EventGetSelectedAttachmentData(object SelectedAttachmentID)
        {
            try
            {
                Attachment objApp = (Attachment)this.m_OnRequestItem(SelectedAttachmentID);
                return objApp.AsArray;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "calendarsViewUserControl1_EventGetSelectedAttachmentData", ex);
            }
            return null;
        }



        internal override void OnLanguageChanged()
        {
            base.OnLanguageChanged();
            detailJournalView1.ChangeLanguage();
        }

        internal override void ResetControl()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the reset has run on the UI thread.
                this.Invoke(new UpdateUI(this.ResetControl));
            } 
            else
            {
                base.ResetControl();
                if (this.Controls.Contains(detailJournalView1))
                {
                    // Clear removes the detail view without disposing it, so LoadViewDetails can
                    // add the same instance back.
                    this.Controls.Clear();
                }
                detailJournalView1.ClearValues();
            }
            
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private SysPreviewControls.UserControls.Journal.DetailJournalView detailJournalView1;

        private void InitializeComponent()
        {
            this.detailJournalView1 = new SysPreviewControls.UserControls.Journal.DetailJournalView();
            this.SuspendLayout();
            // 
            // detailJournalView1
            // 
            this.detailJournalView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.detailJournalView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailJournalView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detailJournalView1.IsDisplayed = false;
            this.detailJournalView1.Location = new System.Drawing.Point(0, 0);
            this.detailJournalView1.Margin = new System.Windows.Forms.Padding(0);
            this.detailJournalView1.Name = "detailJournalView1";
            this.detailJournalView1.Size = new System.Drawing.Size(0, 0);
            this.detailJournalView1.TabIndex = 0;
            this.detailJournalView1.ViewContainer = null;
            this.detailJournalView1.ViewParent = null;
            this.detailJournalView1.EventGetSelectedAttachmentData += new SysPreviewControls.UserControls.Journal.DetailJournalView.GetAttachmentData(this.detailJournalView1_EventGetSelectedAttachmentData);
            // 
            // JournalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.detailJournalView1);
            this.Name = "JournalView";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);

        }
    }
}
