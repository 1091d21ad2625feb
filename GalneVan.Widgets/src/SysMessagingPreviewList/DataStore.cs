using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// Kind of grid cell a column uses.
    /// </summary>
    internal enum ColumnType
    {
        TextBox,
        Checkbox,
        Image
    }

    /// <summary>
    /// Tables and grid columns the item lists share.
    /// </summary>
    internal static class DataStore
    {
        /// <summary>
        /// An empty table with the fields of the calendar list.
        /// </summary>
        internal static DataTable GetEmptyCalendarFieldsDT()
        {
            DataTable l_table = new DataTable("Calendar");
            l_table.Columns.Add("CheckItem", typeof(bool));
            foreach (string l_column in new string[] { "IsAttachment", "Has Attachmnet", "Subject", "Location", "StartDate", "End", "CalendarID", "RecPattern", "Category", "IsRecurrence" })
                l_table.Columns.Add(l_column, typeof(object));
            return l_table;
        }

        /// <summary>
        /// Adds a column named p_name (bound to the field of that name) with header p_header.
        /// </summary>
        internal static void AddColumnsToDataGridView(string p_name, string p_header, bool p_visible, ColumnType p_type, ref SysDataGridView p_grid)
        {
            DataGridViewColumn l_column;
            switch (p_type)
            {
                case ColumnType.Checkbox:
                    l_column = new DataGridViewCheckBoxColumn();
                    break;
                case ColumnType.Image:
                    l_column = new DataGridViewImageColumn();
                    break;
                default:
                    l_column = new DataGridViewTextBoxColumn();
                    break;
            }
            l_column.Name = p_name;
            l_column.DataPropertyName = p_name;
            l_column.HeaderText = p_header;
            l_column.Visible = p_visible;
            p_grid.Columns.Add(l_column);
        }

        /// <summary>
        /// Shows p_image in the header of column p_columnIndex.
        /// </summary>
        internal static void AddImageToDataGridViewColumnHeader(int p_columnIndex, Image p_image, ref SysDataGridView p_grid)
        {
            DataGridViewColumn l_column = p_grid.Columns[p_columnIndex];
            l_column.HeaderCell.Value = "";
            l_column.HeaderCell.ToolTipText = "Attachment";
            p_grid.CellPainting += delegate (object sender, DataGridViewCellPaintingEventArgs e)
            {
                if (e.RowIndex == -1 && e.ColumnIndex == p_columnIndex && p_image != null)
                {
                    e.PaintBackground(e.CellBounds, false);
                    e.Graphics.DrawImage(p_image, e.CellBounds.X + (e.CellBounds.Width - p_image.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - p_image.Height) / 2);
                    e.Handled = true;
                }
            };
        }
    }
}
