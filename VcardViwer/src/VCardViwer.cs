/*
 * Sets up an Outlook-style view as a trial-licensed contact viewer that filters VCF files. It then
 * blocks on a splash screen before the form is shown.
 */
namespace VcardViwer
{
    using System;
    using System.Threading;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using GalneVan.Tools;
    using GalneVan.Tools.SysMVPCommon;
    using RalneLio.Tools.OutlookComponent;

    public class VCardViwer : OutlookStyleUIView
    {
        private IContainer components;

        #region Constructor.
        public VCardViwer()
        {
            components = null;
            this.InitializeComponent();

            // doSplash runs inside the constructor, so the splash appears and the UI thread sleeps
            // before Application.Run displays the main form.
            doSplash();
        }
        #endregion

        public void doSplash()
        {
            try
            {
                Splash splash = new Splash();
                splash.Show();
                splash.Opacity = 100;
                splash.Update();
                // Sleeping blocks the calling thread for four seconds. The splash was updated
                // first, so it is painted before the block.
                Thread.Sleep(4000);
                splash.Close();
            }
            catch (Exception)
            {
            }
        }

        #region Protected | Overrides Method ...
        /// <summary>
        /// Releases the unmanaged resources used by the Component and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Indicate value of type 'Bool'.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VCardViwer));
            this.SuspendLayout();			
			this.AttachmentView = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1584, 822);
            this.ContactView = true;
            this.DefaultSelectedPanel = SelectedPanelForTreeView.Contact;
            this.DisableActivateOption = true;
            this.DisableAttachmentClick = true;
            this.DisableBackOption = true;
            this.DisableBuyOption = false;
            this.DisableDownloadToolOption = true;
			this.DisableExportButtonInDemoVersion = true;
            this.DisableTagButton = true;
            this.DisableUpgradeToMailXaminerOption = true;
            this.DisableUpgradeToProPlusOption = true;
            this.ExpandAllNodesOption = true;
			this.FREEWARE = false;
			this.HexView = false;
            this.HTMLView = false;
            this.LicenceType = LicType.Trial;
            this.MailPropertiesView = false;
            this.MessageHeaderView = false;
            this.MIMEView = false;
            this.Name = "VCardViwer";
			this.NoPreviewAvailablePath = ((System.Drawing.Image)(resources.GetObject("$this.NoPreviewAvailablePath")));
            this.NormalMailView = false;
			this.RTFView = false;
            this.ScanTypeFilter = "VCF";
            this.ShowExNavigationContactsPanel = true;
            this.ShowExNavigationMailPanel = false;
            this.ShowExNavigationTasksPanel = false;
            this.SplitPSTOption = false;
            this.StepImagePath = ((System.Drawing.Image)(resources.GetObject("$this.StepImagePath")));
            this.Text = "PrinoVex Vcard Viwer";
            this.UpgradeToProInFileManu = false;
            this.ResumeLayout(false);
        }     
    }
}
