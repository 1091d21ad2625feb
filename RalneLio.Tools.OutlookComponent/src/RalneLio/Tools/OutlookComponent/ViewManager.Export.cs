using System;
using System.Collections;
using System.IO;
using System.Xml;
using GalneVan.Tools;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace RalneLio.Tools.OutlookComponent
{
    internal static partial class ViewManager
    {
        #region Export fields
        /// <summary>
        /// Writer of the current output, loaded through TORTEZA.WriterManager; null for EML,
        /// which is written here from the items' MIME content.
        /// </summary>
        private static IWriter m_IWriterObj;
        /// <summary>
        /// "name,destination" pairs of the outputs of the last export.
        /// </summary>
        internal static ArrayList m_lstExportMap;
        private static string m_DestFolderPath;
        private static string m_DestFileName;
        private static Common.NamingConvention m_NamingConv;
        private static Common.ExportInfo m_ExpInfoObj;
        /// <summary>
        /// Set to stop the export; the export loops poll it.
        /// </summary>
        internal static bool m_ExpStopFlag;
        /// <summary>
        /// Items exported from the current folder (the demo version stops at 25).
        /// </summary>
        internal static int ExpItmCnt;
        internal static bool ExportFailed;
        private static readonly object lockDtaTable = new object();
        /// <summary>
        /// Next number of the AutoIncrement naming convention.
        /// </summary>
        private static int m_AutoIncreamentName = 1;
        #endregion

        /// <summary>
        /// Reads XML\Writer.xml beside the program: the Writer element named p_WriterName gives the
        /// factory class name (ClassName) and the DLL file name (Path) of that export format. Both
        /// stay null when the file or the writer is missing.
        /// </summary>
        internal static void GetClassNameFromWriterXMLFile(string p_WriterName, out string p_ClassName, out string p_DllFileName)
        {
            p_ClassName = null;
            p_DllFileName = null;
            try
            {
                XmlDocument l_XmlDoc = new XmlDocument();
                l_XmlDoc.Load(UserInput.WriterXmlFilePath);
                foreach (XmlNode l_Node in l_XmlDoc.GetElementsByTagName("Writer"))
                {
                    if (l_Node.Attributes["Name"] != null && string.Equals(l_Node.Attributes["Name"].Value, p_WriterName, StringComparison.OrdinalIgnoreCase))
                    {
                        p_ClassName = l_Node.Attributes["ClassName"].Value;
                        p_DllFileName = l_Node.Attributes[UserInput.RdrWriXMlAttributes.Path].Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "GetClassNameFromWriterXMLFile", ex);
            }
        }

        /// <summary>
        /// Exports the folders selected through AddFolderIdToSelectedList with the writer that
        /// p_ExpInfoObj.WriterName names. While it runs, the items that the readers find are
        /// exported instead of listed (ExportFlag).
        /// </summary>
        internal static void Export(Common.ExportInfo p_ExpInfoObj)
        {
            m_ExpStopFlag = false;
            ExportFailed = false;
            ExportFlag = true;
            try
            {
                ExportFolders(p_ExpInfoObj);
            }
            finally
            {
                ExportFlag = false;
            }
        }

        #region Export of items
        /// <summary>
        /// Whether a row of a folder's item table is exported. An export from a list (ExportItem set)
        /// writes the rows of the ids that ExportItem lists (the items checked in the list) for
        /// ExpAllSelectedItems, the row of ExportItem for ExpCurrentItem; a folder export every row.
        /// </summary>
        private static bool IsRowToExport(System.Data.DataRow p_Row, Common.ExportInfo p_ExpInfoObj)
        {
            if (p_ExpInfoObj.ExportItem == null)
            {
                return true;
            }
            if (p_ExpInfoObj.ExportType == Common.ExportType.ExpAllSelectedItems)
            {
                return ((ArrayList)p_ExpInfoObj.ExportItem).Contains(p_Row[UserInput.MailsDtColumns.Tag]);
            }
            if (p_ExpInfoObj.ExportType == Common.ExportType.ExpCurrentItem)
            {
                return Equals(p_Row[UserInput.MailsDtColumns.Tag], p_ExpInfoObj.ExportItem);
            }
            return true;
        }

        /// <summary>
        /// Exports an item of a folder: p_ObjId is the item itself or its id, whose item is read
        /// from the reader of its file. A failure is logged under p_strMethod and fails the export; p_GetFileName names
        /// the item's output file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExportItemOfType<T>(object p_ObjId, Folder p_FoldObj, string p_strMethod, Func<T, string> p_GetFileName) where T : GenericMessageItem
        {
            try
            {
                T l_ItemObj = p_ObjId as T ?? (T)ReadItem((GenericItemID)p_ObjId);
                if (l_ItemObj != null)
                {
                    WriteItem(l_ItemObj, p_FoldObj, p_GetFileName(l_ItemObj));
                }
            }
            catch (Exception e)
            {
                ExportFailed = true;
                LogObj.LogError(CLASS_NAME, p_strMethod, e);
            }
        }

        /// <summary>
        /// Exports a mail (or the mail of a MailID) of a folder; the other item types likewise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExportMail(object p_ObjId, Folder p_FoldObj, Common.ExportInfo p_ExpInfo)
        {
            ExportItemOfType<Mail>(p_ObjId, p_FoldObj, "ExportMail",
                delegate (Mail p_Item) { return GetExportFileName(p_Item.Subject, string.IsNullOrEmpty(p_Item.SenderName) ? p_Item.SenderEmailAddress : p_Item.SenderName, p_Item.SentOn); });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExportCalender(object p_ObjId, Folder p_FoldObj, Common.ExportInfo p_ExpInfo)
        {
            ExportItemOfType<AppointmentItem>(p_ObjId, p_FoldObj, "ExportCalender",
                delegate (AppointmentItem p_Item) { return GetExportFileName(p_Item.Subject, p_Item.SenderEmailAddress, p_Item.SentOn); });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExportContact(object p_ObjId, Folder p_FoldObj, Common.ExportInfo p_ExpInfo)
        {
            ExportItemOfType<ContactItem>(p_ObjId, p_FoldObj, "ExportContact",
                delegate (ContactItem p_Item) { return GetExportFileName(p_Item.FullName, string.Empty, DateTime.MinValue); });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExportDistList(object p_ObjId, Folder p_FoldObj, Common.ExportInfo p_ExpInfo)
        {
            ExportItemOfType<DistListItem>(p_ObjId, p_FoldObj, "ExportDistList",
                delegate (DistListItem p_Item) { return GetExportFileName(p_Item.DLName, string.Empty, DateTime.MinValue); });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExportNote(object p_ObjId, Folder p_FoldObj, Common.ExportInfo p_ExpInfo)
        {
            ExportItemOfType<NoteItem>(p_ObjId, p_FoldObj, "ExportNote",
                delegate (NoteItem p_Item) { return GetExportFileName(p_Item.Subject, string.Empty, DateTime.MinValue); });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExportTask(object p_ObjId, Folder p_FoldObj, Common.ExportInfo p_ExpInfo)
        {
            ExportItemOfType<TaskItem>(p_ObjId, p_FoldObj, "ExportTask",
                delegate (TaskItem p_Item) { return GetExportFileName(p_Item.Subject, p_Item.SenderEmailAddress, p_Item.SentOn); });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExportJournal(object p_ObjId, Folder p_FoldObj, Common.ExportInfo p_ExpInfo)
        {
            ExportItemOfType<JournalItem>(p_ObjId, p_FoldObj, "ExportJournal",
                delegate (JournalItem p_Item) { return GetExportFileName(p_Item.Subject, p_Item.SenderEmailAddress, p_Item.SentOn); });
        }

        /// <summary>
        /// Hands an item to the writer of the export, into the folder's path under the destination.
        /// With no writer (EML) a mail's MIME content is saved as a .eml file there. Counts the item.
        /// </summary>
        private static void WriteItem(GenericMessageItem p_Item, Folder p_FoldObj, string p_strFileName)
        {
            string l_strFolderPath = m_DestFolderPath + p_FoldObj.m_folderPath;
            if (m_IWriterObj != null)
            {
                CreateParams l_CreateParams = new CreateParams();
                l_CreateParams.objGenericMsgItem = p_Item;
                l_CreateParams.DestinationFolderPath = l_strFolderPath;
                l_CreateParams.DestinationFileNameWithoutExtension = p_strFileName;
                l_CreateParams.ShortFolderPath = m_ExpInfoObj != null ? m_ExpInfoObj.ShortFolderPath : null;
                l_CreateParams.demoLimitationDetails = new DemoLimitaionDetails();
                l_CreateParams.demoLimitationDetails.IS_DEMO_VERSION = Common.IsDemoVersion;
                // The MHT writer builds a contact, calendar, journal, note or task through an .eml in the temporary
                // folder, the printer writer prints each item through a PDF there. The HTML writer gets none: it
                // takes a temporary folder as a conversion and writes no HTML then.
                if (m_ExpInfoObj.WriterName == "MHT" || m_ExpInfoObj.WriterName == "PRINT")
                {
                    l_CreateParams.TempStorageFolderPath = UserInput.TempFolderPath;
                }
                if (m_ExpInfoObj.WriterName == "PRINT")
                {
                    l_CreateParams.pdfPageDetails = new TORTEZA.Writer.SysWriterCommon.PDFSettings();
                }
                m_IWriterObj.AddItem(p_FoldObj, l_CreateParams);
            }
            else
            {
                Mail l_MailObj = p_Item as Mail;
                if (l_MailObj == null || l_MailObj.MimeContent == null)
                {
                    return;
                }
                string l_strFilePath = l_strFolderPath + "\\" + p_strFileName + ".eml";
                int i = 1;
                while (File.Exists(l_strFilePath))
                {
                    l_strFilePath = l_strFolderPath + "\\" + p_strFileName + "(" + (i++) + ").eml";
                }
                File.WriteAllBytes(l_strFilePath, l_MailObj.MimeContent);
            }
            ExpItmCnt++;
        }

        /// <summary>
        /// File name of an exported item by the naming convention chosen for the export.
        /// </summary>
        private static string GetExportFileName(string p_strSubject, string p_strFrom, DateTime p_Date)
        {
            string l_strSubject = p_strSubject ?? string.Empty;
            string l_strFrom = p_strFrom ?? string.Empty;
            string l_strName;
            switch (m_NamingConv)
            {
                case Common.NamingConvention.Subject_Date_DD_MM_YYYY:
                    l_strName = l_strSubject + "_" + p_Date.ToString("dd-MM-yyyy");
                    break;
                case Common.NamingConvention.From_Subject_Date_YYYY_MM_DD:
                    l_strName = l_strFrom + "_" + l_strSubject + "_" + p_Date.ToString("yyyy-MM-dd");
                    break;
                case Common.NamingConvention.Date_DD_MM_YYYY_From_Subject:
                    l_strName = p_Date.ToString("dd-MM-yyyy") + "_" + l_strFrom + "_" + l_strSubject;
                    break;
                case Common.NamingConvention.Date_YYYY_MM_DD_From_Subject:
                    l_strName = p_Date.ToString("yyyy-MM-dd") + "_" + l_strFrom + "_" + l_strSubject;
                    break;
                case Common.NamingConvention.Date_MM_DD_YYYY_Subject_From:
                    l_strName = p_Date.ToString("MM-dd-yyyy") + "_" + l_strSubject + "_" + l_strFrom;
                    break;
                case Common.NamingConvention.Date_YYYY_MM_DD_Subject:
                    l_strName = p_Date.ToString("yyyy-MM-dd") + "_" + l_strSubject;
                    break;
                case Common.NamingConvention.AutoIncrement:
                    l_strName = (m_DestFileName ?? string.Empty) + (m_AutoIncreamentName++);
                    break;
                default:
                    l_strName = l_strSubject;
                    break;
            }
            if (string.IsNullOrEmpty(l_strName))
            {
                l_strName = "Untitled";
            }
            return RemoveInvalidCharsFromFileName(l_strName);
        }

        /// <summary>
        /// Creates the folder p_strFoldPath (a "\\A\\B" path) under p_strDestFolderPath, for the
        /// exports that write files without a writer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CreateDestinationFolders(string p_strDestFolderPath, string p_strFoldPath)
        {
            try
            {
                Directory.CreateDirectory(p_strDestFolderPath + p_strFoldPath);
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "CreateDestinationFolders", e);
            }
        }

        /// <summary>
        /// Deletes the files that the reader left in the temporary folder (html bodies of the last
        /// items read). A file still in use stays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ClearTempFiles()
        {
            try
            {
                if (Directory.Exists(UserInput.TempFolderPath))
                {
                    foreach (string l_strFile in Directory.GetFiles(UserInput.TempFolderPath))
                    {
                        try
                        {
                            File.Delete(l_strFile);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "ClearTempFiles", e);
            }
        }

        /// <summary>
        /// The writer found the destination drive full: the export stops and the user is told.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void m_IWriterObj_OnExportDriveFull()
        {
            try
            {
                m_ExpStopFlag = true;
                ExportFailed = true;
                SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.DESTINATION_DRIVE_IS_FULL, Choice.OK, IconType.Warning);
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "m_IWriterObj_OnExportDriveFull", e);
            }
        }
        #endregion
    }
}
