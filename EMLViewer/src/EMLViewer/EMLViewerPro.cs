/*
 * Sets up the Outlook-style base view as an EML viewer: the constructor passes the license type
 * and code to setup, which stores them with the type uppercased, filters scans to EML, enables
 * exports and loads images from resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent;
using GalneVan.Tools.SysMVPCommon;

namespace EMLViewer
{
	public class EMLViewerPro : OutlookStyleUIView
	{
		public EMLViewerPro(string f_LicenseType, string f_UniqueCode)
		{
			this.components = null;
			this.InitializeComponent(f_LicenseType, f_UniqueCode);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent(string f_LicenseType, string f_UniqueCode)
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EMLViewerPro));
			base.SuspendLayout();
			base.sysBtnStopLoading.FlatAppearance.BorderColor = Color.Gray;
			base.sysBtnStopLoading.FlatAppearance.MouseDownBackColor = Color.Black;
			base.sysBtnStopLoading.FlatAppearance.MouseOverBackColor = Color.Peru;
			base.sysBtnStopLoading.Location = new Point(1634, 0);
			base.AdobeReader = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1902, 983);
			base.ControlToLoadInOutlookComponent = ControlToLoadInOutlookComponent.EMLVIEWER;
			base.DisableLoadingImage = false;
			base.Exe_License_Code = f_UniqueCode;
			base.Exe_License_Type = f_LicenseType.ToUpper();
			base.ExportAsMailPrinter = true;
			base.ExportAsPDF = true;
			base.FilterOptionsForExport = true;
			this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.IsAddFolderRequired = false;
			this.Name = "EMLViewerPro+";
			base.NoPreviewAvailablePath = (Image)componentResourceManager.GetObject("$this.NoPreviewAvailablePath");
			base.ScanTypeFilter = "EML";
			base.ShowExNavigationMailPanel = false;
			base.ShowExNavigationTasksPanel = false;
			base.ShowMXAdvertise = false;
			base.ShowVersionInfo = true;
			base.ProPlusVersion = true;
			base.StartPosition = FormStartPosition.WindowsDefaultLocation;
			base.StepImagePath = (Image)componentResourceManager.GetObject("$this.StepImagePath");
			this.Text = "PrinoVex EML Viewer Pro+ v3.0";
			base.UpgradeToProImage = (Image)componentResourceManager.GetObject("$this.UpgradeToProImage");
			base.UpgradeToProLink = "http://www.prinovexgroup.example/eml-viewer-pro/plus.html";
			base.UpgradeToProPlusLink = "http://www.prinovexgroup.example/eml-viewer-pro/plus.html";
			base.ResumeLayout(false);
		}

		private IContainer components;
	}
}
