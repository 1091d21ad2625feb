/*
 * Prints mail and appointment items. Each item is first rendered to a temporary PDF by a PDF
 * writer created at construction, and that PDF is printed through Aspose's PdfViewer once per
 * requested copy. Attachments that are not appended into the PDF are printed after it. AddItem is
 * the entry point: it takes the printer settings from the params, rebuilds the shell print
 * process, records the temp folder, and reports the outcome through OnExportSuccess or
 * OnExportFailure. Embedded messages are converted to EML and walked recursively for their
 * attachments, and other files go to the shell Print or PrintTo verb.
 */
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Logger;
using PDFWriter;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;

namespace PrinterWriter
{
    /// <summary>
    /// One instance holds the PDF writer, the shell print process and the temp folder that every
    /// AddItem call works with. Because these are fields, the instance processes one item at a
    /// time, and each AddItem call resets the temp folder and the print process.
    /// </summary>
    public class Printer : IWriter
    {
        #region public props

        /// <summary>
        /// Backing store of DiskFullContinue; nothing else in this class reads it.
        /// </summary>
        public bool m_blDiskFullContinue;
        #endregion

        #region private props


        /// <summary>
        /// Shared by every instance and created once by the static constructor under the name
        /// "PrinterWriter".
        /// </summary>
        public static ExceptionLogger m_objLogFile;
        /// <summary>
        /// Printer-specific settings, set by the parameterised constructor or replaced by AddItem
        /// when its params are CreateParamsForPrinter. They supply the copy count and the PrintTo
        /// target. When null, one copy is printed and the process uses the plain Print verb.
        /// </summary>
        private CreateParamsForPrinter param;
        private Guid m_WriterId;
        /// <summary>
        /// Set by CreatePdfObject. If creation failed it stays null, and ConvertItemToPdf then
        /// throws inside its try, logs the error and returns false.
        /// </summary>
        private IWriter PdfWriter;
        /// <summary>
        /// Folder for temporary PDFs, EML files and attachment files. AddItem sets it before any
        /// processing, so the private helpers rely on AddItem having run first.
        /// </summary>
        private string TempStoragePath;
        private string m_PrinterName;
        /// <summary>
        /// Process template whose StartInfo verb and arguments are chosen in CreateProcessObject.
        /// PrintNormalAttachment changes only FileName before each Start.
        /// </summary>
        private Process m_PrintProcess = null;

        #endregion



        #region public methods
        static Printer()
        {
            // Runs once before the first instance or static access, so m_objLogFile is ready for
            // every constructor and method.
            m_objLogFile = new ExceptionLogger("PrinterWriter");
        }

        /// <summary>
        /// Leaves m_PrintProcess null, because AddItem builds it before any attachment is printed.
        /// </summary>
        public Printer()
        {
            this.param = null;
            this.PdfWriter = null;
            this.TempStoragePath = null;
            this.m_PrinterName = null;
            this.m_PrintProcess = null;
            this.m_WriterId = Guid.NewGuid();
            CreatePdfObject();
        }

        /// <summary>
        /// Builds the print process immediately, so it uses PrintTo when these params name a
        /// printer.
        /// </summary>
        public Printer(CreateParamsForPrinter param)
        {
            this.param = null;
            this.PdfWriter = null;
            this.TempStoragePath = null;
            this.m_PrinterName = null;
            this.m_PrintProcess = null;
            this.m_WriterId = Guid.NewGuid();
            this.param = param;
            CreatePdfObject();
            CreateProcessObject();
        }
        /// <summary>
        /// Builds the PDF writer with default creation params and sets its DiskFullContinue to
        /// true, independent of this class's own DiskFullContinue value. A failure here is only
        /// logged.
        /// </summary>
        private void CreatePdfObject()
        {
            try
            {
                PDFWriterFactory objFactory = new PDFWriterFactory();
                CreateWriterParams objWriterParams = new CreateWriterParams();
                PdfWriter = objFactory.CreateInstance(objWriterParams);
                PdfWriter.DiskFullContinue = true;

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--CreatePdfObject--", ex);
            }

        }
        /// <summary>
        /// Params of another CreateParams type keep the previous param (null after the default
        /// constructor), so the copy count and printer name then come from that earlier value.
        /// </summary>
        public bool AddItem(Folder p_objFolder, CreateParams p_objParams)
        {

            m_objLogFile.LogInformation("Printer----In AddItem");
            bool Result = false;

            if (p_objParams is CreateParamsForPrinter)
                param = (CreateParamsForPrinter)p_objParams;
            // The process is rebuilt on every call, so a PrinterName in these params takes effect
            // for this item's attachments.
            CreateProcessObject();
            try
            {
                

                // Must be set before ProcessItem, since the conversion, EML and attachment paths
                // are all combined with it. A null p_objParams throws here; the exception is
                // logged, no event fires, and false is returned.
                TempStoragePath = p_objParams.TempStorageFolderPath;
                // IsEmbeddedMail is false so the top-level item itself is converted and printed;
                // appointments take this same path as mails.
                Result = ProcessItem(p_objParams.objGenericMsgItem, false, p_objParams);
                if (Result == true)
                {
                    RaiseEvent(p_objParams.objGenericMsgItem, true);
                }
                else
                {
                    RaiseEvent(p_objParams.objGenericMsgItem, false);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--AddItem--", ex);

            }
            m_objLogFile.LogInformation("Printer----Out AddItem");
            return Result;
        }
        /// <summary>
        /// Builds an ItemInfo from a mail or an appointment; SavedFilePath is empty because nothing
        /// is saved to disk. For any other class type objInfo stays null and the handler receives
        /// null. If reading a field throws, the second try still raises the event with whatever
        /// fields were filled in before the exception.
        /// </summary>
        private void RaiseEvent(GenericMessageItem Item, bool Status)
        {
            m_objLogFile.LogInformation("Printer----In RaiseEvent");
            ItemInfo objInfo = null;

            try
            {
                switch (Item.m_objIPMClassType)
                {
                    case IPMClassType.ipmMail:
                        {

                            Mail mailItem = Item as Mail;
                            objInfo = new ItemInfo();
                            objInfo.Subject = mailItem.Subject;
                            objInfo.Type = ItemType.Email;
                            objInfo.EmlPath = mailItem.m_strEMLFilePath;
                            objInfo.SavedFilePath = "";
                            // The reader ID is reached through the mail's folder ID and then its
                            // mailbox ID.
                            objInfo.ReaderID = mailItem.m_objMail_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                            objInfo.ExportedEntryID = mailItem.m_objMailID.GetUniqueID();
                            objInfo.MD5 = mailItem.MD5;
                            objInfo.SHA1 = mailItem.SHA1;
                            break;
                        }
                    case IPMClassType.ipmAppointment:
                        {
                            AppointmentItem Calendar = Item as AppointmentItem;
                            objInfo = new ItemInfo();
                            objInfo.Subject = Calendar.Subject;
                            objInfo.Type = ItemType.CALENDAR;
                            objInfo.EmlPath = Calendar.ICSPath;
                            objInfo.SavedFilePath = "";
                            objInfo.ReaderID = Calendar.Appointment_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                            objInfo.ExportedEntryID = Calendar.Appointment_ID.GetUniqueID();
                            objInfo.MD5 = Calendar.MD5;
                            objInfo.SHA1 = Calendar.SHA1;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--RaiseEvent-- switch case : ", ex);
            }
            try
            {
                // Handlers run synchronously on this thread; an exception from a handler is logged
                // and not passed to the caller.
                if (Status)
                {
                    if (OnExportSuccess != null)
                        OnExportSuccess(objInfo);

                }
                else
                {
                    if (OnExportFailure != null)
                        OnExportFailure(objInfo);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--RaiseEvent--", ex);
            }
            m_objLogFile.LogInformation("Printer----Out RaiseEvent");
        }

        /// <summary>
        /// Scans all processes whose names start with either prefix and stops at the first match it
        /// kills, so at most one process is ended per call. A running match is killed only if its
        /// title and name equal the exact, case-sensitive values checked. A match that has already
        /// exited also ends the scan, whether Kill succeeds or throws.
        /// </summary>
        public void kill_AcroRd32()
        {

            string processName = null;
            string title = null;
            try
            {
                m_objLogFile.LogInformation("Printer-------In kill_AcroRd32");
                foreach (Process proc in Process.GetProcesses())
                {


                    if (proc.ProcessName.StartsWith("Acro") || proc.ProcessName.StartsWith("Adobe"))
                    {
                        processName = null;
                        processName = proc.ProcessName.ToString();
                        if (proc.HasExited == false)
                        {


                            // Waits up to 500 ms, returning early if the process exits during that
                            // time.
                            proc.WaitForExit(500);
                            title = null;
                            title = proc.MainWindowTitle.ToString();
                            if ((title == "Adobe Reader" && processName == "AcroRd32") || proc.ProcessName == "AdobeARM")
                            {
                                proc.Kill();
                                break;
                            }
                        }
                        else
                        {
                            try
                            {
                                proc.WaitForExit(1000);
                                proc.Kill();
                                break;
                            }
                            catch
                            {
                                break;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--kill_AcroRd32--", ex);
            }
            m_objLogFile.LogInformation("Printer-------Out kill_AcroRd32");


        }
        #endregion

        #region private methods
        /// <summary>
        /// Works in two modes. For a top-level item it converts the item to a PDF named by a fresh
        /// GUID, prints it NumberOfCopies times and prints the attachments after each successful
        /// copy. For an embedded message it skips conversion and prints only the attachments,
        /// recursing through PrintEmbeddedAttachment for nested messages. The result is the last
        /// copy's print result.
        /// </summary>
        private bool ProcessItem(GenericMessageItem p_Item, bool IsEmbeddedMail, CreateParams p_objParams)
        {
            bool returnValue = false;

            String CurrentTempFilePath;
            m_objLogFile.LogInformation("Printer----In ProcessMail");
            try
            {
                // A GUID name avoids clashes in the shared temp folder. ConvertItemToPdf gets the
                // bare name and the writer places the file in TempStoragePath, so the full path is
                // built only after conversion.
                CurrentTempFilePath = Guid.NewGuid().ToString();

                if (IsEmbeddedMail)
                {
                    // Attachments are printed separately only when the writer is not appending
                    // them into the PDF (SaveAttachAsAppend false).
                    if (p_Item.Attachments != null && p_objParams.pdfPageDetails.SaveAttachAsAppend == false)
                    {
                        PrintAttachments(p_Item.Attachments, p_objParams);
                    }
                }
                else
                {

                    if (ConvertItemToPdf(p_Item, CurrentTempFilePath, p_objParams) == true)
                    {
                        m_objLogFile.LogError("","","Main mail is printted suceessfully");
                        CurrentTempFilePath = Path.Combine(TempStoragePath, CurrentTempFilePath);
                        // Example: NumberOfCopies 3 prints the PDF three times and the attachments
                        // three times, and deletes the PDF during the third iteration. A value of
                        // 0 is raised to 1, while a negative value skips the loop and returns
                        // false.
                        int NumberOfCopies = 1;
                        if (param != null)
                        {
                            NumberOfCopies = param.NumberOfCopies;
                            if (NumberOfCopies == 0)
                            {
                                NumberOfCopies = 1;
                            }
                        }
                        for (int iCount = 0; iCount < NumberOfCopies; iCount++)
                        {
                            // The PDF is deleted after the last copy only, so every copy prints it.
                            if (PrintFile(CurrentTempFilePath + ".pdf", iCount == NumberOfCopies - 1) == true)
                            {
                                // The process scan runs twice around the attachment printing: once
                                // before and once after.
                                kill_AcroRd32();
                                m_objLogFile.LogError("", "", "Total attachment=>" + p_Item.AttachmentCount.ToString());
                                if (p_Item.Attachments != null && p_objParams.pdfPageDetails.SaveAttachAsAppend == false)
                                {
                                    PrintAttachments(p_Item.Attachments, p_objParams);
                                }
                                kill_AcroRd32();
                                // Only the last copy decides the result. For example, a failed
                                // first copy followed by a successful second copy returns true.
                                returnValue = true;
                               
                            }
                            else
                                returnValue = false;
                           
                        }
                    }
                    else
                    {
                        m_objLogFile.LogInformation("Printer----Convert Mail to PDF Failed.");
                        returnValue = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception leaves returnValue as it was, so a throw after one copy has printed
                // still returns true.
                m_objLogFile.LogError("Printer", "--PrpcessMail--", ex);
            }
           
            m_objLogFile.LogInformation("Printer----Out ProcessMail");
            return returnValue;
        }

        /// <summary>
        /// Follows the same flow as ProcessItem for an AppointmentItem. A NumberOfCopies of 0 is
        /// not raised to 1 here, so nothing prints and false is returned. The attachment list is
        /// passed without a null check, which PrintAttachments handles by skipping.
        /// </summary>
        private bool ProcessCalendar(AppointmentItem p_Calendar, bool IsEmbeddedMail, CreateParams p_objParams)
        {
            bool returnValue = false;
            String CurrentTempFilePath;
            m_objLogFile.LogInformation("Printer----In ProcessMail");
            try
            {
                CurrentTempFilePath = Guid.NewGuid().ToString();
                if (IsEmbeddedMail)
                {
                    if (p_Calendar.Attachments != null && p_objParams.pdfPageDetails.SaveAttachAsAppend == false)
                    {
                        PrintAttachments(p_Calendar.Attachments, p_objParams);
                    }
                }
                else
                {
                    if (ConvertItemToPdf(p_Calendar, CurrentTempFilePath, p_objParams) == true)
                    {
                        CurrentTempFilePath = Path.Combine(TempStoragePath, CurrentTempFilePath);
                        int NumberOfCopies = 1;
                        if (param != null)
                            NumberOfCopies = param.NumberOfCopies;
                        for (int iCount = 0; iCount < NumberOfCopies; iCount++)
                        {
                            // As in ProcessItem, the PDF is deleted after the last copy only.
                            if (PrintFile(CurrentTempFilePath + ".pdf", iCount == NumberOfCopies - 1) == true)
                            {
                                kill_AcroRd32();
                                if (p_objParams.pdfPageDetails.SaveAttachAsAppend == false)
                                    PrintAttachments(p_Calendar.Attachments, p_objParams);
                                kill_AcroRd32();
                                returnValue = true;
                                
                            }
                            else
                                returnValue = false;
                        }
                    }
                    else
                    {
                        m_objLogFile.LogInformation("Printer----Convert calendar to PDF Failed.");
                        returnValue = false;
                    }
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--ProcessCalendar--", ex);
            }
            m_objLogFile.LogInformation("Printer----Out ProcessCalendar");
            return returnValue;
        }

        /// <summary>
        /// Adds a counter before the extension until the name is free, and each counter is appended
        /// to the previous candidate. Example: if a.pdf and a(1).pdf both exist, the candidates are
        /// a.pdf, then a(1).pdf, then a(1)(2).pdf. On an exception the last candidate is returned.
        /// </summary>
        private string GetUniqueFileName(string fileName)
        {
            m_objLogFile.LogInformation("Printer----In GetUniqueFileName");
            string UniqueFileName = null;
            int CurrentCount = 0;
            FileInfo objFileInfo = null;
            String strDocName = null;

            try
            {
                UniqueFileName = fileName;
                while (File.Exists(UniqueFileName))
                {
                    objFileInfo = new FileInfo(UniqueFileName);
                    CurrentCount++;

                    strDocName = objFileInfo.Name;
                    strDocName = Path.GetFileNameWithoutExtension(strDocName);
                    UniqueFileName = Path.Combine(objFileInfo.DirectoryName, strDocName + "(" + CurrentCount + ")" + objFileInfo.Extension);
                    strDocName = null;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--GetUniqueFielName--", ex);
            }

            m_objLogFile.LogInformation("Printer----Out GetUniqueFileName");
            return UniqueFileName;

        }

        /// <summary>
        /// Does nothing when the file is missing; a delete error is logged and not thrown.
        /// </summary>
        private void DeleteFile(string FileName)
        {
            try
            {
                if (File.Exists(FileName)) File.Delete(FileName);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--DeleteFile--", ex);

            }
        }

        /// <summary>
        /// Walks the attachments in list order: files are written and printed, and embedded
        /// messages are recursed into. An element that is not an Attachment throws on the foreach
        /// cast, and the catch then skips the remaining attachments.
        /// </summary>
        private void PrintAttachments(System.Collections.ArrayList ItemAttachments, CreateParams p_objParams)
        {
            m_objLogFile.LogInformation("Printer----In PrintAttachments");
          
            try
            {
                if (ItemAttachments != null && ItemAttachments.Count > 0)
                {
                    foreach (Attachment attachment in ItemAttachments)
                    {

                        if (attachment.IsEmbeded == false)
                        {
                            m_objLogFile.LogError("", "", "In Normal attachment");
                            m_objLogFile.LogError("", "", "Printing attachment => " + attachment.FileName);
                            PrintNormalAttachment(attachment, p_objParams);
                        }
                        else
                        {
                            PrintEmbeddedAttachment(attachment, p_objParams);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--SaveAllAttachmentsFiles--", ex);
            }
            m_objLogFile.LogInformation("Printer----Out PrintAttachments");
        }

        /// <summary>
        /// Only the embedded message's own attachments are printed, because ProcessItem runs with
        /// IsEmbeddedMail true. Recursion goes as deep as the messages are nested.
        /// </summary>
        private void PrintEmbeddedAttachment(Attachment attachment, CreateParams p_objParams)
        {
            MailManipulator objMailManipulator = null;
            String EmbeddedMailFilePath = null;
            Mail OutlookEmbeddedMessage = null;

            try
            {
                m_objLogFile.LogInformation("Printer----In PrintEmbeddedAttachment");
                // The EML path is the attachment's unique ID plus .eml under the temp folder.
                EmbeddedMailFilePath = attachment.Attachment_ID.GetUniqueID();

                EmbeddedMailFilePath = Path.Combine(TempStoragePath, EmbeddedMailFilePath + ".eml");
                if (attachment.EmbeddedMessage == null)
                    return;
                // The cast throws if the embedded message is not a Mail; the exception is logged.
                OutlookEmbeddedMessage = ((Mail)attachment.EmbeddedMessage);
                objMailManipulator = new MailManipulator();
                // The message is passed by ref, so the converter may replace the reference that
                // ProcessItem then receives.
                objMailManipulator.convertEmailItemToEml(ref OutlookEmbeddedMessage, EmbeddedMailFilePath, TempStoragePath);
                ProcessItem(OutlookEmbeddedMessage, true, p_objParams);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--PrintEmbeddedAttachment--", ex);
            }
            m_objLogFile.LogInformation("Printer----Out PrintEmbeddedAttachment");
            objMailManipulator = null;
        }

        private void PrintNormalAttachment(Attachment attachment, CreateParams p_objParams)
        {
            m_objLogFile.LogInformation("Printer----In PrintNormalAttachment");
            String FilePath = null;
            try
            {
                // An attachment with no bytes is skipped without printing.
                if (attachment.AsArray == null || attachment.AsArray.Length == 0)
                    return;
                // The file is named by the attachment's unique ID plus its extension. An existing
                // file is not rewritten, so later copies reuse a kept non-PDF file, while a PDF is
                // written again after PrintFile has deleted it.
                FilePath = attachment.Attachment_ID.GetUniqueID();
                FilePath = Path.Combine(TempStoragePath, FilePath + attachment.Extension);
                if (!File.Exists(FilePath))
                    File.WriteAllBytes(FilePath, attachment.AsArray);
                // A PDF prints through PrintFile, which removes the written file after printing (the
                // result is ignored); any other file goes to the print process's Print or PrintTo
                // verb, and is kept, as the program that prints it opens it after Start returns.
                if (string.Equals(Path.GetExtension(FilePath), ".pdf", StringComparison.OrdinalIgnoreCase))
                    this.PrintFile(FilePath);
                else
                {
                    // The verb and printer argument stay as CreateProcessObject set them; only the
                    // target file changes.
                    m_PrintProcess.StartInfo.FileName = FilePath;
                    m_PrintProcess.Start();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--PrintNormalAttachment--", ex);
            }
            m_objLogFile.LogInformation("Printer----Out PrintNormalAttachment");
        }

        /// <summary>
        /// Chooses PrintTo with the quoted printer name when param names one; otherwise it uses
        /// Print, which sends the file to the default printer. The window is hidden and no error
        /// dialog is shown.
        /// </summary>
        private void CreateProcessObject()
        {
            try
            {
                var settings = new PrinterSettings();
                m_PrintProcess = new Process();
                if (param != null && !string.IsNullOrEmpty(param.PrinterName))
                {
                    m_PrintProcess.StartInfo.Verb = "PrintTo";
                    // The quotes keep a printer name containing spaces as one argument, for
                    // example "Office Printer".
                    m_PrintProcess.StartInfo.Arguments = "\"" + param.PrinterName + "\"";
                }
                else
                    m_PrintProcess.StartInfo.Verb = "Print";
                m_PrintProcess.StartInfo.CreateNoWindow = true;
                m_PrintProcess.StartInfo.ErrorDialog = false;
                m_PrintProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--CreateProcessObject--", ex);
            }
        }
        /// <summary>
        /// Prints a PDF through Aspose and then, unless a later copy still prints it, deletes it;
        /// returns false when the file is missing or printing failed, and true otherwise.
        /// </summary>
        private bool PrintFile(string FileToPrint, bool DeleteAfterPrint = true)
        {
            m_objLogFile.LogInformation("Printer----In PrintFile");
            bool returnValue = false;
            bool printFailed = false;
            try
            {

                // A missing file returns false straight away, which is the only early return.
                if (!File.Exists(FileToPrint))
                    return false;

              // The licence file is looked up in the directory of the running assembly.
              string LicensePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\unis000.dat";

                FileProtectionAsposePDF obj = new FileProtectionAsposePDF();
                try
                {

                    // The validation result is only logged; printing goes ahead whether the
                    // licence is valid or not.
                    bool isvalid = obj.IsValidAsposeLicense(LicensePath);

                    m_objLogFile.LogError("", "", "In Aspose PDF license validation" + isvalid.ToString());
                }
                catch (Exception ex)
                {
                    // An exception from validation is logged and ignored.
                    m_objLogFile.LogError("", "", "license file exception");
                }

                Aspose.Pdf.Facades.PdfViewer pdfViewer = null;
                System.Drawing.Printing.PrinterSettings printerSettings = null;
                System.Drawing.Printing.PageSettings pageSettings = null;
                System.Drawing.Printing.PrintDocument printDoc = null;
                try
                {


                    pdfViewer = new Aspose.Pdf.Facades.PdfViewer();

                    pdfViewer.BindPdf(FileToPrint);

                    // Enable autoresize of images
                    pdfViewer.AutoResize = true;
                    // Rotate and resize image automaticaly
                    pdfViewer.AutoRotate = true;
                    // Hide Print page dialog
                    pdfViewer.PrintPageDialog = false;

                    // PrinterName is copied from a new PrintDocument, which is the system default
                    // printer, so a PrinterName in param is not used here. The A4 paper size is
                    // given in hundredths of an inch, so 827 by 1169 is 8.27 by 11.69 inches.
                    printerSettings = new System.Drawing.Printing.PrinterSettings(); // PrinterSettings to print copy to the printer
                    pageSettings = new System.Drawing.Printing.PageSettings(); // PageSettings to change margins, orientation, etc.
                    printDoc = new System.Drawing.Printing.PrintDocument(); // PrintDocument - the element of standard .Net API to print

                    // Default printer is set
                    printerSettings.PrinterName = printDoc.PrinterSettings.PrinterName;
                    // Set paper size
                    pageSettings.PaperSize = new System.Drawing.Printing.PaperSize("A4",827,1169);   
                    // Set page margins to zero
                    pageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                    // Send Print document to the Printer
                    pdfViewer.PrintDocumentWithSettings(pageSettings, printerSettings);
                    // Closes the viewer after a successful print; on an exception this line is
                    // skipped.
                    pdfViewer.Close();
                   
                }
                catch (Exception ex)
                {
                    // printFailed is set only here, so it alone turns a file that exists into a
                    // false result.
                    printFailed = true;
                    m_objLogFile.LogError("Printer", "--PrintFile--", ex);
                }
                finally
                {
                    pdfViewer = null;
                    printerSettings = null;
                    pageSettings = null;
                    printDoc = null;
                }



                m_objLogFile.LogDebug("In File"+ FileToPrint);
                // Deletion does not depend on the print outcome, so a PDF that failed to print is
                // also deleted when DeleteAfterPrint is true.
                if (DeleteAfterPrint && File.Exists(FileToPrint)) {
                    m_objLogFile.LogDebug("In File Delete Function if block");
                    File.Delete(FileToPrint);
                }
            }
            catch (Exception ex)
            {
                // Logs a failure in the delete step or in the outer steps; the return value still
                // comes from printFailed alone.
                m_objLogFile.LogDebug("In File Delete Function Exception.");
                m_objLogFile.LogError("Printer", "--File Exist--", ex);
            }
            // Reached after delete exceptions too, so only a failed print or missing file returns false.
            returnValue = !printFailed;
            m_objLogFile.LogInformation("Printer----Out PrintFile");
            return returnValue;
        }

        /// <summary>
        /// Builds new CreateParams that point both the destination and the temp folder at
        /// TempStoragePath, with ShowAttachment false. The page details are carried over so that
        /// SaveAttachAsAppend reaches the PDF writer. Any exception, including a null PdfWriter,
        /// leaves the result false.
        /// </summary>
        private bool ConvertItemToPdf(GenericMessageItem genericMessageItem, string f_PdfFileName, CreateParams p_objParams)
        {
            CreateParams objParam = null;
            bool rVal = false;
            m_objLogFile.LogInformation("Printer--In ConvertItemToPdf");
            try
            {
                objParam = new CreateParams();
                objParam.DestinationFolderPath = TempStoragePath;
                objParam.objGenericMsgItem = genericMessageItem;
                objParam.TempStorageFolderPath = TempStoragePath;
                objParam.ShowAttachment = false;
                objParam.DestinationFileNameWithoutExtension = f_PdfFileName;
                objParam.pdfPageDetails = p_objParams.pdfPageDetails ;
                // The folder argument is null; only objParam tells the writer what to produce and
                // where.
                rVal = PdfWriter.AddItem(null, objParam);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--ConvertItemToPdf--", ex);
            }
            m_objLogFile.LogInformation("Printer--Out ConvertItemToPdf");
            return rVal;
        }


        #endregion

        #region IWriter Members


        /// <summary>
        /// Closes and disposes only the shell print process; errors are logged.
        /// </summary>
        public void Release()
        {
            m_objLogFile.LogInformation("Printer--In Release");
            try
            {
                if (m_PrintProcess != null)
                {
                    m_PrintProcess.Close();
                    m_PrintProcess.Dispose();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Printer", "--Release--", ex);
            }
            m_objLogFile.LogInformation("Printer--Out Release");
        }

        #endregion

        #region IWriter Members


        /// <summary>
        /// Fixed for the life of the instance, because it is assigned once in the constructor.
        /// </summary>
        public Guid GetWriterID()
        {
            return m_WriterId;
        }

        #endregion

        #region IWriter Members


        /// <summary>
        /// Accepts every folder without doing anything.
        /// </summary>
        public bool AddFolder(Folder p_objFolder)
        {
            return true;
        }



        public bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            throw new NotImplementedException();
        }

        public bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region IWriter Members

        public event ExportDriveFull OnExportDriveFull;

        public event ExportFailure OnExportFailure;

        public event ExportSuccess OnExportSuccess;


        public void RaiseOnExportDriveFull()
        {
            throw new NotImplementedException();
        }

        public void RaiseOnExportFailure(TORTEZA.Writer.ItemInfo p_Info)
        {
            throw new NotImplementedException();
        }

        public void RaiseOnExportSuccess(TORTEZA.Writer.ItemInfo p_Info)
        {
            throw new NotImplementedException();
        }

        public void RaiseOnFileNameChanged(TORTEZA.Writer.ExportFileInfo p_objEptFileInfo)
        {
            throw new NotImplementedException();
        }

        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Only stores the flag, separately from the PDF writer's own flag that CreatePdfObject
        /// sets.
        /// </summary>
        public bool DiskFullContinue
        {
            get
            {
                return m_blDiskFullContinue;
            }
            set
            {
                m_blDiskFullContinue = value;
            }
        }
        #endregion
    }
}
