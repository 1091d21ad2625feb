/*
 * Turns items from a mail reader into rows for the item grids, and passes the reader's callbacks
 * on to the main window. AssignRowToContactDT and AssignRowToMailDT each take one
 * GenericMessageItem, test it against the item types in turn, and append a row to the DataTable
 * passed in. The contact layout fills name, company and phone columns; the mail layout fills
 * sender, subject, recipients, dates and size. GetAppropriateDataTable maps a folder type to the
 * table that holds its view. The p_IReaderObj_ handlers record mailbox IDs, add mailbox and folder
 * nodes to the tree, and report scan progress and folder item counts, calling through
 * OutlookStyleUIObj on the UI thread when they run on another thread. Except for the file-name
 * helper, each method catches its exceptions and logs them through LogObj instead of throwing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using Microsoft.Win32;
using TORTEZA.SysMessaging.ReaderManager;
using TORTEZA.SysMessagingItems;
using TORTEZA.Reader;
using TORTEZA.Writer;
using TORTEZA.MailExaminerCommon;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// This class is the View Manager and is reponsible for Handling Messages and 
    /// treeview events.
    /// </summary>
    internal static partial class ViewManager
    {
        #region -- Private Method(s) --
        /// <summary>
        /// This function is used to add the Records corresponding to the different 
        /// Items to the Contacts Datatable.
        /// </summary>
        /// <param name="p_DataTable">Datatable parameter</param>
        /// <param name="p_GenItem">Generic message Item object parameter</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AssignRowToContactDT(DataTable p_DataTable, GenericMessageItem p_GenItem)
        {
            // Any exception from reading item properties or from Rows.Add is caught below and
            // logged. The item then gets no row, and the caller goes on as if the call had
            // succeeded.
            try
            {
                //Get the bitmap corresponding to the message type
                if (p_GenItem is Mail)
                {
                    // Each cast follows an is test on the same type, so it cannot fail. The type
                    // tests are separate if statements, not an else-if chain.
                    Mail l_MailObj = (Mail)p_GenItem;
                    // l_BitmapPriority holds the attachment icon for the third column, or stays
                    // null when the item has no attachments.
                    Bitmap l_BitmapPriority = null;
                    Bitmap l_BitmapRead = null;

                    // A null Attachments collection and an empty one are treated alike: neither
                    // shows the attachment icon.
                    if (l_MailObj.Attachments != null && l_MailObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }

                    // Only mail shows a read or unread state. Every other item type gets one fixed
                    // icon for its kind.
                    if (l_MailObj.UnRead)
                    {
                        l_BitmapRead = Common.BitMapUnReadMailImg;
                    }
                    else
                    {
                        l_BitmapRead = Common.BitMapReadMailImg;
                    }

                    // Values go in by position, so they must match the table's column order:
                    // select flag, icon, attachment image, seven text columns (empty for mail), a
                    // boolean, categories, item ID and a type name. All seven Rows.Add calls in
                    // this method have to change together if a column is added or moved.
                    p_DataTable.Rows.Add(false, l_BitmapRead, l_BitmapPriority, string.Empty, string.Empty, string.Empty,
                        string.Empty, string.Empty, string.Empty, string.Empty, false, l_MailObj.Categories, l_MailObj.m_objMail_ID, "Mail");
                }
                if (p_GenItem is AppointmentItem)
                {
                    AppointmentItem l_AppointmentItemObj = (AppointmentItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;

                    if (l_AppointmentItemObj.Attachments != null && l_AppointmentItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }

                    // Appointments use the fixed calendar icon and leave all seven text columns
                    // empty.
                    p_DataTable.Rows.Add(false, Common.BitMapCalendatImg, l_BitmapPriority, string.Empty, string.Empty, string.Empty,
                        string.Empty, string.Empty, string.Empty, string.Empty, false, l_AppointmentItemObj.Categories, l_AppointmentItemObj.Appointment_ID, "Calendar");
                }
                // Contacts are the only type that fills the seven text columns: name, company,
                // file-as, then business phone, business fax, home phone and mobile.
                if (p_GenItem is ContactItem)
                {
                    ContactItem l_ContactItemObj = (ContactItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;

                    if (l_ContactItemObj.Attachments != null && l_ContactItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    string l_Name = string.Empty;
                    // FullName wins when present. Otherwise the first and last names are joined
                    // with a space, so "Ann" and "Lee" give "Ann Lee". If both are empty, the
                    // name stays empty.
                    if (string.IsNullOrEmpty(l_ContactItemObj.FullName))
                    {
                        if (!string.IsNullOrEmpty(l_ContactItemObj.FirstName))
                        {
                            l_Name += l_ContactItemObj.FirstName;
                        }
                        if (!string.IsNullOrEmpty(l_ContactItemObj.LastName))
                        {
                            // The Trim removes the separator when there is no first name, so ""
                            // plus " " plus "Lee" gives "Lee" and not " Lee".
                            l_Name = (l_Name + " " + l_ContactItemObj.LastName).Trim();
                        }
                    }
                    else
                    {
                        l_Name = l_ContactItemObj.FullName;
                    }
                    string l_CompanyName = "";
                    // CompanyName wins when present. Otherwise Companies is used as it is, even if
                    // it is also empty.
                    if (!string.IsNullOrEmpty(l_ContactItemObj.CompanyName))
                    {
                        l_CompanyName = l_ContactItemObj.CompanyName;
                    }
                    else
                    {
                        l_CompanyName = l_ContactItemObj.Companies;
                    }

                    // The contact's Journal value goes in the boolean column, which every other
                    // item type sets to false.
                    p_DataTable.Rows.Add(false, Common.BitMapContactImg, l_BitmapPriority, l_Name, l_CompanyName, l_ContactItemObj.FileAs,
                        l_ContactItemObj.BusinessTelephoneNumber, l_ContactItemObj.BusinessFaxNumber, l_ContactItemObj.HomeTelephoneNumber,
                        l_ContactItemObj.MobileTelephoneNumber, l_ContactItemObj.Journal, l_ContactItemObj.Categories, l_ContactItemObj.Contact_ID, "Contact");
                }
                if (p_GenItem is DistListItem)
                {
                    DistListItem l_DistListItemObj = (DistListItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;

                    if (l_DistListItemObj.Attachments != null && l_DistListItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }

                    // A distribution list puts DLName in the name column and leaves the other six
                    // text columns empty.
                    p_DataTable.Rows.Add(false, Common.BitMapDistListImg, l_BitmapPriority, l_DistListItemObj.DLName, string.Empty, string.Empty,
                        string.Empty, string.Empty, string.Empty, string.Empty, false, l_DistListItemObj.Categories, l_DistListItemObj.DistList_ID, "DistList");
                }
                // Notes, tasks and journals below all follow the same pattern: a fixed icon, the
                // attachment icon, empty text columns and their own ID field.
                if (p_GenItem is NoteItem)
                {
                    NoteItem l_NoteItemObj = (NoteItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;

                    if (l_NoteItemObj.Attachments != null && l_NoteItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    p_DataTable.Rows.Add(false, Common.BitMapNoteImg, l_BitmapPriority, string.Empty, string.Empty, string.Empty,
                        string.Empty, string.Empty, string.Empty, string.Empty, false, l_NoteItemObj.Categories, l_NoteItemObj.Note_ID, "Note");
                }
                if (p_GenItem is TaskItem)
                {
                    TaskItem l_TaskItemObj = (TaskItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;
                    if (l_TaskItemObj.Attachments != null && l_TaskItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    p_DataTable.Rows.Add(false, Common.BitMapTaskImg, l_BitmapPriority, string.Empty, string.Empty, string.Empty,
                        string.Empty, string.Empty, string.Empty, string.Empty, false, l_TaskItemObj.Categories, l_TaskItemObj.Task_ID, "Task");
                }
                if (p_GenItem is JournalItem)
                {
                    JournalItem l_JournalItemObj = (JournalItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;
                    if (l_JournalItemObj.Attachments != null && l_JournalItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    p_DataTable.Rows.Add(false, Common.BitMapJournalImg, l_BitmapPriority, string.Empty, string.Empty, string.Empty,
                        string.Empty, string.Empty, string.Empty, string.Empty, false, l_JournalItemObj.Categories, l_JournalItemObj.Journal_ID, "Journal");
                }
            }
            catch (Exception f_ex)
            {
                // The error is logged and swallowed, so the caller never learns that no row was
                // added.
                LogObj.LogError(CLASS_NAME, "AssignRowToMailDT", f_ex);
            }
        }


        /// <summary>
        /// This function is used to add the Records corresponding to the different 
        /// Items to the MailsDT.
        /// </summary>
        /// <param name="p_DataTable">Datatable parameter</param>
        /// <param name="p_GenItem">Generic message Item object parameter</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AssignRowToMailDT(DataTable p_DataTable, GenericMessageItem p_GenItem)
        {
            // As in the contact method, each type test is independent, and any exception ends the
            // method with at most a partly built row that is never added.
            try
            {
                //Get the bitmap corresponding to the message type
                if (p_GenItem is Mail)
                {
                    Mail l_MailObj = (Mail)p_GenItem;

                    // The size is shown in whole kilobytes with a floor of 1. For example, 1500
                    // bytes gives 1500 / 1024 = 1, 3000 bytes gives 2, and 500 bytes gives 0,
                    // which becomes 1. A size of zero or below also shows as 1.
                    int l_ItemSize = 0;
                    if (l_MailObj != null && l_MailObj.Size > 0)
                    {
                        l_ItemSize = l_MailObj.Size / 1024;
                    }
                    if (l_ItemSize == 0)
                    {
                        l_ItemSize = 1;
                    }

                    // The mail row is built by column name through UserInput.MailsDtColumns, so
                    // this branch does not depend on column order, unlike the positional Rows.Add
                    // calls in the other branches.
                    DataRow l_DataRow = p_DataTable.NewRow();

                    //sets the other attachment image object
                    if (l_MailObj.Attachments != null && l_MailObj.Attachments.Count > 0)
                    {
                        // The Image column holds the attachment icon, and the Icon column holds
                        // the read or unread mail icon set just below.
                        l_DataRow[UserInput.MailsDtColumns.Image] = Common.BitMapAttachImg;
                    }
                    else
                    {
                        l_DataRow[UserInput.MailsDtColumns.Image] = null;
                    }

                    if (l_MailObj.UnRead)
                    {
                        l_DataRow[UserInput.MailsDtColumns.Icon] = Common.BitMapUnReadMailImg;
                    }
                    else
                    {
                        l_DataRow[UserInput.MailsDtColumns.Icon] = Common.BitMapReadMailImg;
                    }

                    l_DataRow[UserInput.MailsDtColumns.Select_All] = false;
                    // From prefers the sender's address and falls back to the sender's display
                    // name when the address is null or empty.
                    if (!string.IsNullOrEmpty(l_MailObj.SenderEmailAddress))
                    {
                        l_DataRow[UserInput.MailsDtColumns.From] = l_MailObj.SenderEmailAddress;
                    }
                    else
                    {
                        l_DataRow[UserInput.MailsDtColumns.From] = l_MailObj.SenderName;
                    }
                    l_DataRow[UserInput.MailsDtColumns.Subject] = l_MailObj.Subject;
                    l_DataRow[UserInput.MailsDtColumns.To] = l_MailObj.To;
                    // A DateTime.MinValue SentOn or ReceivedDateTime means the value is absent, so
                    // the cell is left empty (DBNull; a null would throw for a DateTime column)
                    // instead of the minimum date.
                    if (l_MailObj.SentOn != DateTime.MinValue)
                    {
                        l_DataRow[UserInput.MailsDtColumns.Sent] = l_MailObj.SentOn;
                    }
                    else
                    {
                        l_DataRow[UserInput.MailsDtColumns.Sent] = DBNull.Value;
                    }

                    if (l_MailObj.ReceivedDateTime != DateTime.MinValue)
                    {
                        l_DataRow[UserInput.MailsDtColumns.Received] = l_MailObj.ReceivedDateTime;
                    }
                    else
                    {
                        l_DataRow[UserInput.MailsDtColumns.Received] = DBNull.Value;
                    }

                    // The kilobyte count computed above is stored as text, for example "2" for
                    // 3000 bytes.
                    l_DataRow[UserInput.MailsDtColumns.Size] = Convert.ToString(l_ItemSize);
                    // Tag holds the mail's ID object and Type holds the literal "Mail", so the row
                    // still identifies its item and kind after the item object is gone.
                    l_DataRow[UserInput.MailsDtColumns.Tag] = l_MailObj.m_objMail_ID;
                    l_DataRow[UserInput.MailsDtColumns.Type] = "Mail";
                    // The row joins the table only after every cell is set. An exception before
                    // this point leaves the table unchanged.
                    p_DataTable.Rows.Add(l_DataRow);
                }
                // The non-mail branches add rows by position in this order: select flag, icon,
                // attachment image, sender address, subject, to, sent, received, size, ID and type
                // name.
                if (p_GenItem is AppointmentItem)
                {
                    AppointmentItem l_AppointmentItemObj = (AppointmentItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;
                    if (l_AppointmentItemObj.Attachments != null && l_AppointmentItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    else
                    {
                        l_BitmapPriority = null;
                    }
                    // A DateTime.MinValue SentOn means there is no send date, so null goes in
                    // place of the date. The received value is null in both branches for every
                    // non-mail item.
                    if (l_AppointmentItemObj.SentOn != DateTime.MinValue)
                    {
                        // Size here is the item's raw Size as text, without the kilobyte step
                        // applied to mail above.
                        p_DataTable.Rows.Add(false, Common.BitMapCalendatImg, l_BitmapPriority, l_AppointmentItemObj.SenderEmailAddress,
                            l_AppointmentItemObj.Subject, l_AppointmentItemObj.To, l_AppointmentItemObj.SentOn, null,
                            Convert.ToString(l_AppointmentItemObj.Size), l_AppointmentItemObj.Appointment_ID, "Calendar");
                    }
                    else
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapCalendatImg, l_BitmapPriority, l_AppointmentItemObj.SenderEmailAddress,
                            l_AppointmentItemObj.Subject, l_AppointmentItemObj.To, null,null,
                            Convert.ToString(l_AppointmentItemObj.Size), l_AppointmentItemObj.Appointment_ID, "Calendar"); 
                    }
                }
                // Contacts get the same sent-date handling as appointments, with the contact icon
                // and Contact_ID.
                if (p_GenItem is ContactItem)
                {
                    ContactItem l_ContactItemObj = (ContactItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;
                    if (l_ContactItemObj.Attachments != null && l_ContactItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    else
                    {
                        l_BitmapPriority = null;
                    }
                    if (l_ContactItemObj.SentOn != DateTime.MinValue)
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapContactImg, l_BitmapPriority, l_ContactItemObj.SenderEmailAddress,
                            l_ContactItemObj.Subject, l_ContactItemObj.To, l_ContactItemObj.SentOn, null,
                            Convert.ToString(l_ContactItemObj.Size), l_ContactItemObj.Contact_ID, "Contact");
                    }
                    else
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapContactImg, l_BitmapPriority, l_ContactItemObj.SenderEmailAddress,
                            l_ContactItemObj.Subject, l_ContactItemObj.To, null, null,
                            Convert.ToString(l_ContactItemObj.Size), l_ContactItemObj.Contact_ID, "Contact");
                    }
                }
                // Distribution lists get the same layout, with the list icon and DistList_ID.
                if (p_GenItem is DistListItem)
                {
                    DistListItem l_DistListItemObj = (DistListItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;
                    if (l_DistListItemObj.Attachments != null && l_DistListItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    else
                    {
                        l_BitmapPriority = null;
                    }
                    if (l_DistListItemObj.SentOn != DateTime.MinValue)
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapDistListImg, l_BitmapPriority, l_DistListItemObj.SenderEmailAddress,
                       l_DistListItemObj.Subject, l_DistListItemObj.To, l_DistListItemObj.SentOn, null,
                       Convert.ToString(l_DistListItemObj.Size), l_DistListItemObj.DistList_ID, "DistList");
                    }
                    else
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapDistListImg, l_BitmapPriority, l_DistListItemObj.SenderEmailAddress,
                       l_DistListItemObj.Subject, l_DistListItemObj.To, null, null,
                       Convert.ToString(l_DistListItemObj.Size), l_DistListItemObj.DistList_ID, "DistList");
                    }
                }
                // Notes get the same layout, with the note icon and Note_ID.
                if (p_GenItem is NoteItem)
                {
                    NoteItem l_NoteItemObj = (NoteItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;
                    if (l_NoteItemObj.Attachments != null && l_NoteItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    else
                    {
                        l_BitmapPriority = null;
                    }
                    if (l_NoteItemObj.SentOn != DateTime.MinValue)
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapNoteImg, l_BitmapPriority, l_NoteItemObj.SenderEmailAddress,
                        l_NoteItemObj.Subject, l_NoteItemObj.To, l_NoteItemObj.SentOn, null,
                        Convert.ToString(l_NoteItemObj.Size), l_NoteItemObj.Note_ID, "Note");
                    }
                    else
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapNoteImg, l_BitmapPriority, l_NoteItemObj.SenderEmailAddress,
                        l_NoteItemObj.Subject, l_NoteItemObj.To, null, null,
                        Convert.ToString(l_NoteItemObj.Size), l_NoteItemObj.Note_ID, "Note");
                    }
                }
                // Tasks get the same layout, with the task icon and Task_ID.
                if (p_GenItem is TaskItem)
                {
                    TaskItem l_TaskItemObj = (TaskItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;
                    if (l_TaskItemObj.Attachments != null && l_TaskItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    else
                    {
                        l_BitmapPriority = null;
                    }
                    if (l_TaskItemObj.SentOn != DateTime.MinValue)
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapTaskImg, l_BitmapPriority, l_TaskItemObj.SenderEmailAddress,
                       l_TaskItemObj.Subject, l_TaskItemObj.To, l_TaskItemObj.SentOn, null,
                       Convert.ToString(l_TaskItemObj.Size), l_TaskItemObj.Task_ID, "Task");
                    }
                    else
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapTaskImg, l_BitmapPriority, l_TaskItemObj.SenderEmailAddress,
                      l_TaskItemObj.Subject, l_TaskItemObj.To, null, null,
                      Convert.ToString(l_TaskItemObj.Size), l_TaskItemObj.Task_ID, "Task");
                    }
                }
                // Journal entries get the same layout, with the journal icon and Journal_ID.
                if (p_GenItem is JournalItem)
                {
                    JournalItem l_JournalItemObj = (JournalItem)p_GenItem;
                    Bitmap l_BitmapPriority = null;
                    if (l_JournalItemObj.Attachments != null && l_JournalItemObj.Attachments.Count > 0)
                    {
                        l_BitmapPriority = Common.BitMapAttachImg;
                    }
                    else
                    {
                        l_BitmapPriority = null;
                    }
                    if (l_JournalItemObj.SentOn != DateTime.MinValue)
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapJournalImg, l_BitmapPriority, l_JournalItemObj.SenderEmailAddress,
                        l_JournalItemObj.Subject, l_JournalItemObj.To, l_JournalItemObj.SentOn, null,
                        Convert.ToString(l_JournalItemObj.Size), l_JournalItemObj.Journal_ID, "Journal");
                    }
                    else
                    {
                        p_DataTable.Rows.Add(false, Common.BitMapJournalImg, l_BitmapPriority, l_JournalItemObj.SenderEmailAddress,
                        l_JournalItemObj.Subject, l_JournalItemObj.To, null, null,
                        Convert.ToString(l_JournalItemObj.Size), l_JournalItemObj.Journal_ID, "Journal");
                    }
                }
            }
            catch (Exception f_ex)
            {
                // The error is logged and swallowed, so a failing item just leaves no row.
                LogObj.LogError(CLASS_NAME, "AssignRowToMailDT", f_ex);
            }
        }

        /// <summary>
        /// This function returns the appropriate Datatable based on the Foldertype
        /// </summary>
        /// <param name="p_FoldType"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static DataTable GetAppropriateDataTable(FolderType p_FoldType)
        {
            // Stays null for any folder type not listed in the switch, and also when
            // UserInput.GetDataTable throws. Callers must allow for a null result.
            DataTable l_DataTable = null;
            try
            {
                switch (p_FoldType)
                {
                    // Inbox and junk mail share the mails view table, so both folder types fill
                    // the same grid.
                    case FolderType.Inbox:
                    case FolderType.JunkEmail:
                        l_DataTable = UserInput.GetDataTable("MailsViewUserControl");
                        break;
                    case FolderType.Calendar:
                        l_DataTable = UserInput.GetDataTable("CalendarsViewUserControl");
                        break;
                    // Address-book contacts and ordinary contacts both map to the contacts view
                    // table.
                    case FolderType.GALContacts:
                        l_DataTable = UserInput.GetDataTable("ContactsViewUserControl");
                        break;
                    case FolderType.Contact:
                        l_DataTable = UserInput.GetDataTable("ContactsViewUserControl");
                        break;
                    case FolderType.Notes:
                        l_DataTable = UserInput.GetDataTable("NotesViewUserControl");
                        break;
                    case FolderType.Task:
                        l_DataTable = UserInput.GetDataTable("TasksViewUserControl");
                        break;
                    case FolderType.Journal:
                        l_DataTable = UserInput.GetDataTable("JournalsViewUserControl");
                        break;                    
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "GetAppropriateDataTable", f_ex);
            }
            return l_DataTable;
        }

        /// <summary>
        /// Replaces characters that are invalid in file names and limits the length of the exported file name
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string RemoveInvalidCharsFromFileName(string filename)
        {
            // Every character from Path.GetInvalidFileNameChars becomes an underscore. For
            // example, "Re: a/b" becomes "Re_ a_b" on Windows, where ':' and '/' are invalid.
            // There is no try block here, so a null filename throws to the caller.
            string sanitisedNamePart = filename;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                sanitisedNamePart = sanitisedNamePart.Replace(c, '_');
            }

            // Names over 250 characters keep only their first 250. A 300-character subject loses
            // its last 50 characters.
            if (sanitisedNamePart.Length > 250)
            {
                sanitisedNamePart = sanitisedNamePart.Substring(0, 250);
            }

            return sanitisedNamePart;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void p_IReaderObj_eGetPercentage(int p_iPercentatge)
        {
            try
            {
                // Values above 100 are clamped to 100. Values below zero pass through unchanged.
                if (p_iPercentatge > 100)
                {
                    p_iPercentatge = 100;
                }

                // The reader can raise this event on its own worker thread. InvokeRequired shows
                // whether the call must be moved to the UI thread before touching the window.
                if (OutlookStyleUIObj.InvokeRequired)
                {
                    // BeginInvoke only queues the update, so the reader thread goes on scanning
                    // without waiting for the progress bar to redraw.
                    OutlookStyleUIObj.BeginInvoke(new m_SetProgressDel(OutlookStyleUIObj.SetScanProgress), new object[] { p_iPercentatge });
                }
                else
                {
                    OutlookStyleUIObj.SetScanProgress(p_iPercentatge);
                }


            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "p_IReaderObj_eGetPercentage", f_ex);
            }

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            try
            {

                // A null image gives null without touching a stream.
                if (imageIn != null)
                {
                    MemoryStream ms = new MemoryStream();
                    // The stream is written in the image's own format, found by testing RawFormat
                    // against each known ImageFormat in turn.
                    if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                        imageIn.Save(ms, imageIn.RawFormat);
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf))
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Emf);
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Exif))
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Exif);
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon))
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Icon);
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Tiff);
                    
                    // ToArray copies the whole stream content, whatever the stream's current
                    // position.
                    return ms.ToArray();
                }
                return null;
            }
            catch(Exception ex)
            {
                // On failure the error is logged and null is returned, so a null result can mean
                // either no image or a failed save.
                LogObj.LogError(CLASS_NAME, "imageToByteArray", ex);
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void p_IReaderObj_eGetMailbox(Object p_obj)
        {
            try
            {
                // An object that is not a Mailbox throws InvalidCastException here, which is
                // caught and logged before anything is recorded.
                Mailbox l_MailboxObj = (Mailbox)p_obj;

                // The mailbox ID is recorded before the tree node is built, so it stays in
                // m_MailboxIDs even if the UI step then fails.
                m_MailboxIDs.Add(l_MailboxObj.m_objMailboxID);

                //Add the mailbox into the tree
                Common.NodeInfo l_Node = new Common.NodeInfo();
                // The node carries m_SelectedFilePath, which links the new tree entry to the file
                // being scanned when the event fires.
                l_Node.FilePath = m_SelectedFilePath;
                l_Node.Nodetype = Common.NodeType.Mailbox;
                
                l_Node.Fldr = l_MailboxObj;

                // Unlike the folder handler, this uses Invoke, which blocks the reader's thread
                // until the UI thread has added the mailbox node.
                if (OutlookStyleUIObj.InvokeRequired)
                {
                    OutlookStyleUIObj.Invoke(new m_AddNodeDel(OutlookStyleUIObj.AddFolderToTreeView), new object[] { l_Node });
                }
            
                // Clearing the local variable does not affect the node that was passed in the
                // argument array.
                l_Node = null;
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "p_IReaderObj_eGetMailbox", f_ex);
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void p_IReaderObj_eGetFolder(Object p_obj)
        {
            try
            {
                // An object of any other type throws InvalidCastException, which is caught and
                // logged, and no node is queued.
                Folder l_FolderObj = (Folder)p_obj;

                //Add the folder into the tree
                Common.NodeInfo l_Node = new Common.NodeInfo();
                l_Node.Fldr = l_FolderObj;
                l_Node.Nodetype = Common.NodeType.Folder;
                // The folder node is tagged with the current m_SelectedFilePath, just as mailbox
                // nodes are.
                l_Node.FilePath = m_SelectedFilePath;

                if (OutlookStyleUIObj.InvokeRequired)
                {
                    // BeginInvoke queues the node and returns at once, so folder nodes are added
                    // on the UI thread in the order they were posted, while the reader carries on.
                    OutlookStyleUIObj.BeginInvoke(new m_AddNodeDel(OutlookStyleUIObj.AddFolderToTreeView), new object[] { l_Node });
                }

                // The pending BeginInvoke call still holds the node through its argument array, so
                // dropping the local reference does not cancel it.
                l_Node = null;
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "p_IReaderObj_eGetFolder", f_ex);
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void p_IReaderObj_eFolderItemsCompletion(ClsFolderCompletion p_ClsFolderCompletion)
        {
            try
            {
                // The completion object's folder ID is cast to FolderID. An ID of
                // another type throws InvalidCastException, which is caught and logged.
                FolderID l_FolderID = (FolderID)p_ClsFolderCompletion.m_objFolderID;

                // While ExportFlag is true, folder completion events change no item counts in the
                // window.
                if (ExportFlag != true)
                {
                    if (OutlookStyleUIObj.InvokeRequired)
                    {
                        // The file path is looked up by the reader ID in the folder's mailbox ID.
                        // It is passed with the folder ID and the completed item count, and the
                        // call is queued without waiting.
                        OutlookStyleUIObj.BeginInvoke(new SetFolderItemCount(OutlookStyleUIObj.SetFolderItemCount), l_FolderID , m_ReaderId_FilePath[l_FolderID.m_objMailboxId.m_strReaderID] , p_ClsFolderCompletion.m_uiFolderItemsCnt);
                    }
                    else
                    {
                        OutlookStyleUIObj.SetFolderItemCount(l_FolderID, m_ReaderId_FilePath[l_FolderID.m_objMailboxId.m_strReaderID], p_ClsFolderCompletion.m_uiFolderItemsCnt);
                    }
                }
            }
            catch (Exception f_ex)
            {
                // A failed cast or a failed path lookup is logged here, and no count is passed to
                // the window.
                LogObj.LogError(CLASS_NAME, "p_IReaderObj_eFolderItemsCompletion", f_ex);
            }

        }
        #endregion


    }
}
