/*
 * Walks either one message file or a directory tree of message files and announces the mailbox,
 * folders and mails through event handlers. It records each folder and each mail's file path in
 * m_ScannedFolders so GetMail can later turn a MailID back into a file. Scan chooses FileScan or
 * FolderScan depending on whether m_strMSGFolderPathForMSG is a file or a directory. FolderScan
 * first builds the folder dictionary recursively with FindAllFolders, then visits each entry with
 * ScanFolderMails and ScanMails while reporting progress. The stop flag m_bStopProcess, which
 * StopProcess, SetProcessFlag and Reset change, is checked between folders and files so a scan can
 * end early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TORTEZA;
using TORTEZA.MailExaminerCommon;
using Logger;
using TORTEZA.SysMessagingItems;
using TORTEZA.SysReader2Helper;
using Aspose.Email;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, IReader, ICloneable
    {
        /// <summary>
        /// Clears the stop flag so a reader halted by StopProcess or SetProcessFlag(true) can scan
        /// again; m_ScannedFolders and ExtensionList are left as they are.
        /// </summary>
        public void Reset()
        {
            m_bStopProcess = false;
        }

        /// <summary>
        /// Custom accessors forward += and -= to the noteFoundHandler delegate field; the journal
        /// and distribution list events below follow the same pattern with their own fields.
        /// </summary>
        public event NoteFound eventNoteFound
        {
            add { noteFoundHandler += value; }
            remove { noteFoundHandler -= value; }
        }

        public event JournalFound eventJournalFound
        {
            add { journalFoundHandler += value; }
            remove { journalFoundHandler -= value; }
        }

        public event DistributionListFound eventDistListFound
        {
            add { distributionListFoundHandler += value; }
            remove { distributionListFoundHandler -= value; }
        }

        /// <summary>
        /// Stores the scan parameters, loads the extension list, then branches on whether the
        /// configured path is a file or a directory. Returns the result of FileScan or FolderScan,
        /// or false when the directory is missing, a stop is requested after the mailbox event, or
        /// any exception is thrown (logged, not rethrown).
        /// </summary>
        public bool Scan(ScanParams p_objScanParams)
        {
            string strMethod = "Scan";
            m_objMSGAnalyserReaderLogger.LogInformation("In Scan method.");
            bool bRet = false;
            string mailboxName = null;
            DirectoryInfo theFolder = null;
            try
            {
                //Get mail user's parameter
                if (System.Configuration.ConfigurationManager.AppSettings["ALF_name"] != null)
                    ASPOSE_LIC_NAME = System.Configuration.ConfigurationManager.AppSettings["ALF_name"];
                // Kept on the instance because FolderScan and ScanMails read m_ScamParams for the
                // scan type and demo limit instead of taking it as a parameter.
                m_ScamParams = p_objScanParams;
                m_ObjScanType = p_objScanParams.m_objScanType;

                // Must run before either branch, since FileScan and ScanFolderMails match files
                // against ExtensionList.
                ReadExtensionList();
                // File.GetAttributes throws when the path does not exist; the outer catch logs
                // that and Scan returns false, so the Directory.Exists check below is reached only
                // for an existing path.
                FileAttributes attr = File.GetAttributes(m_strMSGFolderPathForMSG);
                //detect whether its a directory or file
                if ((attr & FileAttributes.Directory) != FileAttributes.Directory)
                {
                    // For a single file the mailbox is named after the file name including its
                    // extension, e.g. C:\mail\a.msg gives "a.msg".
                    mailboxName = Path.GetFileName(m_strMSGFolderPathForMSG);
                    m_Mailbox = new Mailbox(m_mailBoxId, mailboxName);
                    //invoke mailbox found interface method
                    if (mailboxFoundHandler != null)
                        mailboxFoundHandler.Invoke(m_Mailbox);
                    // Checked after the mailbox event so that a handler calling StopProcess can
                    // cancel before any folder is emitted.
                    if (m_bStopProcess)
                        return bRet;
                    bRet = FileScan();

                }
                else
                {
                    //check directory exist or not
                    if (!Directory.Exists(m_strMSGFolderPathForMSG))
                        return bRet;
                    theFolder = new DirectoryInfo(m_strMSGFolderPathForMSG);
                    try
                    {
                        // Guarded on its own so a failure only leaves mailboxName null; the
                        // mailbox is then created with a null name and scanning continues.
                        mailboxName = theFolder.Name;
                    }
                    catch (Exception ef)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", strMethod, ef.Message);
                    }
                    //If mailbox name conatin some invalid character then replace
                    //that invalid character with _
                    if (!string.IsNullOrEmpty(mailboxName))
                    {
                        // Every character from Path.GetInvalidFileNameChars for the platform
                        // becomes '_', so on Windows a folder named "a|b" gives the mailbox name
                        // "a_b".
                        foreach (char invalidChar in System.IO.Path.GetInvalidFileNameChars())
                        {
                            //mail Box name not have \ this char so replace with _
                            mailboxName = mailboxName.Replace(invalidChar, '_');
                        }
                    }
                    //create mail Box Object
                    m_Mailbox = new Mailbox(m_mailBoxId, mailboxName);
                    //invoke mailbox event notify to GUI
                    if (mailboxFoundHandler != null)
                        mailboxFoundHandler.Invoke(m_Mailbox);

                    if (m_bStopProcess)
                        return bRet;
                    // Reached only after the mailbox event, so every folder event follows the
                    // mailbox event.
                    bRet = FolderScan();
                }
            }
            catch (Exception scanEx)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", strMethod, scanEx.Message);
            }
            finally
            {
                // Cleared after every scan; since FolderScan and ScanMails dereference
                // m_ScamParams, they can only work while called from inside Scan.
                if (m_ScamParams != null)
                    m_ScamParams = null;
            }

            m_objMSGAnalyserReaderLogger.LogInformation("Out Scan method.");
            return bRet;
        }

        //file Scan
        private bool FileScan()
        {
            // Handles a single file: checks its extension, builds one folder for its parent
            // directory, announces the folder and the mail, and registers both in m_ScannedFolders
            // so GetMail can resolve the mail later. Returns true unless the extension doesn't
            // match, an exception occurs, or a stop was requested.
            bool bRetVal = false;
            TORTEZA.SysMessagingItems.Folder objFolder = null;
            TORTEZA.SysMessagingItems.FolderID objFolderId = null;
            string pstrParentFolderPath = null;
            string folderPath = null;
            string strMailExtension = null;
            bool isMSGFile = false;


            try
            {
                try
                {
                    // Lowercasing lets "A.MSG" match the lowercase entries in ExtensionList.
                    strMailExtension = Path.GetExtension(m_strMSGFolderPathForMSG).ToLower();

                    for (int i = 0; i < ExtensionList.Count; i++)
                    {
                        try
                        {
                            // StartsWith rather than equality, so a file extension such as ".msgx"
                            // also matches the ".msg" entry.
                            if (strMailExtension.StartsWith(ExtensionList[i]))
                            {
                                isMSGFile = true;
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", " FileScan ", ex.Message);
                        }
                    }

                    if (!isMSGFile)
                        return false;
                }
                catch (Exception ex)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", " FileScan ", ex.Message);
                }

                pstrParentFolderPath = Path.GetDirectoryName(m_strMSGFolderPathForMSG);
                // A new GUID is made on every scan, so the same path gets a different folder ID
                // each run.
                objFolderId = new FolderID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, Guid.NewGuid().ToString());
                // The folder is named after the mailbox (the file name), with the mailbox ID as
                // its parent ID and the real parent directory as the last argument.
                objFolder = new Folder(objFolderId, m_Mailbox.m_strMailboxName, m_Mailbox.m_objMailboxID.m_strMailboxID, pstrParentFolderPath);
                objFolder.m_FolderType = FolderType.MSGFolder;
                folderPath = pstrParentFolderPath;

                // RemoveInvalidChar keeps backslashes, so on Windows C:\mail\in becomes C_\mail\in
                // and the folder path below becomes \\a.msg\C_\mail\in\.
                folderPath = RemoveInvalidChar(folderPath);

                //assign folder path to each folder object
                objFolder.m_folderPath = "\\\\" + m_Mailbox.m_strMailboxName + "\\" + folderPath + "\\";
                //call folder found
                if (folderFoundHandler != null)
                {
                    folderFoundHandler.Invoke(objFolder);
                }

                MailID objMailId = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, objFolderId.m_strFolderID, Guid.NewGuid().ToString());
                // The display folder path and the physical file path are both passed in; the flag
                // arguments match those used for every file in ScanMails.
                Mail objMail = getMailObj(objMailId, objFolder.m_folderPath, m_strMSGFolderPathForMSG, true, true, false, 0);

                FolderEntry objEntry = new FolderEntry();
                objEntry.folder = objFolder;
                objEntry.FolderPath = m_strMSGFolderPathForMSG;
                objEntry.folderEntryPath = objFolder.m_folderPath;
                // MailList maps the mail's unique ID to its file path; ProcessMail looks up this
                // pair when GetMail is called with the same MailID.
                objEntry.MailList.Add(objMailId.GetUniqueID(), m_strMSGFolderPathForMSG);
                // Taken under m_objLock, the same lock ScanMails uses when it writes to
                // m_ScannedFolders.
                lock (m_objLock)
                {
                    if (m_ScannedFolders == null)
                        m_ScannedFolders = new Dictionary<string, FolderEntry>();
                    // The indexer replaces any entry with the same key instead of throwing as Add
                    // would.
                    m_ScannedFolders[objFolderId.GetUniqueFolderID()] = objEntry;
                }

                // One file is the whole job, so progress goes straight to 100.
                if (PercentageUpdater != null)
                    PercentageUpdater.Invoke(100);

                if (m_bStopProcess)
                    bRetVal = false;
                else
                    bRetVal = true;
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " FileScan ", ex.Message);
            }
            return bRetVal;
        }

        //folderScan
        private bool FolderScan()
        {
            // Builds the folder list, then scans mails folder by folder. Progress is split 20/80:
            // 20 after discovery, then 80 divided by the folder count is added per folder. With 3
            // folders iTmp is 26 by integer division and progress ends at 98. With more than 80
            // folders iTmp is 0 and progress stays at 20. In Meta_Data mode only folders are
            // reported and no mail files are read.
            string strMethod = "FolderScan";
            bool bRet = false;
            string strParentFolderPath = null;
            int iCnt = 0, iTmp = 0;
            try
            {
                //find all folders below mailbox folder
                FindAllFolders(m_strMSGFolderPathForMSG, null, strParentFolderPath);
                //below is done for status indicator on main Form 20:80=percentage

                iCnt = 20;
                //invoke UpdatePercebtage interface method
                if (PercentageUpdater != null)
                    PercentageUpdater.Invoke(iCnt);


                // Zero entries means no folder was registered; progress is set to 100 and the scan
                // counts as successful.
                if (m_ScannedFolders.Count == 0)
                {
                    iCnt += 80;
                    //invoke UpdatePercebtage interface method
                    if (PercentageUpdater != null)
                        PercentageUpdater.Invoke(iCnt);
                    return true;
                }
                //if mailbox folder contains any folder else update status

                iTmp = 80 / m_ScannedFolders.Count;

                //for each item contain in scanned folder variable
                //here iterate means each folder

                foreach (string key in m_ScannedFolders.Keys)
                {
                    // Stopping leaves the remaining folders unscanned and makes FolderScan return
                    // false below.
                    if (m_bStopProcess)
                    {
                        break;
                    }

                    //read folder emails one by one and display
                    if (!m_ScamParams.m_objScanType.Equals(ScanType.Meta_Data))
                        ScanFolderMails(key, m_ScannedFolders[key], ExtensionList);

                    iCnt += iTmp;
                    //invoke UpdatePercebtage interface method
                    if (PercentageUpdater != null)
                        PercentageUpdater.Invoke(iCnt);
                }

                if (m_bStopProcess)
                    bRet = false;
                else
                    bRet = true;
            }
            catch (Exception scanEx)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", strMethod, scanEx.Message);
            }
            m_objMSGAnalyserReaderLogger.LogInformation("Out Scan method.");
            return bRet;
        }

        //Read Config File for Extensions and Add it into List for Further Scoping
        private void ReadExtensionList()
        {
            // Builds ExtensionList from ".msg" plus the comma-separated ScanFileExt setting. For
            // example, ScanFileExt ".EML,.msg" adds ".eml", while ".msg" is skipped because it is
            // already present. Empty pieces, as from a trailing comma, are ignored.
            try
            {
                //Add Default .msg Extension
                ExtensionList.Add(".msg");
                string[] screeningExtensions = null;
                string strScreeningExt = string.Empty;

                //Read From Config File and check it is not Empty
                if (System.Configuration.ConfigurationManager.AppSettings["ScanFileExt"] != null)
                    strScreeningExt = System.Configuration.ConfigurationManager.AppSettings["ScanFileExt"].ToString();

                if (strScreeningExt != null && !string.IsNullOrEmpty(strScreeningExt))
                {
                    //Separte by Comma to Extract Every Extension from String
                    if (strScreeningExt.Contains(","))
                    {
                        screeningExtensions = strScreeningExt.Split(',');
                        foreach (string extention in screeningExtensions)
                        {
                            //Read Extension and Add it in List
                            if (!string.IsNullOrEmpty(extention))
                            {
                                if (!ExtensionList.Contains(extention))
                                    ExtensionList.Add(extention.ToLower());
                            }
                        }
                    }
                    else
                    {
                        if (!ExtensionList.Contains(strScreeningExt))
                        {
                            ExtensionList.Add(strScreeningExt.ToLower());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ReadExtensionList ", ex.Message);
            }
        }

        //Remove Invalid Char
        private string RemoveInvalidChar(string strString)
        {
            // Replaces every invalid file-name character except backslash with '_', so the path
            // separators survive and the result still reads as nested folders. A null input makes
            // Replace throw, which is logged, and null is returned.
            char[] charArr = null;
            string strTempFolderPath = null;

            try
            {
                //remove invalid characters from folder
                strTempFolderPath = strString;

                charArr = Path.GetInvalidFileNameChars();

                foreach (char charToRemove in charArr)
                {
                    if (charToRemove == '\\')
                    {
                        continue;
                    }
                    strTempFolderPath = strTempFolderPath.Replace(charToRemove, '_');
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " RemoveInvalidChar ", ex.Message);
            }

            charArr = null;

            //return string
            return strTempFolderPath;
        }

        /// <summary>
        /// Lists only *.msg files directly in a directory. If FolderPath is not a directory it is
        /// treated as one file path. Each file gets a new MailID, is passed to getMailObj, and is
        /// recorded in the folder's MailList.
        /// </summary>
        private void ScanFolderMails(string folderIds, FolderEntry FolderPath)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In ScanFolderMails method.");
            FolderID objFolderId = null;
            string strMailId = null;
            string pUniqueId = null;
            string[] f_MsgFiles = null;
            bool isMSgFile = false;

            try
            {
                if (m_bStopProcess)
                    return;

                if (Directory.Exists(FolderPath.FolderPath))
                {
                    f_MsgFiles = Directory.GetFiles(FolderPath.FolderPath, "*.msg");
                    objFolderId = FolderID.GetFolderObject(folderIds);
                    isMSgFile = true;
                }
                else
                {
                    // A path that is not a directory is scanned as a one-element list holding that
                    // path.
                    f_MsgFiles = new string[] { FolderPath.FolderPath.ToString() };
                    objFolderId = FolderID.GetFolderObject(folderIds);
                    isMSgFile = true;
                }

                if (isMSgFile)
                {
                    for (var i = 0; i < f_MsgFiles.Length; i++)
                    {
                        if (m_bStopProcess)
                        {
                            break;
                        }

                        try
                        {
                            //Create mail id object
                            strMailId = Guid.NewGuid().ToString();
                            MailID objMailId = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, objFolderId.m_strFolderID, strMailId);
                            // get unique id
                            pUniqueId = objMailId.GetUniqueID();

                            //invoke Mail Found interface Method as per requirement
                            Mail objMail = getMailObj(objMailId, FolderPath.folderEntryPath, f_MsgFiles[i], true, true, false, 0);

                            //add in ScannedMails variable
                            m_ScannedFolders[folderIds].MailList.Add(pUniqueId, f_MsgFiles[i]);
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", ex.Message);
            }
            objFolderId = null;
            strMailId = null;
            pUniqueId = null;
            f_MsgFiles = null;
            m_objMSGAnalyserReaderLogger.LogInformation("Out ScanFolderMails method.");
        }


        /// <summary>
        /// Used by FolderScan. For each extension it lists matching files directly in the folder,
        /// not in subfolders, because FindAllFolders registers those as their own entries, and
        /// hands them to ScanMails. Each extension therefore triggers its own ScanMails call and
        /// its own folder completion event. A path that is not a directory produces nothing.
        /// </summary>
        private void ScanFolderMails(string folderIds, FolderEntry FolderPath, List<string> pExtensionList)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In ScanFolderMails method.");

            string[] f_MsgFiles = null;

            try
            {
                if (m_bStopProcess)
                    return;

                if (Directory.Exists(FolderPath.FolderPath))
                {
                    for (int j = 0; j < pExtensionList.Count; j++)
                    {
                        // The pattern is "*" plus the extension, e.g. "*.eml" for ".eml".
                        f_MsgFiles = Directory.GetFiles(FolderPath.FolderPath, "*" + pExtensionList[j]);

                        if (f_MsgFiles != null && f_MsgFiles.Length > 0)
                            m_objMSGAnalyserReaderLogger.LogError("", "", "MSGReader Total MSG File in Folder => " + FolderPath + ":::" + f_MsgFiles.Length);
                        // Called even for an empty array, so a folder completion event with a
                        // count of 0 is still raised for that extension.
                        ScanMails(folderIds, FolderPath, f_MsgFiles);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", ex.Message);
            }

            f_MsgFiles = null;

            m_objMSGAnalyserReaderLogger.LogInformation("Out ScanFolderMails method.");
        }

        /// <summary>
        /// Passes each file to getMailObj as a mail and records its unique ID and file path in the
        /// folder's MailList under m_objLock. It then raises the folder completion event. In demo
        /// mode it stops once the number of non-null mails equals Maildemolimit.
        /// </summary>
        private void ScanMails(string folderIds, FolderEntry FolderPath, string[] f_MsgFiles)
        {
            bool bRet = false;
            bool bIsMorethanOneDate = false; //for whether datarange satisfies one day or more as per that mail is
            bool isSearchMail = false;
            string FileCreationTime = null;
            SysReader2CommanMethods sysMainForm2 = null;
            m_objMSGAnalyserReaderLogger.LogInformation("In ScanFolderMails method.");

            FolderID objFolderId = null;
            string strMailId = null;
            string pUniqueId = null;
            // Counts only mails for which getMailObj returned non-null; it starts at 0 on each
            // call, so the demo limit is counted per call, that is, per folder and extension.
            int demomaillimit = 0;

            try
            {
                if (m_bStopProcess)
                    return;

                if (Directory.Exists(FolderPath.FolderPath))
                {
                    objFolderId = FolderID.GetFolderObject(folderIds);

                    for (var i = 0; i < f_MsgFiles.Length; i++)
                    {
                        if (m_bStopProcess)
                        {
                            break;
                        }

                        try
                        {
                            //set demo limit if demo copy is running
                            if (m_ScamParams.m_blIsDemoVersion && m_ScamParams.demolimit != null)
                            {
                                // With Maildemolimit 5, the loop breaks on the sixth file after
                                // five non-null mails; a limit of 0 breaks before the first file.
                                if (m_ScamParams.demolimit.Maildemolimit == demomaillimit)
                                {
                                    //exceeding the limit tjen break
                                    break;
                                }
                            }
                            //else continue the same

                            //Create mail id object
                            strMailId = Guid.NewGuid().ToString();
                            MailID objMailId = new MailID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, objFolderId.m_strFolderID, strMailId);
                            // get unique id
                            pUniqueId = objMailId.GetUniqueID();
                            //invoke Mail Found interface Method as per requirement
                            Mail objMail = getMailObj(objMailId, FolderPath.folderEntryPath, f_MsgFiles[i], true, true, false, 0);

                            if (objMail != null)
                                demomaillimit++;
                            // m_objLock guards MailList writes; FileScan takes the same lock.
                            lock (m_objLock)
                            {
                                //add in ScannedMails variable
                                m_ScannedFolders[folderIds].MailList.Add(pUniqueId, f_MsgFiles[i]);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", ex.Message);
                        }
                    }
                    //call folder completion
                    if (folderItemsCompletionHandler != null)
                    {
                        // m_uiFolderItemsCnt is the array length, so it also counts files cut off
                        // by a stop or demo break and files whose read failed.
                        ClsFolderCompletion objFolderCompletion = new ClsFolderCompletion();
                        objFolderCompletion.m_objFolderID = objFolderId;
                        objFolderCompletion.m_uiFolderItemsCnt = (uint)f_MsgFiles.Length;
                        folderItemsCompletionHandler.Invoke(objFolderCompletion);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ScanFolderMails ", ex.Message);
            }


            objFolderId = null;
            strMailId = null;
            pUniqueId = null;
            f_MsgFiles = null;
            m_objMSGAnalyserReaderLogger.LogInformation("Out ScanFolderMails method.");
        }

        //get all folders of mailbox
        private void FindAllFolders(string FolderPath, FolderID ParentFolderId, string pParentFolderPath)
        {
            // Depth-first walk. It registers a Folder and a FolderEntry for FolderPath and raises
            // the folder found event, then recurses into each subdirectory, passing its own
            // FolderID as the parent and the display path built so far. Each level gets a new GUID
            // folder ID; top-level folders use the mailbox ID as their parent.
            m_objMSGAnalyserReaderLogger.LogInformation("In GetAllFolders method.");
            DirectoryInfo di = null;
            DirectoryInfo[] diar = null;
            Folder stFolder = null;
            FolderID stFolderId = null;
            FolderEntry objEntry = null;
            string pUniqueId = null;

            try
            {
                if (m_bStopProcess)
                    return;

                di = new DirectoryInfo(FolderPath);

                stFolderId = new FolderID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, Guid.NewGuid().ToString());
                // A null parent marks the root call made by FolderScan.
                if (ParentFolderId == null)
                {
                    // When FolderPath is a .msg file the parent directory's name is used; for a
                    // directory its own name is used.
                    if (File.Exists(di.FullName) && di.FullName.EndsWith(".msg"))
                        stFolder = new Folder(stFolderId, m_Mailbox.m_strMailboxName, m_Mailbox.m_objMailboxID.m_strMailboxID, di.Parent.Name);
                    else
                        stFolder = new Folder(stFolderId, m_Mailbox.m_strMailboxName, m_Mailbox.m_objMailboxID.m_strMailboxID, di.Name);
                }
                else
                {
                    if (File.Exists(di.FullName) && di.FullName.EndsWith(".msg"))
                        stFolder = new Folder(stFolderId, m_Mailbox.m_strMailboxName, ParentFolderId.m_strFolderID, di.Parent.Name);
                    else
                        stFolder = new Folder(stFolderId, m_Mailbox.m_strMailboxName, ParentFolderId.m_strFolderID, di.Name);
                }
                stFolder.m_FolderType = FolderType.MSGFolder;
                // Builds the relative display path. The root call starts with null, so "\"+"mail"
                // trimmed gives "mail"; its child "in" then gives "mail\in".
                pParentFolderPath = pParentFolderPath + "\\" + di.Name;
                pParentFolderPath = RemoveInvalidChar(pParentFolderPath);
                pParentFolderPath = pParentFolderPath.Trim('\\');

                // The "Folder Explorer" view builds paths from the real file system path instead
                // of the accumulated names.
                if (!string.IsNullOrEmpty(m_strViewType) && m_strViewType.Equals("Folder Explorer"))
                {
                    if (File.Exists(FolderPath))
                    {
                        // For a file, only the name of its containing directory follows the
                        // mailbox name.
                        stFolder.m_folderPath = "\\\\" + m_Mailbox.m_strMailboxName + "\\" +
                            Path.GetFileName(Path.GetDirectoryName(FolderPath));
                    }
                    else
                    {
                        string strMailBoxName = m_Mailbox.m_strMailboxName;
                        var strPath = FolderPath;
                        strMailBoxName = strMailBoxName.Replace("(MailBox)", "");
                        // Removes "<mailbox>\" wherever it occurs in the path. With mailbox "mail"
                        // and FolderPath C:\data\mail\in this gives C:\data\in, and the folder
                        // path becomes \\mail\C:\data\in. The root C:\data\mail has no "mail\" and
                        // stays unchanged.
                        strMailBoxName = FolderPath.Replace(strMailBoxName + "\\", "");
                        stFolder.m_folderPath = "\\\\" + m_Mailbox.m_strMailboxName + "\\" + strMailBoxName;
                    }
                }
                else
                {
                    //assign folder path to each folder object
                    stFolder.m_folderPath = "\\\\" + m_Mailbox.m_strMailboxName + "\\" + pParentFolderPath + "\\";
                }
                //create unique folder id as per returned object
                pUniqueId = stFolderId.GetUniqueFolderID();

                objEntry = new FolderEntry();
                objEntry.folder = stFolder;
                objEntry.FolderPath = di.FullName;
                objEntry.folderEntryPath = stFolder.m_folderPath;

                //add object and uniqueFolder id in scanned folder object
                //Check Scanned Folders is not Null to Avoid Folder Not Found Issue
                if (m_ScannedFolders == null)
                    m_ScannedFolders = new Dictionary<string, FolderEntry>();

                // FolderScan later iterates these entries to scan each folder's files, and
                // ProcessMail looks them up by unique folder ID.
                if (!m_ScannedFolders.ContainsKey(pUniqueId))
                    m_ScannedFolders.Add(pUniqueId, objEntry);

                //call folder found
                if (folderFoundHandler != null)
                    folderFoundHandler.Invoke(stFolder);


                // m_Folders is keyed by display path, so when two folders produce the same path
                // only the first is kept.
                if (!m_Folders.ContainsKey(stFolder.m_folderPath))
                    m_Folders.Add(stFolder.m_folderPath, stFolder);

                //get subdirectories if 'di' folder contains any subdirectory
                if (Directory.Exists(FolderPath))
                    diar = di.GetDirectories();//continue as recursively

                di = null;

                if ((diar == null) || (diar.Length == 0))
                    return;

                for (int i = 0; i < diar.Length; i++)
                {
                    if (m_bStopProcess)
                    {
                        break;
                    }

                    // A stop breaks out of this level, and each nested call also returns at once
                    // when stopped, so the whole walk unwinds.
                    FindAllFolders(diar[i].FullName, stFolderId, pParentFolderPath);
                }
            }
            catch (Exception GetEx)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetAllFolders", GetEx.Message);
            }

            di = null;
            diar = null;
            stFolderId = null;
            stFolder = null;

            m_objMSGAnalyserReaderLogger.LogInformation("Out GetAllFolders method.");
        }




        public Guid GetReaderGuid()
        {
            return m_ReaderGuid;
        }

        /// <summary>
        /// Sets the flag directly, either stopping a running scan or allowing a new one.
        /// </summary>
        public void SetProcessFlag(bool p_bStopProcess)
        {
            m_bStopProcess = p_bStopProcess;
        }

        /// <summary>
        /// Returns false if a stop was already requested and true when this call set the flag. The
        /// flag is checked between folders and files, so a getMailObj call already running still
        /// finishes.
        /// </summary>
        public bool StopProcess()
        {
            if (m_bStopProcess == true)
                return false;

            m_bStopProcess = true;
            return true;
        }


        /// <summary>
        /// Turns a MailID back into a file. It looks up the folder entry by unique folder ID. If
        /// MailList holds the mail's unique ID, that file path is read; otherwise the folder's
        /// physical path is combined with m_strMailID. When the entry has no path, a second lookup
        /// by the raw folder ID is tried. Any exception is caught and null is returned.
        /// </summary>
        private Mail ProcessMail(MailID p_objMailId, GetParams p_oGetParam)
        {
            Mail objRetMail = null;
            FolderEntry FolerPath = null;
            string pFolderId = null;
            string pUniqueId = null;
            try
            {
                pFolderId = p_objMailId.m_objFolderID.GetUniqueFolderID();
                pUniqueId = p_objMailId.GetUniqueID();
                if (m_ScannedFolders.TryGetValue(pFolderId, out FolerPath))
                {

                    if (FolerPath != null && !string.IsNullOrEmpty(FolerPath.FolderPath))
                    {
                        if (FolerPath.MailList.ContainsKey(pUniqueId))
                            objRetMail = getMailObj(p_objMailId, FolerPath.folderEntryPath, FolerPath.MailList[pUniqueId], false, false, false, 0);
                        else
                            objRetMail = getMailObj(System.IO.Path.Combine(FolerPath.FolderPath, p_objMailId.m_strMailID), p_objMailId.m_objFolderID.m_strFolderID, false);
                    }
                    else
                    {
                        if (m_ScannedFolders.TryGetValue(p_objMailId.m_objFolderID.m_strFolderID, out FolerPath))
                        {
                            objRetMail = getMailObj(System.IO.Path.Combine(FolerPath.FolderPath, p_objMailId.m_strMailID), p_objMailId.m_objFolderID.m_strFolderID, false);
                        }
                    }
                }
                else
                {
                    // Thrown only to reach the catch below, so an unknown folder yields null.
                    throw new Exception("Folder id not found.");
                }
            }
            catch (Exception)
            {
            }
            return objRetMail;
        }

        //this function returns mail data individually
        public Mail GetMail(MailID p_objMailId)
        {
            // Lookup depends on m_ScannedFolders, so it works only for IDs from an earlier Scan on
            // this instance, or when m_strMailID is a file name in a known folder; otherwise it
            // returns null.
            return ProcessMail(p_objMailId, null);
        }
    }
}
