using System.Windows.Forms;

namespace ExportModule.UserControls
{
    /// <summary>
    /// Grid that maps each source mailbox to a target mailbox (column 2 the name entered, column 3
    /// the resolved mailbox in its Tag), read by the export view before an Office 365 export.
    /// </summary>
    public class MailboxMappingGridControl : UserControl
    {
        public GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridMailbox;

        public MailboxMappingGridControl()
        {
            sysDataGridMailbox = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            sysDataGridMailbox.Dock = DockStyle.Fill;
            sysDataGridMailbox.AllowUserToAddRows = false;
            sysDataGridMailbox.ColumnCount = 5;
            base.Controls.Add(sysDataGridMailbox);
        }
    }

    /// <summary>
    /// Panel of the Exchange export options, shown in the export view's control panel.
    /// </summary>
    public class ExchangeExportControl : UserControl
    {
    }
}
