using System;
using System.Data;
using System.Drawing;
using System.IO;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Paths, names and list tables that the views and ViewManager share.
    /// </summary>
    internal static class UserInput
    {
        #region Paths
        /// <summary>
        /// Folder of the program: the reader and writer DLLs and their XML files lie beside it.
        /// </summary>
        internal static string DynamicDllPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        internal static string AppDirname = "OutlookComponent";
        internal static string TempFolderPath = Path.Combine(Path.GetTempPath(), AppDirname);
        internal static string StorageReaderXmlFilePath = DynamicDllPath + "\\XML\\StorageReader.xml";
        internal static string WriterXmlFilePath = DynamicDllPath + "\\XML\\Writer.xml";
        internal static string SearchGridXmlFilePath = DynamicDllPath + "\\XML\\SearchGrid.xml";
        internal static string ExtractReportColsXmlPath = DynamicDllPath + "\\XML\\ExtractReportCols.xml";
        internal static string str_IndexingFieldsXmlFilePath = DynamicDllPath + "\\XML\\IndexingFields.xml";
        #endregion

        #region XML names
        internal const string AppStoragePath = "AppStoragePath";
        internal const string SearchXMLTagName = "Column";
        internal const string ExtractReportXMLTagName = "Column";

        internal class RdrWriXMlAttributes
        {
            internal const string Path = "Path";
        }

        internal class SearchGridAttributes
        {
            internal const string Name = "Name";
        }
        #endregion

        /// <summary>
        /// Largest size of one output file of a split export, in MB.
        /// </summary>
        internal const int MAX_SPLIT_LIMIT = 20480;

        #region List columns
        internal class MailsDtColumns
        {
            internal const string Select_All = "Select All";
            internal const string Icon = "Icon";
            internal const string Image = "Image";
            internal const string From = "From";
            internal const string Subject = "Subject";
            internal const string To = "To";
            internal const string Sent = "Sent";
            internal const string Received = "Received";
            internal const string Size = "Size";
            internal const string Tag = "Tag";
            internal const string Type = "Type";
        }

        internal class ContactDtColumns
        {
            internal const string Tag = "Tag";
            internal const string Type = "Type";
        }

        internal class CalendarDtColumns
        {
            internal const string Tag = "Tag";
            internal const string Type = "Type";
        }

        internal class NotesDtColumns
        {
            internal const string Tag = "Tag";
            internal const string Type = "Type";
        }

        internal class TasksDtColumns
        {
            internal const string Tag = "Tag";
            internal const string Type = "Type";
        }

        internal class JournalsDtColumns
        {
            internal const string Tag = "Tag";
            internal const string Type = "Type";
        }
        #endregion

        /// <summary>
        /// Empty table of the list of a view. The contacts list has the fourteen columns that
        /// ViewManager.AssignRowToContactDT fills; every other list has the eleven mail columns
        /// that AssignRowToMailDT fills; both end with the deleted flag.
        /// </summary>
        /// <param name="p_strView">Name of the view user control</param>
        internal static DataTable GetDataTable(string p_strView)
        {
            DataTable l_DataTable = new DataTable(p_strView);
            l_DataTable.Columns.Add(MailsDtColumns.Select_All, typeof(bool));
            l_DataTable.Columns.Add(MailsDtColumns.Icon, typeof(Bitmap));
            l_DataTable.Columns.Add(MailsDtColumns.Image, typeof(Bitmap));
            if (p_strView == Common.ViewsList.ContactsViewUserControl)
            {
                l_DataTable.Columns.Add("Name", typeof(string));
                l_DataTable.Columns.Add("Company", typeof(string));
                l_DataTable.Columns.Add("File As", typeof(string));
                l_DataTable.Columns.Add("Business Phone", typeof(string));
                l_DataTable.Columns.Add("Business Fax", typeof(string));
                l_DataTable.Columns.Add("Home Phone", typeof(string));
                l_DataTable.Columns.Add("Mobile Phone", typeof(string));
                l_DataTable.Columns.Add("Journal", typeof(bool));
                l_DataTable.Columns.Add("Categories", typeof(string));
            }
            else
            {
                l_DataTable.Columns.Add(MailsDtColumns.From, typeof(string));
                l_DataTable.Columns.Add(MailsDtColumns.Subject, typeof(string));
                l_DataTable.Columns.Add(MailsDtColumns.To, typeof(string));
                l_DataTable.Columns.Add(MailsDtColumns.Sent, typeof(DateTime));
                l_DataTable.Columns.Add(MailsDtColumns.Received, typeof(DateTime));
                l_DataTable.Columns.Add(MailsDtColumns.Size, typeof(int));
            }
            l_DataTable.Columns.Add(MailsDtColumns.Tag, typeof(object));
            l_DataTable.Columns.Add(MailsDtColumns.Type, typeof(string));
            // Read by the list views, which draw deleted items in red; rows added without it are not deleted.
            l_DataTable.Columns.Add("m_IsDeleted", typeof(bool)).DefaultValue = false;
            return l_DataTable;
        }
    }
}
