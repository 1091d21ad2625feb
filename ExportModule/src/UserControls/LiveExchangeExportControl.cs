/*
 * Builds an export options page with a column of side buttons on the left and a content panel on
 * the right. The panel is filled with option controls picked from the child nodes of a given XML
 * node by their name attribute. Each side button clears the panel and reloads one group: server
 * settings (an Exchange or an Office 365 impersonation control) or general filters (date range and
 * categories). Option controls are created on first load, cached in fields, and registered under
 * fixed keys in a dictionary shared with the caller, so their values outlive both panel switches
 * and this page. The XML node and the shared dictionary must be set before the first load, and the
 * button captions are then set from the shared resource manager, which is created if absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Xml;
using SYSLocalLibrary;
using static ExportModule.Classes.Commons;
using System.Reflection;
using ExportModule.Classes;

namespace ExportModule.UserControls
{
    public class LiveExchangeExportControl : UserControl
    {
        #region Fields
        private GalneVan.Tools.SysPanel.SysPanel sysPanel3 = new GalneVan.Tools.SysPanel.SysPanel();
        /// <summary>
        /// Option node whose children each describe one option control through the name attribute;
        /// every loader scans all of the children on each call.
        /// </summary>
        private XmlNode m_xmlNode;
        /// <summary>
        /// Caller-owned list keyed by the fixed names LiveExchangeControl, Office365Control,
        /// DateRangeControl, CategoriesFilterControl and BatesNumberFormat, with each cached
        /// control added at most once.
        /// </summary>
        private Dictionary<string, object> controlList;
        /// <summary>
        /// Cached option controls stay null until their loader first meets a matching node; after
        /// that, the same instance is re-added to the panel each time.
        /// </summary>
        private BatesNumberControl objBatesNumberCtrl;
        private DateStampControl objDateStampCtrl;
        private PaperMargin objPaperMargine;
        private PaperPreference objPaperPreference;
        private LiveExchange objLiveExchange;
        private O365ImpersonationControl objOffice365Control;
        private DateRangeControl objDateRange;
        private CategoryControl objCategories;
        private GalneVan.Tools.SysCheckBox.SysCheckBox sysChkInternetHeader;

        private System.ComponentModel.IContainer components;
        private GalneVan.Tools.SysPanel.SysPanel sysPnlMain;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTblPnlMain;
        private GalneVan.Tools.SysPanel.SysPanel sysPnlBtns;
        private GalneVan.Tools.SysButton.SysButton sysBtnPageLayout;
        private GalneVan.Tools.SysPanel.SysPanel sysPnlCtrls;
        private GalneVan.Tools.SysButton.SysButton sysBtnGeneralSettings;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds only the designer layout and the captions, leaving the XML node and the shared
        /// list unset, so the button handlers need the two-argument constructor.
        /// </summary>
        public LiveExchangeExportControl()
        {
            InitializeComponent();
            InitializeLiveExchangeExportControlLabelsFromResourceFile();
        }

        /// <summary>
        /// The shared list is passed by reference and kept, so every control added here is visible
        /// to the caller that reads the options at export time. Server controls are loaded before
        /// the labels, so the resource string set afterwards overwrites any caption set while
        /// loading.
        /// </summary>
        public LiveExchangeExportControl(XmlNode xml, ref Dictionary<string, object> controlList)
        {
            m_xmlNode = xml;
            this.controlList = controlList;
            InitializeComponent();
            LoadLiveExchangeControls();
            InitializeLiveExchangeExportControlLabelsFromResourceFile();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Write-only caption setters, used by the resource label loader to replace the designer
        /// defaults.
        /// </summary>
        internal string sysBtnPageLayoutText
        {
            set
            {
                this.sysBtnPageLayout.Text = value;
            }
        }

        internal string sysBtnGeneralSettingsText
        {
            set
            {
                this.sysBtnGeneralSettings.Text = value;
            }
        }

        #endregion

        #region Events
        private void sysBtnGeneralSettings_Click(object sender, EventArgs e)
        {
            // The cached controls are only detached here, not disposed, so reloading them restores
            // the values the user entered.
            this.sysPnlCtrls.Controls.Clear();
            LoadGeneralControls();
        }
        /// <summary>
        /// Unlike the server loader, this loop has no catch, so a child node without the name
        /// attribute throws out of the click handler. Both checks are separate ifs, and matching
        /// controls are added in XML order, each at its fixed location.
        /// </summary>
        private void LoadGeneralControls()
        {
            foreach (XmlNode n in m_xmlNode)
            {
                if (n.Attributes[Settings.XMLDoc.m_strAttribName].Value == "DateRangeControl")
                {

                    // Each option control is built once and then reused, so values the user
                    // entered survive switching between side buttons; only the panel's child list
                    // is cleared on each switch.
                    if (objDateRange == null)
                    {
                        // The width is trimmed by 22 to fit the right-hand panel; for example, 652
                        // becomes 630.
                        objDateRange = new DateRangeControl(n);

                        objDateRange.Location = new System.Drawing.Point(3, 14);
                        objDateRange.Size = new System.Drawing.Size(objDateRange.Size.Width - 22, objDateRange.Size.Height);

                        // The key check keeps a second add from throwing when the shared list
                        // already holds this key, for example when another page added it first.
                        if (!(controlList.ContainsKey("DateRangeControl")))
                            controlList.Add("DateRangeControl", objDateRange);
                    }
                    // The side button caption follows whichever server control was registered: the
                    // fixed text for the Exchange control, the resource string when only the
                    // Office 365 control is present, and otherwise the caption is left unchanged.
                    if (controlList.ContainsKey("LiveExchangeControl"))
                        this.sysBtnPageLayout.Text = "Exchange Settings";
                    else if (controlList.ContainsKey("Office365Control"))
                        this.sysBtnPageLayout.Text = ClassObjects.ResourceStrManager.GetString("LIVEEXCHANGEEXPORTCONTROL_SYSBTNPAGELAYOUT", Strings.AppLanguage);

                    this.sysPnlCtrls.Controls.Add(objDateRange);
                }

                if (n.Attributes[Settings.XMLDoc.m_strAttribName].Value == "CategoriesFilterControl")
                {
                    if (objCategories == null)
                    {
                        objCategories = new CategoryControl(n);
                        // Placed below the date range control, which starts at y = 14, so the two
                        // filters stack in the same panel.
                        objCategories.Location = new System.Drawing.Point(3, 140);
                        // The width is reduced by 120 to fit the right-hand column; for example, a
                        // 750-pixel-wide control becomes 630, within the 635-pixel panel.
                        objCategories.Size = new System.Drawing.Size(objCategories.Size.Width - 120, objCategories.Size.Height - 10);

                        if (!(controlList.ContainsKey("CategoriesFilterControl")))
                            controlList.Add("CategoriesFilterControl", objCategories);
                    }
                    if (controlList.ContainsKey("LiveExchangeControl"))
                        this.sysBtnPageLayout.Text = "Exchange Settings";
                    else if (controlList.ContainsKey("Office365Control"))
                        this.sysBtnPageLayout.Text = ClassObjects.ResourceStrManager.GetString("LIVEEXCHANGEEXPORTCONTROL_SYSBTNPAGELAYOUT", Strings.AppLanguage);

                    this.sysPnlCtrls.Controls.Add(objCategories);
                }


            }
        }

        /// <summary>
        /// Copies the check box state into the general settings. The empty catch keeps any failure
        /// inside the event handler.
        /// </summary>
        private void sysChkInternetHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This writes a process-wide setting, so the last change made on any page instance
                // wins.
                if (this.sysChkInternetHeader.Checked == true)
                    Settings.GeneralSettings.m_bInternetMessageHeader = true;

                else
                    Settings.GeneralSettings.m_bInternetMessageHeader = false;

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Reloads the server controls into the cleared panel; because they are cached, values
        /// entered earlier reappear.
        /// </summary>
        private void sysBtnPageLayout_Click(object sender, EventArgs e)
        {
            this.sysPnlCtrls.Controls.Clear();
            LoadLiveExchangeControls();
        }
        /// <summary>
        /// Called once by the constructor before the labels load and again on each server-settings
        /// click. Each node can match only one branch through else-if, but if both kinds appear
        /// among the children, both controls are added and the caption set for the later node wins.
        /// </summary>
        private void LoadLiveExchangeControls()
        {
            try
            {
                // Each child node is matched by its name attribute; a node without that attribute
                // throws, and the empty catch below then silently stops loading the remaining
                // nodes.
                foreach (XmlNode n in m_xmlNode)
                {
                    if (n.Attributes[Settings.XMLDoc.m_strAttribName].Value == "LiveExchangeControl")
                    {
                        if (objLiveExchange == null)
                        {
                            objLiveExchange = new LiveExchange(n);

                            objLiveExchange.Location = new System.Drawing.Point(3, 14);
                            // Shrunk by 110 by 20 to fit the right-hand panel; for example, 740 by
                            // 420 becomes 630 by 400.
                            objLiveExchange.Size = new System.Drawing.Size(objLiveExchange.Size.Width - 110, objLiveExchange.Size.Height - 20);

                            if (!(controlList.ContainsKey("LiveExchangeControl")))
                                controlList.Add("LiveExchangeControl", objLiveExchange);
                        }
                        // Set on every load, not only at creation, so the caption follows the
                        // server control being shown.
                        this.sysBtnPageLayout.Text = "Exchange Settings";

                        this.sysPnlCtrls.Controls.Add(objLiveExchange);
                    }

                    else if (n.Attributes[Settings.XMLDoc.m_strAttribName].Value == "Office365Control")
                    {
                        if (objOffice365Control == null)
                        {
                            objOffice365Control = new O365ImpersonationControl(n);
                            objOffice365Control.Location = new System.Drawing.Point(3, 14);
                            // Only the width is trimmed for the Office 365 control, by 110, so 740
                            // becomes 630 while the height is kept.
                            objOffice365Control.Size = new System.Drawing.Size(objOffice365Control.Size.Width - 110, objOffice365Control.Size.Height);

                            if (!(controlList.ContainsKey("Office365Control")))
                                controlList.Add("Office365Control", objOffice365Control);
                        }
                        this.sysBtnPageLayout.Text = ClassObjects.ResourceStrManager.GetString("LIVEEXCHANGEEXPORTCONTROL_SYSBTNPAGELAYOUT", Strings.AppLanguage);

                        this.sysPnlCtrls.Controls.Add(objOffice365Control);
                    }
                }
            }
            catch (Exception)
            {
 
            }
        }

        /// <summary>
        /// Clears the panel and shows only the numbering control, reusing the cached instance if
        /// one exists.
        /// </summary>
        private void sysBtnBatesNumber_Click(object sender, EventArgs e)
        {
            this.sysPnlCtrls.Controls.Clear();
            LoadBatesNumberControls();
        }
        
        /// <summary>
        /// No designer button wires this handler, so the numbering page is shown only when
        /// something else calls it.
        /// </summary>
        private void LoadBatesNumberControls()
        {
            // Matches only BatesNumberFormat nodes. As in the general loader, there is no catch,
            // so a node lacking the name attribute throws.
            foreach (XmlNode n in m_xmlNode)
            {
                if (n.Attributes[Settings.XMLDoc.m_strAttribName].Value == "BatesNumberFormat")
                {
                    if (objBatesNumberCtrl == null)
                    {
                        // The whole option node is passed along with this node, so the numbering
                        // control can read sibling settings.
                        objBatesNumberCtrl = new BatesNumberControl(n, m_xmlNode);
                        // No size adjustment is made here, unlike the other option controls, so
                        // the numbering control keeps its own size.
                        objBatesNumberCtrl.Location = new System.Drawing.Point(3, 14);
                        if (!(controlList.ContainsKey("BatesNumberFormat")))
                            controlList.Add("BatesNumberFormat", objBatesNumberCtrl);
                    }
                    this.sysPnlCtrls.Controls.Add(objBatesNumberCtrl);
                }

            }
        }

        #endregion

        /// <summary>
        /// The shared resource manager is created lazily on first use and then reused by every
        /// control that reads from ClassObjects.
        /// </summary>
        public void InitializeLiveExchangeExportControlLabelsFromResourceFile()
        {
            //If sysResourceManager is Null then Create ClassResourceManager Class Object
            if (ClassObjects.ResourceStrManager == null)
                ClassObjects.ResourceStrManager = new ClassResourceManager(GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);

            // A failed resource lookup leaves the designer default captions in place.
            try
            {

                this.sysBtnPageLayoutText = ClassObjects.ResourceStrManager.GetString("LIVEEXCHANGEEXPORTCONTROL_SYSBTNPAGELAYOUT", Strings.AppLanguage);
                this.sysBtnGeneralSettingsText = ClassObjects.ResourceStrManager.GetString("LIVEEXCHANGEEXPORTCONTROL_SYSBTNGENERALSETTINGS", Strings.AppLanguage);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Option controls kept in the shared list are not disposed here, because the export still
        /// reads them after this page goes away.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out a 758 by 408 page as a one-row, two-column table split 17 to 83 percent. This
        /// gives a 120-pixel button column, with the server button at y = 28 and the general button
        /// at y = 66, and a 635-pixel option panel that the loaders fill. Only these two button
        /// clicks are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPnlMain = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTblPnlMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPnlBtns = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysBtnGeneralSettings = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnPageLayout = new GalneVan.Tools.SysButton.SysButton();
            this.sysPnlCtrls = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPnlMain.SuspendLayout();
            this.sysTblPnlMain.SuspendLayout();
            this.sysPnlBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPnlMain
            // 
            this.sysPnlMain.Controls.Add(this.sysTblPnlMain);
            this.sysPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnlMain.DoubleBuffer = false;
            this.sysPnlMain.IsCurledEdge = false;
            this.sysPnlMain.Location = new System.Drawing.Point(0, 0);
            this.sysPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysPnlMain.Movable = false;
            this.sysPnlMain.Name = "sysPnlMain";
            this.sysPnlMain.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPnlMain.Size = new System.Drawing.Size(758, 408);
            this.sysPnlMain.TabIndex = 0;
            // 
            // sysTblPnlMain
            // 
            this.sysTblPnlMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.sysTblPnlMain.ColumnCount = 2;
            this.sysTblPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.sysTblPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83F));
            this.sysTblPnlMain.Controls.Add(this.sysPnlBtns, 0, 0);
            this.sysTblPnlMain.Controls.Add(this.sysPnlCtrls, 1, 0);
            this.sysTblPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTblPnlMain.Location = new System.Drawing.Point(0, 0);
            this.sysTblPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTblPnlMain.Name = "sysTblPnlMain";
            this.sysTblPnlMain.RowCount = 1;
            this.sysTblPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblPnlMain.Size = new System.Drawing.Size(758, 408);
            this.sysTblPnlMain.TabIndex = 0;
            // 
            // sysPnlBtns
            // 
            this.sysPnlBtns.Controls.Add(this.sysBtnGeneralSettings);
            this.sysPnlBtns.Controls.Add(this.sysBtnPageLayout);
            this.sysPnlBtns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnlBtns.DoubleBuffer = false;
            this.sysPnlBtns.IsCurledEdge = false;
            this.sysPnlBtns.Location = new System.Drawing.Point(1, 1);
            this.sysPnlBtns.Margin = new System.Windows.Forms.Padding(0);
            this.sysPnlBtns.Movable = false;
            this.sysPnlBtns.Name = "sysPnlBtns";
            this.sysPnlBtns.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPnlBtns.Size = new System.Drawing.Size(120, 406);
            this.sysPnlBtns.TabIndex = 0;
            // 
            // sysBtnGeneralSettings
            // 
            this.sysBtnGeneralSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnGeneralSettings.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysBtnGeneralSettings.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysBtnGeneralSettings.Location = new System.Drawing.Point(4, 66);
            this.sysBtnGeneralSettings.Name = "sysBtnGeneralSettings";
            this.sysBtnGeneralSettings.Size = new System.Drawing.Size(116, 23);
            this.sysBtnGeneralSettings.TabIndex = 2;
            this.sysBtnGeneralSettings.Text = "General Settings";
            this.sysBtnGeneralSettings.UseVisualStyleBackColor = true;
            this.sysBtnGeneralSettings.Click += new System.EventHandler(this.sysBtnGeneralSettings_Click);
            // 
            // sysBtnPageLayout
            // 
            this.sysBtnPageLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnPageLayout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysBtnPageLayout.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysBtnPageLayout.Location = new System.Drawing.Point(4, 28);
            this.sysBtnPageLayout.Name = "sysBtnPageLayout";
            this.sysBtnPageLayout.Size = new System.Drawing.Size(116, 23);
            this.sysBtnPageLayout.TabIndex = 0;
            this.sysBtnPageLayout.Text = "Exchange Settings";
            this.sysBtnPageLayout.UseVisualStyleBackColor = true;
            this.sysBtnPageLayout.Click += new System.EventHandler(this.sysBtnPageLayout_Click);
            // 
            // sysPnlCtrls
            // 
            this.sysPnlCtrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnlCtrls.DoubleBuffer = false;
            this.sysPnlCtrls.IsCurledEdge = false;
            this.sysPnlCtrls.Location = new System.Drawing.Point(122, 1);
            this.sysPnlCtrls.Margin = new System.Windows.Forms.Padding(0);
            this.sysPnlCtrls.Movable = false;
            this.sysPnlCtrls.Name = "sysPnlCtrls";
            this.sysPnlCtrls.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPnlCtrls.Size = new System.Drawing.Size(635, 406);
            this.sysPnlCtrls.TabIndex = 1;
            // 
            // LiveExchangeExportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.sysPnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LiveExchangeExportControl";
            this.Size = new System.Drawing.Size(758, 408);
            this.sysPnlMain.ResumeLayout(false);
            this.sysTblPnlMain.ResumeLayout(false);
            this.sysPnlBtns.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
