#pragma warning disable
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Domino;
using Logger;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using TORTEZA.MessagingHelper;
using System.Reflection;
using TORTEZA.SysMessagingItems;
using System.Text;
namespace TORTEZA.NSFWriter
{
    /***************************************************************
     **** Class is used to write mails in to a new lotus nsf file.**
     ****                                                          *
     ****                                                          *
     ***************************************************************/
    class LN8_5Writer : NSFWriter
    {
        #region Declarations...
        public event ExportSuccess OnExportSuccess1;
        public event ExportFailure OnExportFailure;
        /// <summary>
        /// Raised when Add or createNSF catches an exception whose message contains "Insufficient
        /// disk space". The constructor attaches LN8_5Writer_eDriveFullInfo, which passes the
        /// notice on through RaiseOnExportDriveFull.
        /// </summary>
        public event ExportDriveFullInfo eDriveFullInfo;
        /// <summary>
        /// Raised by AddFolder and CreateOverflowNSF when a folder path longer than 130 UTF-8 bytes
        /// is replaced by an "UpdatedFolder" path. The handler attached in the constructor forwards
        /// the old and new names through RaiseOnFileNameChanged.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;
        /// <summary>
        /// One logger shared by every instance and by the static registration and loading methods,
        /// so all entries carry the class name given here.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("LN8_5Writer");
        /// <summary>
        /// Writing mode for the first database. It is copied from the create parameters in the
        /// constructor, and SingleNSF is replaced by NSFPerMailBox when the target is a Domino
        /// server.
        /// </summary>
        Mode m_objMode;
        /// <summary>
        /// Static, so one session serves every writer in the process. loadDominoAssembly creates
        /// it, the constructor and createNSF refuse to work without it, and Release clears it for
        /// all instances at once.
        /// </summary>
        static NotesSession m_LotusNotesSession = null;
        /// <summary>
        /// Encryption choices with their integer codes, kept as a private enum of this class.
        /// </summary>
        private enum ENCRYPTION_TYPE : int
        {
            NONE = 0,
            RC2_40Bit = 1,
            DES3_168Bit = 2,
            AES_168Bit = 3,
            AES_256Bit = 4
        }
        /// <summary>
        /// Native database handle written by NSFDbOpen inside both createNSF overloads. AddToView
        /// creates its note through this handle, so it stays zero until one of those branches has
        /// run.
        /// </summary>
        public UIntPtr m_dbHandle1 = UIntPtr.Zero;
        /// <summary>
        /// The database that mails, tasks, appointments, contact groups and contacts from
        /// writeContactsToNsfNew go into. createNSF sets it to null while it picks an overflow name
        /// and then stores the new database here.
        /// </summary>
        public NotesDatabase m_MailNotesDatabase = null;
        /// <summary>
        /// Names database used by writeContactsToNsf. It comes from createNameNSF on a local
        /// target, or from createNSF on a Domino target, where it is then the same object as the
        /// mail database.
        /// </summary>
        private NotesDatabase m_NamesNotesDatabase = null;
        /// <summary>
        /// Journal database written by writeJourToNsf and filed by assigningPropertiesToJourDoc. On
        /// a Domino target it comes from createNSF and so equals the mail database.
        /// </summary>
        private NotesDatabase m_JornalNotesDatabase = null;
        /// <summary>
        /// Destination of the current mail database. createNSF overwrites it with the chosen "(n)"
        /// name on overflow, and checkSize and the createNSF existence checks add ".nsf" to it. The
        /// attachment helpers and Release take its directory for the Attach folder.
        /// </summary>
        private string m_DestionationPath = null;
        /// <summary>
        /// Base file name with any trailing "(n)" removed. Overflow names, "&lt;base&gt;_Names.nsf"
        /// and "&lt;base&gt;_Journal.nsf" are all built from it in the destination directory.
        /// </summary>
        private string m_NSFFile = null;
        /// <summary>
        /// When true, writeEMLtoNSF writes nothing and reports the mail as failed. Mails with no
        /// EML file are not affected.
        /// </summary>
        private bool m_IsHTML = false;
        /// <summary>
        /// Size limit in bytes compared against the current file by checkSize. Zero means no limit,
        /// and every writer then skips the size check.
        /// </summary>
        private long m_Size = 0;
        private int m_Count = 0; 
        /// <summary>
        /// Identity of this writer instance. It is created once in the constructor and returned
        /// unchanged by GetWriterID.
        /// </summary>
        private Guid m_guid;
        private static Hashtable m_WriterIDTable;
        /// <summary>
        /// Server name, client password and server flag come from NSFWriterParams. When the flag is
        /// true, createNSF opens the database on this server instead of copying a local template.
        /// </summary>
        public string m_DominoServerName = "";
        public string m_DominoClientPassword = "";
        public bool m_IsDominoServer = false;
        UIntPtr m_dbHandle = UIntPtr.Zero;
        UIntPtr m_thUnreadList = UIntPtr.Zero;
        /// <summary>
        /// Note handle filled by NSFNoteCreate in AddToView and then passed to the MIME stream
        /// calls that fill the note.
        /// </summary>
        UIntPtr m_NoteHandle = UIntPtr.Zero;
        /// <summary>
        /// Callback type for eDriveFullInfo. It takes no arguments, so listeners learn only that
        /// the disk ran out, not which item failed.
        /// </summary>
        public delegate void ExportDriveFullInfo();
        int cnt = 0;
        #endregion

        #region Notes dll functions..
        /// <summary>
        /// C API entry points imported from nnotes.dll. Strings marked LPStr are marshalled as
        /// ANSI, and most of these functions return a ushort status code.
        /// </summary>
        [DllImport("nnotes.dll")]
        public static extern ushort NSFDbCreate([MarshalAs(UnmanagedType.LPStr)] string path, System.UInt32 DbClass, bool ForceCreation);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFDbOpen([MarshalAs(UnmanagedType.LPStr)] string path, ref UIntPtr phDB);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFNoteOpenExt(UIntPtr hDb, System.UInt32 NoteID, System.UInt32 flags, ref UIntPtr rethNote);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFNoteCreate(UIntPtr dbHandle, ref UIntPtr noteHandle);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFItemDelete(UIntPtr note_handle, [MarshalAs(UnmanagedType.LPStr)] string item_name, System.UInt16 name_len);
        [DllImport("nnotes.dll")]
        public static extern bool NSFNoteIsSignedOrSealed(UIntPtr note_handle, ref bool signed_flag_ptr, ref bool sealed_flag_ptr);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFNoteDecrypt(UIntPtr hNote, ushort DecryptFlags, ref UIntPtr retKeyForAttachments);
        [DllImport("nnotes.dll")]
        public static extern bool NSFNoteHasMIMEPart(UIntPtr hNote);
        [DllImport("nnotes.dll")]
        public static extern ushort MMCreateConvControls(ref UIntPtr phCC);
        [DllImport("nnotes.dll")]
        public static extern void MMSetMessageContentEncoding(UIntPtr phCC, System.UInt16 wMessageContentEncoding);
        [DllImport("nnotes.dll")]
        public static extern void NSFNoteGetInfo(UIntPtr note_handle, System.UInt16 note_member, ref UInt16 value_ptr);
        [DllImport("nnotes.dll")]
        public static extern ushort MIMEConvertCDParts(UIntPtr note_handle, bool bCanonical, bool bIsMIME, UIntPtr phCC);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFNoteUpdate(UIntPtr hNOte, System.UInt16 wMessageContentEncoding);
        [DllImport("nnotes.dll")]
        public static extern ushort MMDestroyConvControls(UIntPtr phCC);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFNoteClose(UIntPtr note_handle);
        [DllImport("nnotes.dll")]
        public static extern ushort OSTranslate(UInt16 TranslateMode, [MarshalAs(UnmanagedType.LPStr)] string InString, UInt16 InputLen, [MarshalAs(UnmanagedType.LPStr)] ref System.Text.StringBuilder OutString, UInt16 OutputLen);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFDbClose(UIntPtr hDb);
        /// <summary>
        /// The only import that states the Cdecl calling convention explicitly. The others use the
        /// platform default.
        /// </summary>
        [DllImport("nnotes.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.UInt16 SECKFMGetUserName(System.Text.StringBuilder user_name);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFDbGetUnreadNoteTable(UIntPtr db_handle, [MarshalAs(UnmanagedType.LPStr)] string user_name, System.UInt16 UserNameLength, bool fCreateIfNotAvailable, ref System.UIntPtr rethUnreadList);
        [DllImport("nnotes.dll")]
        public static extern bool IDScan(UIntPtr hTable, bool fFirst, ref System.UInt32 retID);
        [DllImport("nnotes.dll")]
        public static extern ushort NSFDbUpdateUnread(UIntPtr db_handle, System.UIntPtr rethUnreadList);
        [DllImport("nnotes.dll")]
        public static extern ushort IDDestroyTable(UIntPtr rethUnreadList);
        [DllImport("nnotes.dll")]
        public static extern bool IDIsPresent(UIntPtr rethUnreadList, System.UInt32 note_id);
        [DllImport("nnotes.dll")]
        public static extern ushort OSMemFree(UIntPtr h);
        /// <summary>
        /// AddToView calls MIMEStreamOpen, MIMEStreamWrite and MIMEStreamItemize in that order:
        /// open a stream on a note, write the MIME bytes into it, then turn the stream into items
        /// on the note.
        /// </summary>
        [DllImport("nnotes.dll")]
        public static extern ushort MIMEStreamOpen(UIntPtr note_handle, System.UInt32 item_name, System.UInt16 itemLen, System.UInt32 flags, ref System.UIntPtr mimehandle);
        /// <summary>
        /// The length argument counts bytes in pchData, not characters of the source text.
        /// </summary>
        [DllImport("nnotes.dll")]
        public static extern ushort MIMEStreamWrite(byte[] pchData, System.UInt32 uiDataLen, System.UIntPtr mimeStream);
        [DllImport("nnotes.dll")]
        public static extern ushort MIMEStreamItemize(UIntPtr m_noteHandle, System.UInt32 itemName, System.UInt32 itemLen, System.UInt32 flags, System.UIntPtr hMIMEStream);
        #endregion

        #region Constructors.....
        /// <summary>
        /// To create a new instance of NSFWriter
        /// Constructor which takes Createparam as Params
        /// </summary>
        /// <param name="p_objCreateParam"></param>
        public LN8_5Writer(CreateWriterParams p_objCreateParam)
        {
            // Stays null unless the parameters are exactly NSFWriterParams. It is only used inside
            // that branch.
            NSFWriterParams objNSFWriterParams = null;

            try
            {
                // GetType() is compared for equality, so a subclass of NSFWriterParams does not
                // match. Other parameter types leave the Domino fields at their initial values,
                // which means no server and empty strings.
                if (p_objCreateParam.GetType() == typeof(NSFWriterParams))
                {
                    objNSFWriterParams = (NSFWriterParams)p_objCreateParam;
                    
                    m_IsDominoServer = objNSFWriterParams.IsDominoServer;
                    m_DominoServerName = objNSFWriterParams.DominoServerName;
                    m_DominoClientPassword = objNSFWriterParams.DominoClientPassword;

                    if (m_IsDominoServer == true && m_objMode == Mode.SingleNSF)
                    {
                        m_objMode = Mode.NSFPerMailBox;
                    }
                }

                // May be null. That case is rejected below with PathNull before any database is
                // touched.
                this.m_DestionationPath = p_objCreateParam.p_strPath;
                // The mode is taken from the parameters here, after the NSFWriterParams block, so
                // this is the value createNSF sees.
                this.m_objMode = p_objCreateParam.objMode;
                // A Domino server target never uses SingleNSF; it is forced to one database per
                // mailbox.
                if (m_IsDominoServer && m_objMode == Mode.SingleNSF)
                    m_objMode = Mode.NSFPerMailBox;
                // Zero disables overflow. Any positive value is compared with the file length in
                // bytes by checkSize.
                this.m_Size = p_objCreateParam.SizeLimit;
                // Copied from IsHtml. When true, writeEMLtoNSF writes no EML-based mail.
                this.m_IsHTML = p_objCreateParam.IsHtml;
                // Both handlers are attached once per instance. Raising eDriveFullInfo or
                // onExportFileNameChanged from this class therefore reaches the base-class
                // notifications and their listeners.
                this.eDriveFullInfo += new ExportDriveFullInfo(LN8_5Writer_eDriveFullInfo);            
                this.onExportFileNameChanged += new ExportFileNameChanged(LN8_5Writer_eOnLongPathToExport);
                
                bool IsLarger = false;
                // A fresh GUID per writer, so two writers on the same destination still report
                // different IDs.
                m_guid = Guid.NewGuid();

                if (m_DestionationPath != null)
                {
                    // For example, "C:\Out\Box.nsf" gives "Box", and "C:\Out\Box(2).nsf" gives
                    // "Box(2)" before the suffix is stripped below.
                    m_NSFFile = Path.GetFileNameWithoutExtension(m_DestionationPath);
                    
                    // Strips a trailing "(n)" so overflow names are built from the bare base name.
                    // For example, "Box(3)" becomes "Box", and the next overflow file is then
                    // looked for as "Box(1)", "Box(2)" and so on, never "Box(3)(1)".
                    if (m_NSFFile.Contains("("))
                    {
                        // LastIndexOf keeps any earlier parentheses that are part of the name.
                        // "Team (A)(2)" becomes "Team (A)".
                        m_NSFFile = m_NSFFile.Substring(0, m_NSFFile.LastIndexOf("("));
                    }

                    // A Notes session must already exist from loadDominoAssembly; otherwise
                    // construction fails with SessionNull.
                    if (m_LotusNotesSession == null)
                        throw new NSFWriterException(NSFErrorCode.SessionNull);
                }
                else { throw new NSFWriterException(NSFErrorCode.PathNull); }

                // The first database is created or opened here with IsLarger false, so no overflow
                // renaming happens at construction.
                m_MailNotesDatabase = createNSF(IsLarger, m_objMode);
            }
            catch (NSFWriterException ex)
            {
                // NSFWriterException propagates to the caller. Any other exception is only logged,
                // which leaves the writer with no mail database.
                throw ex;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "LN8_5Writer (constructor)", objException);
            }
            finally
            {
                // Clears only the local parameter. The caller's object and its fields are not
                // changed.
                p_objCreateParam = null;
            }
        }
        /// <summary>
        /// Forwards a folder rename from AddFolder or CreateOverflowNSF to the base-class
        /// notification without changing the names.
        /// </summary>
        private void LN8_5Writer_eOnLongPathToExport(ExportFileInfo p_objEptFileInfo)
        {
            RaiseOnFileNameChanged(p_objEptFileInfo);
        }
        /// <summary>
        /// Forwards a disk-full notice to the base class. An exception thrown there is logged as
        /// message and stack trace and goes no further, so the code that raised the event carries
        /// on.
        /// </summary>
        private void LN8_5Writer_eDriveFullInfo()
        {
            try
            {
                RaiseOnExportDriveFull();
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "LN8_5Writer_eDriveFullInfo", objException.Message);
                m_objLogFile.LogError("LN8_5Writer", "LN8_5Writer_eDriveFullInfo", objException.StackTrace);
            }
        }

        #endregion

        #region Folder Methods

        /// <summary>
        /// Method to add Folder of items to the NSF file
        /// </summary>
        /// <param name="p_objFolder">Folder object</param>
        /// <param name="p_objItems">Generic Items</param>
        /// <returns>True on success; otherwise false</returns>
        public override bool AddFolderItems(SysMessagingItems.Folder p_objFolder, SysMessagingItems.GenericMessageItem[] p_objItems)
        {
            // Writes every message of the array into the folder's path and raises one success or
            // failure event per array entry. A null folder writes nothing, raises nothing and
            // returns true.
            string folderpath = null;
            bool IsValid = true;
            ItemInfo itemInfo = null;

            try
            {
                if (p_objFolder != null)
                {
                    // A null entry is not passed to Add, but the finally block still raises an
                    // event for it, using whatever IsValid the previous entry left.
                    foreach (SysMessagingItems.GenericMessageItem Message in p_objItems)
                    {
                        itemInfo = new ItemInfo();
                        try
                        {
                            // Each entry starts with the folder's path and reader ID. Add
                            // overwrites both with the mail's own values when the entry is an
                            // email.
                            folderpath = p_objFolder.m_folderPath;
                            itemInfo.FolderPath = folderpath;
                            itemInfo.ReaderID = p_objFolder.m_objFolderID.m_objMailboxId.m_strReaderID;

                            // Add writes IsValid with the item's own result, so a failure carries
                            // over only to entries that Add does not reach, such as null entries
                            // or item classes it does not handle.
                            if (Message != null)
                                  Add(folderpath, ref IsValid, ref itemInfo, Message);
                        }
                        catch (NSFWriterException ex)
                        {
                            // Rethrowing leaves the loop. The finally block below still runs first
                            // and raises this entry's event.
                            throw ex;
                        }
                        catch (Exception objException)
                        {
                            // Marks this entry as failed. Because IsValid is shared, the next
                            // entry also starts from false until Add overwrites it.
                            IsValid = false;
                            m_objLogFile.LogInformation("Executing foreach ->iterating genericmessageitem");
                            m_objLogFile.LogError("LN8_5Writer", "AddFolderItems", objException);
                        }                                                                          
                        finally
                        {   
                            // IsValid is shared across the loop, and each item raises exactly one
                            // success or failure event.
                            if (IsValid)
                                RaiseOnExportSuccess(itemInfo);
                            else
                            {
                                // The same fixed text is used for every failure, whatever the
                                // cause.
                                itemInfo.ErrorMsg = "Failed to export";
                                RaiseOnExportFailure(itemInfo); 
                            }
                            // A new ItemInfo is created at the top of each pass, so no event
                            // receives data from another entry.
                            itemInfo = null; 
                        }
                    }
                }
            }
            catch (NSFWriterException ex)
            {
                // Passes NSFWriterException, such as DatabaseNull or SessionNull, to the caller,
                // which stops the rest of the batch.
                throw ex;
            }
            catch (Exception objException)
            {
                // Errors outside the per-entry block, such as a null item array, are logged and
                // turn the result false.
                IsValid = false;
                m_objLogFile.LogError("LN8_5Writer", "AddFolderItems", objException);
            }
            finally
            {
                p_objFolder = null;
                p_objItems = null;

            }
            // Returns the result of the last entry handled, not of the whole batch. The
            // CreateParams overload below tracks failures across all entries instead.
            return IsValid;
        }

        /// <summary>
        /// Method to add Folder of items to the NSF file
        /// </summary>
        /// <param name="p_objFolder">Folder object</param>
        /// <param name="p_objParams">Create Parameters</param>
        /// <returns>True on success; otherwise false</returns>
        public override bool AddFolderItems(SysMessagingItems.Folder p_objFolder, TORTEZA.Writer.CreateParams[] p_objParams)
        {
            // Same loop as the overload above, but messages come from the objGenericMsgItem field
            // of each CreateParams entry. IsSuccess keeps whether any entry failed.
            string folderpath = null;
            bool isValid = true;            
            ItemInfo ItemInfo = null;
            bool IsSuccess = true;

            try
            {
                if (p_objFolder != null)
                {
                    // Entries are visited by index in array order, so success and failure events
                    // are raised in that same order.
                    for (int _itr = 0; _itr < p_objParams.Length; _itr++)
                    {
                        ItemInfo = new ItemInfo();
                        try
                        {
                            folderpath = p_objFolder.m_folderPath;
                            ItemInfo.FolderPath = folderpath;
                            ItemInfo.ReaderID = p_objFolder.m_objFolderID.m_objMailboxId.m_strReaderID;
                            
                            // An entry with no message item skips Add and is reported with the
                            // current isValid value.
                            if (p_objParams[_itr].objGenericMsgItem != null)
                                Add(folderpath, ref isValid, ref ItemInfo, p_objParams[_itr].objGenericMsgItem);
                        }
                        catch (NSFWriterException ex)
                        {
                            throw ex;
                        }
                        catch (Exception objException)
                        {
                            isValid = false;
                            m_objLogFile.LogInformation("Executing foreach ->iterating genericmessageitem");
                            m_objLogFile.LogError("LN8_5Writer", "AddFolderItems", objException);
                        }
                        finally
                        {
                            if (isValid)
                                RaiseOnExportSuccess(ItemInfo);
                            else
                            {
                                // Once set to false, IsSuccess stays false for the rest of the
                                // loop, even if later entries succeed.
                                IsSuccess = false;
                                ItemInfo.ErrorMsg = "Failed to export";
                                RaiseOnExportFailure(ItemInfo);
                            }
                            ItemInfo = null;
                        }
                    }
                }
            }
            catch (NSFWriterException ex)
            {
                throw ex;
            }
            catch (Exception objException)
            {
                isValid = false;
                m_objLogFile.LogError("LN8_5Writer", "AddFolderItems", objException);
            }
            finally
            {
                p_objFolder = null;
                p_objParams = null;

            }
            // This overload reports failure if any item failed, even when later items succeed.
            return IsSuccess;
        }
        private void CreateOverflowNSF(Folder p_objFolder)
        {
            // Starts a new overflow database when the current file has reached the size limit, and
            // creates the folder there, so the next item AddItem writes finds its folder in the
            // new file. Nothing happens when no limit is set or the file is still below it.
            string exceptionMsg = "CreateOverflowNSF";
            NotesDatabase localBox = null;
            bool IsLarger = false;
            bool IsIssucess = false;
            string folder = string.Empty;
            try
            {   folder = p_objFolder.m_folderPath;
                if (m_LotusNotesSession != null)
                {
                    // Overflow is checked only when a size limit is set. A new file, with its
                    // folder, is created only when the limit is reached.
                    if (m_Size != 0)
                    {
                        // checkSize reads the length of the current file on disk, so items still
                        // held by Notes and not yet flushed are not counted.
                        IsLarger = checkSize();
                    }
                    if (IsLarger)
                    {
                        // createNSF(true) drops the current database, picks the first free "(n)"
                        // name and copies the mail template there. It also stores the new database
                        // in m_MailNotesDatabase, so later writes land in it.
                        localBox = createNSF(IsLarger);
                        // Encoded "%5C", "%25" and "%2F" sequences become "_" before the path is
                        // split, so they cannot add extra folder levels.
                        folder = replaceCharacters(folder);
                        if (!string.IsNullOrEmpty(folder))
                        {
                            try
                            {
                                string finalString = "";                                         
                                // The leading separator is removed so the "Sent" and "Drafts"
                                // checks below compare a bare name. "\Sent" becomes "Sent", while
                                // "Inbox\Sent" stays a two-level path and is not renamed.
                                folder = folder.TrimStart('\\');
                                // Folder names "Sent" and "Drafts", in any case, are renamed to
                                // "Sent Mail" and "Drafts Mail" before the length rules run.
                                if (folder.ToUpper() == "SENT")
                                {
                                    folder = "Sent Mail";
                                }
                                if(folder.ToUpper() == "DRAFTS")
                                {
                                    folder = "Drafts Mail";
                                }
                                // Splits on the platform separator. Each segment is measured on
                                // its own against the 64-byte rule.
                                string[] arrayDirs = folder.Split(Path.DirectorySeparatorChar);
                                foreach (string directory in arrayDirs)
                                {
                                    byte[] byteDir = Encoding.UTF8.GetBytes(directory);
                                    // A folder name segment longer than 64 UTF-8 bytes is cut to
                                    // its first 62 bytes. For example, a 70-byte segment becomes
                                    // 62 bytes, and shorter segments pass through unchanged.
                                    if (byteDir.Length > 64)
                                    {
                                        // Cutting at byte 62 can split a multi-byte UTF-8
                                        // character. The decoder then turns the partial bytes into
                                        // a replacement character at the end of the segment.
                                        string cpyDir = Encoding.UTF8.GetString(byteDir, 0, 62);
                                        finalString = finalString + Path.DirectorySeparatorChar + cpyDir;
                                    }
                                    else
                                        finalString = finalString + Path.DirectorySeparatorChar + directory;                                         
                                }
                                // finalString starts with a separator, because every segment is
                                // appended after one.
                                byte[] byteString = Encoding.UTF8.GetBytes(finalString);
                                // If the whole rebuilt path exceeds 130 UTF-8 bytes, only the last
                                // segment is kept under "UpdatedFolder". For example, a 140-byte
                                // "\A\B\Leaf" becomes "\UpdatedFolder\Leaf", and listeners are
                                // told the old and new names.
                                if (byteString.Length > 130)
                                {
                                    // finalString always starts with a separator, so LastIndexOf
                                    // finds one even for a single segment, and Substring takes
                                    // everything after the last separator.
                                    string tempFinalString = @"\UpdatedFolder\" + finalString.Substring(finalString.LastIndexOf(@"\") + 1);
                                    // EnableFolder makes sure the folder exists in the new
                                    // database and creates it when missing.
                                    localBox.EnableFolder(tempFinalString.TrimStart('\\')); 
                                    ExportFileInfo objExportFileInfo = new ExportFileInfo();
                                    objExportFileInfo.OriginalFileName = finalString;
                                    objExportFileInfo.ChangedFileName = tempFinalString;
                                    if (onExportFileNameChanged != null)
                                    {
                                        onExportFileNameChanged(objExportFileInfo);
                                    }
                                }
                                else
                                    localBox.EnableFolder(finalString.TrimStart('\\'));

                                IsIssucess = true;
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.LogError("LN8_5Writer", exceptionMsg, ex);
                            }
                        }
                        else
                        {
                            IsIssucess = false;
                            // An empty name after replacement leaves the new database with no
                            // folder, and the event is only logged.
                            m_objLogFile.LogError("LN8_5Writer", exceptionMsg, "Folder name is null or empty.");
                        }
                    }
                }
                else
                {
                    IsIssucess = false;
                    // Without a session no overflow check happens, and the current database stays
                    // in use.
                    m_objLogFile.LogError("LN8_5Writer", exceptionMsg, "Lotus notes session is null.");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("LN8_5Writer", exceptionMsg, ex);
            }
        }

        #endregion

        #region ItemMethods

        /// <summary>
        /// To add a single item to the specified (new or existing) folder
        /// </summary>
        /// <param name="p_objFolder">Folder object</param>
        /// <param name="p_objParams">Create parameters</param>
        /// <returns>True on Success; otherwise false</returns>
        public override bool AddItem(SysMessagingItems.Folder p_objFolder, TORTEZA.Writer.CreateParams p_objParams)
        {
            // Writes one item into the folder path and raises exactly one event for it. A null
            // folder or null params writes nothing, raises nothing and returns true.
            string folderpath = null;
            bool isValid = true;
            ItemInfo ItemInfo = null;            

            try
            {
                if (p_objFolder != null && p_objParams != null)
                {
                    // Before each single item, a new file is started if the limit was reached, and
                    // its folder is recreated there.
                    CreateOverflowNSF(p_objFolder);
                    ItemInfo = new ItemInfo();
                    try
                    {
                        // The folder's path and reader ID are reported unless Add replaces them
                        // with an email's own values.
                        folderpath = p_objFolder.m_folderPath;
                        ItemInfo.FolderPath = folderpath;
                        ItemInfo.ReaderID = p_objFolder.m_objFolderID.m_objMailboxId.m_strReaderID;
                        
                        // A params object with no message item is not written, but it is still
                        // reported as a success.
                        if (p_objParams.objGenericMsgItem != null)
                            Add(folderpath, ref isValid, ref ItemInfo, p_objParams.objGenericMsgItem);

                    }
                    
                    catch (NSFWriterException ex)
                    {
                        // Passes NSFWriterException to the caller. The finally block below still
                        // raises this item's event first.
                        throw ex;
                    }
                    catch (Exception objException)
                    {
                        isValid = false;
                        m_objLogFile.LogInformation("Executing foreach ->iterating genericmessageitem");
                        m_objLogFile.LogError("LN8_5Writer", "AddItem", objException);
                    }
                    finally
                    {
                        if (isValid)
                            RaiseOnExportSuccess(ItemInfo);
                        else
                        {
                            // Only the fixed failure text is passed to listeners. The real
                            // exception is in the log.
                            ItemInfo.ErrorMsg = "Failed to export";
                            RaiseOnExportFailure(ItemInfo);
                        }
                        
                    }
                }
            }
            catch (NSFWriterException ex)
            {
                throw ex;
            }
            catch (Exception Ex)
            {
                isValid = false;
                m_objLogFile.LogError("LN8_5Writer", "AddItem", Ex);
            }
            finally
            {
                p_objFolder = null;
                p_objParams = null;
                // Clears the local reference only. Listeners that kept the ItemInfo still hold it.
                ItemInfo = null;
            }
            // The outer catch turns other errors into false. A failure inside the inner try is
            // already false through isValid.
            return isValid;
        }

        /// <summary>
        /// Wrapper Method to call the individual writers by itemtype
        /// </summary>
        /// <param name="f_Folder">Folder path</param>
        /// <param name="f_IsValid">Result</param>
        /// <param name="f_objItemInfo">ItemInfo</param>
        /// <param name="f_objMessageItem">Message item</param>
        private void Add(string f_Folder, ref bool f_IsValid, ref ItemInfo f_objItemInfo, GenericMessageItem f_objMessageItem)
        {
            // Shortens the folder path, then dispatches on the item's class to the matching
            // writer. The writer's result goes into f_IsValid, and the subject, type and source
            // path go into f_objItemInfo for the caller's event. Every exception is caught here,
            // so nothing escapes to the caller.
            Mail mail = null;
            AppointmentItem appointment = null;            
            TaskItem task = null;
            ContactItem contact = null;
            DistListItem contactGroup = null;
            JournalItem journal = null;

            try
            {
                // Rebuilt segment by segment, each with a separator in front, and trimmed after
                // the loop.
                string finalString = "";                
                // Removes leading separators before splitting, so "\Inbox\Sub" gives the segments
                // "Inbox" and "Sub" with no empty first entry.
                f_Folder = f_Folder.TrimStart('\\');
                string[] arrayDirs = f_Folder.Split(Path.DirectorySeparatorChar);

                foreach (string directory in arrayDirs)
                {
                    // Same 64-byte and 62-byte segment rule as AddFolder, so items land in the
                    // folder names that AddFolder created.
                    byte[] byteDir = Encoding.UTF8.GetBytes(directory);
                    if (byteDir.Length > 64)
                    {
                        string cpyDir = Encoding.UTF8.GetString(byteDir, 0, 62);
                        finalString = finalString + Path.DirectorySeparatorChar + cpyDir;
                    }
                    else
                        finalString = finalString + Path.DirectorySeparatorChar + directory;                         
                }

                // Trims the leading separator added by the loop. Without this, "Inbox" would be
                // measured and stored as "\Inbox".
                finalString = finalString.Trim('\\');
                byte[] byteString = Encoding.UTF8.GetBytes(finalString);
                // Same 130-byte rule as AddFolder. Keeping both in step makes items for a renamed
                // folder go to "\UpdatedFolder\<last segment>" and not to a folder that was never
                // created.
                if (byteString.Length > 130)
                {
                    string tempFinalString = @"\UpdatedFolder\" + finalString.Substring(finalString.LastIndexOf(@"\") + 1);
                    finalString = tempFinalString;
                }

                // The class tag decides the writer. A tag that does not match the object's real
                // type makes the cast throw, and the catch below reports the item as failed.
                switch (f_objMessageItem.m_objIPMClassType)
                {

                    case IPMClassType.Email:
                        {
                            // The mail object itself, so header changes below and the sender
                            // fallback in assigningPropertiesToMailDoc act on the caller's
                            // instance.
                            mail = (Mail)f_objMessageItem;

                            // The event reports the mail's own folder and reader ID, which can
                            // differ from the folder passed in for writing.
                            f_objItemInfo.FolderPath = "";
                            f_objItemInfo.ReaderID = "";
                            f_objItemInfo.FolderPath = mail.m_strFolderPath;
                            f_objItemInfo.ReaderID = mail.m_objMail_ID.m_objFolderID.m_objMailboxId.m_strReaderID;

                            // Mails with no EML file are built from their properties and use the
                            // untruncated f_Folder. Mails with an EML file use the length-limited
                            // finalString.
                            if (string.IsNullOrEmpty(mail.m_strEMLFilePath))
                            {
                                // A mail with no EML file and an empty folder writes nothing, and
                                // f_IsValid keeps its incoming value.
                                if (mail != null && !string.IsNullOrEmpty(f_Folder))
                                {
                                    f_IsValid = writeMailToNsf(mail, f_Folder);
                                }
                            }
                            else
                            {
                                string emlPath;
                                try
                                {
                                    // The using block disposes the parser even when loading or
                                    // saving throws.
                                    using (Chilkat.Email email = new Chilkat.Email())
                                    {
                                        // The file is read from disk here and written back by
                                        // SaveEml, so the EML on disk is changed by this step.
                                        email.LoadEml(mail.m_strEMLFilePath);
                                        // A mail with no declared charset gets UTF-8 before it is
                                        // saved again.
                                        if (string.IsNullOrEmpty(email.Charset))
                                            email.Charset = "utf-8";
                                        // The priority headers are written into the EML file in
                                        // place, before it is converted. VeryLow, Low and
                                        // Normal_2010 map to "Low" with Importance 3, Normal maps
                                        // to "Normal" with 2, and High and VeryHigh map to "High"
                                        // with 1. Any other value adds no header.
                                        switch (mail.Importance)
                                        {
                                            case ((int)TORTEZA.SysMessagingItems.ImportanceType.VeryLow):
                                            case ((int)TORTEZA.SysMessagingItems.ImportanceType.Low):
                                            case ((int)TORTEZA.SysMessagingItems.ImportanceType.Normal_2010):
                                                {
                                                    email.AddHeaderField("X-Priority", "Low");
                                                    email.AddHeaderField("Importance", "3");
                                                    break;
                                                }
                                            case ((int)TORTEZA.SysMessagingItems.ImportanceType.Normal):
                                                {
                                                    email.AddHeaderField("X-Priority", "Normal");
                                                    email.AddHeaderField("Importance", "2");
                                                    break;
                                                }
                                            case ((int)TORTEZA.SysMessagingItems.ImportanceType.High):
                                            case ((int)TORTEZA.SysMessagingItems.ImportanceType.VeryHigh):
                                                {
                                                    email.AddHeaderField("X-Priority", "High");
                                                    email.AddHeaderField("Importance", "1");
                                                    break;
                                                }
                                        }
                                        // Saves the changed headers back to the same file, because
                                        // writeEMLtoNSF reads the EML again from this path.
                                        email.SaveEml(mail.m_strEMLFilePath);
                                        email.GetMime();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure while editing headers is only logged. The mail is
                                    // still written from the unchanged EML file.
                                    m_objLogFile.LogError("LN8_5Writer", "Add()", ex);
                                }
                                // Uses the same path that was just rewritten, so the mapping step
                                // reads the added priority headers.
                                emlPath = mail.m_strEMLFilePath;
                                // The EML path uses the length-limited finalString, while the
                                // property path above uses the full f_Folder.
                                f_IsValid = writeEMLtoNSF(mail, emlPath, finalString); 
                            }
                            // The subject and type are set after writing, so they are reported
                            // even when the write failed.
                            f_objItemInfo.Subject = mail.Subject;
                            f_objItemInfo.Type = ItemType.Email;
                            f_objItemInfo.EmlPath = mail.m_strEMLFilePath;
                            break;
                        }
                    // Appointments use the shortened path. The ICS file path is reported as the
                    // source in place of an EML path.
                    case IPMClassType.Appointment:
                        {
                            appointment = (AppointmentItem)f_objMessageItem;
                            f_IsValid = writeCalsToNsf(appointment, finalString);
                            f_objItemInfo.Subject = appointment.Subject;
                            f_objItemInfo.Type = ItemType.Calendar;
                            f_objItemInfo.EmlPath = appointment.ICSPath;
                            break;
                        }
                    // Tasks take the shortened path as their last argument. The destination path
                    // and the null count are passed through but the folder comes only from the
                    // last argument.
                    case IPMClassType.Task:
                        {
                            task = (TaskItem)f_objMessageItem;
                            f_IsValid = writeTaskToNsf(task, m_DestionationPath, null, finalString);
                            f_objItemInfo.Subject = task.Subject;
                            f_objItemInfo.Type = ItemType.Task;
                            break;
                        }
                    // Contacts from this path go into the mail database through
                    // writeContactsToNsfNew, not into the separate names database.
                    case IPMClassType.Contact:
                        {
                            contact = (ContactItem)f_objMessageItem;
                            f_IsValid = writeContactsToNsfNew(contact, m_DestionationPath, null, finalString);
                            f_objItemInfo.Subject = contact.Subject;
                            f_objItemInfo.Type = ItemType.Contact;
                            break;
                        }
                    // Contact groups also go into the mail database, filed under the shortened
                    // folder path.
                    case IPMClassType.DistList:
                        {
                            contactGroup = (DistListItem)f_objMessageItem;
                            f_IsValid = writeContactsGroupToNsf(contactGroup, m_DestionationPath, null, finalString);
                            f_objItemInfo.Subject = contactGroup.Subject;
                            f_objItemInfo.Type = ItemType.Group;
                            break;
                        }
                    // Journal entries go into the journal database, or into the mail database on a
                    // Domino target.
                    case IPMClassType.Journal:
                        {
                            journal = (JournalItem)f_objMessageItem;
                            f_IsValid = writeJourToNsf(journal, m_DestionationPath, null, finalString);
                            f_objItemInfo.Subject = journal.Subject;
                            f_objItemInfo.Type = ItemType.Journal;
                            break;
                        }
                    // Other item classes are skipped. f_IsValid keeps its incoming value, so the
                    // caller reports whatever result the previous item left.
                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The item was not written, so the caller must raise a failure for it.
                f_IsValid = false;
                // The exception is logged with the method name. The caller learns of the failure
                // only through f_IsValid.
                m_objLogFile.LogError("LN8_5Writer", "Add()", ex);
                // Disk-full is detected by message text. When the text is found, listeners of
                // eDriveFullInfo are notified in addition to the log entry.
                if (ex.Message.Contains("Insufficient disk space"))
                {
                    if(eDriveFullInfo != null)
                        eDriveFullInfo();
                }
            }
            finally
            {
                // Clears the local references only. The message object passed in is untouched.
                mail = null;
                appointment = null;                
                task = null;
                contact = null;
                contactGroup = null;
                journal = null;
            }

        }
        /// <summary>
        /// To add a mail entry from an EML file to the existing database.
        /// </summary>
        /// <param name="f_path">Name of the view</param>
        /// <param name="emlPath">Path of the EML file</param>
        /// <returns>false when there is no Notes session; otherwise true.</returns>
        public bool AddToView(string f_path, string emlPath)
        {
            // Creates a native note through m_dbHandle1 and streams the EML's full MIME text into
            // it. f_path is used only to look up a view name, and the COM document created first
            // is separate from the native note that receives the MIME data.
            string exceptionHeaders = "AddToView()";
            UIntPtr thDB = UIntPtr.Zero;
            // Passed as both the item name and its length to the MIME stream calls.
            UInt32 ifcontentsize = 0x0000;
            UInt16 note_handle = 0x0000;
            UInt32 DWITEM_TYPE_MIME_PART = 0x00000001;
            UInt32 dwBASICMIME_FLAGS_ALLOW_NO_CHARSET = 0x0010;
            UInt32 dwBASICMIME_FLAGS_SAVE_MODIFIED_DOC = 0x0002;//to save changes in the documents.
            UInt32 dwBASICMIME_FLAGS_SAVE_UNCONVERTED_NATIVE_DATA = 0x0004;//if the body data is not converted to rich text..it will be saved as mime otherwise it will.be saved as rich text..
            UIntPtr m_MimeStream = UIntPtr.Zero;// handle to be passed to the mimestream functions....it comes in output of the method MIMEStreamOpen...
            NotesDocument NotesDoc = null;
            string viewname = "";
            NotesView vw = null;
            try
            {
                if (m_LotusNotesSession == null)
                {
                    return false;
                }
                if (m_MailNotesDatabase != null)
                {
                    string path = f_path;
                    // GetView looks the view up by name. When none matches, vw stays null and
                    // viewname stays empty.
                    vw = m_MailNotesDatabase.GetView(path);
                    if (vw != null)
                        viewname = vw.Name;

                    // A COM document in the current mail database, created alongside the native
                    // note.
                    NotesDoc = m_MailNotesDatabase.CreateDocument();
                    try
                    {
                        // The note is created through the native handle from NSFDbOpen, which
                        // createNSF sets. A zero handle leaves this step without a note.
                        ushort noteCreateResult = NSFNoteCreate(m_dbHandle1, ref m_NoteHandle);

                        // The MIME item is opened on the native note, and the EML text is streamed
                        // in as UTF-8 bytes.
                        ushort streamOpenResult = MIMEStreamOpen(m_NoteHandle, ifcontentsize, 0, DWITEM_TYPE_MIME_PART, ref m_MimeStream);
                        // Chilkat reads the EML and GetMime returns the whole message, headers and
                        // body, as one string.
                        Chilkat.Email chilkatEmail = new Chilkat.Email();
                        chilkatEmail.LoadEml(emlPath);
                        string mht = chilkatEmail.GetMime();
                        // mimeLength counts bytes, so a character such as "é" adds 2 to it while
                        // adding 1 to the string length.
                        byte[] pcbData = System.Text.Encoding.UTF8.GetBytes(mht);
                        UInt32 mimeLength = (UInt32)pcbData.Length;
                        ushort streamWriteResult = MIMEStreamWrite(pcbData, mimeLength, m_MimeStream);
                        // Itemize with save-modified and keep-unconverted flags stores the stream,
                        // keeping unconverted body data as MIME.
                        ushort itemizeResult = MIMEStreamItemize(m_NoteHandle, ifcontentsize, 0, dwBASICMIME_FLAGS_SAVE_MODIFIED_DOC | dwBASICMIME_FLAGS_SAVE_UNCONVERTED_NATIVE_DATA, m_MimeStream);

                    }

                    catch (Exception ex)
                    {
                        // Stream or parsing errors are logged here and do not change the method's
                        // result.
                        m_objLogFile.LogError("LN8_5Writer", exceptionHeaders, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("LN8_5Writer", exceptionHeaders, ex);
            }

            // Returns true whenever a session exists. Errors inside are only logged.
            return true;

        }

        #endregion

        #region other members

        /// <summary>
        /// Method to add a Folder(New/Existing) to the evidence file
        /// </summary>
        /// <param name="p_objFolder">Folder object</param>
        /// <returns>True on success; otherwise false</returns>
        public override bool AddFolder(SysMessagingItems.Folder p_objFolder)
        {
            // Creates the folder path in the current mail database, starting an overflow file
            // first when the size limit is reached. Long segments and long paths are shortened
            // with the same rules Add applies, so items written later find the folder. Returns
            // true only when EnableFolder succeeded.
            NotesDatabase localBox = null;
            string folder = null;
            bool IsIssucess = false;
            bool IsLarger = false;
            string FolderName = "";

            try
            {
                if (p_objFolder != null)
                {
                    // The raw path from the folder object. It is cleaned by replaceCharacters
                    // after the database has been chosen.
                    folder = p_objFolder.m_folderPath;

                    if (m_LotusNotesSession != null)
                    {                                              
                        if (m_Size != 0)
                        {
                            // Zero means no limit, so with no limit IsLarger stays false and the
                            // current file is reused.
                            IsLarger = checkSize();
                        }

                        // createNSF is called even when the file is not full. With an open
                        // database it reopens the same path, so folders are always added to the
                        // current file.
                        localBox = createNSF(IsLarger);
                        // Encoded separators become "_" so they are not split into extra levels
                        // below.
                        folder = replaceCharacters(folder);

                        if (!string.IsNullOrEmpty(folder))
                        {
                            try
                            {
                                // The leading separator is not removed first. For example,
                                // "\Inbox\Sub" splits into "", "Inbox" and "Sub", giving
                                // "\\Inbox\Sub", which the trim below turns into "Inbox\Sub".
                                string[] arrayDirs = folder.Split(Path.DirectorySeparatorChar);

                                foreach (string directory in arrayDirs)
                                {
                                    byte[] byteDir = Encoding.UTF8.GetBytes(directory);
                                    if (byteDir.Length > 64)
                                    {
                                        string cpyDir = Encoding.UTF8.GetString(byteDir, 0, 62);
                                        FolderName = FolderName + Path.DirectorySeparatorChar + cpyDir;
                                    }
                                    else
                                        FolderName = FolderName + Path.DirectorySeparatorChar + directory;                         
                                }

                                // Leading and trailing separators are trimmed before measuring, so
                                // a path such as "\Inbox\" is measured as "Inbox".
                                FolderName = FolderName.Trim('\\');
                                byte[] byteString = Encoding.UTF8.GetBytes(FolderName);
                                if (byteString.Length > 130)
                                {
                                    string tempFinalString = @"\UpdatedFolder\" + FolderName.Substring(FolderName.LastIndexOf(@"\") + 1);
                                    // The long path is replaced by its last segment under
                                    // "UpdatedFolder". Add applies the same rule, so items for
                                    // this folder are filed there too.
                                    localBox.EnableFolder(tempFinalString.TrimStart('\\'));
                                    ExportFileInfo objExportFileInfo = new ExportFileInfo();
                                    objExportFileInfo.OriginalFileName = FolderName;
                                    objExportFileInfo.ChangedFileName = tempFinalString;
                                    if (onExportFileNameChanged != null)
                                    {
                                        // Listeners receive the trimmed original name and the
                                        // replacement with its leading separator.
                                        onExportFileNameChanged(objExportFileInfo);
                                    }
                                }
                                else
                                    localBox.EnableFolder(FolderName);
                                // Set only after EnableFolder returned, so an exception from it
                                // leaves the result false.
                                IsIssucess = true;
                            }
                            catch (Exception objException)
                            {
                                m_objLogFile.LogError("LN8_5Writer", "AddFolder", objException);
                            }
                        }
                        else
                        {
                            IsIssucess = false;
                            m_objLogFile.LogError("LN8_5Writer", "AddFolder", "Folder Name is null or empty.");
                        }
                    }
                    else
                    {
                        IsIssucess = false;
                        m_objLogFile.LogError("LN8_5Writer", "AddFolder", "Lotus notes session is null.");
                    }
                }
                else
                {
                    IsIssucess = false;
                    m_objLogFile.LogError("LN8_5Writer", "AddFolder", "Folder Name is null or empty.");
                }
              
            }
            catch (NSFWriterException ex)
            {
                // Unlike the item methods, here an NSFWriterException is logged and turned into
                // false, not rethrown.
                IsIssucess = false;
                m_objLogFile.LogError("LN8_5Writer", "AddFolder", ex);
            }
            catch (Exception objException)
            {
                IsIssucess = false;
                m_objLogFile.LogError("LN8_5Writer", "AddFolder", objException);
            }
            finally
            {
                // Clears the local reference only. The database itself stays open as
                // m_MailNotesDatabase.
                localBox = null;
                p_objFolder = null;

            }
            return IsIssucess;
        }

        /// <summary>
        /// Returns the GUID made in the constructor. It stays the same for the writer's whole
        /// lifetime.
        /// </summary>
        public override Guid GetWriterID()
        {
            return m_guid;
        }

        public override void Release()
        {
            // Releases the COM objects held by this writer, then removes the temporary Attach
            // folder next to the destination. Each release clears its field, so a second call
            // skips what is already gone.
            try
            {                
                // The session is static and shared by every instance. After one Release,
                // constructors of other writers find it null and throw SessionNull until
                // loadDominoAssembly runs again.
                if (m_LotusNotesSession != null)
                {
                    // ReleaseComObject drops the runtime wrapper's reference to the COM object.
                    // The field is then set to null so nothing uses the released wrapper.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_LotusNotesSession);
                    m_LotusNotesSession = null;
                }
                if (m_MailNotesDatabase != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_MailNotesDatabase);
                    m_MailNotesDatabase = null;
                }
                if (m_NamesNotesDatabase != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_NamesNotesDatabase);
                    m_NamesNotesDatabase = null;
                }
                if (m_JornalNotesDatabase != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_JornalNotesDatabase);
                    m_JornalNotesDatabase = null;
                }
                // Overflow names are built in the same directory as the first file, so this is the
                // folder the attachment helpers used.
                string part = Path.GetDirectoryName(m_DestionationPath);
                // Directory.Delete without recursion removes only an empty "Attach" folder. If
                // files remain, the exception is caught and logged.
                if(Directory.Exists(part + @"\Attach"))
                    Directory.Delete(part + @"\Attach");
            }            
            catch (Exception objException)
            {
                // Any failure stops the remaining releases and is only logged.
                m_objLogFile.LogError("LN8_5Writer", "Release", objException);
            }
        }

        #endregion
       
        #region methods

        /// <summary>
        /// To convert emlfile to individual properties and to write to the nsf evidence file.
        /// </summary>
        /// <param name="p_objMail">mail item</param>
        /// <param name="p_strEMLPath">EML path</param>
        /// <param name="p_strFolder">Folder path</param>
        /// <returns>True on success; otherwise false.</returns>
        private bool writeEMLtoNSF(Mail p_objMail, string p_strEMLPath, string p_strFolder)
        {
            // Runs the EML through MailManipulator's header mapping as a check, then writes the
            // caller's Mail through writeMailToNsf into the folder, which may be shortened here.
            string strFinalPath = string.Empty;
            string strDestinationPath = string.Empty;
            bool IsValid = true;
            string strFolderName = string.Empty;
            MailManipulator objMailManipulator = null;
            Mail objMail;

            try
            {
                char[] cDelim = new char[] { '\\' };
                // Empty entries are dropped, so "\Inbox\Sub\" gives "Inbox" and "Sub".
                string[] strFolders = p_strFolder.Split(cDelim, StringSplitOptions.RemoveEmptyEntries);
                // An empty or all-separator folder yields no segments, so this index throws and
                // the general catch below returns false.
                strFolderName = strFolders[strFolders.Length - 1];

                // A folder path over 120 characters is collapsed to its first two segments plus
                // "LongPath". For example, "Inbox\Projects\...\Deep" becomes
                // "Inbox\Projects\LongPath".
                if (p_strFolder.Length > 120)
                {
                    // The long-path rule needs at least two segments. A single segment longer than
                    // 120 characters makes this line throw, and the catch reports the mail as
                    // failed.
                    string strTobeAttachedPath = strFolders[0] + "\\" + strFolders[1];                    
                    p_strFolder = strTobeAttachedPath + Path.DirectorySeparatorChar +"LongPath";
                }
                if (!string.IsNullOrEmpty(p_strEMLPath))
                {                    
                    if (!string.IsNullOrEmpty(p_strFolder))
                    {
                        // In HTML mode nothing is written here, so the mail is reported as not
                        // written.
                        if (!m_IsHTML)
                        {
                            // A new manipulator per mail, so no state from an earlier mail reaches
                            // the mapping.
                            objMailManipulator = new MailManipulator();

                            // Default filter options, so attachments are not filtered during the
                            // mapping.
                            TORTEZA.MailExaminerCommon.AttachFilterOptions objAttachFilterOptions = new TORTEZA.MailExaminerCommon.AttachFilterOptions();

                            // The mail's ID is copied so the manipulator's mail refers to the same
                            // source item.
                            objMailManipulator.m_objMail.m_objMail_ID = p_objMail.m_objMail_ID;
                            // Maps the EML headers into the manipulator's own Mail. A false result
                            // stops the write, and nothing is stored for this mail.
                            IsValid = objMailManipulator.MailHeaderPropertiesMapping(p_strEMLPath, p_strFolder, null, objAttachFilterOptions);

                            if (IsValid)
                            {
                                objMail = objMailManipulator.m_objMail;

                                if (objMail != null)
                                {
                                    // The mail passed in by the caller is written, not objMail.
                                    // The mapping step only decides whether the write goes ahead.
                                    IsValid = writeMailToNsf(p_objMail, p_strFolder);
                                   

                                }
                                else
                                {
                                    IsValid = false;
                                    m_objLogFile.LogInformation("Mail object  is null");
                                }
                            }
                            else
                            {
                                IsValid = false;
                                m_objLogFile.LogInformation("unsuccesfull conversion eml to mail object(sysmesagingitem)");
                            }
                        }
                        else
                        {
                            IsValid = false;
                            m_objLogFile.LogInformation("MethodwriteEMLtoNSF writes no EML file in HTML mode");
                        }
                    }
                    else
                    {
                        IsValid = false;
                        m_objLogFile.LogInformation("MethodwriteEMLtoNSF parameters are empty or null");
                    }
                }
                else
                {
                    IsValid = false;
                    m_objLogFile.LogInformation("MethodwriteEMLtoNSF parameters are empty or null");
                }

            }
            catch (NSFWriterException nsfWriterEx)
            {
                // Passes NSFWriterException from writeMailToNsf, such as DatabaseNull, to Add,
                // which catches it and reports the mail as failed.
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                IsValid = false;
                m_objLogFile.LogError("LN8_5Writer", "writeEMLtoNSF", objException);
            }
            finally
            {
                objMailManipulator = null;
            }

            return IsValid;

        }

        /// <summary>
        /// To create a folder in the current NSF file.
        /// </summary>
        /// <param name="p_strFolder">Folder path</param>
        /// <returns>True on success; otherwise false</returns>
        private bool createFolder(string p_strFolder)
        {
            // Returns false when no mail database is open. EnableFolder errors are only logged.
            bool retVal = false;

            // Only EnableFolder is attempted. It creates the folder when it is missing.
            try
            {                                
                if (this.m_MailNotesDatabase != null)
                {   
                    this.m_MailNotesDatabase.EnableFolder(p_strFolder);
                    retVal = true;
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "createFolder", objException);
            }

            return retVal;
        }

        /// <summary>
        /// To create a new NSF file
        /// </summary>
        /// <param name="p_IsLarger">Flag indicating whether the filesize exceeds the limit or not</param>
        /// <returns>NSF file</returns>
        private NotesDatabase createNSF(bool p_IsLarger)
        {
            // Returns the database that new writes should go to, creating it from the mail
            // template when the file does not exist. With p_IsLarger it first moves
            // m_DestionationPath to the next free "(n)" name. Each branch that completes also
            // stores its result in m_MailNotesDatabase.
            NotesDatabase nsfLocBox = null;
            NotesDatabase nsfCopy = null;
            // Database class value passed to NSFDbCreate in every native create call of this
            // method.
            UInt32 DBCLASS_NOTEFILE = 0xFF01;

            string nsfTemplate = null;

            try
            {
                // Without a session nothing is opened, and null is returned after logging.
                if (m_LotusNotesSession != null)
                {
                    if (p_IsLarger)
                    {
                        string candidatePath = null;
                        string tempPath = null;
                        int overflowNumber = 0;

                        // The open database reference is dropped before a new name is chosen, so
                        // later writes go only to the new file.
                        m_MailNotesDatabase = null;

                        // The search starts from the current path, so a writer already on "Box(2)"
                        // tries "Box(2)" first and then "Box(1)", "Box(2)", "Box(3)" from the base
                        // name until one is free.
                        candidatePath = m_DestionationPath;
                        tempPath = Path.GetDirectoryName(m_DestionationPath);

                        // Finds the first free overflow name. With m_NSFFile "Box" and an existing
                        // "C:\Out\Box.nsf", this tries "C:\Out\Box(1)", then "C:\Out\Box(2)", and
                        // so on. The ".nsf" extension is added only for the existence check, so
                        // m_DestionationPath itself is stored without it.
                        while (File.Exists(candidatePath + ".nsf"))
                        {
                            candidatePath = tempPath + @"\" + m_NSFFile + "(" + (++overflowNumber) + ")";
                        }

                        m_DestionationPath = candidatePath;
                    }

                    // A Domino target is opened on the configured server. The overflow name chosen
                    // above is used as the server path.
                    if (m_IsDominoServer)
                    {
                        // On a Domino server the path is a server database path, opened without
                        // creating it. No template copy happens in this branch.
                        nsfLocBox = m_LotusNotesSession.GetDatabase(m_DominoServerName, m_DestionationPath, false);

                        m_MailNotesDatabase = nsfLocBox;
                    }
                    else
                    {
                        // A missing local file is created as a copy of the mail template.
                        if (!File.Exists(m_DestionationPath + ".nsf"))
                        {
                            // The template file name is read from the Notes environment variable
                            // named by this literal and trimmed before use.
                            nsfTemplate = CommonMessageLiterals.MailTemplate;
                            var templateRoute = m_LotusNotesSession.GetEnvironmentString(nsfTemplate, true);
                            nsfLocBox = m_LotusNotesSession.GetDatabase("", templateRoute.Trim(), false);
                            // The copy is made at the destination path with the configured size
                            // argument and becomes the database returned.
                            nsfCopy = nsfLocBox.CreateCopy("", m_DestionationPath, CommonMessageLiterals.Size);
                            // Every copied database gets the same fixed title.
                            nsfCopy.Title = CommonMessageLiterals.NSFTittle;
                            nsfLocBox = nsfCopy;
                            m_MailNotesDatabase = nsfLocBox;

                            // Besides the COM copy, the C API creates the file with ForceCreation
                            // and opens it. The handle goes to m_dbHandle1, which AddToView uses
                            // for native notes.
                            ushort result = NSFDbCreate(m_DestionationPath, DBCLASS_NOTEFILE, true);
                            ushort retVal = NSFDbOpen(m_DestionationPath, ref m_dbHandle1);
                        }
                        else
                        {
                            // The file exists but no database is open, so a new free name is
                            // chosen rather than reusing the existing file.
                            if (m_MailNotesDatabase == null)
                            {
                                    // Repeats the free-name search from the overflow branch above.
                                    // When the file exists and no database is open, it moves on to
                                    // a new name rather than adding to the existing file.
                                    string candidatePath = null;
                                    string tempPath = null;
                                    int overflowNumber = 0;

                                    m_MailNotesDatabase = null;

                                    candidatePath = m_DestionationPath;
                                    tempPath = Path.GetDirectoryName(m_DestionationPath);

                                    while (File.Exists(candidatePath + ".nsf"))
                                    {
                                        candidatePath = tempPath + @"\" + m_NSFFile + "(" + (++overflowNumber) + ")";
                                    }

                                    m_DestionationPath = candidatePath;

                                    nsfTemplate = CommonMessageLiterals.MailTemplate;
                                    var templateRoute = m_LotusNotesSession.GetEnvironmentString(nsfTemplate, true);
                                    nsfLocBox = m_LotusNotesSession.GetDatabase("", templateRoute.Trim(), false);

                                    // After the loop no file exists at the new name, so the
                                    // template copy is made there.
                                    if (!File.Exists(m_DestionationPath + ".nsf"))
                                    {
                                        nsfCopy = nsfLocBox.CreateCopy("", m_DestionationPath, CommonMessageLiterals.Size);
                                        nsfCopy.Title = CommonMessageLiterals.NSFTittle;
                                        nsfLocBox = nsfCopy;
                                    }

                                    // Stored as the current database, whether it is the new copy
                                    // or the template opened above.
                                    m_MailNotesDatabase = nsfLocBox;
                            }
                            else
                            {
                                // When a database is already open, the existing file is reopened
                                // by path.
                                nsfLocBox = m_LotusNotesSession.GetDatabase("", m_DestionationPath, false);

                                m_MailNotesDatabase = nsfLocBox;

                                // The native handle is opened again for the reopened path,
                                // replacing the value in m_dbHandle1.
                                ushort result = NSFDbCreate(m_DestionationPath, DBCLASS_NOTEFILE, true);
                                ushort retVal = NSFDbOpen(m_DestionationPath, ref m_dbHandle1);
                            }
                        }
                    }
                }
                else
                {
                    m_objLogFile.LogError("LN8_5Writer", "createNSF", "Lotus notes session is null.");
                }
            }
            catch (Exception objException)
            {
                // A template that was not copied is not returned, so no item is written into it.
                if (nsfTemplate != null && nsfCopy == null)
                    nsfLocBox = null;
                // The error is logged first, then the disk-full text decides whether listeners are
                // notified.
                m_objLogFile.LogError("LN8_5Writer", "createNSF", objException);
                // Matching is on the message text, so a disk-full error reported with other
                // wording does not raise the event.
                if (objException.Message.Contains("Insufficient disk space"))
                {
                    if (eDriveFullInfo != null)
                        eDriveFullInfo();
                }
            }

            // Can be null after an error or without a session. The write methods then throw
            // DatabaseNull.
            return nsfLocBox;

        }
        
        private NotesDatabase createNSF(bool p_IsLarger, Mode p_NSFFileMode)
        {
            // Used by the constructor. Same overflow search as the one-argument form. SingleNSF
            // creates a fresh file from the template every time; other modes open the Domino
            // database, create the file from the template, or reopen an existing file. This
            // overload only clears m_MailNotesDatabase and leaves storing the result to the
            // caller.
            string exceptionHeader = "createNSF";

            NotesDatabase nsfLocBox = null;
            NotesDatabase nsfCopy = null;
            string nsfTemplate = null;
            uint DBCLASS_NOTEFILE = 0xFF01;

            try
            {
                if (m_LotusNotesSession != null)
                {
                    // The constructor passes false, so this search runs only when the overload is
                    // called after a size check.
                    if (p_IsLarger)
                    {
                        string candidatePath = null;
                        string tempPath = null;
                        int overflowNumber = 0;

                        m_MailNotesDatabase = null;

                        candidatePath = m_DestionationPath;
                        tempPath = Path.GetDirectoryName(m_DestionationPath);

                        // Same free-name search as the single-argument createNSF. The loop stops
                        // at the first "(n)" suffix with no ".nsf" file, so earlier overflow files
                        // are never reused or overwritten.
                        while (File.Exists(candidatePath + ".nsf"))
                        {
                            candidatePath = tempPath + @"\" + m_NSFFile + "(" + (++overflowNumber) + ")";
                        }

                        m_DestionationPath = candidatePath;
                    }

                    if (p_NSFFileMode == Mode.SingleNSF)
                    {
                        string candidatePath = null;
                        string tempPath = null;
                        int overflowNumber = 0;

                        // Cleared here as well. The constructor assigns the returned copy to
                        // m_MailNotesDatabase afterwards.
                        m_MailNotesDatabase = null;

                        candidatePath = m_DestionationPath;
                        tempPath = Path.GetDirectoryName(m_DestionationPath);

                        // In SingleNSF mode this always picks a name with no existing ".nsf" file,
                        // even when the size limit is not reached. A second writer on the same
                        // destination therefore gets "Box(1)" and does not share "Box".
                        while (File.Exists(candidatePath + ".nsf"))
                        {
                            candidatePath = tempPath + @"\" + m_NSFFile + "(" + (++overflowNumber) + ")";
                        }

                        m_DestionationPath = candidatePath;


                        // The same template variable and copy steps as the local branch below.
                        // Only the choice of file name differs in SingleNSF mode.
                        nsfTemplate = CommonMessageLiterals.MailTemplate;
                        var templateRoute = m_LotusNotesSession.GetEnvironmentString(nsfTemplate, true);
                        nsfLocBox = m_LotusNotesSession.GetDatabase("", templateRoute.Trim(), false);
                        nsfCopy = nsfLocBox.CreateCopy("", m_DestionationPath, CommonMessageLiterals.Size);
                        nsfCopy.Title = CommonMessageLiterals.NSFTittle;
                        nsfLocBox = nsfCopy;

                        // After the COM copy exists, the C API call with ForceCreation and the
                        // open fill m_dbHandle1 for AddToView.
                        ushort result = NSFDbCreate(m_DestionationPath, DBCLASS_NOTEFILE, true);
                        ushort retVal = NSFDbOpen(m_DestionationPath, ref m_dbHandle1);
                    }
                    else
                    {
                        if (m_IsDominoServer)
                        {
                            // The Domino database is opened on the server without creating it. No
                            // template copy is made in this branch.
                            nsfLocBox = m_LotusNotesSession.GetDatabase(m_DominoServerName, m_DestionationPath, false);
                                
                            // The native handle is opened for the Domino path as well, for use by
                            // AddToView.
                            ushort retVal = NSFDbOpen(m_DestionationPath, ref m_dbHandle1);
                        }
                        else if (!File.Exists(m_DestionationPath))
                        {
                            nsfTemplate = CommonMessageLiterals.MailTemplate;
                            var templateRoute = m_LotusNotesSession.GetEnvironmentString(nsfTemplate, true);
                            nsfLocBox = m_LotusNotesSession.GetDatabase("", templateRoute.Trim(), false);
                            nsfCopy = nsfLocBox.CreateCopy("", m_DestionationPath, CommonMessageLiterals.Size);
                            nsfCopy.Title = CommonMessageLiterals.NSFTittle;
                            nsfLocBox = nsfCopy;

                            ushort result = NSFDbCreate(m_DestionationPath, DBCLASS_NOTEFILE, true);
                            ushort retVal = NSFDbOpen(m_DestionationPath, ref m_dbHandle1);
                        }
                        else
                        {
                                // An existing file is reopened by path, and its native handle is
                                // refreshed below.
                                nsfLocBox = m_LotusNotesSession.GetDatabase("", m_DestionationPath, false);

                                ushort result = NSFDbCreate(m_DestionationPath, DBCLASS_NOTEFILE, true);
                                ushort retVal = NSFDbOpen(m_DestionationPath, ref m_dbHandle1);
                        }
                    }   
                }
                else
                {
                    // Thrown inside the try but caught by the general catch below, so it is logged
                    // and not passed to the caller.
                    throw new NSFWriterException(NSFErrorCode.SessionNull);
                }
            }
            catch (Exception exObj)
            {
                // A template that was not copied is not returned, so no item is written into it.
                if (nsfTemplate != null && nsfCopy == null)
                    nsfLocBox = null;
                // Logged with the "createNSF" header, the same as the one-argument overload, so
                // log entries do not show which overload failed.
                m_objLogFile.LogError("LN8_5Writer", exceptionHeader, exObj);
                if (exObj.Message.Contains("Insufficient disk space"))
                {
                    if (eDriveFullInfo != null)
                        eDriveFullInfo();
                    // On disk-full this overload returns null after notifying listeners. For other
                    // errors it returns whatever was built before the failure, but no template.
                    return null;
                }
            }
            // Returned to the constructor, which stores it as the mail database, even when it is
            // null.
            return nsfLocBox;
        }

        /// <summary>
        /// To create a new Names NSF file.
        /// </summary>
        /// <param name="p_IsLarger">Flag indicating whether the filesize exceeds the limit or not</param>
        /// <returns>NSF file</returns>
        private NotesDatabase createNameNSF(bool p_IsLarger)
        {
            // Returns the names database for contacts, "<base>_Names.nsf" in the destination
            // directory. It is created from the personal address book template when missing and
            // opened otherwise. With p_IsLarger the next free "_Names(n).nsf" is chosen first.
            NotesDatabase nsfLocBox = null;
            NotesDatabase nsfCopy = null;
            string nsfTemplate = null;
            string nsfNamesTemplate = null;
            string destPath = null;
            string tempPath = null;

            try
            {
                // Overwritten two lines below. The names file does not share the mail file's path,
                // only its directory and base name.
                destPath = m_DestionationPath;
                tempPath = Path.GetDirectoryName(m_DestionationPath);
                // Contacts go to a separate "<base>_Names.nsf" when not on Domino. On overflow it
                // becomes "<base>_Names(1).nsf" and so on.
                destPath = tempPath + @"\" + m_NSFFile + "_Names.nsf";

                if (m_LotusNotesSession != null)
                {
                    if (p_IsLarger)
                    {
                        int overflowNumber = 0;
                        // Clears the names database before the free-name search, so a failed
                        // create leaves no stale reference behind.
                        m_NamesNotesDatabase = null;

                        // With "Box_Names.nsf" present, the search tries "Box_Names(1).nsf", then
                        // "Box_Names(2).nsf", and so on.
                        while (File.Exists(destPath))
                        {
                            destPath = tempPath + @"\" + m_NSFFile + "_Names(" + (++overflowNumber) + ").nsf";
                        }
                    }

                    if (!File.Exists(destPath))
                    {
                        nsfTemplate = CommonMessageLiterals.MailTemplate;
                        var templateRoute = m_LotusNotesSession.GetEnvironmentString(nsfTemplate, true);
                        nsfNamesTemplate = "pernames.ntf";
                        // The names database is copied from the personal address book template,
                        // not the mail template.
                        nsfLocBox = m_LotusNotesSession.GetDatabase("", nsfNamesTemplate, false);
                        nsfCopy = nsfLocBox.CreateCopy("", destPath, CommonMessageLiterals.Size);
                        nsfCopy.Title = CommonMessageLiterals.NSFNamesTittle;
                        nsfLocBox = nsfCopy;
                    }
                    else
                    {
                        // An existing names file is reused, so contacts from several writers with
                        // the same base name land in one file.
                        nsfLocBox = m_LotusNotesSession.GetDatabase("", destPath, false);
                    }
                }
                else
                {
                    // Unlike the two-argument createNSF, the NSFWriterException catch below passes
                    // this on to the caller.
                    throw new NSFWriterException(NSFErrorCode.SessionNull);
                }

            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                // A template that was not copied is not returned, so no item is written into it.
                if (nsfTemplate != null && nsfCopy == null)
                    nsfLocBox = null;
                m_objLogFile.LogError("LN8_5Writer", "createNameNSF", objException);
            }

            // Null after a failed copy. writeContactsToNsf then throws DatabaseNull.
            return nsfLocBox;
        }

        /// <summary>
        /// To create a journal NSF file
        /// </summary>
        /// <param name="p_IsLarger">Flag indicating whether the filesize exceeds the limit or not</param>
        /// <returns>NSF file</returns>
        private NotesDatabase createJournalNSF(bool p_IsLarger)
        {
            // Returns the journal database "<base>_Journal.nsf" in the destination directory. It
            // is copied from the notebook design template when missing and opened when present.
            // With p_IsLarger the first free "_Journal(n).nsf" is chosen first.
            NotesDatabase nsfLocBox = null;
            NotesDatabase nsfCopy = null;
            string nsfTemplate = "";

            try
            {

                // Replaced right away. Only the directory of the mail destination is kept.
                string destPath = m_DestionationPath;
                string tempPath = Path.GetDirectoryName(m_DestionationPath);

                // Journal entries go to "<base>_Journal.nsf", copied from the notebook template.
                destPath = tempPath + @"\" + m_NSFFile + "_Journal.nsf";

                if (m_LotusNotesSession != null)
                {
                    if (p_IsLarger)
                    {
                        int overflowNumber = 0;
                        // On overflow the search starts from "<base>_Journal.nsf" and takes the
                        // first free "<base>_Journal(n).nsf"; the mail destination path is kept.
                        while (File.Exists(destPath))
                        {
                            destPath = tempPath + @"\" + m_NSFFile + "_Journal(" + (++overflowNumber) + ").nsf";
                        }
                    }

                    if (!File.Exists(destPath))
                    {
                        // The design template is opened by file name. The environment lookup below
                        // does not change which template is copied.
                        string nsfDesignTemplate = "notebook9.ntf";
                        nsfTemplate = CommonMessageLiterals.JournalTemplate;

                        var templateRoute = m_LotusNotesSession.GetEnvironmentString(nsfTemplate,true);

                        // GetDatabase with an empty server opens the template from the local Notes
                        // data directory.
                        nsfLocBox = m_LotusNotesSession.GetDatabase("", nsfDesignTemplate, false);

                        try
                        {                                                                                                              
                            // A failed copy returns no database, so no entry is written into
                            // the template itself.
                            nsfCopy = nsfLocBox.CreateCopy("", destPath, CommonMessageLiterals.Size);
                            nsfCopy.Title = CommonMessageLiterals.NSFJournalTittle;
                            nsfLocBox = nsfCopy;
                            string filepath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                        }
                        catch (Exception exObj)
                        {
                            // If the copy succeeded but setting the title failed, the copy is
                            // still returned. If the copy itself failed, null is returned.
                            nsfLocBox = nsfCopy;
                            m_objLogFile.LogError("LN8_5Writer", "createJournalNSF", exObj);
                        }
                    }
                    else
                    {
                        // An existing journal file is reopened, so later entries are added to it.
                        nsfLocBox = m_LotusNotesSession.GetDatabase("", destPath, false);                       
                    }
                }
                else
                {
                    throw new NSFWriterException(NSFErrorCode.SessionNull);
                }

            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                // Exceptions that reach this catch are thrown before nsfLocBox is assigned, so
                // this path returns null.
                m_objLogFile.LogError("LN8_5Writer", "createJournalNSF", objException);
            }

            return nsfLocBox;
        }

        /// <summary>
        /// To convert and copy the ContactItem to the nsf
        /// </summary>
        /// <param name="p_objContacts">ContactItem</param>
        /// <param name="p_strDestinationPath">Destination paath</param>
        /// <param name="p_strContactsCount">Contacts count</param>
        /// <param name="p_strFolder">Folder path</param>
        /// <returns>True on success; otherwise false</returns>
        private bool writeContactsToNsf(ContactItem p_objContacts, string p_strDestinationPath, string p_strContactsCount, string p_strFolder)
        {
            // Writes a contact into the names database, or into createNSF's database on a Domino
            // target, and files it under "<base>\<folder>". Returns false for an empty folder or a
            // failed property step, and throws DatabaseNull when no database can be opened.
            string replace = "";
            string toTrim = null;
            bool isValid = true;
            bool IsLarger = false;

            try
            {
                // A size limit of zero means no limit, so checkSize is skipped and the current
                // database is kept.
                if (m_Size != 0)
                {
                    IsLarger = checkSize();
                }
                // A non-short-circuit OR: the database is created when none is open or when the
                // current file reached the size limit.
                if (m_NamesNotesDatabase == null | IsLarger)
                {
                    // On Domino, createNSF also replaces m_MailNotesDatabase, so the names and
                    // mail fields then hold the same database.
                    if(m_IsDominoServer)
                        m_NamesNotesDatabase = createNSF(IsLarger);
                    else
                        m_NamesNotesDatabase = createNameNSF(IsLarger);
                }
                if (m_NamesNotesDatabase != null)
                {
                    
                    // Removes separators at both ends, so "\Contacts\" becomes "Contacts".
                    p_strFolder = p_strFolder.TrimStart('\\').TrimEnd('\\');

                    // Folder names for the names database are prefixed with the base file name.
                    // For example, "Contacts" becomes "Box\Contacts".
                    string FolderPath = m_NSFFile + @"\" + p_strFolder;

                    if (!string.IsNullOrEmpty(FolderPath))
                    {
                    // With an empty folder, "Box\" trims to "Box", so the contact is filed in a
                    // folder named after the base file.
                    toTrim = FolderPath.Trim('\\');
                    replace = replaceCharacters(toTrim);
                    }
                    else
                    {
                        m_objLogFile.LogInformation("FOLDER PATH EMPTY");
                        isValid = false;
                        return isValid;
                    }

                    // The document is created in the names database, but filing happens through
                    // the mail database in assigningPropertiesToContactDoc.
                    NotesDocument contactDoc = m_NamesNotesDatabase.CreateDocument();

                    if (contactDoc != null)
                        isValid = assigningPropertiesToContactDoc(contactDoc, p_objContacts, replace);
                    else
                        m_objLogFile.LogError("LN8_5Writer", "writeContactsToNsf", "Document Null");

                }
                else
                {
                    isValid = false;
                    // The catch below rethrows this, and Add catches it and reports the contact as
                    // failed.
                    throw new NSFWriterException(NSFErrorCode.DatabaseNull);
                }
            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                isValid = false;
                m_objLogFile.LogError("LN8_5Writer", "writeContactsToNsf", objException);
            }
            return isValid;
        }

        private bool writeContactsToNsfNew(ContactItem p_objContacts, string p_strDestinationPath, string p_strContactsCount, string p_strFolder)
        {
            // The contact writer that Add uses. It follows the same steps as writeContactsToNsf,
            // but the document goes into the current mail database and the folder is not prefixed
            // with the base name.
            string replace = "";
            string toTrim = null;
            bool isValid = true;
            bool IsLarger = false;

            try
            {
                // Checked before each contact, so the contact that crosses the limit still goes
                // into the old file and the next one starts the new file.
                if (m_Size != 0)
                {
                    IsLarger = checkSize();
                }
                // Contacts written through this method go into the mail database, not the names
                // database.
                if (m_MailNotesDatabase == null | IsLarger)
                {
                    if (m_IsDominoServer)
                        m_MailNotesDatabase = createNSF(IsLarger);
                    else
                        m_MailNotesDatabase = createNSF(IsLarger);
                }
                if (m_MailNotesDatabase != null)
                {

                    // Separators at both ends are removed before the empty check, so a folder of
                    // only "\" counts as empty.
                    p_strFolder = p_strFolder.TrimStart('\\').TrimEnd('\\');

                    string FolderPath = p_strFolder;

                    if (!string.IsNullOrEmpty(FolderPath))
                    {
                        toTrim = FolderPath.Trim('\\');
                        replace = replaceCharacters(toTrim);
                    }
                    else
                    {
                        // An empty folder ends the method before any document is created, so
                        // nothing is left behind in the database.
                        m_objLogFile.LogInformation("FOLDER PATH EMPTY");
                        isValid = false;
                        return isValid;
                    }
                    // Created in m_MailNotesDatabase, the same database
                    // assigningPropertiesToContactDoc enables the folder in.
                    NotesDocument contactDoc = m_MailNotesDatabase.CreateDocument();
                    if (contactDoc != null)
                        isValid = assigningPropertiesToContactDoc(contactDoc, p_objContacts, replace);
                    else
                        m_objLogFile.LogError("LN8_5Writer", "writeContactsToNsf", "Document Null");

                }
                else
                {
                    isValid = false;
                    // No database could be opened. The NSFWriterException catch passes this on to
                    // Add.
                    throw new NSFWriterException(NSFErrorCode.DatabaseNull);
                }
            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                isValid = false;
                m_objLogFile.LogError("LN8_5Writer", "writeContactsToNsf", objException);
            }
            return isValid;
        }

        /// <summary>
        /// To convert and copy the Contact group item to the nsf
        /// </summary>
        /// <param name="p_objContacts">Contact group object</param>
        /// <param name="p_strDestinationPath">Destination path</param>
        /// <param name="p_strContactsCount">Contacts count</param>
        /// <param name="p_strFolder">Folder path</param>
        /// <returns>True on success; otherwise false</returns>
        private bool writeContactsGroupToNsf(DistListItem p_objContacts, string p_strDestinationPath, string p_strContactsCount, string p_strFolder)
        {
            // Writes a contact group into the current mail database and files it in the given
            // folder, starting an overflow file first when the size limit is reached.
            string replace = "";
            string toTrim = null;
            bool isValid = true;
            bool IsLarger = false;
            try
            {
                if (m_Size != 0)
                {
                    IsLarger = checkSize();
                }
                // The non-short-circuit OR evaluates both sides. A new database is opened when
                // none is open or when the file is full.
                if (m_MailNotesDatabase == null | IsLarger)
                {
                    if (m_IsDominoServer)
                        m_MailNotesDatabase = createNSF(IsLarger);
                    else
                        m_MailNotesDatabase = createNSF(IsLarger);
                }
                if (m_MailNotesDatabase != null)
                {
                    // The cleaned folder is used both as the filing folder and as the folder
                    // enabled in the mail database.
                    p_strFolder = p_strFolder.TrimStart('\\').TrimEnd('\\');

                    string FolderPath = p_strFolder;

                    if (!string.IsNullOrEmpty(FolderPath))
                    {
                    toTrim = FolderPath.Trim('\\');
                    replace = replaceCharacters(toTrim);
                    }
                    else
                    {
                        m_objLogFile.LogInformation("PATH IS EMPTY");
                        isValid = false;
                        return isValid;
                    }

                    // The group document lives in the mail database, next to mails and tasks.
                    NotesDocument contactsDoc = m_MailNotesDatabase.CreateDocument();

                    if (contactsDoc != null)
                        isValid = assigningPropertiesToContactGroupDoc(contactsDoc, p_objContacts, replace);
                    else
                        m_objLogFile.LogError("LN8_5Writer", "writeContactsGroupToNsf", "Document Null");
                }
                else
                {
                    isValid = false;
                    // Rethrown by the catch below, and reported as a failure by Add.
                    throw new NSFWriterException(NSFErrorCode.DatabaseNull);
                }

            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "writeContactsGroupToNsf", objException);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// To convert and copy the TaskItem to the nsf
        /// </summary>
        /// <param name="obj_Task">Task item</param>
        /// <param name="p_strDestinationPath">Destination path</param>
        /// <param name="p_strTaskCount">Task count</param>
        /// <param name="p_strFolderName">Folder path</param>
        /// <returns>True on success; otherwise false</returns>
        private bool writeTaskToNsf(TaskItem obj_Task, string p_strDestinationPath, string p_strTaskCount, string p_strFolderName)
        {
            // Writes a task into the current mail database and files it under the given folder,
            // starting an overflow file first when the size limit is reached.
            string replace = "";
            string toTrim = null;
            bool isValid = true;
            bool IsLarger = false;
            try
            {
                if (m_Size != 0)
                {
                    IsLarger = checkSize();
                }
                // createNSF with IsLarger false reuses or reopens the current path. With true it
                // moves to the next "(n)" file.
                if (m_MailNotesDatabase == null | IsLarger)
                {
                    m_MailNotesDatabase = createNSF(IsLarger);
                }
                if (m_MailNotesDatabase != null)
                {
                    // The folder comes from the last argument. The destination and count arguments
                    // are not read.
                    p_strFolderName = p_strFolderName.TrimStart('\\').TrimEnd('\\');

                    string FolderPath = p_strFolderName;

                    if (!string.IsNullOrEmpty(FolderPath))
                    {
                        toTrim = FolderPath.Trim('\\');
                        replace = replaceCharacters(toTrim);
                    }
                    else
                    {
                        m_objLogFile.LogInformation("FOLDER PATH EMPTY");
                        isValid = false;
                        return isValid;
                    }


                    // Created in the mail database, which is also where
                    // assigningPropertiesToTaskDoc enables the folder.
                    NotesDocument contactsDoc = m_MailNotesDatabase.CreateDocument();

                    if (contactsDoc != null)
                        isValid = assigningPropertiesToTaskDoc(contactsDoc, obj_Task, replace);
                    else
                        m_objLogFile.LogError("LN8_5Writer", "writeTaskToNsf", "Document Null");
                }
                else
                {
                    isValid = false;
                    throw new NSFWriterException(NSFErrorCode.DatabaseNull);
                }

            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "writeTaskToNsf", objException);
                isValid = false;
            }

            return isValid;
        }
      
        /// <summary>
        /// To convert and copy the AppointMentItem to the nsf
        /// </summary>
        /// <param name="p_objCal">AppointmentItem</param>
        /// <param name="p_strFolder">Folder path</param>
        /// <returns>True on success; otherwise false</returns>
        private bool writeCalsToNsf(AppointmentItem p_objCal, string p_strFolder)
        {
            // Writes an appointment into the current mail database and files it in the given
            // folder, starting an overflow file first when the size limit is reached.
            string replace = "";
            string toTrim = null;
            bool isValid = true;
            bool IsLarger = false;
            try
            {
                if (m_Size != 0)
                {
                    IsLarger = checkSize();
                }
                if (m_MailNotesDatabase == null | IsLarger)
                {
                    m_MailNotesDatabase = createNSF(IsLarger);
                }
                if (m_MailNotesDatabase != null)
                {
                    // Separators at both ends are removed, so "\Calendar\" is filed as "Calendar".
                    p_strFolder = p_strFolder.TrimStart('\\').TrimEnd('\\');

                    string FolderPath = p_strFolder;

                    if (!string.IsNullOrEmpty(FolderPath))
                    {
                    toTrim = FolderPath.Trim('\\');
                    replace = replaceCharacters(toTrim);
                    }
                    else
                    {
                        m_objLogFile.LogInformation("path is empty");
                        isValid = false;
                        return isValid;
                    }

                    // The calendar document goes into the same database as mails and tasks.
                    NotesDocument contactsDoc = m_MailNotesDatabase.CreateDocument();

                    if (contactsDoc != null)
                        isValid = assigningPropertiesToCalDoc(contactsDoc, p_objCal, replace);
                    else
                        m_objLogFile.LogError("LN8_5Writer", "writeCalsToNsf", "Document Null");
                }
                else
                {
                    isValid = false;
                    throw new NSFWriterException(NSFErrorCode.DatabaseNull);
                }
            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                isValid = false;
                m_objLogFile.LogError("LN8_5Writer", "writeCalsToNsf", objException);
            }

            return isValid;
        }

        /// <summary>
        /// To convert and copy the journalitem to the nsf
        /// </summary>
        /// <param name="p_objJournal">JournalItem</param>
        /// <param name="p_strDestinationPath">Destination path</param>
        /// <param name="p_strJourCount">Journal count</param>
        /// <param name="p_strFolder">Folder path</param>
        /// <returns>True on success; otherwise false</returns>
        private bool writeJourToNsf(JournalItem p_objJournal, string p_strDestinationPath, string p_strJourCount, string p_strFolder)
        {
            // Writes a journal entry into the journal database, or into createNSF's database on a
            // Domino target, and files it in the given folder.
            string replace = "";
            string toTrim = null;
            bool isValid = true;
            bool IsLarger = false;

            try
            {
                if (m_Size != 0)
                {
                    IsLarger = checkSize();
                }
                if (m_JornalNotesDatabase == null | IsLarger)
                {
                    // On Domino, createNSF also sets m_MailNotesDatabase, so journal and mail
                    // documents share one database there.
                    if (m_IsDominoServer)
                        m_JornalNotesDatabase = createNSF(IsLarger);
                    else
                        m_JornalNotesDatabase = createJournalNSF(IsLarger);
                }
                if (m_JornalNotesDatabase != null)
                {
                    p_strFolder = p_strFolder.TrimStart('\\').TrimEnd('\\');

                    string FolderPath = p_strFolder;

                    if (!string.IsNullOrEmpty(FolderPath))
                    {
                    toTrim = FolderPath.Trim('\\');
                    replace = replaceCharacters(toTrim);
                    }
                    else
                    {
                        // An empty folder returns false here without a log entry, unlike the other
                        // writers.
                        isValid = false;
                        return isValid;
                    }
                    NotesDocument Doc = m_JornalNotesDatabase.CreateDocument();

                    if (Doc != null)
                        isValid = assigningPropertiesToJourDoc(Doc, p_objJournal, replace);
                    else
                        m_objLogFile.LogError("LN8_5Writer", "writeJourToNsf", "Document Null");

                }
                else
                {
                    isValid = false;
                    throw new NSFWriterException(NSFErrorCode.DatabaseNull);
                }
            }
            catch (NSFWriterException nsfWriterEx)
            {
                // The result is set to false before rethrowing, though the caller sees only the
                // exception.
                isValid = false;
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                isValid = false;
                m_objLogFile.LogError("LN8_5Writer", "writeJourToNsf", objException);
            }

            return isValid;
        }

        /// <summary>
        /// To convert and copy the MailItem to the nsf
        /// </summary>
        /// <param name="p_objMail">Mail item</param>
        /// <param name="p_FolderPath">Folder path</param>
        /// <returns>True on success; otherwise false</returns>
        private bool writeMailToNsf(Mail p_objMail, string p_FolderPath)
        {
            // Writes a property-built Mail into the current mail database, starting an overflow
            // file first when the size limit is reached. The trimmed folder is passed on as well,
            // so the date rules can read its last segment.
            bool IsSuccess = true;
            string toTrim = null;
            string replace = null;
            string folder = null;
            bool IsLarger = false;
            try
            {
                        if (m_Size != 0)
                        {
                            IsLarger = checkSize();
                        }
                        // A size check happens before every mail, so the mail that crosses the
                        // limit goes into the old file.
                        if (m_MailNotesDatabase == null | IsLarger)
                        {
                            m_MailNotesDatabase = createNSF(IsLarger);
                        }
                        if (m_MailNotesDatabase != null)
                        {                            
                            // Removes separators at both ends. "\Inbox\Sent\" becomes
                            // "Inbox\Sent", whose last segment selects the Sent date rule later.
                            p_FolderPath = p_FolderPath.TrimStart('\\').TrimEnd('\\');

                            folder = p_FolderPath;

                            if (!string.IsNullOrEmpty(folder))
                            {
                                toTrim = folder.Trim('\\');
                                // The replaced form is the folder the mail is filed in. The
                                // unreplaced form only drives the date rules.
                                replace = replaceCharacters(toTrim);
                            }
                            else
                            {
                                m_objLogFile.LogInformation("writeMailToNsf() ->PATH IS EMPTY");
                                IsSuccess = false;
                                return IsSuccess;
                            }

                            // A new document in the current mail database. It is released at the
                            // end of assigningPropertiesToMailDoc.
                            NotesDocument mailDoc = m_MailNotesDatabase.CreateDocument();

                            if (mailDoc != null)
                                IsSuccess = assigningPropertiesToMailDoc(mailDoc, p_objMail, replace, p_FolderPath);
                            else
                                m_objLogFile.LogError("LN8_5Writer", "writeMailToNsf", "Document Null");
                        }
                        else
                        {
                            IsSuccess = false;
                            // Rethrown by the catch below, and reported as a failure by Add or
                            // writeEMLtoNSF.
                            throw new NSFWriterException(NSFErrorCode.DatabaseNull);
                        }                    
            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "writeMailToNsf", objException);
            }

            return IsSuccess;
        }

        /// <summary>
        /// To check the filesize
        /// </summary>        
        /// <returns>True if size exceeds; otherwise false.</returns>
        private bool checkSize()
        {
            try
            {
                long len = 0;

                // m_DestionationPath is stored without its extension, so the length is read from
                // that path with ".nsf" added. If no file exists there, the method returns false
                // and no overflow file is started.
                if (File.Exists(m_DestionationPath + ".nsf"))
                {
                    FileInfo NSFFile = new FileInfo(m_DestionationPath + ".nsf");
                    len = NSFFile.Length;
                    // The file counts as full once its length reaches the limit, not only when it
                    // passes it. With m_Size 1048576, a file of exactly 1048576 bytes already
                    // returns true.
                    if (!(len < m_Size))
                    {
                        return true;
                    }
                }
            }
            catch (Exception objException)
            {
                // A file read error is logged and counts as not full, so writing continues in the
                // current file.
                m_objLogFile.LogError("LN8_5Writer", "CheckSize", objException);
            }

            return false;
        }

       
        /// <summary>
        /// To Iterate Properties from ContactItem to NotesDocument object.
        /// KEY to code : CommonContactsLiterals (value = (Item names in MetaData))
        ///               CommonItemLiterals  (for common items).
        /// </summary>
        /// <param name="MailDoc">contactitem item</param>
        /// <param name="p_objContacts">Contact item</param>
        /// <param name="p_replace"></param>
        /// <returns>True on success; otherwise false.</returns>
        private bool assigningPropertiesToContactDoc(NotesDocument MailDoc, ContactItem p_objContacts, string p_replace)
        {
            // Copies contact fields into a "Person" document, embeds attachments, saves it and
            // files it in p_replace. Empty fields are skipped by assigningPropertiesToMail, which
            // only logs them.
            NotesRichTextItem AtchMentObj = null;
            NotesEmbeddedObject EmbdObj = null;
            bool isValid = true;

            try
                {
                    // The folder must be non-empty, because the document is filed in it after
                    // saving.
                    if (MailDoc != null && !string.IsNullOrEmpty(p_replace))
                    {
                        // Type and Form are both "Person", so the document opens with the person
                        // form.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Type, "Person");
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Form, "Person");

                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.FirstName, p_objContacts.FirstName);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.MiddleInitial, p_objContacts.MiddleName);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.LastName, p_objContacts.LastName);
                        // The nickname is stored as the alternate full name.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.AltFullName, p_objContacts.NickName);

                        // The contact's body text becomes the comment item.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.Comment, p_objContacts.Body);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.Department, p_objContacts.Department);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.CompanyName, p_objContacts.CompanyName);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.JobTitle, p_objContacts.JobTitle);

                        // The primary number fills two items: PhoneNumber_6 here and PhoneNumber
                        // below.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.PhoneNumber_6, p_objContacts.PrimaryTelephoneNumber);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OfficePhoneNumber, p_objContacts.BusinessTelephoneNumber);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OfficeFaxPhoneNumber, p_objContacts.BusinessFaxNumber);

                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OfficeCity, p_objContacts.BusinessAddressCity);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OfficeZip, p_objContacts.BusinessAddressPostalCode);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OfficeState, p_objContacts.BusinessAddressState);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OfficeStreetAddress, p_objContacts.BusinessAddressStreet);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OfficeCountry, p_objContacts.BusinessAddressCountry);

                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.PhoneNumber, p_objContacts.PrimaryTelephoneNumber);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.HomePhoneNumber2, p_objContacts.Home2TelephoneNumber);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.HomeFaxPhoneNumber, p_objContacts.HomeFaxNumber);

                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.City, p_objContacts.HomeAddressCity);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.Country, p_objContacts.HomeAddressCountry);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.Zip, p_objContacts.HomeAddressPostalCode);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.State, p_objContacts.HomeAddressState);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.StreetAddress, p_objContacts.HomeAddressStreet);

                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OtherCity, p_objContacts.OtherAddressCity);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OtherCountry, p_objContacts.OtherAddressCountry);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OtherZip, p_objContacts.OtherAddressPostalCode);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OtherState, p_objContacts.OtherAddressState);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.OtherStreetAddress, p_objContacts.OtherAddressStreet);

                        // The third email goes to MailAddress, while the first and second fill
                        // both the display email items and the two misc phone items.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.MailAddress, p_objContacts.Email3Address);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.dspEmail1, p_objContacts.Email1Address);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.dspEmail2, p_objContacts.Email2Address);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.MiscPhone1, p_objContacts.Email1Address);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.MiscPhone2, p_objContacts.Email2Address);

                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.CellPhoneNumber, p_objContacts.MobileTelephoneNumber);

                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.Spouse, p_objContacts.Spouse);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.ManagerName, p_objContacts.ManagerName);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.AssistantName, p_objContacts.AssistantName);

                        // DateTime.MinValue stands for no birthday, and no item is written for it.
                        if (p_objContacts.Birthday != DateTime.MinValue)
                            MailDoc.AppendItemValue(CommonContactsLiterals.BirthdayDate, p_objContacts.Birthday);

                        // Same rule for the anniversary: MinValue writes nothing.
                        if (p_objContacts.Anniversary != DateTime.MinValue)
                            MailDoc.AppendItemValue(CommonContactsLiterals.AniversryDate, p_objContacts.Anniversary);


                        if (p_objContacts.Attachments != null)
                        {
                            if (p_objContacts.Attachments.Count > 0)
                            {
                                // One rich text item holds all attachments of this contact.
                                AtchMentObj = MailDoc.CreateRichTextItem(CommonItemLiterals.Attachment);
                              

                                for (int index = 0; index < p_objContacts.Attachments.Count; index++)
                                {
                                    try
                                    {
                                        // Each attachment has its own try, so one failing file
                                        // does not stop the others.
                                        Attachment attachment = (Attachment)p_objContacts.Attachments[index];
                                        // Each attachment is written to an "Attach" folder next to
                                        // the destination, embedded, then deleted. Files with the
                                        // same name are handled one at a time, so they do not
                                        // collide.
                                        string tempAttProperty = Path.GetDirectoryName(m_DestionationPath);
                                        tempAttProperty = tempAttProperty + Path.DirectorySeparatorChar + "Attach";

                                        if (!Directory.Exists(tempAttProperty))
                                        {
                                            Directory.CreateDirectory(tempAttProperty);
                                        }

                                        // Keeps only the file-name part inside the Attach folder
                                        // and throws for an empty or dot name, which this
                                        // attachment's catch logs.
                                        tempAttProperty = getAttachmentFilePath(tempAttProperty, attachment.FileName);

                                        // The attachment's bytes as an array, written to disk so
                                        // EmbedObject can read the file.
                                        byte[] binData = attachment.AsArray;

                                        try
                                        {
                                            // A write failure is only logged. EmbedObject then
                                            // runs on the missing file, and its own exception
                                            // skips this attachment.
                                            System.IO.File.WriteAllBytes(tempAttProperty, binData);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToContactDoc", "Exception in write bytes", ex);
                                        }

                                        // EmbedObject reads the file from disk, so it must run
                                        // after the write and before the delete below.
                                        EmbdObj = AtchMentObj.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", tempAttProperty, CommonItemLiterals.Attachment);

                                        // Deleting after embedding keeps the Attach folder empty,
                                        // which lets Release remove it.
                                        if (File.Exists(tempAttProperty))
                                            File.Delete(tempAttProperty);

                                    }
                                    catch (Exception objException)
                                    {
                                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToContactDoc", objException);
                                    }
                                }
                            }
                        }

                        // Saved with mark-read true, so the contact appears as read in the new
                        // database.
                        MailDoc.Save(false, false, true);
                        // EnableFolder is called on the mail database even when the document was
                        // created in the names database.
                        this.m_MailNotesDatabase.EnableFolder(p_replace);
                        MailDoc.PutInFolder(p_replace);

                        // Returns from inside the branch. The end of the method is reached only
                        // through the else branch or the catch.
                        return true;
                    }
                    else
                    {
                        isValid = false;
                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToContactDoc", "DOCUMENT is null OR FOLDERPATH is null");
                    }
                }
                catch (Exception objException)
                {
                    m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToContactDoc", objException);
                    isValid = false;
                }

            return isValid;
        }

        /// <summary>
        /// To convert and copy the ContactGroupItem to the nsf
        /// </summary>
        /// <param name="MailDoc">contact group item doc</param>
        /// <param name="p_objContactGroup">contactgroup item</param>
        /// <param name="p_replace"></param>
        /// <returns></returns>
        private bool assigningPropertiesToContactGroupDoc(NotesDocument MailDoc, DistListItem p_objContactGroup, string p_replace)
        {
            // Writes a contact group as a "Group" document with its list name and display name,
            // saves it and files it in p_replace. Groups carry no attachments here.
            bool isValid = true;

            try
            {
                    if (MailDoc != null && !string.IsNullOrEmpty(p_replace))
                    {
                        // Type and Form take the group literal, so Notes opens it with the group
                        // form.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Type, CommonContactsLiterals.Group);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Form, CommonContactsLiterals.Group);

                        // The distribution list name becomes the group's list name.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.ListName, p_objContactGroup.DLName);
                        // DisplayName must be present in the custom properties. A missing key
                        // throws, which is logged and reported as failure.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonContactsLiterals.DisplayName, p_objContactGroup.m_objCustomPropertiesHash["DisplayName"].ToString());

                        MailDoc.Save(false, false, true);
                        // The folder is enabled in the mail database, where
                        // writeContactsGroupToNsf created the document.
                        this.m_MailNotesDatabase.EnableFolder(p_replace);
                        MailDoc.PutInFolder(p_replace);
                    }
                    else
                    {
                        isValid = false;
                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToContactGroupDoc", "DOCUMENT is null OR FOLDERPATH is null");
                    }

                }
                catch (Exception objException)
                {
                    m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToContactGroupDoc", objException);
                    isValid = false;
                }

            return isValid;
        }

        /// <summary>
        /// To Iterate Properties from TaskItem to NotesDocument object.
        /// KEY to code : CommonTaskLiterals (value = (Item names in MetaData))
        ///               CommonItemLiterals  (for common items).
        /// </summary>
        /// <param name="TaskDoc">TaskDoc to be modified</param>
        /// <param name="obj_Task">TaskItem object</param>
        /// <param name="p_replace"></param>
        /// <returns>true on success; otherwise false</returns>
        private bool assigningPropertiesToTaskDoc(NotesDocument TaskDoc, TaskItem obj_Task, string p_replace)
        {
            // Copies subject, body, dates, sender, importance and attachments into a "Task"
            // document, saves it and files it in p_replace.
            bool isValid = true;

            try
            {
                NotesRichTextItem AtchMentionObj = null;
                NotesEmbeddedObject EmbdObj = null;
                    if (TaskDoc != null && !string.IsNullOrEmpty(p_replace))
                    {
                        // An empty subject adds no subject item and only logs the field name.
                        TaskDoc = assigningPropertiesToMail(TaskDoc, CommonItemLiterals.Subject, obj_Task.Subject);

                        // The body rich text item is created even when the task has no body text.
                        NotesRichTextItem bodyItem = TaskDoc.CreateRichTextItem(CommonItemLiterals.Body);
                        bodyItem.AppendText(obj_Task.Body);

                        TaskDoc = assigningPropertiesToMail(TaskDoc, CommonItemLiterals.Form, "Task");


                        // Compared with the current time only, so any date, including
                        // DateTime.MinValue, is written unless it equals the exact moment of the
                        // check.
                        if (obj_Task.StartDate != DateTime.Now)
                        {
                            TaskDoc.AppendItemValue(CommonItemLiterals.STARTDATE, obj_Task.StartDate);
                        }

                        if (obj_Task.DueDate != DateTime.Now)
                        {
                            TaskDoc.AppendItemValue(CommonTaskLiterals.DueDate, obj_Task.DueDate);
                        }

                        // The sender address becomes From only when it is present.
                        if (!string.IsNullOrEmpty(obj_Task.SenderEmailAddress))
                        {
                            TaskDoc.AppendItemValue(CommonItemLiterals.From, obj_Task.SenderEmailAddress);
                        }

                        // Negative importance values skip the switch, so no importance item is
                        // written.
                        if (obj_Task.Importance >= 0)
                        {
                            switch (obj_Task.Importance)
                            {
                                // Only Low and High produce a task importance item. Other values
                                // leave it unset.
                                case ((int)ImportanceType.Low):
                                    {
                                        TaskDoc.AppendItemValue(CommonTaskLiterals.Importance, "3");
                                        break;
                                    }

                                case ((int)ImportanceType.High):
                                    {
                                        TaskDoc.AppendItemValue(CommonTaskLiterals.Importance, "1");
                                        break;
                                    }
                             }
                        }

                        if (obj_Task.Attachments != null)
                        {
                            if (obj_Task.Attachments.Count > 0)
                            {
                                // A rich text item is created only when there is at least one
                                // attachment.
                                AtchMentionObj = TaskDoc.CreateRichTextItem("Attachment");
                                

                                for (int index = 0; index < obj_Task.Attachments.Count; index++)
                                {
                                    try
                                    {
                                        Attachment attachment = (Attachment)obj_Task.Attachments[index];
                                        // The temporary folder sits next to the current
                                        // destination, which after overflow is the same directory.
                                        string tempAttProperty = Path.GetDirectoryName(m_DestionationPath);
                                        tempAttProperty = tempAttProperty + Path.DirectorySeparatorChar + "Attach";

                                        if (!Directory.Exists(tempAttProperty))
                                        {
                                            Directory.CreateDirectory(tempAttProperty);
                                        }

                                        tempAttProperty = getAttachmentFilePath(tempAttProperty, attachment.FileName);

                                        byte[] binData = attachment.AsArray;

                                        try
                                        {
                                            // WriteAllBytes replaces any earlier file of the same
                                            // name left in the folder.
                                            System.IO.File.WriteAllBytes(tempAttProperty, binData);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToTaskDoc", "Exception in write bytes", ex);
                                        }

                                        EmbdObj = AtchMentionObj.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", tempAttProperty, "Attachment");

                                        // Removed after embedding, so the next attachment with the
                                        // same name writes a fresh file.
                                        if (File.Exists(tempAttProperty))
                                            File.Delete(tempAttProperty);

                                    }
                                    catch (Exception objException)
                                    {
                                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToTaskDoc", objException);
                                    }
                                }
                            }
                        }

                        // Saved with mark-read true, so the task appears as read.
                        TaskDoc.Save(false, false, true);
                        // Enabled in the mail database, which is where writeTaskToNsf created the
                        // task.
                        this.m_MailNotesDatabase.EnableFolder(p_replace);
                        TaskDoc.PutInFolder(p_replace);
                    }
                    else
                    {
                        isValid = false;
                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToTaskDoc", "Document object is null");
                    }

                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToTaskDoc", ex);
                    isValid = false;
                }

            return isValid;
        }

        /// <summary>
        /// To Iterate Properties from MailItem to NotesDocument object.
        /// KEY to code : CommonMailLiterals (value = (Item names in MetaData))
        ///               CommonItemLiterals  (for common items).
        /// </summary>
        /// <param name="MailDoc">MailDoc to be modified</param>
        /// <param name="p_objMail">mailitem</param>
        /// <param name="p_replace"></param>
        /// <param name="p_strFolder"></param>
        /// <returns>true on success; otherwise false.</returns>
        private bool assigningPropertiesToMailDoc(NotesDocument MailDoc, Mail p_objMail, string p_replace, string p_strFolder)
        {
            // Copies subject, recipients, body, sender, form, priority, sensitivity,
            // folder-dependent dates and attachments into a "Memo" document. It then saves and
            // files the document in p_replace, with the unread state decided by the save call, and
            // releases the COM wrappers.
            bool isValid = true;

            try
            {
                NotesRichTextItem AtchMentionObj = null;
                NotesEmbeddedObject EmbdObj = null;
                    if (MailDoc != null && !string.IsNullOrEmpty(p_replace))
                    {
                        // An empty subject adds nothing and is logged with the field name.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Subject, p_objMail.Subject);

                        if (!string.IsNullOrEmpty(p_objMail.To))
                        {
                            // Recipient lists are semicolon-separated and stored as multi-value
                            // items. "a@x;b@y" becomes two entries.
                            string[] splitTo = p_objMail.To.Split(';');
                            // Empty parts are kept, so "a@x;" becomes two values, the second
                            // empty.
                            MailDoc = assigningPropertiesToMail(MailDoc, CommonMailLiterals.SendTo, splitTo);
                        }

                        if (!string.IsNullOrEmpty(p_objMail.BCC))
                        {
                            string[] splitTo = p_objMail.BCC.Split(';');
                            // BCC is split the same way and stored as blind-copy recipients.
                            MailDoc = assigningPropertiesToMail(MailDoc, CommonMailLiterals.BlindCopyTo, splitTo);
                        }

                        if (!string.IsNullOrEmpty(p_objMail.CC))
                        {
                            string[] splitTo = p_objMail.CC.Split(';');
                            MailDoc = assigningPropertiesToMail(MailDoc, CommonMailLiterals.CopyTo, splitTo);
                        }

                        // A plain-text body wins. The HTML body is used only when the plain text
                        // is empty, and it is stored as a MIME part with a UTF-8 charset.
                        if (!string.IsNullOrEmpty(p_objMail.Body))
                        {
                            NotesRichTextItem bodyItem = MailDoc.CreateRichTextItem(CommonItemLiterals.Body);
                            bodyItem.AppendText(p_objMail.Body);
                        }
                        else if (string.IsNullOrEmpty(p_objMail.Body) && !string.IsNullOrEmpty(p_objMail.HTMLBody))
                        {
                            // The HTML is written into a Notes stream first, because
                            // SetContentFromText reads its content from a stream.
                            NotesStream SourceStream = m_LotusNotesSession.CreateStream();
                            SourceStream.WriteText(p_objMail.HTMLBody, EOL_TYPE.EOL_NONE);
                            // A MIME entity named "Body", used instead of a rich text body item.
                            NotesMIMEEntity body = MailDoc.CreateMIMEEntity("Body");
                            string valContentType = "text/html;charset=UTF-8";
                            body.SetContentFromText(SourceStream, valContentType, MIME_ENCODING.ENC_NONE);
                        }

                        // When no sender address exists, the display name is used in its place.
                        // This changes the caller's Mail object.
                        if (string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
                        {
                            if (!string.IsNullOrEmpty(p_objMail.SenderName))
                            {
                                p_objMail.SenderEmailAddress = p_objMail.SenderName;
                            }
                        }
                        // Written after the fallback above, so a mail with only a display name
                        // gets that name as From.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.From, p_objMail.SenderEmailAddress);

                        // Form and Type are both the memo literal, so the document opens as a
                        // mail.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Form, CommonMailLiterals.Memo);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Type, CommonMailLiterals.Memo);

                        // Negative importance values skip the mapping and write no priority items.
                        if (p_objMail.Importance >= 0)
                        {
                            switch (p_objMail.Importance)
                            {
                                // Notes priority mapping: VeryLow, Low and Normal_2010 map to low
                                // with Importance "3", and High and VeryHigh map to high with "1".
                                // Normal and unlisted values write neither item.
                                case ((int)TORTEZA.SysMessagingItems.ImportanceType.VeryLow):
                                case ((int)TORTEZA.SysMessagingItems.ImportanceType.Low):
                                case ((int)TORTEZA.SysMessagingItems.ImportanceType.Normal_2010):
                                    {
                                        MailDoc.AppendItemValue(CommonMailLiterals.DeliveryPriority,CommonMailLiterals.Importance_L);
                                        MailDoc.AppendItemValue(CommonMailLiterals.Importance, "3");
                                        break;
                                    }
                                case ((int)TORTEZA.SysMessagingItems.ImportanceType.High):
                                case ((int)TORTEZA.SysMessagingItems.ImportanceType.VeryHigh):
                                    {
                                        MailDoc.AppendItemValue(CommonMailLiterals.DeliveryPriority,CommonMailLiterals.Importance_H);
                                        MailDoc.AppendItemValue(CommonMailLiterals.Importance, "1");
                                        break;
                                    }

                            }
                        }

                        //To apply Sensitivity we need to assign the keepPrivate property of NotesDocument object.
                        if (p_objMail.Sensitivity >= 0)
                        {
                            // Sensitivity values 1, 2 and 3 all mark the document private and
                            // confidential. 0 and any other value add nothing.
                            switch (p_objMail.Sensitivity)
                            {
                                case ((int)TORTEZA.SysMessagingItems.Sensitivity.Personal):
                                    {
                                        MailDoc.AppendItemValue(CommonMailLiterals.KeepPrivate, "1");
                                        MailDoc.AppendItemValue(CommonMailLiterals.OrgConfidential, "1");
                                        break;
                                    }
                                case ((int)TORTEZA.SysMessagingItems.Sensitivity.Private):
                                    {
                                        MailDoc.AppendItemValue(CommonMailLiterals.KeepPrivate, "1");
                                        MailDoc.AppendItemValue(CommonMailLiterals.OrgConfidential, "1");
                                        break;
                                    }
                                case ((int)TORTEZA.SysMessagingItems.Sensitivity.Confidential):
                                    {
                                        MailDoc.AppendItemValue(CommonMailLiterals.KeepPrivate, "1");
                                        MailDoc.AppendItemValue(CommonMailLiterals.OrgConfidential, "1");
                                        break;
                                    }
                                default:
                                    {
                                        break;
                                    }

                            }
                        }


                        // Form formulas run before the date items are appended, so the dates added
                        // below are not touched by that computation.
                        MailDoc.ComputeWithForm(true, false);
                        // p_strFolder was trimmed at both ends, so for any non-empty folder the
                        // last element is a real segment. "Inbox\Sent" gives "Sent".
                        string[] tmpFolders = p_strFolder.Split('\\');
                        // Dates depend on the last folder segment. "SENT" gets only the posted
                        // date, "DRAFTS" gets the created and display dates, and any other folder
                        // gets the delivered date, plus the posted date when SentOn is set.
                        if (!string.IsNullOrEmpty(tmpFolders[tmpFolders.Length - 1]))
                        {
                            switch (tmpFolders[tmpFolders.Length - 1].ToUpper())
                            {
                                case "SENT":
                                    {
                                        // Sent mails get only the posted date. No delivered date
                                        // is written for them.
                                        MailDoc.AppendItemValue(CommonMailLiterals.PostedDate, p_objMail.SentOn);
                                        break;
                                    }
                                case "DRAFTS":
                                    {
                                        // Drafts use the creation time for both the created and
                                        // the display date.
                                        MailDoc.AppendItemValue(CommonMailLiterals.DocCreatedDate, p_objMail.CreationTime);
                                        MailDoc.AppendItemValue(CommonMailLiterals.DisplayDate, p_objMail.CreationTime);
                                        break;
                                    }
                                default:
                                    {

                                        // The received time is written as the delivered date even
                                        // when it is DateTime.MinValue.
                                        MailDoc.AppendItemValue(CommonMailLiterals.DeliveredDate, p_objMail.ReceivedDateTime);
                                        // DateTime.MinValue marks a missing send time, and no
                                        // posted date is written for it.
                                        if (p_objMail.SentOn != DateTime.MinValue)
                                            MailDoc.AppendItemValue(CommonMailLiterals.PostedDate, p_objMail.SentOn);
                                        break;
                                    }
                            }
                        }

                        if (p_objMail.Attachments != null)
                        {
                            if (p_objMail.Attachments.Count > 0)
                            {
                                // One rich text item holds all attachments of this mail.
                                AtchMentionObj = MailDoc.CreateRichTextItem(CommonItemLiterals.Attachment);

                                for (int index = 0; index < p_objMail.Attachments.Count; index++)
                                {
                                    try
                                    {
                                        Attachment attachment = (Attachment)p_objMail.Attachments[index];
                                        // The directory of the current destination, so temporary
                                        // files sit next to the database file being written.
                                        string tempAttProperty = Path.GetDirectoryName(m_DestionationPath);
                                        tempAttProperty = tempAttProperty + Path.DirectorySeparatorChar + "Attach";

                                        if (!Directory.Exists(tempAttProperty))
                                        {
                                            Directory.CreateDirectory(tempAttProperty);
                                        }

                                        tempAttProperty = getAttachmentFilePath(tempAttProperty, attachment.FileName);

                                        byte[] binData = attachment.AsArray;

                                        try
                                        {
                                            // Bytes go to a temporary file because EmbedObject
                                            // takes a file path.
                                            System.IO.File.WriteAllBytes(tempAttProperty, binData);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMailDoc", "Exception in write bytes", ex);
                                        }

                                        // EmbdObj keeps only the last embedded object, which is
                                        // the one released at the end.
                                        EmbdObj = AtchMentionObj.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", tempAttProperty, CommonItemLiterals.Attachment);
                                        // Deleting each file after embedding keeps the Attach
                                        // folder empty, so Release can remove it.
                                        if (File.Exists(tempAttProperty))
                                            File.Delete(tempAttProperty);
                                    }
                                    catch (Exception objException)
                                    {
                                        string failedAttachment = p_objMail.Attachments[index].ToString();
                                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMailDoc", objException);
                                    }
                                }
                            }
                        }
                        // Notes Save takes force, make-response and mark-read. Unread mails are
                        // saved with mark-read false so they stay unread in the new database.
                        if (p_objMail.UnRead == true )
                        {
                            try
                            {
                                // The third argument false leaves the document unread.
                                // EnableFolder and PutInFolder follow the save.
                                MailDoc.Save(false, false, false);
                                this.m_MailNotesDatabase.EnableFolder(p_replace);
                                MailDoc.PutInFolder(p_replace);
                            }
                            catch (Exception ex)
                            {                                
                                // An unread mail that fails to save or file is reported as a
                                // failure.
                                isValid = false;
                                m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMailDoc", ex);
                            }
                        }
                        else
                        {
                            try
                            {                                
                                // Read mails are saved with mark-read true.
                                MailDoc.Save(false, false, true);
                                this.m_MailNotesDatabase.EnableFolder(p_replace);
                                MailDoc.PutInFolder(p_replace);
                            }
                            catch (Exception ex)
                            {
                                // If saving or filing fails, a fallback folder is enabled. The
                                // document is still put into the original folder name.
                                string strPath = "My Emails";
                                // "My Emails" is created as a folder, but PutInFolder below still
                                // uses p_replace.
                                this.m_MailNotesDatabase.EnableFolder(strPath);
                                MailDoc.PutInFolder(p_replace);
                                // Only the message is logged here, and isValid stays true for this
                                // read mail.
                                m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMailDoc", ex.Message.ToString());
                            }
                        }

                    }
                    else
                    {
                        isValid = false;
                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMailDoc", "Document object is null or folder path null");
                    }

                    try
                    {
                        // Releases the COM wrappers once the document is saved. A failure here is
                        // ignored so it cannot turn a written mail into a failure.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(MailDoc);
                        if (EmbdObj != null)
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(EmbdObj);
                        if (AtchMentionObj != null)
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(AtchMentionObj);
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    isValid = false;
                    m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMailDoc", ex);
                }

            return isValid;
        }

        /// <summary>
        /// To Iterate Properties from AppointmentItem to NotesDocument object.
        /// KEY to code : CommonCalLiterals (value = (Item names in MetaData))
        ///               CommonItemLiterals  (for common items).
        /// </summary>
        /// <param name="CalDoc">calendar Doc to be modified</param>
        /// <param name="p_objCal">Appointment Item.</param>
        /// <param name="p_replace"></param>
        /// <returns>true on success; otherwise false.</returns>
        private bool assigningPropertiesToCalDoc(NotesDocument CalDoc, AppointmentItem p_objCal, string p_replace)
        {
            // Copies subject, body, people, dates, reminder, recurrence and attachments into an
            // "Appointment" document, computes it with its form, saves it and files it in
            // p_replace.
            bool isValid = true;

            try
            {
                NotesRichTextItem AtchMentObj = null;
                NotesEmbeddedObject EmbdObj = null;
                    if (CalDoc != null && !string.IsNullOrEmpty(p_replace))
                    {
                        CalDoc = assigningPropertiesToMail(CalDoc, CommonItemLiterals.Subject, p_objCal.Subject);

                        // The body rich text item is created even when the appointment has no body
                        // text.
                        NotesRichTextItem bodyItem = CalDoc.CreateRichTextItem(CommonItemLiterals.Body);
                        bodyItem.AppendText(p_objCal.Body);

                        // The sender fills From, AltChair and Chair, so the organizer shows as
                        // chair.
                        CalDoc = assigningPropertiesToMail(CalDoc, CommonItemLiterals.From, p_objCal.SenderEmailAddress);
                        CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.AltChair, p_objCal.SenderEmailAddress);

                        CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.Chair, p_objCal.SenderEmailAddress);

                        // CC and BCC are stored as single text values, without the semicolon split
                        // the mail writer uses.
                        CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.CopyTo, p_objCal.CC);

                        CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.BlindCopyTo, p_objCal.BCC);

                        CalDoc = assigningPropertiesToMail(CalDoc, CommonItemLiterals.Form, "Appointment");
                        CalDoc = assigningPropertiesToMail(CalDoc, CommonItemLiterals.Type, "Appointment");


                        if (p_objCal.Resources != null && p_objCal.Resources != "")
                        {
                            // Resources are split on ";" and written to the four FYI attendee
                            // items.
                            string[] arrayAttendees = p_objCal.Resources.Split(';');

                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.AltFYINames, arrayAttendees);
                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.FYIAttendees, arrayAttendees);
                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.INetFYINames, arrayAttendees);
                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.tmpFYIAttendees, arrayAttendees);
                        }
                        if (!string.IsNullOrEmpty(p_objCal.RequiredAttendees))
                        {
                            // Required attendees are split on ";" and stored in the required,
                            // alternate, Internet and temporary name items.
                            string[] arrayAttendees = p_objCal.RequiredAttendees.Split(';');

                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.RequiredAttendees, arrayAttendees);
                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.AltRequiredNames, arrayAttendees);
                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.INetRequiredNames, arrayAttendees);
                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.tmpRequiredAttendees, arrayAttendees);
                        }

                        if (!string.IsNullOrEmpty(p_objCal.OptionalAttendees))
                        {
                            // Optional attendees are split on ";" and stored in three items:
                            // alternate, Internet and temporary names.
                            string[] arrayAttendees = p_objCal.OptionalAttendees.Split(';');

                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.AltOptionalNames, arrayAttendees);
                             CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.INetOptionalNames, arrayAttendees);
                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.tmpOptionalAttendees, arrayAttendees);
                        }

                        // Appointment type "0" is written for every entry, whatever the recurrence
                        // is.
                        CalDoc.AppendItemValue(CommonCalLiterals.AppointmentType, "0");

                        CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.Location, p_objCal.Location);

                        // Categories are written as one text value. An empty value adds nothing.
                        CalDoc = assigningPropertiesToMail(CalDoc, CommonItemLiterals.Categories, p_objCal.Categories);

                        // Start and end go into both the combined date-time items and the separate
                        // date and time items, all from the same two values.
                        CalDoc.AppendItemValue(CommonItemLiterals.CalendarDateTime, p_objCal.Start);

                        CalDoc.AppendItemValue(CommonItemLiterals.STARTDATETIME, p_objCal.Start);

                        CalDoc.AppendItemValue(CommonItemLiterals.EndDateTime, p_objCal.End);

                        CalDoc.AppendItemValue(CommonItemLiterals.STARTDATE, p_objCal.Start);
                        CalDoc.AppendItemValue(CommonItemLiterals.EndDate, p_objCal.End);
                        CalDoc.AppendItemValue(CommonItemLiterals.StartTime, p_objCal.Start);
                        CalDoc.AppendItemValue(CommonItemLiterals.EndTime, p_objCal.End);


                        // The reminder offset is written in minutes, with unit "M".
                        if (p_objCal.ReminderSet == true)
                        {
                            // Alarm is turned on only when the appointment has a reminder set.
                            CalDoc = assigningPropertiesToMail(CalDoc, CommonCalLiterals.Alarm, "1");
                            CalDoc.AppendItemValue(CommonCalLiterals.AlarmOffset, p_objCal.ReminderMinutesBeforeStart);
                            CalDoc.AppendItemValue(CommonCalLiterals.AlarmUnit, "M");
                        }

                        // Recurrence items are added before ComputeWithForm, so the form
                        // computation sees them.
                        setReccurringEntries(ref CalDoc, p_objCal);

                        if (p_objCal.Attachments != null)
                        {
                            if (p_objCal.Attachments.Count > 0)
                            {
                                // A rich text item is created only when there is at least one
                                // attachment.
                                AtchMentObj = CalDoc.CreateRichTextItem(CommonItemLiterals.Attachment);

                                for (int index = 0; index < p_objCal.Attachments.Count; index++)
                                {
                                    try
                                    {
                                        Attachment attachment = (Attachment)p_objCal.Attachments[index];

                                        string tempAttCal = Path.GetDirectoryName(m_DestionationPath);
                                        tempAttCal = tempAttCal + Path.DirectorySeparatorChar + "Attach";
                                        if (!Directory.Exists(tempAttCal))
                                        {
                                            Directory.CreateDirectory(tempAttCal);
                                        }

                                        // Builds the path inside the Attach folder from the
                                        // attachment's file name only.
                                        tempAttCal = getAttachmentFilePath(tempAttCal, attachment.FileName);


                                        byte[] binData = attachment.AsArray;

                                        try
                                        {
                                            System.IO.File.WriteAllBytes(tempAttCal, binData);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToCalDoc", "Exception in write bytes", ex);
                                        }

                                        EmbdObj = AtchMentObj.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", tempAttCal, CommonItemLiterals.Attachment);

                                        // Removed after embedding so the temporary folder can be
                                        // emptied.
                                        if (File.Exists(tempAttCal))
                                            File.Delete(tempAttCal);
                                    }
                                    catch (Exception objException)
                                    {
                                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToCalDoc", objException);
                                    }
                                }
                            }
                        }

                        // Here ComputeWithForm runs after all dates and recurrence items are set,
                        // unlike the mail writer, which runs it before the dates.
                        CalDoc.ComputeWithForm(true, false);
                        CalDoc.Save(false, false, true);

                        // Enabled in the mail database, where writeCalsToNsf created the
                        // appointment.
                        this.m_MailNotesDatabase.EnableFolder(p_replace);
                        CalDoc.PutInFolder(p_replace);
                    }
                    else
                    {
                        isValid = false;
                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToCalDoc", "Document object is null or folder path is null");
                    }

                    // Releases run only when no exception escaped, because an earlier exception
                    // skips straight to the catch.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(CalDoc);

                    if (EmbdObj != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(EmbdObj);
                    if (AtchMentObj != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(AtchMentObj);
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToCalDoc", ex);
                    isValid = false;
                }

            return isValid;
        }

        /// <summary>
        /// To Iterate Properties from JournalItem to NotesDocument object.
        /// KEY to code : CommonJournalLiterals (value = (Item names in MetaData))
        ///               CommonItemLiterals  (for common items).
        /// </summary>
        /// <param name="MailDoc">MailDoc to be modified</param>
        /// <param name="p_objJournal">JournalItem</param>
        /// <param name="p_replace"></param>
        /// <returns>true on success; otherwise false.</returns>
        private bool assigningPropertiesToJourDoc(NotesDocument MailDoc, JournalItem p_objJournal, string p_replace)
        {
            // Copies subject, body, dates, categories and attachments into a journal entry
            // document, saves it and files it in p_replace within the journal database.
            NotesRichTextItem AtchMentObj = null;
            NotesEmbeddedObject EmbdObj = null;
            bool isValid = true;

            try
            {
                    if (MailDoc != null && !string.IsNullOrEmpty(p_replace))
                    {
                        // Type and Form both take the journal entry literal.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Type, CommonJournalLiterals.JournalEntry);
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Form, CommonJournalLiterals.JournalEntry);

                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Subject, p_objJournal.Subject);
                        // The body is written as a plain text item, not a rich text item as in the
                        // task and appointment writers.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Body, p_objJournal.Body);

                        // Journal dates are stored as text from ToString, so their format follows
                        // the current culture.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonJournalLiterals.DairyDate, p_objJournal.Start.ToString());
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonJournalLiterals.TimeCreated, p_objJournal.CreationTime.ToString());

                        // Categories are stored as one text value.
                        MailDoc = assigningPropertiesToMail(MailDoc, CommonItemLiterals.Categories, p_objJournal.Categories);


                        if (p_objJournal.Attachments != null)
                        {
                            if (p_objJournal.Attachments.Count > 0)
                            {
                                // A rich text item is created only when there is at least one
                                // attachment.
                                AtchMentObj = MailDoc.CreateRichTextItem(CommonItemLiterals.Attachment);

                                for (int index = 0; index < p_objJournal.Attachments.Count; index++)
                                {
                                    try
                                    {
                                        Attachment attachment = (Attachment)p_objJournal.Attachments[index];
                                        string tempAttPath = Path.GetDirectoryName(m_DestionationPath);
                                        tempAttPath = tempAttPath + Path.DirectorySeparatorChar + "Attach";

                                        if (!Directory.Exists(tempAttPath))
                                        {
                                            Directory.CreateDirectory(tempAttPath);
                                        }

                                        // Keeps only the file-name part under the Attach folder
                                        // and throws for empty or dot names, which this
                                        // attachment's catch logs.
                                        tempAttPath = getAttachmentFilePath(tempAttPath, attachment.FileName);
                                        byte[] binData = attachment.AsArray;

                                        try
                                        {
                                            System.IO.File.WriteAllBytes(tempAttPath, binData);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToJourDoc", "Exception in write bytes", ex);
                                        }

                                        EmbdObj = AtchMentObj.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", tempAttPath, CommonItemLiterals.Attachment);


                                        // Deleted after embedding, so the temporary folder can be
                                        // emptied.
                                        if (File.Exists(tempAttPath))
                                            File.Delete(tempAttPath);   
                                    }
                                    catch (Exception objException)
                                    {
                                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToJourDoc", objException);
                                    }
                                }
                            }
                        }

                        // Saved with mark-read true, so the entry appears as read.
                        MailDoc.Save(false, false, true);
                        // Filing uses the journal database, matching where the document was
                        // created.
                        this.m_JornalNotesDatabase.EnableFolder(p_replace);
                        MailDoc.PutInFolder(p_replace);
                    }
                    else
                    {
                        isValid = false;
                        m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToJourDoc", "Document object is null or folder path is null");
                    }

                }
                catch (Exception objException)
                {
                    isValid = false;
                    m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToJourDoc", objException);
                }

            return isValid;
        }


        /// <summary>
        /// To Iterate and write properties to lotus notes document.
        /// </summary>
        /// <param name="MailDoc">notes document in which properties to be written.</param>
        /// <param name="p_fieldName">Field name as per outlook</param>
        /// <param name="p_fieldValue">Field value to be set as per outlook mail object</param>
        /// <returns>NotesDocument object is returned by making modifications</returns>
        private NotesDocument assigningPropertiesToMail(NotesDocument MailDoc, string p_fieldName, string p_fieldValue)
        {
            // Appends the value as a text item and returns the same document, so callers can chain
            // by reassignment. A null or empty value adds nothing and is logged with the field
            // name. Calling it twice for one name appends a second item rather than replacing the
            // first.
            try
            {
                if (!string.IsNullOrEmpty(p_fieldValue))
                {
                    MailDoc.AppendItemValue(p_fieldName, p_fieldValue);
                }
                else
                {
                    m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMail", "field value null " + p_fieldName);
                }
            }
            catch (Exception ex)
            {
                // A failing append is logged. The document is still returned, so the caller moves
                // on to the next field.
                m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMail", ex);
            }

            return MailDoc;
        }

        /// <summary>
        /// To Iterate and write properties to lotus notes document.
        /// </summary>
        /// <param name="MailDoc">notes document in which properties to be written.</param>
        /// <param name="p_fieldName">Field name as per outlook</param>
        /// <param name="p_fieldValue">Field value to be set as per outlook mail object</param>
        /// <returns>NotesDocument object is returned by making modifications</returns>
        private NotesDocument assigningPropertiesToMail(NotesDocument MailDoc, string p_fieldName, string[] p_fieldValue)
        {
            // Appends the whole array as one multi-value item. There is no empty check here, so
            // "a;;b" split on ";" writes three values with an empty one in the middle.
            try
            {
                MailDoc.AppendItemValue(p_fieldName, p_fieldValue);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("LN8_5Writer", "assigningPropertiesToMail(field array)", ex);
            }

            return MailDoc;
        }

        /// <summary>
        /// To read the registry values for specifying the NSF Format
        /// </summary>
        /// <returns>Version value of the Notes session registration</returns>
        private static string readRegistry()
        {
            // Reads the Notes version from the CurVer key under the class root. loadDominoAssembly
            // treats a null or empty result as VersionNull.
            string versionKey = null;
            string registryPathOfNotesVersion = @"Lotus.NotesSession\CurVer";

            try
            {                
                // The Notes version is the first value under the CurVer key. A missing key throws
                // VersionNull to the caller.
                Microsoft.Win32.RegistryKey versionNumberKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(registryPathOfNotesVersion);

                if (versionNumberKey == null)
                {
                    throw new NSFWriterException(NSFErrorCode.VersionNull);
                }

                // Only the first value is read, because the loop breaks after one pass. A key with
                // no values leaves versionKey null.
                foreach (string keys in versionNumberKey.GetValueNames())
                {
                    versionKey = versionNumberKey.GetValue(keys).ToString();
                    break;
                }
                
            }
            catch (NSFWriterException nsfWriterEx)
            {
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                // Other errors are logged and return null, which loadDominoAssembly then reports
                // as VersionNull.
                m_objLogFile.LogError("LN8_5Writer", "readRegistry", objException);
            }

            return versionKey;
        }

        /// <summary>
        /// To registry the Notes.dll
        /// </summary>
        /// <param name="dllName">dll Name</param>
        /// <returns>True on success; otherwise false</returns>
        internal static bool RegisterCOMdll(string dllName)
        {
            // Copies the writer library and helper files from this assembly's folder into the
            // Notes install folder read from the registry, overwriting existing copies. It then
            // registers the writer library with regsvr32. Source files that are missing are
            // skipped.
            try
            {
                string sourceLocation = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), dllName);
                //It returns path where lotus notes is installed
                object notesLocation = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Lotus\Notes\", "Path", null);

                string targetPath = Path.Combine(notesLocation.ToString(), "PrinoVexLNWriter.dll");

                // Copies only when the source exists, and overwrites any file of the same name in
                // the Notes folder.
                if (File.Exists(sourceLocation))
                    File.Copy(sourceLocation, targetPath, true);

                sourceLocation = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "lcppn.dll");

                targetPath = Path.Combine(notesLocation.ToString(), "lcppn.dll");

                if (File.Exists(sourceLocation))
                    File.Copy(sourceLocation, targetPath, true);

                sourceLocation = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "ChilkatRelDll.lib");

                targetPath = Path.Combine(notesLocation.ToString(), "ChilkatRelDll.lib");

                if (File.Exists(sourceLocation))
                    File.Copy(sourceLocation, targetPath, true);

                sourceLocation = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "CkBaseRelDll.lib");

                targetPath = Path.Combine(notesLocation.ToString(), "CkBaseRelDll.lib");

                if (File.Exists(sourceLocation))
                    File.Copy(sourceLocation, targetPath, true);

                sourceLocation = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "lcppn80.dll");

                targetPath = Path.Combine(notesLocation.ToString(), "lcppn80.dll");

                if (File.Exists(sourceLocation))
                    File.Copy(sourceLocation, targetPath, true);

                // The registered file is the copy in the Notes folder, not the one next to this
                // assembly.
                targetPath = Path.Combine(notesLocation.ToString(), @"PrinoVexLNWriter.dll");

                // regsvr32 runs silently, and each call waits for the process to exit before going
                // on.
                string arguments = "/s \"" + targetPath + "\"";
                System.Diagnostics.Process regsvcs = new System.Diagnostics.Process();
                regsvcs.StartInfo.FileName = "regsvr32.exe";
                regsvcs.StartInfo.Arguments = arguments;
                regsvcs.StartInfo.UseShellExecute = false;
                regsvcs.StartInfo.CreateNoWindow = true;
                regsvcs.StartInfo.RedirectStandardOutput = true;
                regsvcs.Start();

                regsvcs.WaitForExit();

                regsvcs.Close();

                // True means the copies and the regsvr32 run finished without an exception. The
                // exit code of regsvr32 is not read.
                return true;

            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "RegisterCOMdll", objException);
                // Any copy or process error is logged and reported as false, and no later step
                // runs.
                return false;
            }
        }

        /// <summary>
        /// To register nlsxbe.dll and PrinoVexLNWriter.dll in the computer
        /// </summary>        
        /// <returns>True on success; otherwise false</returns>
        private static bool RegisterLNCOM(string strLotusNotesPath)
        {
            bool isRegistered = false;
            try
            {
                // nlsxbe.dll is copied into the given Notes folder and registered before the
                // second library, each with a silent regsvr32 call.
                string nlsxbePath = Path.Combine(strLotusNotesPath, @"nlsxbe.dll");
                // The source folder is the directory of this assembly, not the application base
                // directory used by loadDominoAssembly.
                string sourceLocation = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);            
                if (File.Exists(Path.Combine(sourceLocation, @"nlsxbe.dll")))
                    File.Copy(Path.Combine(sourceLocation, @"nlsxbe.dll"), nlsxbePath, true);              

                string arguments = "/s \"" + nlsxbePath + "\"";
                System.Diagnostics.Process regsvcs = new System.Diagnostics.Process();
                regsvcs.StartInfo.FileName = "regsvr32.exe";
                regsvcs.StartInfo.Arguments = arguments;
                regsvcs.StartInfo.UseShellExecute = false;
                regsvcs.StartInfo.CreateNoWindow = true;
                regsvcs.StartInfo.RedirectStandardOutput = true;
                regsvcs.Start();

                regsvcs.WaitForExit();

                regsvcs.Close();

                // The second library follows the same copy-then-register steps as nlsxbe.dll.
                string writerDllPath = Path.Combine(strLotusNotesPath, @"PrinoVexLNWriter.dll");
                sourceLocation = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                if (File.Exists(Path.Combine(sourceLocation, @"PrinoVexLNWriter.dll")))
                    File.Copy(Path.Combine(sourceLocation, @"PrinoVexLNWriter.dll"), writerDllPath, true);

                arguments = "/s \"" + writerDllPath + "\"";
                System.Diagnostics.Process writerRegsvcs = new System.Diagnostics.Process();
                writerRegsvcs.StartInfo.FileName = "regsvr32.exe";
                writerRegsvcs.StartInfo.Arguments = arguments;
                writerRegsvcs.StartInfo.UseShellExecute = false;
                writerRegsvcs.StartInfo.CreateNoWindow = true;
                writerRegsvcs.StartInfo.RedirectStandardOutput = true;
                writerRegsvcs.Start();

                writerRegsvcs.WaitForExit();

                writerRegsvcs.Close();


                // Reached only when both registrations ran without an exception.
                isRegistered = true;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "RegisterLNCOM", objException);
            }
            return isRegistered;
        }

        /// <summary>
        /// To load Lotus Notes assembly
        /// </summary>        
        internal static void loadDominoAssembly()
        {
            // Creates the shared session once per process. It reads the Notes version from the
            // registry, loads the interop assembly, creates the session class by reflection and
            // initializes it. Later calls do nothing while a session exists.
            string m_LotusNotesVersion = "";

            try
            {
                //Try loading the version from registry..
                //(else) Ask the user to install Lotus Notes/Update the registry to continue...
                if(m_LotusNotesSession == null)
                {
                    // readRegistry throws VersionNull when the key is missing, and that reaches
                    // the caller through the rethrow below.
                    m_LotusNotesVersion = readRegistry();

                    Assembly notesAssembly = null;

                    if (!string.IsNullOrEmpty(m_LotusNotesVersion))
                    {                        
                        // The interop assembly is loaded from the application base directory, and
                        // the session class is located by its type name.
                        notesAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Interop.Domino.dll"));

                        if (notesAssembly == null)
                        {
                            return;
                        }

                        Type[] myType = notesAssembly.GetTypes();
                        Type notesSession = null;

                        // The class is matched by its simple name only, and the first match wins.
                        foreach (Type type in myType)
                        {
                            if (type.Name == "NotesSessionClass")
                            {
                                notesSession = type;
                                break;
                            }
                        }

                        Type NotesDbType;
                        string notesPass = null;

                        // If no type matched, this is null, CreateInstance throws inside the inner
                        // try, the error is logged, and the session stays null, so constructors
                        // later throw SessionNull.
                        NotesDbType = notesSession;

                        try
                        {
                                // The created object is cast to the NotesSession interface that
                                // the rest of the class uses.
                                m_LotusNotesSession = (NotesSession)Activator.CreateInstance(NotesDbType);
                                // Initialize is called with a null password.
                                m_LotusNotesSession.Initialize(notesPass);

                                string nsfTemplate = CommonMessageLiterals.MailTemplate;
                                var templateRoute = m_LotusNotesSession.GetEnvironmentString(nsfTemplate, true);
                                // Opening the mail template here makes a missing template show up
                                // in the log at startup.
                                NotesDatabase mailTemplateDb = m_LotusNotesSession.GetDatabase("", templateRoute.Trim(), false);
                        }
                        catch (Exception objException)
                        {
                            // Errors creating or initializing the session are logged and not
                            // thrown to the caller.
                            m_objLogFile.LogError("LN8_5Writer", "loadDominoAssembly", objException);
                        }
                    }
                    else
                    {
                        // An empty version string is treated like a missing key and reported to
                        // the caller.
                        throw new NSFWriterException(NSFErrorCode.VersionNull);
                    }
                }
            }
            catch (NSFWriterException nsfWriterEx)
            {
                // VersionNull from readRegistry or from the empty-version check reaches the
                // caller. Other errors are only logged.
                throw nsfWriterEx;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "loadDominoAssembly", objException);
            }
        }
     
        /// <summary>
        /// To remove and replace the illegal characters in the NSF file
        /// </summary>
        /// <param name="p_TrimText">Text to be replaced</param>
        /// <returns>Filtered text</returns>
        private string replaceCharacters(string p_TrimText)
        {
            string replacedText = "";

            try
            {
                // Encoded backslash, percent and slash sequences become "_". For example, "A%2FB"
                // becomes "A_B". A null input is logged and returns "".
                replacedText = p_TrimText.Replace("%5C", "_");

                // Order matters for nested encodings: "A%255C" contains no "%5C", so it passes the
                // first step and becomes "A_5C" here.
                if (replacedText.Contains("%25"))
                    replacedText = replacedText.Replace("%25", "_");

                // Slash sequences are replaced last. "A%2FB%5CC" becomes "A_B_C".
                if (replacedText.Contains("%2F"))
                    replacedText = replacedText.Replace("%2F", "_");
            }
            catch(Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "replaceCharacters", objException);
            }

            return replacedText;
        }

        /// <summary>
        /// To build the path of an attachment file inside the attachment folder
        /// </summary>
        /// <param name="p_strAttachFolder">Attachment folder</param>
        /// <param name="p_strFileName">Attachment file name</param>
        /// <returns>Path of the file inside the attachment folder</returns>
        private static string getAttachmentFilePath(string p_strAttachFolder, string p_strFileName)
        {
            // Only the file name part is kept, so a name such as "..\x.txt" lands inside the
            // attach folder as "x.txt". A null name is treated as empty.
            string fileName = Path.GetFileName(p_strFileName ?? string.Empty);

            // Empty, "." and ".." are rejected with an exception. The caller's per-attachment
            // catch logs it and skips that attachment.
            if (string.IsNullOrEmpty(fileName) || fileName.Trim() == "." || fileName.Trim() == "..")
                throw new ArgumentException("Invalid attachment file name.");

            // For example, "C:\Out\Attach" and "report.pdf" give "C:\Out\Attach\report.pdf".
            return p_strAttachFolder + Path.DirectorySeparatorChar + fileName;
        }



        /// <summary>
        /// To determine and Calculate weekday for Calendar item
        /// </summary>
        /// <param name="arr">weekday</param>
        /// <param name="CalDoc">NotesDocument object</param>
        /// <param name="count"></param>
        private void CalculateWday(int[] arr, ref NotesDocument CalDoc, int count)
        {
            // Sized by count. If count is smaller than the number of set slots, the index runs
            // past the array and the catch logs it without writing the item. If larger, the
            // trailing entries stay null.
            string[] tempArr = new string[count];

            int index = 0;

            try
            {
                // Writes the index of each set slot as text, in order. For example,
                // {1,0,1,0,0,0,0} gives {"0","2"}.
                for (int i = 0; i < arr.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            if (arr[i] == 1)
                            {
                                tempArr[index] = "0";
                                index++;
                            }
                            break;
                        case 1:
                            if (arr[i] == 1)
                            {
                                tempArr[index] = "1";
                                index++;
                            }
                            break;
                        case 2:
                            if (arr[i] == 1)
                            {
                                tempArr[index] = "2";
                                index++;
                            }
                            break;
                        case 3:
                            if (arr[i] == 1)
                            {
                                tempArr[index] = "3";
                                index++;
                            }
                            break;
                        case 4:
                            if (arr[i] == 1)
                            {
                                tempArr[index] = "4";
                                index++;
                            }
                            break;
                        case 5:
                            if (arr[i] == 1)
                            {
                                tempArr[index] = "5";
                                index++;
                            }
                            break;
                        case 6:
                            if (arr[i] == 1)
                            {
                                tempArr[index] = "6";
                                index++;
                            }
                            break;
                    }
                }

                // The collected day indexes are written as one multi-value RepeatAdjust item.
                CalDoc.AppendItemValue(CommonCalLiterals.RepeatAdjust,tempArr);
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "CalculateWday", objException);
            }
        }

        /// <summary>
        /// To apply recurring entried for all Calendar item
        /// </summary>
        /// <param name="CalDoc">NotesDocument object</param>
        /// <param name="p_objCal">Appointmentitem</param>
        private void setReccurringEntries(ref NotesDocument CalDoc,AppointmentItem p_objCal)
        {
            // Writes Notes repeat items from the appointment's Recurrence: repeat flags,
            // pattern-specific unit, interval, count and adjust items, weekend handling, then
            // start and end dates. An appointment whose RecurrenceObject is null or of another
            // type gets no repeat items.
            try
            {
                Recurrence objRecurrenceObj;
                // The "as" cast gives null for any other object type, which skips all repeat
                // items.
                objRecurrenceObj = p_objCal.RecurrenceObject as Recurrence;

                if (objRecurrenceObj != null)
                {
                    // The repeat flags are set only for an appointment with a recurrence object.
                    CalDoc.AppendItemValue(CommonCalLiterals.Repeats, "1");
                    CalDoc.AppendItemValue(CommonCalLiterals.OrgRepeats, "1");
                    switch (objRecurrenceObj.RecurrencePattern)
                    {
                        case RecType.Daily:
                            {                                
                                // Occurrence is written as the repeat count for the daily pattern.
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatFor,objRecurrenceObj.DailyRecurrence.Occurrence);                                
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatUnit, "D");

                                // The daily interval is written as text. The weekly, monthly and
                                // yearly patterns pass their interval values as they are.
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatInterval, objRecurrenceObj.DailyRecurrence.Interval.ToString());

                                // An empty repeat-for unit falls back to the pattern's own unit:
                                // "D", "W", "M" or "Y".
                                if (string.IsNullOrEmpty(objRecurrenceObj.DailyRecurrence.RepeatforUnit))
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, "D");
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, objRecurrenceObj.DailyRecurrence.RepeatforUnit);
                                }

                                // NoEndDate chooses RepeatHow_U. A series with an end chooses
                                // RepeatHow_F.
                                if(objRecurrenceObj.DailyRecurrence.NoEndDate)
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatHow, CommonCalLiterals.RepeatHow_U);
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatHow, CommonCalLiterals.RepeatHow_F);
                                }

                                break;
                            }
                        case RecType.Weekly:
                            {
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatUnit, "W");
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatFor, objRecurrenceObj.WeeklyRecurrence.Occurrence);
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatInterval, objRecurrenceObj.WeeklyRecurrence.Interval);
                                // The weekly days are written as the adjust value, as given by the
                                // recurrence object.
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatAdjust, objRecurrenceObj.WeeklyRecurrence.WeekDays);

                               

                                if(string.IsNullOrEmpty(objRecurrenceObj.WeeklyRecurrence.RepeatforUnit))
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, "W");
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, objRecurrenceObj.WeeklyRecurrence.RepeatforUnit);
                                }

                                if(objRecurrenceObj.WeeklyRecurrence.NoEndDate)
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatHow, CommonCalLiterals.RepeatHow_U);
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatHow, CommonCalLiterals.RepeatHow_F);
                                }
                                break;
                            }
                        case RecType.Monthly:
                            {
                                // MonthNth (by weekday) writes "MP" with Week_Day. Every other
                                // monthly subtype (by date) writes "MD" with DayOfMonth.
                                if (objRecurrenceObj.MonthlyRecurrence.RecSubType == RecSubType.MonthNth)
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatUnit, "MP");
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatAdjust, objRecurrenceObj.MonthlyRecurrence.Week_Day);
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatUnit, "MD");
                                    // Date-based monthly recurrences take the day of the month as
                                    // the adjust value.
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatAdjust, objRecurrenceObj.MonthlyRecurrence.DayOfMonth);
                                }

                                if (string.IsNullOrEmpty(objRecurrenceObj.MonthlyRecurrence.RepeatforUnit))
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, "M");
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, objRecurrenceObj.MonthlyRecurrence.RepeatforUnit);
                                }

                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatFor, objRecurrenceObj.MonthlyRecurrence.Occurrence);
                                // The monthly repeat-for unit is appended a second time here,
                                // after the fallback above, so the item can hold two values.
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, objRecurrenceObj.MonthlyRecurrence.RepeatforUnit);
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatInterval, objRecurrenceObj.MonthlyRecurrence.Interval);

                                if(objRecurrenceObj.MonthlyRecurrence.NoEndDate)
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatHow, CommonCalLiterals.RepeatHow_U);
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatHow, CommonCalLiterals.RepeatHow_F);
                                }
                                break;
                            }
                        case RecType.Yearly:
                            {
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatFor, objRecurrenceObj.YearlyRecurrence.Occurrence);
                                // The yearly unit is appended before the fallback check below, so
                                // an empty unit leaves both an empty value and "Y".
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, objRecurrenceObj.YearlyRecurrence.RepeatforUnit);
                                // Yearly recurrences always use the unit "YD".
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatUnit, "YD");
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatInterval, objRecurrenceObj.YearlyRecurrence.Interval);

                                if(objRecurrenceObj.YearlyRecurrence.NoEndDate)
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatHow, CommonCalLiterals.RepeatHow_U);
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatHow, CommonCalLiterals.RepeatHow_F);
                                }

                                if(string.IsNullOrEmpty(objRecurrenceObj.YearlyRecurrence.RepeatforUnit))
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, "Y");
                                }
                                else
                                {
                                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatForUnit, objRecurrenceObj.YearlyRecurrence.RepeatforUnit);
                                }
                                break;
                            }
                        // Other pattern types add no pattern items, but the weekend and date items
                        // below are still written.
                        default:
                            {
                                break;
                            }
                    }

                    // Read once and mapped to a single letter in the switch below.
                    MoveRecurrence moveRecurrence = objRecurrenceObj.MoveRecurrence;
                    // Weekend handling: default maps to "D", exact to "F", move to following to
                    // "M", and next workday to "N". Other values add nothing.
                    switch (moveRecurrence)
                    {
                        case MoveRecurrence.RepeatDefault:
                            {
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatWeekends, "D");
                                break;
                            }
                        case MoveRecurrence.RepeatExact:
                            {
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatWeekends, "F");
                                break;
                            }
                        case MoveRecurrence.RepeatMoveToFollowing:
                            {
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatWeekends, "M");
                                break;
                            }
                        case MoveRecurrence.RepeatMoveToNextWorkday:
                            {
                                CalDoc.AppendItemValue(CommonCalLiterals.RepeatWeekends, "N");
                                break;
                            }
                    }                     

                    // Start, end and until dates are written after the pattern-specific items. The
                    // end date fills both the end-dates and until items.
                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatStartDate, objRecurrenceObj.RecurrenceStartDate);
                    // The same end date fills both RepeatEndDates and RepeatUntil.
                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatEndDates, objRecurrenceObj.RecurrenceEndDate);
                    CalDoc.AppendItemValue(CommonCalLiterals.RepeatUntil, objRecurrenceObj.RecurrenceEndDate);
                }   
            }
            catch (Exception objException)
            {
               // A failure part-way leaves the items appended so far on the document, and the
               // caller saves it anyway.
               m_objLogFile.LogError("LN8_5Writer", "setReccurringEntries", objException);
           }
        }

        /// <summary>
        /// To calculate Day of month
        /// </summary>
        /// <param name="arr">array</param>
        /// <returns></returns>
        private string CalculateMday(int[] arr)
        {
            string lastSetSlot = "";            

            try
            {
                // Only the last set slot is kept. {1,0,1,0,0,0,0} gives "2", and an array with no
                // slot set gives "".
                for (int i = 0; i < arr.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            if (arr[i] == 1)
                                lastSetSlot = "0";
                            break;
                        case 1:
                            if (arr[i] == 1)
                                lastSetSlot = "1";
                            break;
                        case 2:
                            if (arr[i] == 1)
                                lastSetSlot = "2";
                            break;
                        case 3:
                            if (arr[i] == 1)
                                lastSetSlot = "3";
                            break;
                        case 4:
                            if (arr[i] == 1)
                                lastSetSlot = "4";
                            break;
                        case 5:
                            if (arr[i] == 1)
                                lastSetSlot = "5";
                            break;
                        case 6:
                            if (arr[i] == 1)
                                lastSetSlot = "6";
                            break;
                    }
                }

                return lastSetSlot;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", " CalculateMday", objException);
                // An exception gives null, while an array with no set slot gives "".
                return null;
            }
        }

        /// <summary>
        /// To recognise a Weekday_value from integer value
        /// </summary>
        /// <param name="dayMask">Integer</param>
        /// <param name="count"></param>
        /// <returns>Count</returns>
        private int[] getWeekDay(int dayMask, out int count)
        {
            count = 0;

            // Seven slots, one per weekday, starting at zero.
            int[] arr = new int[7];

            int[] powArr = new int[] { 1, 2, 4, 8, 16, 32, 64 };

            try
            {
                // Each bit maps to one weekday slot: 1 to index 0, 2 to 1, 4 to 2, and so on up to
                // 64 to 6. For example, dayMask 5 gives slots 0 and 2, with count 2.
                if ((1 & dayMask) == 1)
                {
                    arr[0] = 1;
                    count = count + 1;
                }

                if ((2 & dayMask) == 2)
                {
                    arr[1] = 1;
                    count = count + 1;
                }

                if ((4 & dayMask) == 4)
                {
                    arr[2] = 1;
                    count = count + 1;
                }

                if ((8 & dayMask) == 8)
                {
                    arr[3] = 1;
                    count = count + 1;
                }

                if ((16 & dayMask) == 16)
                {
                    arr[4] = 1;
                    count = count + 1;
                }

                if ((32 & dayMask) == 32)
                {
                    arr[5] = 1;
                    count = count + 1;
                }

                if ((64 & dayMask) == 64)
                {
                    // Bits above 64 are ignored. dayMask 129 gives only slot 0, with count 1.
                    arr[6] = 1;
                    count = count + 1;
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("LN8_5Writer", "getWeekDay", objException);
            }

            return arr;
        }

        /// <summary>
        /// To determine the recurrence 
        /// </summary>
        /// <param name="dayMask">Recurring integer (1/2/3/4)</param>
        /// <param name="CalDoc">NotesDocument object</param>
        private void determineRecurrence(int dayMask, ref NotesDocument CalDoc)
        {
            try
            {
                // Combines the two helpers. For example, dayMask 5 becomes slots 0 and 2 with
                // count 2, and RepeatAdjust gets {"0","2"}.
                int count = 0;

                int[] arr = getWeekDay(dayMask, out count);

                // count sizes the output array in CalculateWday, so it must equal the number of
                // set slots.
                CalculateWday(arr, ref CalDoc, count);
            }
            catch (Exception objException)
            {
                // Errors from either helper are logged, and the document is left without the
                // adjust item.
                m_objLogFile.LogError("LN8_5Writer", "determineRecurrence", objException);
            }
        }
        #endregion
        
    }
}
