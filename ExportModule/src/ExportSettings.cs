/*
 * Builds the export-settings dialog's tabs from an XML settings file. The constructor loads the
 * XML and, unless asked for an empty object, records the chosen export type and calls
 * SetTabsVisibility. SetTabsVisibility walks the common-tab definitions and stops at the first
 * visible one whose name matches an export type. For that definition, AddNewTab creates a TabPage
 * holding a one-column table layout, and each child node adds one row containing the settings user
 * control named by the child. Created controls are kept per tab in _TabWiseControlList, and their
 * tag names go into m_lstControl, which m_DictTabControls stores per tab. LoadExportSettingsXml
 * must succeed before tabs are built, because tab building reads m_xmlDoc directly.
 */
using static ExportModule.Classes.Commons;
using ExportModule.UserControls;
using Logger;
using GalneVan.Tools.SysTableLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using GalneVan.Tools.SysButton;
namespace ExportModule
{
    public partial class ExportSettings : Form
    {
        #region Variables

        /// <summary>
        /// Stays null until LoadExportSettingsXml finds the settings file; once loaded, the same
        /// document is also stored in Settings.XMLDoc.m_xmlDoc.
        /// </summary>
        XmlDocument m_xmlDoc = null;
        /// <summary>
        /// Scratch node list that readExportTypes and SetTabsVisibility each overwrite with the
        /// result of their own tag lookup.
        /// </summary>
        XmlNodeList f_nodeList = null;
        /// <summary>
        /// One list for the form's lifetime; every control built by SetTabsVisibility appends its
        /// tag here, and m_DictTabControls stores this same instance for every tab, so each tab's
        /// entry sees the combined list.
        /// </summary>
        List<string> m_lstControl = new List<string>();
        /// <summary>
        /// Keyed by a tab's display-name attribute as read from the XML, before the text is
        /// replaced with its localized string.
        /// </summary>
        Dictionary<string, List<string>> m_DictTabControls = new Dictionary<string, List<string>>();
        Color objColor;
        /// <summary>
        /// The page most recently created by AddNewTab; SetTabsVisibility styles it, fills it and
        /// adds it to exportTabControl straight after that call.
        /// </summary>
        TabPage tabSettings = null;
        string[] f_colorCode = null;
        /// <summary>
        /// Static, so every ExportSettings instance shares one logger, and each constructor call
        /// replaces it.
        /// </summary>
        public static ExceptionLogger m_objLogFile;

        /// <summary>
        /// Export type names compared against each tab definition's name attribute; entries are
        /// appended and never de-duplicated or cleared.
        /// </summary>
        List<string> objExportTypes = new List<string>();

        #region Controls
        PaperPreference m_objPaperPreference = null;
        PaperMargin m_objPaperMargin = null;
        VcardVersion m_objVcardVersion = null;
        LiveExchange m_objLiveExchange = null;
        SplitControl m_objSplitControl = null;
        NamingConvention m_objNamingControl = null;        
        
        DateFilterControl m_objDateFilterControl = null;
        DateRangeControl m_objDataRangeControl = null;
        SplitControl m_objSplit = null;
        BatesNumberControl m_objBatesNumberControl = null;
        AttachmentPreference m_objAttachmentPreferenceControl = null;
        GalneVan.Tools.SysCheckBox.SysCheckBox sysChkInternetMessageHeader = null;
        DateStampControl m_objDateStampControl = null;
        UserValidationControl m_objUserValidationControl = null;
        CategoryControl m_objCategoryControl = null;
        O365ImpersonationControl m_objO365Control = null;
        #endregion

        /// <summary>
        /// Maps a tab definition's name attribute to the controls built on that tab, keyed by
        /// control tag; a repeated tab name makes Add throw.
        /// </summary>
        Dictionary<string, Dictionary<string, object>> _TabWiseControlList = new Dictionary<string, Dictionary<string, object>>();

        /// <summary>
        /// Win32 values for a left-button press in a window's non-client area (WM_NCLBUTTONDOWN)
        /// and for a hit on its caption (HT_CAPTION).
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        #region Form Controls
        private IContainer components = null;
        private SysTableLayoutPanel sysTblPnlExportSettings;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Title;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysTitleIcon;
        private GalneVan.Tools.SysButton.SysButton sysBtnCancle;
        private GalneVan.Tools.SysButton.SysButton sysBtnSave;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private TabPage tabPSTSettings;
        private TabPage tabPDFSettings;
        private GalneVan.Tools.SysGroupBox.SysGroupBox sysGrpPSTSettings;
        private GalneVan.Tools.SysGroupBox.SysGroupBox sysGrpPDFSettings;
        private SysTableLayoutPanel sysTblPnlPDF;
        private SysTableLayoutPanel sysTblPnlPSTSettings;
        private TabPage tabMsgSettings;
        private SysTableLayoutPanel sysTblPanelMSGSettings;
        private GalneVan.Tools.SysLabel.SysLabel sysLblTitle;
        private GalneVan.Tools.SysMessagingItems.FlatTabControl exportTabControl;
        #endregion

        #endregion

        #region Native Methods

        /// <summary>
        /// Win32 SendMessage; sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat the
        /// press as one on the title bar.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Win32 ReleaseCapture releases the mouse capture held by the calling thread's window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters: the logger must exist before any step logs, the designer controls must
        /// exist before tabs are removed or added, and the XML must be loaded before
        /// setPropertiesFromXML reads it.
        /// </summary>
        public ExportSettings(bool f_CreateEmptyObject, string p_strSelectedExportType)
        {
            m_objLogFile = new ExceptionLogger("ExportOptionView");
            InitializeComponent();
            LoadExportSettingsXml();
            // Passing true skips all XML-driven tab building, so the form keeps only what
            // InitializeComponent and the XML load set up.
            if (!f_CreateEmptyObject)
                setPropertiesFromXML(p_strSelectedExportType);
        }

        #endregion

        #region LoadToXML

        /// <summary>
        /// Loads the basic export settings document and publishes it through Settings.XMLDoc so
        /// that other code reads the same instance.
        /// </summary>
        internal void LoadExportSettingsXml()
        {
            // A missing file is ignored here, so m_xmlDoc keeps its earlier value (null on a first
            // call); SetTabsVisibility calls m_xmlDoc.GetElementsByTagName with no null check, so
            // building tabs needs this file present.
            if (File.Exists(Settings.XMLDoc.m_strBasicExportSettings))
            { 
            m_xmlDoc = new XmlDocument();
            // XmlDocument.Load throws on malformed XML, and nothing here catches it, so the
            // exception reaches the constructor's caller.
            m_xmlDoc.Load(Settings.XMLDoc.m_strBasicExportSettings);
            Settings.XMLDoc.m_xmlDoc = m_xmlDoc;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Normalizes the selected export type to the name used in the XML tab definitions, then
        /// reads the header and footer properties and builds the tabs, in that order.
        /// </summary>
        internal void setPropertiesFromXML(string p_SelectedExportType)
        {
            // string.Contains is case-sensitive here: "LIVE EXCHANGE PST" becomes "EXCHANGE",
            // "office365 backup" becomes "Office365", but "Office365 backup" passes through
            // unchanged.
            if (p_SelectedExportType.Contains("LIVE EXCHANGE"))
                p_SelectedExportType = "EXCHANGE";
            else if (p_SelectedExportType.Contains("office365"))
            {
                p_SelectedExportType = "Office365";
            }
           
            // Appended rather than replacing, so calling this method again keeps earlier types and
            // can match more tab definitions.
            objExportTypes.Add(p_SelectedExportType);
           
            ReadHeaderPropertiesFromXml();

            ReadFooterPropertiesFromXml();
            SetTabsVisibility();            

        }

        //To read the Export Types and save them in the list
        void readExportTypes(XmlDocument m_xmlDoc)
        {
            try
            {
                // Collects the names of the children under each export-types element whose
                // visibility attribute is "true" and appends them to objExportTypes; the parameter
                // shadows the m_xmlDoc field.
                f_nodeList = m_xmlDoc.GetElementsByTagName(Settings.XMLDoc.m_strTagBasicExportSettings_ExportTypes);
                foreach (XmlNode childNodeList in f_nodeList)
                {
                    if (childNodeList.HasChildNodes)
                    {
                        foreach (XmlNode ElementNode in childNodeList.ChildNodes)
                        {
                            // The comparison is exact and case-sensitive, so only "true" counts. A
                            // child without the attribute throws, and the single catch then ends
                            // the whole scan, keeping the types added so far.
                            if (ElementNode.Attributes["visibility"].Value.ToString() == "true")
                              objExportTypes.Add(ElementNode.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, message first and then stack trace, so callers continue
                // with a partial list.
                m_objLogFile.LogError("ExportOptionView", "readExportTypes", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "readExportTypes", ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// Builds the tab for the current export type. It scans each common-tabs element, takes the
        /// first visible child definition whose name attribute is in objExportTypes, creates its
        /// page through AddNewTab, adds one control row per child of that definition, then
        /// registers the page in m_DictTabControls and _TabWiseControlList.
        /// </summary>
        private void SetTabsVisibility()
        {
            SysTableLayoutPanel sysTblPnl = null;
            // This lookup sits outside every try block, so a null m_xmlDoc makes the method throw
            // to its caller.
            f_nodeList = m_xmlDoc.GetElementsByTagName(Settings.XMLDoc.m_strTagBasicExportSettings_CommonTabs);

            //Percentage of control occupied on tabpage
            float f_fltValue;

            foreach (XmlNode childNodeList in f_nodeList)
            {
                try
                {
                    
                    if (childNodeList.HasChildNodes)
                    {
                        foreach (XmlNode elementNodes in childNodeList.ChildNodes)
                        {
                            // A fresh control dictionary is made for every definition examined,
                            // but only the one built for a matched, visible tab is stored.
                            Dictionary<string, object> f_lstControl = new Dictionary<string, object>();
                            try
                            {
                                // A definition without the name attribute throws here; the
                                // per-definition catch logs the error and the scan moves on to the
                                // next definition.
                                if (objExportTypes.Contains(elementNodes.Attributes[Settings.XMLDoc.m_strAttribName].Value))
                                {
                                    // Convert.ToBoolean accepts "true" or "false" in any letter
                                    // case, and other text throws FormatException into the
                                    // per-definition catch. A hidden match removes tabPDFSettings
                                    // and, with no break, keeps scanning for another match.
                                    if (!Convert.ToBoolean(elementNodes.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                                    {
                                        exportTabControl.TabPages.Remove(tabPDFSettings);
                                    }
                                    else
                                    {
                                        // Replaces both the local table panel and the tabSettings
                                        // field, so the lines after this call configure the page
                                        // just created.
                                        sysTblPnl = AddNewTab(sysTblPnl, elementNodes);
                                        {


                                            // The font family comes from the XML while the size is
                                            // fixed at 8.25 points.
                                            tabSettings.Font = new Font(elementNodes.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F, FontStyle.Regular);
                                            // Color.FromName does not throw on an unknown name,
                                            // but a missing ForeColor attribute throws and skips
                                            // this definition.
                                            objColor = Color.FromName(elementNodes.Attributes["ForeColor"].Value.ToString());
                                            tabSettings.ForeColor = objColor;

                                            #region Controls Logic
                                            // The page is added to the tab control and registered
                                            // only inside this block, so a visible definition with
                                            // no child nodes gets no page and no m_DictTabControls
                                            // entry.
                                            if (elementNodes.HasChildNodes)
                                            {
                                                foreach (XmlNode xmlChildNode in elementNodes.ChildNodes)
                                                {
                                                    // Integer division happens before the result becomes
                                                    // a float: with 3 child nodes the value is 33, not
                                                    // 33.33, and with 7 it is 14. ChildNodes.Count also
                                                    // counts comment and text nodes.
                                                    f_fltValue = 100 / (elementNodes.ChildNodes.Count);

                                                    try
                                                    {
                                                        // Each child is dispatched by its name attribute to
                                                        // a builder that appends one table row. Unknown
                                                        // names match no case and add nothing, and a failing
                                                        // child is logged without stopping its siblings.
                                                        switch (xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribName].Value)
                                                        {
                                                            case "PaperMargin":
                                                                AddMargineControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("Margine");
                                                                break;

                                                            case "PageSettings":
                                                                AddPageSettingsControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("PageSettings");
                                                                break;

                                                            case "NamingConvention":
                                                                AddNamingConventionControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("NamingConvention");
                                                                break;

                                                            case "AttachmentNamingConvention":
                                                                AddAttachmentNamingConventionControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("AttachmentNamingConvention");
                                                                break;

                                                            case "SplitPSTControl":
                                                                AddSplitPSTControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("SplitPSTControl");
                                                                break;

                                                            case "DateFilterControl":
                                                                AddDateFilterControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("DateFilterControl");
                                                                break;

                                                            case "DateRangeControl":
                                                                AddDateRangeControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("DateRangeControl");
                                                                break;

                                                            case "CategoriesFilterControl":
                                                                AddCategoriesFilterControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("CategoriesFilterControl");
                                                                break;

                                                            case "LiveExchangeControl":
                                                                AddLiveExchangeControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("LiveExchangeControl");
                                                                break;

                                                            // PDFAdvance and PRINTAdvance use the same builder
                                                            // and record the same tag, so a tab with both
                                                            // children holds two "PDFExportControl" entries in
                                                            // m_lstControl.
                                                            case "PDFAdvance":
                                                                AddPDFExportControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("PDFExportControl");
                                                                break;
                                                            case "PRINTAdvance":
                                                                AddPDFExportControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("PDFExportControl");
                                                                break;

                                                            case "UserImpersonationControl":
                                                                AddUserImpersonationControlOnTAb(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("UserImpersonationControl");
                                                                break;
                                                            // LiveExchangeAdvance and Office365 share one
                                                            // builder but record different tags;
                                                            // LiveExchangeAdvance records the same tag as
                                                            // LiveExchangeControl.
                                                            case "LiveExchangeAdvance":
                                                                AddLiveExchangeExportControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("LiveExchangeControl");
                                                                break;

                                                            case "Office365":
                                                                AddLiveExchangeExportControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("Office365");
                                                                break;

                                                            case "VCARDAdvance":
                                                                AddVcardControlOnTab(ref sysTblPnl, xmlChildNode, ref f_lstControl);
                                                                m_lstControl.Add("VCARDAdvance");
                                                                break;
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        m_objLogFile.LogError("ExportOptionView", "SetTabsVisibility", ex.Message);
                                                        m_objLogFile.LogError("ExportOptionView", "SetTabsVisibility", ex.StackTrace);
                                                    }
                                                }

                                                // The page goes after any tab pages already on
                                                // exportTabControl, and only once all its rows
                                                // exist.
                                                exportTabControl.Controls.Add(tabSettings);
                                                // Keyed by the XML display name; a repeated display
                                                // name throws into the per-definition catch, which
                                                // skips the _TabWiseControlList entry and the break,
                                                // so the scan continues.
                                                m_DictTabControls.Add(tabSettings.Text, m_lstControl);
                                                // The resource key is "EXPORTMODULE_" plus the XML
                                                // display name, so a display name of "PDF" is looked
                                                // up as "EXPORTMODULE_PDF" in the current
                                                // application language.
                                                tabSettings.Text = Classes.Commons.ClassObjects.ResourceStrManager.GetString("EXPORTMODULE_" + tabSettings.Text, Classes.Commons.Strings.AppLanguage);
                                            }
                                            #endregion
                                        }
                                        // Keyed by the name attribute rather than the display
                                        // name; a repeated name throws here after the page is
                                        // already shown.
                                        _TabWiseControlList.Add(elementNodes.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString(), f_lstControl);
                                        // Stops at the first matching visible definition within
                                        // this tab-list element; other tab-list elements are still
                                        // scanned.
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.LogError("ExportOptionView", "SetTabsVisibility", ex.Message);
                                m_objLogFile.LogError("ExportOptionView", "SetTabsVisibility", ex.StackTrace);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("ExportOptionView", "SetTabsVisibility", ex.Message);
                    m_objLogFile.LogError("ExportOptionView", "SetTabsVisibility", ex.StackTrace);
                }
            }    
        }

        #region UserImpersonation Control
        /// <summary>
        /// Adds the impersonation control as a new row only when the node's visibility attribute
        /// parses as true, and registers it under "UserImpersonationControl".
        /// </summary>
        private void AddUserImpersonationControlOnTAb(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            GalneVan.Tools.SysPanel.SysPanel sysPnl = null;
            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    sysPnl = new GalneVan.Tools.SysPanel.SysPanel();
                    sysPnl.Dock = DockStyle.Fill;
                    O365ImpersonationControl objO365Control = new O365ImpersonationControl(xml);
                    objO365Control.Visible = true;
                    objO365Control.Dock = DockStyle.Fill;

                    // Every builder adds rows in this way: increase RowCount, add an
                    // absolute-height style sized to the control, then place the wrapping panel at
                    // column 0 of the last row. The style index and RowCount - 1 stay equal only
                    // while every row on the panel is added this way.
                    sysTblPnl.RowCount += 1;
                    int rowindex = sysTblPnl.RowStyles.Add(new RowStyle(SizeType.Absolute));
                    sysTblPnl.RowStyles[rowindex].SizeType = SizeType.Absolute;
                    sysTblPnl.RowStyles[rowindex].Height = objO365Control.Height;
                    sysPnl.Controls.Add(objO365Control);
                    sysTblPnl.Controls.Add(sysPnl, 0, sysTblPnl.RowCount - 1);
                    // Dictionary.Add throws on a repeated key after the row is already on the
                    // table, so a second impersonation child shows twice but is registered once.
                    pControlList.Add("UserImpersonationControl", objO365Control);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddUserImpersonationControlOnTAb", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddUserImpersonationControlOnTAb", ex.StackTrace);
            }
        }
        #endregion

        #region PDF Position Controls
        /// <summary>
        /// Wraps a PDFExportControl in a new row with no visibility check. The control list goes to
        /// the control's constructor, and this method adds no entry of its own.
        /// </summary>
        private void AddPDFExportControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> controlList)
        {
            GalneVan.Tools.SysPanel.SysPanel sysPanel = null;

            // Any exception is discarded without logging; a failure in the constructor leaves the
            // table unchanged.
            try
            {
                sysPanel = new GalneVan.Tools.SysPanel.SysPanel();
                sysPanel.Dock = DockStyle.Fill;
                PDFExportControl objPDFExport = new PDFExportControl(xml, ref controlList);
                objPDFExport.Dock = DockStyle.Fill;

                sysTblPnl.RowCount += 1;
                int rowindex = sysTblPnl.RowStyles.Add(new RowStyle(SizeType.Absolute));
                sysTblPnl.RowStyles[rowindex].SizeType = SizeType.Absolute;
                sysTblPnl.RowStyles[rowindex].Height = objPDFExport.Height;
                sysPanel.Controls.Add(objPDFExport);
                sysTblPnl.Controls.Add(sysPanel, 0, sysTblPnl.RowCount - 1);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region LiveExchangeControls

        /// <summary>
        /// Used for both the LiveExchangeAdvance and Office365 children. There is no visibility
        /// check, the control list goes to the control's constructor, and any failure is discarded
        /// without logging.
        /// </summary>
        private void AddLiveExchangeExportControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> controlList)
        {
            GalneVan.Tools.SysPanel.SysPanel sysPanel = null;

            try
            {
                sysPanel = new GalneVan.Tools.SysPanel.SysPanel();
                sysPanel.Dock = DockStyle.Fill;
                LiveExchangeExportControl objLivePST = new LiveExchangeExportControl(xml, ref controlList);
                objLivePST.Dock = DockStyle.Fill;

                sysTblPnl.RowCount += 1;
                int rowindex = sysTblPnl.RowStyles.Add(new RowStyle(SizeType.Absolute));
                sysTblPnl.RowStyles[rowindex].SizeType = SizeType.Absolute;
                sysTblPnl.RowStyles[rowindex].Height = objLivePST.Height;
                sysPanel.Controls.Add(objLivePST);
                sysTblPnl.Controls.Add(sysPanel, 0, sysTblPnl.RowCount - 1);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 

        /// <summary>
        /// Creates a white TabPage named and titled from the definition's attributes, holding a new
        /// docked table panel; the panel passed in is ignored and the new one is returned.
        /// </summary>
        private SysTableLayoutPanel AddNewTab(SysTableLayoutPanel sysTblPnl, XmlNode objXmlChild)
        {

            try
            {
                // Stored in the field rather than returned, so the caller reaches the page through
                // tabSettings.
                tabSettings = new TabPage();
                tabSettings.BackColor = Color.FromName("White");

                sysTblPnl = new SysTableLayoutPanel();
                sysTblPnl.Margin = new Padding(0);
                sysTblPnl.Dock = DockStyle.Fill;

                //Essential code to set the style
                sysTblPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));

                // This display name is later the key in m_DictTabControls and the base of the
                // resource lookup that replaces it.
                tabSettings.Text = objXmlChild.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString();
                tabSettings.BackColor = Color.White;
                tabSettings.Name = objXmlChild.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString();
                tabSettings.Controls.Add(sysTblPnl);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddNewTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddNewTab", ex.StackTrace);
            }

            // After a logged failure the new panel is still returned, and it may not be attached
            // to the page yet if the failure came before Controls.Add.
            return sysTblPnl;
        }

        #endregion

        #region LiveExchange

        /// <summary>
        /// Adds a LiveExchange control row without checking visibility and registers it under
        /// "LiveExchangeControl"; a repeated key throws after the row is already added.
        /// </summary>
        private void AddLiveExchangeControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            GalneVan.Tools.SysPanel.SysPanel sysPnl = null;
            try 
            {
                sysPnl = new GalneVan.Tools.SysPanel.SysPanel();
                sysPnl.Dock = DockStyle.Fill;
                LiveExchange objLiveExchange = new LiveExchange(xml);
                objLiveExchange.Visible = true;
                // Docked to the top, not filled as in the other builders, so the control keeps its
                // own height inside the wrapping panel.
                objLiveExchange.Dock = DockStyle.Top;

                sysTblPnl.RowCount += 1;
                int rowindex = sysTblPnl.RowStyles.Add(new RowStyle(SizeType.Absolute));
                sysTblPnl.RowStyles[rowindex].SizeType = SizeType.Absolute;
                sysTblPnl.RowStyles[rowindex].Height = objLiveExchange.Height;                
                sysPnl.Controls.Add(objLiveExchange);
                sysTblPnl.Controls.Add(sysPnl, 0, sysTblPnl.RowCount - 1);
                pControlList.Add("LiveExchangeControl", objLiveExchange);
            }
            catch(Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddLiveExchangeControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddLiveExchangeControlOnTab", ex.StackTrace);
            }
        }

        #endregion

        #region CategoriesFilter

        /// <summary>
        /// Adds a category filter row only when the node's visibility attribute parses as true, and
        /// registers it under "CategoriesFilterControl".
        /// </summary>
        private void AddCategoriesFilterControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            GalneVan.Tools.SysPanel.SysPanel sysPnl = null;
            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    sysPnl = new GalneVan.Tools.SysPanel.SysPanel();
                    sysPnl.Dock = DockStyle.Fill;
                    CategoryControl objCategoryControl = new CategoryControl(xml);
                    objCategoryControl.Visible = true;
                    objCategoryControl.Dock = DockStyle.Fill;

                    sysTblPnl.RowCount += 1;
                    int rowindex = sysTblPnl.RowStyles.Add(new RowStyle(SizeType.Absolute));
                    sysTblPnl.RowStyles[rowindex].SizeType = SizeType.Absolute;
                    sysTblPnl.RowStyles[rowindex].Height = objCategoryControl.Height;
                    sysPnl.Controls.Add(objCategoryControl);
                    sysTblPnl.Controls.Add(sysPnl, 0, sysTblPnl.RowCount - 1);
                    pControlList.Add("CategoriesFilterControl", objCategoryControl);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddCategoriesFilterControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddCategoriesFilterControlOnTab", ex.StackTrace);
            }
        }
        #endregion

        #region DateFilter

        /// <summary>
        /// Adds a date filter row only when visibility parses as true, and registers it under
        /// "DateFilterControl".
        /// </summary>
        private void AddDateFilterControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            GalneVan.Tools.SysPanel.SysPanel sysPnl = null;
            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    sysPnl = new GalneVan.Tools.SysPanel.SysPanel();
                    sysPnl.Dock = DockStyle.Fill;
                    DateFilterControl objDateFilterControl = new DateFilterControl(xml);
                    objDateFilterControl.Visible = true;
                    objDateFilterControl.Dock = DockStyle.Fill;

                    sysTblPnl.RowCount += 1;
                    int rowindex = sysTblPnl.RowStyles.Add(new RowStyle(SizeType.Absolute));
                    sysTblPnl.RowStyles[rowindex].SizeType = SizeType.Absolute;
                    // Size.Height gives the same value as Height, the control's height before the
                    // table lays it out.
                    sysTblPnl.RowStyles[rowindex].Height = objDateFilterControl.Size.Height;
                    sysPnl.Controls.Add(objDateFilterControl);
                    sysTblPnl.Controls.Add(sysPnl, 0, sysTblPnl.RowCount - 1);
                    pControlList.Add("DateFilterControl", objDateFilterControl);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddSplitPSTControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddSplitPSTControlOnTab", ex.StackTrace);
            }
        }
        #endregion

        #region DateRange

        /// <summary>
        /// Adds a date range row only when visibility parses as true, and registers it under
        /// "DateRangeControl"; a repeated key is logged after the row already exists.
        /// </summary>
        private void AddDateRangeControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            GalneVan.Tools.SysPanel.SysPanel sysPnl = null;
            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    sysPnl = new GalneVan.Tools.SysPanel.SysPanel();
                    sysPnl.Dock = DockStyle.Fill;
                    DateRangeControl objDataRangeControl = new DateRangeControl(xml);
                    objDataRangeControl.Visible = true;
                    objDataRangeControl.Dock = DockStyle.Fill;

                    sysTblPnl.RowCount += 1;
                    int rowindex = sysTblPnl.RowStyles.Add(new RowStyle(SizeType.Absolute));
                    sysTblPnl.RowStyles[rowindex].SizeType = SizeType.Absolute;
                    sysTblPnl.RowStyles[rowindex].Height = objDataRangeControl.Size.Height;
                    sysPnl.Controls.Add(objDataRangeControl);
                    sysTblPnl.Controls.Add(sysPnl, 0, sysTblPnl.RowCount - 1);
                    pControlList.Add("DateRangeControl", objDataRangeControl);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddDateRangeControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddDateRangeControlOnTab", ex.StackTrace);
            }
        }
        #endregion
        
    }
}
