/*
 * A Windows Forms user control that fills itself with one horizontally split container and sends
 * error and info lines to the log4net logger held in MessageClass. The logger is static and
 * shared, so setting AppLogObject on any instance redirects logging for every instance and for
 * MessageClass's own error path. The static log helpers do nothing while that logger is null.
 */
using log4net;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools;
using GalneVan.Widgets.SysMessagingPreviewList.TabControls;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    /// This control is used to preview the messages
    public class MainUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Static, so each construction overwrites it with the runtime type name, and the LogError
        /// and LogInfo headers print this value rather than their className argument.
        /// </summary>
        static string CLASS_NAME = "MainUserControl";
        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.NonFlickerSplitContainer splitContainerPreview;
        /// <summary>
        /// Reads and writes MessageClass.m_objLogFile directly, so the setter affects all
        /// instances.
        /// </summary>
        public ILog AppLogObject
        {
            get
            {
                return MessageClass.m_objLogFile;
            }
            set
            {
                MessageClass.m_objLogFile = value;
            }
        }
        public MainUserControl()
        {
            try
            {
                CLASS_NAME = this.GetType().Name;
                // An exception while building the child controls is logged and swallowed, so
                // construction still completes, possibly with a partial layout.
                InitializeComponent();
            }
            catch (Exception exp)
            {
                LogError(CLASS_NAME, "Constructor", exp);
            }
        }

        /// <summary>
        /// Writes a five-line error block; with a null logger the call returns without recording
        /// anything.
        /// </summary>
        public static void LogError(string className, string functionName, Exception ex)
        {
            if (MessageClass.m_objLogFile != null)
            {
                MessageClass.m_objLogFile.Error(("---------- " + CLASS_NAME + " ------------" + Environment.NewLine));
                MessageClass.m_objLogFile.Error("Function:: " + className + " -> " + functionName + "()");
                MessageClass.m_objLogFile.Error("Message: " + ex.Message);
                MessageClass.m_objLogFile.Error("StackTrace : " + Environment.NewLine + ex.StackTrace);

                MessageClass.m_objLogFile.Error("-------------------------------" + Environment.NewLine);
            }
        }

        public static void LogInfo(string className, string functionName, string msg)
        {
            if (MessageClass.m_objLogFile != null)
            {
                MessageClass.m_objLogFile.Info((CLASS_NAME + "  --------Info---------" + Environment.NewLine));
                MessageClass.m_objLogFile.Info(className + "->" + functionName + "()");
                MessageClass.m_objLogFile.Info(msg + Environment.NewLine);
            }
        }

        protected void DisposeMembers()
        {
            try
            {
                if (this.splitContainerPreview != null)
                    this.splitContainerPreview.Dispose();
            }
            catch (Exception exp)
            {
                LogError(CLASS_NAME, "  DisposeMembers", exp);
            }
        }

        /// <summary>
        /// Components are disposed only on explicit disposal, while DisposeMembers runs regardless
        /// of the flag; its exceptions are logged so base.Dispose is still reached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
            {
                DisposeMembers();
            }
            catch (Exception exp)
            {
                LogError(CLASS_NAME, "  Dispose", exp);
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.splitContainerPreview = new GalneVan.Tools.NonFlickerSplitContainer();
            this.splitContainerPreview.SuspendLayout();
            this.SuspendLayout();
            // splitContainerPreview
            this.splitContainerPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPreview.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPreview.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerPreview.Name = "splitContainerPreview";
            this.splitContainerPreview.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerPreview.Size = new System.Drawing.Size(689, 562);
            this.splitContainerPreview.SplitterDistance = 228;
            this.splitContainerPreview.TabIndex = 0;
            // MainUserControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerPreview);
            this.Name = "MainUserControl";
            this.Size = new System.Drawing.Size(689, 562);
            this.splitContainerPreview.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
