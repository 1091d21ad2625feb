/*
 * Converts one exported mail item into a Word-family document (.docx, .doc or .rtf) and saves its
 * attachments next to it. It also provides the file-path helpers that keep those destinations
 * unique and within length limits. ConvertEmail picks the target path from the export type and
 * numbers it with "(n)" if the name is taken. It then passes the HTML content to
 * ConverthtmlToDocument and, on success, loads the source message with MailBee and writes each
 * attachment into a folder named after the saved document. When a path is too long or its folder
 * is missing, the path helpers move the file into an issue folder under a short folder path and
 * trim its name. Most methods catch their own exceptions and log them through
 * MessageClass.ObjLogger, returning null, false or their input instead of throwing.
 */
using TORTEZA;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using Attachment = MailBee.Mime.Attachment;

namespace DocxWriter
{
    /// <summary>
    /// Instance state is limited to the fields below. Every path and option arrives as a parameter
    /// on each call.
    /// </summary>
    class Methods
    {

        #region Event Handler

        public event ExportDriveFullInfo eDriveFullInfo;
        public delegate void ExportDriveFullInfo();

        /// <summary>
        /// Raised from GetValidPathName when a path over 254 characters sits in an existing folder
        /// and no short folder path is given. In that case the path is kept, so the handler
        /// receives the same value as both OriginalFileName and ChangedFileName.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;
        public delegate void ExportFileNameChanged(ExportFileInfo p_exportFileNameChangedInfo);

        #endregion

        /// <summary>
        /// Created unsignalled in the constructor. Nothing in this class sets it or waits on it.
        /// </summary>
        public AutoResetEvent m_objAutoReset;
        /// <summary>
        /// AssigningBody calls GetBytes on this for plain-text and HTML bodies. The constructor
        /// leaves it null, and no method in this class assigns it.
        /// </summary>
        private Encoding f_objEncoding;
        private string From_emailadress;
        private string Subject;

        public Methods()
        {
            m_objAutoReset = null;
            f_objEncoding = null;

            try
            {
                // AutoResetEvent(false) starts unsignalled, so a first WaitOne blocks until Set is
                // called. If construction throws, the exception is swallowed and the field stays
                // null.
                m_objAutoReset = new AutoResetEvent(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes a fixed stylesheet: a Calibri font rule for body and empty rules for the
        /// header-table, row, caption, text, body and attachment ids. Passing false to CreateFile
        /// means a file already at path is left untouched.
        /// </summary>
        internal void createCSSFile(string path)
        {
            string filepath = ""+ @"body {
  font-family: Calibri, Sans-serif;
}
hr {
  
}
#header_table, #image_table {

}
#empty_cell {

}
#from_row, #header_row_odd {
  
}
#to_row, #header_row_even {

}
#cc_row {

}
#bcc_row {

}
#date_row {

}
#subject_row {

}
#attach_row {

}
#from_caption, #to_caption, #cc_caption, #bcc_caption, #date_caption, #subject_caption, #attach_caption {

}
#from_text, #to_text, #cc_text, #bcc_text, #date_text, #subject_text, #attach_text {

}
#msg_body {

}
#attach_table {

}";
            CreateFile(path, filepath, false);
        }

        #region File Operations

        /// <summary>
        /// When OverwriteFileIfExists is false, the write happens only if no file exists at
        /// FilePath. Errors such as a missing directory or denied access are swallowed, so the
        /// caller gets no sign that nothing was written.
        /// </summary>
        internal void CreateFile(string FilePath, string Contents, bool OverwriteFileIfExists)
        {
            try
            {
                if (!OverwriteFileIfExists)
                {
                    if (!File.Exists(FilePath))
                    {
                        File.WriteAllText(FilePath, Contents);
                    }
                }
                else
                {
                    File.WriteAllText(FilePath, Contents);
                }
            }
            catch (Exception )
            {
              
            }
            finally
            {
                // Nulling the parameters only clears this method's local copies; the caller's
                // strings are unaffected.
                FilePath = null;
                Contents = null;
            }
        }

        /// <summary>
        /// Replaces each character that the platform rejects in file names, both slashes and the
        /// colon included, with an underscore. For example, a:b?.txt becomes a_b_.txt. A null
        /// filename throws inside the try and is returned as null.
        /// </summary>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string newFileName = filename;
            try
            {
                foreach (char ch in Path.GetInvalidFileNameChars())
                    newFileName = newFileName.Replace(ch, '_');
            }
            catch (Exception )
            {
               
            }
            return newFileName;
        }

        /// <summary>
        /// Returns the combined path both when the folder was just created and when it already
        /// existed, and sets FolderCreated to true in either case. On failure it logs the exception
        /// and returns null with FolderCreated false.
        /// </summary>
        internal string CreateFolder(string PathToCreateFolderIn, string FolderName, out bool FolderCreated)
        {
            string FolderPath = null;
            FolderCreated = false;

            try
            {
                // Path.Combine returns FolderName alone when it is rooted, so D:\X as FolderName
                // ignores PathToCreateFolderIn.
                string FullFolderPath = Path.Combine(PathToCreateFolderIn, FolderName);
                if (!Directory.Exists(FullFolderPath))
                {
                    Directory.CreateDirectory(FullFolderPath);
                    FolderPath = FullFolderPath;
                    FolderCreated = true;
                }
                else
                {
                    FolderPath = FullFolderPath;
                    FolderCreated = true;
                }
            }
            catch (Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->CreateFolder :: ", p_exc);
                MessageClass.ObjLogger.Error("StackTrace :: " + p_exc.StackTrace);
            }
            finally
            {
                PathToCreateFolderIn = null;
                FolderName = null;
            }

            return FolderPath;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// All three checks run even after one has failed. The result is false if any of folder
        /// path, file name or message item is null or empty, and true only when all three are
        /// present.
        /// </summary>
        internal bool ValidateParameters(string DestinationFolderPath, String DestinationFileName, GenericMessageItem objGenericMsgItem)
        {
            bool ValidateParams = true;

            try
            {

                if (string.IsNullOrEmpty(DestinationFolderPath))
                {
                    ValidateParams = false;
                }
                if (String.IsNullOrEmpty(DestinationFileName))
                {
                    ValidateParams = false;
                }
                if (objGenericMsgItem == null)
                {
                    ValidateParams = false;
                }
            }
            catch (Exception)
            {
                
            }
            finally
            {
                DestinationFolderPath = null;
                DestinationFileName = null;
                objGenericMsgItem = null;
            }

            return ValidateParams;
        }

        /// <summary>
        /// Cleans the folder part and the file name, then decides whether the file must move under
        /// the short folder path. FileNameChanged is set whenever that decision leads to a redirect
        /// or to the long-path report. A path without a dot or backslash makes Substring throw; the
        /// catch then returns whatever sFilePath held, which is empty if the failure came before
        /// the cleaned path was rebuilt.
        /// </summary>
        internal string GetValidPathName(string DestinationFolderPath, string DestinationFilePath, string ShortFolderPath, bool saveAttachInNativeFormat, bool SaveFileDirectlyInShortFolderPath, out bool FileNameChanged)
        {
            string sValidfilePath = string.Empty;
            string sFileName = string.Empty;
            string extn = string.Empty;
            string sFilePath = string.Empty;
            string sFilePathWithoutFilename = string.Empty;
            string OriginPath = string.Empty;

            FileNameChanged = false;
            try
            {
                DestinationFilePath = RemoveInvalidCharsFromFilePath(DestinationFilePath);
                extn = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf("."));
                sFileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                sFilePathWithoutFilename = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));
                string DestPath = sFileName;
                // For C:\Out\Report. .docx the name part is "Report. ". Trim gives "Report." and
                // Trim('.') gives "Report", so the rebuilt path is C:\Out\Report.docx.
                sFileName = sFileName.Substring(0, sFileName.LastIndexOf('.')).Trim();
                sFileName = sFileName.Trim('.');
                sFileName = RemoveInvalidCharsFromFileName(sFileName);
                // Both branches build the same path, so HTML and other extensions are handled
                // alike.
                if (extn.ToLower() == ".html" || extn.ToLower() == ".htm")
                {
                    sFilePath = sFilePathWithoutFilename + "\\" + sFileName + (extn);
                }
                else
                {
                    sFilePath = sFilePathWithoutFilename + "\\" + sFileName + (extn);
                }

                string OriginalFilePath = sFilePath;

                if (!SaveFileDirectlyInShortFolderPath)
                {
                    // Only when the containing folder exists is the path kept in place. It is then
                    // kept unless it exceeds 254 characters, in which case it is treated as a long
                    // path.
                    if (CheckIfFolderIsPresent(sFilePath))
                    {
                        bool bIsLongPath = IsLongFilePath(sFilePath);
                        if (bIsLongPath)
                        {
                            FileNameChanged = true;
                            #region CheckForLongPath

                            if (IsLongFilePath(sFilePath)) // Still long path
                            {
                                // With a short folder path, the long file is moved under its issue
                                // folder and trimmed. Without one, the long path is returned as is
                                // and only reported through onExportFileNameChanged.
                                if (!String.IsNullOrEmpty(ShortFolderPath))
                                {
                                    sFilePath = this.ProcessLongPath(ShortFolderPath, sFilePath, extn, saveAttachInNativeFormat);
                                }
                                else
                                {
                                    ExportFileInfo exportLongFileNameChangedInfo = new ExportFileInfo();

                                    exportLongFileNameChangedInfo.OriginalFileName = OriginalFilePath;
                                    exportLongFileNameChangedInfo.ChangedFileName = sFilePath;
                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(exportLongFileNameChangedInfo);
                                }

                            }
                            else
                            {
                                ExportFileInfo exportFileNameChangedInfo = new ExportFileInfo();

                                exportFileNameChangedInfo.OriginalFileName = OriginalFilePath;
                                exportFileNameChangedInfo.ChangedFileName = sFilePath;
                                if (onExportFileNameChanged != null)
                                    onExportFileNameChanged(exportFileNameChangedInfo);
                            }
                            return sFilePath;
                            #endregion CheckForLongPath
                        }
                    }
                    else
                    {
                        // A missing destination folder is handled like a long path. The file goes
                        // to the short folder path's issue folder, or stays in its own folder path
                        // when no short folder path is given, and is numbered and trimmed either
                        // way.
                        FileNameChanged = true;
                        sFilePath = this.ProcessLongPath(ShortFolderPath, sFilePath, extn, saveAttachInNativeFormat);
                        return sFilePath;
                    }
                }
                else
                {
                    // Callers that ask to save directly in the short folder path skip the folder
                    // and length checks and always go through ProcessLongPath.
                    FileNameChanged = true;
                    sFilePath = this.ProcessLongPath(ShortFolderPath, sFilePath, extn,saveAttachInNativeFormat);
                    return sFilePath;
                }
            }
            catch (Exception)
            {
            }
            return sFilePath;
        }
      

        /// <summary>
        /// Joins folder and name. If the result passes 242 characters, it drops one trailing
        /// character of the name at a time until the path fits or one character is left. The
        /// extension is added after the test, so it is not counted. Example: a 230-character
        /// folder, a backslash and a 15-character name give 246, so the name is cut to 11
        /// characters and the path reaches 242.
        /// </summary>
        internal string GetShortFilePath(string ShortFolderPath, string FileNameWithoutExtension, string FileExtension)
        {
            string ShortFilePath = null;

            try
            {
                ShortFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension;
                int Length = FileNameWithoutExtension.Length;
                if (ShortFilePath.Length > 242)
                {
                    while (ShortFilePath.Length > 242)
                    {
                        if (Length == 1)
                        {
                            break;
                        }

                        ShortFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension.Substring(0, Length - 1);
                        Length -= 1;
                    }
                }
                else
                {
                    // Short enough already, so it is returned at once, with no check for an
                    // existing file of the same name.
                    return (ShortFilePath + FileExtension);
                }
                //Cross verify new filename with same existing filename

                string FileNameFromShortFilePath = ShortFilePath.Substring(ShortFilePath.LastIndexOf("\\") + 1);
                string FileNameExisitngBeforeGetIng = FileNameFromShortFilePath;
                // Only a trimmed name is tested for collisions. GetNewFileName returns the first
                // free name, for example Report(1).docx when Report.docx exists, and the
                // comparison shows whether a counter was added.
                string FileNameAfterGettingNewFileName = GetNewFileName(ShortFilePath + FileExtension,false);
                bool FileNameChanged = false;
                if ((FileNameFromShortFilePath + FileExtension) != FileNameAfterGettingNewFileName)
                {
                    FileNameChanged = true;
                }
                // Folder part of the trimmed path, reused to rebuild the path with the possibly
                // numbered name.
                string filePath = ShortFilePath.Substring(0, ShortFilePath.LastIndexOf("\\"));
                string ActualFileNameWithoutExtension = FileNameAfterGettingNewFileName.Substring(0, FileNameAfterGettingNewFileName.LastIndexOf(FileExtension));
                ShortFilePath = filePath.TrimEnd('\\') + "\\" + ActualFileNameWithoutExtension;

                // A counter can push the path back over 242. In that case the counter is kept and
                // the trimmed name loses as many characters as the counter adds. Example: ABCDEFGH
                // taken becomes ABCDEFGH(1); the counter "(1)" replaces the last three characters,
                // giving ABCDE(1). If the name is not longer than the counter, the unnumbered
                // trimmed name is used.
                if (ShortFilePath.Length > 242)
                {
                    if (FileNameChanged)
                    {
                        string CounterString = FileNameAfterGettingNewFileName.Substring(FileNameAfterGettingNewFileName.LastIndexOf("("), FileNameAfterGettingNewFileName.LastIndexOf(")") - FileNameAfterGettingNewFileName.LastIndexOf("(") + 1); //Get (counter (1)..so on)
                        string newNameWithoutCounter = FileNameExisitngBeforeGetIng;
                        if (!(FileNameExisitngBeforeGetIng.Length > CounterString.Length))
                        {
                        }
                        else
                        {
                            newNameWithoutCounter = FileNameExisitngBeforeGetIng.Substring(0, FileNameExisitngBeforeGetIng.Length - CounterString.Length);
                            newNameWithoutCounter += CounterString;
                        }
                        ShortFilePath = filePath.TrimEnd('\\') + "\\" + newNameWithoutCounter;
                    }
                    else
                    {
                        return (ShortFilePath + FileExtension);
                    }
                }
            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->GetShortFilePath :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + p_exc.StackTrace);
            }
            finally
            {
                ShortFolderPath = null;
                FileNameWithoutExtension = null;
            }
            // Also reached after an exception. ShortFilePath may still be null then, and the
            // concatenation yields just the extension.
            return (ShortFilePath + FileExtension);
        }


        //This Method is used when the folder path of the DestinationFile exceeds 242 characters
        private string ProcessLongPath(string ShortFolderPath, string FilePath, string Extension, bool saveAttachInNativeFormat)
        {
            // Moves the file name into the issue folder in three steps. CreateIssueFileFolder
            // resolves the folder, GetNewFileName numbers the name if it is already taken there,
            // and GetShortFilePath trims it to the length limit. MessageClass.IssueFilePath keeps
            // the numbered but untrimmed path, which can differ from the returned one.
            string SourceFile = FilePath;
            string FileNameWithExtension = null;
            try
            {
                ExportFileInfo exportFileInfo = new ExportFileInfo();

                exportFileInfo.OriginalFileName = SourceFile;
                // With an empty ShortFolderPath this resolves to the source file's own folder, so
                // the file stays there apart from numbering and trimming.
                ShortFolderPath = this.CreateIssueFileFolder(ShortFolderPath, SourceFile);
                FileNameWithExtension = SourceFile.Substring(SourceFile.LastIndexOf("\\") + 1).Trim();

                MessageClass.IssueFilePath = ShortFolderPath + "\\" + FileNameWithExtension;
                // IssueFilePath first holds the unnumbered candidate so GetNewFileName can test
                // it; it is then overwritten with the numbered result.
                string FileName = GetNewFileName((MessageClass.IssueFilePath), saveAttachInNativeFormat);
                MessageClass.IssueFilePath = ShortFolderPath + "\\" + FileName;
                string FileNameWithoutExtension = this.GetFileNameWithoutExtension(FileName);
                SourceFile = this.GetShortFilePath(ShortFolderPath, FileNameWithoutExtension, Extension);

                exportFileInfo.ChangedFileName = SourceFile;
            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("MailToPDFConvertor Class -> GetValidPathName() :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + p_exc.StackTrace);
            }
            return SourceFile;
        }

        /// <summary>
        /// With no short folder path, returns the folder part of DestinationFilePath without
        /// creating anything. Otherwise it makes sure the subfolder named
        /// MessageClass.IssueFileFolderName exists under ShortFolderPath and returns that
        /// subfolder. Any exception leaves the result null.
        /// </summary>
        internal string CreateIssueFileFolder(string ShortFolderPath, string DestinationFilePath)
        {
            string IssueFileFolderPath = null;
            try
            {

                if (string.IsNullOrEmpty(ShortFolderPath))
                {
                    ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                }
                else//entering available space directly to shortfolderpath
                {
                    // TrimEnd keeps a single separator whether or not the caller's path ends in
                    // one, so C:\Short\ and C:\Short lead to the same issue folder.
                    if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName))
                    {
                        Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName);
                        ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                    }
                    else
                    {
                        ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                    }
                }
                IssueFileFolderPath = ShortFolderPath;
            }
            catch (IOException p_exc)
            {
                if (p_exc.Message.Contains("There is not enough space on the disk"))
                {
                  
                }
            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->CreateIssueFileFolder :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + p_exc.StackTrace);
            }
            finally
            {
                DestinationFilePath = null;
            }
            return IssueFileFolderPath;
        }

        #endregion
        #region conversion method htmltodocx



        /// <summary>
        /// Runs the HTML writer over the parameters, then renders objParam.HtmlContent to DestPath.
        /// It returns true only when the final Aspose.Words save succeeds. A temp folder with a
        /// random suffix is created for the run and deleted afterwards. Any exception inside the
        /// try is logged and gives false.
        /// </summary>
        internal bool ConverthtmlToDocument(string SavedFilePath,CreateParams objParam,string DestPath)
        {
            string p_objStringPath = string.Empty;
            p_objStringPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            p_objStringPath = p_objStringPath + @"\Mail_template.dotx";

            // The writer is created before the try, so a failure in the factory or the cast
            // propagates to the caller instead of being logged here.
            CreateWriterParams p_objWriterParam = new CreateWriterParams();
            p_objWriterParam.objMode = Mode.STANDARD;
            HtmlWriter2.HTMLWriter2Factory objHTMLWriterFactory = new HtmlWriter2.HTMLWriter2Factory();

            HtmlWriter2.HtmlWriter2 objHtmlWriter = (HtmlWriter2.HtmlWriter2)((IWriterFactory)objHTMLWriterFactory).CreateInstance(p_objWriterParam);
                 
            Random myRandom = null;
            string strRevisedMailTempPath = string.Empty;
            Folder objNextFolder = null;
            bool ConvertSuccess = false;
            try
            {
                myRandom = new System.Random();
                // A random number in parentheses makes a clash with an earlier run's folder
                // unlikely; for example, C:\Temp\Mail becomes C:\Temp\Mail(1804289383). objParam
                // keeps this suffixed path after the method returns, even though the folder is
                // deleted.
                strRevisedMailTempPath = objParam.TempStorageFolderPath + "(" + myRandom.Next().ToString() + ")";
                objParam.TempStorageFolderPath = null;
                objParam.TempStorageFolderPath = strRevisedMailTempPath;

                // File.Exists is false for a folder, so creation is attempted here. The
                // Directory.Exists check below tries again only if this attempt failed.
                if (!File.Exists(strRevisedMailTempPath))
                {
                    try
                    {
                        Directory.CreateDirectory(strRevisedMailTempPath);
                    }
                    catch (IOException)
                    {
                       
                    }
                }

                strRevisedMailTempPath = objParam.TempStorageFolderPath;

                #region Check if folder exists and if it(TempStorageFolderPath) doesn't exist then create TempStorageFolderPath
                if (!Directory.Exists(strRevisedMailTempPath))
                {
                    try
                    {
                        Directory.CreateDirectory(strRevisedMailTempPath);
                    }
                    catch (IOException)
                    {
                       
                    }
                }
                #endregion

                // objNextFolder is still null when passed to AddItem; the item's data travels in
                // objParam.
                objHtmlWriter.AddItem(objNextFolder, objParam);

                if (objParam.HtmlContent != null)
                {

                   // This call writes a DOC-format file to DestPath, using the working directory
                   // as the base for relative links. The next call then saves to the same
                   // DestPath, so on success the file left there is the Aspose.Words output.
                   Aspose.Html.Converters.Converter.ConvertHTML(objParam.HtmlContent, ".", new Aspose.Html.Saving.DocSaveOptions(), DestPath);
                   ConvertSuccess = ConvertHTMLToDocFromAspose(objParam.HtmlContent,DestPath,objParam);

                   // Clearing HtmlContent on the caller's object means a second call with the same
                   // parameters skips conversion and returns false.
                   objParam.HtmlContent = null;//Newly Added due to Memory Leakage issue 
                }


                // Reached only if nothing earlier in the try threw. An exception from either
                // converter therefore leaves the temp folder on disk.
                if (Directory.Exists(strRevisedMailTempPath))
                {
                    try
                    {
                        Directory.Delete(strRevisedMailTempPath, true);
                    }
                    catch (System.Exception)
                    {
                       
                    }
                }

                
            }

            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->WriteTemplate :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("StackTrace ::" + p_exc.StackTrace);
            }
            finally
            {

            }

            return ConvertSuccess;
        }

        

        #endregion

        /// <summary>
        /// Entry point for one message. It builds the destination from the export type, numbers it
        /// if a file is already there, converts it, and on success returns the saved path and
        /// writes the attachments. p_SourceFilePath must be a message file that MailBee can load,
        /// because attachments are read from it rather than from the HTML. An unrecognised export
        /// type leaves destPath empty.
        /// </summary>
        internal bool ConvertEmail(string p_SourceFilePath, CreateParams objParam, out string SavedFilePath, string p_ExportType, bool p_diskFullInfo)
        {
            string tempPath = objParam.TempStorageFolderPath;
            SavedFilePath = string.Empty;
            bool boolSuccess = false;
            string destPath = string.Empty;
            string p_AttachName = string.Empty;
            string bodyImageName = string.Empty;
            string bodyImagePath = string.Empty;
            string HtmlChunkID = string.Empty;
            Mail objGenericMsgItem = (Mail)objParam.objGenericMsgItem;
            Chilkat.Email objEmail = new Chilkat.Email();

            #region Attachment Variables
            Dictionary<string, string> objAttachDictionary = new Dictionary<string, string>();
            List<string> arrList = new List<string>();
            #endregion Attachment Variables

            Mail MailObj = (Mail)objParam.objGenericMsgItem;
            CreateWriterParams p_objWriterParam = new CreateWriterParams();
            p_objWriterParam.objMode = Mode.STANDARD;

        
            #region Convert Mail to PDF/HTML/DOC
            try
            {
                
                // For example, "DOCUMNET_DOCX_Type" with folder C:\Out\ and name Mail gives
                // C:\Out\Mail.docx.
                destPath = DocumentType(objParam, p_ExportType, destPath);
                if (File.Exists(destPath))
                {
                    // If C:\Out\Mail.docx exists, the first free name among Mail(1).docx,
                    // Mail(2).docx and so on is used instead.
                    destPath = GetNewFilePathIfFileAlreadyExists(destPath, false);
                }
                boolSuccess = ConverthtmlToDocument(destPath, objParam, destPath);

                if (boolSuccess == true)
                {
                    SavedFilePath = destPath;
                    // The attachments go in the folder named as the document is saved, numbered when its name was taken.
                    objParam.DestinationFileNameWithoutExtension = Path.GetFileNameWithoutExtension(destPath);
                    // boolSuccess is already true here. An exception thrown while loading the
                    // message or saving attachments is logged by the catch below, but the method
                    // still reports success.
                    this.getAttachment(p_SourceFilePath, MailObj, objParam, p_diskFullInfo);
                }
            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("DOCMethodClass ->ConvertEmailToDoc", p_exc);
                MessageClass.ObjLogger.Error("Stack Strace :: " + p_exc.StackTrace);
            }
            finally
            {
                // Both outcomes are logged at Error level with the subject, so the log records
                // every message's result.
                if (boolSuccess == true)
                {
                    if (objParam.objGenericMsgItem != null)
                    {
                        Mail m = (Mail)objParam.objGenericMsgItem;
                        MessageClass.ObjLogger.Error("MAIL SUCCESS ->" + m.Subject);
                    }
                }
                else
                {
                    if (objParam.objGenericMsgItem != null)
                    {
                        Mail m = (Mail)objParam.objGenericMsgItem;
                        MessageClass.ObjLogger.Error("MAIL FAILED ->" + m.Subject);
                    }
                }
            }
            #endregion Create HTML File of proper format
            return boolSuccess;
        }

        #region Free Disk Methods

        /// <summary>
        /// Reloads the source message with MailBee and saves its attachments one by one.
        /// objMail.Attachments must be an ArrayList for the cast below. When MailBee reports any
        /// attachments, its count overrides the mail item's count. An attachment named exactly
        /// winmail.dat is skipped, and the comparison is case-sensitive.
        /// </summary>
        private void getAttachment(string p_SourceFilePath, Mail objMail, CreateParams objParam, bool p_diskFullInfo)
        {
            int length;
            MailBee.Mime.MailMessage message = null;
            Attachment a = null;

            message = new MailBee.Mime.MailMessage();
            message.LoadMessage(p_SourceFilePath);

            ArrayList attachmentLists = new ArrayList();
            attachmentLists.Add(objMail.Attachments);
            // adds attachment info in the arraylist
            ArrayList mailAttachments = (ArrayList)attachmentLists[0];
            length = 0;

            MailBee.Mime.AttachmentCollection coll = message.Attachments;

            // When MailBee reports attachments, length equals its count, so the index below stays
            // within its collection.
            if (mailAttachments != null && mailAttachments.Count > 0)
                length = mailAttachments.Count;
            if (coll != null && coll.Count > 0)
                length = coll.Count;

            if (length > 0)
            {
                for (int i = 0; i < length; i++)
                {
                    string p_AttachName = null;

                    if (coll.Count > 0 && coll.Count > i)
                        a = coll[i];

                    string strExtension = Path.GetExtension(a.Filename);

                    // An attachment with an empty Filename is named Attach, with no extension
                    // added.
                    if (!string.IsNullOrEmpty(a.Filename))
                        p_AttachName = a.Filename;
                    else
                        p_AttachName = "Attach";

                    if (Path.GetExtension(a.Filename) == null || Path.GetExtension(a.Filename) == "")
                    {
                        if (strExtension != null && p_AttachName != null)
                        {
                            if (!string.IsNullOrEmpty(p_AttachName))
                            {
                                if (string.IsNullOrEmpty(Path.GetExtension(p_AttachName)) && !string.IsNullOrEmpty(strExtension))
                                    p_AttachName += strExtension;
                            }
                            else
                                p_AttachName = "Attach" + ".eml";
                        }
                    }


                    if (String.Compare(p_AttachName, "winmail.dat") == 0)
                        continue;

                    // Names longer than 104 characters keep their first 96 characters plus their
                    // last extension. For example, a 120-character name ending in .pdf becomes 96
                    // characters plus .pdf, 100 in all.
                    if (p_AttachName.Length - 4 > 100)
                    {
                        string FileName = p_AttachName;
                        string extn = string.Empty;

                        if (FileName.Contains("."))
                            extn = FileName.Substring(FileName.LastIndexOf("."));

                        p_AttachName = p_AttachName.Substring(0, 96) + extn;
                    }

                    string p_AttachPath = string.Format(@"{0}\{1}", "tempFolder", p_AttachName);

                    // SaveAllAttachmentsToDestFolder rebuilds the file name from the attachment's
                    // own Name or Filename.
                    SaveAllAttachmentsToDestFolder(objParam, out p_AttachPath, a, p_diskFullInfo);

                }

            }
        }

        /// <summary>
        /// Writes one attachment into DestinationFolderPath\DestinationFileNameWithoutExtension,
        /// shortening, cleaning and numbering the path as needed. p_AttachName receives the saved
        /// name, normally relative to its folder. The incoming p_diskFullInf is overwritten with
        /// true, and every path through the loop ends in break, so the body runs once.
        /// </summary>
        private bool SaveAllAttachmentsToDestFolder(CreateParams p_Params, out string p_AttachName, MailBee.Mime.Attachment p_attach, bool p_diskFullInf)
        {
            p_diskFullInf = true;
            bool blnRetVal = true;
            string FolderPath = null;
            p_AttachName = null;
            string attFilePath = null;
            string attFolPath = null;
            bool FileNameChanged = false;
            try
            {
                while (p_diskFullInf)
                {
                    try
                    {

                        #region Check If Attachment Folder Exists
                        try
                        {
                            FolderPath = p_Params.DestinationFolderPath.TrimEnd('\\');
                            attFolPath = FolderPath + @"\" + p_Params.DestinationFileNameWithoutExtension;
                            // If the folder path exceeds 242 characters, it is moved under the
                            // issue folder of the short folder path and its last segment is
                            // trimmed until it fits.
                            FileNameChanged = this.GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref attFolPath);
                            // Cleaning replaces characters one for one, so it never undoes the
                            // length limit just applied.
                            attFolPath = RemoveInvalidCharsFromFilePath(attFolPath);
                            if (!Directory.Exists(attFolPath))
                            {
                                Directory.CreateDirectory(attFolPath);
                            }
                        }
                        catch (IOException p_exc)
                        {
                            // After an I/O error, attFolPath keeps the value computed before the
                            // failure, and the attachment is still written there.
                            int ERROR_DISK_FULL = System.Runtime.InteropServices.Marshal.GetHRForException(p_exc) & 0xFFFF;
                        }
                        catch (Exception)
                        {
                            // Any other error falls back to an Attach folder directly under the
                            // destination folder.
                            attFolPath = p_Params.DestinationFolderPath.TrimEnd('\\') + @"\" + "Attach";
                            if (!Directory.Exists(attFolPath))
                                Directory.CreateDirectory(attFolPath);

                        }
                        #endregion Check If Attachment Folder Exists

                        if (p_attach != null)
                        {
                           
                                // Name is preferred over Filename. If both are empty, the file is
                                // called Attachment, with no extension.
                                if (!string.IsNullOrEmpty(p_attach.Name))
                                    attFilePath = attFolPath + @"\" + RemoveInvalidCharsFromFileName(p_attach.Name);
                                else if (!string.IsNullOrEmpty(p_attach.Filename))
                                    attFilePath = attFolPath + @"\" + RemoveInvalidCharsFromFileName(p_attach.Filename);
                                else
                                    attFilePath = attFolPath + @"\" + "Attachment";
                            



                            attFilePath = RemoveInvalidCharsFromFilePath(attFilePath);
                            // The same length rule is applied to the full file path, which can
                            // move the file into the issue folder even when its folder was kept.
                            FileNameChanged = this.GetShortFilePathIfExceedsLongPath(p_Params.ShortFolderPath, ref attFilePath);
                            // An existing file gets a "(n)" suffix, so an earlier attachment with
                            // the same name is kept; for example, a second report.pdf is saved as
                            // report(1).pdf.
                            if (File.Exists(attFilePath))
                                attFilePath = GetNewFilePathIfFileAlreadyExists(attFilePath, false);
                            p_attach.Save(attFilePath, true);
                            attFolPath = Path.GetDirectoryName(attFilePath);
                            // attFilePath is reused to hold only the last folder name; for
                            // example, C:\Out\Mail\a.pdf gives Mail.
                            attFilePath = attFolPath.Remove(0, attFolPath.LastIndexOf("\\") + 1); //Folder Name

                            // Outside a folder named CDTPL the returned name is folder-relative,
                            // such as Mail\a.pdf. Inside one, the Name case returns the full
                            // folder path instead.
                            if (attFilePath != @"CDTPL")
                            {
                                if (!string.IsNullOrEmpty(p_attach.Name))
                                    p_AttachName = attFilePath + @"\" + RemoveInvalidCharsFromFileName(p_attach.Name);
                                else
                                    p_AttachName = attFilePath + @"\" + RemoveInvalidCharsFromFileName(p_attach.Filename);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(p_attach.Name))
                                    p_AttachName = attFolPath + @"\" + RemoveInvalidCharsFromFileName(p_attach.Name);
                                else
                                    p_AttachName = attFilePath + @"\" + RemoveInvalidCharsFromFileName(p_attach.Filename);
                            }
                        }

                        break;

                        #region CoupletMessageLogic
                    }
                    catch (Exception p_exc)
                    {
                        // Disk-full and other errors both end the loop and leave blnRetVal true.
                        // Only an exception outside the inner try makes the result false.
                        if (p_exc.Message.Contains("There is not enough space on the disk"))
                        {
                           
                            break;
                        }
                        break;
                    }

                    #endregion CoupletMessageLogic
                }
            }
            catch (Exception)
            {
                blnRetVal = false;
            }

            return blnRetVal;
        }

        #endregion Free Disk Methods



        /// <summary>
        /// Creates the folder if it is missing, cleans the base name, and returns the first free
        /// full path of the form name.ext, name(1).ext, name(2).ext in that folder. Null or empty
        /// input returns null.
        /// </summary>
        private string GetFileNameifAlreadyExists(string p_filepath)
        {
            string newFile = null;
            int iCounter = 0;
            string directoryname = string.Empty;
            string filewithExt = string.Empty;
            string fileName = string.Empty;
            string ext = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(p_filepath))
                {
                    directoryname = Path.GetDirectoryName(p_filepath);
                    if (!Directory.Exists(directoryname))
                        Directory.CreateDirectory(directoryname);

                    fileName = Path.GetFileNameWithoutExtension(p_filepath);
                    fileName = RemoveInvalidCharsFromFileName(fileName);
                    ext = Path.GetExtension(p_filepath);

                    string newFileName = fileName;
                    newFile = fileName;

                    while (File.Exists(directoryname.TrimEnd('\\') + "\\" + newFileName + ext))
                    {
                        iCounter++;
                        newFileName = fileName + "(" + iCounter.ToString() + ")";
                    }
                    newFile = directoryname + Path.DirectorySeparatorChar + newFileName + ext;
                }
            }
            catch (Exception p_exc)
            {
                MessageClass.ObjLogger.Error("MethodsGetFileNameifAlreadyExists", p_exc);
            }
            return newFile;

        }

        /// <summary>
        /// Returns false and leaves DestinationFilePath unchanged when it is 242 characters or
        /// shorter. Otherwise it rewrites the path into the issue folder under ShortFolderPath, or
        /// into its own folder when that is empty, trims the name until folder plus name fits in
        /// 242, and returns true. A path without a dot keeps its whole name and gets no extension.
        /// </summary>
        internal bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            bool FileNameChanged = false;
            string FilePath = DestinationFilePath;
            string FileName = null;
            string extn = null;

            try
            {
                if (!string.IsNullOrEmpty(FilePath))
                {
                    if (File.Exists(FilePath))//check if the existing file
                    {
                        FilePath = DestinationFilePath;
                    }

                    FileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);

                    try
                    {
                        FileName = FileName.Substring(0, FileName.LastIndexOf('.'));
                    }
                    catch
                    {

                    }

                    try
                    {
                        extn = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                    }
                    catch
                    {

                    }

                    // The full path, extension included, is tested here, while the trimming below
                    // measures the path without the extension.
                    if (DestinationFilePath.Length > 242)
                    {
                        FileNameChanged = true;
                    }

                    if (FileNameChanged)
                    {
                        if (string.IsNullOrEmpty(ShortFolderPath))
                        {
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        }
                        else//entering available space directly to shortfolderpath
                        {
                            if (!Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName))
                            {
                                Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName);
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                            }
                            else
                            {
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                            }
                        }
                        FilePath = ShortFolderPath.TrimEnd('\\') + "\\" + FileName;
                        int Length = FileName.Length;
                        // On this branch DestinationFilePath is set here and again at the end to
                        // the same value.
                        if (FilePath.Length > 242)
                        {
                            while (FilePath.Length > 242)
                            {
                                if (Length == 1)
                                {
                                    break;
                                }

                                FilePath = ShortFolderPath.TrimEnd('\\') + "\\" + FileName.Substring(0, Length - 1);
                                Length -= 1;
                            }
                        }
                        else
                        {
                            DestinationFilePath = FilePath + extn;
                        }
                        FilePath += extn;

                    }
                    else
                    {
                        FilePath = DestinationFilePath;
                    }
                }
                // Null or empty input is written back unchanged.
                DestinationFilePath = FilePath;


            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->GetShortFilePathIfExceedsLongPath :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + p_exc.StackTrace);
            }
            return FileNameChanged;
        }
        /// <summary>
        /// Maps the three export-type strings to .docx, .doc and .rtf under the destination folder.
        /// Any other value returns DestPath as passed in, which ConvertEmail passes as empty. The
        /// comparison is ordinal, so case and spelling must match exactly.
        /// </summary>
        private static string DocumentType(CreateParams objParam,string p_ExportType,string DestPath)
        {
            if (p_ExportType == "DOCUMNET_DOCX_Type")
                DestPath = objParam.DestinationFolderPath.TrimEnd('\\') + "\\" + objParam.DestinationFileNameWithoutExtension + ".docx";
            if (p_ExportType == "DOCUMNET_DOC_Type")
                DestPath = objParam.DestinationFolderPath.TrimEnd('\\') + "\\" + objParam.DestinationFileNameWithoutExtension + ".doc";
            if (p_ExportType == "DOCUMNET_RTF_Type")
            {
                DestPath = objParam.DestinationFolderPath.TrimEnd('\\') + "\\" + objParam.DestinationFileNameWithoutExtension + ".rtf";
            }

            return DestPath;
        }
        /// <summary>
        /// Joins the folder with the first free numbered name from GetNewFileName. Over 254
        /// characters it asks GetNewFileName again for the already numbered path, which adds a
        /// second counter only if that file exists; no trimming is done. Null or empty input
        /// returns null, and a path with no backslash is logged and returns null.
        /// </summary>
        private string GetNewFilePathIfFileAlreadyExists(string DestinationFilePath, bool SaveAttachmentInNativeFormat)
        {
            string newFileName = null;
            try
            {
                string FullDestinationFilePath = DestinationFilePath;
                if (String.IsNullOrEmpty(DestinationFilePath))
                {
                    return null;
                }
                string FileNameAfterCheck = GetNewFileName(FullDestinationFilePath, SaveAttachmentInNativeFormat);
                newFileName = FullDestinationFilePath.Substring(0, FullDestinationFilePath.LastIndexOf('\\'));
                newFileName = newFileName + "\\" + FileNameAfterCheck;
                bool IsLongPath = this.IsLongFilePath(newFileName);

                if (IsLongPath)
                {
                    newFileName = FullDestinationFilePath.Substring(0, FullDestinationFilePath.LastIndexOf('\\'));
                    newFileName = newFileName + "\\" + FileNameAfterCheck;
                    FileNameAfterCheck = GetNewFileName(newFileName, SaveAttachmentInNativeFormat);
                    newFileName = FullDestinationFilePath.Substring(0, FullDestinationFilePath.LastIndexOf('\\'));
                    newFileName = newFileName + "\\" + FileNameAfterCheck;
                }
            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->GetNewFilePathIfFileAlreadyExists :: ", p_exc);
                MessageClass.ObjLogger.Error("Stack Strace :: " + p_exc.StackTrace);
            }
            return newFileName;
        }
        /// <summary>
        /// Returns only a file name, not a path: the base name if it is free, or else the base name
        /// with the lowest counter whose file does not exist. For example, with a.docx and
        /// a(1).docx present it returns a(2).docx. Only files are checked, not folders.
        /// </summary>
        private string GetNewFileName(string FilePath, bool saveAttachInNativeFormat)
        {
            string newFileName = null;
            int iCounter = 0;
            // This local hides System.IO.Path inside the method, which is why the class name is
            // written out in full below.
            string Path = null;
            try
            {

                // A path with no backslash makes LastIndexOf return -1 and Substring throw; the
                // error is logged and null is returned.
                Path = FilePath.Substring(0, FilePath.LastIndexOf('\\'));
                Path = Path.TrimEnd('\\');

                string FileName = System.IO.Path.GetFileNameWithoutExtension(FilePath);


                string Extension = System.IO.Path.GetExtension(FilePath);
                if (!string.IsNullOrEmpty(Extension))
                {
                    if (!Extension.Contains("."))
                    {
                        Extension = "." + Extension;
                    }
                }

                string fileName = FileName;

                newFileName = FileName;

                while (File.Exists(Path.TrimEnd('\\') + "\\" + fileName + Extension))
                {
                    iCounter++;
                    fileName = FileName + "(" + iCounter.ToString() + ")";
                }
                newFileName = fileName + Extension;

            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->GetNewFileName :: ", p_exc);
                MessageClass.ObjLogger.Error("StackTrace :: ", p_exc);
            }
            return newFileName;
        }

        #region Common Method

        /// <summary>
        /// Opens an existing document at p_destinationpath for editing, fills the header
        /// placeholders, then appends the body as an alternative-format chunk. Disposing the
        /// WordprocessingDocument at the end of the using block saves the changes to the file.
        /// </summary>
        private void AssigingProperties(TORTEZA.SysMessagingItems.Mail p_MailObj, Chilkat.Email p_Body_Encoding, Dictionary<string, string> p_AttachDictionary, string p_destinationpath, Encoding p_encodingtype, string p_temppath)
        {
            string body_image_name = string.Empty;
            string body_image_path = string.Empty;
            string HtmlChunkID = string.Empty;

            try
            {
                using (WordprocessingDocument mydoc = WordprocessingDocument.Open(p_destinationpath, true))
                {
                    // The same id links the import part to the AltChunk element that AssigningBody
                    // appends to the body.
                    string chunkID = "myId12345890";
                    Body body = mydoc.MainDocumentPart.Document.Body;

                    AssigingheaderProperties(p_MailObj, body);

                    // Body Adding
                    MainDocumentPart main = mydoc.MainDocumentPart;

                  

                    AssigningBody(p_MailObj, p_Body_Encoding, p_AttachDictionary, p_temppath, "AssigingProperties", ref body_image_name, ref body_image_path, chunkID, main);

                }
            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->AssigingPropertiesp_MailObj.Body :: ", p_exc);
                MessageClass.ObjLogger.Error("StackTrace :: ", p_exc);
            }
        }

  
        /// <summary>
        /// Embeds the body in its source form. The body bytes go into an import part whose content
        /// type matches the body format, and an AltChunk element with the same id is appended to
        /// the document body, leaving the conversion to the program that opens the file. Empty
        /// plain-text and RTF bodies are skipped. Each case logs its own failure under METHOD_NAME.
        /// </summary>
        private void AssigningBody(Mail p_MailObj, Chilkat.Email p_Body_Encoding, Dictionary<string, string> p_AttachDictionary, string p_temppath, string METHOD_NAME, ref string f_image_name, ref string f_image_path, string altChunkId, MainDocumentPart mainDocPart)
        {
           
            // A body format of None adds no chunk, so only the filled header remains.
            if (p_MailObj.BodyFormat != BodyTypes.None)
            {
                switch (p_MailObj.BodyFormat)
                {
                    case BodyTypes.PlainText:
                        try
                        {
                            #region PlainText
                            if (!string.IsNullOrEmpty(p_MailObj.Body))
                            {
                                MemoryStream afrecord = new MemoryStream(f_objEncoding.GetBytes(p_MailObj.Body));

                                AlternativeFormatImportPart afrecordPart = mainDocPart.AddAlternativeFormatImportPart(DocumentFormat.OpenXml.Packaging.AlternativeFormatImportPartType.TextPlain, altChunkId);
                                afrecordPart.FeedData(afrecord);
                                AltChunk altRecdChunk = new AltChunk();
                                altRecdChunk.Id = altChunkId;
                                mainDocPart.Document.Body.Append(altRecdChunk);
                            }
                            #endregion PlainText
                        }
                        catch (System.Exception p_exc)
                        {
                            MessageClass.ObjLogger.Error("Methods->" + METHOD_NAME + "p_MailObj.Body :: ", p_exc);
                            MessageClass.ObjLogger.Error("StackTrace :: ", p_exc);
                        }
                        break;


                    case BodyTypes.HTML:
                        #region HTMLBody
                        try
                        {
                            // GetMime returns the whole MIME text of the Chilkat email, headers
                            // included, and that text is imported as XHTML.
                            string html = p_Body_Encoding.GetMime();

                            MemoryStream cmrecord = new MemoryStream(f_objEncoding.GetBytes(html));
                            AlternativeFormatImportPart afrecordPart = mainDocPart.AddAlternativeFormatImportPart(DocumentFormat.OpenXml.Packaging.AlternativeFormatImportPartType.Xhtml, altChunkId);
                            afrecordPart.FeedData(cmrecord);
                            AltChunk altRecdChunk = new AltChunk();
                            altRecdChunk.Id = altChunkId;
                            mainDocPart.Document.Body.Append(altRecdChunk);
                        }
                        catch (System.Exception p_exc)
                        {
                            MessageClass.ObjLogger.Error("Methods->" + METHOD_NAME + "p_MailObj.HTMLBody :: ", p_exc);
                            MessageClass.ObjLogger.Error("StackTrace :: ", p_exc);
                        }
                        #endregion HTMLBody
                        break;
                    case BodyTypes.RTF:
                        try
                        {
                            #region RTFBody
                            if (!string.IsNullOrEmpty(p_MailObj.RTFBody))
                            {
                                try
                                {
                                    // RTF is encoded with the system default code page, not with
                                    // f_objEncoding.
                                    MemoryStream cmrecord = new MemoryStream(System.Text.Encoding.Default.GetBytes(p_MailObj.RTFBody));
                                    AlternativeFormatImportPart afrecordPart = mainDocPart.AddAlternativeFormatImportPart(DocumentFormat.OpenXml.Packaging.AlternativeFormatImportPartType.Rtf, altChunkId);

                                    afrecordPart.FeedData(cmrecord);
                                    AltChunk altRecdChunk = new AltChunk();
                                    altRecdChunk.Id = altChunkId;
                                    mainDocPart.Document.Body.Append(altRecdChunk);
                                }
                                catch (System.Exception p_exc)
                                {
                                    MessageClass.ObjLogger.Error("Methods->" + METHOD_NAME + "p_MailObj.RTFBody :: ", p_exc);
                                    MessageClass.ObjLogger.Error("StackTrace :: ", p_exc);
                                }
                            }
                            #endregion RTFBody
                        }
                        catch (System.Exception p_exc)
                        {
                            MessageClass.ObjLogger.Error("Methods->" + METHOD_NAME + " :: ", p_exc);
                            MessageClass.ObjLogger.Error("StackTrace :: ", p_exc);
                        }
                        break;
                    case BodyTypes.None:
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces placeholder words in the template's text with header values: tovalues, subject,
        /// Carbon Copy, Sender address and blind. Each Text element is tested alone, so a
        /// placeholder split across runs is not matched. Matching is case-sensitive.
        /// </summary>
        private static void AssigingheaderProperties(Mail p_MailObj, Body body)
        {
            try
            {
                // Only Text elements of runs in paragraphs that are direct children of the body
                // are visited, so placeholders inside tables are not replaced.
                foreach (Paragraph paragraph in body.Elements<Paragraph>())
                {
                    foreach (Run run in paragraph.Elements<Run>())
                    {
                        foreach (Text item in run.Elements<Text>())
                        {
                            if ((item.Text.Contains("tovalues")) && !string.IsNullOrEmpty(p_MailObj.To))
                                item.Text = item.Text.Replace("tovalues", p_MailObj.To);

                            // Unlike the other placeholders, this one is replaced even when
                            // Subject is empty; a null or empty Subject deletes the word, because
                            // Replace with null or empty removes each match.
                            if ((item.Text.Contains("subject")))
                                item.Text = item.Text.Replace("subject", p_MailObj.Subject);

                            if ((item.Text.Contains("Carbon Copy"))&& !string.IsNullOrEmpty(p_MailObj.CC))
                                item.Text = item.Text.Replace("Carbon Copy", p_MailObj.CC);

                            if ((item.Text.Contains("Sender address")) && !string.IsNullOrEmpty(p_MailObj.SenderEmailAddress))
                                item.Text = item.Text.Replace("Sender address", p_MailObj.SenderEmailAddress);

                            if ((item.Text.Contains("blind")) && !string.IsNullOrEmpty(p_MailObj.BCC))
                                item.Text = item.Text.Replace("blind", p_MailObj.BCC); 
                            else if (string.IsNullOrEmpty(p_MailObj.BCC) && p_MailObj.BCC==null &&(item.Text.Contains("blind")))
                            {
                                item.Text = "";                                                  
                            }
                            else if (string.IsNullOrEmpty(p_MailObj.CC) && p_MailObj.CC == null && (item.Text.Contains("Carbon Copy")))
                            {
                                item.Text = "";
                            }
                            
                        }
                    }                 
                }
            }
            catch (System.Exception p_exc)
            {
               
                MessageClass.ObjLogger.Error("Methods->AssigingheaderProperties :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + p_exc.StackTrace);
            }
        }
        /// <summary>
        /// Loads the RTF into a Windows Forms RichTextBox and reads back its Text. Null, empty or
        /// unparsable input returns null.
        /// </summary>
        internal string GetPlainTextFromRtfScript(string RtfScript)
        {
            string PlainText = null;

            try
            {
                if (!string.IsNullOrEmpty(RtfScript))
                {
                    using (System.Windows.Forms.RichTextBox RTB = new System.Windows.Forms.RichTextBox())
                    {
                        RTB.Rtf = RtfScript;
                        PlainText = RTB.Text;
                    }
                }
            }
            catch (System.Exception )
            {
              
            }
            finally
            {
                RtfScript = null;
            }
            return PlainText;
        }

        /// <summary>
        /// True only for paths longer than 254 characters; null and empty give false. The trimming
        /// helpers use 242 instead, so a path of 243 to 254 characters passes this test but is
        /// trimmed there.
        /// </summary>
        internal bool IsLongFilePath(string DestinationFilePath)
        {
            bool FileNameChanged = false;
            try
            {
                if (!string.IsNullOrEmpty(DestinationFilePath))
                {
                    if (DestinationFilePath.Length > 254)
                    {
                        FileNameChanged = true;
                    }
                }
            }
            catch (Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->IsLongFilePath :: ", p_exc);
            }
            finally
            {
                DestinationFilePath = null;
            }
            return FileNameChanged;
        }

        /// <summary>
        /// For example, C:\Out\Mail.v2.docx gives Mail.v2. A name without a dot is returned whole,
        /// and null or empty input gives null.
        /// </summary>
        internal string GetFileNameWithoutExtension(string FilePath)
        {
            string FileNameWithoutExtension = null;
            try
            {
                if (!String.IsNullOrEmpty(FilePath))
                {
                    FileNameWithoutExtension = FilePath.Substring(FilePath.LastIndexOf('\\') + 1);
                    if (FileNameWithoutExtension.Contains("."))
                    {
                        FileNameWithoutExtension = FileNameWithoutExtension.Substring(0, FileNameWithoutExtension.LastIndexOf('.'));
                    }
                }
            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->GetFileNameWithoutExtension :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + p_exc.StackTrace);
            }
            return FileNameWithoutExtension;

        }

        /// <summary>
        /// Returns whether the folder part before the last backslash exists. A path with no
        /// backslash throws inside, is logged, and gives false.
        /// </summary>
        private bool CheckIfFolderIsPresent(string DestinationFilePath)
        {
            bool FileNameChanged = false;
            try
            {
                if (!String.IsNullOrEmpty(DestinationFilePath))
                {
                    string Folder = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));
                    if (Directory.Exists(Folder))
                    {
                        FileNameChanged = true;
                    }

                }
            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("MailToPDFConvertor Class -> GetValidPathName() :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + p_exc.StackTrace);
            }
            return FileNameChanged;
        }
        /// <summary>
        /// Keeps everything before the first backslash, such as the drive C:, and replaces invalid
        /// path characters plus * " ? / &gt; &lt; : in the rest with underscores, so the drive's
        /// colon survives. For example, C:\Out\Re: a?.docx becomes C:\Out\Re_ a_.docx. A path with
        /// no backslash throws, is logged, and comes back as an empty string.
        /// </summary>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string strNewfilePath = p_strFilePath;
            string drive = null;
            string sPath = null;
            try
            {
                drive = p_strFilePath.Substring(0, p_strFilePath.IndexOf(@"\", 0));
                sPath = p_strFilePath.Substring(p_strFilePath.IndexOf(@"\", 0));
                foreach (char ch in Path.GetInvalidPathChars())
                    sPath = sPath.Replace(ch, '_');
                //The above code replaces invalid characters from the filepath except a few and are listed below                       
                sPath = sPath.Replace("*", "_");
                sPath = sPath.Replace("\"", "_");
                sPath = sPath.Replace("?", "_");
                sPath = sPath.Replace("/", "_");
                sPath = sPath.Replace(">", "_");
                sPath = sPath.Replace("<", "_");
                sPath = sPath.Replace(":", "_");

            }
            catch (System.Exception p_exc)
            {
                MessageClass.ObjLogger.Error("Methods->RemoveInvalidCharsFromFilePath :: " + p_exc.Message);
                MessageClass.ObjLogger.Error("StackTrace ::" + p_exc.StackTrace);
            }
            return drive + sPath;
        }
        /// <summary>
        /// Wraps the HTML in an html element, loads it with Aspose.Words, sets every section to A4
        /// portrait with 11.3385888-point margins on all four sides, and saves to Destination, with
        /// the format chosen by its extension. Any failure is logged and returns false.
        /// </summary>
        public bool ConvertHTMLToDocFromAspose(String html,string Destination,CreateParams objWriterParam)
        {
            bool Converted = false;
            Aspose.Words.Loading.HtmlLoadOptions htmlLoadOptions = null;
            Aspose.Words.Document doc = null;
            Aspose.Words.PageSetup pageSetup = null;
            try
            {

                htmlLoadOptions = new Aspose.Words.Loading.HtmlLoadOptions();

                // The stream is needed only while the Document constructor reads it, so it is
                // disposed right after.
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes("<html>" + html + "</html>")))
                {
                    doc = new Aspose.Words.Document(stream, htmlLoadOptions); 
                }

                foreach (Aspose.Words.Node section in doc.Sections)
                {

                    Aspose.Words.Section s = (Aspose.Words.Section)section;
                    //Gets or sets the distance between the bottom edge of the page and the bottom edge of the body text. This property must not be negative.
                    pageSetup = s.PageSetup;
                    pageSetup.BottomMargin = 11.3385888;
                    pageSetup.LeftMargin = 11.3385888;
                    pageSetup.RightMargin = 11.3385888;
                    pageSetup.TopMargin = 11.3385888;

                    //Gets or sets value that specifies the page orientation.
                    //Default value is Orientation.Portrait.
                    pageSetup.Orientation = Aspose.Words.Orientation.Portrait;
                  
                    pageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                }

                doc.Save(Destination);
                Converted = true;
            }
            catch (Exception p_exc)
            {
                Converted = false;
                MessageClass.ObjLogger.Error("Stack Strace :: " + p_exc.StackTrace);
            }
            finally
            {
                // Nulling these locals only drops references; nothing is disposed or closed here.
                if (html != null)
                    html = null;

                if (htmlLoadOptions != null)
                    htmlLoadOptions = null;

                if (doc != null)
                    doc = null;

                if (pageSetup != null)
                    pageSetup = null;
                  
            }
            return Converted;
        }

        /// <summary>
        /// Escapes angle brackets only; ampersands are left as they are. The replacement order does
        /// not matter, since neither replacement adds the other character. For example, &lt;b&gt;
        /// becomes &amp;lt;b&amp;gt;.
        /// </summary>
        private string _FormatHtmlTag(string src)
        {
            src = src.Replace(">", "&gt;");
            src = src.Replace("<", "&lt;");
            return src;
        }
        /// <summary>
        /// Inserts a slash before the first &gt; after each META and then each IMG tag, so &lt;META
        /// charset=x&gt;&lt;IMG src=a&gt; becomes &lt;META charset=x/&gt;&lt;IMG src=a/&gt;. The
        /// tag search ignores case, but each loop runs only while the remaining text contains the
        /// uppercase word. The IMG search starts where the last META edit ended. Empty input is
        /// returned as is, and an exception returns the text edited so far.
        /// </summary>
        private string ProcessTags(string html)
        {
           

            string ParsingChar = "/";

            string htmlReply = html;
            int iStart = 0;
            int istartWithinTag = 0;
            try
            {
                if (string.IsNullOrEmpty(html))
                    return html;

                while (htmlReply.Contains("META"))
                {
                    iStart = html.IndexOf("meta", istartWithinTag, StringComparison.OrdinalIgnoreCase);
                    istartWithinTag = html.IndexOf(">", iStart, StringComparison.OrdinalIgnoreCase);
                    htmlReply = html.Substring(istartWithinTag);
                    html = html.Insert(istartWithinTag, ParsingChar);
                }
                htmlReply = html;
                while (htmlReply.Contains("IMG"))
                {
                    iStart = html.IndexOf("IMG", istartWithinTag, StringComparison.OrdinalIgnoreCase);
                    istartWithinTag = html.IndexOf(">", iStart, StringComparison.OrdinalIgnoreCase);
                    htmlReply = html.Substring(istartWithinTag);
                    html = html.Insert(istartWithinTag, ParsingChar);
                }

            }
            catch (Exception )
            {
            }

            return html;
        }

        internal void ConvertHTMLtoword ()
        {
          
        }
        /// <summary>
        /// Describes one property for display by its name, caption and a visibility flag; ShowInPDF
        /// defaults to true and the two strings to null.
        /// </summary>
        internal class PropertyDetails
        {
            public string Name;
            public string DisplayName;
            public bool ShowInPDF;

            public PropertyDetails()
            {
                Name = null;
                DisplayName = null;
                ShowInPDF = true;
            }
        }







        #endregion Common Method



    }
}
