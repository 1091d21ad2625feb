using GalneVan.Tools.SysDataGridView;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// Presenter of the importance view: the mail goes to the view, which asks the host for its
    /// reviewers' votes.
    /// </summary>
    internal class MailImportancePresenter : ViewPresenter
    {
        internal enum ColumnType
        {
            TextBox,
            Checkbox,
            Image
        }

        internal void AddColumnsToDataGridView(string p_name, string p_header, bool p_visible, ColumnType p_type, ref SysDataGridView p_grid)
        {
            DataStore.AddColumnsToDataGridView(p_name, p_header, p_visible, (SysMessagingPreviewList.ColumnType)p_type, ref p_grid);
        }
    }
}
