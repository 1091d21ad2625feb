/*
 * Exports the folders picked in the folder tree to PST, an Exchange mailbox, MSG, EML or another
 * writer format, and keeps the selection state that the export reads. AddFolderIdToSelectedList
 * fills m_SelectedMailFolders under "readerId_mailboxId" keys. ExportFolders walks those keys: for
 * each it resolves the reader, builds writer parameters for the chosen format, loads a writer by
 * class name, then gives each selected folder a destination path and exports its items from the
 * cached DataTable through ExportItem, or has the reader enumerate them. AddFiles records
 * mailbox-to-destination pairs in m_lstExportMap, and IsItemsSelected checks the same cached
 * tables for ticked rows. RemoveFileInfoFrmDtStruct drops a closed file's reader from the shared
 * maps, and StopExport asks every reader to stop.
 */
#region System References
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Data;
using System.IO;
using System.Text;
#endregion

#region Project References
using GalneVan.Tools.SysMVPCommon;
using GalneVan.Widgets.SysMessagingPreviewList;
using TORTEZA.SysMessagingItems;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using TORTEZA.ADExchangeManager;
using TORTEZA.WriterManager;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using System.Runtime.CompilerServices;
using static RalneLio.Tools.OutlookComponent.Common;
using System.Data.OleDb;
using System.CodeDom;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Runtime.Remoting;
#endregion

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// This class holds the logic to manipulate the view.
    /// </summary>
    internal static partial class ViewManager
    {
        #region View Management Code
        /// <summary>
        /// This method add the folder in the outputpst.
        /// </summary>
        /// <param name="p_ExpInfoObj">Specifies the object used to hold the process information.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExportFolders(ExportInfo p_ExpInfoObj)
        {
            // The outer try ends the whole run. A failure before the key loop, such as while
            // reading the writer XML, is logged here and no key is exported.
            try
            {
                // Reused across keys; each key overwrites it with the text before its first
                // underscore.
                string l_strReaderID = string.Empty;
                // Holds a unique folder id with its last "_" segment removed, the form used for
                // tree-view lookups and for the keys of the cached folder tables.
                string l_strUniqueFolderPath = string.Empty;
                ArrayList l_SelectedIdList = null;

                // Tree-view folder for the id in hand; it carries the mailbox name, folder type
                // and the m_folderPath the writer uses.
                Folder l_PresenterFolderObj = null;
                IReader2 l_IReader = null;
                // l_strFoldPath contains path from folder list view control to mail folder
                string l_strFoldPath = string.Empty;

                DataTable l_filesDataTable = null;

                CreateWriterParams l_createWriterParamsObj = null;
                CreateMailboxWriterParams l_createMBWriterParamsObj = null;
                TORTEZA.WriterManager.WriterManager l_writerManager = null;

                // Root directory that every PST, MSG, EML or Exchange temp path below is built
                // under.
                string DestFolderPath = p_ExpInfoObj.DestFolderPath;

                // Per-key destination (PST file or mailbox directory); cleared in the finally
                // block after each key.
                string l_strOutputPath = null;
                string l_FolderName = null;

                // ExpItmCnt is reset again for every folder in the folder loop below.
                ExpItmCnt = 0;
                // The run's settings are copied into shared static fields here, and they stay set
                // after this method returns.
                m_ExportType = p_ExpInfoObj.ExpAs;
                m_DestFileName = p_ExpInfoObj.DestFileNameWithOutExt;
                m_DestFolderPath = p_ExpInfoObj.DestFolderPath;
                m_NamingConv = p_ExpInfoObj.NameConv;
                m_ExpInfoObj = p_ExpInfoObj;

                string l_strUIClassName;
                string l_strOutputFormat;
                // Looks up, by writer name, the writer's class name and the output format; the
                // format is used as the assembly file name below.
                GetClassNameFromWriterXMLFile(p_ExpInfoObj.WriterName, out l_strUIClassName, out l_strOutputFormat);
                // Example: a DynamicDllPath of "C:\\Plugins" and a format "PstWriter.dll" give
                // "C:\\Plugins\\PstWriter.dll".
                string l_strUIAssmName = UserInput.DynamicDllPath + "\\" + l_strOutputFormat;

                // A fresh map per run, so mailbox-to-destination pairs from an earlier export are
                // dropped before AddFiles adds this run's pairs.
                m_lstExportMap = new ArrayList();

                // Each key groups the selected folders of one mailbox of one reader, as built by
                // AddFolderIdToSelectedList.
                foreach (KeyValuePair<string, ArrayList> _Kvp_Folders in m_SelectedMailFolders)
                {
                    // Failures inside this try skip only the current key; the finally block still
                    // releases that key's writer.
                    try
                    {
                        string l_strMailboxName = string.Empty;
                        string l_strExportFolderName = string.Empty;

                        // Checked before any writer is made for the key; returning from here still
                        // runs the finally block for this key.
                        if (m_ExpStopFlag)
                        {
                            return;
                        }

                        // Keys have the form "readerId_mailboxId", so the reader id is the text
                        // before the first underscore. Example: "r1_mb7" gives "r1". A reader id
                        // containing '_' would be cut short.
                        if (_Kvp_Folders.Key.IndexOf('_') != -1)
                        {
                            l_strReaderID = _Kvp_Folders.Key.Substring(0, _Kvp_Folders.Key.IndexOf('_'));
                        }
                        else
                        {
                            l_strReaderID = _Kvp_Folders.Key;
                        }

                        // The same reader object serves both the tree lookups and, further down,
                        // the item enumeration for folders without a cached table.
                        l_IReader = m_ReaderId_ReaderObj[l_strReaderID];

                        // Cached item tables of this reader, keyed by shortened unique folder id;
                        // stays null when the reader has none, and then every folder goes through
                        // the reader.
                        Dictionary<string, DataTable> l_FolderIdDict = null;

                        if (m_ReaderId_Dict.ContainsKey(l_strReaderID))
                        {
                            l_FolderIdDict = m_ReaderId_Dict[l_strReaderID];
                        }

                        // Only the first selected folder is used at this point, to learn the
                        // mailbox name for naming the destination.
                        l_SelectedIdList = _Kvp_Folders.Value;

                        //Gets a folder id
                        if (l_SelectedIdList != null && l_SelectedIdList.Count > 0)
                        {
                            FolderID l_FolderIdObj = (l_SelectedIdList[0] as FolderID);

                            if (l_FolderIdObj != null)
                            {
                                l_strUniqueFolderPath = l_FolderIdObj.GetUniqueFolderID();

                                // Drops the last "_" segment, for example "a_b_c" becomes "a_b".
                                // An id without '_' makes Remove(-1) throw, which the per-key
                                // catch logs.
                                l_strUniqueFolderPath = l_strUniqueFolderPath.Remove(l_strUniqueFolderPath.LastIndexOf('_'));
                                // Looks the folder up by shortened id and source file;
                                // l_strFoldPath receives its path in the folder list, which this
                                // call does not use further.
                                l_PresenterFolderObj = (Folder)OutlookStyleUIObj.GetFolderFromFolderListTreeView(l_strUniqueFolderPath, ((IReader)l_IReader).m_strSrcFilePath, out l_strFoldPath);

                                //Gets mailbox name
                                if (l_PresenterFolderObj != null)
                                {
                                    // Without a found folder the mailbox name stays empty, which
                                    // affects the PST and directory names built below.
                                    l_strMailboxName = l_PresenterFolderObj.m_strMailboxName;
                                }
                            }
                        }

                        // One parameter object per key; the Exchange branch uses its own mailbox
                        // parameter object instead.
                        l_createWriterParamsObj = new CreateWriterParams();
                        if (p_ExpInfoObj.ExpAs == ExportAs.PST)
                        {
                            #region find pst name
                            string l_strPstNameWithOutExt = string.Empty;

                            // Characters invalid in a file name are replaced by '_'. Example:
                            // "Sales/East" becomes "Sales_East".
                            if (!string.IsNullOrEmpty(l_strMailboxName))
                            {
                                l_strPstNameWithOutExt = l_strMailboxName;
                                foreach (char c in Path.GetInvalidFileNameChars())
                                {
                                    l_strPstNameWithOutExt = l_strPstNameWithOutExt.Replace(c, '_');
                                }
                            }

                            int i = 1;
                            // A name already ending in ".pst" is not given a second extension.
                            if (!string.IsNullOrEmpty(l_strPstNameWithOutExt) && !l_strPstNameWithOutExt.EndsWith(".pst"))
                                l_strOutputPath = DestFolderPath + "\\" + l_strPstNameWithOutExt + ".pst";
                            else
                                l_strOutputPath = DestFolderPath + "\\" + l_strPstNameWithOutExt;

                            // Picks the first free name by appending a counter. Example: if
                            // "Sales_East.pst" exists, "Sales_East(1).pst" is tried, then
                            // "Sales_East(2).pst", and so on.
                            while (File.Exists(l_strOutputPath))
                            {
                                l_strOutputPath = DestFolderPath + "\\" + l_strPstNameWithOutExt + "(" + (i++) + ").pst";
                            }
                            #endregion

                            // CREATE mode on the path chosen above, which did not exist when
                            // checked.
                            l_createWriterParamsObj.objMode = TORTEZA.Writer.SysWriterCommon.Mode.CREATE;
                            l_createWriterParamsObj.p_strPath = l_strOutputPath;
                            // With split selected the writer is given the user's split size;
                            // otherwise the application-wide maximum is used.
                            if (p_ExpInfoObj != null && p_ExpInfoObj.IsSplitPSTSelected)
                            {
                                l_createWriterParamsObj.SizeLimit = p_ExpInfoObj.SplitCount;
                            }
                            else
                                l_createWriterParamsObj.SizeLimit = UserInput.MAX_SPLIT_LIMIT;

                            l_createWriterParamsObj.objWriterSubTypes = WriterSubTypes.OUTLOOK;

                            // Records the pair "mailbox,pstPath" so the run's mapping lists which
                            // mailbox went to which file.
                            AddFiles(l_strMailboxName, l_strOutputPath);

                            // Shows the chosen PST path in the export progress view.
                            OutlookStyleUIObj.UpdateDestInExpPrg(l_strOutputPath);
                        }
                        else
                        {
                            if (p_ExpInfoObj.ExpAs == ExportAs.EXCHANGE)
                            {
                                try
                                {
                                    // Exchange writers take mailbox parameters; the shared
                                    // CreateWriterParams object is not passed to them.
                                    l_createMBWriterParamsObj = new CreateMailboxWriterParams();

                                    // The destination folder serves as a temporary working path
                                    // for the mailbox writer.
                                    l_createMBWriterParamsObj.tempPath = p_ExpInfoObj.DestFolderPath;

                                    // When the mapping table is null or empty, this object goes to
                                    // the writer with no fields set.
                                    ExchangeUserCredentials l_ExchangeUserCredentialsObj = new ExchangeUserCredentials();

                                    if (p_ExpInfoObj.DTExchangeMboxReaderIDMap != null && p_ExpInfoObj.DTExchangeMboxReaderIDMap.Rows.Count > 0)
                                    {
                                        DataRow[] l_MatchingRows = null;
                                        // The Select runs under lockDtaTable, so it does not
                                        // overlap other code that uses the same lock on this
                                        // table.
                                        lock (lockDtaTable)
                                        {
                                            // Matches on the full "readerId_mailboxId" key, not
                                            // the reader id alone. Single quotes are doubled so a
                                            // key containing an apostrophe keeps the filter
                                            // expression valid.
                                            l_MatchingRows = p_ExpInfoObj.DTExchangeMboxReaderIDMap.Select("READERID = '" + _Kvp_Folders.Key.Replace("'", "''") + "'");
                                        }

                                        if (l_MatchingRows != null && l_MatchingRows.Length > 0)
                                        {
                                            // Only the first matching row is used when several
                                            // rows share the key.
                                            DataRow drExchangeMboxReaderId = l_MatchingRows[0];

                                            // The column name is the localized resource string, so
                                            // the column names follow the application language.
                                            l_ExchangeUserCredentialsObj.SamAccountName = drExchangeMboxReaderId[ClassObjects.ResourceStrManager.GetString("MAILMAPPINGVIEW_DATAGRID_COLUMN_2", Common.Strings.AppLanguage)] as string;
                                            bool l_bIsSelectedForExport = false;
                                            // Rows not marked for export skip the whole key; no
                                            // writer has been made yet, so the finally block only
                                            // clears the locals.
                                            l_bIsSelectedForExport = System.Convert.ToBoolean(drExchangeMboxReaderId["ELIGIBLEFOREXPORT"]);
                                            if (!(l_bIsSelectedForExport))
                                            {
                                                continue;
                                            }
                                            //Fetching Exchange server name out here to save recurssive calling of the same
                                            if (!String.IsNullOrEmpty(l_ExchangeUserCredentialsObj.SamAccountName))
                                            {
                                                ADOperations l_ADOperationsObj = new ADOperations();
                                                l_ExchangeUserCredentialsObj.exchServerName = l_ADOperationsObj.getExchServerName(l_ExchangeUserCredentialsObj.SamAccountName);
                                            }

                                            string l_strKey = ClassObjects.ResourceStrManager.GetString("MAILMAPPINGVIEW_DATAGRID_COLUMN_1", Common.Strings.AppLanguage);
                                            string l_strVal = ClassObjects.ResourceStrManager.GetString("MAILMAPPINGVIEW_DATAGRID_COLUMN_2", Common.Strings.AppLanguage);
                                            // Records the pair "column-1 value,account name", the
                                            // Exchange counterpart of the mailbox-to-file pair
                                            // used for PST.
                                            AddFiles(drExchangeMboxReaderId[l_strKey] as string, drExchangeMboxReaderId[l_strVal] as string);

                                            OutlookStyleUIObj.UpdateDestInExpPrg(l_ExchangeUserCredentialsObj.SamAccountName);
                                        }
                                        else
                                        {
                                            // A key with no row in the mapping table is skipped.
                                            continue;
                                        }
                                    }

                                    l_createMBWriterParamsObj.userInfo = l_ExchangeUserCredentialsObj;
                                }
                                catch (Exception e)
                                {
                                    // A failure while building the mailbox parameters marks the
                                    // export failed, but the key still goes on to writer creation
                                    // below.
                                    ExportFailed = true;
                                    LogObj.LogInformation("In create exchange mailbox writer params.");
                                    LogObj.LogError(CLASS_NAME, "ExportFolders", e);
                                }
                            }
                            else
                            {
                                // For MSG and EML, one directory per mailbox is made under the
                                // destination. When it already exists, "(1)", "(2)" and so on are
                                // appended. l_strExportFolderName keeps the chosen leaf name for
                                // the folder paths built below. An empty mailbox name gives the
                                // destination itself, which exists, so the first name used is
                                // "(1)".
                                int folderCount = 1;
                                l_FolderName = l_strMailboxName;
                                foreach (char c in Path.GetInvalidPathChars())
                                {
                                    l_FolderName = l_FolderName.Replace(c, '_');
                                }
                                l_strOutputPath = m_DestFolderPath + "\\" + l_FolderName;
                                // Starts as the unsuffixed name and changes only if that directory
                                // already exists. Example: with "Mbx" and "Mbx(1)" present, the
                                // loop ends on "Mbx(2)".
                                l_strExportFolderName = l_FolderName;
                                while (Directory.Exists(l_strOutputPath))
                                {
                                    l_strOutputPath = m_DestFolderPath + "\\" + l_FolderName + "(" + folderCount + ")";
                                    l_strExportFolderName = l_FolderName + "(" + folderCount + ")";
                                    folderCount++;
                                }
                                // Records "mailbox,directory" for this mailbox's MSG or EML
                                // output.
                                AddFiles(l_strMailboxName, l_strOutputPath);

                                p_ExpInfoObj.ShortFolderPath = l_strOutputPath;

                                // The writer is rooted at the destination, not at the mailbox
                                // directory; the mailbox directory comes in through the folder
                                // paths, which start with l_strExportFolderName.
                                l_createWriterParamsObj.p_strPath = p_ExpInfoObj.DestFolderPath;

                                // MSG uses the Outlook MSG sub-type. Other non-PST, non-Exchange
                                // formats take the sub-type named in the settings, and EML gets no
                                // writer, so its sub-type is not used.
                                if (p_ExpInfoObj.ExpAs == ExportAs.MSG)
                                {
                                    l_createWriterParamsObj.objWriterSubTypes = WriterSubTypes.MSG_OUTLOOK;
                                }
                                // The DOCUMENT format's Word choice (only its writer reads it); its DOCX
                                // button stores "DOCUMENT", which names no sub-type.
                                else if (!Enum.TryParse(ExportModule.Settings.GeneralSettings.m_strExpAsSubType, out l_createWriterParamsObj.objWriterSubTypes))
                                {
                                    l_createWriterParamsObj.objWriterSubTypes = WriterSubTypes.DOCUMNET_DOCX_Type;
                                }
                            }
                        }

                        // A single constructor argument is handed to GetWriter: the mailbox
                        // parameters for Exchange, and the general writer parameters for every
                        // other format.
                        object[] args = new object[1];
                        if (p_ExpInfoObj.ExpAs == ExportAs.EXCHANGE)
                        {
                            args[0] = l_createMBWriterParamsObj;
                        }
                        else
                        {
                            args[0] = l_createWriterParamsObj;
                        }

                        // A new manager per key; it is cleared in the finally block along with the
                        // writer.
                        l_writerManager = new TORTEZA.WriterManager.WriterManager();

                        // EML gets no writer. m_IWriterObj is left null, because the finally block
                        // clears it after every key, so folders are created on disk below
                        // instead.
                        if (p_ExpInfoObj.ExpAs != ExportAs.EML)
                        {
                            // Loaded by class name from the assembly path built above. A failure
                            // here throws into the per-key catch, and that key is skipped.
                            m_IWriterObj = l_writerManager.GetWriter(l_strUIAssmName, l_strUIClassName, args) as IWriter;
                            //Added below line to get info if one of the destined drive is full.
                            m_IWriterObj.OnExportDriveFull += new ExportDriveFull(m_IWriterObj_OnExportDriveFull);
                            // An item that the writer could not write makes the export end as failed.
                            m_IWriterObj.OnExportFailure += delegate (ItemInfo p_Info) { ExportFailed = true; };

                            if (m_IWriterObj == null)
                            {
                                throw new NullReferenceException();
                            }
                        }

                        // Walks every selected folder of the key, not only the first one used for
                        // naming above.
                        l_SelectedIdList = _Kvp_Folders.Value;
                        foreach (FolderID l_SelectedFolderID in l_SelectedIdList)
                        {
                            // Returning here still runs the finally block, so the current writer
                            // is released before the method ends.
                            if (m_ExpStopFlag)
                            {
                                return;
                            }

                            // Both counters restart for every folder, so the demo limit below is
                            // counted per folder, not per run.
                            ExpItmCnt = 0;
                            m_AutoIncreamentName = 1;
                            l_strUniqueFolderPath = l_SelectedFolderID.GetUniqueFolderID();
                            l_strUniqueFolderPath = l_strUniqueFolderPath.Remove(l_strUniqueFolderPath.LastIndexOf('_'));
                            // Recomputed for each folder; l_strFoldPath receives the folder's path
                            // in the folder list, which the format branches below reshape.
                            l_PresenterFolderObj = (Folder)OutlookStyleUIObj.GetFolderFromFolderListTreeView(l_strUniqueFolderPath, ((IReader)l_IReader).m_strSrcFilePath, out l_strFoldPath);

                            // Every folder is handled for non-EML formats. For EML only folders
                            // typed Pst or Root get directories and items; other EML folders are
                            // passed over.
                            if (p_ExpInfoObj.ExpAs != ExportAs.EML || (l_PresenterFolderObj.m_FolderType == FolderType.Pst
                                || l_PresenterFolderObj.m_FolderType == FolderType.Root))
                            {
                                if (p_ExpInfoObj.ExpAs == ExportAs.PST || p_ExpInfoObj.ExpAs == ExportAs.EXCHANGE)
                                {
                                    // For PST and Exchange the top node is removed. Example:
                                    // "\\Archive\\Inbox\\Sent" becomes "Archive\\Inbox\\Sent" and
                                    // then "\\Inbox\\Sent". A single segment "Archive" stays as
                                    // "Archive", with no leading backslash.
                                    l_strFoldPath = l_strFoldPath.TrimStart('\\');

                                    if (l_strFoldPath.IndexOf("\\") != -1)
                                    {
                                        l_strFoldPath = l_strFoldPath.Substring(l_strFoldPath.IndexOf("\\"));
                                    }
                                    l_PresenterFolderObj.m_folderPath = l_strFoldPath;
                                }
                                else if (p_ExpInfoObj.ExpAs == ExportAs.MSG || p_ExpInfoObj.ExpAs == ExportAs.EML)
                                {
                                    // Each segment is cleaned for use as a file-system name.
                                    // Example: "\\Store\\In:box\\Sub" splits into "", "Store",
                                    // "In:box", "Sub" and rebuilds as "\\Store\\In_box\\Sub\\".
                                    string[] folders = l_strFoldPath.Split('\\');
                                    l_strFoldPath = string.Empty;
                                    for (int i = 0; i < folders.Length; i++)
                                    {
                                        string l_strSegment = folders[i];
                                        foreach (char c in Path.GetInvalidFileNameChars())
                                        {
                                            l_strSegment = l_strSegment.Replace(c, '_');
                                        }
                                        l_strFoldPath += l_strSegment + "\\";
                                    }

                                    // The two trims turn "\\Store\\In_box\\Sub\\" into
                                    // "Store\\In_box\\Sub".
                                    l_strFoldPath = l_strFoldPath.TrimEnd('\\');

                                    l_strFoldPath = l_strFoldPath.TrimStart('\\');

                                    // When the sanitised path has only one segment, that top node
                                    // is dropped and the export folder name alone is used.
                                    l_strFoldPath = l_strFoldPath.IndexOf('\\') != -1 ? l_strFoldPath.Substring(l_strFoldPath.IndexOf('\\')) : string.Empty;
                                    // Continuing the example with an export folder name "Mbx(2)",
                                    // the path becomes "\\Mbx(2)\\In_box\\Sub", that is, relative
                                    // to the destination root.
                                    l_strFoldPath = "\\" + l_strExportFolderName + l_strFoldPath;
                                    l_PresenterFolderObj.m_folderPath = l_strFoldPath;
                                }

                                // A writer receives the folder with its new m_folderPath. With no
                                // writer, which happens for EML because none is created, the
                                // directories are made on disk under the destination root.
                                if (m_IWriterObj != null)
                                {
                                    m_IWriterObj.AddFolder(l_PresenterFolderObj);
                                }
                                else
                                {
                                    CreateDestinationFolders(m_DestFolderPath, l_strFoldPath);
                                }
                                // Updates the export progress view with the folder currently being
                                // exported.
                                OutlookStyleUIObj.UpdateFolderNmInExpPrg(l_PresenterFolderObj.m_strFolderName);

                                // Items come from this folder's cached table when there is one.
                                // Otherwise the reader enumerates the folder itself below. Keys
                                // of l_FolderIdDict use the shortened unique id made above.
                                if (l_FolderIdDict != null && l_FolderIdDict.ContainsKey(l_strUniqueFolderPath))
                                {
                                    if (l_FolderIdDict != null && l_FolderIdDict[l_strUniqueFolderPath] != null)
                                    {
                                        // Rows of this table are the folder's listed items; the
                                        // item object or id sits in a Tag column that differs by
                                        // folder type.
                                        l_filesDataTable = l_FolderIdDict[l_strUniqueFolderPath];

                                        //Get mssg & add to mail folder
                                        for (int i = 0; i < l_filesDataTable.Rows.Count; i++)
                                        {
                                            if (m_ExpStopFlag)
                                            {
                                                return;
                                            }

                                            // Rows that IsRowToExport rejects are skipped and are
                                            // not counted against the demo limit.
                                            if (!IsRowToExport(l_filesDataTable.Rows[i], p_ExpInfoObj))
                                            {
                                                continue;
                                            }

                                            // The demo limit: once ExpItmCnt reaches 25, which
                                            // this loop does not raise itself, the rest of the
                                            // folder's rows are skipped and the counter is reset.
                                            if (Common.IsDemoVersion && ExpItmCnt >= 25)
                                            {
                                                ExpItmCnt = 0;
                                                break;
                                            }

                                            // Folder types not listed here, such as Pst, export no
                                            // rows from the table. Each case ends with continue,
                                            // which moves on to the next row.
                                            switch (l_PresenterFolderObj.m_FolderType)
                                            {
                                                // Mailbox and Root folders read the mail table's Tag
                                                // column; these are the only types EML exports.
                                                case FolderType.Mailbox:
                                                case FolderType.Root:
                                                    ExportItem(l_filesDataTable.Rows[i][UserInput.MailsDtColumns.Tag], l_PresenterFolderObj, p_ExpInfoObj);
                                                    continue;

                                                case FolderType.Calendar:
                                                    // EML takes only mail items, so calendar rows are
                                                    // skipped for that format.
                                                    if (p_ExpInfoObj.ExpAs == ExportAs.EML)
                                                        continue;

                                                    ExportItem(l_filesDataTable.Rows[i][UserInput.CalendarDtColumns.Tag], l_PresenterFolderObj, p_ExpInfoObj);
                                                    continue;

                                                case FolderType.Contact:
                                                    if (p_ExpInfoObj.ExpAs == ExportAs.EML)
                                                        continue;

                                                    ExportItem(l_filesDataTable.Rows[i][UserInput.ContactDtColumns.Tag], l_PresenterFolderObj, p_ExpInfoObj);
                                                    continue;

                                                case FolderType.Notes:
                                                    if (p_ExpInfoObj.ExpAs == ExportAs.EML)
                                                        continue;

                                                    ExportItem(l_filesDataTable.Rows[i][UserInput.NotesDtColumns.Tag], l_PresenterFolderObj, p_ExpInfoObj);
                                                    continue;

                                                case FolderType.Journals:
                                                    if (p_ExpInfoObj.ExpAs == ExportAs.EML)
                                                        continue;

                                                    // Journal rows are read through the Tasks column
                                                    // constant.
                                                    ExportItem(l_filesDataTable.Rows[i][UserInput.TasksDtColumns.Tag], l_PresenterFolderObj, p_ExpInfoObj);
                                                    continue;

                                                case FolderType.Tasks:
                                                    if (p_ExpInfoObj.ExpAs != ExportAs.EML)
                                                        ExportItem(l_filesDataTable.Rows[i][UserInput.TasksDtColumns.Tag], l_PresenterFolderObj, p_ExpInfoObj);

                                                    // This break leaves only the switch; the row loop
                                                    // goes on with the next row.
                                                    break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //Fetch the folder items through the reader
                                    GetParams l_getParamsObj = new GetParams();
                                    // Used when the folder has no cached table: the reader
                                    // enumerates the folder itself, and this method does not
                                    // handle the items on this path.
                                    l_getParamsObj.EnumMode = TORTEZA.MailExaminerCommon.Mode.INCREENTALID;
                                    //To clear the TempFolder which contains html contents of last item's html body
                                    ClearTempFiles();
                                    ((IReader)l_IReader).Reset();
                                    l_IReader.GetFolderItems(l_getParamsObj, l_PresenterFolderObj.m_objFolderID);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A per-key failure (such as a writer that could not be created) is
                        // logged and marks the export failed; the loop moves on to the next key.
                        ExportFailed = true;
                        // The per-key catch also receives exceptions thrown from inside the folder
                        // loop, which end that key's remaining folders.
                        LogObj.LogInformation("In export file loop..!!");
                        LogObj.LogError(CLASS_NAME, "ExportFolders", e);
                    }
                    finally
                    {
                        // Runs after every key, including on continue and on return. MSG writers
                        // are dropped without Release and all other writers are released; clearing
                        // m_IWriterObj is what leaves it null for the next key and for EML.
                        if (m_IWriterObj != null)
                        {
                            if (p_ExpInfoObj.ExpAs != ExportAs.MSG)
                                m_IWriterObj.Release();

                            m_IWriterObj = null;
                        }
                        // Clearing these makes each key build its own parameters and output path.
                        l_createWriterParamsObj = null;
                        l_writerManager = null;
                        l_strOutputPath = null;
                    }
                }//end of selected folders loop.
            }
            catch (Exception e)
            {
                // ExportFailed is also set by the per-key catch and the Exchange one.
                ExportFailed = true;
                // Only failures outside the per-key try reach this catch.
                LogObj.LogError(CLASS_NAME, "ExportFolders", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddFiles(string p_strKey, string p_strVal)
        {
            try
            {
                if (m_lstExportMap == null)
                {
                    m_lstExportMap = new ArrayList();
                }

                // Equal strings count as duplicates. Example: adding ("Sales",
                // "D:\\Out\\Sales.pst") twice keeps one entry "Sales,D:\\Out\\Sales.pst".
                if (!m_lstExportMap.Contains((p_strKey + "," + p_strVal)))
                {
                    m_lstExportMap.Add((p_strKey + "," + p_strVal));
                }
            }
            catch (Exception e)
            {
                // Failures are only logged; the export does not stop or fail because of them.
                LogObj.LogError(CLASS_NAME, "AddFiles", e);
            }
        }


        /// <summary>
        /// This method export the mail items.
        /// </summary>
        /// <param name="p_ObjId">Specifies the item or its id.</param>
        /// <param name="p_FoldObj">Specifies the folder of the item.</param>
        /// <param name="p_ExpInfo">Specifies the export information.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExportItem(object p_ObjId, Folder p_FoldObj, ExportInfo p_ExpInfo)
        {
            try
            {
                // The order of the checks decides the method when a value matches more than one
                // type test.
                if (p_ObjId is MailID || p_ObjId is Mail)
                {
                    ExportMail(p_ObjId, p_FoldObj, p_ExpInfo);
                }
                else if (p_ObjId is AppointmentID || p_ObjId is AppointmentItem)
                {
                    ExportCalender(p_ObjId, p_FoldObj, p_ExpInfo);
                }
                else if (p_ObjId is ContactID || p_ObjId is ContactItem)
                {
                    ExportContact(p_ObjId, p_FoldObj, p_ExpInfo);
                }
                else if (p_ObjId is DistributionListID || p_ObjId is DistListItem)
                {
                    ExportDistList(p_ObjId, p_FoldObj, p_ExpInfo);
                }
                else if (p_ObjId is NoteID || p_ObjId is NoteItem)
                {
                    ExportNote(p_ObjId, p_FoldObj, p_ExpInfo);
                }
                else if (p_ObjId is TaskID || p_ObjId is TaskItem)
                {
                    ExportTask(p_ObjId, p_FoldObj, p_ExpInfo);
                }
                else if (p_ObjId is TORTEZA.SysMessagingItems.JournalID || p_ObjId is TORTEZA.SysMessagingItems.JournalItem)
                {
                    ExportJournal(p_ObjId, p_FoldObj, p_ExpInfo);
                }
            }
            catch (Exception e)
            {
                // Exceptions from the export methods are logged here and do not set ExportFailed.
                LogObj.LogError(CLASS_NAME, "ExportItem", e);
            }
        }

        /// <summary>
        /// This method add/remove folderid to selected mail list
        /// </summary>
        /// <param name="p_FolderIDObj">Specifies the object of FolderID</param>
        /// <param name="p_SelectValue">Specifies whether the folder is selected.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFolderIdToSelectedList(FolderID p_FolderIDObj, bool p_SelectValue)
        {
            try
            {
                //Get reader id
                string l_strReaderID = p_FolderIDObj.m_objMailboxId.m_strReaderID;

                //Get mailbox id
                string l_strMailboxID = p_FolderIDObj.m_objMailboxId.m_strMailboxID;

                if (p_SelectValue == true)
                {
                    // The dictionary is created on the first selection.
                    if (m_SelectedMailFolders == null)
                    {
                        m_SelectedMailFolders = new Dictionary<string, ArrayList>();
                    }

                    //Create a new file dictionary if not present
                    if (!m_SelectedMailFolders.ContainsKey(l_strReaderID + "_" + l_strMailboxID))
                    {
                        ArrayList newFolderIdArrayList = new ArrayList();
                        newFolderIdArrayList.Add(p_FolderIDObj);
                        m_SelectedMailFolders.Add((l_strReaderID + "_" + l_strMailboxID), newFolderIdArrayList);
                    }
                    //Add the folderid to the selected folder dictionary of particular file
                    else if (!m_SelectedMailFolders[l_strReaderID + "_" + l_strMailboxID].Contains(p_FolderIDObj))
                    {
                        m_SelectedMailFolders[l_strReaderID + "_" + l_strMailboxID].Add(p_FolderIDObj);
                    }
                }
                //Deselect the folder
                else if (m_SelectedMailFolders != null && m_SelectedMailFolders.ContainsKey(l_strReaderID + "_" + l_strMailboxID))
                {
                    if (m_SelectedMailFolders[l_strReaderID + "_" + l_strMailboxID].Contains(p_FolderIDObj))
                    {
                        m_SelectedMailFolders[l_strReaderID + "_" + l_strMailboxID].Remove(p_FolderIDObj);
                    }

                    //If a folder is not present in selectedfolders for the file then remove the folder dictionary of that file
                    //from selected folders
                    if (m_SelectedMailFolders[l_strReaderID + "_" + l_strMailboxID].Count == 0)
                    {
                        m_SelectedMailFolders.Remove(l_strReaderID + "_" + l_strMailboxID);
                    }
                }
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "AddFilePresenterFolderIdToSelectedList", e);
            }
        }

        /// <summary>
        /// Removes file information from the data structures used.
        /// </summary>
        /// <param name="p_FilePath">Specifies the data path of the file to be removed.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveFileInfoFrmDtStruct(string p_FilePath)
        {
            try
            {
                // The reader id used for all the maps below is the string form of the reader's
                // GUID.
                string l_strReaderId = ((IReader)m_FilePath_ReaderObj[p_FilePath]).m_ReaderGuid.ToString();

                // The file-to-reader entry is removed first; the other maps are cleaned up by
                // reader id.
                m_FilePath_ReaderObj.Remove(p_FilePath);

                if (m_ReaderId_ReaderObj != null && m_ReaderId_ReaderObj.ContainsKey(l_strReaderId))
                {
                    m_ReaderId_ReaderObj.Remove(l_strReaderId);
                }

                if (m_ReaderId_FilePath != null && m_ReaderId_FilePath.ContainsKey(l_strReaderId))
                {
                    m_ReaderId_FilePath.Remove(l_strReaderId);
                }

                if (m_Readerid_ScanType != null && m_Readerid_ScanType.ContainsKey(l_strReaderId))
                {
                    m_Readerid_ScanType.Remove(l_strReaderId);
                }

                if (m_ReaderId_Dict != null && m_ReaderId_Dict.ContainsKey(l_strReaderId))
                {
                    // The cached folder tables are cleared before the entry is removed.
                    if (m_ReaderId_Dict[l_strReaderId] != null)
                    {
                        m_ReaderId_Dict[l_strReaderId].Clear();
                    }
                    m_ReaderId_Dict.Remove(l_strReaderId);
                }

                if (m_SelectedMailFolders != null && m_SelectedMailFolders.ContainsKey(l_strReaderId))
                {
                    m_SelectedMailFolders.Remove(l_strReaderId);
                }

                // The views are cleared only if this reader's data is currently shown.
                if (!string.IsNullOrEmpty(m_CurrentlyViewedReadrId) && m_CurrentlyViewedReadrId == l_strReaderId)
                {
                    ClearUserControls();
                }
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "RemoveFileInfoFrmDtStruct", e);
            }
        }

        /// <summary>
        /// Stores the checkbox's value when unchecked on preview.
        /// </summary>
        /// <param name="p_strView">Specifies the view user control name.</param>
        /// <param name="p_checked">Specifies the check box status.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StoreCkBoxValue(System.String p_strView, System.Boolean p_checked)
        {
            try
            {
                // The case labels are the control names used as keys in ViewDict.
                switch (p_strView)
                {
                    case "MailsViewUserControl":
                        MailsViewUserControl l_MailsViewUserControl = ViewDict[p_strView] as MailsViewUserControl;
                        l_MailsViewUserControl.StoreCkBoxValue(p_checked);
                        break;

                    case "CalendarsViewUserControl":
                        CalendarsViewUserControl l_CalendarsViewUserControl = ViewDict[p_strView] as CalendarsViewUserControl;
                        l_CalendarsViewUserControl.StoreCkBoxValue(p_checked);
                        break;

                    case "ContactsViewUserControl":
                        ContactsViewUserControl l_ContactsViewUserControl = ViewDict[p_strView] as ContactsViewUserControl;
                        l_ContactsViewUserControl.StoreCkBoxValue(p_checked);
                        break;

                    case "TasksViewUserControl":
                        TasksViewUserControl l_TasksViewUserControl = ViewDict[p_strView] as TasksViewUserControl;
                        l_TasksViewUserControl.StoreCkBoxValue(p_checked);
                        break;

                    case "NotesViewUserControl":
                        NotesViewUserControl l_NotesViewUserControl = ViewDict[p_strView] as NotesViewUserControl;
                        l_NotesViewUserControl.StoreCkBoxValue(p_checked);
                        break;
                    case "JournalsViewUserControl":
                        // The journals control is named with its full namespace.
                        GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls.JournalsViewUserControl l_JournalsViewUserControl = ViewDict[p_strView] as GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls.JournalsViewUserControl;
                        l_JournalsViewUserControl.StoreCkBoxValue(p_checked);
                        break;
                }
            }

            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "StoreCkBoxValue", e);
            }
        }

        /// <summary>
        /// Checks an item's checkbox when selected.
        /// </summary>
        /// <param name="p_strView">Specifies the view user control name.</param>
        /// <param name="p_checked">Specifies the check box status.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckCKBox(System.String p_strView, System.Boolean p_checked)
        {
            try
            {
                // Unknown view names fall through the switch and nothing happens.
                switch (p_strView)
                {
                    case "MailsViewUserControl":
                        MailsViewUserControl l_MailsViewUserControl = ViewDict[p_strView] as MailsViewUserControl;
                        l_MailsViewUserControl.CheckCkBox(p_checked);
                        break;

                    case "CalendarsViewUserControl":
                        CalendarsViewUserControl l_CalendarsViewUserControl = ViewDict[p_strView] as CalendarsViewUserControl;
                        l_CalendarsViewUserControl.CheckCkBox(p_checked);
                        break;

                    case "ContactsViewUserControl":
                        ContactsViewUserControl l_ContactsViewUserControl = ViewDict[p_strView] as ContactsViewUserControl;
                        l_ContactsViewUserControl.CheckCkBox(p_checked);
                        break;

                    case "TasksViewUserControl":
                        TasksViewUserControl l_TasksViewUserControl = ViewDict[p_strView] as TasksViewUserControl;
                        l_TasksViewUserControl.CheckCkBox(p_checked);
                        break;

                    case "NotesViewUserControl":
                        NotesViewUserControl l_NotesViewUserControl = ViewDict[p_strView] as NotesViewUserControl;
                        l_NotesViewUserControl.CheckCkBox(p_checked);
                        break;
                    case "JournalsViewUserControl":
                        GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls.JournalsViewUserControl l_JournalsViewUserControl = ViewDict[p_strView] as GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls.JournalsViewUserControl;
                        l_JournalsViewUserControl.CheckCkBox(p_checked);
                        break;

                }
            }

            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "CheckCKBox", e);
            }
        }

        /// <summary>
        /// Checks whether a data matching the specified object id is selected.
        /// </summary>
        /// <param name="p_item">Specifies the object.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsItemsSelected(object p_item, out DataTable p_dataTable)
        {
            bool l_bSelectedItems = false;
            p_dataTable = null;

            try
            {
                string l_strReaderId = string.Empty, l_strUniqueFolderID = string.Empty;

                // Nothing is looked up when no reader has cached tables or p_item's type is not
                // one of the id types.
                if (m_ReaderId_Dict != null && m_ReaderId_Dict.Count > 0 && getReaderAndUniqueFolderId(p_item, out l_strReaderId, out l_strUniqueFolderID))
                {
                    // Drops the last "_" segment, as ExportFolders does, so the id matches the
                    // table keys. Example: "r1_f3_9" becomes "r1_f3".
                    l_strUniqueFolderID = l_strUniqueFolderID.Substring(0, l_strUniqueFolderID.LastIndexOf('_'));

                    if (m_ReaderId_Dict.ContainsKey(l_strReaderId))
                    {
                        Dictionary<string, DataTable> l_FolderIdDict = m_ReaderId_Dict[l_strReaderId];

                        if (l_FolderIdDict != null && l_FolderIdDict.ContainsKey(l_strUniqueFolderID))
                        {
                            p_dataTable = l_FolderIdDict[l_strUniqueFolderID];

                            // The filter needs a Boolean column named "Select All"; a table
                            // without it throws into the catch, which logs it and returns false.
                            if (p_dataTable != null && p_dataTable.Select("[Select All] = true").Length>0)
                            {
                                l_bSelectedItems = true;
                                return l_bSelectedItems;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "IsItemsSelected", e);
            }

            // False is returned on every path that found no ticked row, and also after an error.
            return l_bSelectedItems;
        }

        /// <summary>
        /// Checks whether a data matching the specified object id is selected.
        /// </summary>
        /// <param name="p_item">Specifies the object.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsItemsSelected(object p_item)
        {
            bool l_bSelectedItems = false;
            try
            {
                DataTable l_dataTable = null;
                // Errors are already caught and logged inside the overload, so this catch adds
                // logging only for anything outside that call.
                l_bSelectedItems = IsItemsSelected(p_item, out l_dataTable);
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "IsItemsSelected", e);
            }

            return l_bSelectedItems;
        }

        /// <summary>
        /// Gets the reader id and unique folder path for the specified id
        /// </summary>
        /// <param name="p_item">Specifies the id.</param>
        /// <param name="f_readerId">Specifies the Reader Id.</param>
        /// <param name="f_uniqueFolderID">Specifies the unique folder path of the specified id.</param>
        /// <returns>Returns the status bool value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool getReaderAndUniqueFolderId(object p_item, out string f_readerId, out string f_uniqueFolderID)
        {
            bool l_bIsSuccess = false;
            FolderID l_folderIdObj = null;
            f_readerId = string.Empty;
            f_uniqueFolderID = string.Empty;
            try
            {
                if (p_item != null)
                {
                    //To Get a MailId. 
                    if (p_item is MailID)
                    {
                        MailID l_mailIdObj = p_item as MailID;
                        if (l_mailIdObj != null)
                        {
                            l_folderIdObj = l_mailIdObj.m_objFolderID;
                        }
                    }
                    //To Get a ContactId.
                    else if (p_item is ContactID)
                    {
                        ContactID l_contactIdObj = p_item as ContactID;
                        if (l_contactIdObj != null)
                        {
                            l_folderIdObj = l_contactIdObj.m_objFolderID;
                        }
                    }
                    //To Get a AppointmentId.
                    else if (p_item is AppointmentID)
                    {
                        AppointmentID l_appointmentIdObj = p_item as AppointmentID;
                        if (l_appointmentIdObj != null)
                        {
                            l_folderIdObj = l_appointmentIdObj.m_objFolderID;
                        }
                    }
                    //To Get a Note id.
                    else if (p_item is NoteID)
                    {
                        NoteID l_noteIdObj = p_item as NoteID;
                        if (l_noteIdObj != null)
                        {
                            l_folderIdObj = l_noteIdObj.m_objFolderID;
                        }
                    }
                    //To Get a Task id.
                    else if (p_item is TaskID)
                    {
                        TaskID l_taskIdObj = p_item as TaskID;
                        if (l_taskIdObj != null)
                        {
                            l_folderIdObj = l_taskIdObj.m_objFolderID;
                        }
                    }

                    //To Get a Journal id.
                    else if (p_item is JournalID)
                    {
                        JournalID l_journalIdObj = p_item as JournalID;
                        if (l_journalIdObj != null)
                        {
                            l_folderIdObj = l_journalIdObj.m_objFolderID;
                        }
                    }

                    //To Get a Distribution list id.
                    else if (p_item is DistributionListID)
                    {
                        DistributionListID l_distributionListIdObj = p_item as DistributionListID;
                        if (l_distributionListIdObj != null)
                        {
                            l_folderIdObj = l_distributionListIdObj.m_objFolderID;
                        }
                    }

                    // Both outputs are set only when a folder reference was found; the unique id
                    // is returned in full, with its last "_" segment still in place.
                    if (l_folderIdObj != null)
                    {
                        f_readerId = l_folderIdObj.m_objMailboxId.m_strReaderID;
                        f_uniqueFolderID = l_folderIdObj.GetUniqueFolderID();
                        l_bIsSuccess = true;
                    }
                }
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "getReaderAndUniqueFolderId", e);
            }

            return l_bIsSuccess;
        }

        /// <summary>
        /// This method stops the export process
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopExport()
        {
            try
            {
                // An error from one reader ends the loop, so later readers are not asked to stop.
                foreach (IReader2 l_IReader in m_ReaderId_ReaderObj.Values)
                {
                    ((IReader)l_IReader).StopProcess();
                }
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "StopExport", e);
            }
        }
        #endregion
    }
}
