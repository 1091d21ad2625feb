using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Logger;
using SYSLocalLibrary;
using RalneLio.Tools.OutlookComponent.View;

namespace RalneLio.Tools.OutlookComponent.Presenter
{
    /// <summary>
    /// Fills MailboxMappingView's grid from its mailbox map (key readerID_mailboxID, value
    /// Common.MailBoxReaderMap): one row a source mailbox, column 2 the target mailbox the user types.
    /// The row's Tag holds the map key; the typed targets are kept across editRows.
    /// </summary>
    internal class MailboxMappingPresenter
    {
        private const string CLASS_NAME = "MailboxMappingPresenter";
        private const int TARGET_COLUMN = 2;

        private MailboxMappingView m_objMailboxMapView;
        private ExceptionLogger m_LogObj;

        /// <summary>
        /// Target mailbox typed for each map key.
        /// </summary>
        internal Hashtable m_TargetMailboxHash = new Hashtable();

        internal MailboxMappingPresenter(MailboxMappingView p_objMailboxMapView)
        {
            m_objMailboxMapView = p_objMailboxMapView;
            m_LogObj = new ExceptionLogger(CLASS_NAME);
            if (Common.ClassObjects.ResourceStrManager == null)
            {
                Common.ClassObjects.ResourceStrManager = new ClassResourceManager(typeof(OutlookStyleUIView).Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
            }
        }

        private string GetResourceString(string p_strKey)
        {
            return Common.ClassObjects.ResourceStrManager.GetString(p_strKey, Common.Strings.AppLanguage);
        }

        /// <summary>
        /// Text that the target cell shows until a mailbox is typed.
        /// </summary>
        private string TargetPlaceholder
        {
            get { return Convert.ToString(GetResourceString("MAILMAPPINGVIEW_DATAGRID_COLUMN_2_VALUE")); }
        }

        /// <summary>
        /// Creates the three columns (source file, source mailbox, target mailbox) and a row for each map entry.
        /// </summary>
        internal void addValuesToDataGrid()
        {
            try
            {
                DataGridView l_dgv = m_objMailboxMapView.dgv_MailboxMap;
                l_dgv.Columns.Clear();
                l_dgv.Columns.Add("SourceFile", GetResourceString("MAILMAPPINGVIEW_DATAGRID_COLUMN_0"));
                l_dgv.Columns.Add("SourceMailbox", GetResourceString("MAILMAPPINGVIEW_DATAGRID_COLUMN_1"));
                l_dgv.Columns.Add("TargetMailbox", GetResourceString("MAILMAPPINGVIEW_DATAGRID_COLUMN_2"));
                l_dgv.Columns[0].ReadOnly = true;
                l_dgv.Columns[1].ReadOnly = true;
                editRows();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "addValuesToDataGrid", ex);
            }
        }

        /// <summary>
        /// Rebuilds the rows from the view's current map; a mailbox already given a target keeps it.
        /// </summary>
        internal void editRows()
        {
            try
            {
                DataGridView l_dgv = m_objMailboxMapView.dgv_MailboxMap;
                l_dgv.Rows.Clear();
                if (m_objMailboxMapView.m_mailboxName_ReaderID_MapHash == null)
                {
                    return;
                }
                foreach (DictionaryEntry l_Entry in m_objMailboxMapView.m_mailboxName_ReaderID_MapHash)
                {
                    Common.MailBoxReaderMap l_Map = l_Entry.Value as Common.MailBoxReaderMap;
                    if (l_Map != null)
                    {
                        string l_strTarget = m_TargetMailboxHash.ContainsKey(l_Entry.Key) ? (string)m_TargetMailboxHash[l_Entry.Key] : TargetPlaceholder;
                        int l_iRow = l_dgv.Rows.Add(l_Map.FilePath, l_Map.MailboxName, l_strTarget);
                        l_dgv.Rows[l_iRow].Tag = l_Entry.Key;
                    }
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "editRows", ex);
            }
        }

        /// <summary>
        /// Keeps the target typed in a row; an emptied cell shows the placeholder again.
        /// </summary>
        internal void CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView l_dgv = sender as DataGridView;
                if (l_dgv != null && e.ColumnIndex == TARGET_COLUMN && e.RowIndex >= 0)
                {
                    DataGridViewRow l_Row = l_dgv.Rows[e.RowIndex];
                    string l_strTarget = Convert.ToString(l_Row.Cells[TARGET_COLUMN].Value).Trim();
                    if (IsTargetMissing(l_strTarget))
                    {
                        m_TargetMailboxHash.Remove(l_Row.Tag);
                        l_Row.Cells[TARGET_COLUMN].Value = TargetPlaceholder;
                    }
                    else
                    {
                        m_TargetMailboxHash[l_Row.Tag] = l_strTarget;
                    }
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "CellEndEdit", ex);
            }
        }

        private bool IsTargetMissing(string p_strTarget)
        {
            return string.IsNullOrEmpty(p_strTarget) || p_strTarget.Equals(TargetPlaceholder);
        }

        /// <summary>
        /// True when every row has a target mailbox; otherwise the rows without one are shown in bold.
        /// </summary>
        internal bool checkAllFieldsFilled()
        {
            bool l_blAllFilled = true;
            foreach (DataGridViewRow l_Row in m_objMailboxMapView.dgv_MailboxMap.Rows)
            {
                if (IsTargetMissing(Convert.ToString(l_Row.Cells[TARGET_COLUMN].Value).Trim()))
                {
                    l_blAllFilled = false;
                }
            }
            if (!l_blAllFilled)
            {
                setFontForDataGrid(m_objMailboxMapView.dgv_MailboxMap);
            }
            return l_blAllFilled;
        }

        /// <summary>
        /// Bold font for the rows still without a target mailbox, regular for the others.
        /// </summary>
        internal void setFontForDataGrid(DataGridView p_dgv)
        {
            try
            {
                foreach (DataGridViewRow l_Row in p_dgv.Rows)
                {
                    DataGridViewCellStyle l_Style = new DataGridViewCellStyle();
                    l_Style.Font = new Font(p_dgv.Font, IsTargetMissing(Convert.ToString(l_Row.Cells[TARGET_COLUMN].Value).Trim()) ? FontStyle.Bold : FontStyle.Regular);
                    l_Row.DefaultCellStyle = l_Style;
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "setFontForDataGrid", ex);
            }
        }
    }
}
