using System.IO;
using Microsoft.Office.Interop.Outlook;
using TORTEZA.MailExaminerCommon;
using TORTEZA_SysMessaginItems = TORTEZA.SysMessagingItems;

namespace SelriVel.Search.FastSearch
{
    /// <summary>
    /// Turns the items that an Outlook search finds into the suite's own item model, so the
    /// result lists show them like the items of any other store.
    /// </summary>
    internal class OutlookToSysMessagingItemConverter
    {
        /// <summary>
        /// A mail item becomes a Mail with its id under p_objFolderID; attachments are taken
        /// unless the parameters exclude all of them. Other items give null.
        /// </summary>
        internal TORTEZA_SysMessaginItems.GenericMessageItem GetSysMessagingGenericItemFromOutlookItem(GetParams p_objGetParams, object p_objOutlookItem, TORTEZA_SysMessaginItems.FolderID p_objFolderID)
        {
            MailItem l_objMailItem = p_objOutlookItem as MailItem;
            if (l_objMailItem == null)
            {
                return null;
            }
            TORTEZA_SysMessaginItems.Mail l_objMail = new TORTEZA_SysMessaginItems.Mail();
            l_objMail.m_objMailID = new TORTEZA_SysMessaginItems.MailID(p_objFolderID.m_objMailboxId.m_strReaderID, p_objFolderID.m_objMailboxId.m_strMailboxID, p_objFolderID.m_strFolderID, l_objMailItem.EntryID);
            l_objMail.Subject = l_objMailItem.Subject;
            l_objMail.To = l_objMailItem.To;
            l_objMail.CC = l_objMailItem.CC;
            l_objMail.BCC = l_objMailItem.BCC;
            l_objMail.Body = l_objMailItem.Body;
            l_objMail.SenderEmailAddress = l_objMailItem.SenderEmailAddress;
            l_objMail.SenderName = l_objMailItem.SenderName;
            l_objMail.SentOn = l_objMailItem.SentOn;
            l_objMail.AttachmentCount = l_objMailItem.Attachments.Count;
            if (p_objGetParams == null || p_objGetParams.AttachFilter == null || !p_objGetParams.AttachFilter.ExcludeAll)
            {
                // Outlook numbers attachments from 1.
                for (int l_index = 1; l_index <= l_objMailItem.Attachments.Count; l_index++)
                {
                    Attachment l_objAttachment = l_objMailItem.Attachments[l_index];
                    TORTEZA_SysMessaginItems.Attachment l_objSysAttachment = new TORTEZA_SysMessaginItems.Attachment();
                    l_objSysAttachment.FileName = l_objAttachment.FileName;
                    l_objSysAttachment.FileSize = l_objAttachment.Size;
                    l_objSysAttachment.Extension = Path.GetExtension(l_objAttachment.FileName);
                    l_objMail.Attachments.Add(l_objSysAttachment);
                }
            }
            return l_objMail;
        }

        /// <summary>
        /// The folder that holds the item: its store is the mailbox, its entry id the folder.
        /// </summary>
        internal TORTEZA_SysMessaginItems.FolderID GetFolderIDFromOutlookItem(object p_objOutlookItem, string p_strReaderId)
        {
            MailItem l_objMailItem = p_objOutlookItem as MailItem;
            MAPIFolder l_objFolder = l_objMailItem != null ? l_objMailItem.Parent as MAPIFolder : null;
            if (l_objFolder == null)
            {
                return new TORTEZA_SysMessaginItems.FolderID(p_strReaderId, "", "");
            }
            return new TORTEZA_SysMessaginItems.FolderID(p_strReaderId, l_objFolder.StoreID, l_objFolder.EntryID);
        }
    }
}
