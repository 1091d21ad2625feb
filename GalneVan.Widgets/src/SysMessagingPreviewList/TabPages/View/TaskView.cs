/*
 * Shows a task in a preview pane through one hosted DetailTaskView, following the same re-add,
 * clear and assign sequence as the contact view. ResetControl moves itself onto the UI thread,
 * runs the base reset, empties Controls and clears the task view. LoadViewDetails therefore adds
 * the task view back when it is missing. When the child asks for attachment bytes, the ID is
 * resolved through m_OnRequestItem and the Attachment's AsArray is returned. Errors are logged
 * under the class name and surface as a false or null result.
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
    public class TaskView : ViewUserControl
    {
        #region  Other Methods

        public TaskView()
        {
            InitializeComponent();
        }
        #endregion  Other Methods

        #region Override Methods

        protected override void createPresenter()
        {
            string METHOD_NAME = "createPresenter";

            try
            {
                ObjViewPresenter = new TaskViewPresenter();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
        }

        internal override bool LoadViewDetails(object p_viewDetails)
        {
            string METHOD_NAME = "LoadViewDetails";
            bool l_blnIsLoad = false;
            Dictionary<string, HighlightTokens[]> l_dictionary = null;

            try
            {
                SetNoPreviewImage();

                // ResetControl removes the task view from Controls, so it is added back here
                // before any values are assigned.
                if (!Controls.Contains(detailTaskView1))
                {
                    Controls.Add(detailTaskView1);
                }
                detailTaskView1.ClearValues();

                l_dictionary = GetHighlightToken();
                detailTaskView1.AssignValues(p_viewDetails);

            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
            finally
            {
                // Clearing these only drops this method's references; the caller's object is
                // untouched.
                p_viewDetails = null;
                l_dictionary = null;
            }

            return l_blnIsLoad;
        }

        internal override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            // Base handling runs first, then the hosted task view updates its own text.
            detailTaskView1.ChangeLanguage();
        }

        private byte[] detailTaskView1_EventGetSelectedAttachmentData(object SelectedAttachmentID)
        {
            try
            {
                
                // A non-Attachment result throws at the cast and a null one throws at AsArray; the
                // catch logs the error and the child gets null.
                Attachment l_ObjAttachment = (Attachment)m_OnRequestItem(SelectedAttachmentID);
                return l_ObjAttachment.AsArray;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "calendarsViewUserControl1_EventGetSelectedAttachmentData", ex);
            }
            return null;
        }
        
        internal delegate void UpdateUI();

        internal override void ResetControl()
        {
            if (this.InvokeRequired)
            {
                // Re-invokes itself on the UI thread through UpdateUI, and the return keeps the
                // original call from running the steps below.
                this.Invoke(new UpdateUI(ResetControl));
                return;
            }
            base.ResetControl();
            
            if (Controls.Contains(detailTaskView1))
            {
                // Removes every child control, not just the task view; the next LoadViewDetails
                // puts the task view back.
                Controls.Clear();
            }
            // Runs whether or not the view was in Controls, so every reset clears the task view's
            // values.
            detailTaskView1.ClearValues();            

        }
        #endregion Override Methods
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.detailTaskView1 = new SysPreviewControls.UserControls.Task.DetailTaskView();
            this.SuspendLayout();
            // 
            // detailTaskView1
            // 
            this.detailTaskView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailTaskView1.IsDisplayed = false;
            this.detailTaskView1.Location = new System.Drawing.Point(0, 0);
            this.detailTaskView1.Name = "detailTaskView1";
            this.detailTaskView1.Size = new System.Drawing.Size(0, 0);
            this.detailTaskView1.TabIndex = 0;
            this.detailTaskView1.ViewContainer = null;
            this.detailTaskView1.ViewParent = null;
            this.detailTaskView1.EventGetSelectedAttachmentData += new SysPreviewControls.UserControls.Task.DetailTaskView.GetSelectedAttachmentData(this.detailTaskView1_EventGetSelectedAttachmentData);
            // 
            // TaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.detailTaskView1);
            this.Name = "TaskView";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);

        }


        #endregion Component Designer generated code
        #region Control Variable
        /// <summary>
        /// Class name written into this view's log entries.
        /// </summary>
        private string CLASS_NAME = "TaskView";
        private SysPreviewControls.UserControls.Task.DetailTaskView detailTaskView1;

        #endregion
    }
}
