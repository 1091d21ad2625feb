/*
 * Shows a contact in a preview pane through one hosted DetailContactView, paired with a nested
 * presenter that passes items through unchanged. LoadViewDetails puts the child back into Controls
 * if needed, clears it and returns the status from its AssignValues for the contact and highlight
 * tokens. ResetControl moves itself onto the UI thread, runs the base reset, removes all child
 * controls and clears the contact view, so the next load has to re-add it. Language changes pass
 * ResourceMapper.SelectedLanguage to the child.
 */
using SelriVel.UI.MailPreview;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    public class NormalContactView : ViewUserControl
    {
        /// <summary>
        /// Class name written into every MainUserControl.LogError entry from this view.
        /// </summary>
        private string CLASS_NAME = "NormalContactView";
        private System.ComponentModel.IContainer components;
        private SysPreviewControls.UserControls.Contacts.DetailContactView ObjDetailContactView;

        #region Constructor
        public NormalContactView()
        {
            components = null;
            try
            {
                // Exceptions while building the child control are discarded without being logged.
                InitializeComponent();
            }
            catch (Exception)
            {
            }
        }
        #endregion Constructor

        #region Override Method
        /// <summary>
        /// Create instance of the viewpresenter 
        /// </summary>
        protected override void createPresenter()
        {
            string METHOD_NAME = "createPresenter";

            try
            {
                // Uses the nested TaskViewPresenter below, whose InitViewDetails returns the
                // object unchanged.
                ObjViewPresenter = new TaskViewPresenter();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Show the selected contact view detail
        /// </summary>
        /// <param name="p_viewDetails">Contact</param>
        /// <returns>return true / false</returns>
        internal override bool LoadViewDetails(object p_viewDetails)
        {
            string METHOD_NAME = "LoadViewDetails";
            bool l_blnstatus = false;
            Dictionary<string, HighlightTokens[]> l_dictionary = null;

            try
            {
                SetNoPreviewImage();

                // Needed because ResetControl clears Controls; the check re-adds the contact view
                // only when it is absent.
                if (!Controls.Contains(this.ObjDetailContactView))
                {
                    Controls.Add(this.ObjDetailContactView);
                }
                this.ObjDetailContactView.ClearValues();

                l_dictionary = GetHighlightToken();
                // The result is the child's own status from AssignValues, so a child that rejects
                // the item gives false without any exception.
                l_blnstatus = this.ObjDetailContactView.AssignValues(p_viewDetails, l_dictionary);

            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
            finally
            {
                // Nulling the parameter and the local only drops references held by this method.
                p_viewDetails = null;
                l_dictionary = null;
            }

            return l_blnstatus;
        }

        /// <summary>
        /// change the control language
        /// </summary>
        internal override void OnLanguageChanged()
        {
            base.OnLanguageChanged();
            this.ObjDetailContactView.ChangeLanguage(ResourceMapper.SelectedLanguage);
        }

        internal delegate void UpdateUI();
        internal override void ResetControl()
        {
            // Re-invokes itself on the UI thread through UpdateUI and returns, so the steps below
            // run only on the control's own thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateUI(ResetControl));
                return;
            }
            base.ResetControl();
            
            if (Controls.Contains(this.ObjDetailContactView))
            {
                // Controls.Clear removes every child, not just the contact view; LoadViewDetails
                // adds the contact view back on the next load.
                Controls.Clear();
            }
            // Runs even when the view was not in Controls, so its values are cleared on every
            // reset.
            this.ObjDetailContactView.ClearValues();
        }
        #endregion Override Method
        #region Cleanup

        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                // Exceptions while disposing the child are discarded. The finally block nulls the
                // field either way, so it no longer refers to the disposed control.
                if (this.ObjDetailContactView != null)
                {
                    this.ObjDetailContactView.Dispose();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.ObjDetailContactView = null;
            }

            base.Dispose(disposing);
        }
        #endregion Cleanup

        #region View Presenter
        private class TaskViewPresenter : ViewPresenter
        {
            private string CLASS_NAME = "TaskViewPresenter";
            /// <summary>
            /// Returns the item exactly as given; no conversion happens before it reaches the view.
            /// </summary>
            internal override object InitViewDetails(object p_objectToView)
            {
                return p_objectToView;
            }
        }
        #endregion View Presenter
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ObjDetailContactView = new SysPreviewControls.UserControls.Contacts.DetailContactView();
            this.SuspendLayout();
            // 
            // ObjDetailContactView
            // 
            this.ObjDetailContactView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObjDetailContactView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ObjDetailContactView.IsDisplayed = false;
            this.ObjDetailContactView.Location = new System.Drawing.Point(0, 0);
            this.ObjDetailContactView.Margin = new System.Windows.Forms.Padding(2);
            this.ObjDetailContactView.Name = "ObjDetailContactView";
            this.ObjDetailContactView.Size = new System.Drawing.Size(0, 0);
            this.ObjDetailContactView.TabIndex = 0;
            this.ObjDetailContactView.ViewContainer = null;
            this.ObjDetailContactView.ViewParent = null;
            // 
            // NormalContactView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.ObjDetailContactView);
            this.Name = "NormalContactView";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

    }

}
