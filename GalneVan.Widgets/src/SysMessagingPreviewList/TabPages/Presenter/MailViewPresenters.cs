using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using TORTEZA.SysMessagingItems;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// Presenter of the normal mail view: the mail (or other item) goes to the view as it is.
    /// </summary>
    internal class NormalMailViewPresenter : ViewPresenter
    {
    }

    /// <summary>
    /// Presenter of the hex view: the raw bytes of the item, a mail's MIME content or its EML
    /// file, an attachment's data or a document's file.
    /// </summary>
    internal class MailHexViewPresenter : ViewPresenter
    {
        internal override object InitViewDetails(object p_objectToView)
        {
            byte[] l_bytes = null;
            if (p_objectToView is Mail)
            {
                Mail l_mail = (Mail)p_objectToView;
                l_bytes = l_mail.MimeContent;
                if (l_bytes == null && !string.IsNullOrEmpty(l_mail.m_strEMLFilePath) && File.Exists(l_mail.m_strEMLFilePath))
                    l_bytes = File.ReadAllBytes(l_mail.m_strEMLFilePath);
            }
            else if (p_objectToView is Attachment)
            {
                l_bytes = ((Attachment)p_objectToView).AsArray;
            }
            else if (p_objectToView is DocumentItem)
            {
                string l_path = ((DocumentItem)p_objectToView).FilePath;
                if (!string.IsNullOrEmpty(l_path) && File.Exists(l_path))
                    l_bytes = File.ReadAllBytes(l_path);
            }
            return l_bytes;
        }
    }

    /// <summary>
    /// Presenter of the properties view: the item's readable public properties as name/value
    /// pairs, in name order.
    /// </summary>
    internal class MailPropertyViewPresenter : ViewPresenter
    {
        internal override object InitViewDetails(object p_objectToView)
        {
            SortedDictionary<string, string> l_properties = new SortedDictionary<string, string>();
            if (p_objectToView == null)
                return l_properties;
            foreach (PropertyInfo l_property in p_objectToView.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!l_property.CanRead || l_property.GetIndexParameters().Length > 0)
                    continue;
                if (l_property.PropertyType == typeof(byte[]) || typeof(ICollection).IsAssignableFrom(l_property.PropertyType))
                    continue;
                try
                {
                    object l_value = l_property.GetValue(p_objectToView, null);
                    if (l_value != null)
                        l_properties[l_property.Name] = Convert.ToString(l_value);
                }
                catch (Exception)
                {
                }
            }
            return l_properties;
        }
    }

    /// <summary>
    /// Presenter of the hierarchical view: the folder path of the item.
    /// </summary>
    internal class HierarchicalViewPresenter : ViewPresenter
    {
        internal override object InitViewDetails(object p_objectToView)
        {
            if (p_objectToView == null)
                return null;
            PropertyInfo l_property = p_objectToView.GetType().GetProperty("FolderPath");
            if (l_property != null)
                return Convert.ToString(l_property.GetValue(p_objectToView, null));
            return null;
        }
    }
}
