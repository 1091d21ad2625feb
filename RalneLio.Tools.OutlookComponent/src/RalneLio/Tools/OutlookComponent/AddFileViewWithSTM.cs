/*
 * Dialog that collects an EDB file path, an optional STM file path and a scan mode. Browsing,
 * label text and the add/cancel actions are handed to an AddFileViewWithSTMPresenter, which is
 * built around this form and writes back through the internal setters. The results are exposed
 * through the getters. Each click handler wraps its work in try/catch and logs failures through
 * the shared ExceptionLogger instead of letting them propagate.
 */
using System;
using System.Windows.Forms;
using ExceptionLogger = Logger.ExceptionLogger;
namespace RalneLio.Tools.OutlookComponent
{
    public partial class AddFileViewWithSTM : GalneVan.Tools.SysForm.SysForm
	{
        private const string CLASS_NAME = "AddFile";
        /// <summary>
        /// Static, so every construction replaces it and all instances log through the most
        /// recently created logger.
        /// </summary>
        private static ExceptionLogger m_LogObj;
        private AddFileViewWithSTMPresenter m_AddFilePresenter;

        #region Controls Variables

        private string selectedFilePathEDB = string.Empty;
        private string selectedFilePathSTM = string.Empty;
        /// <summary>
        /// Starts as true, so the dialog reports canceled unless something assigns false through
        /// AddFileCanceled.
        /// </summary>
        private bool addFileCanceled = true;
         /// <summary>
         /// Matches the designer, where radioButton_Quick starts checked.
         /// </summary>
         private TORTEZA.MailExaminerCommon.ScanType selectedScanMode = TORTEZA.MailExaminerCommon.ScanType.Quick;
        #endregion

        #region Setter Getter

        internal string LabelSelectSTMFileDescText
        {
            set { lblSelectSTMFileDesc.Text = value; }
        }

        internal string BtnBrowseSTMText
        {
            set { btnBrowseSTM.Text = value; }
        }

        internal string LabelHeaderText
        {
            // Also sets the form's own Text, even though the borderless form shows no title bar.
            set { lblHeader.Text = value; this.Text = value; }
        }

        internal string LabelSelectEDBFileText
        {
            set { lblSelectEDBFile.Text = value; }
        }
        internal string LabelSelectSTMFileText
        {
            set { lblSelectSTMFile.Text = value; }
        }
        
        internal string BtnBrowseEDBText
        {
            set { btnBrowseEDB.Text = value; }
        }
        internal string LabelScanModeText
        {
            set { lblScanMode.Text = value; }
        }
        internal string RadioButton_QuickText
        {
            set { radioButton_Quick.Text = value; }
        }
        internal string RadioButton_AdvanceText
        {
            set { radioButton_Advance.Text = value; }
        }
        internal string LabelQuickModeDescriptionText
        {
            set { labelQuickModeDescription.Text = value; }
        }
        internal string LabelAdvanceModeDescriptionText
        {
            set { labelAdvanceModeDescription.Text = value; }
        }
        internal string BtnAddFileText
        {
            set { btnAddFile.Text = value; }
        }
        internal string BtnCancelText
        {
            set { btnCancel.Text = value; }
        }

        internal string SelectedFilePathEDB
        {
            get { return selectedFilePathEDB; }
            // Keeps the read-only text box and the field in step. The getter returns the field,
            // while btnAddFile_Click validates the text box.
            set { txtSelectedFilePathEDB.Text = value; selectedFilePathEDB = value; }
        }
        internal string SelectedFilePathSTM
        {
            get { return selectedFilePathSTM; }
            set { txtSelectedFilePathSTM.Text = value; selectedFilePathSTM = value; }
        }

        internal bool AddFileCanceled
        {
            get { return addFileCanceled; }
            // Assigning this property closes the form as a side effect, so the presenter can end
            // the dialog by setting it.
            set { addFileCanceled = value; Close(); } 
        }

        internal TORTEZA.MailExaminerCommon.ScanType SelectedScanMode
        {
            get { return selectedScanMode; }
            set { selectedScanMode = value; }
        }

        #endregion

        #region Constructor and Methods
        
        public AddFileViewWithSTM()
		{
			// Must run before Init, because the presenter's label initialization writes into
			// controls that InitializeComponent creates.
			InitializeComponent();

            m_LogObj = new ExceptionLogger(CLASS_NAME);
            Init();
        }

        private void Init()
        {
            try
            {
                m_AddFilePresenter = new AddFileViewWithSTMPresenter(this);
                m_AddFilePresenter.InitializeControlLabelsFromResourceFile();

                RegisterControlEvents(this.Controls);
            }
            catch (Exception ex)
            {
                // A failure here is only logged and the form still opens. Later handlers then fail
                // inside their own try blocks and log.
                m_LogObj.LogError(CLASS_NAME, "Init", ex);
            }
        }
               
        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                m_AddFilePresenter.btnBrowse_Click();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnBrowse_Click", ex);
            }
        }     

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                m_AddFilePresenter.btnCancel_Click();
                // The form closes whatever the presenter did. AddFileCanceled keeps its value
                // unless the presenter changed it.
                Close();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnCancel_Click", ex);
            }
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty EDB path is rejected first. The extension check applies only when
                // ScanFileExt is non-empty, and it compares case-insensitively, e.g.
                // "D:\\Box\\Priv.EDB" gives ".edb". Path.GetExtension includes the dot, so
                // ScanFileExt must include it too.
                if (String.IsNullOrEmpty(txtSelectedFilePathEDB.Text))
                {
                    PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_FILEPATH_EMPTY,
                                PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.Warning);

                    return;
                }
                else if (!String.IsNullOrEmpty(Common.Strings.ScanFileExt) && 
                    System.IO.Path.GetExtension(txtSelectedFilePathEDB.Text.ToLower()) != Common.Strings.ScanFileExt.ToLower())
                {
                    PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_PROPER_FILE_SCAN,
                                PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.Warning);

                    return;
                }
                // The mode is stored before the presenter runs so that it can read
                // SelectedScanMode. If neither button is checked, the previous value stays.
                if (radioButton_Quick.Checked)
                {
                    SelectedScanMode = TORTEZA.MailExaminerCommon.ScanType.Quick;
                }
                else if(radioButton_Advance.Checked)
                {
                    SelectedScanMode = TORTEZA.MailExaminerCommon.ScanType.Advance;
                }
                m_AddFilePresenter.btnAddFile_Click();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnAddFile_Click", ex);
            }
        }

        private void tableLayout_Modes_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnBrowseSTM_Click(object sender, EventArgs e)
        {
            try
            {
                // The STM path is optional: btnAddFile_Click never checks it.
                m_AddFilePresenter.BrowseSTM();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnBrowseSTM_Click", ex);
            }
        }

	}
}
