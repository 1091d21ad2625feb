/*
 * Builds what the attachment lists need: a map from file extension to category name, read from the
 * decrypted category XML, and a grid with the attachment columns. A failure while reading is
 * logged. The map then keeps whatever entries were added before the failure.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using GalneVan.Tools.SysDataGridView;
using TORTEZA.MailExaminerCommon;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// State the item lists share.
    /// </summary>
    internal class Common
    {
        /// <summary>
        /// Maps a key code (Keys value) to the list command it runs: "down", "up", "check" or
        /// "checkall".
        /// </summary>
        internal Dictionary<int, string> m_strShortcutKeys = new Dictionary<int, string>();

        /// <summary>
        /// Fills p_extWithCategory from the attachment category file: each extension (lower case,
        /// with its dot) of a Category or SubCategory maps to that category's display name in
        /// lower case; "other" maps to "other".
        /// </summary>
        internal void LoadFileExtensionsAndTheirCategory(ref Dictionary<string, string> p_extWithCategory)
        {
            // Because the map is passed by ref, a map created here replaces the caller's null
            // field. An existing map is added to and not cleared.
            if (p_extWithCategory == null)
                p_extWithCategory = new Dictionary<string, string>();
            // This entry is set before any reading, so "other" is present even when decryption
            // fails or the file is empty.
            p_extWithCategory["other"] = "other";
            try
            {
                string l_xml = new FileProtection().DecryptXMLFile(MessageClass.m_AttachIconPathXML);
                if (string.IsNullOrEmpty(l_xml))
                    return;
                XmlDocument l_doc = new XmlDocument();
                l_doc.XmlResolver = null;
                l_doc.LoadXml(l_xml);
                // Category elements are read before SubCategory elements. An extension listed in
                // both ends up with the sub-category's name, because the later write wins.
                foreach (string l_tag in new string[] { MessageClass.Attachment.TAG_NAME, MessageClass.Attachment.Sub_Category })
                {
                    foreach (XmlNode l_node in l_doc.GetElementsByTagName(l_tag))
                    {
                        XmlAttribute l_name = l_node.Attributes[MessageClass.Attachment.DISPLAY_NAME];
                        XmlAttribute l_extensions = l_node.Attributes[MessageClass.Attachment.Extension];
                        if (l_name == null || l_extensions == null)
                            continue;
                        // For example, "PDF; .Doc" splits into "PDF" and ".Doc", which are stored
                        // as ".pdf" and ".doc". Empty pieces left by repeated separators are
                        // dropped.
                        foreach (string l_ext in l_extensions.Value.Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                            p_extWithCategory[(l_ext.StartsWith(".") ? l_ext : "." + l_ext).ToLower()] = l_name.Value.ToLower();
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("Common", "LoadFileExtensionsAndTheirCategory", ex);
            }
        }

        /// <summary>
        /// A new grid with the columns of the attachment view.
        /// </summary>
        internal SysDataGridView AddColumnsToAttachmentViewTabDataGrid()
        {
            SysDataGridView l_grid = new SysDataGridView();
            l_grid.AllowUserToAddRows = false;
            l_grid.RowHeadersVisible = false;
            l_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            // Columns appear in the order they are added. Their names are the keys insertRows uses
            // to fill the cells. The source file name and the two ID columns are hidden: they
            // carry row data without being shown.
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.SELECT_ALL, "", true, ColumnType.Checkbox, ref l_grid);
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.ATTACHMENT_ICON, "", true, ColumnType.Image, ref l_grid);
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.ATTACHMENT_NAME, "Name", true, ColumnType.TextBox, ref l_grid);
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.MAIL_SUBJECT, "Subject", true, ColumnType.TextBox, ref l_grid);
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.EXTENSION, "Extension", true, ColumnType.TextBox, ref l_grid);
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.SOURCE_FILE_NAME, "", false, ColumnType.TextBox, ref l_grid);
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.ATTACHMENT_SIZE, "Size (KB)", true, ColumnType.TextBox, ref l_grid);
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.Mail_ID_CLASS_OBJECT, "", false, ColumnType.TextBox, ref l_grid);
            DataStore.AddColumnsToDataGridView(MessageClass.constants.AttachmentsDTCols.ATTACHMENT_ID_CLASS_OBJECT, "", false, ColumnType.TextBox, ref l_grid);
            l_grid.Columns[MessageClass.constants.AttachmentsDTCols.ATTACHMENT_ICON].Width = 24;
            return l_grid;
        }
    }
}
