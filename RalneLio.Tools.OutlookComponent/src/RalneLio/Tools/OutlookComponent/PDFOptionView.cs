/*
 * Collects PDF export preferences from the user and returns them through PageDetails as a
 * PDFSettings object: four page margins, paper orientation, page size and whether to include the
 * internet message header. The default constructor asks the presenter for page-size entries keyed
 * by a file-name constant and fills the combo box with them. It then seeds PageDetails with 2.0
 * margins, Landscape and Letter, which match the designer defaults of the controls. The copy
 * constructor rebuilds the same list and copies control state from another view. Save checks that
 * each margin is a number from 0 to 10, replaces PageDetails with a new object built from the
 * controls, and closes the form. Cancel closes the form without touching PageDetails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools;
using TORTEZA.Writer.SysWriterCommon;
using RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter;
using SelriVel.Search.FastSearch;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// A form displayed to take preferences like OrientationType, SizeType and Margins
    /// from user for writing records as a PDF file
    /// </summary>
    public class PDFOptionView : Form
    {
        #region<Variables>

        /// <summary>
        /// Settings handed back to the caller through PageDetails. The constructors seed them, and
        /// Save replaces them with a new instance, so a reference taken before Save keeps the old
        /// values.
        /// </summary>
        PDFSettings m_objpdfPageDetails = null;
        /// <summary>
        /// Presenter built around this view; in this class it only supplies the page-size entries
        /// for the combo box.
        /// </summary>
        PDFOptionViewPresenter m_objPresenter = null;

        #endregion

        #region <Properties>

        /// <summary>
        /// PageDetails Variable
        /// </summary>
        internal PDFSettings PageDetails
        {
            // Read after the form closes to get the chosen options. Until a Save succeeds, it
            // holds the values set by the constructor.
            get { return m_objpdfPageDetails; }
        }

        /// <summary>
        /// Write-only setters like this one relabel a control without exposing it. Each one just
        /// assigns the control's Text.
        /// </summary>
        internal string grbMargineText
        {
            set{ grbMargine.Text = value; }
        }
        internal string grbPageFormatText
        {
            set{ grbPageFormat.Text = value; }
        }

        internal string grbPageSizeText
        {
            set{ grbPageSize.Text = value; }
        }

        internal string sysLabel_TitleText
        {
            set{ sysLabel_Title.Text = value;}
        }

        internal string sysButton_SaveText
        {
            set{ sysButton_Save.Text = value;}
        }
        /// <summary>
        /// Despite its name, this sets the caption of the MIME-content check box.
        /// </summary>
        internal string chkbxMessageHdr_Text
        {
            set { chbxMimeView.Text = value; }
        }
        internal string sysButton_CancelText
        {
            set{ sysButton_Cancel.Text = value; }
        }

        internal string BotMarginText
        {
            set{ lblBottom.Text = value; }
        }

        internal string LeftMarginText
        {
            set{ lblLeft.Text = value; }
        }

        internal string RightMarginText
        {
            set{ lblRight.Text = value; }
        }

        internal string TopMarginText
        {
            set{ lblTop.Text = value;}
        }

        internal string rdbLandscapeText
        {
            set{ rdbLandscape.Text = value; }
        }

        internal string rdbPortraitText
        {
            set{ rdbPortrait.Text = value;}
        }
        #endregion

        #region <IDs>

        /// <summary>
        /// Required designer variable.
        /// </summary>	
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Root layout with three rows holding the title bar, the options area and the button bar.
        /// The rows take roughly 9%, 81% and 10% of the form height.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tblpnlMain;

        #endregion

        /// <summary>
        /// Public default constructor
        /// </summary>
        public PDFOptionView()
        {
            //
            // Required for Windows Form Designer support
            //
            Dictionary<string, string> Dict = null;
            // Controls must exist before the combo box is filled and before the presenter is given
            // this view.
            InitializeComponent();
            m_objpdfPageDetails = new PDFSettings();
            m_objPresenter = new PDFOptionViewPresenter(this);
 
            Dict = m_objPresenter.GetComboBoxEntries_XML(Common.Writer.PDF_XML_File_NAME);
            
            if (Dict != null)
            {
                // Each dictionary entry becomes one combo item built from its value and key, added
                // in the dictionary's enumeration order.
                foreach (string key in Dict.Keys)
                {
                    cmBoxPageSize.Items.Add(new ComboBoxItem(Dict[key], key));
                }

                //single time only PageSize is displayed, so always selecting first one.
                cmBoxPageSize.SelectedIndex = 0; 
            }
            
            //setting default values for PageDetails like margins
            m_objpdfPageDetails.Bottom_Margin = "2.0";
            m_objpdfPageDetails.Left_Margin = "2.0";
            m_objpdfPageDetails.Right_Margin = "2.0";
            m_objpdfPageDetails.Top_Margin = "2.0";
            // Landscape matches the radio button the designer checks. Paper_Size, however, is the
            // literal "Letter" whatever item ends up at index 0 of the combo box.
            m_objpdfPageDetails.Paper_Orientation = "Landscape";
            m_objpdfPageDetails.Paper_Size = "Letter";
        }

        /// <summary>
        /// Copy Object
        /// </summary>
        /// <param name="p_copyObj">Object to copy value from</param>
        public PDFOptionView(PDFOptionView p_copyObj)
        {
            //
            // Required for Windows Form Designer support
            //
            Dictionary<string, string> Dict = null;
            // Field initializers leave both members null at this point, so these checks give the
            // copy its own settings object and presenter.
            InitializeComponent();
            if(m_objpdfPageDetails == null)
            {
                m_objpdfPageDetails = new PDFSettings();
            }
            if(m_objPresenter == null)
            {
                m_objPresenter = new PDFOptionViewPresenter(this);
            }
            // The list is rebuilt from the same source rather than copied. Copying the source's
            // selected index therefore lines up only when both lists hold the same entries in the
            // same order.
            Dict = m_objPresenter.GetComboBoxEntries_XML(Common.Writer.PDF_XML_File_NAME);
            if (Dict != null)
            {
                foreach (string key in Dict.Keys)
                {
                    cmBoxPageSize.Items.Add(new ComboBoxItem(Dict[key], key));
                }
                //copying index of other class's cmBoxPageSize
                cmBoxPageSize.SelectedIndex = p_copyObj.cmBoxPageSize.SelectedIndex;
            }
            //copying margins properties
            tbxBottomMargin.Text = p_copyObj.tbxBottomMargin.Text;
            // Each margin goes into both the text box and PageDetails. Setting Text fires that
            // box's TextChanged check, which can blank the box, but PageDetails still receives the
            // source text unchanged.
            m_objpdfPageDetails.Bottom_Margin = p_copyObj.tbxBottomMargin.Text;
            tbxLeftMargin.Text = p_copyObj.tbxLeftMargin.Text;
            m_objpdfPageDetails.Left_Margin = p_copyObj.tbxLeftMargin.Text;
            tbxRightMargin.Text = p_copyObj.tbxRightMargin.Text;
            m_objpdfPageDetails.Right_Margin = p_copyObj.tbxRightMargin.Text;
            tbxTopMargin.Text = p_copyObj.tbxTopMargin.Text;
            m_objpdfPageDetails.Top_Margin = p_copyObj.tbxTopMargin.Text;

            //copying radio button properties
            if (p_copyObj.rdbLandscape.Checked)
            {
                // Radio buttons in the same group box uncheck each other, so setting one is
                // enough. If neither is checked in the source, Paper_Orientation stays unset.
                rdbLandscape.Checked = true;
                m_objpdfPageDetails.Paper_Orientation = "Landscape";
            }
            else if (p_copyObj.rdbPortrait.Checked)
            {
                rdbPortrait.Checked = true;
                m_objpdfPageDetails.Paper_Orientation = "Portrait";
            }
            
            // Paper_Size is taken here from the string form of the source's selected item, not
            // from ItemName as Save does.
            cmBoxPageSize.SelectedItem = p_copyObj.cmBoxPageSize.SelectedItem;
            // Paper_Size is only copied when p_copyObj has a selected page size.
            if (p_copyObj.cmBoxPageSize.SelectedItem != null)
                m_objpdfPageDetails.Paper_Size = p_copyObj.cmBoxPageSize.SelectedItem.ToString();
            // Only a checked state is copied to the check box. MIMEView in PageDetails is not set
            // here; Save fills it in.
            if (p_copyObj.chbxMimeView.Checked)
                chbxMimeView.Checked = true;
        }
        /// <summary>
        /// To save value of options
        /// </summary>
        /// <param name="sender">Contains details of sending object</param>
        /// <param name="e">Contains details that the event was raised</param>
        private void sysButton_Save_Click(object sender, EventArgs e)
        {
            // Margins are checked in the order top, bottom, left, right. The first failure shows
            // an alert, resets all four boxes to 2.0 and returns with the form still open. Bounds
            // are inclusive, so 0 and 10 both pass. Example: top "12" and bottom "3" gives 12 >
            // 10, so the alert appears and bottom is reset to 2.0 as well.
            double l_dblText = 0;
            string l_strDeaultMargin = "2.0";
            try
            {
                // An empty box skips validation entirely and is later stored as an empty string.
                if (!string.IsNullOrEmpty(tbxTopMargin.Text))
                {
                    l_dblText = 0;
                    if (double.TryParse(tbxTopMargin.Text, out l_dblText))
                    {
                        if (l_dblText > 10 || l_dblText < 0) //for maximum setting of Top_Margin
                        {
                            SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.PDFEXPORTVIEW_MSG_INVALID_MARGIN, Choice.OK, IconType.Information);
                            ResetMargins(l_strDeaultMargin);
                            return;
                        }
                        
                    }
                    else //for invalid input 
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.PDFEXPORTVIEW_MSG_INVALID_MARGIN, Choice.OK, IconType.Information);
                        ResetMargins(l_strDeaultMargin);
                        return;
                    } 
                }

                if (!string.IsNullOrEmpty(tbxBottomMargin.Text))
                {
                    l_dblText = 0;
                    if (double.TryParse(tbxBottomMargin.Text, out l_dblText))
                    {
                        if (l_dblText > 10 || l_dblText < 0) //for maximum setting of Bottom_Margin
                        {
                            SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.PDFEXPORTVIEW_MSG_INVALID_MARGIN, Choice.OK, IconType.Information);
                            ResetMargins(l_strDeaultMargin);
                            return;
                        }

                    }
                    else //for invalid input 
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.PDFEXPORTVIEW_MSG_INVALID_MARGIN, Choice.OK, IconType.Information);
                        ResetMargins(l_strDeaultMargin);
                        return;
                    }
                }

                if (!string.IsNullOrEmpty(tbxLeftMargin.Text))
                {
                    l_dblText = 0;
                    if (double.TryParse(tbxLeftMargin.Text, out l_dblText))
                    {
                        if (l_dblText > 10 || l_dblText < 0) //for maximum setting of Left_Margin
                        {
                            SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.PDFEXPORTVIEW_MSG_INVALID_MARGIN, Choice.OK, IconType.Information);
                            ResetMargins(l_strDeaultMargin);
                            return;
                        }

                    }
                    else //for invalid input 
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.PDFEXPORTVIEW_MSG_INVALID_MARGIN, Choice.OK, IconType.Information);
                        ResetMargins(l_strDeaultMargin);
                        return;
                    }
                }

                if (!string.IsNullOrEmpty(tbxRightMargin.Text))
                {
                    l_dblText = 0;
                    if (double.TryParse(tbxRightMargin.Text, out l_dblText))
                    {
                        if (l_dblText > 10 || l_dblText < 0) //for maximum setting of Right_Margin
                        {
                            SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.PDFEXPORTVIEW_MSG_INVALID_MARGIN, Choice.OK, IconType.Information);
                            ResetMargins(l_strDeaultMargin);
                            return;
                        }

                    }
                    else //for invalid input 
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.PDFEXPORTVIEW_MSG_INVALID_MARGIN, Choice.OK, IconType.Information);
                        ResetMargins(l_strDeaultMargin);
                        return;
                    }
                }

                // The new object is built only after all four margins pass. A rejected Save
                // therefore leaves the previous PageDetails untouched.
                m_objpdfPageDetails = new PDFSettings();

                // If neither radio button is checked, Paper_Orientation keeps the new object's
                // default.
                if(rdbPortrait.Checked)
                    m_objpdfPageDetails.Paper_Orientation = "Portrait";
                else if(rdbLandscape.Checked)
                    m_objpdfPageDetails.Paper_Orientation = "Landscape";

                //Trimming string as windows doesn't trim it's vaue
                m_objpdfPageDetails.Top_Margin = tbxTopMargin.Text.Trim();
                m_objpdfPageDetails.Bottom_Margin = tbxBottomMargin.Text.Trim();
                m_objpdfPageDetails.Left_Margin = tbxLeftMargin.Text.Trim();
                m_objpdfPageDetails.Right_Margin = tbxRightMargin.Text.Trim();

                // The check box state is stored as a bool, unlike the string-valued margins and
                // orientation.
                m_objpdfPageDetails.MIMEView = chbxMimeView.Checked;

                // Close runs only after every field is assigned. Any exception before this point
                // is caught below, and the form stays open.
                m_objpdfPageDetails.Paper_Size = ((ComboBoxItem)cmBoxPageSize.SelectedItem).ItemName;
                this.Close();

            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Gives all four boxes the same value. Save uses this, so a single bad margin discards
        /// every margin the user typed. Each assignment fires that box's TextChanged check, and a
        /// numeric value such as "2.0" passes it.
        /// </summary>
        private void ResetMargins(string f_strDefaultMargin)
        {
            tbxTopMargin.Text = f_strDefaultMargin;
            tbxBottomMargin.Text = f_strDefaultMargin;
            tbxLeftMargin.Text = f_strDefaultMargin;
            tbxRightMargin.Text = f_strDefaultMargin;
        }
        /// <summary>
        /// To cancel form
        /// </summary>
        /// <param name="sender">Contains details of sending object</param>
        /// <param name="e">Contains details that the event was raised</param>
        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {
            // Dispose after Close also releases the form's controls. PageDetails is a plain field,
            // so the caller can still read it, and it holds the constructor's values.
            Close();
            Dispose();
        }

        /// <summary>
        /// To check the validity of entered TopMargin
        /// </summary>
        /// <param name="sender">Contains details of sending object</param>
        /// <param name="e">Contains details that the event was raised</param>
        private void tbxTopMargin_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit. Text that does not parse as a double, such as a lone minus sign
            // typed mid-entry, is cleared, so the box holds either a number or nothing. The 0 to
            // 10 range is not checked here; Save does that.
            double l_dblText = 0;
            if(!double.TryParse(tbxTopMargin.Text,out l_dblText))
            {
                tbxTopMargin.Text = string.Empty;
            }

        }

        /// <summary>
        /// To check the validity of entered LeftMargin
        /// </summary>
        /// <param name="sender">Contains details of sending object</param>
        /// <param name="e">Contains details that the event was raised</param>
        private void tbxLeftMargin_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the top margin box: any unparsable text is cleared at once.
            double l_dblText = 0;
            if (!double.TryParse(tbxLeftMargin.Text, out l_dblText))
            {
                tbxLeftMargin.Text = string.Empty;
            }
        }

        /// <summary>
        /// To check the validity of entered BottomMargin
        /// </summary>
        /// <param name="sender">Contains details of sending object</param>
        /// <param name="e">Contains details that the event was raised</param>
        private void tbxBottomMargin_TextChanged(object sender, EventArgs e)
        {
            // Same rule for the bottom margin box.
            double l_dblText = 0;
            if (!double.TryParse(tbxBottomMargin.Text, out l_dblText))
            {
                tbxBottomMargin.Text = string.Empty;
            }
        }

        /// <summary>
        /// To check the validity of entered RightMargin
        /// </summary>
        /// <param name="sender">Contains details of sending object</param>
        /// <param name="e">Contains details that the event was raised</param>
        private void tbxRightMargin_TextChanged(object sender, EventArgs e)
        {
            // Same rule for the right margin box.
            double l_dblText = 0;
            if (!double.TryParse(tbxRightMargin.Text, out l_dblText))
            {
                tbxRightMargin.Text = string.Empty;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On an explicit dispose, the designer container is released first, and then Form
            // disposes its own controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalneLio.Tools.OutlookComponent.PDFOptionView));
            this.tblpnlMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButton_Cancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_Save = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanel_Title = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPictureBoxPrinoVexIcon = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysLabel_Title = new GalneVan.Tools.SysButton.SysLabel();
            this.pnlMiddle = new GalneVan.Tools.SysPanel.SysPanel();
            this.tblpnlMiddle = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.chbxMimeView = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.pnlBottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.grbPageSize = new System.Windows.Forms.GroupBox();
            this.cmBoxPageSize = new System.Windows.Forms.ComboBox();
            this.grbPageFormat = new System.Windows.Forms.GroupBox();
            this.rdbLandscape = new System.Windows.Forms.RadioButton();
            this.rdbPortrait = new System.Windows.Forms.RadioButton();
            this.pnlTop = new GalneVan.Tools.SysPanel.SysPanel();
            this.grbMargine = new System.Windows.Forms.GroupBox();
            this.lblBottom = new GalneVan.Tools.SysButton.SysLabel();
            this.lblRight = new GalneVan.Tools.SysButton.SysLabel();
            this.lblLeft = new GalneVan.Tools.SysButton.SysLabel();
            this.lblTop = new GalneVan.Tools.SysButton.SysLabel();
            this.tbxRightMargin = new System.Windows.Forms.TextBox();
            this.tbxLeftMargin = new System.Windows.Forms.TextBox();
            this.tbxBottomMargin = new System.Windows.Forms.TextBox();
            this.tbxTopMargin = new System.Windows.Forms.TextBox();
            this.tblpnlMain.SuspendLayout();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).BeginInit();
            this.pnlMiddle.SuspendLayout();
            this.tblpnlMiddle.SuspendLayout();
            this.sysPanel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.grbPageSize.SuspendLayout();
            this.grbPageFormat.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.grbMargine.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblpnlMain
            // 
            this.tblpnlMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblpnlMain.ColumnCount = 1;
            this.tblpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlMain.Controls.Add(this.sysPanel_Bottom, 0, 2);
            this.tblpnlMain.Controls.Add(this.sysPanel_Title, 0, 0);
            this.tblpnlMain.Controls.Add(this.pnlMiddle, 0, 1);
            this.tblpnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlMain.Location = new System.Drawing.Point(0, 0);
            this.tblpnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnlMain.Name = "tblpnlMain";
            this.tblpnlMain.RowCount = 3;
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.060403F));
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.20805F));
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.731544F));
            this.tblpnlMain.Size = new System.Drawing.Size(591, 299);
            this.tblpnlMain.TabIndex = 0;
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = ((System.Drawing.Image)(RalneLio.Tools.OutlookComponent.Properties.Resources.back3));
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Cancel);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Save);
            this.sysPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(1, 268);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(589, 30);
            this.sysPanel_Bottom.TabIndex = 2;
            // 
            // sysButton_Cancel
            // 
            this.sysButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Cancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Cancel.Location = new System.Drawing.Point(501, 5);
            this.sysButton_Cancel.Name = "sysButton_Cancel";
            this.sysButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Cancel.TabIndex = 1;
            this.sysButton_Cancel.Text = "Cancel";
            this.sysButton_Cancel.UseCompatibleTextRendering = true;
            this.sysButton_Cancel.UseVisualStyleBackColor = true;
            this.sysButton_Cancel.Click += new System.EventHandler(this.sysButton_Cancel_Click);
            // 
            // sysButton_Save
            // 
            this.sysButton_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Save.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Save.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Save.Location = new System.Drawing.Point(414, 5);
            this.sysButton_Save.Name = "sysButton_Save";
            this.sysButton_Save.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Save.TabIndex = 0;
            this.sysButton_Save.Text = "Save";
            this.sysButton_Save.UseCompatibleTextRendering = true;
            this.sysButton_Save.UseVisualStyleBackColor = true;
            this.sysButton_Save.Click += new System.EventHandler(this.sysButton_Save_Click);
            // 
            // sysPanel_Title
            // 
            this.sysPanel_Title.BackgroundImage = ((System.Drawing.Image)(RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack));
            this.sysPanel_Title.Controls.Add(this.sysPictureBoxPrinoVexIcon);
            this.sysPanel_Title.Controls.Add(this.sysLabel_Title);
            this.sysPanel_Title.DoubleBuffer = false;
            this.sysPanel_Title.IsCurledEdge = false;
            this.sysPanel_Title.Location = new System.Drawing.Point(1, 1);
            this.sysPanel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Title.Movable = true;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Title.Size = new System.Drawing.Size(589, 26);
            this.sysPanel_Title.TabIndex = 1;
            // 
            // sysPictureBoxPrinoVexIcon
            // 
            this.sysPictureBoxPrinoVexIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysPictureBoxPrinoVexIcon.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxPrinoVexIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPictureBoxPrinoVexIcon.BackgroundImage")));
            this.sysPictureBoxPrinoVexIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPictureBoxPrinoVexIcon.Location = new System.Drawing.Point(0, 5);
            this.sysPictureBoxPrinoVexIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxPrinoVexIcon.Name = "sysPictureBoxPrinoVexIcon";
            this.sysPictureBoxPrinoVexIcon.Size = new System.Drawing.Size(15, 15);
            this.sysPictureBoxPrinoVexIcon.TabIndex = 69;
            this.sysPictureBoxPrinoVexIcon.TabStop = false;
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.AutoSize = true;
            this.sysLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Title.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Title.Location = new System.Drawing.Point(16, 4);
            this.sysLabel_Title.Movable = true;
            this.sysLabel_Title.Name = "sysLabel_Title";
            this.sysLabel_Title.Size = new System.Drawing.Size(115, 15);
            this.sysLabel_Title.TabIndex = 0;
            this.sysLabel_Title.Text = "PDF Export Options";
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Controls.Add(this.tblpnlMiddle);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.DoubleBuffer = false;
            this.pnlMiddle.IsCurledEdge = false;
            this.pnlMiddle.Location = new System.Drawing.Point(1, 28);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMiddle.Movable = false;
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlMiddle.Size = new System.Drawing.Size(589, 239);
            this.pnlMiddle.TabIndex = 3;
            // 
            // tblpnlMiddle
            // 
            this.tblpnlMiddle.ColumnCount = 1;
            this.tblpnlMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlMiddle.Controls.Add(this.sysPanel1, 0, 2);
            this.tblpnlMiddle.Controls.Add(this.pnlTop, 0, 0);
            this.tblpnlMiddle.Controls.Add(this.pnlBottom, 0, 1);
            this.tblpnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlMiddle.Location = new System.Drawing.Point(0, 0);
            this.tblpnlMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnlMiddle.Name = "tblpnlMiddle";
            this.tblpnlMiddle.RowCount = 3;
            this.tblpnlMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.51464F));
            this.tblpnlMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.58577F));
            this.tblpnlMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.89958F));
            this.tblpnlMiddle.Size = new System.Drawing.Size(589, 239);
            this.tblpnlMiddle.TabIndex = 0;
            // 
            // sysPanel1
            // 
            this.sysPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanel1.Controls.Add(this.chbxMimeView);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 199);
            this.sysPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new System.Drawing.Size(589, 40);
            this.sysPanel1.TabIndex = 2;
            // 
            // chbxMimeView
            // 
            this.chbxMimeView.AutoSize = true;
            this.chbxMimeView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxMimeView.ForeColor = System.Drawing.Color.MidnightBlue;
            this.chbxMimeView.Location = new System.Drawing.Point(19, 12);
            this.chbxMimeView.Name = "chbxMimeView";
            this.chbxMimeView.Size = new System.Drawing.Size(305, 17);
            this.chbxMimeView.TabIndex = 0;
            this.chbxMimeView.Text = "Include Internet Message Header(MIME Content)";
            this.chbxMimeView.UseVisualStyleBackColor = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.pnlBottom.Controls.Add(this.grbPageSize);
            this.pnlBottom.Controls.Add(this.grbPageFormat);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.DoubleBuffer = false;
            this.pnlBottom.IsCurledEdge = false;
            this.pnlBottom.Location = new System.Drawing.Point(0, 103);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Movable = false;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlBottom.Size = new System.Drawing.Size(589, 96);
            this.pnlBottom.TabIndex = 1;
            // 
            // grbPageSize
            // 
            this.grbPageSize.Controls.Add(this.cmBoxPageSize);
            this.grbPageSize.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbPageSize.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grbPageSize.Location = new System.Drawing.Point(293, 18);
            this.grbPageSize.Name = "grbPageSize";
            this.grbPageSize.Size = new System.Drawing.Size(285, 73);
            this.grbPageSize.TabIndex = 4;
            this.grbPageSize.TabStop = false;
            this.grbPageSize.Text = "Page Size";
            // 
            // cmBoxPageSize
            // 
            this.cmBoxPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxPageSize.FormattingEnabled = true;
            this.cmBoxPageSize.Location = new System.Drawing.Point(27, 31);
            this.cmBoxPageSize.Name = "cmBoxPageSize";
            this.cmBoxPageSize.Size = new System.Drawing.Size(169, 21);
            this.cmBoxPageSize.TabIndex = 0;
            // 
            // grbPageFormat
            // 
            this.grbPageFormat.Controls.Add(this.rdbLandscape);
            this.grbPageFormat.Controls.Add(this.rdbPortrait);
            this.grbPageFormat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbPageFormat.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grbPageFormat.Location = new System.Drawing.Point(9, 18);
            this.grbPageFormat.Name = "grbPageFormat";
            this.grbPageFormat.Size = new System.Drawing.Size(270, 73);
            this.grbPageFormat.TabIndex = 3;
            this.grbPageFormat.TabStop = false;
            this.grbPageFormat.Text = "Paper Orientation";
            // 
            // rdbLandscape
            // 
            this.rdbLandscape.AutoSize = true;
            this.rdbLandscape.Checked = true;
            this.rdbLandscape.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbLandscape.ForeColor = System.Drawing.Color.Black;
            this.rdbLandscape.Location = new System.Drawing.Point(40, 20);
            this.rdbLandscape.Name = "rdbLandscape";
            this.rdbLandscape.Size = new System.Drawing.Size(76, 17);
            this.rdbLandscape.TabIndex = 1;
            this.rdbLandscape.TabStop = true;
            this.rdbLandscape.Text = "Landscape";
            this.rdbLandscape.UseVisualStyleBackColor = true;
            // 
            // rdbPortrait
            // 
            this.rdbPortrait.AutoSize = true;
            this.rdbPortrait.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbPortrait.ForeColor = System.Drawing.Color.Black;
            this.rdbPortrait.Location = new System.Drawing.Point(40, 43);
            this.rdbPortrait.Name = "rdbPortrait";
            this.rdbPortrait.Size = new System.Drawing.Size(61, 17);
            this.rdbPortrait.TabIndex = 0;
            this.rdbPortrait.Text = "Portrait";
            this.rdbPortrait.UseVisualStyleBackColor = true;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.pnlTop.Controls.Add(this.grbMargine);
            this.pnlTop.DoubleBuffer = false;
            this.pnlTop.IsCurledEdge = false;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Movable = false;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlTop.Size = new System.Drawing.Size(589, 103);
            this.pnlTop.TabIndex = 0;
            // 
            // grbMargine
            // 
            this.grbMargine.Controls.Add(this.lblBottom);
            this.grbMargine.Controls.Add(this.lblRight);
            this.grbMargine.Controls.Add(this.lblLeft);
            this.grbMargine.Controls.Add(this.lblTop);
            this.grbMargine.Controls.Add(this.tbxRightMargin);
            this.grbMargine.Controls.Add(this.tbxLeftMargin);
            this.grbMargine.Controls.Add(this.tbxBottomMargin);
            this.grbMargine.Controls.Add(this.tbxTopMargin);
            this.grbMargine.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbMargine.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grbMargine.Location = new System.Drawing.Point(9, 11);
            this.grbMargine.Margin = new System.Windows.Forms.Padding(0);
            this.grbMargine.Name = "grbMargine";
            this.grbMargine.Size = new System.Drawing.Size(569, 87);
            this.grbMargine.TabIndex = 2;
            this.grbMargine.TabStop = false;
            this.grbMargine.Text = "Margin (max upto 10.0 inches)";
            // 
            // lblBottom
            // 
            this.lblBottom.AutoSize = true;
            this.lblBottom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBottom.Location = new System.Drawing.Point(37, 61);
            this.lblBottom.Movable = false;
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(76, 13);
            this.lblBottom.TabIndex = 11;
            this.lblBottom.Text = "Bottom Margin";
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = true;
            this.lblRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRight.Location = new System.Drawing.Point(281, 61);
            this.lblRight.Movable = false;
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(67, 13);
            this.lblRight.TabIndex = 10;
            this.lblRight.Text = "Right Margin";
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeft.Location = new System.Drawing.Point(281, 25);
            this.lblLeft.Movable = false;
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(61, 13);
            this.lblLeft.TabIndex = 9;
            this.lblLeft.Text = "Left Margin";
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTop.Location = new System.Drawing.Point(37, 25);
            this.lblTop.Movable = false;
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(60, 13);
            this.lblTop.TabIndex = 8;
            this.lblTop.Text = "Top Margin";
            // 
            // tbxRightMargin
            // 
            this.tbxRightMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxRightMargin.Location = new System.Drawing.Point(383, 53);
            this.tbxRightMargin.MaxLength = 4;
            this.tbxRightMargin.Name = "tbxRightMargin";
            this.tbxRightMargin.Size = new System.Drawing.Size(87, 21);
            this.tbxRightMargin.TabIndex = 7;
            this.tbxRightMargin.Text = "2.0";
            this.tbxRightMargin.TextChanged += new System.EventHandler(this.tbxRightMargin_TextChanged);
            // 
            // tbxLeftMargin
            // 
            this.tbxLeftMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxLeftMargin.Location = new System.Drawing.Point(383, 18);
            this.tbxLeftMargin.MaxLength = 4;
            this.tbxLeftMargin.Name = "tbxLeftMargin";
            this.tbxLeftMargin.Size = new System.Drawing.Size(87, 21);
            this.tbxLeftMargin.TabIndex = 6;
            this.tbxLeftMargin.Text = "2.0";
            this.tbxLeftMargin.TextChanged += new System.EventHandler(this.tbxLeftMargin_TextChanged);
            // 
            // tbxBottomMargin
            // 
            this.tbxBottomMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxBottomMargin.Location = new System.Drawing.Point(129, 53);
            this.tbxBottomMargin.MaxLength = 4;
            this.tbxBottomMargin.Name = "tbxBottomMargin";
            this.tbxBottomMargin.Size = new System.Drawing.Size(87, 21);
            this.tbxBottomMargin.TabIndex = 5;
            this.tbxBottomMargin.Text = "2.0";
            this.tbxBottomMargin.TextChanged += new System.EventHandler(this.tbxBottomMargin_TextChanged);
            // 
            // tbxTopMargin
            // 
            this.tbxTopMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxTopMargin.Location = new System.Drawing.Point(129, 18);
            this.tbxTopMargin.MaxLength = 4;
            this.tbxTopMargin.Name = "tbxTopMargin";
            this.tbxTopMargin.Size = new System.Drawing.Size(87, 21);
            this.tbxTopMargin.TabIndex = 4;
            this.tbxTopMargin.Text = "2.0";
            this.tbxTopMargin.TextChanged += new System.EventHandler(this.tbxTopMargin_TextChanged);
            // 
            // PDFOptionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 299);
            this.Controls.Add(this.tblpnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PDFOptionView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDFOptionView";
            this.tblpnlMain.ResumeLayout(false);
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysPanel_Title.ResumeLayout(false);
            this.sysPanel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).EndInit();
            this.pnlMiddle.ResumeLayout(false);
            this.tblpnlMiddle.ResumeLayout(false);
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel1.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.grbPageSize.ResumeLayout(false);
            this.grbPageFormat.ResumeLayout(false);
            this.grbPageFormat.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.grbMargine.ResumeLayout(false);
            this.grbMargine.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer-created controls. InitializeComponent assigns each one before any constructor
        /// code reads them.
        /// </summary>
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Title;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxPrinoVexIcon;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Title;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysButton sysButton_Cancel;
        private GalneVan.Tools.SysButton.SysButton sysButton_Save;
        private GalneVan.Tools.SysPanel.SysPanel pnlMiddle;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tblpnlMiddle;
        private GalneVan.Tools.SysPanel.SysPanel pnlTop;
        private GalneVan.Tools.SysPanel.SysPanel pnlBottom;
        private System.Windows.Forms.GroupBox grbMargine;
        /// <summary>
        /// Each margin box has MaxLength 4, so entries fit forms such as "10.0" or "2.25".
        /// </summary>
        private System.Windows.Forms.TextBox tbxRightMargin;
        private System.Windows.Forms.TextBox tbxLeftMargin;
        private System.Windows.Forms.TextBox tbxBottomMargin;
        private System.Windows.Forms.TextBox tbxTopMargin;
        private System.Windows.Forms.GroupBox grbPageSize;
        /// <summary>
        /// DropDownList style allows only list items to be chosen, so SelectedItem is either one of
        /// the added items or null.
        /// </summary>
        private System.Windows.Forms.ComboBox cmBoxPageSize;
        private System.Windows.Forms.GroupBox grbPageFormat;
        /// <summary>
        /// Public, unlike the other controls, so code outside this class can read or set the
        /// orientation directly.
        /// </summary>
        public System.Windows.Forms.RadioButton rdbLandscape;
        public System.Windows.Forms.RadioButton rdbPortrait;
        private GalneVan.Tools.SysButton.SysLabel lblBottom;
        private GalneVan.Tools.SysButton.SysLabel lblRight;
        private GalneVan.Tools.SysButton.SysLabel lblLeft;
        private GalneVan.Tools.SysButton.SysLabel lblTop;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        /// <summary>
        /// Its Checked state becomes MIMEView in PageDetails when Save succeeds.
        /// </summary>
        private GalneVan.Tools.SysCheckBox.SysCheckBox chbxMimeView;

        #endregion
    }
}
