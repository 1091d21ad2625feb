/*
 * A plain Add File dialog with the scan mode hidden, whose buttons are handled by
 * AddFileViewWithDefaultQuickPresenter.
 */
namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Add File dialog of AddFileViewWithDefaultQuickPresenter: the scan is always quick, so no mode
    /// is offered.
    /// </summary>
    public partial class AddFileViewWithDefaultQuick : AddFileView
    {
        private AddFileViewWithDefaultQuickPresenter m_AddFilePresenter;

        /// <summary>
        /// The base constructor creates no presenter for this type, so this one creates its own
        /// presenter, which the overrides use, after the layout exists.
        /// </summary>
        public AddFileViewWithDefaultQuick()
            : base(false)
        {
            m_AddFilePresenter = new AddFileViewWithDefaultQuickPresenter(this);
            m_AddFilePresenter.InitializeControlLabelsFromResourceFile();
        }

        protected override void OnBrowse()
        {
            m_AddFilePresenter.btnBrowse_Click();
        }

        protected override void OnAddFile()
        {
            m_AddFilePresenter.btnAddFile_Click();
        }

        protected override void OnCancel()
        {
            m_AddFilePresenter.btnCancel_Click();
        }
    }
}
