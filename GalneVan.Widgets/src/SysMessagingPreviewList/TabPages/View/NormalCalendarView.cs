/*
 * Shows a calendar item in a preview pane by hosting one DetailCalendarView child and forwarding
 * load, language and reset calls to it. LoadViewDetails sets the no-preview image and puts the
 * child back into Controls if it is missing. It then clears the child and hands it the item along
 * with the highlight tokens from GetHighlightToken. When the child asks for attachment bytes, the
 * request goes through m_OnRequestItem and the result is read as an Attachment. Errors go to
 * MainUserControl.LogError and surface as a false or null result.
 */
using TORTEZA.SysMessagingItems;
using SelriVel.UI.MailPreview;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    public class NormalCalendarView : ViewUserControl
    {
        #region  Other Methods

        public NormalCalendarView()
        {
            components = null;
            InitializeComponent();
            // Replaces the designer's IsTagListShow = false with MessageClass.ShowTagListInContrl,
            // so it has to follow InitializeComponent.
            calendarsViewUserControl1.IsTagListShow = MessageClass.ShowTagListInContrl;
        }

        #endregion  Other Methods
        #region Override Methods

        protected override void createPresenter()
        {
            ObjViewPresenter = new NormalCalendarViewPresenter();
        }

        internal override void OnLanguageChanged()
        {
            // Base handling runs first, then the hosted control updates its own text.
            base.OnLanguageChanged();

            this.calendarsViewUserControl1.ChangeLanguage();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="p_viewDetails">Details to be loaded</param>
        /// <returns>Load status</returns>
        internal override bool LoadViewDetails(object p_viewDetails)
        {
            bool l_blnIsLoad = false;
            Dictionary<string, HighlightTokens[]> l_dictionary = null;

            try
            {
                SetNoPreviewImage();

                // The Contains check puts the child back only when it is not already among
                // Controls.
                if (!Controls.Contains(this.calendarsViewUserControl1))
                {
                    Controls.Add(this.calendarsViewUserControl1);
                }
                this.calendarsViewUserControl1.ClearValues();

                l_dictionary = GetHighlightToken();
                this.calendarsViewUserControl1.AssignValues(p_viewDetails, l_dictionary);
                // True here means only that AssignValues returned without throwing; the method
                // does not inspect any result from it.
                l_blnIsLoad = true;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NormalCalendarView", "LoadViewDetails", ex);
            }
            finally
            {
                // Nulling the parameter only drops this method's reference; the caller's object is
                // unaffected.
                p_viewDetails = null;
            }
            
            return l_blnIsLoad;
        }

        internal override void ResetControl()
        {
            try
            {
                // The child is cleared before the base reset runs; an exception from either is
                // logged and swallowed.
                this.calendarsViewUserControl1.ClearValues();
                base.ResetControl();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NormalCalendarView", "ResetControl", ex);
            }
        }
        #endregion Override Methods
        #region Private Methods
        /// <summary>
        /// method raised when get the attachment data for the control
        /// </summary>
        /// <param name="SelectedAttachmentID">Attachement ID</param>
        /// <returns>Return the bytes of the attachment</returns>
        private byte[] calendarsViewUserControl1_EventGetSelectedAttachmentData(object SelectedAttachmentID)
        {
            try
            {
                
                // A non-Attachment result throws at the cast and a null one throws at AsArray.
                // Either way the catch logs the error and the child receives null.
                Attachment l_ObjAttachment = (Attachment)m_OnRequestItem(SelectedAttachmentID);
                return l_ObjAttachment.AsArray;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NormalCalendarView", "calendarsViewUserControl1_EventGetSelectedAttachmentData", ex);
            }
            return null;

        }
        #endregion Private Methods

        #region CleanUp Code
        protected void DisposeMembers()
        {
            try
            {
                if (calendarsViewUserControl1 != null)
                    calendarsViewUserControl1.Dispose();

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NormalCalendarView", "  DisposeMembers", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                // DisposeMembers runs for both values of disposing, before base.Dispose.
                DisposeMembers();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NormalCalendarView", "  Dispose", ex);
            }

            base.Dispose(disposing);
        }
        #endregion CleanUp Code
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.calendarsViewUserControl1 = new SysPreviewControls.UserControls.Task.DetailCalendarView();
            this.SuspendLayout();
            // 
            // calendarsViewUserControl1
            // 
            this.calendarsViewUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendarsViewUserControl1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarsViewUserControl1.IsDisplayed = false;
            this.calendarsViewUserControl1.IsTagListShow = false;
            this.calendarsViewUserControl1.Location = new System.Drawing.Point(0, 0);
            this.calendarsViewUserControl1.Margin = new System.Windows.Forms.Padding(0);
            this.calendarsViewUserControl1.Name = "calendarsViewUserControl1";
            this.calendarsViewUserControl1.Size = new System.Drawing.Size(0, 0);
            this.calendarsViewUserControl1.TabIndex = 0;
            this.calendarsViewUserControl1.ViewContainer = null;
            this.calendarsViewUserControl1.ViewParent = null;
            this.calendarsViewUserControl1.EventGetSelectedAttachmentData += new SysPreviewControls.UserControls.Task.DetailCalendarView.GetSelectedAttachmentData(this.calendarsViewUserControl1_EventGetSelectedAttachmentData);
            // 
            // NormalCalendarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.calendarsViewUserControl1);
            this.Name = "NormalCalendarView";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);

        }


        #endregion Component Designer generated code
        #region Control Variable

        public SysPreviewControls.UserControls.Task.DetailCalendarView calendarsViewUserControl1;
        /// <summary>
        /// Set to null by the constructor, so Dispose disposes it only if something assigns it
        /// later.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
