/*
 * A file-adding dialog that passes each of its browse, add and cancel actions straight to an
 * AddFileViewWithoutModePresenter built around this view.
 */
namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Add File dialog of AddFileViewWithoutModePresenter: the file and the scan mode texts.
    /// </summary>
    public partial class AddFileViewWithoutMode : AddFileView
    {
        private AddFileViewWithoutModePresenter m_AddFilePresenter;

        public AddFileViewWithoutMode()
            : base(true)
        {
            // The presenter is built before anything else in the body because the next call goes
            // through it to fill the control labels from the resource file.
            m_AddFilePresenter = new AddFileViewWithoutModePresenter(this);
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
