using System.Collections;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Add Folder dialog of AddFolderPresenter: a mail store folder (Windows Live Mail by default)
    /// with the calendar and contact paths found beside it.
    /// </summary>
    public partial class AddFolderView : AddFileView
    {
        private AddFolderPresenter m_AddFolderPresenter;

        /// <summary>
        /// Calendar folder of the chosen store; empty when none was found.
        /// </summary>
        internal string CalendarPath = string.Empty;

        /// <summary>
        /// Contact files of the chosen store.
        /// </summary>
        internal ArrayList ContactPath;

        public AddFolderView()
            : base(true)
        {
            m_AddFolderPresenter = new AddFolderPresenter(this);
            m_AddFolderPresenter.InitializeControlLabelsFromResourceFile();
            m_AddFolderPresenter.SetWinLiveStorageLocation();
        }

        protected override void OnBrowse()
        {
            m_AddFolderPresenter.btnBrowse_Click();
        }

        protected override void OnAddFile()
        {
            m_AddFolderPresenter.btnAddFile_Click();
        }

        protected override void OnCancel()
        {
            m_AddFolderPresenter.btnCancel_Click();
        }
    }
}
