/*
 * Handles the user's choice of export format in the export options form and rebuilds the form to
 * match that choice. A click on a grid row marks that row as the only selected one, stores its
 * index and calls SetExportViewAccordingToSelectedExportType. That method sends Exchange and
 * Office 365 to the Exchange view and every other type to SetOtherExportOptionView, which sets
 * ExpAs through SetSelectedExportType (or directly for PST) and moves, shows or hides controls. It
 * then loads the export settings for ExpAs and applies visibility flags read from m_xmlDoc. The
 * XML readers all reuse the shared f_nodeList field, and most state changes go to static
 * GeneralSettings fields that other code reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using static ExportModule.Settings;
using ExportModule.UserControls;
using static ExportModule.Classes.Commons;
using Logger;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SYSLocalLibrary;
using System.Reflection;

namespace ExportModule
{
    public partial class ExportOptionView : Form
    {
        /// <summary>
        /// For each footer element that has children, loads an image from the first child's
        /// Background attribute and maps its ImageStyle attribute to a layout. Each node has its
        /// own try, so a missing file or a missing attribute (which gives a NullReferenceException)
        /// is logged, and the loop goes on to the next node.
        /// </summary>
        private void ReadFooterPropertiesFromXml()
        {
            // f_nodeList is a shared field, and each XML reader in this class overwrites it, so
            // its contents are only valid until the next reader runs.
            f_nodeList = m_xmlDoc.GetElementsByTagName(Settings.XMLDoc.m_strTagBasicExportSettings_Footer);

            if (f_nodeList != null && f_nodeList.Count > 0)
            {
                Image img;
                foreach (XmlNode nodes in f_nodeList)
                {
                    try
                    {
                        if (nodes.HasChildNodes)
                        {
                            // The relative path is resolved against the folder of the executing
                            // assembly, not the working directory. For example, "footer.png"
                            // becomes "<assembly folder>\footer.png". If the file is missing,
                            // Image.FromFile throws, and the catch below logs it.
                            img = Image.FromFile(Path.Combine(@Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), nodes.ChildNodes[0].Attributes["Background"].Value.ToString()));
                            sysPnl_Bottom.BackgroundImage = img;
                            string ImageStyle = nodes.ChildNodes[0].Attributes["ImageStyle"].Value.ToString();
                            // ToLower makes the match case-insensitive, so "Zoom" and "ZOOM" both
                            // select Zoom. An unknown value falls back to Stretch, the same as
                            // "stretch".
                            switch (ImageStyle.ToLower())
                            {
                                case "stretch":
                                    sysPnl_Title.BackgroundImageLayout = ImageLayout.Stretch;
                                    break;
                                case "center":
                                    sysPnl_Title.BackgroundImageLayout = ImageLayout.Center;
                                    break;
                                case "tile":
                                    sysPnl_Title.BackgroundImageLayout = ImageLayout.Tile;
                                    break;
                                case "zoom":
                                    sysPnl_Title.BackgroundImageLayout = ImageLayout.Zoom;
                                    break;
                                case "none":
                                    sysPnl_Title.BackgroundImageLayout = ImageLayout.None;
                                    break;
                                default:
                                    sysPnl_Title.BackgroundImageLayout = ImageLayout.Stretch;
                                    break;
                            }
                            // The fonts are set only after the image and style were read without
                            // an exception, because a throw above skips these lines.
                            sysBtnExport.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
                            sysBtnCancle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message and the stack trace are logged as two separate entries.
                        m_objLogFile.LogError("ExportOptionView", "ReadFooterPropertiesFromXml", ex.Message);
                        m_objLogFile.LogError("ExportOptionView", "ReadFooterPropertiesFromXml", ex.StackTrace);


                    }

                }

            }


        }

        /// <summary>
        /// Marks the export as canceled and resets the CSV flag. It disposes the mailbox mapping
        /// control and clears its reference, so a later null check treats it as gone. It also
        /// empties the Office 365 mailbox dictionary, so no mappings carry over.
        /// </summary>
        private void sysBtnCancle_Click(object sender, EventArgs e)
        {
            ExportCanceled = true;
            GeneralSettings.m_strExchUseCSV = false;
            if (ctrlMailboxMapping != null)
            {
                ctrlMailboxMapping.Dispose();
                ctrlMailboxMapping = null;
            }
            if (GeneralSettings.m_dictMbName_O365Object.Count > 0)
            {
                GeneralSettings.m_dictMbName_O365Object.Clear();
            }
        }

        /// <summary>
        /// Paints each data cell of the "Export AS" column as a 14x14 radio button centered in the
        /// cell. The header row (RowIndex -1) is skipped, so the header is drawn normally.
        /// </summary>
        private void sysDataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == sysDataGridViewExportOptionHolder.Columns["Export AS"].Index && e.RowIndex >= 0)
                {
                    e.PaintBackground(e.ClipBounds, true);
                    Rectangle Rect = new Rectangle();
                    Rect.Width = 14;
                    Rect.Height = 14;
                    // Centers the glyph. For example, a cell at X=10 that is 100 pixels wide gives
                    // 10 + (100-14)/2 = 53.
                    Rect.X = e.CellBounds.X + (e.CellBounds.Width - Rect.Width) / 2;
                    Rect.Y = e.CellBounds.Y + (e.CellBounds.Height - Rect.Height) / 2;
                    // A null value or a false value draws as unchecked.
                    if (e.Value == null || !Convert.ToBoolean(e.Value))
                        ControlPaint.DrawRadioButton(e.Graphics, Rect, ButtonState.Normal);
                    else
                        ControlPaint.DrawRadioButton(e.Graphics, Rect, ButtonState.Checked);
                    // The focus rectangle is painted after the glyph so it stays visible. Handled
                    // = true stops the grid from drawing its own content over the radio button.
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Focus);
                    e.Handled = true;
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "sysDataGridViewExportOptionHolder_CellPainting", Ex);
            }
        }

        /// <summary>
        /// Responds to a click on a cell's content. It resets the destination to the desktop and
        /// clears the date ranges, then leaves the clicked row as the only row whose "Export AS"
        /// cell is true, and rebuilds the view for that row. A header click gives RowIndex -1, so
        /// the Rows lookup throws and is logged, but only after the destination and date ranges
        /// have already been reset.
        /// </summary>
        private void sysDataGridViewExportOptionHolder_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            bool chkValue = false;
            string strHdrFirst = null;
            bool ignore = false;
            try
            {
                string desktoppath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                txtbxDestinationPath.Text = desktoppath;
                // Both settings get the same path from the chained assignment, for example
                // "<Desktop>\<Product_Name>".
                GeneralSettings.m_DestinationLocForCreateSinglePDF = GeneralSettings.m_strDestinationFolderPath = desktoppath + "\\" + Strings.Product_Name;
                cb_singlepdf.Visible = false;
                // New empty lists drop any date filter left from an earlier selection.
                GeneralSettings.FromDateRange = new List<DateTime>();
                GeneralSettings.ToDateRange = new List<DateTime>();
                DataGridViewRow dg_row = sysDataGridViewExportOptionHolder.Rows[e.RowIndex];
                strHdrFirst = "Export AS";
                // This reads the first cell of the row, while the writes below go to the "Export
                // AS" column by name.
                chkValue = Convert.ToBoolean(sysDataGridViewExportOptionHolder.Rows[e.RowIndex].Cells[0].Value);
                if (chkValue == true)
                {
                    int intSelectedRow = e.RowIndex;
                    for (int k = 0; k <= sysDataGridViewExportOptionHolder.Rows.Count - 1; k++)
                    {
                        if (k != intSelectedRow)
                        {
                            sysDataGridViewExportOptionHolder.Rows[k].Cells[strHdrFirst].Value = false;
                        }
                    }
                }
                else
                {
                    // ignore is never set to true in this method, so the clicked row is always set
                    // to true here. Both branches therefore end with only the clicked row set to
                    // true.
                    if (ignore == false)
                        sysDataGridViewExportOptionHolder.Rows[e.RowIndex].Cells[strHdrFirst].Value = true;

                    int intSelectedRow = e.RowIndex;
                    for (int k = 0; k <= sysDataGridViewExportOptionHolder.Rows.Count - 1; k++)
                    {
                        if (k != intSelectedRow)
                        {
                            sysDataGridViewExportOptionHolder.Rows[k].Cells[strHdrFirst].Value = false;
                        }
                    }
                }

                // The index is stored before the view is rebuilt, so code run during the rebuild
                // can read the new selection.
                m_IntSelectedExportOptionIndex = e.RowIndex;
                SetExportViewAccordingToSelectedExportType(e.RowIndex);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "sysDataGridViewExportOptionHolder_CellContentClick", ex);
            }

        }

        /// <summary>
        /// Uses the same single-selection logic as CellContentClick, but keeps the current
        /// destination path and also hides lbl_wab.
        /// </summary>
        private void sysDataGridViewExportOptionHolder_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            bool chkValue = false;
            string strHdrFirst = null;
            // lbl_wab is hidden before the try block, so it stays hidden even if the row lookup
            // fails.
            lbl_wab.Visible = false;
            bool ignore = false;

            try
            {
                GeneralSettings.FromDateRange = new List<DateTime>();
                GeneralSettings.ToDateRange = new List<DateTime>();
                cb_singlepdf.Visible = false;
                strHdrFirst = "Export AS";
                chkValue = Convert.ToBoolean(sysDataGridViewExportOptionHolder.Rows[e.RowIndex].Cells[0].Value);
                if (chkValue == true)
                {
                    int intSelectedRow = e.RowIndex;
                    for (int k = 0; k <= sysDataGridViewExportOptionHolder.Rows.Count - 1; k++)
                    {
                        if (k != intSelectedRow)
                        {
                            sysDataGridViewExportOptionHolder.Rows[k].Cells[strHdrFirst].Value = false;
                        }
                    }
                }
                else
                {
                    if (ignore == false)
                        sysDataGridViewExportOptionHolder.Rows[e.RowIndex].Cells[strHdrFirst].Value = true;

                    int intSelectedRow = e.RowIndex;
                    for (int k = 0; k <= sysDataGridViewExportOptionHolder.Rows.Count - 1; k++)
                    {
                        if (k != intSelectedRow)
                        {
                            sysDataGridViewExportOptionHolder.Rows[k].Cells[strHdrFirst].Value = false;
                        }
                    }
                }

                m_IntSelectedExportOptionIndex = e.RowIndex;
                SetExportViewAccordingToSelectedExportType(e.RowIndex);

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "sysDataGridViewExportOptionHolder_CellMouseClick()", ex);
            }
        }


        /// <summary>
        /// Reads the type name from the row's "Export Type Name" cell and stores it. It first
        /// resets the headers-only option, shows the single-PDF box (unchecked) for PDF and shows
        /// the headers-only box for CSV. It then picks the Exchange view or the general view, loads
        /// the settings for the resulting ExpAs and applies the XML visibility rules.
        /// </summary>
        private void SetExportViewAccordingToSelectedExportType(int p_intIndex)
        {
            try
            {
                this.CheckBox_ExportMessageHeadersOnly.Visible = false;
                GeneralSettings.m_ExportMessageHeadersOnly = false;

                string strSelectedExportType = Convert.ToString(sysDataGridViewExportOptionHolder.Rows[p_intIndex].Cells["Export Type Name"].Value);
                // Moving the current cell to column 1 of the row puts the grid's focus on the
                // selected row.
                sysDataGridViewExportOptionHolder.CurrentCell = sysDataGridViewExportOptionHolder[1, p_intIndex];
                GeneralSettings.m_strSelectedExportType = strSelectedExportType;
                if (strSelectedExportType.Equals("PDF"))
                {
                    cb_singlepdf.Visible = true;
                    cb_singlepdf.Checked = false;
                }
                else if (strSelectedExportType.Equals("CSV"))
                {
                    this.CheckBox_ExportMessageHeadersOnly.Visible = true;
                    this.CheckBox_ExportMessageHeadersOnly.Location = new System.Drawing.Point(24, 240);
                }
                // At this point the stored name equals strSelectedExportType. Both are changed, so
                // "Office 365" becomes "office365", and the switch below and later readers of the
                // setting agree.
                if (String.Equals(GeneralSettings.m_strSelectedExportType, "Office 365"))
                {
                    GeneralSettings.m_strSelectedExportType = "office365";
                    strSelectedExportType = "office365";
                }
                // ToLower lets "Live Exchange" and "LIVE EXCHANGE" both reach the Exchange case.
                switch (strSelectedExportType.ToLower())
                {
                    case "live exchange":
                        ExpAs = Settings.ExportAs.EXCHANGE;
                        this.SetExportToExchangeView(ExpAs);
                        break;

                    case "office365":
                        ExpAs = Settings.ExportAs.Office365;
                        this.SetExportToExchangeView(ExpAs);
                        break;

                    default:
                        // The general view gets the lowercase name, for example "PDF" becomes
                        // "pdf".
                        this.SetOtherExportOptionView(strSelectedExportType.ToLower());
                        break;
                }

                GeneralSettings.m_bIsMailboxNameInvalid = true;
                sysPnlControls.Refresh();

                // The settings object is created on first use and then reused.
                // GetAllExportSettings reads ExpAs, so it must run after the branch above has set
                // ExpAs.
                if (m_objExportSettings == null)
                {
                    m_objExportSettings = new ExportSettings(true, null);
                    m_objExportSettings.GetAllExportSettings(ExpAs);
                }
                else
                    m_objExportSettings.GetAllExportSettings(ExpAs);
                // Categories are switched off for these types only. Every other type keeps the
                // current m_bApplyCategories value.
                if ((ExpAs == ExportAs.EML || ExpAs == ExportAs.EXCHANGE || ExpAs == ExportAs.EMLX || ExpAs == ExportAs.PRINT || ExpAs == ExportAs.None ||
                    ExpAs == ExportAs.PDF) && GeneralSettings.m_bApplyCategories)
                    GeneralSettings.m_bApplyCategories = false;


                // These XML-driven setters run after the view setup above. When a matching XML
                // element exists, they have the final say over the visibility of the hierarchy
                // checkbox and the advanced settings button. They receive the original-case name,
                // except for office365.
                SetMaintainFolderHirarchyButton(strSelectedExportType);
                SetIgnoreSystemFolderButton(strSelectedExportType);
                SetAdvanceSettingOptionButton(strSelectedExportType);
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SetExportViewAccordingToSelectedExportType", Ex);
            }
        }


        /// <summary>
        /// Finds the child element whose name matches the type and sets the hierarchy checkbox's
        /// visibility from the attribute named by XMLDoc.m_strAttribValue. The link label then
        /// follows the checkbox. Any exception is swallowed, for example a value that bool.Parse
        /// rejects, and the current visibility is left as it was.
        /// </summary>
        private void SetMaintainFolderHirarchyButton(string p_strFileType)
        {
            try
            {
                // XML element names cannot contain spaces, so the type "LIVE EXCHANGE" is looked
                // up as "EXCHANGE". The comparison is exact, so "Live Exchange" is not rewritten.
                if (p_strFileType == "LIVE EXCHANGE")
                    p_strFileType = "EXCHANGE";


                f_nodeList = m_xmlDoc.GetElementsByTagName("MaintainFolderHirarchyButton");
                if (f_nodeList != null && f_nodeList.Count > 0)
                {
                    foreach (XmlNode nodes in f_nodeList)
                    {
                        foreach (XmlNode node in nodes.ChildNodes)
                        {
                            // The match is case-sensitive: "PDF" matches an element named PDF but
                            // not one named pdf.
                            if ((node.Name) == p_strFileType)
                            {
                                if (this.sysChkBxMaintainFolderHirarchy != null)
                                    this.sysChkBxMaintainFolderHirarchy.Visible = bool.Parse(node.Attributes[XMLDoc.m_strAttribValue].Value);
                                this.linkLabelMaintainFolderHierarchy.Visible = this.sysChkBxMaintainFolderHirarchy.Visible;
                            }
                        }
                    }
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Sets the advanced settings button's visibility from the first matching child of each
        /// AdvanceSettingOptionButton element. The break ends the search inside that parent. Errors
        /// are swallowed, and the button's visibility is left as it was.
        /// </summary>
        private void SetAdvanceSettingOptionButton(string p_strFileType)
        {
            try
            {
                if (p_strFileType == "LIVE EXCHANGE")
                    p_strFileType = "EXCHANGE";
                f_nodeList = m_xmlDoc.GetElementsByTagName("AdvanceSettingOptionButton");
                if (f_nodeList != null && f_nodeList.Count > 0)
                {
                    foreach (XmlNode nodes in f_nodeList)
                    {
                        foreach (XmlNode node in nodes.ChildNodes)
                        {
                            if ((node.Name) == p_strFileType)
                            {
                                if (this.sysBtnAdvSettings != null)
                                    this.sysBtnAdvSettings.Visible = bool.Parse(node.Attributes[XMLDoc.m_strAttribValue].Value);
                                break;
                            }
                        }
                    }
                }
            }
            catch { ;}
        }


        /// <summary>
        /// For each matching child of IgnoreSystemFolderButton, makes the system-folders link
        /// follow the skip-system-folders checkbox. No attribute value is read here. Errors are
        /// swallowed.
        /// </summary>
        private void SetIgnoreSystemFolderButton(string p_strFileType)
        {
            try
            {
                if (p_strFileType == "LIVE EXCHANGE")
                    p_strFileType = "EXCHANGE";

                f_nodeList = m_xmlDoc.GetElementsByTagName("IgnoreSystemFolderButton");
                if (f_nodeList != null && f_nodeList.Count > 0)
                {
                    foreach (XmlNode nodes in f_nodeList)
                    {
                        foreach (XmlNode node in nodes.ChildNodes)
                        {
                            if ((node.Name) == p_strFileType)
                            {
                                this.lnkLblSystemFolders.Visible = this.sysChkSkipSystemFolders.Visible;
                            }
                        }
                    }
                }
            }
            catch { ;}


        }


        /// <summary>
        /// Set View For Other ExportTo Options
        /// </summary>
        /// <param name="p_strSelectedExportType"></param>
        private void SetOtherExportOptionView(string p_strSelectedExportType)
        {
            // Sets up the form for file-based export types. It hides the user validation control
            // and replaces the Exchange control with the destination group. It sets ExpAs and then
            // moves, shows or hides the per-type options. Finally it writes the skip-system-folder
            // and hierarchy choices back to GeneralSettings.
            try
            {
                if (ctrlUserValidation != null)
                    ctrlUserValidation.Visible = false;

                // When saving deleted items is allowed, the checkbox is enabled again and the
                // stored choice is reset to false.
                if (GeneralSettings.m_bChkBxSaveDeleteditemsEnable)
                {
                    sysCkBxSavePermanentlyDeletedItems.Enabled = true;
                    sysCkBxSavePermanentlyDeletedItems.ForeColor = Color.MidnightBlue;
                    GeneralSettings.m_bSavePermanentlyDeletedItems = false;
                }

                sysBtnExport.Enabled = true;
                sysBtnExport.Visible = true;
                sysBtnNext.Visible = false;
                this.linkLabelMaintainFolderHierarchy.Visible = true;
                this.sysChkBxMaintainFolderHirarchy.Visible = m_MaintainFolderHirarchy;
                // The Exchange control and the destination group take the same space in the panel.
                // The Contains check stops the destination group from being added twice, and it is
                // placed at (3, 46).
                if (sysPnlControls.Controls.Contains(ctrlExchangeExport))
                {
                    sysPnlControls.Controls.Remove(ctrlExchangeExport);
                }

                if (!(sysPnlControls.Controls.Contains(sysGrpDestination)))
                {
                    this.sysPnlControls.Controls.Add(sysGrpDestination);
                    sysGrpDestination.Location = new Point(3, 46);
                }

                // Every type other than "pst" gets its ExpAs from SetSelectedExportType. PST sets
                // ExpAs directly in the else branch.
                if (p_strSelectedExportType != "pst")
                {
                    SetSelectedExportType(p_strSelectedExportType);

                    sysBtnAdvSettings.Visible = true;
                    sysBtnExport.Visible = true;
                    sysBtnNext.Visible = false;

                    if (ctrlExchangeExport != null)
                        ctrlExchangeExport.Visible = false;

                    this.sysChkUseOutlook.Visible = false;
                    GeneralSettings.m_bUseOutlook = false;
                    if (p_strSelectedExportType == "nsf")
                        lblnsfPrerequisite.Visible = true;
                    else
                        lblnsfPrerequisite.Visible = false;
                    sysCheckBoxRemoveEmptyFolders.Location = new Point(24, 190);
                    lbldontExportEmptyFolderOption.Location = new Point(200, 193);
                    // Only the "document" type shows groupBox1.
                    if (p_strSelectedExportType.ToLower() != "document")
                    {
                        groupBox1.Visible = false;
                    }
                    else
                    {
                        groupBox1.Visible = true;
                        // The Word choice shown is the one stored, not one left from an earlier export.
                        radioButtonDoc_CheckedChanged(radioButtonDoc, EventArgs.Empty);
                    }

                    // CSV hides the empty-folder and hierarchy options and forces their settings:
                    // no hierarchy, empty folders removed and system folders skipped.
                    if (p_strSelectedExportType.ToLower() == "csv")
                    {
                        sysCheckBoxRemoveEmptyFolders.Visible = false;
                        sysCheckBoxRemoveEmptyFolders.Checked = false;
                        sysChkBxMaintainFolderHirarchy.Visible = false;
                        lbldontExportEmptyFolderOption.Visible = false;
                        GeneralSettings.m_bMaintainFolderHirarchy = false;
                        GeneralSettings.m_bRemoveEmptyFolders = true;
                        GeneralSettings.m_bSkipSystemFolder = true;
                    }
                    else
                    {
                        sysChkBxMaintainFolderHirarchy.Visible = true;
                    }
                    sysChkBxMaintainFolderHirarchy.Location = new Point(24, 164);
                    // The link label is placed right after the checkbox. For example, a checkbox
                    // 130 pixels wide puts the link at X = 154.
                    linkLabelMaintainFolderHierarchy.Location = new Point(sysChkBxMaintainFolderHirarchy.Width + 24, 166);
                    sysChkSkipSystemFolders.Location = new Point(24, 216);
                    lnkLblSystemFolders.Location = new Point(260, 218);

                    if (p_strSelectedExportType.ToLower() == "vcard")
                    {
                        sysBtnAdvSettings.Visible = true;
                        sysChkMergeVcard.Visible = false;
                    }
                    else
                    {
                        sysChkMergeVcard.Visible = false;
                    }
                    // setPDFExportSettings only acts for "pdf", so the other types pass through it
                    // with no effect.
                    setPDFExportSettings(p_strSelectedExportType);
                }

                else
                {
                    ExpAs = Settings.ExportAs.PST;
                    // The PST layout positions are applied only while the Use Outlook checkbox is
                    // hidden. When it is shown, the controls keep their current places.
                    if (!sysChkUseOutlook.Visible)
                    {
                        sysCheckBoxRemoveEmptyFolders.Location = new Point(24, 190);
                        lbldontExportEmptyFolderOption.Location = new Point(200, 193);
                        sysChkBxMaintainFolderHirarchy.Location = new Point(24, 164);
                        linkLabelMaintainFolderHierarchy.Location = new Point(sysChkBxMaintainFolderHirarchy.Width + 24, 166);
                        sysChkSkipSystemFolders.Location = new Point(24, 220);
                        lnkLblSystemFolders.Location = new Point(260, 220);
                    }

                    sysChkMergeVcard.Visible = false;
                    if (!sysBtnAdvSettings.Visible)
                        sysBtnAdvSettings.Visible = true;

                    // In the demo version, the first visit (Tag is null) unchecks Use Outlook and
                    // sets Tag. Later visits then keep whatever the user has chosen since.
                    if (GeneralSettings.m_IsDemoVersion)
                    {
                        if (this.sysChkUseOutlook.Tag == null)
                        {
                            this.sysChkUseOutlook.Checked = false;
                            this.sysChkUseOutlook.Tag = false;
                        }
                    }
                }
                // Print has no output folder, so the destination group is hidden for PRINT and
                // shown for every other type.
                if (ExpAs != ExportAs.PRINT)
                    sysGrpDestination.Visible = true;
                else
                    sysGrpDestination.Visible = false;

                Constant.m_IsCSVOptonSelected = false;

                // This runs after the per-type branches, so it overrides their visibility settings
                // for both hierarchy controls with m_MaintainFolderHirarchy, except for CSV, which
                // keeps them hidden.
                bool bIsCsv = p_strSelectedExportType.ToLower() == "csv";
                this.sysChkBxMaintainFolderHirarchy.Visible = m_MaintainFolderHirarchy && !bIsCsv;
                this.linkLabelMaintainFolderHierarchy.Visible = m_MaintainFolderHirarchy && !bIsCsv;

                // Tag holds the stored state as text that bool.Parse must accept, such as "True".
                // Any other text throws, which is logged and skips the settings sync below. When
                // there is no Tag, the default is checked.
                if (this.sysChkSkipSystemFolders.Tag != null)
                {
                    this.sysChkSkipSystemFolders.Checked = bool.Parse(this.sysChkSkipSystemFolders.Tag.ToString());
                }
                else
                {
                    this.sysChkSkipSystemFolders.Checked = true;
                }
                // The stored settings are synced from the controls after all the changes above, so
                // the settings match what is shown on screen. CSV keeps the settings forced above.
                if (!bIsCsv)
                {
                    GeneralSettings.m_bSkipSystemFolder = this.sysChkSkipSystemFolders.Checked;
                    GeneralSettings.m_bMaintainFolderHirarchy = this.sysChkBxMaintainFolderHirarchy.Checked;
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SetOtherExportOptionView", Ex);
            }

        }

        /// <summary>
        /// For PDF only, reads the MergeVcardInToSinglePDF child of ExportOptionUI to set the
        /// single-PDF box's visibility, with later matches overwriting earlier ones. If the box
        /// ends up visible, its Checked state is copied to m_ExportInToSinglePDF.
        /// SetExportViewAccordingToSelectedExportType unchecks the box just before, so a fresh PDF
        /// selection stores false.
        /// </summary>
        private void setPDFExportSettings(string p_strSelectedExportType)
        {
            string strMethodName = "setPDFExportSettings";
            try
            {
                if (p_strSelectedExportType.ToLower() == "pdf")
                {
                    f_nodeList = m_xmlDoc.GetElementsByTagName("ExportOptionUI");
                    if (f_nodeList != null && f_nodeList.Count > 0)
                    {
                        foreach (XmlNode nodes in f_nodeList)
                        {
                            foreach (XmlNode node in nodes.ChildNodes)
                            {
                                if ((node.Name) == "MergeVcardInToSinglePDF")
                                    cb_singlepdf.Visible = bool.Parse(node.Attributes[XMLDoc.m_strAttribValue].Value);
                            }
                        }
                    }


                    // If no matching element exists, the box keeps the visibility set by the
                    // caller (true for PDF), so the setting is still copied.
                    if (cb_singlepdf.Visible)
                    {
                        GeneralSettings.m_ExportInToSinglePDF = cb_singlepdf.Checked;
                    }
                }

            }



            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Maps a lowercase type name to its ExportAs value. There is no default case, so an
        /// unrecognized name leaves ExpAs at its earlier value, and later calls such as
        /// GetAllExportSettings then use that earlier type.
        /// </summary>
        private void SetSelectedExportType(string p_strSelectedExportType)
        {
            try
            {
                switch (p_strSelectedExportType.ToLower())
                {
                    case "eml":
                        ExpAs = Settings.ExportAs.EML;
                        break;

                    case "emlx":
                        ExpAs = Settings.ExportAs.EMLX;
                        break;

                    case "pdf":
                        ExpAs = Settings.ExportAs.PDF;
                        break;

                    case "msg":
                        ExpAs = Settings.ExportAs.MSG;
                        break;

                    case "print":
                        ExpAs = Settings.ExportAs.PRINT;
                        break;

                    case "html":
                        ExpAs = Settings.ExportAs.HTML;
                        break;

                    case "nsf":
                        ExpAs = Settings.ExportAs.NSF;
                        break;

                    case "mbox":
                        ExpAs = Settings.ExportAs.MBOX;
                        break;

                    case "csv":
                        ExpAs = Settings.ExportAs.CSV;
                        break;

                    case "vcard":
                        ExpAs = Settings.ExportAs.vCard;
                        break;

                    case "ics":
                        ExpAs = Settings.ExportAs.ICS;
                        break;

                    // "googlecsv" and "yahoocsv" are separate export types from plain "csv".
                    case "googlecsv":
                        ExpAs = Settings.ExportAs.GoogleCSV;
                        break;

                    case "yahoocsv":
                        ExpAs = Settings.ExportAs.YahooCSV;
                        break;

                    case "wab":
                        ExpAs = Settings.ExportAs.Wab;
                        break;

                    case "mht":
                        ExpAs = Settings.ExportAs.MHT;
                        break;

                    case "txt":
                        ExpAs = Settings.ExportAs.TXT;
                        break;

                    // "document" sets DOCUMENT, the type for which SetOtherExportOptionView shows
                    // groupBox1.
                    case "document":
                        ExpAs = Settings.ExportAs.DOCUMENT;
                        break;
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SetSelectedExportType", Ex);
            }
        }


    }
}
