/*
 * Builds the settings form's tab rows, header and footer, and checks the form's state before
 * saving or closing it. Each Add…ControlOnTab method reads a visibility flag from its XmlNode. If
 * the flag is true, it appends a fixed-height row to the given SysTableLayoutPanel, docks a newly
 * built user control into it, and registers that control in pControlList under a fixed key. The
 * Save handler later reads these per-tab dictionaries back from _TabWiseControlList to validate
 * each control. Validation runs before saveAllTabSettings, and any failure shows a warning and
 * returns with nothing saved. Header and footer look come from XML tags whose image paths are
 * resolved next to the running assembly.
 */
using TORTEZA.Writer.SysWriterCommon;
using ExportModule.Classes;
using static ExportModule.Classes.Commons;
using static ExportModule.Classes.Commons.ClassObjects;
using log4net;
using GalneVan.Tools;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysTableLayout;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using static ExportModule.Settings;
using Message = ExportModule.Settings.Message;

namespace ExportModule
{ public partial class ExportSettings : Form
    {
        #region Adding controls on TAB

        private void AddSplitPSTControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            SysPanel pnl = null;

            try
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case. Other text
                // throws a FormatException, and a missing attribute throws a
                // NullReferenceException; both are caught below, so the row is simply not added.
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    pnl = new SysPanel();
                    pnl.Dock = DockStyle.Fill;

                    // The field keeps the last split control built, so calling this again for
                    // another tab replaces the reference.
                    m_objSplit = new UserControls.SplitControl(xml);
                    m_objSplit.Dock = DockStyle.Fill;
                    m_objSplit.Visible = true;

                    // The row count is raised first so the new row index is RowCount - 1. The
                    // matching RowStyle is added with an absolute height, so the row is exactly as
                    // tall as the control.
                    sysTblPnl.RowCount++;
                    var index = sysTblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute));
                    sysTblPnl.RowStyles[index].SizeType = System.Windows.Forms.SizeType.Absolute;
                    sysTblPnl.RowStyles[index].Height = m_objSplit.Height;

                    pnl.Controls.Add(m_objSplit);
                    sysTblPnl.Controls.Add(pnl, 0, sysTblPnl.RowCount - 1);
                    // Dictionary.Add throws if the key is already present. The control has already
                    // been placed in the table by then, so it stays visible but is not registered,
                    // and the exception is only logged.
                    pControlList.Add("SplitPSTControl", m_objSplit);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddSplitPSTControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddSplitPSTControlOnTab", ex.StackTrace);
            }
        }

        private void AddNamingConventionControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            SysPanel pnl = null;

            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    pnl = new SysPanel();
                    pnl.Dock = DockStyle.Fill;

                    // Stored in the same field as the attachment variant, so whichever of the two
                    // runs last owns m_objNamingControl.
                    m_objNamingControl = new ExportModule.UserControls.NamingConvention(xml);
                    m_objNamingControl.Visible = true;
                    m_objNamingControl.Dock = DockStyle.Fill;
                    // AutoSize is turned off so the control keeps its designed Height, which sizes
                    // the absolute row below.
                    m_objNamingControl.AutoSize = false;

                    sysTblPnl.RowCount++;
                    var index = sysTblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute));
                    sysTblPnl.RowStyles[index].SizeType = System.Windows.Forms.SizeType.Absolute;
                    sysTblPnl.RowStyles[index].Height = m_objNamingControl.Height;

                    pnl.Controls.Add(m_objNamingControl);
                    sysTblPnl.Controls.Add(pnl, 0, sysTblPnl.RowCount - 1);
                    // Registered under "NamingConvention". The attachment variant uses the same
                    // key, so both added to one dictionary make the second Add throw after its
                    // control is already in the table.
                    pControlList.Add("NamingConvention", m_objNamingControl);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddPageSettingsControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddPageSettingsControlOnTab", ex.StackTrace);
            }
        }
        private void AddAttachmentNamingConventionControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            SysPanel pnl = null;

            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    pnl = new SysPanel();
                    pnl.Dock = DockStyle.Fill;

                    // Builds the same NamingConvention control type from the attachment node's XML
                    // and overwrites the shared m_objNamingControl field.
                    m_objNamingControl = new ExportModule.UserControls.NamingConvention(xml);
                    m_objNamingControl.Visible = true;
                    m_objNamingControl.Dock = DockStyle.Fill;
                    m_objNamingControl.AutoSize = false;
                    sysTblPnl.RowCount++;
                    var index = sysTblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute));
                    sysTblPnl.RowStyles[index].SizeType = System.Windows.Forms.SizeType.Absolute;
                    sysTblPnl.RowStyles[index].Height = m_objNamingControl.Height;

                    
                    pnl.Controls.Add(m_objNamingControl);
                    sysTblPnl.Controls.Add(pnl, 0, sysTblPnl.RowCount - 1);
                    // Same key as AddNamingConventionControlOnTab, so the Save handler cannot tell
                    // the two controls apart by key.
                    pControlList.Add("NamingConvention", m_objNamingControl);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddAttachmentNamingConventionControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddAttachmentNamingConventionControlOnTab", ex.StackTrace);
            }
        }
        private void AddPageSettingsControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            SysPanel pnl = null;

            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    pnl = new SysPanel();
                    pnl.Dock = DockStyle.Fill;

                    m_objPaperPreference = new UserControls.PaperPreference(xml);
                    m_objPaperPreference.Visible = true;
                    m_objPaperPreference.Dock = DockStyle.Fill;

                    sysTblPnl.RowCount++;
                    var index = sysTblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute));
                    sysTblPnl.RowStyles[index].SizeType = System.Windows.Forms.SizeType.Absolute;
                    // The row gets 7 pixels more than the control's own height; for example, a
                    // 120-pixel control gets a 127-pixel row.
                    sysTblPnl.RowStyles[index].Height = m_objPaperPreference.Height + 7;

                    pnl.Controls.Add(m_objPaperPreference);
                    sysTblPnl.Controls.Add(pnl, 0, sysTblPnl.RowCount - 1);
                    pControlList.Add("PaperPreference", m_objPaperPreference);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddPageSettingsControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddPageSettingsControlOnTab", ex.StackTrace);
            }
        }

        private void AddMargineControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            SysPanel pnl = null;

            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    pnl = new SysPanel();
                    pnl.Dock = DockStyle.Fill;

                    // Kept only in a local, so the rest of the form reaches this control solely
                    // through the "PaperMargin" entry in pControlList.
                    ExportModule.UserControls.PaperMargin m_objPaperMargin = new UserControls.PaperMargin(xml);
                    m_objPaperMargin.Visible = true;
                    m_objPaperMargin.Dock = DockStyle.Fill;

                    sysTblPnl.RowCount++;
                    var index = sysTblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute));
                    sysTblPnl.RowStyles[index].SizeType = System.Windows.Forms.SizeType.Absolute;
                    sysTblPnl.RowStyles[index].Height = m_objPaperMargin.Height;

                    pnl.Controls.Add(m_objPaperMargin);
                    sysTblPnl.Controls.Add(pnl, 0, sysTblPnl.RowCount - 1);
                    pControlList.Add("PaperMargin", m_objPaperMargin);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddMargineControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddMargineControlOnTab", ex.StackTrace);
            }
            finally
            {
                // Clearing the local does not release the panel, which the table's Controls
                // collection still holds.
                pnl = null;
            }
        }

        private void AddVcardControlOnTab(ref SysTableLayoutPanel sysTblPnl, XmlNode xml, ref Dictionary<string, object> pControlList)
        {
            SysPanel pnl = null;

            try
            {
                if (Convert.ToBoolean(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString()))
                {
                    pnl = new SysPanel();
                    pnl.Dock = DockStyle.Fill;

                    // Kept only in a local; later code reaches it through the "VCARDAdvance" key.
                    ExportModule.UserControls.VcardVersion m_objVcard = new UserControls.VcardVersion(xml);
                    m_objVcard.Visible = true;
                    m_objVcard.Dock = DockStyle.Fill;

                    sysTblPnl.RowCount++;
                    var index = sysTblPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute));
                    sysTblPnl.RowStyles[index].SizeType = System.Windows.Forms.SizeType.Absolute;
                    sysTblPnl.RowStyles[index].Height = m_objVcard.Height;;

                    pnl.Controls.Add(m_objVcard);
                    sysTblPnl.Controls.Add(pnl, 0, sysTblPnl.RowCount - 1);
                    pControlList.Add("VCARDAdvance", m_objVcard);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "AddVcardControlOnTab", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "AddVcardControlOnTab", ex.StackTrace);
            }
            finally
            {
                pnl = null;
            }
        }

        #endregion

        /// <summary>
        /// Switches every row from absolute to percent sizing with an equal share. The division
        /// runs on integers before the result becomes a float, so 3 rows give 33 each and 7 rows
        /// give 14 each. A panel with RowCount 0 throws a DivideByZeroException.
        /// </summary>
        private void updateRowPersentage(SysTableLayoutPanel sysTblPnl)
        {
            int rowcount = sysTblPnl.RowCount;
            float persentage = (100 / rowcount);

            for (int i = 0; i < rowcount; i++)
            {
                sysTblPnl.RowStyles[i].SizeType = System.Windows.Forms.SizeType.Percent;
                sysTblPnl.RowStyles[i].Height = persentage;
            }
        }

        #region Read Xml

        private void ReadHeaderPropertiesFromXml()
        {
            Color color;
            string location = null;
            string[] loc = null;

            // f_nodeList is a form field that the footer reader also overwrites, so it only holds
            // the header nodes until ReadFooterPropertiesFromXml runs.
            f_nodeList = m_xmlDoc.GetElementsByTagName(Settings.XMLDoc.m_strTagBasicExportSettings_Header);

            if ((f_nodeList != null) && (f_nodeList.Count > 0))
            {
                Image img;

                // Each node is applied inside its own try. A failure partway leaves the earlier
                // assignments in place, such as a background set with no icon. With several header
                // nodes, the last one that succeeds wins.
                foreach (XmlNode node in f_nodeList)
                {
                    try
                    {
                        // Image paths in the XML are relative to the folder of the executing
                        // assembly. Image.FromFile throws FileNotFoundException if the file is
                        // absent, and that is logged.
                        img = System.Drawing.Image.FromFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), node.Attributes["Background"].Value.ToString()));
                        sysPanel_Title.BackgroundImage = img;

                        img = System.Drawing.Image.FromFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), node.Attributes["Icon"].Value.ToString()));
                        sysTitleIcon.BackgroundImage = img;
                        // The icon is forced to 15×15 pixels whatever the file's own size.
                        sysTitleIcon.Size = new Size(15, 15);

                        var style = node.Attributes["ImageStyle"].Value.ToString();
                        // The style is matched case-insensitively, so "Zoom" and "ZOOM" both give
                        // ImageLayout.Zoom. Any unlisted value falls back to Stretch.
                        switch (style.ToLower())
                        {
                            case "stretch":
                                sysPanel_Title.BackgroundImageLayout = ImageLayout.Stretch;
                                break;
                            case "center":
                                sysPanel_Title.BackgroundImageLayout = ImageLayout.Center;
                                break;
                            case "tile":
                                sysPanel_Title.BackgroundImageLayout = ImageLayout.Tile;
                                break;
                            case "zoom":
                                sysPanel_Title.BackgroundImageLayout = ImageLayout.Zoom;
                                break;
                            case "none":
                                sysPanel_Title.BackgroundImageLayout = ImageLayout.None;
                                break;
                            default:
                                sysPanel_Title.BackgroundImageLayout = ImageLayout.Stretch;
                                break;
                        }
                        // The title is a fixed prefix followed by Settings.Constant.m_Product;
                        // only the font family comes from the XML, at a fixed 9-point bold.
                        sysLblTitle.Text = "PrinoVex  " + Settings.Constant.m_Product;
                        sysLblTitle.Font = new Font(node.Attributes["Font"].Value.ToString(), 9, FontStyle.Bold);

                        // Color.FromName takes a known color name such as "White".
                        color = Color.FromName(node.Attributes["ForeColor"].Value.ToString());
                        sysLblTitle.ForeColor = color;

                        location = node.Attributes["Location"].Value.ToString();
                        loc = location.Split(',');
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("ExportOptionView", "ReadHeaderPropertiesFromXml", ex.Message);
                        m_objLogFile.LogError("ExportOptionView", "ReadHeaderPropertiesFromXml", ex.StackTrace);
                    }
                }
            }
        }

        private void ReadFooterPropertiesFromXml()
        {
            f_nodeList = m_xmlDoc.GetElementsByTagName(Settings.XMLDoc.m_strTagBasicExportSettings_Footer);

            if ((f_nodeList != null) && (f_nodeList.Count > 0))
            {
                Image img;

                foreach (XmlNode node in f_nodeList)
                {
                    try
                    {
                        // The footer attributes are read from the first child element of each
                        // footer node, not from the node itself. A node with no children makes
                        // this lookup fail, and the failure is logged.
                        img = System.Drawing.Image.FromFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), node.ChildNodes[0].Attributes["Background"].Value.ToString()));
                        sysPanel_Bottom.BackgroundImage = img;

                        var style = node.ChildNodes[0].Attributes["ImageStyle"].Value.ToString();
                        switch (style.ToLower())
                        {
                            case "stretch":
                                sysPanel_Bottom.BackgroundImageLayout = ImageLayout.Stretch;
                                break;
                            case "center":
                                sysPanel_Bottom.BackgroundImageLayout = ImageLayout.Center;
                                break;
                            case "tile":
                                sysPanel_Bottom.BackgroundImageLayout = ImageLayout.Tile;
                                break;
                            case "zoom":
                                sysPanel_Bottom.BackgroundImageLayout = ImageLayout.Zoom;
                                break;
                            case "none":
                                sysPanel_Bottom.BackgroundImageLayout = ImageLayout.None;
                                break;
                            default:
                                sysPanel_Bottom.BackgroundImageLayout = ImageLayout.Stretch;
                                break;
                        }
                        // Button captions come from the resource manager in the current
                        // Strings.AppLanguage. Their font is fixed here rather than taken from the
                        // XML.
                        sysBtnCancle.Text = ClassObjects.ResourceStrManager.GetString("EXPORTOPTIONVIEW_SYSBTNCANCLE", Strings.AppLanguage);
                        sysBtnSave.Text = ClassObjects.ResourceStrManager.GetString("EXPORTOPTIONVIEW_SYSSETTINGSAVEBTN", Strings.AppLanguage);
                        sysBtnCancle.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
                        sysBtnSave.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("ExportOptionView", "ReadFooterPropertiesFromXml", ex.Message);
                        m_objLogFile.LogError("ExportOptionView", "ReadFooterPropertiesFromXml", ex.StackTrace);
                    }
                }
            }
        }

        #endregion

        #region Button Click
        private void sysBtnCancle_Click(object sender, EventArgs e)
        {
            // Clears the shared invalid-settings flag and the Office 365 impersonation choice so
            // they do not carry over into the next time the form opens.
            if (Constant.m_IsInvalidSettings)
                Constant.m_IsInvalidSettings = false;
            GeneralSettings.m_UseImpersonationO365 = false;
            // Close runs first so the form's closing events fire. Dispose then frees the form's
            // components through the override below.
            this.Close();
            this.Dispose();
            GC.Collect();
        }

        private void sysBtnSave_Click(object sender, EventArgs e)
        {
            // Per-control validation runs only when at least one of these four control names is in
            // m_lstControl. Inside the loop, the categories control is checked too, but only if
            // this gate has opened.
            if (m_lstControl.Contains("LiveExchangeControl") || m_lstControl.Contains("DateFilterControl") || m_lstControl.Contains("DateRangeControl") || m_lstControl.Contains("PDFExportControl"))
            {
                Dictionary<string, object> pControl = new Dictionary<string, object>();
                // Each export type must have an entry in _TabWiseControlList, because pControl is
                // used straight after TryGetValue. A missing entry leaves pControl null and makes
                // ContainsKey throw.
                foreach (string expType in objExportTypes)
                {
                    object objControl = null;
                    _TabWiseControlList.TryGetValue(expType, out pControl);
                    if (pControl.ContainsKey("LiveExchangeControl"))
                    {
                        pControl.TryGetValue("LiveExchangeControl", out objControl);
                        if (objControl != null)
                        {
                            UserControls.LiveExchange objLiveExchange = (ExportModule.UserControls.LiveExchange)objControl;

                            if (objLiveExchange.sysChkUseAdminCredential.Checked == true)
                            {
                                // Because && binds tighter than ||, this reads as: name empty, OR
                                // password empty, OR the server-version error label is showing
                                // with any text other than the Outlook-configure message. Any one
                                // of these rejects the save.
                                if (string.IsNullOrEmpty(objLiveExchange.sysTxtBxAdminName.Text) || string.IsNullOrEmpty(objLiveExchange.sysTxtBxAdminPass.Text) || objLiveExchange.syslblErrorServerVersion.Visible == true && (objLiveExchange.syslblErrorServerVersion.Text != Message.m_OutlookConfigure))
                                {
                                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                    return;
                                }
                                else if (objLiveExchange.syslblErrorServerVersion.Visible == false && objLiveExchange.syslblErrorServerVersion.Text == Message.m_InvalidServerVersion)
                                {
                                    if (((ComboBox)objLiveExchange.comBxExchangeVersion).SelectedIndex == 0)
                                    {
                                        objLiveExchange.syslblErrorServerVersion.Visible = true;
                                        SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                        return;
                                    }
                                }

                                // The admin credentials and the impersonation flag are stored in
                                // GeneralSettings before the address check that follows. An empty
                                // address therefore still leaves them set when the save is
                                // refused.
                                if (GeneralSettings.m_objExchangeUserCredentials == null)
                                {
                                    GeneralSettings.m_objExchangeUserCredentials = new ExchangeUserCredentials();
                                }
                                GeneralSettings.m_objExchangeUserCredentials.UserAdmin = new Credentials(objLiveExchange.sysTxtBxAdminName.Text, objLiveExchange.sysTxtBxAdminPass.Text);
                                GeneralSettings.m_objExchangeUserCredentials.UseImpersonation = true;
                                if (string.IsNullOrEmpty(objLiveExchange.sysTxtActDirIP.Text) || string.IsNullOrEmpty(objLiveExchange.sysTxtServerIP.Text))
                                {
                                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                    return;
                                }
                            }
                            else
                            {
                                // Without admin credentials, both the Active Directory and server
                                // addresses are required. A fresh credentials object with
                                // impersonation off replaces any earlier one.
                                if (!string.IsNullOrEmpty(objLiveExchange.sysTxtActDirIP.Text) && !string.IsNullOrEmpty(objLiveExchange.sysTxtServerIP.Text))
                                {
                                    GeneralSettings.m_objExchangeUserCredentials = new ExchangeUserCredentials();
                                    GeneralSettings.m_objExchangeUserCredentials.UseImpersonation = false;
                                }
                                else
                                {
                                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                    return;
                                }
                            }
                        }
                    }
                    if (pControl.ContainsKey("DateFilterControl"))
                    {
                        pControl.TryGetValue("DateFilterControl", out objControl);
                        if (objControl != null)
                        {
                            UserControls.DateFilterControl objDateFilter = (ExportModule.UserControls.DateFilterControl)objControl;
                            // The date controls and the category control each keep their own
                            // m_bInvalidSettings flag. Any one flag set on any tab stops the save.
                            if (objDateFilter.m_bInvalidSettings == true)
                            {
                                SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                return;
                            }
                        }
                    }
                    if (pControl.ContainsKey("DateRangeControl"))
                    {
                        pControl.TryGetValue("DateRangeControl", out objControl);
                        if (objControl != null)
                        {
                            UserControls.DateRangeControl objDateRange = (ExportModule.UserControls.DateRangeControl)objControl;
                            if (objDateRange.m_bInvalidSettings == true)
                            {
                                SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                return;
                            }
                        }
                    }
                    if (pControl.ContainsKey("CategoriesFilterControl"))
                    {
                        pControl.TryGetValue("CategoriesFilterControl", out objControl);
                        if (objControl != null)
                        {
                            UserControls.CategoryControl objCategoryFilter = (ExportModule.UserControls.CategoryControl)objControl;
                            if (objCategoryFilter.m_bInvalidSettings == true)
                            {
                                SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                return;
                            }
                        }
                    }
                }
                // After every tab passes, the shared flags are still checked. An Exchange export
                // with invalid Exchange settings, or the general invalid flag, blocks the save.
                if ((objExportTypes.Contains("EXCHANGE") && Constant.m_IsExchangeSettingsInvalid) || Constant.m_IsInvalidSettings)
                {
                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                    return;
                }
            }

            // This check runs even when no per-control validation happened above. The Office365
            // branch is reached only when "EXCHANGE" is not among the export types.
            if (objExportTypes.Contains("EXCHANGE"))
            {
                if (Constant.m_IsExchangeSettingsInvalid)
                {
                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                    return;
                }
                else
                {
                    // When Exchange impersonation is on, an admin credential must already have
                    // been stored, for example by the LiveExchange check above.
                    if (Settings.GeneralSettings.m_useImpersonationExch)
                    {
                        if (GeneralSettings.m_objExchangeUserCredentials == null || GeneralSettings.m_objExchangeUserCredentials.UserAdmin == null)
                        {
                            SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                            return;
                        }
                    }
                }
            }
            else if (objExportTypes.Contains("Office365"))
            {
                // Admin name and password are checked only when the impersonation control exists
                // and impersonation is turned on. The export type must also have an entry in
                // _TabWiseControlList, because pControl is used straight after TryGetValue.
                if(m_lstControl.Contains("UserImpersonationControl") && Settings.GeneralSettings.m_UseImpersonationO365)
                {
                    Dictionary<string, object> pControl = new Dictionary<string, object>();
                    foreach (string expType in objExportTypes)
                    {
                        object objControl = null;
                        _TabWiseControlList.TryGetValue(expType, out pControl);
                        pControl.TryGetValue("UserImpersonationControl", out objControl);
                        if (objControl != null)
                        {
                            UserControls.O365ImpersonationControl objUserImper = (ExportModule.UserControls.O365ImpersonationControl)objControl;
                            if (string.IsNullOrEmpty(objUserImper.sysTxtAdminName.Text) || string.IsNullOrEmpty(objUserImper.sysTxtAdminPass.Text))
                            {
                                SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                return;
                            }
                            else
                            {
                                // m_bIsvalidAdminCredentials is set outside this method. Only when
                                // it is true are the typed credentials copied into
                                // GeneralSettings; otherwise the save stops.
                                if (Settings.GeneralSettings.m_bIsvalidAdminCredentials)
                                {
                                    if (GeneralSettings.m_objO365UserCredentials == null)
                                    {
                                        GeneralSettings.m_objO365UserCredentials = new ExchangeUserCredentials();
                                    }
                                    GeneralSettings.m_objO365UserCredentials.UserAdmin = new Credentials(objUserImper.sysTxtAdminName.Text, objUserImper.sysTxtAdminPass.Text);
                                }
                                else
                                {
                                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                                    return;
                                }
                            }
                        }
                    }
                }
                if (objExportTypes.Contains("Office365"))
                {
                    // Repeats the credential-validity check for the case where no impersonation
                    // control was found on any tab but impersonation is still turned on.
                    if (!Settings.GeneralSettings.m_bIsvalidAdminCredentials && Settings.GeneralSettings.m_UseImpersonationO365)
                    {
                        SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidSettings, Choice.OK, IconType.Warning);
                        return;
                    }
                }
            }

            // Reached only after every check above has passed. The success message is shown before
            // the form closes.
            saveAllTabSettings();
            SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strSettingsSaveSuccessfully, Choice.OK, IconType.Information);
            this.Close();
        }
        #endregion

        internal void GetSelectedTab(string f_tabName)
        {
            // Tabs are matched by Name with case-sensitive ordinal comparison, and the first match
            // is selected. No match leaves the current tab unchanged. A null name throws
            // NullReferenceException on the Equals call.
            foreach (TabPage tabPage in exportTabControl.TabPages)
            {
                if (f_tabName.Equals(tabPage.Name))
                {
                    exportTabControl.SelectedTab = tabPage;
                    tabPage.BringToFront();
                    int TabWidth = tabPage.Size.Width;

                    break;
                }
            }
        }

        private void ExportSettings_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture and sending a non-client left-button-down on the
                // caption makes Windows treat the drag as a title-bar drag. This lets the user
                // move the form by pressing anywhere it is wired.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void sysPanel_Title_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the title panel's mouse-down so dragging the header panel also moves the
            // form.
            ExportSettings_MouseDown(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from the finalizer path, and
            // only if any were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
