/*
 * Writes comma-separated rows to a file in a destination folder, reopening and closing the file
 * for each write. AddCSVHeader creates a new file, numbering the name if it is taken, stores the
 * header columns and writes them as the first line. AddEntry then appends one escaped row per
 * call, while appendCSVFile instead points later writes at an existing file.
 * split_csv_ifMaxSize_exceed checks the current file's size and, once it reaches the limit, starts
 * a numbered file with the same header. The path, stream and writer fields carry state from one
 * call to the next, and failures are logged through a static logger rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace CSVExport

{
    /// <summary>
    /// Settings for the CSVExport constructor, which joins them with a backslash into the output
    /// path; splitting only works when the file name contains ".csv".
    /// </summary>
    public class CSVExportParams
    {
        public string sDestinationPath;
        
        public string sFileName;
        public CSVExportParams()
        {
            
           this.sDestinationPath = string.Empty;
    
           this.sFileName = string.Empty;

        }
    }
    public class CSVExport
    {

        #region Declaring Varibales

        /// <summary>
        /// Holds only the file name from the parameters until createCSVFile or appendCSVFile sets
        /// it to the full path, and AddEntry writes to whatever path it holds.
        /// </summary>
        public string m_DestinationFilePath = null;
        private string m_DestinationFolderPath = null;
        private bool m_CSVFileCreated = default(bool);
        private StreamWriter m_StreamWriter = null;
        private StringBuilder m_StrBuildr_header_data = null;
        private StringBuilder m_StrBuilder_data = null;
        private StreamWriter m_common_stream_writer = null;
        private FileStream m_file_stream = null;
        /// <summary>
        /// Kept so that split_csv_ifMaxSize_exceed can write the same header into each new file it
        /// starts.
        /// </summary>
        private Dictionary<string, string> m_list_of_header_data = new Dictionary<string, string>();
        /// <summary>
        /// Static, so every instance logs through this one logger.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("CSVExport");
        /// <summary>
        /// Path of the file being written; it changes when createCSVFile numbers a taken name or
        /// when a split starts a new file.
        /// </summary>
        private string m_csvFilePath = string.Empty;
        /// <summary>
        /// Next number tried for a split file; it starts at 1 and only grows, so numbering
        /// continues across splits.
        /// </summary>
        private int m_splitcsvtCount = 1;
        /// <summary>
        /// True while AddEntry runs its single retry, so a second IOException is logged instead of
        /// recursing again.
        /// </summary>
        private bool m_entry_retry_active = false;

        #endregion END Declaring Varibales

        public CSVExport(CSVExportParams p_Parmas)
        {
                 m_DestinationFolderPath = p_Parmas.sDestinationPath;

                 m_DestinationFilePath = p_Parmas.sFileName;

                 // For example, folder C:\out and name report.csv give C:\out\report.csv.
                 m_csvFilePath = m_DestinationFolderPath + "\\" + m_DestinationFilePath;
        }

        #region Create CSV FIle

        /// <summary>
        /// Creates an empty file at a free path and leaves the shared stream and writer open on it
        /// in append mode.
        /// </summary>
        private void createCSVFile()

        {
            string function_name = "createCSVFile";

            m_objLogFile.LogDebug(" In createCSVFile ");

            
            try

            {
                string extension = Path.GetExtension(m_csvFilePath);
                string fileName = Path.GetFileNameWithoutExtension(m_csvFilePath);
                 if (File.Exists(m_csvFilePath))
                 {
                     int i = 1;
                     // The counter is tested and then incremented, so --i steps back to the first
                     // free number; with report.csv and report(1).csv present, (1) exists, (2)
                     // does not, i ends at 3 and the path becomes report(2).csv.
                     for (; File.Exists(m_DestinationFolderPath + "\\" + fileName + "(" + i++ + ")" + extension);) ;
                    m_csvFilePath = m_DestinationFolderPath + "\\" + fileName + "(" + --i + ")" + extension;

                }

                m_DestinationFilePath = m_csvFilePath;
                // The file is created and closed, then reopened in Append mode, so every write
                // lands after existing content.
                m_file_stream = File.Create(m_DestinationFilePath);
                m_CSVFileCreated = true;
                m_file_stream.Close();
                m_objLogFile.LogError("CSVExport", function_name, "CSV File Created sucessfully");        
                m_file_stream = new FileStream(m_DestinationFilePath, FileMode.Append, FileAccess.Write);
                m_common_stream_writer = new StreamWriter(m_file_stream, Encoding.UTF8);
            }

            catch (Exception objException)

            {
                // Errors are only logged, so callers learn of a failure only by checking whether
                // the file exists.
                m_objLogFile.LogError("CSVExport", function_name, "Exception : " + objException);
            }
            m_objLogFile.LogDebug(" Out createCSVFile ");
        }

        #endregion Create CSV FIle

        /// <summary>
        /// Opens the shared writer on the current path without creating a new file, and sets
        /// m_DestinationFilePath so that AddEntry writes there.
        /// </summary>
        public void appendCSVFile()

        {
            string function_name = "appendCSVFile";
            m_objLogFile.LogDebug(" In appendCSVFile ");
            try

            {
                string extension = Path.GetExtension(m_csvFilePath);
                string fileName = Path.GetFileNameWithoutExtension(m_csvFilePath);
              
                m_DestinationFilePath = m_csvFilePath;
                m_file_stream = new FileStream(m_DestinationFilePath, FileMode.Append, FileAccess.Write);
                m_common_stream_writer = new StreamWriter(m_file_stream);               
            }

            catch (Exception objException)

            {
                m_objLogFile.LogError("CSVExport", function_name, "Exception : " + objException);
            }
            m_objLogFile.LogDebug(" Out appendCSVFile ");
        }

        /// <summary>
        /// Requires nothing to be open beforehand, since it creates the file itself; the
        /// dictionary's values become the columns, in enumeration order.
        /// </summary>
        public void AddCSVHeader(Dictionary<string, string> p_listCSVHeaderObject)

        {
            string function_name = "AddCSVHeader";
            try

            {
                createCSVFile();
                m_list_of_header_data= p_listCSVHeaderObject;
                if (File.Exists(m_DestinationFilePath))
                {


                    m_StrBuildr_header_data = new StringBuilder();
                    foreach (string line in p_listCSVHeaderObject.Values)
                    {
                        string headerCell = line;
                        headerCell = validate(headerCell);
                        // Every cell is followed by a comma, so the line ends with one; values
                        // Name and Mail give "Name,Mail,".
                        m_StrBuildr_header_data.Append(headerCell + ",");
                    }
                    
                }
                // If the file could not be created, the builder is still null and the writer is
                // null, so the exception is logged and the finally block skips the null writer.
                m_common_stream_writer.WriteLine(m_StrBuildr_header_data);
                m_objLogFile.LogDebug("CSV Header Data added sucessfully");
            }

            catch (Exception objException)

            {
                m_objLogFile.LogError("CSVExport", function_name, "Exception : " + objException);
            }
            finally

            {
                // Closing here means each later AddEntry opens its own stream.
                if (m_common_stream_writer != null)
                    m_common_stream_writer.Close();
                if (m_file_stream != null)
                    m_file_stream.Close();
                this.m_StrBuildr_header_data = null;
            }

        }

        /// <summary>
        /// Appends the dictionary's values as one row in enumeration order, so they line up with
        /// the header only when both dictionaries enumerate their columns in the same order;
        /// returns whether the line was written.
        /// </summary>
        public Boolean AddEntry(Dictionary<string, string> p_dict_of_mail)

        {
            string function_name = "AddEntry";
            
            StringBuilder sbuilder = new StringBuilder();
            Boolean isRowWritten = false;
            string sCode = string.Empty;
            try
            {
                if (File.Exists(this.m_DestinationFilePath))
                {
                    foreach (string key in p_dict_of_mail.Keys)
                    {
                        
                        p_dict_of_mail.TryGetValue(key, out sCode);
                        // A null value makes Trim throw, which the general catch logs, and the
                        // method returns false.
                        sCode = sCode.Trim();
                        sCode = validate(sCode);
                        sbuilder.Append(sCode + ",");

                    }
                }

                m_file_stream = new FileStream(this.m_DestinationFilePath, FileMode.Append, FileAccess.Write);
                m_common_stream_writer = new StreamWriter(m_file_stream, Encoding.UTF8);
                m_common_stream_writer.WriteLine(sbuilder);
                isRowWritten = true;
            }
            catch(System.IO.IOException objIOException)
            {
                if (m_common_stream_writer != null)
                    m_common_stream_writer.Close();
                if (m_file_stream != null)
                    m_file_stream.Close();
                // An IOException gets one retry after both streams are closed; the flag stops the
                // retry from retrying again, so a second failure is logged and false is returned.
                if (!m_entry_retry_active)
                {
                    m_entry_retry_active = true;
                    isRowWritten = AddEntry(p_dict_of_mail);
                    m_entry_retry_active = false;
                }
                else
                    m_objLogFile.LogError("CSVExport", function_name, "Exception : " + objIOException);
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("CSVExport", function_name, "Exception : " + objException);
            }
            finally

            {
                sbuilder = null;
              
                if (m_common_stream_writer != null)
                    m_common_stream_writer.Close();
                if (m_file_stream != null)
                    m_file_stream.Close();
            }

            return isRowWritten;
        }

        public void saveCSVFile()
        {
            // Both fields start null, so this needs a writer to have been opened first.
            m_common_stream_writer.Close();
            m_file_stream.Close();
        }
        /// <summary>
        /// Escapes one cell: collapses whitespace, doubles quotes, wraps the value in quotes when
        /// it holds a comma, then decodes three percent escapes.
        /// </summary>
        private string validate(string p_value)
        {
            string value = p_value.ToString();
            // \s also matches newlines, so a multi-line value becomes one line; for example "a\r\n
            // b" becomes "a b".
            value = Regex.Replace(value, @"\s+", " ");
            value = Regex.Replace(value, @"\n+", " ");

            if (value.Contains("\"") && value.Contains(","))
            {
                value = value.Replace("\"", "\"\"");
                // With both a quote and a comma, the doubled quotes are wrapped in quotes.
                // For example, x",y becomes "x"",y".
                value = "\"" + value + "\"";
            }
            else
            {
                // Without a comma, quotes are doubled but the value is not wrapped; ab"c becomes
                // ab""c.
                if (value.Contains("\""))
                    value = value.Replace("\"", "\"\"");
                if (value.Contains(","))
                    value = "\"" + value + "\"";
            }
            // The order matters: "%252F" first stays unchanged, then its %25 becomes %, which
            // leaves "%2F" rather than "/".
            value = value.Replace("%2F", "/");
            value = value.Replace("%25", "%");
            value = value.Replace("%5C", "\\");
            return value;
        }

        /// <summary>
        /// Takes the size limit in megabytes and returns true only when it has started a new file.
        /// </summary>
        public bool split_csv_ifMaxSize_exceed(long size)
        {
            long paramSize = size;
            long fileSize = 0;
            bool retVal = false;
            try
            {
                if(paramSize == 0)
                {
                    // A limit of 0 is treated as 10 MB.
                    paramSize = 10;
                }
                FileInfo info = null;
                if (!String.IsNullOrEmpty(m_csvFilePath) && File.Exists(m_csvFilePath))
                {
                    info = new FileInfo(m_csvFilePath);
                    info.Refresh();
                    fileSize = info.Length;

                }


                // A limit of 5 means a file of 5,242,880 bytes or more triggers the split; a
                // missing file counts as size 0 and never splits.
                if (fileSize >= paramSize * 1024 * 1024)
                {
                    FileInfo file = new FileInfo(m_csvFilePath);
                    DirectoryInfo dir = file.Directory;
                    String path = dir.FullName;

                    string baseFileName = getFileNameWithoutExtension(m_csvFilePath);


                    // Starting from the stored counter, this skips numbers already used in the
                    // folder, so an existing report(1).csv makes the new file report(2).csv.
                    while (File.Exists(Path.Combine(path, baseFileName + "(" + m_splitcsvtCount.ToString() + ").csv")))
                    {

                        m_splitcsvtCount++;

                    }

                    m_csvFilePath = Path.Combine(path, baseFileName + "(" + m_splitcsvtCount.ToString() + ").csv");


                    m_splitcsvtCount++;
                    // AddCSVHeader creates the new file through createCSVFile and writes the
                    // stored header, so later AddEntry calls go to it.
                    AddCSVHeader(m_list_of_header_data);
                    retVal = true;


                }
                else
                    retVal = false;

            }
            catch (Exception exp)
            {
                m_objLogFile.LogError("CSVExport", "csv_file_split_ifMaxSize_exceed", "Exception : " + exp);

            }
            return retVal;
        }

        /// <summary>
        /// Returns the file name without ".csv" and without any "(n)" suffix, so numbered files all
        /// share one base name.
        /// </summary>
        private string getFileNameWithoutExtension(string m_csvFilePath)
        {
            string noExtensionPath = string.Empty;
            string baseFileName = string.Empty;
            try
            {

                if (m_csvFilePath != null && m_csvFilePath != "")
                {
                    // If the path has no ".csv", the index is -1, Substring throws, the exception
                    // is logged and an empty name is returned.
                    int extensionStartPosition = m_csvFilePath.LastIndexOf(".csv");
                    noExtensionPath = m_csvFilePath.Substring(0, extensionStartPosition);

                    string[] DirectoryList = noExtensionPath.Split('\\');

                    if (DirectoryList[DirectoryList.Length - 1].Contains("(") && DirectoryList[DirectoryList.Length - 1].Contains(")"))
                    {
                        for (int count = 0; count < DirectoryList.Length; count++)
                        {
                            if (count == DirectoryList.Length - 1)
                            {
                                if (DirectoryList[count].Contains("(") && DirectoryList[count].Contains(")"))
                                {

                                    // Everything before the first '(' is kept, so
                                    // C:\out\report(3).csv gives "report".
                                    int firstBraces = DirectoryList[count].IndexOf('(');
                                    string filenamecount = DirectoryList[count].Substring(0, firstBraces);

                                    baseFileName = filenamecount;

                                }

                            }
                        }
                    }

                    else
                        baseFileName = Path.GetFileNameWithoutExtension(m_csvFilePath);
                }
            }
            catch(Exception exp)
            {
                m_objLogFile.LogError("CSVExport", "getFileNameWithoutExtension", "Exception : " + exp);
            }
              return baseFileName;

        }

    }
    }
