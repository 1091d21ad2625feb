/*
 * Lets the user pick how destination mailboxes are given for an Exchange export: enter them
 * manually, which is checked by default, or load them from a CSV file path. The constructor builds
 * the layout, swaps in localized texts, and keeps the owning ExportOptionView. The radio button
 * handlers enable or disable the CSV controls and set the owner's export button caption. The
 * next-page link hands control back to the owner so it can show the mailbox entry control.
 */
namespace RalneLio.Tools.OutlookComponent
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    public partial class ExportToExchange : UserControl
    {
        /// <summary>
        /// Owning view; the handlers write its export button caption and call it to add the next
        /// page.
        /// </summary>
        private ExportOptionView objExportoptionView;
        private Classes.OutlookCompCommonStructures m_objOutlukCmnStructres;
        private Logger.ExceptionLogger m_objLog;

        /// <summary>
        /// Creates no child controls and sets no fields, so every designer field and the owner stay
        /// null.
        /// </summary>
        public ExportToExchange()
        {
        }

        public ExportToExchange(ExportOptionView p_objExpo)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it assigns Text on controls created
            // there.
            InitializeResources();
           
            objExportoptionView = p_objExpo;
            m_objOutlukCmnStructres = Classes.OutlookCompCommonStructures.GetInstance();
            m_objLog = m_objOutlukCmnStructres.GetLoggerInstance();

        }

        /// <summary>
        /// method to initailze resource manager
        /// </summary>
        private void InitializeResources()
        {
            // The resource manager is shared through Common.ClassObjects and built only on first
            // use; the handlers below rely on it being set.
            if (Common.ClassObjects.ResourceStrManager == null)
                Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".OutlookComponent",
                                                                                                  typeof(OutlookStyleUIView).Assembly);
            //Export option to Exchange
            sysGrupBoxExchOptn.Text = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_TO_EXCHANGE_OPTION_GRUPBOX", Common.Strings.AppLanguage);
            sysRdBtnManually.Text = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_TO_EXCHANGE_OPTION_RDBTN_MANUALLY", Common.Strings.AppLanguage);
            linkLblNxtPage.Text = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_TO_EXCHANGE_OPTION_LNKLBL_DEST", Common.Strings.AppLanguage);
            sysRdBtnForCsv.Text = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_TO_EXCHANGE_OPTION_RDBTN_CSV", Common.Strings.AppLanguage);
            lnkLblSmpleCSV.Text = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_TO_EXCHANGE_OPTION_LNKLBLCSV", Common.Strings.AppLanguage);
            sysBtnBrowse.Text = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_TO_EXCHANGE_OPTION_BTNBROWSE", Common.Strings.AppLanguage);
        }

        private void sysRdBtnManually_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when the button gains and when it loses its check, so only
            // the gaining case acts.
            if(sysRdBtnManually.Checked==true)
            {
                objExportoptionView.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage);
                // Turns off the CSV path, browse and sample controls, leaving the manual route as
                // the only active input.
                sysTxtBxCsvPath.Enabled=false;
                sysBtnBrowse.Enabled = false;
                lnkLblSmpleCSV.Enabled = false;
            }
        }
       
        private void sysBtnBrowse_Click(object sender, EventArgs e)
        {
            bool fileExists = false;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Comma seperated values|*.csv";

            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                // CheckFileExists is a dialog setting that defaults to true, not a test of the
                // chosen file; when it is true, the dialog itself refuses missing files.
                fileExists = openFileDialog.CheckFileExists;
                if (openFileDialog.FileName != String.Empty)
                {
                    fileExists = openFileDialog.CheckFileExists;
                    if (fileExists)
                    {
                        // The chosen path goes into the text box, which other code can read
                        // because it is internal.
                        sysTxtBxCsvPath.Text = openFileDialog.FileName;
                    }


                }
            }
            // Releases the dialog once the path has been copied.
            openFileDialog.Dispose();
        }

        private void sysRdBtnForCsv_CheckedChanged(object sender, EventArgs e)
        {
            if (sysRdBtnForCsv.Checked == true)
            {
                // CSV mode gives the owner's export button a different caption than manual mode.
                objExportoptionView.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                sysTxtBxCsvPath.Enabled = true;
                sysBtnBrowse.Enabled = true;
                linkLblNxtPage.Enabled = false;
                lnkLblSmpleCSV.Enabled = true;
            }
        }

        /// <summary>
        /// Mehod to add Contro To Next Page Once User Select 
        /// Manual Mailbox Entry Option For Exchange Export
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void linkLblNxtPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            objExportoptionView.newControlToAddMailbox();
        }

        private void lnkLblSmpleCSV_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens sample.csv from the application folder with its associated program; any
                // failure, such as a missing file, is swallowed, so the click then does nothing.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\sample.csv");
            }
            catch (Exception)
            { }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
