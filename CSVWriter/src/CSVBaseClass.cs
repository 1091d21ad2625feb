/*
 * Builds the per-folder CSV exporters and writes message attachments to disk. createCSVFiles picks
 * a file name from the folder path and item-type key, makes sure the destination directory exists,
 * writes a header row or opens the file for append, and stores the exporter in the caller's
 * dictionary under that key. Both SaveAllAttachmentsToDestFolder overloads build a folder named
 * after the message, then pass each path through RemoveInvalidCharsFromFilePath and
 * GetShortFilePathIfExceedsLongPath. GetShortFilePathIfExceedsLongPath relies on
 * CreateNewFileIsFileExistAlready for "(n)" suffixes, and so both overloads do too. The state
 * shared is the static logger and the instance field counter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using CSVExport;
using Logger;
using MailBee.Mime;

namespace CSVWriter
{
    /// <summary>
    /// Shared helpers for the CSV writers: opening or creating the per-folder CSV, saving
    /// attachments, making names unique and shortening long paths.
    /// </summary>
    class CSVBaseClass
     {

        #region Variables

        /// <summary>
        /// CLASS_NAME is the source tag passed to the logger's constructor and to every LogError
        /// call below. Since both fields are static, all instances log through one ExceptionLogger.
        /// </summary>
        static string CLASS_NAME = "CsvManager";
        public static ExceptionLogger m_objLogFile = new ExceptionLogger(CLASS_NAME);
        TORTEZA.Writer.SysWriterCommon.CreateWriterParams _object_WriterParams = null;
        /// <summary>
        /// Suffix counter used only by the second SaveAllAttachmentsToDestFolder overload. It lives
        /// on the instance and is reset to 1 before each folder search.
        /// </summary>
        int counter;


        #endregion

        /// <summary>
        /// Any exception is swallowed here. The caller must be ready to find no exporter for the
        /// key in exportInstance.
        /// </summary>
        public void createCSVFiles(string pString_key, Folder p_objFolder, TORTEZA.Writer.SysWriterCommon.CreateWriterParams _object_WriterParams, Dictionary<string, CSVExport.CSVExport> exportInstance, string CurrentcsvFileName, bool CreateSingleCSV)
        {
            // This stays null when the key has no configured headers, and then nothing below runs.
            CSVExport.CSVExportParams _csv_export_params = null;
            try
            {
                // This is filled only by the assignment inside the Directory.Exists test further
                // down. Its value is then copied back into sDestinationPath.
                string _dest_csv_folder_path = string.Empty;

                long SizeLimit = 0;


                // Keys with no configured headers create no file and register no exporter.
                if (_object_WriterParams.csv_headers.ContainsKey(pString_key))
                {
                    CSVExport.CSVExport appCSVExport = null;
                    _csv_export_params = new CSVExport.CSVExportParams();
                    // In single-CSV mode every folder writes into p_strPath itself. Otherwise the
                    // folder path is appended with no separator, so m_folderPath must start with a
                    // backslash. For example "D:\Out" + "\Inbox\Calendar" gives
                    // "D:\Out\Inbox\Calendar", which GetFullPath then normalises.
                    if (CreateSingleCSV == true)
                    {
                        _csv_export_params.sDestinationPath = _object_WriterParams.p_strPath;

                    }
                    else
                        _csv_export_params.sDestinationPath = Path.GetFullPath(_object_WriterParams.p_strPath + p_objFolder.m_folderPath);

                    // Only the last segment is used below. A folder path ending in a backslash
                    // makes that segment empty, which gives names such as "_Mails.csv".
                    string[] strSplitArr = p_objFolder.m_folderPath.Split('\\');

                    // The file is named after the last segment of the folder path. For example
                    // "\Inbox\Calendar" becomes "Calendar.csv", and then "Calendar_Calendars.csv"
                    // for APPOINTMENT.
                    _csv_export_params.sFileName = strSplitArr[strSplitArr.Count() - 1] + ".csv";

                    // A key not listed here keeps the plain "<segment>.csv" name set above.
                    switch (pString_key)
                    {
                        case "NOTE":
                            _csv_export_params.sFileName = strSplitArr[strSplitArr.Count() - 1] + "_Mails.csv";
                            break;
                        case "APPOINTMENT":
                            _csv_export_params.sFileName = strSplitArr[strSplitArr.Count() - 1] + "_Calendars.csv";
                            break;
                        case "CONTACT":
                            _csv_export_params.sFileName = strSplitArr[strSplitArr.Count() - 1] + "_Contacts.csv";
                            break;
                        case "TASK":
                            _csv_export_params.sFileName = strSplitArr[strSplitArr.Count() - 1] + "_Tasks.csv";
                            break;
                        case "JOURNAL":
                            _csv_export_params.sFileName = strSplitArr[strSplitArr.Count() - 1] + "_Journals.csv";
                            break;
                        case "STICKYNOTE":
                            _csv_export_params.sFileName = strSplitArr[strSplitArr.Count() - 1] + "_Notes.csv";
                            break;
                        case "DISTRIBUTIONLIST":
                            _csv_export_params.sFileName = strSplitArr[strSplitArr.Count() - 1] + "_Groups.csv";
                            break;
                    }

                    if (CreateSingleCSV==true)
                    {
                        // In single-CSV mode the file is named after the destination directory,
                        // and the per-type suffix above is dropped.
                        _csv_export_params.sFileName = new DirectoryInfo(_csv_export_params.sDestinationPath).Name + ".csv";


                    }

                    // A name carried over from a size split replaces every name derived above.
                    if (CurrentcsvFileName!=null)
                    {
                        _csv_export_params.sFileName = CurrentcsvFileName;
                    }
                    SizeLimit = _object_WriterParams.SizeLimit;
                    // _csv_export_params was assigned at the top of this branch, so this block
                    // runs. The assignment inside the Exists test is what fills
                    // _dest_csv_folder_path.
                    if (_csv_export_params != null)
                    {
                        
                        if (!Directory.Exists(_dest_csv_folder_path = _csv_export_params.sDestinationPath))
                        {
                            Directory.CreateDirectory(_dest_csv_folder_path);
                        }
                    }

                    _csv_export_params.sDestinationPath = _dest_csv_folder_path;
                    // The exporter is built only after the directory exists. The existence test
                    // below looks for the file at sDestinationPath + "\" + sFileName, the same
                    // name the exporter was given.
                    appCSVExport = new CSVExport.CSVExport(_csv_export_params);

                    // The header is written only for a new file. An existing file is opened for
                    // append so earlier rows are kept.
                    if (!File.Exists(_csv_export_params.sDestinationPath + "\\" + _csv_export_params.sFileName))
                    {
                        // A key whose header entry has null properties gets a new file with no
                        // header row.
                        if (_object_WriterParams.csv_headers[pString_key].properties != null)
                        {
                            appCSVExport.AddCSVHeader(_object_WriterParams.csv_headers[pString_key].properties);
                        }
                    }
                    else
                    {
                        appCSVExport.appendCSVFile();
                    }
                    // Remove before Add, so a repeat call replaces the exporter instead of
                    // throwing on a duplicate key.
                    exportInstance.Remove(pString_key);
                    exportInstance.Add(pString_key, appCSVExport);
                }

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Saves one MailBee attachment into a folder named after the message. It falls back to
        /// "&lt;dest&gt;\Attach" if building that folder fails with a non-IO error.
        /// </summary>
        public bool SaveAllAttachmentsToDestFolder(CreateParams p_Params, MailBee.Mime.Attachment p_attach, bool p_diskFullInfo)
        {
            // The result stays true unless an exception reaches one of the catch blocks that set
            // it to false.
            bool function_return = true;
            string destFolderPath = null;
            string destFilePath = null;
            string destAttachPath = null;
            string sDirName = null;
            bool p_bIsFilePathLong = false;
            try
            {
                // The loop runs at most once, because every path ends in break. When
                // p_diskFullInfo is false nothing is saved and the method returns true.
                while (p_diskFullInfo)
                {
                    try
                    {
                        try
                        {
                            // For example "D:\Out\" with "Msg1" gives "D:\Out\Msg1". The path is
                            // shortened first and cleaned of invalid characters after that, so the
                            // shortening may already have moved it under ShortFolderPath.
                            destFolderPath = p_Params.DestinationFolderPath.TrimEnd('\\');
                            sDirName = destFolderPath + "\\" + p_Params.DestinationFileNameWithoutExtension;
                            p_bIsFilePathLong = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref sDirName);
                            sDirName = RemoveInvalidCharsFromFilePath(sDirName);

                            // The folder is created only after both rewrites, so its name matches
                            // the path used for the save below.
                            if (!System.IO.Directory.Exists(sDirName))
                            {
                                System.IO.Directory.CreateDirectory(sDirName);
                            }
                        }
                        catch (IOException ioEx)
                        {
                            // On an IOException the masked value is only the low 16 bits of the
                            // HRESULT. sDirName keeps whatever it held when the error occurred,
                            // and the method goes on to the save below.
                            Int32 errorCode = Marshal.GetHRForException(ioEx) & ((1 << 16) - 1);
                        }
                        catch (Exception ex1)
                        {
                            // This fallback is outside the inner catches. If creating "Attach"
                            // fails, the outer catch logs the error and the method returns false.
                            sDirName = p_Params.DestinationFolderPath.TrimEnd('\\') + "\\Attach";
                            if (!System.IO.Directory.Exists(sDirName))
                                System.IO.Directory.CreateDirectory(sDirName);
                        }

                        // A null attachment writes nothing, and the method still returns true.
                        if (p_attach != null)
                        {
                            // Name is preferred over Filename, and the literal "Attachment" is
                            // used when both are empty.
                            if (!string.IsNullOrEmpty(p_attach.Name))
                                destAttachPath = sDirName + "\\" + RemoveInvalidCharsFromFileName(p_attach.Name);
                            else if (!string.IsNullOrEmpty(p_attach.Filename))
                                destAttachPath = sDirName + "\\" + RemoveInvalidCharsFromFileName(p_attach.Filename);
                            else
                                destAttachPath = sDirName + "\\Attachment";
                            // The path is cleaned before it is shortened. The shortening step can
                            // also add "(n)" when a file with that name already exists, so an
                            // earlier attachment is not replaced.
                            destAttachPath = RemoveInvalidCharsFromFilePath(destAttachPath);
                            p_bIsFilePathLong = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref destAttachPath);

                            p_attach.Save(destAttachPath, true);
                            // This is the directory actually used, which can differ from the
                            // folder created above once the path was shortened or renamed.
                            sDirName = Path.GetDirectoryName(destAttachPath);
                            // Keeps only the last folder name. For example "D:\Out\Msg1" gives
                            // "Msg1".
                            destAttachPath = sDirName.Remove(0, (sDirName.LastIndexOf(@"\")) + 1);

                            // Outside a "BRASATRO" folder, destFilePath is relative to the parent,
                            // for example "Msg1\a.pdf". Inside one, a named attachment keeps the
                            // full directory instead.
                            if (destAttachPath != "BRASATRO")
                            {
                                if (!string.IsNullOrEmpty(p_attach.Name))
                                    destFilePath = destAttachPath + "\\" + RemoveInvalidCharsFromFileName(p_attach.Name);
                                else
                                    destFilePath = destAttachPath + "\\" + RemoveInvalidCharsFromFileName(p_attach.Filename);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(p_attach.Name))
                                    destFilePath = sDirName + "\\" + RemoveInvalidCharsFromFileName(p_attach.Name);
                                else
                                    destFilePath = destAttachPath + "\\" + RemoveInvalidCharsFromFileName(p_attach.Filename);
                            }
                        }
                        function_return = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs the message and the stack trace separately, and
                        // ends the single pass with false.
                        m_objLogFile.LogError(CLASS_NAME, "->SaveAllAttachmentsToDestFolder :: ", ex);
                        m_objLogFile.LogError(CLASS_NAME, "->SaveAllAttachmentsToDestFolder", " StackTrace:: " + ex.StackTrace);
                        function_return = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached by exceptions thrown inside the inner catch blocks themselves, such as a
                // failing logger call.
                function_return = false;
                m_objLogFile.LogError(CLASS_NAME, "->SaveAllAttachmentsToDestFolder :: ", ex);
                m_objLogFile.LogError(CLASS_NAME, "->SaveAllAttachmentsToDestFolder", " StackTrace:: " + ex.StackTrace);
            }
            return function_return;
        }
        /// <summary>
        /// Writes every attachment of objGenericMsgItem into a fresh folder named after the
        /// message, adding "(n)" when that folder already exists. Embedded mail items are converted
        /// to EML or MSG, and other attachments are written as raw bytes. The method returns false
        /// if writing fails.
        /// </summary>
        public bool SaveAllAttachmentsToDestFolder(CreateParams p_Params, bool p_diskFullInfo)
        {
            // An item with no attachments creates no folder and still counts as success.
            bool function_return = true;
            string destFolderPath = null;
            FileStream fStream = null;
            bool p_bIsFilePathLong = false;
            try
            {
                // The loop runs at most once, because every path ends in break. When
                // p_diskFullInfo is false nothing is saved and the method returns true.
                while (p_diskFullInfo)
                {
					
					try
                    {
                        if (p_Params.objGenericMsgItem.Attachments != null && p_Params.objGenericMsgItem.Attachments.Count > 0)
                        {
                            destFolderPath = p_Params.DestinationFolderPath.TrimEnd('\\');
                            // Unlike the other overload, the file name is trimmed before use, so
                            // surrounding spaces do not reach the folder name.
                            destFolderPath = destFolderPath + "\\" + p_Params.DestinationFileNameWithoutExtension.Trim();
                            // As in the other overload, the path is shortened first and cleaned of
                            // invalid characters after that.
                            p_bIsFilePathLong = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref destFolderPath);
                            destFolderPath = RemoveInvalidCharsFromFilePath(destFolderPath);

                            string tempAttPath;
                            try
                            {
                                // Resetting counter on each call makes the suffix search start
                                // again at "(1)" for every message.
                                counter = 1;
                                tempAttPath = destFolderPath;
                                // Each call uses the first free suffix. For example, with "Msg"
                                // and "Msg(1)" present the attachments go to "Msg(2)".
                                while (Directory.Exists(destFolderPath))
                                {
                                    destFolderPath = tempAttPath + "(" + counter++ + ")";
                                }
                                if (!Directory.Exists(destFolderPath))
                                    Directory.CreateDirectory(destFolderPath);
                            }
                            catch (IOException ioEx)
                            {
                                // If the folder could not be made, the file writes below fail.
                                // That exception reaches the catch at the end of the pass, and the
                                // method returns false.
                                Int32 errorCode = Marshal.GetHRForException(ioEx) & ((1 << 16) - 1);
                            }
                            catch (Exception ex)
                            {
                                // Other errors are logged here, and the method still tries to
                                // write the files.
                                m_objLogFile.LogError(CLASS_NAME, "->SaveAllAttachmentsToDestFolder :: ", ex);
                                m_objLogFile.LogError(CLASS_NAME, "->SaveAllAttachmentsToDestFolder", " StackTrace:: " + ex.StackTrace);
                            }
                            string sFullFilePath = null;
                            foreach (TORTEZA.SysMessagingItems.Attachment ObjAttachment in p_Params.objGenericMsgItem.Attachments)
                            {
                                sFullFilePath = null;
                                // The default is written back onto the attachment object, so later
                                // readers of FileName see "Untitled.eml". Because that name has an
                                // extension, Extension is not appended below.
                                if (string.IsNullOrEmpty(ObjAttachment.FileName))
                                    ObjAttachment.FileName = "Untitled.eml";
                                // ext comes from the file name after the default was applied. It
                                // decides below whether Extension is appended.
                                var ext = Path.GetExtension(ObjAttachment.FileName);
                                // ext was read before ".jpg" was added, so it stays empty. The
                                // name used below is then "ContactPhoto.jpg" followed by whatever
                                // Extension holds.
                                if (string.IsNullOrEmpty(ext) && ObjAttachment.FileName == "ContactPhoto")
                                    ObjAttachment.FileName = ObjAttachment.FileName + ".jpg";
                                // The extension is chosen from the runtime type name, compared in
                                // lower case. It is used only when the file name has no extension
                                // of its own.
                                var strAttachedItemType = ObjAttachment.GetType().ToString().ToLower();
                                // Extension is set on the attachment object itself. Types other
                                // than these five keep whatever Extension they already had.
                                if (strAttachedItemType.Equals("torteza.sysmessagingitems.contactitem"))
                                {
                                    ObjAttachment.Extension = ".Vcf";
                                }
                                else if (strAttachedItemType.Equals("torteza.sysmessagingitems.appointmentitem"))
                                {
                                    ObjAttachment.Extension = ".ics";
                                }
                                else if (strAttachedItemType.Equals("torteza.sysmessagingitems.journalitem"))
                                {
                                    ObjAttachment.Extension = ".eml";
                                }
                                else if (strAttachedItemType.Equals("torteza.sysmessagingitems.taskitem"))
                                {
                                    ObjAttachment.Extension = ".eml";
                                }
                                else if (strAttachedItemType.Equals("torteza.sysmessagingitems.noteitem"))
                                {
                                    ObjAttachment.Extension = ".eml";
                                }
                                // When the file name has its own extension, Extension is ignored
                                // even if it was just set above.
                                if (!string.IsNullOrEmpty(ext))
                                    sFullFilePath = destFolderPath + "\\" + RemoveInvalidCharsFromFileName(ObjAttachment.FileName);
                                else
                                    sFullFilePath = destFolderPath + "\\" + RemoveInvalidCharsFromFileName(ObjAttachment.FileName + ObjAttachment.Extension);

                                // Cleaning and shortening happen here, after the full name is
                                // known. Shortening also gives an existing file a "(n)" name, so
                                // FileMode.Create below does not truncate it.
                                sFullFilePath = RemoveInvalidCharsFromFilePath(sFullFilePath);
                                p_bIsFilePathLong = GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref sFullFilePath);

                                // Embedded mail is converted to EML, or to MSG if the extension
                                // says so. Everything else is written as raw bytes, and a null
                                // byte array leaves an empty file.
                                if (ObjAttachment.IsEmbeded && ObjAttachment.EmbeddedMessage.GetType().ToString() == "TORTEZA.SysMessagingItems.Mail")
                                {
                                    // The converter is created once per embedded mail attachment.
                                    var mailmanipulate = new TORTEZA.MessagingHelper.MailManipulator();



                                    // EML Files
                                    if (string.IsNullOrEmpty(ObjAttachment.Extension) || ObjAttachment.Extension.ToLower() == ".eml")
                                    {
                                        // A ref argument must be a variable, so the cast result is
                                        // stored in a local first. An embedded Mail whose
                                        // Extension is neither empty, ".eml" nor ".msg" writes no
                                        // file.
                                        var embeddedmail = (Mail)ObjAttachment.EmbeddedMessage;
                                        mailmanipulate.convertEmailItemToEml(ref embeddedmail, sFullFilePath, sFullFilePath);
                                    }
                                    // MSG Files
                                    else if (string.IsNullOrEmpty(ObjAttachment.Extension) || ObjAttachment.Extension.ToLower() == ".msg")
                                    {
                                        var embeddedmail = (Mail)ObjAttachment.EmbeddedMessage;
                                        mailmanipulate.convertEmailItemToMsg(ref embeddedmail, sFullFilePath, sFullFilePath);
                                    }
                                }
                                else
                                {
                                    // FileMode.Create truncates any file already at this path. The
                                    // using block closes the stream after each attachment.
                                    using (fStream = new FileStream(sFullFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                                    {
                                        if (ObjAttachment.AsArray != null)
                                            fStream.Write(ObjAttachment.AsArray, 0, ObjAttachment.AsArray.Length);
                                    }
                                }
                            }
                        }
                        function_return = true;
                        break;

                    }
                    catch (Exception ex)
                    {
                        // Both branches set false and end the pass, so a disk-full message and any
                        // other error give the same result. Nothing is logged here.
                        if (ex.Message.Contains("There is not enough space on the disk"))
                        {
                            function_return = false;
                            break;
                        }
                        else
                        {
                            function_return = false;
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Reached only by an exception thrown outside the inner try, such as one raised
                // inside its catch blocks.
                function_return = false;
                m_objLogFile.LogError(CLASS_NAME, "->SaveAllAttachmentsToDestFolder :: ", ex);
                m_objLogFile.LogError(CLASS_NAME, "->SaveAllAttachmentsToDestFolder", " StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                // fStream still refers to the last stream after the using block disposed it.
                // Disposing a FileStream a second time does nothing.
                if (fStream != null)
                {
                    fStream.Dispose();
                    fStream = null;
                }
            }
            return function_return;
        }
        /// <summary>
        /// Returns true when the path exceeds 242 characters. It also changes DestinationFilePath:
        /// an existing file gets "(n)", and a long path is moved into a "BRASATRO" subfolder under
        /// ShortFolderPath, with the name cut when needed.
        /// </summary>
        public bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            // The return is true only when the path exceeds 242 characters after any "(n)" rename,
            // and even then the path may still be over that length when the method returns.
            bool function_return = false;
            string destFullFilePath = DestinationFilePath;
            string lastFileName = null;
            string ext = null;
            
            try
            {
                // A null or empty path is written back unchanged at the end, and the method
                // returns false.
                if (!string.IsNullOrEmpty(destFullFilePath))
                {
                    // An existing file is renamed first, so the length check below sees the
                    // suffixed name.
                    if (File.Exists(destFullFilePath))
                    {
                        DestinationFilePath = CreateNewFileIsFileExistAlready(destFullFilePath);
                        destFullFilePath = DestinationFilePath;
                    }

                    // With no backslash, LastIndexOf returns -1, so the whole path becomes the
                    // name.
                    lastFileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    try
                    {
                        // For example "D:\Out\report.final.pdf" gives the name "report.final" and
                        // ext ".pdf".
                        lastFileName = lastFileName.Substring(0, lastFileName.LastIndexOf('.'));
                        // A name without '.' makes Substring throw here. ext then stays null and
                        // the name keeps its full length.
                        ext = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch (Exception ex) { }

                    // The test is strictly greater than, so a path of exactly 242 characters is
                    // left where it is.
                    if (DestinationFilePath.Length > 242)
                    {
                        function_return = true;
                    }

                    if (function_return)
                    {
                        // With no short folder given, the file's own directory is used as the base
                        // for "BRASATRO".
                        if (string.IsNullOrEmpty(ShortFolderPath))
                        {
                            // ShortFolderPath is a value parameter, so this change affects only
                            // this call and not the caller.
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }

                        // The extension is left off here and added back below. For example
                        // ShortFolderPath "D:\S\" and name "report" give "D:\S\CDTPL\report".
                        destFullFilePath = ShortFolderPath.TrimEnd('\\') + @"\CDTPL\" + lastFileName;

                        // The CDTPL folder is created even when the loop below then puts the file
                        // directly under ShortFolderPath instead.
                        if (!System.IO.Directory.Exists(ShortFolderPath.TrimEnd('\\') + @"\CDTPL"))
                        {
                            System.IO.Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + @"\CDTPL");
                        }

                        // This is the current name length. Each pass takes one character fewer, so
                        // after k passes the name has L-k characters.
                        int tmpDestinationFilePathLength = lastFileName.Length;

                        if (destFullFilePath.Length > 242)
                        {
                            // Each pass drops one character from the name and rebuilds the path
                            // directly under ShortFolderPath, without "BRASATRO". It stops at one
                            // character even if the path is still over 242.
                            while (destFullFilePath.Length > 242)
                            {
                                if (tmpDestinationFilePathLength == 1)
                                {
                                    break;
                                }
                                // For example the name "abcdef" gives "<ShortFolderPath>\abcde" on
                                // the first pass, then "abcd" on the next.
                                destFullFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + lastFileName.Substring(0, tmpDestinationFilePathLength - 1);
                                tmpDestinationFilePathLength--;
                            }
                        }
                        else
                        {
                            DestinationFilePath = destFullFilePath + ext;
                        }

                        // A null ext adds nothing, so an extensionless name stays without one.
                        string tempFilePath = destFullFilePath + ext;
                        
                        // A clash with an existing file gets a "(n)" suffix from
                        // CreateNewFileIsFileExistAlready.
                        if (File.Exists(tempFilePath))
                        {
                            tempFilePath = CreateNewFileIsFileExistAlready(tempFilePath);
                            destFullFilePath = tempFilePath;
                        }
                        else
                            destFullFilePath += ext;

                        
                    }
                    else
                    {
                        // A path that is not too long comes back unchanged, apart from a possible
                        // "(n)" rename.
                        destFullFilePath = DestinationFilePath;
                    }
                }
                
                // This is the one place the final value reaches the caller. If an exception skips
                // it, the caller keeps the input path, or the "(n)" version if the rename ran.
                DestinationFilePath = destFullFilePath;
               
            }
            catch (Exception ex)
            {
                // The return value logged here is whatever was decided before the error, so a long
                // path can return true without having been moved.
                m_objLogFile.LogError(CLASS_NAME, "GetShortFilePathIfExceedsLongPath", "Exception : " + ex);
                m_objLogFile.LogError("STACK TRACE", "", ex.StackTrace.ToString());
            }
            return function_return;
        }
        /// <summary>
        /// Returns the first free "name(n).ext" in the same folder. For example "a.txt" becomes
        /// "a(1).txt", or "a(2).txt" if that also exists. A path with no existing file comes back
        /// unchanged.
        /// </summary>
        internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
        {
            // Declaration
            string tracer = "CreateNewFileIsFileExistAlready";
            string strDirPath = string.Empty;
            string strTempFileName = string.Empty;
            string strExt = string.Empty;
            int tmpSeqNo = 1;
            try
            {
                // The name parts are taken once from the input, so suffixes do not stack.
                // "a(1).txt" being taken gives "a(2).txt", not "a(1)(1).txt".
                strTempFileName = System.IO.Path.GetFileNameWithoutExtension(p_strFilePath);
                strDirPath = Path.GetDirectoryName(p_strFilePath);
                strExt = Path.GetExtension(p_strFilePath);
                while (System.IO.File.Exists(p_strFilePath))
                {
                    // The post-increment uses the current number and then advances it, so the
                    // first try is "(1)".
                    p_strFilePath = strDirPath + "\\" + strTempFileName + "(" + tmpSeqNo++ + ")" + strExt;
                }

                return p_strFilePath;
            }
            catch (Exception ex)
            {
                // On an exception the path is returned as it stood when the error occurred, which
                // may be the input or a suffixed candidate.
                m_objLogFile.LogError(CLASS_NAME, tracer, "Exception : " + ex);
                m_objLogFile.LogError("STACK TRACE", "", ex.StackTrace.ToString());
            }
            return p_strFilePath;
        }
        /// <summary>
        /// Keeps everything before the first backslash (such as a drive "C:") and replaces invalid
        /// characters, including ':', only after it. A path with no backslash makes Substring
        /// throw, and the logged result is an empty string.
        /// </summary>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string function_return = p_strFilePath;
            string partToKeep = null;
            string partToFilter = null;
            try
            {
                // For example "D:\Out\a?b" keeps "D:" and filters "\Out\a?b", giving "D:\Out\a_b".
                // A path that starts with a backslash keeps nothing and filters all of it.
                partToKeep = p_strFilePath.Substring(0, p_strFilePath.IndexOf(@"\", 0));
                partToFilter = p_strFilePath.Substring(p_strFilePath.IndexOf(@"\", 0));

                // Backslashes are never replaced, so the folder structure survives. The explicit
                // replacements below cover wildcard, quote, slash and angle-bracket characters,
                // whatever this set contains.
                foreach (char c in Path.GetInvalidPathChars())
                {
                    partToFilter = partToFilter.Replace(c, '_');
                }
                partToFilter = partToFilter.Replace("*", "_");
                partToFilter = partToFilter.Replace("\"", "_");
                partToFilter = partToFilter.Replace("?", "_");
                partToFilter = partToFilter.Replace("/", "_");
                partToFilter = partToFilter.Replace(">", "_");
                partToFilter = partToFilter.Replace("<", "_");
                // The colon is replaced only in the filtered part, so the drive colon kept above
                // is not changed.
                partToFilter = partToFilter.Replace(":", "_");
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "RemoveInvalidCharsFromFilePath", "Exception : " + ex);
                m_objLogFile.LogError("STACK TRACE", "", ex.StackTrace.ToString());
            }
            return partToKeep + partToFilter;
        }
        /// <summary>
        /// Replaces every character that is not allowed in a file name, path separators included,
        /// with '_'. For example "a/b:c" becomes "a_b_c".
        /// </summary>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            // A null name throws on the first Replace. The error is logged, and the name comes
            // back null.
            string function_return = filename;
            try
            {
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    // Unlike the path version, this also replaces backslashes, because the result
                    // must be a single file name.
                    function_return = function_return.Replace(c, '_');
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME + "->", "RemoveInvalidCharsFromFileName :: ", ex);
                m_objLogFile.LogError(CLASS_NAME + "->", "RemoveInvalidCharsFromFileName", "StackTrace :: " + ex.StackTrace);
            }
            return function_return;
        }
        /// <summary>
        /// To convert rtf to plain text
        /// </summary>
        public object get_rtf_content_to_plaint_text(object p_content)
        {
            TORTEZA.MessagingHelper.MailManipulator convert_txt_to_another = null;
            object function_return;
            try
            {
                // The result is an object. Callers get either the stripped string or the original
                // input.
                convert_txt_to_another = new TORTEZA.MessagingHelper.MailManipulator();
                // RTF is converted to HTML with Aspose and then stripped of tags. On any failure
                // the input object is returned unchanged.
                function_return = convert_txt_to_another.StripHTML(convert_txt_to_another.Convert_RTF_to_HTML_UsingAspose(p_content.ToString()));
            }
            catch (Exception Ex)
            {
                // A null p_content fails at ToString, so the catch returns null.
                m_objLogFile.LogError(CLASS_NAME + "->", "get_rtf_content_to_plaint_text", "StackTrace :: " + Ex.StackTrace);
                function_return = p_content;
            }
            return function_return;

        }

    }
}
