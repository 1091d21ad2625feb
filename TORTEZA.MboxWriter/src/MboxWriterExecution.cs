/*
 * Writes mailbox folders and mail items into mbox files under a destination directory. Each item
 * normally goes to one file per folder, or to one file per mailbox when the item asks for a single
 * mbox. The constructor records the destination, mode and layout flag. AddFolder and AddItem then
 * build a sanitized, length-limited path and open the shared oMBoxFile/oSW pair through
 * createMboxFile. AddItem serializes each email through addEMLFromPath (an EML file loaded with
 * Chilkat) or addEMLFromMIME (built from Mail fields), each writing a "From " separator line
 * before the message, and closes the pair again in its finally block.
 */
using Logger;
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using TORTEZA.SysMessagingItems;
using TORTEZA.MessagingHelper;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Chilkat;
using TORTEZA.Writer;
using SysWriterCommon = TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.MboxWriter
{
    /// <summary>
    /// This class is used to Create MBOX File and Folders from the MailBox Items
    /// </summary>
    class MboxWriterExecution : MboxWriter
    {
        /// <summary>
        /// Parent directory of the path passed to the constructor; every output path, the temporary
        /// "Attach" directory and the long-path fallback folders are built on it.
        /// </summary>
        string m_DestinationFolder = string.Empty;
        long m_Size = 0;
        bool m_IsHTML = false;
        /// <summary>
        /// Shared logger; nearly every catch block in this class writes here under the same source
        /// tag instead of rethrowing.
        /// </summary>
        ExceptionLogger m_LogFileObj = new ExceptionLogger("SysFolderHierarchyView");
        Hashtable m_CreatedFolders = new Hashtable();
        /// <summary>
        /// Created once per instance in the constructor and returned unchanged by GetWriterID.
        /// </summary>
        private Guid m_guid;
        /// <summary>
        /// Read by createMboxFile(string): CREATE truncates or creates the file, UPDATE appends to
        /// it; the two-argument overload ignores it and always appends.
        /// </summary>
        private SysWriterCommon.Mode m_Mode;
        /// <summary>
        /// The open mbox stream and its writer are shared by every write method; null means nothing
        /// is open, which the two-argument createMboxFile overload relies on to decide whether to
        /// open a new stream.
        /// </summary>
        internal FileStream oMBoxFile;
        internal BinaryWriter oSW;
        /// <summary>
        /// Set by checkIfMinimumSpaceAvailableAtDestination when free space is too small; AddItem
        /// reads it before writing an email and clears it again after each email item.
        /// </summary>
        public bool m_ExportFaildDueToDriveFullError { get; set; }
        /// <summary>
        /// When true, folders are laid out as directories ending in ".sbd", each with a companion
        /// mbox file of the same name without the suffix and with no ".mbox" extension.
        /// </summary>
        private bool m_blMboxWriterAsThunderbird = false;

        /// <summary>
        /// Only the directory part of p_strPath is kept, so the path is treated as a file path:
        /// "D:\Out\box.mbox" gives a destination of "D:\Out".
        /// </summary>
        public MboxWriterExecution(SysWriterCommon.CreateWriterParams p_objCreateParam)
        {
            #region Try Block
            try
            {
                //get destination folder path
                string dirStr = Path.GetDirectoryName(p_objCreateParam.p_strPath);

                m_DestinationFolder = dirStr;
                m_Mode = p_objCreateParam.objMode;
                m_Size = p_objCreateParam.SizeLimit;
                m_IsHTML = p_objCreateParam.IsHtml;
                // A new GUID is created per writer instance.
                m_guid = Guid.NewGuid();
                m_blMboxWriterAsThunderbird = p_objCreateParam.UseMboxWriterForThunderbird;

            }
            #endregion

            #region catch block
            catch (Exception ex)
            {
                // Any failure is only logged; fields not yet assigned keep their defaults, for
                // example an empty destination folder.
                m_LogFileObj.LogError("SysFolderHierarchyView", "MboxWriter (constructor)", ex.Message);
            }
            #endregion catch block
        }

        /// <summary>
        /// Opens p_FilePath into oMBoxFile and oSW, creating the parent directory first; any
        /// exception, such as one from an over-long path, falls through to a second attempt via the
        /// Win32 CreateFile call.
        /// </summary>
        private void createMboxFile(string p_FilePath)
        {
            try
            {
                // FileStream does not create missing directories, so the parent is created here.
                if (!Directory.Exists(Path.GetDirectoryName(p_FilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(p_FilePath));
                }

                // CREATE truncates an existing file, while UPDATE below opens it for appending
                // without reading.
                if (m_Mode == SysWriterCommon.Mode.CREATE)
                    oMBoxFile = new FileStream(p_FilePath, FileMode.Create);

                if (m_Mode == SysWriterCommon.Mode.UPDATE)
                    oMBoxFile = new FileStream(p_FilePath, FileMode.Append, FileAccess.Write);

                // The BinaryWriter writes raw bytes, so every caller encodes text to UTF-8 itself
                // before writing.
                oSW = new BinaryWriter(oMBoxFile);
            }
            catch (Exception) // for long path
            {
                try
                {
                    // The "\\?\" prefix makes the Win32 file APIs accept paths longer than the
                    // usual maximum path length.
                    string longPath = "\\\\?\\" + p_FilePath;

                    // OpenAlways keeps existing content for UPDATE; CreateAlways truncates or
                    // creates the file for CREATE. The file is opened for writing only and is not
                    // shared.
                    var handle = FilePathCreation.CreateFile(longPath,
                          FilePathCreation.EFileAccess.GenericWrite,
                          FilePathCreation.EFileShare.None,
                          IntPtr.Zero,
                          m_Mode == SysWriterCommon.Mode.UPDATE ? FilePathCreation.ECreationDisposition.OpenAlways : FilePathCreation.ECreationDisposition.CreateAlways,
                          0,
                          IntPtr.Zero);

                    var errorCode = Marshal.GetLastWin32Error();

                    // An invalid handle is only logged; in that case no new stream or writer is
                    // assigned here.
                    if (handle.IsInvalid)
                    {
                        m_LogFileObj.LogError("SysFolderHierarchyView", "createMboxFile", "File handle is invalid.");
                    }
                    else
                    {
                        if (m_Mode == SysWriterCommon.Mode.CREATE)
                            oMBoxFile = new FileStream(handle, FileAccess.Write);

                        if (m_Mode == SysWriterCommon.Mode.UPDATE)
                        {
                            oMBoxFile = new FileStream(handle, FileAccess.Write);
                            // OpenAlways leaves the position at the start of the file, so the
                            // stream is moved to the end to append instead of overwriting.
                            oMBoxFile.Seek(0, SeekOrigin.End);
                        }

                        oSW = new BinaryWriter(oMBoxFile);
                    }
                }
                catch (Exception ex)
                {
                    m_LogFileObj.LogError("SysFolderHierarchyView", "createMboxFile", ex.Message);
                }
            }
        }
        /// <summary>
        /// This Method is used to Add Folder item into the MBOX.
        /// </summary>
        /// <param name="p_objFolder"></param>
        /// <returns></returns>
        public override bool AddFolder(Folder p_objFolder)
        {
            // Builds the folder's directory under the destination and opens its mbox file, leaving
            // the stream open for later writes. A null folder returns false. The method rewrites
            // p_objFolder.m_strFolderName in place, so callers and later AddItem calls see the
            // sanitized, possibly shortened name.
            bool success = false;
            string fileName = string.Empty;

            #region TryBlock
            try
            {
                if (p_objFolder != null)
                {
                    // With destination "D:\Out" and m_folderPath "\Inbox\Work", this gives
                    // "D:\Out\Inbox\Work"; the leading backslash is trimmed to avoid doubling the
                    // separator.
                    string folderPath = m_DestinationFolder + Path.DirectorySeparatorChar + p_objFolder.m_folderPath.TrimStart('\\');
                    // Invalid file name characters become '_' and the name is capped at 240
                    // characters; an empty name becomes "LongPathMailStore".
                    if (!string.IsNullOrEmpty(p_objFolder.m_strFolderName))
                        p_objFolder.m_strFolderName = RemoveInvalidCharsFromFileName(p_objFolder.m_strFolderName);
                    else
                        p_objFolder.m_strFolderName = "LongPathMailStore";

                    // For a path over 258 characters, a folder name longer than 64 characters is
                    // cut to its first 20 characters plus "LongPathFile" and the folder is moved
                    // under "LongPathMailsFolder" in the destination; a name of 64 characters or
                    // fewer keeps the long path.
                    if (folderPath.Length > 258)
                    {
                        if (!string.IsNullOrEmpty(p_objFolder.m_strFolderName))
                        {
                            if (p_objFolder.m_strFolderName.Length > 64)
                            {
                                // A 70-character name becomes 20 characters plus "LongPathFile",
                                // 32 characters in all.
                                p_objFolder.m_strFolderName = p_objFolder.m_strFolderName.Substring(0, 20) + "LongPathFile";
                                folderPath = m_DestinationFolder + "\\LongPathMailsFolder\\" + p_objFolder.m_strFolderName;
                            }
                        }
                        else
                        {
                            folderPath = m_DestinationFolder + "\\LongPathMailsFolder\\LongPathMailStore";
                        }
                    }


                    // A failure to create the directory is only logged; createMboxFile below also
                    // creates the parent directory of the file it opens.
                    try
                    {
                        if (!Directory.Exists(folderPath))
                            Directory.CreateDirectory(folderPath);
                    }
                    catch (Exception ex)
                    {
                        m_LogFileObj.LogError("SysFolderHierarchyView", "AddFolder", ex.Message);
                    }

                    // Shortens names over 64 characters even when the full path was short enough
                    // to skip the block above.
                    if (p_objFolder.m_strFolderName.Length > 64)
                    {
                        p_objFolder.m_strFolderName = p_objFolder.m_strFolderName.Substring(0, 20) + "LongPathFile";
                    }

                    fileName = string.Empty;
                    // In the .sbd layout the last path component is dropped, so the mbox file sits
                    // in the parent directory and is named after the folder, with no extension.
                    if (m_blMboxWriterAsThunderbird)
                    {
                        folderPath = folderPath.Substring(0, folderPath.LastIndexOf("\\"));
                        fileName = folderPath.TrimEnd(new char[] { '\\' }) + Path.DirectorySeparatorChar + p_objFolder.m_strFolderName;
                    }
                    else
                        fileName = folderPath.TrimEnd(new char[] { '\\' }) + "\\" + p_objFolder.m_strFolderName + ".mbox";

                    // For an existing file the two-argument overload appends, and only opens it if
                    // no stream is open yet; for a new file the mode-dependent overload is used.
                    if (!File.Exists(fileName))
                        createMboxFile(fileName);
                    else
                        createMboxFile(fileName, true);

                    // Only shows that this point was reached; createMboxFile reports its own open
                    // failures to the log rather than to the caller.
                    success = true;
                }
                else
                    success = false;
            }
            #endregion TryBlock

            #region CatchBlock
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "AddFolder", ex.Message);
            }
            #endregion CatchBlock

            return success;
        }

        /// <summary>
        /// This Method is used to Add Folder Item with list of item into the MBOX.OBSOLETE
        /// </summary>
        /// <param name="p_objFolder"></param>
        /// <param name="p_objGenericItem"></param>
        /// <returns></returns>
        public override bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objGenericItem)
        {
            // Does nothing and always returns false.
            return false;
        }

        /// <summary>
        /// This Method is used to add Folder Items into the MBOX file
        /// </summary>
        /// <param name="p_objFolder">folder object</param>
        /// <param name="p_objCreateParamsItem">array of item parameters</param>
        /// <returns></returns>
        public override bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objCreateParamsItem)
        {
            // Opens "<destination>\<folder name>.mbox" if it does not exist, then passes each item
            // to AddItem. AddItem works out its own file path and closes the stream after every
            // item, so each item reopens its file. The result is that of the last item; an empty
            // array returns false.
            bool success = false;
            #region TryBlock
            try
            {
                if (p_objFolder != null)
                {
                    string folderPath = m_DestinationFolder + Path.DirectorySeparatorChar + p_objFolder.m_strFolderName + ".mbox";
                    if (!File.Exists(folderPath))
                        createMboxFile(folderPath);
                }

                // A null array throws here; the exception is caught and logged below, and false is
                // returned.
                foreach (CreateParams objCreateParams in p_objCreateParamsItem)
                {
                    success = AddItem(p_objFolder, objCreateParams);
                }
            }
            #endregion TryBlock

            #region CatchBlock
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "AddFolderItems", ex.Message);
            }
            #endregion CatchBlock

            return success;
        }
        /// <summary>
        /// Compares the free space on the destination path's root drive with the estimated item
        /// size. For example, 1,000 bytes free against an item of 4,096 bytes raises the drive-full
        /// event and sets the flag. The flag is only ever set here, never cleared. An empty path
        /// leaves the drive name null, so DriveInfo throws, the error is logged and the flag is
        /// left unchanged.
        /// </summary>
        public void checkIfMinimumSpaceAvailableAtDestination(string DestinationFolderPath, int f_SizeOfOBJ)
        {
            try
            {
                int intEstimatedItemSize = f_SizeOfOBJ;
                string strDestinationDrive = null;
                DriveInfo drvInfo = null;

                if (!string.IsNullOrEmpty(DestinationFolderPath))
                {
                    strDestinationDrive = Path.GetPathRoot(DestinationFolderPath);
                }

                drvInfo = new DriveInfo(strDestinationDrive);
                if (drvInfo.AvailableFreeSpace < intEstimatedItemSize)
                {
                    RaiseOnExportDriveFull();
                    m_ExportFaildDueToDriveFullError = true;
                }
            }
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "checkIfMinimumSpaceAvailableAtDestination", ex.Message);
            }
        }
        /// <summary>
        /// This Method is used to Add Mail Item into the MBOX.
        /// </summary>
        /// <param name="p_objFolder"></param>
        /// <param name="p_objItems"></param>
        /// <returns></returns>
        public override bool AddItem(Folder p_objFolder, CreateParams p_objItems)
        {
            // Resolves and opens the target mbox file, writes one email item into it, raises the
            // success or failure event, and always closes the stream in finally. It returns true
            // whenever no exception escapes, whatever the item's own outcome; that outcome is
            // reported only through the events.
            bool success = false;
            Mail mailObject = null;
            ItemInfo itemInfo = new ItemInfo();
            GenericMessageItem p_objGenericItem = p_objItems.objGenericMsgItem;
            string fileName = string.Empty;
            #region TryBlock
            try
            {
                if (p_objFolder != null)
                {
                    string folderPath = null;
                    // In single-mbox mode the file is named after the mailbox file, without its
                    // extension, inside ShortFolderPath; for example, a mailbox name "box.dat"
                    // gives "box.mbox".
                    if (p_objItems.ExportIntoSingleMBOX)
                    {
                        try
                        {
                            if (!Directory.Exists(p_objItems.ShortFolderPath))
                            {
                                Directory.CreateDirectory(p_objItems.ShortFolderPath);
                            }

                            fileName = Path.Combine(p_objItems.ShortFolderPath, Path.GetFileNameWithoutExtension(p_objFolder.m_strMailboxName) + ".mbox");
                        }
                        catch (Exception ex)
                        {
                            m_LogFileObj.LogError("SysFolderHierarchyView", "AddItem", ex.Message);
                        }
                    }
                    else
                    {
                        if (m_blMboxWriterAsThunderbird)
                        {
                            // Each component of the folder path, cut to 20 characters when it is
                            // 64 characters or longer, gets ".sbd": "\Inbox\Work" becomes
                            // "Inbox.sbd\Work.sbd", giving "D:\Out\Inbox.sbd\Work.sbd".
                            string[] arrFolders = p_objFolder.m_folderPath.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < arrFolders.Length; i++)
                            {
                                if (arrFolders[i].Length >= 64)
                                    arrFolders[i] = arrFolders[i].Substring(0, 20);

                                arrFolders[i] = arrFolders[i] + ".sbd";

                            }
                            // RemoveInvalidChar sanitizes each component separately and drops
                            // empty ones, so the separators between components survive.
                            folderPath = m_DestinationFolder + "\\" + RemoveInvalidChar("\\" + string.Join("\\", arrFolders)).TrimStart('\\');

                        }
                        else
                        {
                            folderPath = m_DestinationFolder + "\\" + RemoveInvalidChar(p_objFolder.m_folderPath).TrimStart('\\');
                        }


                        // Folder name normalization is the same as in AddFolder and again changes
                        // the caller's Folder object.
                        if (!string.IsNullOrEmpty(p_objFolder.m_strFolderName))
                            p_objFolder.m_strFolderName = RemoveInvalidCharsFromFileName(p_objFolder.m_strFolderName);
                        else
                            p_objFolder.m_strFolderName = "LongPathMailStore";

                        // When the path exceeds 248 characters, the folder name is cut to 20
                        // characters. LastIndexOf, searching backward from index 248, finds the
                        // last separator at or before that point; the tail from there is kept
                        // under "CDTPL.sbd" in the destination. If a separator sits at index 240,
                        // for example, everything from index 240 on is kept.
                        if (folderPath.Length > 248)
                        {
                            if (!string.IsNullOrEmpty(p_objFolder.m_strFolderName))
                            {
                                if (p_objFolder.m_strFolderName.Length >= 20)
                                    p_objFolder.m_strFolderName = p_objFolder.m_strFolderName.Substring(0, 20);

                                int ParenthesesIndex = folderPath.LastIndexOf('\\', startIndex: 248);
                                if (ParenthesesIndex > 0)
                                {
                                    string subfolder = folderPath.Substring(ParenthesesIndex);
                                    folderPath = m_DestinationFolder + "\\CDTPL.sbd" + subfolder;
                                }
                                else
                                    folderPath = m_DestinationFolder + "\\CDTPL\\" + p_objFolder.m_strFolderName;
                            }
                            else
                            {
                                // Used only when the folder name is empty.
                                folderPath = m_DestinationFolder + "\\CDTPL\\LongPathMailStore";
                            }
                        }

                        try
                        {
                            // In the .sbd layout the directories are not created directly. Walking
                            // down the components, each level whose .sbd directory is missing gets
                            // its companion mbox file, for example "D:\Out\Inbox" and then
                            // "D:\Out\Inbox.sbd\Work". createMboxFile creates the parent
                            // directories on the way.
                            if (!m_blMboxWriterAsThunderbird)
                            {
                                if (!Directory.Exists(folderPath))
                                    Directory.CreateDirectory(folderPath);
                            }
                            else
                            {
                                if (!Directory.Exists(folderPath))
                                {
                                    // Components are taken relative to the destination by removing
                                    // the destination text from the path.
                                    string[] Folders = folderPath.Replace(m_DestinationFolder, "").Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
                                    string path = "";
                                    for (int i = 0; i < Folders.Length; i++)
                                    {
                                        // Drops the 4-character ".sbd" suffix to get the companion
                                        // file's name.
                                        string FolderName = (Folders[i].EndsWith(".sbd")) ? Folders[i].Substring(0, Folders[i].Length - 4) : Folders[i];
                                        if (!Directory.Exists(m_DestinationFolder + "\\" + RemoveInvalidChar(path + Folders[i]).TrimStart('\\')))
                                        {
                                            if (!File.Exists(m_DestinationFolder + "\\" + RemoveInvalidChar(path + FolderName).TrimStart('\\')))
                                                createMboxFile(m_DestinationFolder + "\\" + RemoveInvalidChar(path + FolderName).TrimStart('\\'));

                                        }

                                        path = path + Folders[i] + "\\";
                                    }
                                }
                            }
                        }
                        catch (Exception) { }

                        // Names still longer than 64 characters get the same 20-character plus
                        // "LongPathFile" form used in AddFolder.
                        if (p_objFolder.m_strFolderName.Length > 64)
                        {
                            p_objFolder.m_strFolderName = p_objFolder.m_strFolderName.Substring(0, 20) + "LongPathFile";
                        }

                        fileName = string.Empty;
                        // Drops the last ".sbd" component so the file matches the companion
                        // created above: "D:\Out\Inbox.sbd\Work.sbd" with name "Work" gives
                        // "D:\Out\Inbox.sbd\Work".
                        if (m_blMboxWriterAsThunderbird)
                        {
                            folderPath = folderPath.Substring(0, folderPath.LastIndexOf("\\"));
                            fileName = folderPath.TrimEnd(new char[] { '\\' }) + Path.DirectorySeparatorChar + p_objFolder.m_strFolderName;

                        }
                        else
                            fileName = folderPath.TrimEnd(new char[] { '\\' }) + Path.DirectorySeparatorChar + p_objFolder.m_strFolderName + ".mbox";
                    }
                    // An existing file goes through the append-only overload, which keeps any
                    // stream already opened during the hierarchy walk.
                    if (!File.Exists(fileName))
                        createMboxFile(fileName);
                    else
                        createMboxFile(fileName, true);
                }

                success = false;
                mailObject = null;
                // ItemInfo carries folder path, reader ID, subject and type to the event handlers.
                itemInfo = new ItemInfo();
                itemInfo.FolderPath = p_objFolder.m_folderPath;
                // Any null along this chain of references throws; the exception is logged by the
                // catch below and the method returns false.
                itemInfo.ReaderID = p_objFolder.m_objFolderID.m_objMailboxId.m_strReaderID.ToString();

                if (p_objGenericItem != null)
                {
                    // Only EMAIL items are written; any other class type is skipped with no event
                    // raised, and the method still returns true.
                    switch (p_objGenericItem.m_objIPMClassType)
                    {
                        case IPMClassType.EMAIL:
                            {
                                // The size check runs before anything is written; the cast reads
                                // the same object as p_objGenericItem.
                                checkIfMinimumSpaceAvailableAtDestination(m_DestinationFolder, ((Mail)p_objItems.objGenericMsgItem).Size);

                                if (!m_ExportFaildDueToDriveFullError)
                                {
                                    mailObject = (Mail)p_objGenericItem;

                                    // With no EML file path the message is rebuilt from the Mail
                                    // fields; otherwise the EML file on disk is loaded and
                                    // written.
                                    if (string.IsNullOrEmpty(mailObject.m_strEMLFilePath))
                                        success = addEMLFromMIME(mailObject);
                                    else
                                        success = addEMLFromPath(mailObject.m_strEMLFilePath, mailObject);

                                    itemInfo.Subject = mailObject.Subject;
                                    itemInfo.Type = ItemType.EMAIL;
                                }
                                // The flag is cleared so the next item is checked afresh. When the
                                // drive was full, success stays false and the failure event fires
                                // with no subject set.
                                m_ExportFaildDueToDriveFullError = false;
                                if (success)
                                    RaiseOnExportSuccess(itemInfo);
                                else
                                    RaiseOnExportFailure(itemInfo);
                            }
                            break;
                    }
                }
                return true;
            }
            #endregion TryBlock

            #region CatchBlock
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "AddItem", ex.Message);
                return false;
            }
            #endregion CatchBlock
            finally
            {
                // Runs after every item, including failures, so no file handle is kept between
                // calls; the next AddItem opens the file again.
                if (oSW != null)
                {
                    oSW.Flush();
                }
                if (oSW != null)
                {
                    // BinaryWriter.Close also closes the underlying FileStream; the Close and
                    // Dispose calls below on an already-closed stream have no further effect.
                    oSW.Close();
                    oSW = null;
                }

                if (oMBoxFile != null)
                {
                    //close mbox file
                    oMBoxFile.Close();
                    oMBoxFile.Dispose();
                    oMBoxFile = null;
                }
            }
        }
        /// <summary>
        /// Splits on '\', drops empty components, replaces every invalid file name character with
        /// '_' in each component, and joins them with '\' without a leading separator. For example,
        /// "\In:box\\Work" becomes "In_box\Work". A null input throws inside the try and yields an
        /// empty string.
        /// </summary>
        public static string RemoveInvalidChar(string strString)
        {
            string strPath = "";

            try
            {

                string[] words = strString.Split('\\');
                for (int i = 0; i < words.Length; i++)
                {
                    if (!string.IsNullOrEmpty(words[i]))
                    {
                        foreach (char invalidChar in Path.GetInvalidFileNameChars())
                        {
                            words[i] = words[i].Replace(invalidChar, '_');
                        }
                        strPath = strPath + "\\" + words[i];
                    }
                }

            }
            catch (Exception ex)
            {
            }
            return strPath.TrimStart('\\');
        }
        /// <summary>
        /// This method is use to remove invalid characters from Path String.
        /// </summary>
        /// <param name="strString"> string that needs to be validated </param>
        /// <returns> valid string</returns>
        private string removeInvalidChar(string strString)
        {
            // Replaces '/', '*', '?', '"', '<', '>', '|' and spaces with '_', leaving other
            // characters alone; "a b?.txt" becomes "a_b_.txt". On an exception, such as a null
            // input, the error is logged and null is returned.
            string strFileName;
            try
            {
                if (strString.Contains(@"/"))
                {
                    strString = strString.Replace(@"/", "_");
                }
                if (strString.Contains(@"//"))
                {
                    strString = strString.Replace(@"//", "_");
                }
                if (strString.Contains(@"*"))
                {
                    strString = strString.Replace(@"*", "_");
                }
                if (strString.Contains(@"?"))
                {
                    strString = strString.Replace(@"?", "_");
                }
                if (strString.Contains(@""""))
                {
                    strString = strString.Replace(@"""", "_");
                }
                if (strString.Contains(@"<"))
                {
                    strString = strString.Replace(@"<", "_");
                }
                if (strString.Contains(@">"))
                {
                    strString = strString.Replace(@">", "_");
                }
                if (strString.Contains(@"|"))
                {
                    strString = strString.Replace(@"|", "_");
                }
                if (strString.Contains(@" "))
                {
                    strString = strString.Replace(@" ", "_");
                }
                strFileName = strString;
            }
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "removeInvalidChar()", ex.Message + ex.StackTrace);
                strFileName = null;
            }
            return strFileName;
        }//end function removeInvalidChar
        /// <summary>
        /// Always opens in append mode, whatever m_Mode is, and only when no stream is open. If
        /// oMBoxFile is already set it is kept as it is and p_FilePath is not opened; there is no
        /// long-path fallback here.
        /// </summary>
        private void createMboxFile(string p_FilePath, bool p_AlreadyExistFlag)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(p_FilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(p_FilePath));
                }

                if (oMBoxFile == null)
                    oMBoxFile = new FileStream(p_FilePath, FileMode.Append, FileAccess.Write);
                if (oSW == null)
                    oSW = new BinaryWriter(oMBoxFile);
            }
            catch (Exception e)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "createMboxFile", e.Message + e.StackTrace);
            }

        }
        /// <summary>
        /// This Method is use to add EML into MBOX
        /// </summary>
        /// <param name="sEMLPath"> EML file path</param>
        /// <param name="p_objMail"> EMAIL Object</param>
        /// <returns>bool(true/false)</returns>
        public bool addEMLFromPath(string sEMLPath, Mail p_objMail)
        {
            // Loads an existing EML file with Chilkat and rebuilds its attachments from p_objMail.
            // It then escapes lines starting with "From" and writes the separator line plus the
            // MIME text to oSW. If MIME generation fails, WriteBinary copies the raw EML file
            // instead and the method returns false. Other failures are logged and still fall
            // through to return true.
            Chilkat.Email oEmail = null;
            string messageBody = "";
            string messageOutput = null;
            bool loaded = false;
            string sExportPath = "CDTPL";
            // Temporary location for EML files made from embedded messages; each file gets a GUID
            // name and is deleted after it is attached.
            string Appdata = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + sExportPath + "\\PrinoVex OST Converter";
            MailManipulator oMailManipulator = new MailManipulator();
            Mail oMail = null;
            string destfilepath = null;
            string strEmlPath = null;

            try
            {
                oEmail = new Chilkat.Email();
                // A throwing LoadEml is tried once more; a second throw, or a false result, ends
                // up in the outer catch, which logs it.
                try
                {
                    loaded = oEmail.LoadEml(sEMLPath);
                }
                catch (Exception ex)
                {
                    loaded = oEmail.LoadEml(sEMLPath);
                }
                if (!loaded)
                {
                    throw new Exception(oEmail.LastErrorText);
                }

                // Separator line in the form "From <address> <Ddd> <Mmm> <day> <hh:mm:ss> <year>".
                // The weekday comes from the DayOfWeek enum name, the month from the current
                // culture's month name, and TimeOfDay includes fractional seconds when present.
                var sbEMLStandardString = new StringBuilder("From ");
                // A missing or '@'-less sender becomes a placeholder, so the separator line always
                // has an address-like field.
                string strFormattedEmailAddress = formatSenderEmailAddress(oEmail.FromAddress);

                try
                {
                    sbEMLStandardString = sbEMLStandardString.Append(strFormattedEmailAddress).Append(" ").Append(oEmail.LocalDate.DayOfWeek.ToString().Substring(0, 3)).Append(" ");
                    sbEMLStandardString = sbEMLStandardString.Append(oEmail.LocalDate.ToString("MMMM").Substring(0, 3)).Append(" ").Append(oEmail.LocalDate.Day).Append(" ").Append(oEmail.LocalDate.TimeOfDay.ToString()).Append(" ").Append(oEmail.LocalDate.Year);
                }
                catch (Exception ex) { }
                // Removes every attachment from the loaded EML; the non-hidden ones are re-added
                // from p_objMail below.
                oEmail.DropAttachments();
                //For Saving Msg File attachment in cloud
                #region Fixes for Msg File attachment in cloud

                try
                {
                    string Attachpath = null;

                    if (p_objMail.Attachments != null)
                    {
                        for (int i = 0; i < p_objMail.Attachments.Count; i++)
                        {
                            try
                            {
                                Attachment MailAttachment = (Attachment)(p_objMail.Attachments[i]);
                                // An inline item (Hidden) is kept by DropAttachments among the mail's related items.
                                if (MailAttachment.Hidden)
                                    continue;

                                // Attachments are staged as files under "<destination>\Attach"
                                // because AddFileAttachment takes a path.
                                Attachpath = m_DestinationFolder;
                                Attachpath += Path.DirectorySeparatorChar + "Attach";

                                //Create Directory for Attachments if not Exists
                                if (!Directory.Exists(Attachpath))
                                {
                                    Directory.CreateDirectory(Attachpath);
                                }

                                MailAttachment.FileName = RemoveInvalidCharsFromFileName(MailAttachment.FileName);

                                // After sanitizing, which already caps names at 240 characters, a
                                // name of 200 characters or more is cut to its first 100.
                                if (MailAttachment.FileName.Length >= 200)
                                {
                                    MailAttachment.FileName = MailAttachment.FileName.Substring(0, 100);
                                }

                                Attachpath += Path.DirectorySeparatorChar + MailAttachment.FileName;

                                //Making sure it's a genuine attachment and not just you embedded message referring only to yourself.
                                if (MailAttachment.AsArray == null)
                                {
                                    // An embedded message with no byte content is converted to an
                                    // EML file, read back as the attachment bytes, and given its
                                    // own extension or ".eml".
                                    if (MailAttachment.IsEmbeded)
                                    {
                                        if (MailAttachment.EmbeddedMessage != null)
                                        {
                                            oMailManipulator = new MailManipulator();
                                            oMail = (Mail)MailAttachment.EmbeddedMessage;

                                            string FilenameWithoutExtension = System.Guid.NewGuid().ToString();
                                            strEmlPath = Appdata;
                                            destfilepath = strEmlPath + "\\" + FilenameWithoutExtension + ".eml";
                                            oMailManipulator.convertEmailItemToEml(ref oMail, destfilepath, strEmlPath);

                                            byte[] data = File.ReadAllBytes(destfilepath);
                                            MailAttachment.AsArray = File.ReadAllBytes(destfilepath);


                                            if (MailAttachment.Extension != null)
                                                Attachpath = Path.ChangeExtension(Attachpath, MailAttachment.Extension);
                                            else
                                                Attachpath += ".eml";
                                        }
                                    }
                                }

                                byte[] _dataArray;
                                _dataArray = MailAttachment.AsArray;

                                try
                                {
                                    // If AsArray is still null, WriteAllBytes throws; the error is
                                    // logged and that attachment is left out of the message.
                                    File.WriteAllBytes(Attachpath, _dataArray);
                                    oEmail.AddFileAttachment(Attachpath);
                                }
                                catch (Exception ex)
                                {
                                    m_LogFileObj.LogError("SysFolderHierarchyView", "test3", ex.Message);
                                }

                                // The staged file and any embedded-message EML are deleted per
                                // attachment; File.Exists returns false for a null path, so items
                                // with no EML skip the second delete.
                                File.Delete(Attachpath);
                                if (File.Exists(destfilepath))
                                    File.Delete(destfilepath);
                            }
                            catch (Exception ex)
                            {
                                m_LogFileObj.LogError("SysFolderHierarchyView", "test2", ex.Message);
                                m_LogFileObj.LogError("SysFolderHierarchyView", "addEMLFromPath", ex.Message);
                            }
                        }
                    }

                    // Removes the staging directory and its contents; when it was never created
                    // this throws, and the empty catch ignores it.
                    Directory.Delete(m_DestinationFolder + Path.DirectorySeparatorChar + "Attach", true);
                }
                catch (Exception ex)
                {
                }
                #endregion

                try
                {
                    // mbox readers treat a line starting with "From" as the start of a new
                    // message, so a space is inserted before such lines in the body; both "From"
                    // and "from" are handled.
                    if (oEmail.HasHtmlBody())
                    {
                        string body = oEmail.GetHtmlBody().Replace("\nFrom", "\n From").Replace("\nfrom", "\n from");
                        oEmail.SetHtmlBody(body);
                    }
                    if (oEmail.HasPlainTextBody())
                    {
                        //whenever setbody function is getting called after addattchment then it replaces old attchment with new called 'content.txt'
                        oEmail.Body = oEmail.Body.Replace("\nFrom", "\n From").Replace("\nfrom", "\n from");
                    }

                    try
                    {
                        // If Chilkat cannot produce MIME, the raw EML file is copied instead and
                        // false reports the fallback.
                        messageOutput = null;
                        messageOutput = oEmail.GetMime();
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            //Create EML File using the initial Standard String and attach device EML Path as attachment
                            WriteBinary(sEMLPath, sbEMLStandardString);
                            return false;
                        }
                        catch (Exception ex1)
                        {
                            m_LogFileObj.LogError("SysFolderHierarchyView", "addEMLFromPath", ex.Message);
                        }

                    }
                }
                catch (Exception ex)
                {
                    m_LogFileObj.LogError("SysFolderHierarchyView", "addEMLFromPath", ex.Message);
                }
                try
                {
                    // The trailing CRLF is trimmed so that adding "\r\n\r\n" ends each message
                    // with exactly one blank line: "...body\r\n" becomes "...body\r\n\r\n". A null
                    // or too-short output throws here and takes the raw-copy fallback below.
                    if (messageOutput.Substring(messageOutput.Length - 2, 2) == "\r\n")  //Error Solved
                    {
                        messageOutput = messageOutput.Substring(0, messageOutput.Length - 2);
                    }
                    messageBody = sbEMLStandardString.ToString() + "\r\n" + messageOutput + "\r\n\r\n";
                    // The whole message, separator line included, is written as UTF-8 bytes.
                    oSW.Write(Encoding.UTF8.GetBytes(messageBody));
                }
                catch (Exception ex)
                {
                    try
                    {
                        WriteBinary(sEMLPath, sbEMLStandardString);  //Write the EML File to MBOX Cloud
                    }
                    catch (Exception ex1)
                    {
                        m_LogFileObj.LogError("SysFolderHierarchyView", "addEMLFromPath", ex1.Message);
                    }

                }



            }
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "addEMLFromPath", ex.Message);

            }
            finally
            {
                // Chilkat objects and the embedded Mail are disposed after every message, and a
                // full garbage collection is forced each time.
                if (oEmail != null)
                {
                    oEmail.Dispose();
                    oEmail = null;
                }
                if (oMail != null)
                {
                    oMail.Dispose();
                    oMail = null;
                }

                if (oMailManipulator != null)
                {
                    oMailManipulator = null;
                }

                messageBody = null;
                messageOutput = null;
                GC.Collect();
            }
            return true;
        }

        private void WriteBinary(string sEMLPath, StringBuilder sEML)
        {
            //Eml template which needs to be pumped to mbox always “From <your email id> <day> <month> <DD> <HH:MM:SS> <YYYY>”
            //Template specification : (http://qmail.org/man/man5/mbox.html)

            try
            {
                // Writes the separator line, then the EML file line by line. ReadLine splits on
                // CR, LF or CRLF, so every line is written back with CRLF. Two CRLFs then close
                // the message. The file is read with StreamReader's default UTF-8 decoding and
                // written back as UTF-8.
                StringBuilder strEMLBuilder = new StringBuilder();


                oSW.Write(Encoding.UTF8.GetBytes(sEML.ToString()));
                oSW.Write(Encoding.UTF8.GetBytes("\r\n"));

                string strlines;
                System.IO.StreamReader objfile = new System.IO.StreamReader(sEMLPath);
                //If there was 2 continuous empty lines in the EML then this APi will IGNORE that, the STDIN must have been doing the same thing
                while ((strlines = objfile.ReadLine()) != null)
                {
                    oSW.Write(Encoding.UTF8.GetBytes(strlines + "\r\n"));
                } //This API know the EOS of EML, and will still keep a empty EOL, so we need to attach the last double blank lines
                objfile.Close();
                objfile.Dispose();
                oSW.Write(Encoding.UTF8.GetBytes("\r\n\r\n"));

            }
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "WriteBinary", ex.Message);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Builds a new Chilkat email from the Mail fields, recipients, subject, sender and dates,
        /// adds its attachments and inline images, and escapes "From" lines. It then writes the
        /// separator line plus MIME to oSW. Any exception is logged and returns false; because the
        /// write is the last step, a failure before it leaves the mbox unchanged.
        /// </summary>
        private bool addEMLFromMIME(Mail p_objMail)
        {
            string messageOutput = string.Empty;
            string messageBody = string.Empty;
            string htmloremailbody = string.Empty;
            Chilkat.Email oEmail = null;
            try
            {
                oEmail = new Chilkat.Email();
                #region Setting Sender, CC's, BCC and Subject details and MIME Data
                // Each recipient list is passed to Chilkat only when it is non-empty.
                if (!string.IsNullOrEmpty(p_objMail.To))
                    oEmail.AddMultipleTo(p_objMail.To);
                if (!string.IsNullOrEmpty(p_objMail.CC))
                    oEmail.AddMultipleCC(p_objMail.CC);
                if (!string.IsNullOrEmpty(p_objMail.BCC))
                    oEmail.AddMultipleBcc(p_objMail.BCC);
                if (!string.IsNullOrEmpty(p_objMail.Subject))
                    oEmail.Subject = p_objMail.Subject;

                oEmail.FromAddress = formatSenderEmailAddress(p_objMail.SenderEmailAddress);

                // Same separator format as in addEMLFromPath, but built from ReceivedDateTime.
                StringBuilder sbEMLStandardString = new StringBuilder("From ");
                sbEMLStandardString = sbEMLStandardString.Append(p_objMail.SenderEmailAddress).Append(" ").Append(p_objMail.ReceivedDateTime.DayOfWeek.ToString().Substring(0, 3)).Append(" ");
                sbEMLStandardString = sbEMLStandardString.Append(p_objMail.ReceivedDateTime.ToString("MMMM").Substring(0, 3)).Append(" ").Append(p_objMail.ReceivedDateTime.Day).Append(" ").Append(p_objMail.ReceivedDateTime.TimeOfDay.ToString()).Append(" ").Append(p_objMail.ReceivedDateTime.Year);

                // The HTML body is preferred; the plain body is used only when the HTML body is
                // empty, and formatBody makes the same choice.
                if (!string.IsNullOrEmpty(p_objMail.HTMLBody))
                {
                    htmloremailbody = p_objMail.HTMLBody;
                }
                else if (!string.IsNullOrEmpty(p_objMail.Body))
                {
                    htmloremailbody = p_objMail.Body;
                }

                // Both the Date header and the local date are set from the received time.
                oEmail.EmailDate = p_objMail.ReceivedDateTime;
                oEmail.LocalDate = p_objMail.ReceivedDateTime;

                #endregion

                #region Setting Attachments

                if (p_objMail.Attachments != null)
                {
                    for (int i = 0; i < p_objMail.Attachments.Count; i++)
                    {
                        try
                        {
                            Attachment MailAttachment = (Attachment)(p_objMail.Attachments[i]);

                            // Every attachment is staged under "<destination>\Attach"; a null file
                            // name is replaced by an empty string before sanitizing.
                            string Attachpath = m_DestinationFolder;
                            Attachpath += Path.DirectorySeparatorChar + "Attach";

                            //Create Directory for Attachments if not Exists
                            if (!Directory.Exists(Attachpath))
                            {
                                Directory.CreateDirectory(Attachpath);
                            }

                            Attachpath += Path.DirectorySeparatorChar + RemoveInvalidCharsFromFileName(MailAttachment.FileName ?? string.Empty);

                            byte[] _Data = MailAttachment.AsArray;

                            #region Inline Images

                            // Hidden attachments become related files referenced by content ID in
                            // the HTML body instead of regular attachments.
                            if (MailAttachment.Hidden)
                            {
                                //InlineImage processing to be done here.
                                htmloremailbody = processingInlineImages(htmloremailbody, oEmail, MailAttachment, Attachpath, _Data);
                                File.Delete(Attachpath);

                            }
                            else
                            {
                                // Embedded messages are skipped here, unlike addEMLFromPath, which
                                // converts them to EML attachments.
                                if (MailAttachment.IsEmbeded)
                                {
                                    continue;//removing embedded messages
                                }
                                try
                                {
                                    File.WriteAllBytes(Attachpath, _Data);
                                    oEmail.AddFileAttachment(Attachpath);
                                    File.Delete(Attachpath);
                                }
                                catch (Exception ex)
                                {
                                    m_LogFileObj.LogError("SysFolderHierarchyView", "test3", ex.Message);
                                }
                            }

                            #endregion Inline Image processing 

                        }
                        catch (Exception ex)
                        {
                            m_LogFileObj.LogError("SysFolderHierarchyView", "test2", ex.Message);
                            m_LogFileObj.LogError("SysFolderHierarchyView", "addEMLFromMIME", ex.Message);
                        }
                    }
                }

                #endregion Attchment processing


                #region code to modify the body if the body contains "From/from", 

                // The body is escaped and set on the email after the attachments are added, as
                // HTML or plain text depending on which Mail field is filled.
                htmloremailbody = formatBody(p_objMail, htmloremailbody, oEmail);//Using HTML Body or Email Body

                #endregion code to modify the body if the body contains "From/from", 

                messageOutput = null;
                messageOutput = oEmail.GetMime();

                // Same trailing CRLF trim as in addEMLFromPath; an output shorter than two
                // characters throws and ends in the catch.
                if (messageOutput.Substring(messageOutput.Length - 2, 2) == "\r\n")  //Error Solved
                {
                    messageOutput = messageOutput.Substring(0, messageOutput.Length - 2);
                }

                messageBody = sbEMLStandardString.ToString() + "\r\n" + messageOutput + "\r\n\r\n";
                oSW.Write(Encoding.UTF8.GetBytes(messageBody));
            }
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "addEMLFromMIME", ex.Message);
                return false;
            }
            finally
            {
                if (oEmail != null)
                {
                    oEmail.Dispose();
                    oEmail = null;
                }
                GC.Collect();
            }

            return true;
        }

        /// <summary>
        /// Returns a new array with the three inputs concatenated in order; lengths 3, 0 and 2 give
        /// a 5-byte array. A null argument throws.
        /// </summary>
        private byte[] Combine(byte[] first, byte[] second, byte[] third)
        {
            byte[] ret = new byte[first.Length + second.Length + third.Length];
            Array.Copy(first, 0, ret, 0, first.Length);
            Array.Copy(second, 0, ret, first.Length, second.Length);
            Array.Copy(third, 0, ret, first.Length + second.Length, third.Length);
            return ret;
        }

        /// <summary>
        /// Returns the address unchanged when it contains '@'; a null, empty or '@'-less address
        /// becomes "???@???.com".
        /// </summary>
        private string formatSenderEmailAddress(string p_SenderEmailAddress)
        {
            try
            {

                string strFormattedEmailAddress = p_SenderEmailAddress;
                if (string.IsNullOrEmpty(p_SenderEmailAddress))
                    strFormattedEmailAddress = "???@???.com";
                else if (!p_SenderEmailAddress.Contains("@"))
                    strFormattedEmailAddress = "???@???.com";
                return strFormattedEmailAddress;
            }
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "formatSenderEmailAddress", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Escapes lines that start with "From" or "from" in f_Body and sets the result on oEmail
        /// as HTML when p_objMail has an HTML body, or as plain text otherwise. When both bodies
        /// are empty, oEmail gets no body and f_Body is returned unchanged.
        /// </summary>
        private string formatBody(Mail p_objMail, string f_Body, Chilkat.Email oEmail)
        {
            try
            {
                if (!string.IsNullOrEmpty(p_objMail.HTMLBody))
                {
                    f_Body = f_Body.Replace("\nFrom", "\n From").Replace("\nfrom", "\n from");
                    oEmail.SetHtmlBody(f_Body);
                }
                else if (!string.IsNullOrEmpty(p_objMail.Body))
                {
                    f_Body = f_Body.Replace("\nFrom", "\n From").Replace("\nfrom", "\n from");
                    oEmail.Body = f_Body;
                }
            }
            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "formatBody", ex.Message);
            }
            return f_Body;
        }
        /// <summary>
        /// Stages the inline image, adds it as a related file, and replaces each src value that
        /// contains the attachment's file name with "cid:" plus the returned content ID.
        /// </summary>
        private string processingInlineImages(string f_Body, Chilkat.Email oEmail, Attachment p_Attachmnt, string AttachPath, byte[] f_Data)
        {
            string strContentID;
            Regex re;
            MatchCollection mc;
            try
            {
                // A failed write is ignored; AddRelatedFile then runs on whatever is at that path.
                File.WriteAllBytes(AttachPath, f_Data);
            }
            catch (Exception ex)
            {
            }
            strContentID = oEmail.AddRelatedFile(AttachPath);
            // The match is case-sensitive, so "SRC=" is not found.
            re = new Regex("src=");
            mc = re.Matches(f_Body);
            if (mc.Count > 0)
            {
                foreach (Match m in mc)
                {
                    try
                    {
                        // The value starts 5 characters after the match, just past `src="`, and
                        // ends before the next double quote. For example, with "src=" at index 5
                        // and the closing quote at 22, the length is 22-2-(5+4)+1 = 12, giving
                        // "image001.png".
                        int m_index = m.Index;
                        int nextthQuote = f_Body.IndexOf('\"', m_index + 5);
                        int nextThSpace = nextthQuote - 2;
                        int distance = nextThSpace - (m_index + 4);
                        string ResourceLocation = f_Body.Substring(m_index + 5, distance + 1);
                        // Replace changes every occurrence of that location in the body, not only
                        // the current match.
                        if (ResourceLocation.Contains(p_Attachmnt.FileName))
                        {
                            string strNewBody = f_Body.Replace(ResourceLocation, "cid:" + strContentID);
                            f_Body = "";
                            f_Body = strNewBody;
                        }
                    }

                    catch (Exception ex)
                    {
                        // A src value in single quotes or without quotes can give a negative
                        // length; the resulting exception is logged and the next match is tried.
                        m_LogFileObj.LogError("SysFolderHierarchyView", "processingInlineImages", ex.Message);
                    }
                    
                }
            }
            return f_Body;
        }

        /// <summary>
        /// For getting Writer Id
        /// </summary>
        /// <returns></returns>
        public override Guid GetWriterID()
        {
            // The same value for the whole life of this writer.
            return m_guid;
        }//end function GetWriterID
        /// <summary>
        /// This Method is use to save MBOX.
        /// </summary>
        public void SaveMBox()
        {

            // Closes only the stream and sets it to null; oSW is left as it is. AddItem already
            // closes both after every item, so this matters for a stream left open by AddFolder.
            try
            {
                if (oMBoxFile != null)
                {
                    //close mbox file
                    oMBoxFile.Close();
                    oMBoxFile = null;
                }
            }

            catch (Exception ex)
            {
                m_LogFileObj.LogError("SysFolderHierarchyView", "SaveMBox", ex.Message);
            }
        }

        public override void Release()
        {

            // Releasing the writer only closes the mbox stream.
            SaveMBox();

        }

        /// <summary>
        /// Replaces each invalid file name character with '_' and caps the result at 240
        /// characters; "Q3: plan?.doc" becomes "Q3_ plan_.doc". Spaces are kept, and a null name
        /// throws.
        /// </summary>
        private string RemoveInvalidCharsFromFileName(string filename)
        {
            string newfilename = filename;
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
            {
                newfilename = newfilename.Replace(invalidChar, '_');
            }
            if (newfilename.Length > 240)
            {
                newfilename = newfilename.Substring(0, 240);
            }
            return newfilename;
        }
    }
}
