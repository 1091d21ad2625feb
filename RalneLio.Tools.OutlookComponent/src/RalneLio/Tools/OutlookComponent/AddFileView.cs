/*
 * Builds a fixed-size Add File dialog in code and sends its three button clicks through virtual
 * hooks to a presenter. The bool constructor lays out the controls, then creates an
 * AddFilePresenter only when the object is exactly an AddFileView, so subclasses bring their own
 * presenter and override OnBrowse, OnAddFile and OnCancel. Each click handler catches and logs any
 * exception, so a failing hook leaves the dialog open. Presenters set captions through write-only
 * properties and read or write the path through SelectedFilePath.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Logger;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Add File dialog: a file path with Browse, the scan mode and the Add File / Cancel buttons.
    /// The designed dialogs (AddFileViewWithMode, AddFileViewWithSTMWithoutMode, AddFileViewWithTempPath)
    /// derive from it with their own controls; the plain views (AddFileViewWithoutMode,
    /// AddFileViewWithDefaultQuick, AddFolderView) use its layout. Callers read AddFileCanceled and
    /// SelectedFilePath after it closes.
    /// </summary>
    public partial class AddFileView : GalneVan.Tools.SysForm.SysForm
    {
        #region Variables
        /// <summary>
        /// Logger shared by the add file dialogs.
        /// </summary>
        internal static ExceptionLogger m_LogObj = new ExceptionLogger("AddFileView");

        /// <summary>
        /// Set only by the bool constructor, and only for a plain AddFileView; in derived types it
        /// stays null, so the base hooks below must not run for them.
        /// </summary>
        private AddFilePresenter m_AddFilePresenter;
        private bool m_blAddFileCanceled = true;

        /// <summary>
        /// Protected so derived dialogs can use these controls; the parameterless constructor
        /// leaves all of them null.
        /// </summary>
        protected Label m_lblHeader;
        protected Label m_lblSelectFile;
        protected TextBox m_txtSelectedFilePath;
        protected Button m_btnBrowse;
        protected Label m_lblScanMode;
        protected RadioButton m_rbtnQuick;
        protected RadioButton m_rbtnAdvance;
        protected Button m_btnAddFile;
        protected Button m_btnCancel;
        #endregion

        #region Properties
        /// <summary>
        /// Write-only setters through which a presenter replaces the built-in English captions.
        /// </summary>
        internal string LabelHeaderText { set { m_lblHeader.Text = value; } }
        internal string LabelSelectFileText { set { m_lblSelectFile.Text = value; } }
        internal string LabelScanModeText { set { m_lblScanMode.Text = value; } }
        internal string RadioButton_QuickText { set { m_rbtnQuick.Text = value; } }
        internal string RadioButton_AdvanceText { set { m_rbtnAdvance.Text = value; } }
        internal string BtnAddFileText { set { m_btnAddFile.Text = value; } }
        internal string BtnBrowseText { set { m_btnBrowse.Text = value; } }
        internal string BtnCancelText { set { m_btnCancel.Text = value; } }

        /// <summary>
        /// True until Add File is pressed; closing the dialog any other way counts as cancel.
        /// </summary>
        internal bool AddFileCanceled
        {
            get { return m_blAddFileCanceled; }
            set { m_blAddFileCanceled = value; }
        }

        /// <summary>
        /// Reads the text box live, so it reflects any edits up to the moment it is read.
        /// </summary>
        internal string SelectedFilePath
        {
            get { return m_txtSelectedFilePath.Text; }
            set { m_txtSelectedFilePath.Text = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Base of the designed add file dialogs, which lay out their own controls.
        /// </summary>
        public AddFileView()
        {
        }

        /// <summary>
        /// The dialog with its own layout; the derived plain views hand its buttons to their presenters.
        /// </summary>
        internal AddFileView(bool p_blShowScanMode)
        {
            InitializeLayout(p_blShowScanMode);
            // GetType returns the runtime type, so this holds only when AddFileView itself is
            // constructed and not for any subclass.
            if (base.GetType() == typeof(AddFileView))
            {
                m_AddFilePresenter = new AddFilePresenter(this);
                // Runs after InitializeLayout, because the label setters write into controls that
                // must already exist.
                m_AddFilePresenter.InitializeControlLabelsFromResourceFile();
            }
        }
        #endregion

        #region Layout
        private void InitializeLayout(bool p_blShowScanMode)
        {
            base.SuspendLayout();
            m_lblHeader = new Label() { Location = new Point(12, 12), Size = new Size(420, 20), Font = new Font(base.Font, FontStyle.Bold), Text = "Add File" };
            m_lblSelectFile = new Label() { Location = new Point(12, 44), Size = new Size(420, 18), Text = "Select File" };
            m_txtSelectedFilePath = new TextBox() { Location = new Point(12, 64), Size = new Size(330, 20) };
            m_btnBrowse = new Button() { Location = new Point(350, 62), Size = new Size(82, 24), Text = "Browse" };
            // The scan mode label and radio buttons are always created and only hidden, so code
            // can still read m_rbtnQuick when they are invisible.
            m_lblScanMode = new Label() { Location = new Point(12, 96), Size = new Size(420, 18), Text = "Scan Mode", Visible = p_blShowScanMode };
            // Quick starts checked, so the mode is Quick unless the user picks Advance.
            m_rbtnQuick = new RadioButton() { Location = new Point(12, 116), Size = new Size(200, 20), Text = "Quick", Checked = true, Visible = p_blShowScanMode };
            m_rbtnAdvance = new RadioButton() { Location = new Point(220, 116), Size = new Size(200, 20), Text = "Advance", Visible = p_blShowScanMode };
            m_btnAddFile = new Button() { Location = new Point(262, 150), Size = new Size(82, 26), Text = "Add File" };
            m_btnCancel = new Button() { Location = new Point(350, 150), Size = new Size(82, 26), Text = "Cancel" };
            m_btnBrowse.Click += new EventHandler(btnBrowse_Click);
            m_btnAddFile.Click += new EventHandler(btnAddFile_Click);
            m_btnCancel.Click += new EventHandler(btnCancel_Click);
            base.Controls.AddRange(new Control[] { m_lblHeader, m_lblSelectFile, m_txtSelectedFilePath, m_btnBrowse,
                m_lblScanMode, m_rbtnQuick, m_rbtnAdvance, m_btnAddFile, m_btnCancel });
            // Enter triggers btnAddFile_Click, including its empty-path check.
            base.AcceptButton = m_btnAddFile;
            // Escape triggers btnCancel_Click, so OnCancel runs for Escape as well.
            base.CancelButton = m_btnCancel;
            base.ClientSize = new Size(444, 188);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = Common.Strings.Product;
            // Paired with SuspendLayout above, so the nine controls are added without a layout
            // pass after each one.
            base.ResumeLayout(false);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OnBrowse();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("AddFileView", "btnBrowse_Click", ex);
            }
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path keeps the dialog open.
                if (string.IsNullOrEmpty(m_txtSelectedFilePath.Text))
                {
                    return;
                }
                // If OnAddFile throws, the catch skips the two lines below, so the dialog stays
                // open with its result unchanged.
                OnAddFile();
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("AddFileView", "btnAddFile_Click", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                OnCancel();
                // Closing with the window's close box skips this handler, so OnCancel is not
                // called in that case.
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("AddFileView", "btnCancel_Click", ex);
            }
        }

        /// <summary>
        /// Browse pressed: the presenter opens its file or folder dialog.
        /// </summary>
        protected virtual void OnBrowse()
        {
            // Valid only when m_AddFilePresenter was created; otherwise the null reference is
            // caught and logged by btnBrowse_Click.
            m_AddFilePresenter.btnBrowse_Click();
        }

        protected virtual void OnAddFile()
        {
            m_AddFilePresenter.btnAddFile_Click();
        }

        protected virtual void OnCancel()
        {
            m_AddFilePresenter.btnCancel_Click();
        }
        #endregion
    }
}
