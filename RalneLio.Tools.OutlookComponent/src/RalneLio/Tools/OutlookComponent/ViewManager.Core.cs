using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Logger;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessaging.ReaderManager;
using TORTEZA.SysMessagingItems;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// State of ViewManager: the readers of the loaded files and their maps, the views, the scan
    /// and stop requests.
    /// </summary>
    internal static partial class ViewManager
    {
        #region Fields
        private const string CLASS_NAME = "ViewManager";
        private static ExceptionLogger LogObj = new ExceptionLogger(CLASS_NAME);

        /// <summary>
        /// Reader of each loaded file by reader id, its file path by reader id, and the reader by
        /// file path.
        /// </summary>
        internal static Dictionary<string, IReader2> m_ReaderId_ReaderObj = new Dictionary<string, IReader2>();
        internal static Dictionary<string, string> m_ReaderId_FilePath = new Dictionary<string, string>();
        internal static Dictionary<string, IReader2> m_FilePath_ReaderObj = new Dictionary<string, IReader2>();
        internal static Dictionary<string, ScanType> m_Readerid_ScanType = new Dictionary<string, ScanType>();
        /// <summary>
        /// Mail files found in a storage, by the reader id of the storage.
        /// </summary>
        internal static Dictionary<string, ArrayList> m_ReaderIDToFilesMap = new Dictionary<string, ArrayList>();
        /// <summary>
        /// Item tables of each reader by the shortened unique folder id.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, DataTable>> m_ReaderId_Dict = new Dictionary<string, Dictionary<string, DataTable>>();
        internal static Dictionary<string, DataTable> m_FoldId_Dt_Dict = new Dictionary<string, DataTable>();
        internal static Dictionary<string, ArrayList> m_SelectedMailFolders = new Dictionary<string, ArrayList>();
        internal static List<MailboxID> m_MailboxIDs = new List<MailboxID>();
        /// <summary>
        /// The views by name (Common.ViewsList); DisplayView shows and hides them.
        /// </summary>
        internal static Dictionary<string, Control> ViewDict = new Dictionary<string, Control>();

        internal static string m_SelectedFilePath = string.Empty;
        internal static string m_CurrentlyViewedReadrId = string.Empty;
        /// <summary>
        /// A mail file found in a storage, as ObjectConverter text, for the scan that reads it.
        /// </summary>
        internal static string m_CmdArgs;
        internal static bool m_FileLoaded;
        internal static bool m_IndexStop;
        internal static bool IsFolderExplorer;
        internal static IndexProgressView m_ObjIndexProgressView;
        internal static List<StopModel> StopModels = new List<StopModel>();

        internal static bool ExportFlag;
        internal static Common.ExportAs m_ExportType;
        /// <summary>
        /// Held by Scan while it reads a file, so files added together are read one at a time.
        /// </summary>
        private static readonly object lockScan = new object();
        #endregion

        #region Events
        internal delegate void Scan_Complete(string p_FolderID);
        /// <summary>
        /// Raised with the reader id when the scan of a file ends.
        /// </summary>
        internal static event Scan_Complete eScanComplete;
        #endregion

        #region Stop requests
        internal enum StopType
        {
            STOP,
            STOP_ALL
        }

        /// <summary>
        /// A request to stop the indexing of a file (STOP) or of all files (STOP_ALL).
        /// </summary>
        internal class StopModel
        {
            internal string filePath;
            internal StopType stopType;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows (or hides) the named views.
        /// </summary>
        /// <param name="p_ViewNames">Names of the views</param>
        /// <param name="p_DisplayView">Whether the views are shown</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisplayView(string[] p_ViewNames, bool p_DisplayView)
        {
            try
            {
                foreach (string l_strView in p_ViewNames)
                {
                    if (ViewDict.ContainsKey(l_strView) && ViewDict[l_strView] != null)
                    {
                        ViewDict[l_strView].Visible = p_DisplayView;
                        if (p_DisplayView)
                        {
                            ViewDict[l_strView].BringToFront();
                        }
                    }
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "DisplayView", f_ex);
            }
        }

        /// <summary>
        /// Reads a file: creates its reader through the reader manager, hands its events to the
        /// p_IReaderObj_ handlers (the found items fill the folders' item tables), and scans it. Returns when the scan ends.
        /// One scan runs at a time: the scans share the maps above and m_SelectedFilePath, and the end
        /// of a scan (eScanComplete) ends the indexing of its reader id.
        /// </summary>
        /// <param name="p_ReaderScanParam">File to read</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Scan(ReaderScanParam p_ReaderScanParam)
        {
            string l_strReaderId = null;
            Monitor.Enter(lockScan);
            try
            {
                string l_strFilePath = p_ReaderScanParam.FILE_PATH;
                if (m_FilePath_ReaderObj.ContainsKey(l_strFilePath))
                {
                    return;
                }
                m_SelectedFilePath = l_strFilePath;
                ReaderManager l_ReaderManager = new ReaderManager();
                l_ReaderManager.eGetMailbox += new MailboxFound(p_IReaderObj_eGetMailbox);
                l_ReaderManager.eGetFolder += new FolderFound(p_IReaderObj_eGetFolder);
                l_ReaderManager.eGetPercentage += new UpdatePercentage(p_IReaderObj_eGetPercentage);
                l_ReaderManager.eFolderItemsCompleted += new FolderItemsCompletion(p_IReaderObj_eFolderItemsCompletion);
                l_ReaderManager.eGetMail += new MailFound(p_IReaderObj_eGetItem);
                l_ReaderManager.eGetCalendar += new ItemFound(p_IReaderObj_eGetItem);
                l_ReaderManager.eGetContact += new ItemFound(p_IReaderObj_eGetItem);
                l_ReaderManager.eGetDistList += new ItemFound(p_IReaderObj_eGetItem);
                l_ReaderManager.eGetNote += new ItemFound(p_IReaderObj_eGetItem);
                l_ReaderManager.eGetTask += new ItemFound(p_IReaderObj_eGetItem);
                l_ReaderManager.eGetJournal += new ItemFound(p_IReaderObj_eGetItem);
                List<FolderID> l_FolderIDs = new List<FolderID>();
                l_ReaderManager.eGetFolder += delegate (object p_obj) { l_FolderIDs.Add(((Folder)p_obj).m_objFolderID); };
                IReader2 l_IReader = l_ReaderManager.CreateReader(l_strFilePath, UserInput.TempFolderPath);
                if (l_IReader == null)
                {
                    return;
                }
                l_strReaderId = ((IReader)l_IReader).m_ReaderGuid.ToString();
                m_ReaderId_ReaderObj[l_strReaderId] = l_IReader;
                m_ReaderId_FilePath[l_strReaderId] = l_strFilePath;
                m_FilePath_ReaderObj[l_strFilePath] = l_IReader;
                m_Readerid_ScanType[l_strReaderId] = ScanType.Normal;

                ScanParams l_ScanParams = new ScanParams();
                l_ScanParams.m_objScanType = ScanType.Normal;
                l_ScanParams.m_objMode = Mode.VIEW;
                l_ScanParams.m_blIsDemoVersion = Common.IsDemoVersion;
                IndexScan(l_ReaderManager, l_strReaderId, l_strFilePath);
                ((IReader)l_IReader).Scan(l_ScanParams);
                // A reader that reads a folder's items only when asked for them (PFC) is asked, as the
                // export asks, for those of each folder its scan read none into.
                foreach (FolderID l_FolderID in l_FolderIDs)
                {
                    string l_strFolderID = l_FolderID.GetUniqueFolderID();
                    if (!m_ReaderId_Dict.ContainsKey(l_strReaderId) || !m_ReaderId_Dict[l_strReaderId].ContainsKey(l_strFolderID.Remove(l_strFolderID.LastIndexOf('_'))))
                        l_IReader.GetFolderItems(new GetParams(), l_FolderID);
                }
                m_FileLoaded = true;
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "Scan", f_ex);
            }
            finally
            {
                p_IReaderObj_eGetPercentage(100);
                if (eScanComplete != null && l_strReaderId != null)
                {
                    eScanComplete(l_strReaderId);
                }
                Monitor.Exit(lockScan);
            }
        }

        /// <summary>
        /// Stops the scan of a file and drops what was read of it.
        /// </summary>
        /// <param name="p_FilePath">File whose scan is stopped</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StopScan(string p_FilePath)
        {
            try
            {
                if (!string.IsNullOrEmpty(p_FilePath) && m_FilePath_ReaderObj.ContainsKey(p_FilePath))
                {
                    ((IReader)m_FilePath_ReaderObj[p_FilePath]).StopProcess();
                    RemoveFileInfoFrmDtStruct(p_FilePath);
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "StopScan", f_ex);
            }
        }

        /// <summary>
        /// Stops every reader and forgets every loaded file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetAll()
        {
            try
            {
                StopExport();
                m_ReaderId_ReaderObj.Clear();
                m_ReaderId_FilePath.Clear();
                m_FilePath_ReaderObj.Clear();
                m_Readerid_ScanType.Clear();
                m_ReaderIDToFilesMap.Clear();
                m_ReaderId_Dict.Clear();
                m_FoldId_Dt_Dict.Clear();
                m_SelectedMailFolders.Clear();
                m_MailboxIDs.Clear();
                m_SelectedFilePath = string.Empty;
                m_CurrentlyViewedReadrId = string.Empty;
                m_FileLoaded = false;
                ClearUserControls();
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "ResetAll", f_ex);
            }
        }

        /// <summary>
        /// Attachment of a search result, read by the reader of its file; null when that file is
        /// not loaded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Attachment GetSearchAttachment(AttachmentID p_AttachmentID)
        {
            try
            {
                string l_strReaderId = p_AttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strReaderID;
                if (m_ReaderId_ReaderObj.ContainsKey(l_strReaderId))
                {
                    return ((IReader)m_ReaderId_ReaderObj[l_strReaderId]).GetAttachment(p_AttachmentID);
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "GetSearchAttachment", f_ex);
            }
            return null;
        }

        /// <summary>
        /// Empties the lists of the views.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ClearUserControls()
        {
            m_CurrentlyViewedReadrId = string.Empty;
        }
        #endregion
    }

    /// <summary>
    /// Progress of the indexing; the stop dialog flags it.
    /// </summary>
    internal class IndexProgressView
    {
        internal bool m_IndexStopped;
    }
}
