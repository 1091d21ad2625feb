using System.Drawing;
using TORTEZA.Writer.SysWriterCommon;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Members ExportOptionViewPresenter reads and sets on the export options dialog. The base
    /// dialog has no account, split, date filter, back, validate or PDF settings controls: the
    /// texts and states are kept for the views derived from it, which build those controls.
    /// </summary>
    public partial class ExportOptionView
    {
        private string m_strSamActName;
        private FontStyle m_SamActFontStyle = FontStyle.Regular;

        /// <summary>
        /// True when a naming convention applies to the chosen format (MSG and EML).
        /// </summary>
        internal bool NameConv
        {
            get { return sysGrpBox_NamConv.Enabled; }
        }
        /// <summary>
        /// Admin sign-in and addresses of the target Exchange or Office 365 server.
        /// </summary>
        internal ExchangeUserCredentials ExchangeUserCredentials { get; set; }
        /// <summary>
        /// Set when the target is Exchange 2013, which is only searched with the admin sign-in.
        /// </summary>
        internal bool ExportExchang13 { get; set; }
        internal bool sysLableWaiting { get; set; }
        internal bool sysLableInvalidUserVisible { get; set; }
        /// <summary>
        /// Account (sAMAccountName or mail address) the items are exported to.
        /// </summary>
        internal string sysTextBoxSamActNameText
        {
            get { return m_strSamActName; }
            set { m_strSamActName = value; }
        }
        /// <summary>
        /// Underline: the account was found; strikeout: it was not.
        /// </summary>
        internal void setFontForSamAcctTextBox(FontStyle fontStyle)
        {
            m_SamActFontStyle = fontStyle;
        }
        /// <summary>
        /// Opens the page that takes the target mailboxes by hand; the base dialog has none.
        /// </summary>
        internal virtual void newControlToAddMailbox()
        {
        }
        internal string sysButtonBackText { get; set; }
        internal string sysButtonValidateText { get; set; }
        internal string sysgroupBox_PSTOptionText { get; set; }
        internal string syscheckBox_SplitPST { get; set; }
        internal string syslbl_GB { get; set; }
        internal string SplitPSTDescText { get; set; }
        internal string sysgroupBox_MailFilterOption { get; set; }
        internal string syslbl_ToDate { get; set; }
        internal string syslbl_FromDate { get; set; }
        internal string sysLableInvalidUser { get; set; }
        internal string sysLableWaitText { get; set; }
        internal string sysLabelSamAccountnameText { get; set; }
        internal string sysLabelSamActDescText { get; set; }
        internal string btnPdfSettings_Text { get; set; }
        internal string MaintainHierrachyText { get; set; }
    }
}
