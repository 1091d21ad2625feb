/*
 * Drives part of the export options form. Radio-button handlers store the chosen document sub-type
 * in Settings.GeneralSettings and show or hide the RTF notice label. A loader pulls localized text
 * for Strings.AppLanguage from a newly created resource manager and cuts over-long captions,
 * putting the full text in a tooltip. Checkbox handlers copy their checked state into
 * GeneralSettings flags. The label loader must run before its ResourceStrManager lookups, because
 * it is the code that assigns that manager.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using log4net;
using Logger;

namespace ExportModule
{
    using static ExportModule.Classes.Commons;

    public partial class ExportOptionView : Form
    {
        /// <summary>
        /// The sub-type is worked out from the current checked state of radioButtonRTF and
        /// radioButtonDoc, not from the sender. So the same result comes whichever button raised
        /// the event. RTF is tested first, so if both somehow read as checked, the RTF value wins.
        /// </summary>
        private void radioButtonDoc_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRTF.Checked)
            {
                Settings.GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMNET_RTF_Type.ToString();
                // The MS Office RTF notice label is visible only in this branch, so it tracks the
                // RTF choice.
                label_msoffice_rtf.Visible = true;
            }
            else if (radioButtonDoc.Checked)
            {
                Settings.GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMNET_DOC_Type.ToString();
                label_msoffice_rtf.Visible = false;
            }
            else
            {
                // Fallback when neither RTF nor Doc is checked, for example when another format
                // button is selected: the generic DOCUMENT value is stored.
                Settings.GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMENT.ToString();
                label_msoffice_rtf.Visible = false;
            }
        }

        /// <summary>
        /// This body matches radioButtonDoc_CheckedChanged line for line. Any change to the
        /// sub-type rules must be made in both handlers, or the setting will depend on which button
        /// fired.
        /// </summary>
        private void radioButtonDocx_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRTF.Checked)
            {
                Settings.GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMNET_RTF_Type.ToString();
                label_msoffice_rtf.Visible = true;
            }
            else if (radioButtonDoc.Checked)
            {
                Settings.GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMNET_DOC_Type.ToString();
                label_msoffice_rtf.Visible = false;
            }
            else
            {
                Settings.GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMENT.ToString();
                label_msoffice_rtf.Visible = false;
            }
        }

        /// <summary>
        /// Replaces the shared ClassObjects.ResourceStrManager with a new instance, then fetches
        /// every string for the current Strings.AppLanguage. Afterwards it sizes, moves and
        /// truncates several captions to fit the form.
        /// </summary>
        public void InitializeExportModuleControlLabelsFromResourceFile()
        {
            // The base name is this form's namespace plus ".ExportModule". For namespace
            // ExportModule that gives "ExportModule.ExportModule". Resources are looked up in the
            // assembly that defines ExportOptionView.
            ExportModule.Classes.Commons.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(
                    this.GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);
            // Any exception inside this block is swallowed, for example from a Substring on text
            // shorter than its cut length. Every step after the throwing line is then skipped, so
            // later captions and tooltips keep their previous values.
            try
            {
                // Converting all the labels into different language           
                sysBtnBackText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSBTNBACK", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysBtnNextText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSBTNNEXT", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysBtnCancleText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSBTNCANCLE", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysBtnExportText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSBTNEXPORT", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysGroupBox1Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSGROUPBOX1", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysGrpExportTypeText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSGRPEXPORTTYPE", ExportModule.Classes.Commons.Strings.AppLanguage);
                lnklblnsfprerequisiteText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_LNKLBLNSFPREREQUISITE", ExportModule.Classes.Commons.Strings.AppLanguage);
                lbldontExportEmptyFolderOptionText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_LBLDONTEXPORTEMPTYFOLDEROPTION", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysChkMergeVcardText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSCHKMERGEVCARD", ExportModule.Classes.Commons.Strings.AppLanguage);
                cb_singlepdfText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_CB_SINGLEPDF", ExportModule.Classes.Commons.Strings.AppLanguage);
                linkLabelMaintainFolderHierarchyText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_LINKLABELMAINTAINFOLDERHIERARCHY", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysChkBxMaintainFolderHirarchyText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSCHKBXMAINTAINFOLDERHIRARCHY", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysChkSkipSystemFoldersText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSCHKSKIPSYSTEMFOLDERS", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysBtnAdvSettingsText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSBTNADVSETTINGS", ExportModule.Classes.Commons.Strings.AppLanguage);
                lnkLblSystemFoldersText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_LNKLBLSYSTEMFOLDERS", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysChkUseOutlookText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSCHKUSEOUTLOOK", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysLabel1Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSLABEL1", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysBtnDestinationText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSBTNDESTINATION", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysCheckBoxRemoveEmptyFoldersText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSCHECKBOXREMOVEEMPTYFOLDERS", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysGrpDestinationText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_SYSGRPDESTINATION", ExportModule.Classes.Commons.Strings.AppLanguage);
                label_msoffice_rtfText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("LABEL_MSOFFICE_RTF_TEXT", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysCkBxSavePermanentlyDeletedItemsText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                    ("SYSCKBXSAVEPERMANENTLYDELETEDITEMSTEXT", ExportModule.Classes.Commons.Strings.AppLanguage);

                // Unlike the block above, these lookups are written straight into the controls'
                // Text properties, so they show at once.
                this.groupBox1.Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                    ("DOCUMENT_OPTIONS", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.lbl_wab.Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                    ("LBL_WAB_TEXT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkMergeVcard.Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                    ("SYSCHKMERGEVCARD_TEXT", ExportModule.Classes.Commons.Strings.AppLanguage);
                
                this.sysChkUseOutlook.Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                    ("SYSCHKUSEOUTLOOK_TEXT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysCheckBoxRemoveRepliedEmailText.Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                    ("EXPORTOPTIONVIEW_CHKBOXREMOVEREPLAIEDTEXT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.linklbl_RemoveRepliedEmailText.Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                    ("EXPORTOPTIONVIEW_LINKLBL_REMOVEREPLIEDEMAILTEXT", ExportModule.Classes.Commons.Strings.AppLanguage);
                
                int size = this.lbldontExportEmptyFolderOption.Width;

                // The link's x position is the checkbox width plus 22, at a fixed y of 242, so it
                // moves with the localized checkbox size. For example, a 180-pixel checkbox places
                // the link at x = 202.
                linkLabelMaintainFolderHierarchy.Location = new System.Drawing.Point(sysChkBxMaintainFolderHirarchy.Width + 22, 242);


                //Tooltip for Control Option Labels
                System.Windows.Forms.ToolTip ToolTipControl = new System.Windows.Forms.ToolTip();
                // One ToolTip instance serves every truncated caption below. This first call
                // attaches the full localized string before any cutting happens.
                ToolTipControl.SetToolTip(lbldontExportEmptyFolderOption,
                   ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                   ("EXPORTOPTIONVIEW_LBLDONTEXPORTEMPTYFOLDEROPTION", ExportModule.Classes.Commons.Strings.AppLanguage)
                                                      );



                // The check is on the label's pixel width against 266. If it is wider, the current
                // Text is cut and "..." appended. For example, a 60-character English caption
                // becomes its first 45 characters plus "...", 48 in all.
                if (this.lbldontExportEmptyFolderOption.Width > 266)
                {
                    // Japanese text is cut to 25 characters, other languages to 45.
                    if (Strings.AppLanguage == "ja")
                    {
                        this.lbldontExportEmptyFolderOption.Text =
                      this.lbldontExportEmptyFolderOption.Text.Substring(0, 25) + "...";
                    }
                    else
                    {
                        this.lbldontExportEmptyFolderOption.Text =
                          this.lbldontExportEmptyFolderOption.Text.Substring(0, 45) + "...";
                    }
                    // The tooltip is set again to the full, untruncated resource string, so
                    // hovering still shows the whole caption.
                    ToolTipControl.SetToolTip(lbldontExportEmptyFolderOption,
                       ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                       ("EXPORTOPTIONVIEW_LBLDONTEXPORTEMPTYFOLDEROPTION", ExportModule.Classes.Commons.Strings.AppLanguage)
                                                      );
                }

                // Same pattern with a 372-pixel limit, keeping 50 characters for Japanese and 74
                // otherwise. The text cut here is whatever lblnsfPrerequisite.Text already holds,
                // since this method does not assign it.
                if (this.lblnsfPrerequisite.Width > 372)
                {
                    if (Strings.AppLanguage == "ja")
                    {
                        this.lblnsfPrerequisite.Text =
                       this.lblnsfPrerequisite.Text.Substring(0, 50) + "...";
                    }
                    else
                    {
                         this.lblnsfPrerequisite.Text =
            this.lblnsfPrerequisite.Text.Substring(0, 74) + "...";
                    }

                    // The tooltip gets the prerequisite resource string in full, not the shortened
                    // caption.
                    ToolTipControl.SetToolTip(lblnsfPrerequisite,
                       ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString
                       ("EXPORTOPTIONVIEW_LNKLBLNSFPREREQUISITE", ExportModule.Classes.Commons.Strings.AppLanguage)
                                                      );
                }
              

                // This check uses character count, not width. Text longer than 33 characters keeps
                // its first 30 plus "...", so the result is exactly 33. For example, 40 characters
                // become 33.
                if (this.sysCheckBoxRemoveRepliedEmailText.Text.Length > 33)
                {
                    // The original text is captured before truncation so the tooltip can show it
                    // whole.
                    string strInfo = this.sysCheckBoxRemoveRepliedEmailText.Text;
                    this.sysCheckBoxRemoveRepliedEmailText.Text = this.sysCheckBoxRemoveRepliedEmailText.Text.Substring(0, 30) + "...";

                    ToolTipControl.SetToolTip(sysCheckBoxRemoveRepliedEmailText,
                       strInfo);
                }

                // Longer than 39 characters becomes the first 36 plus "...", exactly 39
                // characters. The original is kept for the tooltip in the same way.
                if (linklbl_RemoveRepliedEmailText.Text.Length > 39)
                {
                    string strInfo = linklbl_RemoveRepliedEmailText.Text;
                    this.linklbl_RemoveRepliedEmailText.Text = this.linklbl_RemoveRepliedEmailText.Text.Substring(0, 36) + "...";

                    ToolTipControl.SetToolTip(linklbl_RemoveRepliedEmailText,
                       strInfo);
                }

            }
            catch (Exception)
            {
            }

        }

        private void sysLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Mirrors the checkbox state into m_bRemoveRepliedEmailText on every change, so the
        /// setting always matches the last checked value.
        /// </summary>
        private void sysCheckBoxRemoveRepliedEmailText_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sysCheckBoxRemoveRepliedEmailText.Checked)
                {
                    Settings.GeneralSettings.m_bRemoveRepliedEmailText = true;
                }
                else
                {
                    Settings.GeneralSettings.m_bRemoveRepliedEmailText = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens a new RemoveRepliedEmailText dialog modally. This handler blocks until the dialog
        /// closes, and a fresh instance is created on each click.
        /// </summary>
        private void linklbl_RemoveRepliedEmailText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RemoveRepliedEmailText objRemoveRepliedEmailText = new RemoveRepliedEmailText();
            objRemoveRepliedEmailText.ShowDialog();
        }

        /// <summary>
        /// Copies the checkbox state into m_ExportMessageHeadersOnly each time it changes.
        /// Exceptions are caught and ignored, leaving the setting at its earlier value.
        /// </summary>
        private void CheckBox_ExportMessageHeadersOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (CheckBox_ExportMessageHeadersOnly.Checked)
                {
                    Settings.GeneralSettings.m_ExportMessageHeadersOnly = true;
                }
                else
                {
                    Settings.GeneralSettings.m_ExportMessageHeadersOnly = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on the explicit Dispose path
            // (disposing true) and only if it was created. The base Form cleanup runs in every
            // case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
