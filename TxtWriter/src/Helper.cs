using System;
using System.Collections.Generic;
using System.IO;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;

namespace TxtWriter
{
    /// <summary>
    /// Shared by the text writers: the fields written for each item kind, in order, file-name
    /// cleaning, numbered names for files that exist already, and the text forms of bodies,
    /// attachment names, importance and priority.
    /// </summary>
    internal class Helper
    {
        internal List<string> m_ObjAppointmentList = new List<string> { "Subject", "SenderEmailAddress", "Location", "Start", "End", "Organizer", "RequiredAttendees", "OptionalAttendees", "Importance", "Attachments", "HTMLBody", "RTFBody", "Body" };
        internal List<string> m_ObjContactList = new List<string> { "FullName", "CompanyName", "JobTitle", "Email1Address", "BusinessTelephoneNumber", "HomeTelephoneNumber", "MobileTelephoneNumber", "BusinessAddress", "HomeAddress", "Birthday", "Attachments", "HTMLBody", "RTFBody", "Body" };
        internal List<string> m_ObjJournalList = new List<string> { "Subject", "Type", "Start", "End", "Duration", "Companies", "ContactNames", "Attachments", "HTMLBody", "RTFBody", "Body" };
        internal List<string> m_ObjNotesList = new List<string> { "Subject", "CreationTime", "LastModificationTime", "Categories", "Attachments", "HTMLBody", "RTFBody", "Body" };
        internal List<string> m_ObjTaskList = new List<string> { "Subject", "StartDate", "DueDate", "Status", "PercentComplete", "Priority", "Owner", "Attachments", "HTMLBody", "RTFBody", "Body" };

        /// <summary>
        /// Replaces each character that a file name may not hold with '_'.
        /// </summary>
        internal string RemoveInvalidCharsFromFileName(string p_strFileName)
        {
            string l_strResult = p_strFileName;
            if (string.IsNullOrEmpty(l_strResult))
                return l_strResult;
            foreach (char l_chInvalid in Path.GetInvalidFileNameChars())
                l_strResult = l_strResult.Replace(l_chInvalid, '_');
            return l_strResult;
        }

        /// <summary>
        /// Gives the first of "name(1).ext", "name(2).ext", ... that does not exist yet.
        /// </summary>
        internal string CreateNewFileIfFileExistAlready(string p_strFilePath)
        {
            int l_iSeparator = p_strFilePath.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });
            string l_strFolder = p_strFilePath.Substring(0, Math.Max(l_iSeparator, 0));
            string l_strName = Path.GetFileNameWithoutExtension(p_strFilePath.Substring(l_iSeparator + 1));
            string l_strExtension = Path.GetExtension(p_strFilePath);
            string l_strSeparator = l_iSeparator < 0 ? "\\" : p_strFilePath.Substring(l_iSeparator, 1);
            int l_iCounter = 1;
            while (File.Exists(p_strFilePath))
                p_strFilePath = l_strFolder + l_strSeparator + l_strName + "(" + l_iCounter++ + ")" + l_strExtension;
            return p_strFilePath;
        }

        /// <summary>
        /// Turns an HTML body, or an RTF body when the extension is the RTF one, into plain text.
        /// </summary>
        internal string getHtmlBodyToTxtFormat(string p_strBody, string p_strTempFolderPath, string p_strExtension)
        {
            MailManipulator l_objManipulator = new MailManipulator();
            if (p_strExtension == Message.RtfFileExtension)
                p_strBody = l_objManipulator.Convert_RTF_to_HTML_UsingAspose(p_strBody);
            return l_objManipulator.StripHTML(p_strBody);
        }

        /// <summary>
        /// The item's attachment names joined with "; ".
        /// </summary>
        internal string getAttchmentName(GenericMessageItem p_objItem)
        {
            List<string> l_lstNames = new List<string>();
            foreach (Attachment l_objAttachment in p_objItem.Attachments)
                l_lstNames.Add(string.IsNullOrEmpty(l_objAttachment.FileName) ? l_objAttachment.DisplayName : l_objAttachment.FileName);
            return string.Join("; ", l_lstNames.ToArray());
        }

        /// <summary>
        /// "0", "1" and "2" are Low, Normal and High; any other value is written as it is.
        /// </summary>
        internal string getImportance(string p_strValue)
        {
            switch (p_strValue)
            {
                case "0": return Importance.Low.ToString();
                case "1": return Importance.Normal.ToString();
                case "2": return Importance.High.ToString();
            }
            return p_strValue;
        }

        /// <summary>
        /// Task priority uses the same values as importance.
        /// </summary>
        internal string getPriority(string p_strValue)
        {
            return getImportance(p_strValue);
        }
    }
}
