/*
 * Shows a borderless dialog that lists each processed source path with the number of mail files
 * extracted from it, and can save that list as a CSV file in a folder the user picks. The
 * constructor builds the controls and passes the form to ExtractionReportPresenter, which fills in
 * the captions. It then reads the grid columns from an encrypted XML file and prepares the grid's
 * cached DataTable. Callers on any thread add rows through AddExtractRecord, which moves to the UI
 * thread, has the presenter append to the cache, and calls UpdateGrid to refresh the virtual-mode
 * grid. Saving passes the grid and a newly built file path to the presenter.
 */
using System; 
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using GalneVan.Tools;
using Logger;
using TORTEZA.MailExaminerCommon;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Rows are held in the grid's m_dtCacheSource table. InitializeDataTable creates it,
    /// AddExtractRecord appends to it, and UpdateGrid shows it.
    /// </summary>
    public class ExtractionReport : Form
    {
        #region Delegates
        /// <summary>
        /// Matches the signature of AddExtractRecord so that Invoke can call it again on the UI
        /// thread.
        /// </summary>
        private delegate void Del_AddExtractRecord(string p_strSourcePath, int p_intMailFilesCount);
        /// <summary>
        /// Same marshalling delegate for UpdateGrid, which takes no arguments.
        /// </summary>
        private delegate void Del_UpdateGrid();        
        #endregion

        #region Variables
        /// <summary>
        /// Created in the constructor. It sets the captions, appends rows to the cache and writes
        /// the saved report.
        /// </summary>
        private ExtractionReportPresenter m_objExtrctReprtPresentr;
        /// <summary>
        /// Taken from the shared structures instance, and every catch block in this form logs
        /// through it.
        /// </summary>
        private ExceptionLogger LogObj;
        /// <summary>
        /// Comes from GetInstance and is used here only to get the logger.
        /// </summary>
        private RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures m_objCommonStruct;
        /// <summary>
        /// Created before the presenter exists, so BtnSaveToolTipText always has a ToolTip to write
        /// to.
        /// </summary>
        private ToolTip m_objToolTip;

        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelTop;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Header;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelBottom;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Runs in virtual mode and is read-only; its cached DataTable holds the rows it displays.
        /// </summary>
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridViewExtractReport;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnlBase;
        #endregion

        #region Initialization
        public ExtractionReport()
        {
            InitializeComponent();

            this.m_objToolTip = new System.Windows.Forms.ToolTip();

            // A shared instance is returned by GetInstance rather than created for each form.
            this.m_objCommonStruct = RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures.GetInstance();
            this.LogObj = this.m_objCommonStruct.GetLoggerInstance();

            // The presenter needs this form to set the label properties, so it is created after
            // InitializeComponent has built the controls.
            m_objExtrctReprtPresentr = new ExtractionReportPresenter(this);
            m_objExtrctReprtPresentr.ReadLabelsFromResourceFile();
            // Grid columns come from the encrypted XML before the data table exists; when the file
            // path is empty or the file is missing, no grid columns are created.
            InitializeGridView();
            InitializeDataTable();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setter-only properties such as this one let the presenter change captions without
        /// reaching the controls themselves.
        /// </summary>
        internal String BtnOKText
        {
            set
            {
                btnOK.Text = value;
            }
        }
        internal String FormText
        {
            set
            {
                this.Text = value;
            }
        }
        internal String Label_HeaderText
        {
            set
            {
                sysLabel_Header.Text = value;
            }
        }
        internal String btnSaveText
        {
            set
            {
                btnSave.Text = value;
            }
        }

        /// <summary>
        /// Tool tip text of the save button
        /// </summary>
        public string BtnSaveToolTipText
        {
            // SetToolTip replaces any tip text already set for btnSave, so later calls overwrite
            // earlier ones.
            set
            {
                this.m_objToolTip.SetToolTip(btnSave, value);
            }
        }
        #endregion

        internal void AddExtractRecord(string p_strSourcePath, int p_intMailFilesCount)
        {
            // Rows may arrive from worker threads; the call is re-posted to the UI thread with
            // Invoke, which blocks the caller until the row has been added.
            if (this.InvokeRequired)
            {
                // The array order must match Del_AddExtractRecord, path first and count second,
                // because Invoke passes the arguments by position.
                Object[] objArray = new Object[2];
                objArray[0] = p_strSourcePath;
                objArray[1] = p_intMailFilesCount;
                // The delegate points back at this method, and the repeated call now runs on the
                // UI thread, so it takes the else branch.
                this.Invoke(new Del_AddExtractRecord(AddExtractRecord), objArray);
            }
            else
            {
                // This local exists only to serve as the ref argument that AddRow requires.
                DataTable objcurrentDatatable = null;
                // Rows go into the grid's cached DataTable rather than into the grid directly;
                // UpdateGrid then pushes the cache to the virtual-mode grid.
                objcurrentDatatable = sysDataGridViewExtractReport.m_dtCacheSource;
                m_objExtrctReprtPresentr.AddRow(ref objcurrentDatatable, p_strSourcePath, p_intMailFilesCount);
                // The grid is refreshed once for every row added, not once per batch.
                UpdateGrid();
            }
        }

        private void InitializeGridView()
        {
            // These three locals are filled by reference in ReadXML and are not used after
            // InitializeGridView returns.
            XmlDocument xmldoc = null;
            XmlNodeList xmlnodelist = null;
            string colname = null;

            // Both checks fall through silently, with no columns and no error logged.
            if (!String.IsNullOrEmpty(UserInput.ExtractReportColsXmlPath))
            {
                if (File.Exists(UserInput.ExtractReportColsXmlPath))
                {
                    FileProtection objFileEncrption = new FileProtection();
                    // The decrypted XML is held in memory as a string and parsed there, and no
                    // plain copy is written to disk.
                    string strDecryptedXmlStr = objFileEncrption.DecryptXMLFile(UserInput.ExtractReportColsXmlPath);
                    ReadXML(ref xmldoc, ref xmlnodelist, ref colname, strDecryptedXmlStr);
                }
            }
        }        

        private void ReadXML(ref XmlDocument p_Document, ref XmlNodeList p_objNodeList, ref String p_strColName, String p_strDecryptedXmlStr)
        {
            try
            {
                // If the decrypted text is null, ToString throws; the catch below logs this and
                // the grid is left with no configured columns.
                if (!string.IsNullOrEmpty(p_strDecryptedXmlStr.ToString()))
                {
                    // A new document is built on each call, so nothing is left over from an
                    // earlier parse.
                    p_Document = new System.Xml.XmlDocument();
                    // A null resolver stops the decrypted document from loading external entities
                    // or DTDs.
                    p_Document.XmlResolver = null;
                    p_Document.LoadXml(p_strDecryptedXmlStr);
                    // Matching elements are found anywhere in the document, and each one adds a
                    // single column in document order.
                    p_objNodeList = p_Document.GetElementsByTagName(UserInput.ExtractReportXMLTagName);

                    if (p_objNodeList != null && p_objNodeList.Count > 0)
                    {
                        foreach (XmlNode xmlNode in p_objNodeList)
                        {
                            if (xmlNode != null)
                            {
                                // Each column element must carry the name attribute; if it is
                                // missing, the null reference ends the whole loop through the
                                // catch, so any later columns are not added.
                                p_strColName = xmlNode.Attributes[UserInput.SearchGridAttributes.Name].Value;

                                // The column named "Select All" becomes a checkbox column, and
                                // every other name becomes a text column bound by that name.
                                if (p_strColName.Equals("Select All"))
                                {
                                    // The true argument makes the configured column visible; the
                                    // same holds for text columns below.
                                    AddCheckBoxColumn(p_strColName, true);
                                }
                                else
                                {
                                    AddTextBoxColumn(p_strColName, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Columns added before the failure stay in the grid.
                LogObj.LogError("ExtractionReport", "ReadXML", e);
            }
        }

        /// <summary>
        /// Adding Datagridview columns
        /// </summary>
        private void AddCheckBoxColumn(string p_strColumnName, bool p_bVisible)
        {
            try
            {
                DataGridViewCheckBoxColumn objDataGridviewSelectAll = new DataGridViewCheckBoxColumn();
                // A bool value type makes each checkbox cell hold true or false.
                objDataGridviewSelectAll.ValueType = typeof(bool);

                objDataGridviewSelectAll.Name = p_strColumnName;
                objDataGridviewSelectAll.Visible = p_bVisible;
                objDataGridviewSelectAll.Width = 10;
                // The header text is left blank so the column shows only the checkbox.
                objDataGridviewSelectAll.HeaderText = string.Empty;
                // Centres the empty header over the checkbox cells.
                objDataGridviewSelectAll.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Columns are appended in the order of the calls, so the order of the XML elements
                // sets the display order.
                this.sysDataGridViewExtractReport.Columns.Add(objDataGridviewSelectAll);
            }
            catch (Exception e)
            {
                LogObj.LogError("ExtractionReport", "AddCheckBoxColumn", e);
            }
        }


        /// <summary>
        /// Adding text box to column
        /// </summary>        
        private void AddTextBoxColumn(string p_strColumnName, Boolean p_blVisible)
        {
            try
            {
                DataGridViewTextBoxColumn dcType = new DataGridViewTextBoxColumn();
                dcType.Name = p_strColumnName;
                dcType.Visible = p_blVisible;

                // DataPropertyName must match a column in the cached DataTable ("File Name" or
                // "Extracted Files Count") for values to show.
                dcType.DataPropertyName = p_strColumnName;
                // The header shows the same text that binds the column, so the XML name is also
                // what the user sees.
                dcType.HeaderText = p_strColumnName;
                dcType.Name = p_strColumnName;

                this.sysDataGridViewExtractReport.Columns.Add(dcType);
            }
            catch (Exception e)
            {
                LogObj.LogError("ExtractionReport", "AddTextBoxColumn", e);
            }
        }

        /// <summary>
        /// These two column names are the keys that text columns bind to through DataPropertyName;
        /// renaming one means renaming the matching XML name as well.
        /// </summary>
        private void InitializeDataTable()
        {            
            try
            {
                // The cache table is created only when absent, and each column is added only if
                // missing, so a cache supplied by the grid is kept and columns are never
                // duplicated.
                if (sysDataGridViewExtractReport.m_dtCacheSource == null)
                {
                    sysDataGridViewExtractReport.m_dtCacheSource = new DataTable();
                }
                if (!sysDataGridViewExtractReport.m_dtCacheSource.Columns.Contains("File Name"))
                {
                    sysDataGridViewExtractReport.m_dtCacheSource.Columns.Add("File Name", typeof(string));
                }

                if (!sysDataGridViewExtractReport.m_dtCacheSource.Columns.Contains("Extracted Files Count"))
                {
                    // The count is stored as a string even though it arrives as an int.
                    sysDataGridViewExtractReport.m_dtCacheSource.Columns.Add("Extracted Files Count", typeof(string));
                }

                // The first refresh shows the grid with its columns and no rows.
                UpdateGrid();
            }
            catch (Exception e)
            {
                LogObj.LogError("ExtractionReport", "InitializeDataTable", e);
            }
        }

        internal void UpdateGrid()
        {
            // Same marshalling as AddExtractRecord, so both the background add path and the
            // constructor can call this method.
            if (this.InvokeRequired)
            {
                // No arguments are needed, so Invoke is called with the delegate alone.
                this.Invoke(new Del_UpdateGrid(UpdateGrid));
            }
            else
            {
                try
                {                                      
                    // The grid's own update step runs first, then Refresh forces an immediate
                    // repaint.
                    sysDataGridViewExtractReport.UpdateSysGridView();                   
                    this.sysDataGridViewExtractReport.Refresh();
                }
                catch (Exception e)
                {
                    LogObj.LogError("ExtractionReport", "UpdateGrid", e);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing the form saves nothing; the report is written only through btnSave.
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog objDialog = null;
            String strFilePath = null;
            String strCurrentTime = null;
            try
            {
                // An empty grid shows an alert and returns before the folder browser opens.
                if (this.sysDataGridViewExtractReport.Rows.Count == 0)
                {
                    // The caption joins the company and product strings with a space and shows a
                    // single OK button with an info icon.
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.MAILFILELISTVIEW_MSG_LIST_EMPTY, GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Info);
                    return;
                }
                objDialog = new System.Windows.Forms.FolderBrowserDialog();
                // Cancelling the folder browser leaves the method without writing any file.
                if (DialogResult.OK == objDialog.ShowDialog())
                {                    
                    CreateFilePath(objDialog.SelectedPath, ref strFilePath, ref strCurrentTime);
                    // The report is written by the presenter from the grid's current rows.
                    m_objExtrctReprtPresentr.SaveMailFilesReport(this.sysDataGridViewExtractReport, strFilePath);
                }
            }
            catch (Exception exc)
            {
                LogObj.LogError("ExtractionReport", "btnSave_Click", exc);
            }
        }

        /// <summary>
        /// Builds a CSV path in the chosen folder that does not yet exist. On any exception the
        /// error is logged and the ref path may stay null or stay partly built, and the caller
        /// still passes it on for saving.
        /// </summary>
        private void CreateFilePath(String p_strSelectedPath, ref String p_strFilePath, ref String p_strCurrentTime)
        {
            // The counter is appended to the stamp with no separator, so the first retry ends in
            // "0.csv".
            int intfilecount = 0;
            string strSeparator = "_";
            // The time is read once, so every part of the stamp and the suffix comes from the same
            // moment.
            DateTime objtime = DateTime.Now;
            string strDateTimeText = null;
            try
            {
                // Builds a name stamp as day_month_year_hour_minute__second with no zero padding
                // and a double underscore before the seconds; for example 5 March 2024 at 09:07:03
                // gives "5_3_2024_9_7__3".
                p_strCurrentTime = objtime.Day.ToString() + strSeparator + objtime.Month.ToString() + strSeparator + objtime.Year.ToString() + strSeparator + objtime.Hour.ToString() + strSeparator + objtime.Minute.ToString() + strSeparator + strSeparator + objtime.Second.ToString();
                strDateTimeText = objtime.ToString();
                // The last two characters of the default DateTime.ToString() text are appended as
                // a suffix; with the default culture and format these are not milliseconds, so the
                // suffix only adds characters to the name.
                p_strCurrentTime = p_strCurrentTime + strSeparator + strDateTimeText.Substring(strDateTimeText.Length - 2);
                // Trailing backslashes are trimmed so a drive root such as "C:\" gives a single
                // separator.
                p_strFilePath = p_strSelectedPath.TrimEnd('\\') + System.IO.Path.DirectorySeparatorChar + Common.Strings.ScanReportFileName + p_strCurrentTime + ".csv";
                // The base path is the full file path without its ".csv" extension, so numbered
                // retries append a counter directly to the stamp.
                string strBaseFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(p_strFilePath), System.IO.Path.GetFileNameWithoutExtension(p_strFilePath));
                // The counter starts at 0, and the loop repeats until a free name is found, giving
                // "...stamp0.csv", then "...stamp1.csv", and so on.
                while (File.Exists(p_strFilePath))
                {
                    p_strFilePath = strBaseFilePath + intfilecount++ + ".csv";
                }
            }
            catch (Exception e)
            {
                LogObj.LogError("ExtractionReport", "CreateFilePath", e);
            }
        }

        /// <summary>
        /// Wired up in InitializeComponent but empty, so the panel paints as normal.
        /// </summary>
        private void sysTableLayoutPanelMain_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container is disposed only on an explicit dispose and only if it exists.
                components.Dispose();
            }
            // The base call runs in every case to release the form and its child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out a three-row table: a movable title strip, the read-only grid taking most of the
        /// height, and a bottom strip holding Save Report and OK anchored to the right.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractionReport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.sysTableLayoutPanelMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelBottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.sysPanelTop = new GalneVan.Tools.SysPanel.SysPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sysLabel_Header = new GalneVan.Tools.SysButton.SysLabel();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.sysDataGridViewExtractReport = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.pnlBase.SuspendLayout();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelBottom.SuspendLayout();
            this.sysPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewExtractReport)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBase
            // 
            this.pnlBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase.Controls.Add(this.sysTableLayoutPanelMain);
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBase.Location = new System.Drawing.Point(0, 0);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(431, 365);
            this.pnlBase.TabIndex = 4;
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelBottom, 0, 2);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelTop, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysDataGridViewExtractReport, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 3;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.39726F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.20548F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.305936F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(429, 363);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            this.sysTableLayoutPanelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.sysTableLayoutPanelMain_Paint);
            // 
            // sysPanelBottom
            // 
            this.sysPanelBottom.BackgroundImage = RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanelBottom.Controls.Add(this.btnSave);
            this.sysPanelBottom.Controls.Add(this.btnOK);
            this.sysPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottom.DoubleBuffer = false;
            this.sysPanelBottom.IsCurledEdge = false;
            this.sysPanelBottom.Location = new System.Drawing.Point(0, 335);
            this.sysPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottom.Movable = false;
            this.sysPanelBottom.Name = "sysPanelBottom";
            this.sysPanelBottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelBottom.Size = new System.Drawing.Size(429, 28);
            this.sysPanelBottom.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnSave.Location = new System.Drawing.Point(247, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save Report";
            this.btnSave.UseCompatibleTextRendering = true;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnOK.Location = new System.Drawing.Point(342, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseCompatibleTextRendering = true;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // sysPanelTop
            // 
            this.sysPanelTop.BackgroundImage = RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanelTop.Controls.Add(this.pictureBox1);
            this.sysPanelTop.Controls.Add(this.sysLabel_Header);
            this.sysPanelTop.Controls.Add(this.pictureBoxTitle);
            this.sysPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelTop.DoubleBuffer = false;
            this.sysPanelTop.IsCurledEdge = false;
            this.sysPanelTop.Location = new System.Drawing.Point(0, 0);
            this.sysPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelTop.Movable = true;
            this.sysPanelTop.Name = "sysPanelTop";
            this.sysPanelTop.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelTop.Size = new System.Drawing.Size(429, 26);
            this.sysPanelTop.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 7);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 15);
            this.pictureBox1.TabIndex = 73;
            this.pictureBox1.TabStop = false;
            // 
            // sysLabel_Header
            // 
            this.sysLabel_Header.AutoSize = true;
            this.sysLabel_Header.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Header.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Header.Location = new System.Drawing.Point(29, 6);
            this.sysLabel_Header.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.sysLabel_Header.Movable = true;
            this.sysLabel_Header.Name = "sysLabel_Header";
            this.sysLabel_Header.Size = new System.Drawing.Size(106, 15);
            this.sysLabel_Header.TabIndex = 72;
            this.sysLabel_Header.Text = "Extraction Report";
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTitle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTitle.Image")));
            this.pictureBoxTitle.Location = new System.Drawing.Point(-35, 5);
            this.pictureBoxTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.Size = new System.Drawing.Size(20, 15);
            this.pictureBoxTitle.TabIndex = 71;
            this.pictureBoxTitle.TabStop = false;
            // 
            // sysDataGridViewExtractReport
            // 
            this.sysDataGridViewExtractReport.AllowUserToAddRows = false;
            this.sysDataGridViewExtractReport.AllowUserToDeleteRows = false;
            this.sysDataGridViewExtractReport.AllowUserToResizeRows = false;
            this.sysDataGridViewExtractReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridViewExtractReport.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridViewExtractReport.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewExtractReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridViewExtractReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridViewExtractReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridViewExtractReport.EnableHeadersVisualStyles = false;
            this.sysDataGridViewExtractReport.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridViewExtractReport.Location = new System.Drawing.Point(0, 26);
            this.sysDataGridViewExtractReport.Margin = new System.Windows.Forms.Padding(0);
            this.sysDataGridViewExtractReport.Name = "sysDataGridViewExtractReport";
            this.sysDataGridViewExtractReport.PagingSize = 0;
            this.sysDataGridViewExtractReport.ReadOnly = true;
            this.sysDataGridViewExtractReport.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysDataGridViewExtractReport.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.sysDataGridViewExtractReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridViewExtractReport.Size = new System.Drawing.Size(429, 309);
            this.sysDataGridViewExtractReport.TabIndex = 3;
            this.sysDataGridViewExtractReport.VirtualMode = true;
            // 
            // ExtractionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 365);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractionReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlBase.ResumeLayout(false);
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelBottom.ResumeLayout(false);
            this.sysPanelTop.ResumeLayout(false);
            this.sysPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewExtractReport)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
