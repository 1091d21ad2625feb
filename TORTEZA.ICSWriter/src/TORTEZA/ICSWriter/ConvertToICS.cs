/*
 * Builds iCalendar text for one appointment at a time and either writes it to .ics files or
 * returns it as UTF-8 bytes. AddItem, str_CreateICSText and mainitem each assemble the same
 * property sequence: a calendar and time zone header, the summary and inline attachments, then
 * attendees, category, class, creation stamp, description, times, location, organizer, recurrence
 * rule, fixed flags, alarm, busy status, the closing markers and an X-ALT-DESC line. The private
 * get* helpers read the shared field m_objAppoitment, so it must hold the item before they run.
 * AddItem can put each item in its own uniquely named file, or append all items to one file per
 * mailbox, or to a file that is renamed when it passes a size limit. The two file-writing paths
 * write the header, summary and attachments first and append the rest in a second write.
 */
using System;
using System.IO;
using System.Text;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;
using TORTEZA.MessagingHelper;
using TORTEZA.Writer.SysWriterCommon;
using ICSWriter;





///<Description>  
///   This Class converts appointment items to ICS files.
///   All the data values of an item are concatenated in 
///   a single string and saved in an ICS file. Each record in the ICS file starts with "BEGIN:VCALENDAR" string 
///   and ends with END:VEVENT+END:VCALENDAR.
///</Description>
namespace TORTEZA.ICSWriter
{
    /// <summary>
    /// Two kinds of instance exist. One is built from CreateWriterParams and serves AddItem, which
    /// takes the appointment from each CreateParams. The other is built from an appointment and
    /// serves str_CreateICSText. mainitem sets its own appointment, so it works with either kind.
    /// </summary>
    public class ConvertToICS : ICSWriter
    {
        #region Class Variables
        /// <summary>
        /// The appointment that every get* helper reads. The item constructors set it, and AddItem
        /// and mainitem replace it on each call, so only one item is in progress per instance at a
        /// time.
        /// </summary>
        AppointmentItem m_objAppoitment;
        /// <summary>
        /// Base name for saveICS, which appends ".ics" to it. When it is left empty, the name is
        /// taken from the destination path that the caller passes in.
        /// </summary>
        string m_strIcsFileNameWithExt = "";

        public GenericMessageItem objGenericMsgItem = null;
        /// <summary>
        /// A static logger shared by every instance; all catch blocks in this class write through
        /// it.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("TORTEZA.OLMReader");

        /// <summary>
        /// This label is passed as the class argument in each log call made in this class.
        /// </summary>
        public string CLASS_NAME 	   = "ZipFile Class";
        /// <summary>
        /// Most methods overwrite this at entry. A helper therefore resets it for the rest of its
        /// caller's run, and a later log call in that caller reports the last helper's name.
        /// </summary>
        public string METHOD_NAME	   = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the appointment for str_CreateICSText. A null item throws ICSWriterException with
        /// ObjectNull to the caller.
        /// </summary>
        public ConvertToICS(AppointmentItem p_objAppoitment)
        {
            METHOD_NAME = "ConvertToICS";
            try
            {
                if (p_objAppoitment != null)
                {
                    m_objAppoitment = p_objAppoitment;
                }
                else
                {
                    // Thrown inside the try block, but the first catch rethrows it, so the caller
                    // still sees the null error. Only other exceptions are logged and swallowed.
                    throw new ICSWriterException(ICSErrorCode.ObjectNull);
                }
            }
            catch (ICSWriterException p_objException)
            {
                throw p_objException;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> ConvertToICS() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Static and empty at start. In the shown code it is only read by splitNewICS, where it
        /// fills ChangedFileName. The parameter of SplitICSIfMaxSizeExceeded hides it because that
        /// parameter has the same name.
        /// </summary>
        public static string m_ICSFileName = "";
        /// <summary>
        /// Keeps the path given at construction. splitNewICS reports it as OriginalFileName every
        /// time it renames.
        /// </summary>
        public string m_originalICSFileName = null;
        /// <summary>
        /// Current base name of the size-split ICS file. AddItem places it inside ShortFolderPath
        /// and appends ".ics", and splitNewICS replaces it with the new file's name without
        /// extension.
        /// </summary>
        public string m_ICSFileNAME = null;
        /// <summary>
        /// Limit in megabytes, compared against the file size rounded down to whole megabytes. With
        /// the default of 0, any existing file meets the limit, so every call after the first would
        /// rename.
        /// </summary>
        private double m_ICSMaxFileSize = 0;
			
		/// <summary>
		/// Used for the AddItem path. It sets no appointment, because AddItem casts each item from
		/// its CreateParams. It also keeps no custom name, so saveICS names files from the
		/// destination path.
		/// </summary>
		public ConvertToICS(CreateWriterParams p_objCreateParam)
		{
			// Both names start equal; only m_ICSFileNAME moves on when the file is split.
			m_ICSFileNAME = m_originalICSFileName = p_objCreateParam.p_strPath;
			m_ICSMaxFileSize= p_objCreateParam.SizeLimit;
		}

        /// <summary>
        /// Constructir with filename of ICS as optional param
        /// </summary>
        /// <param name="p_objAppoitment"></param>
        /// <param name="p_strIcsFileNameWithExt"></param>
        public ConvertToICS(AppointmentItem p_objAppoitment, string p_strIcsFileNameWithExt)
        {
            // Same as the single-argument constructor, but a non-empty name is also kept for
            // saveICS. A null or empty name leaves the field empty, so files are then named from
            // the destination path.
            METHOD_NAME = "ConvertToICS";
            try
            {
                if (p_objAppoitment != null)
                {
                    m_objAppoitment = p_objAppoitment;
                    if (!string.IsNullOrEmpty(p_strIcsFileNameWithExt))
                    {
                        m_strIcsFileNameWithExt = p_strIcsFileNameWithExt;
                    }
                }
                else
                {
                    throw new ICSWriterException(ICSErrorCode.ObjectNull);
                }
            }
            catch (ICSWriterException p_objException)
            {
                throw p_objException;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> ConvertToICS() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex.StackTrace);
            }
        }
        #endregion Constructor

        #region Implementation of ICSWriter
        /// <summary>
        /// Writes one appointment from p_objItems and returns true when a target file path was
        /// chosen. It first picks the path and opening text by mode. Then it writes header, summary
        /// and attachments, and finally appends the body of the event. ICSWriterException reaches
        /// the caller. Any other exception raises the export failure event and returns false.
        /// </summary>
        public override bool AddItem(Folder p_objFolder, CreateParams p_objItems)
        {
            METHOD_NAME = "CreateICSText";
            string m_strMailFilePath=null;
            // Invalid file name characters become '_' and the name is capped at 250 characters.
            // The cleaned name is written back into the CreateParams, so the caller sees it too.
            p_objItems.DestinationFileNameWithoutExtension = RemoveInvalidCharsFromFileName(p_objItems.DestinationFileNameWithoutExtension);
            // The per-item target has no extension yet; saveICS appends ".ics" later. In
            // single-file mode this value is replaced by the shared file's path.
            string l_strFolderPath = p_objItems.DestinationFolderPath + @"\" + p_objItems.DestinationFileNameWithoutExtension;
            string m_strIcsText = null;
            try
            {
                // A null item leads to the ObjectNull throw below. An item of another type makes
                // the cast throw, and the general catch then reports an export failure.
                m_objAppoitment = (AppointmentItem)p_objItems.objGenericMsgItem;
                if (m_objAppoitment != null)
                {
                    if (!string.IsNullOrEmpty(l_strFolderPath))
                    {
                        // Single-file mode: all items of a run are gathered into one .ics file
                        // instead of one file each.
                        if (p_objItems.ExportIntoSingleICS == true)
                        {
							// With size splitting, the target is
							// ShortFolderPath\m_ICSFileNAME.ics, renamed if it has grown too
							// large. For example, base "Cal", a 3 MB file and a limit of 2 give
							// "Cal (1).ics". Without splitting, the file is named after the
							// folder's mailbox.
							if (p_objItems.SplitICSFileBySize==true)
								m_strMailFilePath = l_strFolderPath = SplitICSIfMaxSizeExceeded(p_objItems.ShortFolderPath + @"\" + m_ICSFileNAME + ".ics");
							else
                             m_strMailFilePath = l_strFolderPath = p_objItems.ShortFolderPath+@"\"+p_objFolder.m_strMailboxName + ".ics";

                            // The folder must exist before the File.Exists check and before any
                            // writer opens the path.
                            if (!Directory.Exists(p_objItems.ShortFolderPath))
                            {
                                Directory.CreateDirectory(p_objItems.ShortFolderPath);
                            }

                            // The first item for this file gets the full calendar header. Later
                            // items are spliced into the existing text instead.
                            if (!File.Exists(l_strFolderPath))//If ICS does not exist from previous iteration
                            {
                                // Opening and closing the writer creates an empty file, which
                                // addToFile then appends to.
                                StreamWriter swr = new StreamWriter(l_strFolderPath, true, Encoding.UTF8);
                                swr.Close();

                                // Unlike the per-item header, this one has no
                                // X-MS-OLK-FORCEINSPECTOROPEN line. The VTIMEZONE has one STANDARD
                                // block, whose TZOFFSETFROM and TZOFFSETTO come from the
                                // appointment's start and end offsets.
                                m_strIcsText = "BEGIN:VCALENDAR\r\n" + "PRODID:-//Microsoft Corporation//Outlook 12.0 MIMEDIR//EN\r\nVERSION:2.0\r\n\n" +
                                               "METHOD:PUBLISH\r\n" + "BEGIN:VTIMEZONE\r\nTZID:" + m_objAppoitment.TimeZone + "\r\nBEGIN:STANDARD\r\nDTSTART:16010101T000000\r\n" +
                                               "TZOFFSETFROM:" + m_objAppoitment.StartTimeZoneOffset + "\r\nTZOFFSETTO:" + m_objAppoitment.EndTimeZoneOffset + "\r\nEND:STANDARD\r\nEND:VTIMEZONE\r\n" +
                                               "BEGIN:VEVENT\r\n";
                            }
                            else
                            {
                                // The whole existing file is read into memory, because it is about
                                // to be deleted and written again with the new event inside.
                                string strICS = File.ReadAllText(l_strFolderPath);

                                // To append, the file text up to the last "END:VCALENDAR\r\n" is
                                // kept and the new event opens inside the same calendar, so one
                                // VCALENDAR wraps every event. If the marker is missing, the
                                // whole old text is kept and the new event follows it.
                                int lastindex = strICS.LastIndexOf("END:VCALENDAR\r\n");
                                if (lastindex == -1)
                                    lastindex = strICS.Length;
                                // The kept text and the opening of the new VEVENT are now held
                                // only in this string. The two addToFile calls below recreate the
                                // file from it.
                                m_strIcsText = strICS.Substring(0, lastindex) + "\r\nBEGIN:VEVENT\r\nDTSTAMP:" + changeDatetimeFormat(m_objAppoitment.Start, false) + "\r\n";
                                if (File.Exists(l_strFolderPath))
                                {
                                    // The file is removed so the append-mode writes below start
                                    // from an empty file instead of adding to the old copy.
                                    File.Delete(l_strFolderPath);
                                }
                            }
                        }
                        else
                        {
                            // Per-item mode: saveICS reserves a free name such as "Name.ics" or
                            // "Name(1).ics". The header here also carries
                            // X-MS-OLK-FORCEINSPECTOROPEN.
                            m_strMailFilePath = saveICS(l_strFolderPath);
                            m_strIcsText = "BEGIN:VCALENDAR\r\n" + "PRODID:-//Microsoft Corporation//Outlook 12.0 MIMEDIR//EN\r\nVERSION:2.0\r\n\n" +
                                                                   "METHOD:PUBLISH\r\nX-MS-OLK-FORCEINSPECTOROPEN:TRUE\r\n" +
                                                                   "BEGIN:VTIMEZONE\r\nTZID:" + m_objAppoitment.TimeZone + "\r\nBEGIN:STANDARD\r\nDTSTART:16010101T000000\r\n" +
                                                                   "TZOFFSETFROM:" + m_objAppoitment.StartTimeZoneOffset + "\r\nTZOFFSETTO:" + m_objAppoitment.EndTimeZoneOffset + "\r\nEND:STANDARD\r\nEND:VTIMEZONE\r\n" +
                                                                   "BEGIN:VEVENT\r\n";
                        }

                        // SUMMARY and the base64 ATTACH lines join the header and are written at
                        // once. The buffer is then cleared, so the large attachment text is not
                        // carried through the rest of the build.
                        m_strIcsText += getSubjectData();
                        m_strIcsText += getAttchmentData();
                        addToFile(m_strMailFilePath, m_strIcsText);
                        m_strIcsText = string.Empty;

                        // The attendee block starts with a line break. When there are no
                        // recipients of any kind, that line break is all it adds.
                        m_strIcsText += getAttendeeData();

                        try
                        {
                            // A failure while reading categories is logged here and only the
                            // CATEGORIES line is dropped; the item is still written.
                            if (!string.IsNullOrEmpty(m_objAppoitment.Categories))
                            {
                                m_strIcsText = m_strIcsText + "CATEGORIES:" + m_objAppoitment.Categories + "\r\n";
                            }
                        }
                        catch (System.Exception ex1)
                        {
                            m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText() : " + ex1.Message);
                            m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex1.StackTrace);
                        }

                        try
                        {
                            // Sensitivity is compared through its text form. Only a value whose
                            // text is "0" gives PUBLIC, so 1, 2 or 3 all give PRIVATE.
                            if (m_objAppoitment.Sensitivity.ToString().Equals("0"))
                                m_strIcsText += "CLASS:PUBLIC\r\n";
                            else
                                m_strIcsText += "CLASS:PRIVATE\r\n";
                        }
                        catch (System.Exception ex1)
                        {
                            m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText() : " + ex1.Message);
                            m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex1.StackTrace);
                        }

                        // CREATED reuses the start time in the start time zone. An unset start
                        // (DateTime.MinValue) omits the line.
                        if (m_objAppoitment.Start != DateTime.MinValue)
                            m_strIcsText = m_strIcsText + "CREATED;TZID=" + m_objAppoitment.StartTimeZone + ":" + changeDatetimeFormat(m_objAppoitment.Start, false) + "\r\n";

                        // The body is escaped onto one DESCRIPTION line, followed by DTEND,
                        // DTSTAMP and DTSTART from getTimeData.
                        m_strIcsText += getBodyData();
                        m_strIcsText += getTimeData();
                        m_strIcsText = m_strIcsText + "LOCATION:" + m_objAppoitment.Location + "\r\n";

                        // ORGANIZER is added only when an organizer is set; getReccurringData then
                        // adds a line break and an RRULE for recurring items only.
                        m_strIcsText += getChairData();
                        // Daily, weekly and yearly by-week-day rules end without a line break,
                        // so ";\r\n" closes their line. A non-recurring appointment, or a rule
                        // that already ends its line, gets nothing more.
                        m_strIcsText += getReccurringData();
                        if (!m_strIcsText.EndsWith("\r\n"))
                            m_strIcsText += ";\r\n";

                        // Every event is marked as blocking time, whatever its busy status below
                        // says.
                        m_strIcsText += "TRANSP:OPAQUE\r\n";

                        // Importance is written as its ToString text, followed by four fixed X-
                        // properties.
                        m_strIcsText = m_strIcsText + "X-MICROSOFT-CDO-IMPORTANCE:" + m_objAppoitment.Importance.ToString() + "\r\n" +
                                       "X-MICROSOFT-DISALLOW-COUNTER:FALSE\r\nX-MS-OLK-ALLOWEXTERNCHECK:TRUE\r\n" +
                                       "X-MS-OLK-AUTOFILLLOCATION:FALSE\r\nX-MS-OLK-CONFTYPE:0\r\n";

                        m_strIcsText += getAlarmData();
                        m_strIcsText += getStatusData();

                        // Each event closes its own VCALENDAR. In single-file mode, the next
                        // AddItem cuts the text back to the last "END:VCALENDAR\r\n" before adding
                        // its event.
                        m_strIcsText += "END:VEVENT\r\nEND:VCALENDAR\r\n";
                        m_strIcsText += getHTMLBodyData();

                        // The second write appends everything after the attachments to the same
                        // file.
                        addToFile(m_strMailFilePath, m_strIcsText);
                    }
                    else
                    {
                        throw new ICSWriterException(ICSErrorCode.PathNull);
                    }
                }
                else
                {
                    throw new ICSWriterException(ICSErrorCode.ObjectNull);
                }
            }
            catch (ICSWriterException p_objException)
            {
                // Null-item and null-path errors reach the caller without raising the failure
                // event.
                throw p_objException;
            }
            catch (System.Exception ex)
            {
                // The failure event carries the chosen file path in Subject, which is null when
                // the failure came before a path was picked. FolderPath holds the per-item or
                // shared path.
                ItemInfo l_objErrItemInfo = new ItemInfo();
                l_objErrItemInfo.Subject = m_strMailFilePath;
                l_objErrItemInfo.FolderPath = l_strFolderPath;
                RaiseOnExportFailure(l_objErrItemInfo);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText(): " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex.StackTrace);
                return false;
            }

            // Success here only means a target path was set; a write failure has already returned
            // false from the catch above.
            if(!string.IsNullOrEmpty(m_strMailFilePath))
                return true;
            
            return false;
        }

        /// <summary>
        /// Writes the stored appointment to a new uniquely named file at p_DestinationFolder with
        /// ".ics" appended, and returns that path. A null or empty path throws PathNull, a missing
        /// appointment throws ObjectNull, and other failures return null.
        /// </summary>
        public string str_CreateICSText(string p_DestinationFolder)
        {
            METHOD_NAME = "CreateICSText";
            string FilePath = null;
            string m_strIcsText = null;
            try
            {
                if (m_objAppoitment != null)
                {
                    if (!string.IsNullOrEmpty(p_DestinationFolder))
                    {
                        // saveICS returns null on unexpected errors. The StreamWriter inside
                        // addToFile then throws on the null path, and the catch below turns that
                        // into a null result.
                        FilePath = saveICS(p_DestinationFolder);

                        m_strIcsText = "BEGIN:VCALENDAR\r\n" + "PRODID:-//Microsoft Corporation//Outlook 12.0 MIMEDIR//EN\r\nVERSION:2.0\r\n\n" +
                                                               "METHOD:PUBLISH\r\nX-MS-OLK-FORCEINSPECTOROPEN:TRUE\r\n" +
                                                               "BEGIN:VTIMEZONE\r\nTZID:" + m_objAppoitment.TimeZone + "\r\nBEGIN:STANDARD\r\nDTSTART:16010101T000000\r\n" +
                                                               "TZOFFSETFROM:" + m_objAppoitment.StartTimeZoneOffset + "\r\nTZOFFSETTO:" + m_objAppoitment.EndTimeZoneOffset + "\r\nEND:STANDARD\r\nEND:VTIMEZONE\r\n" +
                                                               "BEGIN:VEVENT\r\n";


                        m_strIcsText += getSubjectData();
                        m_strIcsText += getAttchmentData();
                        // As in AddItem, header, summary and attachments are written first and the
                        // rest is appended afterwards.
                        addToFile(FilePath, m_strIcsText);
                        m_strIcsText = string.Empty;

                        m_strIcsText += getAttendeeData();

                        try
                        {
                            if (!string.IsNullOrEmpty(m_objAppoitment.Categories))
                            {
                                m_strIcsText = m_strIcsText + "CATEGORIES:" + m_objAppoitment.Categories + "\r\n";
                            }
                        }
                        catch (System.Exception ex1)
                        {
                            m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText() : " + ex1.Message);
                            m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex1.StackTrace);
                        }


                        try
                        {
                            if (m_objAppoitment.Sensitivity.ToString().Equals("0"))
                                m_strIcsText += "CLASS:PUBLIC\r\n";
                            else
                                m_strIcsText += "CLASS:PRIVATE\r\n"; 
                        }
                        catch (System.Exception ex1)
                        {
                            m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText() : " + ex1.Message);
                            m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex1.StackTrace);                             
                        }

                        if (m_objAppoitment.Start != DateTime.MinValue)
                            m_strIcsText = m_strIcsText + "CREATED;TZID=" + m_objAppoitment.StartTimeZone + ":" + changeDatetimeFormat(m_objAppoitment.Start, false) + "\r\n";

                        m_strIcsText += getBodyData();
                        m_strIcsText += getTimeData();
                        m_strIcsText = m_strIcsText + "LOCATION:" + m_objAppoitment.Location + "\r\n";

                        m_strIcsText += getChairData();
                        m_strIcsText += getReccurringData();
                        // Daily, weekly and yearly by-week-day rules end without a line break, so
                        // one is added to keep TRANSP on its own line.
                        if (!m_strIcsText.EndsWith("\r\n"))
                            m_strIcsText += "\r\n";


                        // Everything from here down matches AddItem's per-item path, except the
                        // recurrence line ending added above.
                        m_strIcsText += "TRANSP:OPAQUE\r\n";

                        m_strIcsText = m_strIcsText + "X-MICROSOFT-CDO-IMPORTANCE:" + m_objAppoitment.Importance.ToString() + "\r\n" +
                                       "X-MICROSOFT-DISALLOW-COUNTER:FALSE\r\nX-MS-OLK-ALLOWEXTERNCHECK:TRUE\r\n" +
                                       "X-MS-OLK-AUTOFILLLOCATION:FALSE\r\nX-MS-OLK-CONFTYPE:0\r\n";

                        m_strIcsText += getAlarmData();
                        m_strIcsText += getStatusData();

                        m_strIcsText += "END:VEVENT\r\nEND:VCALENDAR\r\n";
                        m_strIcsText += getHTMLBodyData();

                        addToFile(FilePath, m_strIcsText);
                    }
                    else
                    {
                        throw new ICSWriterException(ICSErrorCode.PathNull);
                    }
                }
                else
                {
                    throw new ICSWriterException(ICSErrorCode.ObjectNull);
                }
            }
            catch (ICSWriterException p_objException)
            {
                throw p_objException;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText(): " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex.StackTrace);
                // A null return marks the failure; a file already created by saveICS stays on disk
                // with whatever was written to it.
                FilePath = null;
            }
            return FilePath;
        }

        /// <summary>
        /// Builds the whole calendar text in memory for p_objAppoitment and returns its UTF-8 bytes
        /// without touching the disk. A null item throws ObjectNull. Other failures are logged and
        /// return null.
        /// </summary>
        public Byte[] mainitem(AppointmentItem p_objAppoitment)
        {
            METHOD_NAME = "CreateICSText";
            byte[] bytefilename = null;
            string m_strIcsText = null;
            try
            {
                // The given item replaces the shared field, so the get* helpers below read it.
                m_objAppoitment = null;
                m_objAppoitment = p_objAppoitment;
                if (m_objAppoitment != null)
                {
                    m_strIcsText = "BEGIN:VCALENDAR\r\n" + "PRODID:-//Microsoft Corporation//Outlook 12.0 MIMEDIR//EN\r\nVERSION:2.0\r\n\n" +
                                                           "METHOD:PUBLISH\r\nX-MS-OLK-FORCEINSPECTOROPEN:TRUE\r\n" +
                                                           "BEGIN:VTIMEZONE\r\nTZID:" + m_objAppoitment.TimeZone + "\r\nBEGIN:STANDARD\r\n" +
                                                           "DTSTART:16010101T000000\r\nTZOFFSETFROM:" + m_objAppoitment.StartTimeZoneOffset + "\r\n" +
                                                           "TZOFFSETTO:" + m_objAppoitment.EndTimeZoneOffset + "\r\nEND:STANDARD\r\nEND:VTIMEZONE\r\n" +
                                                           "BEGIN:VEVENT\r\n";

                    m_strIcsText += getSubjectData();
                    m_strIcsText += getAttchmentData();
                    // The attendee text follows the attachments directly here, since there is no
                    // intermediate file write as in the file paths.
                    m_strIcsText += getAttendeeData();

                    try
                    {
                        if (!string.IsNullOrEmpty(m_objAppoitment.Categories))
                        {
                            m_strIcsText = m_strIcsText + "CATEGORIES:" + m_objAppoitment.Categories + "\r\n";
                        }
                    }
                    catch (System.Exception ex1)
                    {
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText() : " + ex1.Message);
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex1.StackTrace);
                    }

                    try
                    {
                        if (m_objAppoitment.Sensitivity.ToString().Equals("0"))
                            m_strIcsText += "CLASS:PUBLIC\r\n";
                        else
                            m_strIcsText += "CLASS:PRIVATE\r\n";
                    }
                    catch (System.Exception ex1)
                    {
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText() : " + ex1.Message);
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex1.StackTrace);
                    }

                    if (m_objAppoitment.Start != DateTime.MinValue)
                        m_strIcsText = m_strIcsText + "CREATED;TZID=" + m_objAppoitment.StartTimeZone + ":" + changeDatetimeFormat(m_objAppoitment.Start, false) + "\r\n";

                    m_strIcsText += getBodyData();
                    m_strIcsText += getTimeData();
                    m_strIcsText = m_strIcsText + "LOCATION:" + m_objAppoitment.Location + "\r\n";

                    m_strIcsText += getChairData();
                    m_strIcsText += getReccurringData();
                    // Daily, weekly and yearly by-week-day rules end without a line break, so
                    // one is added to keep TRANSP on its own line.
                    if (!m_strIcsText.EndsWith("\r\n"))
                        m_strIcsText += "\r\n";

                    m_strIcsText += "TRANSP:OPAQUE\r\n";

                    m_strIcsText = m_strIcsText + "X-MICROSOFT-CDO-IMPORTANCE:" + m_objAppoitment.Importance.ToString() + "\r\n" +
                                   "X-MICROSOFT-DISALLOW-COUNTER:FALSE\r\nX-MS-OLK-ALLOWEXTERNCHECK:TRUE\r\n" +
                                   "X-MS-OLK-AUTOFILLLOCATION:FALSE\r\nX-MS-OLK-CONFTYPE:0\r\n";

                    m_strIcsText += getAlarmData();
                    m_strIcsText += getStatusData();

                    m_strIcsText += "END:VEVENT\r\nEND:VCALENDAR\r\n";
                    m_strIcsText += getHTMLBodyData();

                    // Encoding.UTF8.GetBytes returns only the encoded characters, with no byte
                    // order mark.
                    bytefilename = Encoding.UTF8.GetBytes(m_strIcsText);
                }
                else
                {
                    throw new ICSWriterException(ICSErrorCode.ObjectNull);
                }
            }
            catch (ICSWriterException p_objException)
            {
                throw p_objException;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> CreateICSText(): " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex.StackTrace);
            }
            return bytefilename;
        }

        #endregion
        
        #region private methods
        /// <summary>
        /// Appends to the file, creating it if absent. A failure is logged and rethrown, so the
        /// caller's catch reports the item as not written.
        /// </summary>
        private void addToFile(string f_FileName, string f_IcsText)
        {
            METHOD_NAME = "addToFile";
            try
            {
                // The writer opens in append mode with UTF-8, creating the file if absent. Flush
                // and Close run only on success, so an exception leaves the writer to be
                // collected.
                StreamWriter swr = new StreamWriter(f_FileName, true, Encoding.UTF8);
                swr.Write(f_IcsText);
                swr.Flush();
                swr.Close();
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS class -> SaveIcs() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Strace :: " + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Picks a free .ics path from the destination path and custom name, creates it empty so
        /// the name is taken, and returns it. ICSWriterException goes to the caller. Other errors
        /// are logged and give null.
        /// </summary>
        private string saveICS(string p_DestinationFolder)
        {
            METHOD_NAME = "saveICS";
            String l_sFilePath = null;
            Random l_objRandom = null;
            try
            {
                l_objRandom = new Random();
                int l_iCopyNumber = 0;
                // A destination over 200 characters is cut to its first 150 characters, and ".ics"
                // is added right after the cut.
                if (p_DestinationFolder.Length > 200)
                {
                    p_DestinationFolder = p_DestinationFolder.Remove(150) + ".ics";
                }
                if (!string.IsNullOrEmpty(m_strIcsFileNameWithExt))
                {
                    // With a custom name, p_DestinationFolder is treated as a folder. For example,
                    // folder "C:\out" and name "Meet" give "C:\out\Meet.ics".
                    l_sFilePath = p_DestinationFolder + @"\" + m_strIcsFileNameWithExt + ".ics";                    
                }
                else if(!string.IsNullOrEmpty(p_DestinationFolder))
                {
                    // Without a custom name, p_DestinationFolder is itself the file path without
                    // extension, as AddItem builds it.
                    l_sFilePath = p_DestinationFolder + ".ics";
                }
                else
                {
                    // This branch is reached only when the destination is empty, and it yields a
                    // random number name after a leading backslash.
                    l_sFilePath = p_DestinationFolder + @"\" + l_objRandom.Next().ToString() + ".ics";
                }
                // The loop picks the first free name by counting: base "(1).ics", then "(2).ics",
                // and so on. The base is the custom name inside the folder when one was given,
                // else p_DestinationFolder.
                while (File.Exists(l_sFilePath))
                {
                    l_sFilePath = (string.IsNullOrEmpty(m_strIcsFileNameWithExt) ? p_DestinationFolder : p_DestinationFolder + @"\" + m_strIcsFileNameWithExt) + "(" + Convert.ToString(l_iCopyNumber = l_iCopyNumber + 1) + ").ics";
                }

                // Creating the empty file now reserves the name, so the next call's File.Exists
                // loop moves on to the next number.
                StreamWriter swr = new StreamWriter(l_sFilePath, true, Encoding.UTF8);
                swr.Close();

                // If the file is still missing after creation, the path is cleared and
                // FileNotSaved is thrown to the caller.
                if (!File.Exists(l_sFilePath))
                {
                    l_sFilePath = null;
                    throw new ICSWriterException(ICSErrorCode.FileNotSaved);
                }
            }
            catch (ICSWriterException p_objException)
            {
                throw p_objException;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
                return null;
            }
            return l_sFilePath;
        }

        /// <summary>
        /// Emits a display alarm when the reminder is above zero. For example, 15 minutes gives
        /// "TRIGGER:-PT15M", a trigger 15 minutes before the start. Zero or a negative value gives
        /// an empty string.
        /// </summary>
        private string getAlarmData()
        {
            METHOD_NAME = "getAlarmData";
            string l_strData = string.Empty;
            try
            {
                if (m_objAppoitment.ReminderMinutesBeforeStart > 0)
                {
                    try
                    {
                        l_strData += "BEGIN:VALARM\r\n";
                        l_strData = l_strData + "TRIGGER:-PT" + (Math.Abs(m_objAppoitment.ReminderMinutesBeforeStart).ToString()) + "M\r\n";
                        l_strData += "ACTION:DISPLAY\r\nDESCRIPTION:Reminder\r\nEND:VALARM\r\n";

                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
            return l_strData;
        }

        /// <summary>
        /// Maps BusyStatus to one X-MICROSOFT-CDO-BUSYSTATUS line; any value other than 0 to 3 adds
        /// nothing.
        /// </summary>
        private string getStatusData()
        {
            METHOD_NAME = "getStatusData";
            string l_strData = string.Empty;

            //0  Tentative
            //1  Busy
            //2  Free
            //3  Out Of Office

            try
            {
                // The status is checked through its text form before the switch picks the line.
                if (!string.IsNullOrEmpty(m_objAppoitment.BusyStatus.ToString()))
                {
                    try
                    {
                        switch (m_objAppoitment.BusyStatus)
                        {
                            case 0:
                                l_strData += "X-MICROSOFT-CDO-BUSYSTATUS:TENTATIVE\r\n";
                                break;
                            case 1:
                                l_strData += "X-MICROSOFT-CDO-BUSYSTATUS:BUSY\r\n";
                                break;
                            case 2:
                                l_strData += "X-MICROSOFT-CDO-BUSYSTATUS:FREE\r\n";
                                break;
                            // Value 3 is written as OOF, the short form of Out Of Office.
                            case 3:
                                l_strData += "X-MICROSOFT-CDO-BUSYSTATUS:OOF\r\n";
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
            return l_strData;
        }

        /// <summary>
        /// Returns one SUMMARY line tagged en-us. An empty or null subject still produces the line,
        /// with a single space as its value.
        /// </summary>
        private string getSubjectData()
        {
            METHOD_NAME = "getSubjectData";
            String l_strdata = string.Empty;
            try
            {
                String m_strSub = m_objAppoitment.Subject;

                if (!string.IsNullOrEmpty(m_strSub))
                {
                    l_strdata = l_strdata + "SUMMARY;LANGUAGE=en-us:" + m_strSub + "\r\n";
                }
                else
                {
                    // The line is kept with a blank value, so the event always carries a SUMMARY
                    // whenever this path runs without error.
                    l_strdata += "SUMMARY;LANGUAGE=en-us: \r\n";
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, ex);
            }
            return l_strdata;
        }

        /// <summary>
        /// Produces DTEND, DTSTAMP and DTSTART in that order. All-day events use date-only values,
        /// and timed events use UTC values marked with Z. Unset all-day dates (DateTime.MinValue)
        /// are logged and skipped.
        /// </summary>
        private string getTimeData()
        {
            METHOD_NAME = "getTimeData";
            string l_strData = string.Empty;
            if (m_objAppoitment.AllDayEvent)
            {
                if (m_objAppoitment.End != DateTime.MinValue)
                    l_strData = l_strData + "DTEND;VALUE=DATE:" + changeDatetimeFormat(m_objAppoitment.End, true) + "\r\n";
                else
                {
                    m_objLogFile.LogInformation("End Date is null");
                }
                if (m_objAppoitment.Start != DateTime.MinValue)
                    l_strData = l_strData + "DTSTAMP:" + changeDatetimeFormat(m_objAppoitment.Start, false) + "\r\n";
                if (m_objAppoitment.Start != DateTime.MinValue)
                    l_strData = l_strData + "DTSTART;VALUE=DATE:" + changeDatetimeFormat(m_objAppoitment.Start, true) + "\r\n";
                else
                {
                    m_objLogFile.LogInformation("Start Date is null");
                }
            }
            else
            {
                // ToUniversalTime treats a value whose Kind is Unspecified as local time before
                // converting. A value already in UTC is returned unchanged.
                System.DateTime l_dtStartUtc = m_objAppoitment.Start.ToUniversalTime();
                System.DateTime l_dtEndUtc = m_objAppoitment.End.ToUniversalTime();
                // The TZID parameter is kept even though the value ends in Z. For example, an end
                // of 10:30:00 UTC is written as the date followed by "T103000Z".
                l_strData = l_strData + "DTEND;TZID= \"" + m_objAppoitment.EndTimeZone + "\":" + changeDatetimeFormat(l_dtEndUtc, false) + "Z\r\n";
                l_strData = l_strData + "DTSTAMP:" + changeDatetimeFormat(l_dtStartUtc, false) + "Z\r\n";
                l_strData = l_strData + "DTSTART;TZID=\"" + m_objAppoitment.StartTimeZone + "\":" + changeDatetimeFormat(l_dtStartUtc, false) + "Z\r\n";
            }
            return l_strData;
        }

        /// <summary>
        /// Returns yyyyMMdd, or yyyyMMddTHHmmss when p_boolonlydate is false, padding month, day,
        /// hour, minute and second below 10 with one zero. For example, month 3, day 7, 9:05:03
        /// gives "...0307T090503". The year is not padded.
        /// </summary>
        private string changeDatetimeFormat(DateTime p_datetime, bool p_boolonlydate)
        {
            METHOD_NAME = "changeDatetimeFormat";
            string datetostr = "";
            try
            {
                datetostr = p_datetime.Year.ToString();
                if (p_datetime.Month < 10)
                    datetostr = datetostr + "0" + p_datetime.Month.ToString();
                else
                    datetostr += p_datetime.Month.ToString();

                if (p_datetime.Day < 10)
                    datetostr = datetostr + "0" + p_datetime.Day.ToString();
                else
                    datetostr += p_datetime.Day.ToString();
                //do not append time if only date is to be added
                if (p_boolonlydate)
                {
                    return datetostr;
                }
                // The date and time are joined by T, with no Z; callers add Z themselves where
                // they have converted to UTC.
                datetostr += "T";

                if (p_datetime.Hour < 10)
                    datetostr = datetostr + "0" + p_datetime.Hour.ToString();
                else
                    datetostr += p_datetime.Hour.ToString();

                if (p_datetime.Minute < 10)
                    datetostr = datetostr + "0" + p_datetime.Minute.ToString();
                else
                    datetostr += p_datetime.Minute.ToString();

                if (p_datetime.Second < 10)
                    datetostr = datetostr + "0" + p_datetime.Second.ToString();
                else
                    datetostr += p_datetime.Second.ToString();

            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS  -> changeDateFormat() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, " Stack Strace : " + ex.StackTrace);
            }
            return datetostr;
        }

        /// <summary>
        /// Returns a DESCRIPTION line for the body, or an empty string when there is no item or
        /// body.
        /// </summary>
        private string getBodyData()
        {
            METHOD_NAME = "getBodyData";
            String l_strBodyData = string.Empty;
            String m_strReplaceData = string.Empty;

            try
            {
                if (m_objAppoitment == null || string.IsNullOrEmpty(m_objAppoitment.Body))
                    return m_strReplaceData;

                l_strBodyData = m_objAppoitment.Body;

                // Real CR and LF characters become the two-character texts \r and \n, so the whole
                // body stays on one content line. For example, "a\r\nb" becomes "a\\r\\nb".
                l_strBodyData = l_strBodyData.Replace("\r", "\\r");
                l_strBodyData = l_strBodyData.Replace("\n", "\\n");

                // The line ends with "\n" and then "\r\n".
                m_strReplaceData = m_strReplaceData + "DESCRIPTION:" + l_strBodyData + "\n" + "\r\n";
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS  -> getBodyData() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, " Stack Strace : " + ex.StackTrace);
            }

            return m_strReplaceData;
        }

        /// <summary>
        /// Builds the same escaped plain Body as getBodyData, but after "X-ALT-DESC;". The callers
        /// place this text after END:VCALENDAR. It logs under the name getBodyData.
        /// </summary>
        private string getHTMLBodyData()
        {
            METHOD_NAME = "getBodyData";
            String l_strBodyData = string.Empty;
            String m_strReplaceData = string.Empty;

            try
            {
                if (m_objAppoitment == null || string.IsNullOrEmpty(m_objAppoitment.Body))
                    return m_strReplaceData;

                l_strBodyData = m_objAppoitment.Body;

                l_strBodyData = l_strBodyData.Replace("\r", "\\r");
                l_strBodyData = l_strBodyData.Replace("\n", "\\n");

                m_strReplaceData = m_strReplaceData + "X-ALT-DESC;" + l_strBodyData + "\n" + "\r\n";
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS  -> getBodyData() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, " Stack Strace : " + ex.StackTrace);
            }

            return m_strReplaceData;
        }

        /// <summary>
        /// Returns null for a non-recurring item or one without a recurrence object; appending null
        /// adds nothing to the caller's text. Otherwise the result starts with a line break and
        /// then one RRULE. Monthly and some yearly rules end their own line, while daily, weekly
        /// and by-week-day yearly rules leave it open for the caller.
        /// </summary>
        private string getReccurringData()
        {
            METHOD_NAME = "getRecurringData";
            Recurrence l_objRecur = m_objAppoitment.RecurrenceObject;
            string m_strRecurData = null;
            string weekdaystring = null;
            try
            {
                if (m_objAppoitment.IsRecurring == true && l_objRecur != null)
                {
                    m_strRecurData = "\r\n";
                    switch (l_objRecur.RecurrencePattern)
                    {
                        case RecType.Daily:
                            Daily l_objDaily = l_objRecur.DailyRecurrence;
                            if (l_objDaily != null)
                            {
                                // An end date gives INTERVAL and then UNTIL, each closed by ';'.
                                // For example, interval 2 without an end gives
                                // "RRULE:FREQ=DAILY;INTERVAL=2;".
                                m_strRecurData += "RRULE:FREQ=DAILY;";
                                if (l_objDaily.EndBy && m_objAppoitment.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                                    m_strRecurData = m_strRecurData + "INTERVAL=" + l_objDaily.Interval.ToString() + ";" + GetUNTILDateRange(m_objAppoitment.RecurrenceObject.RecurrenceEndDate) + ";";
                                else
                                {
                                    m_strRecurData = m_strRecurData + "INTERVAL=" + l_objDaily.Interval.ToString() + ";";
                                }
                            }
                            break;

                        case RecType.Weekly:
                            Weekly l_objWeekly = l_objRecur.WeeklyRecurrence;
                            if (l_objWeekly != null)
                            {
                                m_strRecurData += "RRULE:FREQ=WEEKLY;";
                                // For weekly rules an end date puts UNTIL in place of INTERVAL, so
                                // the interval is not written when an end is set.
                                if (l_objWeekly.EndBy && m_objAppoitment.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                                    m_strRecurData = m_strRecurData + GetUNTILDateRange(m_objAppoitment.RecurrenceObject.RecurrenceEndDate) + ";";
                                else
                                    m_strRecurData = m_strRecurData + "INTERVAL=" + l_objWeekly.Interval.ToString() + ";";
                                if (l_objWeekly.WeekDays != null && l_objWeekly.WeekDays != "")
                                {
                                    m_strRecurData += "BYDAY=";
                                    // getWeekDays turns "1;3;5" into "MO,WE,FR,", and the trailing
                                    // comma is trimmed below.
                                    weekdaystring = getWeekDays(l_objWeekly.WeekDays);
                                    m_strRecurData += weekdaystring;
                                    // If no weekday is recognised, the text ends in "BYDAY=" with
                                    // nothing after it.
                                    m_strRecurData = m_strRecurData.TrimEnd(',');
                                }

                            }
                            break;
                        case RecType.Monthly:
                            Monthly l_objMonthly = l_objRecur.MonthlyRecurrence;
                            if (l_objMonthly != null)
                            {
                                m_strRecurData += "RRULE:FREQ=MONTHLY;";
                                if (l_objMonthly.EndBy && m_objAppoitment.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                                    m_strRecurData = m_strRecurData + GetUNTILDateRange(m_objAppoitment.RecurrenceObject.RecurrenceEndDate) + ";";
                                else
                                {
                                    // Here INTERVAL has no closing ';', because each of the
                                    // branches below begins its part with ';'.
                                    m_strRecurData = m_strRecurData + "INTERVAL=" + l_objMonthly.Interval.ToString();
                                }
                                if (l_objMonthly.Week_Day == null || l_objMonthly.Week_Day == "")
                                {
                                    // An empty Week_Day means a fixed day of the month, such as
                                    // ";BYMONTHDAY=15".
                                    m_strRecurData = m_strRecurData + ";BYMONTHDAY=" + l_objMonthly.DayOfMonth;
                                }
                                else
                                {
                                    string strWeekDays = null;
                                    int countWeekDays = 0;
                                    string[] wkdaysweek = null;
                                    // Each entry is read as "x.d", and the digit after the dot is
                                    // the weekday, 0 for Sunday through 6 for Saturday. For
                                    // example, "1.1;1.3" gives "MO,WE".
                                    string[] weekDayEntries = l_objMonthly.Week_Day.Split(';');
                                    foreach (string strwd in weekDayEntries)
                                    {
                                        // A comma is added before an entry only after a recognised
                                        // day. Unknown digits add neither text nor count, but a
                                        // comma can still come before them.
                                        if (countWeekDays > 0)
                                        {
                                            strWeekDays += ",";
                                        }
                                        wkdaysweek = strwd.Split('.');
                                        // An entry without a dot makes the index fail. The whole
                                        // recurrence text is then lost to the outer catch and null
                                        // is returned.
                                        switch (Convert.ToInt32(wkdaysweek[1].ToString()))
                                        {
                                            case 1:
                                                strWeekDays += "MO";
                                                countWeekDays++;
                                                break;
                                            case 2:
                                                strWeekDays += "TU";
                                                countWeekDays++;
                                                break;
                                            case 3:
                                                strWeekDays += "WE";
                                                countWeekDays++;
                                                break;
                                            case 4:
                                                strWeekDays += "TH";
                                                countWeekDays++;
                                                break;
                                            case 5:
                                                strWeekDays += "FR";
                                                countWeekDays++;
                                                break;
                                            case 6:
                                                strWeekDays += "SA";
                                                countWeekDays++;
                                                break;
                                            case 0:
                                                strWeekDays += "SU";
                                                countWeekDays++;
                                                break;
                                        }
                                    }
                                    m_strRecurData = m_strRecurData + ";BYDAY=" + strWeekDays;
                                    if (!string.IsNullOrEmpty(l_objMonthly.Week.ToString()))
                                    {
                                        // Week 5 is written as BYSETPOS=-1, the last matching day
                                        // of the month in iCalendar. The change is stored back
                                        // into the Monthly object, so later reads of Week see -1.
                                        if (l_objMonthly.Week == 5)
                                            l_objMonthly.Week = -1;
                                        m_strRecurData = m_strRecurData + ";BYSETPOS=" + l_objMonthly.Week.ToString();
                                    }
                                }
                                // Monthly rules end their own line, so the caller adds no line
                                // break.
                                m_strRecurData += "\r\n";
                            }
                            break;
                        case RecType.Yearly:
                            Yearly l_objYearly = l_objRecur.YearlyRecurrence;
                            if (l_objYearly != null)
                            {
                                m_strRecurData += "RRULE:FREQ=YEARLY;";
                                if (l_objYearly.EndBy == true && m_objAppoitment.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                                    m_strRecurData = m_strRecurData + GetUNTILDateRange(m_objAppoitment.RecurrenceObject.RecurrenceEndDate) + ";";

                                // BYMONTH is the numeric value of the month enum.
                                int monthNumber = System.Convert.ToInt16(l_objYearly.MonthOfYearEnum);
                                m_strRecurData = m_strRecurData + "BYMONTH=" + monthNumber.ToString() + ";";

                                if (l_objYearly.RecSubType == RecSubType.YearRecurrencePattern_Monthly)
                                {
                                    int iweek = Convert.ToInt16(l_objYearly.WeekEnum);
                                    // Week values above 4 become -1, meaning the last occurrence.
                                    // For example, 5 gives "BYSETPOS=-1", while 2 stays
                                    // "BYSETPOS=2".
                                    if (iweek > 4)
                                    {
                                        iweek = -1;
                                    }
                                    // The BYDAY part comes before BYSETPOS, and this rule ends
                                    // without a line break, which the caller adds.
                                    m_strRecurData += getWeekDaysText(l_objYearly.WeekDaysEnum);
                                    m_strRecurData = m_strRecurData + "BYSETPOS=" + iweek.ToString();
                                }
                                else
                                {
                                    // A fixed-date yearly rule carries INTERVAL and BYMONTHDAY,
                                    // and ends its own line with ";\r\n".
                                    m_strRecurData = m_strRecurData + "INTERVAL=" + l_objYearly.Interval.ToString() + ";";
                                    m_strRecurData = m_strRecurData + "BYMONTHDAY=" + l_objYearly.DayOfMonth + ";\r\n";
                                }
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS  -> getBodyData() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, " Stack Strace : " + ex.StackTrace);
            }
            return m_strRecurData;
        }

        /// <summary>
        /// Formats rangeEndDate as "UNTIL=yyyyMMddTHHmmssZ", padding each part below 10 with one
        /// zero. The date is used as given, without conversion to UTC, before the Z is appended.
        /// For example, 9:30:00 gives "T093000Z" after the date.
        /// </summary>
        private string GetUNTILDateRange(DateTime rangeEndDate)
        {
            StringBuilder strDateRange = new StringBuilder(1024);
            try
            {
                strDateRange.Append("UNTIL=");
                strDateRange.Append(rangeEndDate.Year);
                if (rangeEndDate.Month < 10)
                    strDateRange.Append("0" + rangeEndDate.Month.ToString());
                else strDateRange.Append(rangeEndDate.Month);
                if (rangeEndDate.Day < 10)
                    strDateRange.Append("0" + rangeEndDate.Day.ToString());
                else strDateRange.Append(rangeEndDate.Day);

                strDateRange.Append("T");

                if (rangeEndDate.Hour < 10)
                    strDateRange.Append("0" + rangeEndDate.Hour.ToString());
                else strDateRange.Append(rangeEndDate.Hour);
                if (rangeEndDate.Minute < 10)
                    strDateRange.Append("0" + rangeEndDate.Minute.ToString());
                else strDateRange.Append(rangeEndDate.Minute);
                if (rangeEndDate.Second < 10)
                    strDateRange.Append("0" + rangeEndDate.Second.ToString());
                else strDateRange.Append(rangeEndDate.Second);
                strDateRange.Append("Z");
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS  -> GetUntilDateRange() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, " Stack Strace : " + ex.StackTrace);
            }
            return strDateRange.ToString();
        }

        /// <summary>
        /// Maps one WeekDays value to a BYDAY part ending in ';'. Everyday lists all seven days,
        /// Weekday Monday to Friday, and WeekendDay Sunday and Saturday. Any other value returns
        /// null, which adds nothing when appended.
        /// </summary>
        private string getWeekDaysText(WeekDays p_objWeekdays)
        {
            string selectedWeekType = null;
            METHOD_NAME = "getWeekDaysText";
            try
            {
                switch (p_objWeekdays)
                {
                    case WeekDays.Everyday:
                        selectedWeekType = "BYDAY=SU,MO,TU,WE,TH,FR,SA;";
                        break;
                    case WeekDays.Weekday:
                        selectedWeekType = "BYDAY=MO,TU,WE,TH,FR;";
                        break;
                    case WeekDays.WeekendDay:
                        selectedWeekType = "BYDAY=SU,SA;";
                        break;
                    case WeekDays.Sunday:
                        selectedWeekType = "BYDAY=SU;";
                        break;
                    case WeekDays.Monday:
                        selectedWeekType = "BYDAY=MO;";
                        break;
                    case WeekDays.Tuesday:
                        selectedWeekType = "BYDAY=TU;";
                        break;
                    case WeekDays.Wednesday:
                        selectedWeekType = "BYDAY=WE;";
                        break;
                    case WeekDays.Thursday:
                        selectedWeekType = "BYDAY=TH;";
                        break;
                    case WeekDays.Friday:
                        selectedWeekType = "BYDAY=FR;";
                        break;
                    case WeekDays.Saturday:
                        selectedWeekType = "BYDAY=SA;";
                        break;
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS  -> getBodyData() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, " Stack Strace : " + ex.StackTrace);
            }
            return selectedWeekType;
        }

        /// <summary>
        /// Turns a ';'-separated list of digits 0 to 6 into two-letter day codes, each followed by
        /// a comma. Empty entries are dropped. For example, "1;;3" gives "MO,WE,". Unknown numbers
        /// are skipped, and a non-numeric entry stops the loop with the days read so far.
        /// </summary>
        private string getWeekDays(string p_WeekDays)
        {
            METHOD_NAME = "getWeekDays";
            string weekdaystring = null;
            try
            {
                string[] separator = new string[] { ";" };
                // RemoveEmptyEntries keeps doubled or trailing ';' from producing entries that
                // Convert.ToInt32 could not read.
                string[] weekdays = p_WeekDays.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                if (weekdays != null)
                {
                    int count = weekdays.Length;
                    for (int cntr = 0; cntr < count; cntr++)
                    {
                        switch (Convert.ToInt32(weekdays[cntr].ToString()))
                        {
                            case 1:
                                weekdaystring += "MO,";
                                break;
                            case 2:
                                weekdaystring += "TU,";
                                break;
                            case 3:
                                weekdaystring += "WE,";
                                break;
                            case 4:
                                weekdaystring += "TH,";
                                break;
                            case 5:
                                weekdaystring += "FR,";
                                break;
                            case 6:
                                weekdaystring += "SA,";
                                break;
                            case 0:
                                weekdaystring += "SU,";
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "ConvertToICS  -> getBodyData() : " + ex.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, " Stack Strace : " + ex.StackTrace);
            }
            return weekdaystring;
        }

        /// <summary>
        /// Writes the organizer text as both the CN name and the mailto address on one ORGANIZER
        /// line; an empty organizer adds nothing.
        /// </summary>
        private string getChairData()
        {
            METHOD_NAME = "getChairData";
            String l_senderemail = m_objAppoitment.Organizer;
            String l_strdata = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(l_senderemail))
                {
                    try
                    {
                        l_strdata = l_strdata + "ORGANIZER;CN=" + l_senderemail + ";RSVP=TRUE:mailto:" + l_senderemail + "\r\n";
                    }
                    catch (Exception ade2)
                    {
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Message::" + ade2.Message);
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Trace::" + ade2.StackTrace);
                    }
                }

            }
            catch (System.Exception ade)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Message::" + ade.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Trace::" + ade.StackTrace);
            }

            return l_strdata;
        }

        /// <summary>
        /// Builds ATTENDEE lines from three pairs of sources, using the second of each pair only
        /// when the first is empty. To, or else RequiredAttendees, give plain attendees. CC, or
        /// else OptionalAttendees, add ROLE=OPT-PARTICIPANT. BCC, or else Resources, use the plain
        /// form, or CUTYPE=RESOURCE with ROLE=NON-PARTICIPANT for resources. Entries are split on
        /// ';' and each one is used as both name and address.
        /// </summary>
        private string getAttendeeData()
        {
            METHOD_NAME = "getAttendeeData";
            String l_mailid = string.Empty;
            String l_data = null;
            // The default of one line break stays when neither To nor RequiredAttendees is set.
            l_data = "\r\n";

            if (!string.IsNullOrEmpty(m_objAppoitment.To))
            {
                try
                {
                    string outlookAccEmailID = null;
                    l_mailid = m_objAppoitment.To;
                    String l_replaceMailId = null;
                    string[] l_arrAttendees = l_mailid.Split(new char[] { ';' });
                    foreach (string part in l_arrAttendees)
                    {
                        // For any entry containing "CN=", the first three characters are removed
                        // and "/O=" becomes "/". For example, "CN=Ann/O=Org" gives "Ann/Org".
                        if (part.Contains("CN="))
                        {
                            outlookAccEmailID = part.Remove(0, 3);
                            outlookAccEmailID = outlookAccEmailID.Replace("/O=", "/");
                            l_replaceMailId = l_replaceMailId + "ATTENDEE;CN=" + outlookAccEmailID + ";RSVP=TRUE:mailto:" + outlookAccEmailID + "\r\n";
                        }
                        else
                        {
                            l_replaceMailId = l_replaceMailId + "ATTENDEE;CN=" + part + ";RSVP=TRUE:mailto:" + part + "\r\n";
                        }
                    }
                    // This replaces the leading line break with the To lines plus one trailing
                    // line break.
                    l_data = l_replaceMailId + "\r\n";
                    l_replaceMailId = null;
                    l_arrAttendees = null;
                }
                catch (System.Exception ade1)
                {
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Message::" + ade1.Message);
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Trace::" + ade1.StackTrace);
                }
            }
            else if (!string.IsNullOrEmpty(m_objAppoitment.RequiredAttendees))
            {
                try
                {
                    l_mailid = m_objAppoitment.RequiredAttendees;
                    String l_replaceMailId = null;
                    string[] l_arrAttendees = l_mailid.Split(new char[] { ';' });
                    foreach (string part in l_arrAttendees)
                    {
                        l_replaceMailId = l_replaceMailId + "ATTENDEE;CN=" + part + ";RSVP=TRUE:mailto:" + part + "\r\n";
                    }
                    l_data = l_replaceMailId + "\r\n";
                    l_replaceMailId = null;
                    l_arrAttendees = null;
                }
                catch (System.Exception ade1)
                {
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Message::" + ade1.Message);
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Trace::" + ade1.StackTrace);
                }
            }

            if (!string.IsNullOrEmpty(m_objAppoitment.CC))
            {
                l_mailid = string.Empty;
                string l_strAttendeeLines = null;
                try
                {
                    string outlookAccEmailID = null;
                    l_mailid = m_objAppoitment.CC;
                    l_strAttendeeLines = null;
                    string[] semiCol = l_mailid.Split(new char[] { ';' });
                    foreach (string part in semiCol)
                    {
                        if (part.Contains("CN="))
                        {
                            outlookAccEmailID = part.Remove(0, 3);
                            outlookAccEmailID = outlookAccEmailID.Replace("/O=", "/");
                            // CC entries go through the same "CN=" trimming as To, but are marked
                            // as optional participants.
                            l_strAttendeeLines = l_strAttendeeLines + "ATTENDEE;CN=" + (outlookAccEmailID) + ";ROLE=OPT-PARTICIPANT;RSVP=TRUE:mailto:" + outlookAccEmailID + "\r\n";
                        }
                        else
                        {
                            l_strAttendeeLines = l_strAttendeeLines + "ATTENDEE;CN=" + part + ";ROLE=OPT-PARTICIPANT;RSVP=TRUE:mailto:" + part + "\r\n";
                        }
                    }
                    // CC and optional lines are followed by an extra line break, which BCC and
                    // resource lines do not get.
                    l_data = l_data + l_strAttendeeLines + "\r\n";
                    l_strAttendeeLines = null;
                    semiCol = null;
                }
                catch (System.Exception ade1)
                {
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Message::" + ade1.Message);
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Trace::" + ade1.StackTrace);
                }

            }
            else if (!string.IsNullOrEmpty(m_objAppoitment.OptionalAttendees))
            {
                l_mailid = string.Empty;
                string l_strAttendeeLines = null;
                try
                {
                    l_mailid = m_objAppoitment.OptionalAttendees;
                    l_strAttendeeLines = null;
                    string[] l_arrAttendees = l_mailid.Split(new char[] { ';' });
                    foreach (string part in l_arrAttendees)
                    {
                        l_strAttendeeLines = l_strAttendeeLines + "ATTENDEE;CN=" + part + ";ROLE=OPT-PARTICIPANT;RSVP=TRUE:mailto:" + part + "\r\n";
                    }
                    l_data = l_data + l_strAttendeeLines + "\r\n";
                    l_strAttendeeLines = null;
                    l_arrAttendees = null;
                }
                catch (System.Exception ade1)
                {
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Message::" + ade1.Message);
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Trace::" + ade1.StackTrace);
                }
            }


            if (!string.IsNullOrEmpty(m_objAppoitment.BCC))
            {
                try
                {
                    string outlookAccEmailID = null;
                    l_mailid = m_objAppoitment.BCC;
                    string l_strAttendeeLines = null;
                    string[] l_arrAttendees = l_mailid.Split(new char[] { ';' });
                    foreach (string part in l_arrAttendees)
                    {
                        if (part.Contains("CN="))
                        {
                            outlookAccEmailID = part.Remove(0, 3);
                            outlookAccEmailID = outlookAccEmailID.Replace("/O=", "/");
                            // BCC entries are written as plain attendees with no role, the same as
                            // To.
                            l_strAttendeeLines = l_strAttendeeLines + "ATTENDEE;CN=" + outlookAccEmailID + ";RSVP=TRUE:mailto:" + outlookAccEmailID + "\r\n";
                        }
                        else
                        {
                            l_strAttendeeLines = l_strAttendeeLines + "ATTENDEE;CN=" + part + ";RSVP=TRUE:mailto:" + part + "\r\n";
                        }
                    }
                    l_data = l_data + l_strAttendeeLines;
                    l_strAttendeeLines = null;
                    l_arrAttendees = null;
                }
                catch (System.Exception ade1)
                {
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Message::" + ade1.Message);
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Trace::" + ade1.StackTrace);
                }
            }
            else if (!string.IsNullOrEmpty(m_objAppoitment.Resources))
            {
                try
                {
                    l_mailid = m_objAppoitment.Resources;
                    string l_strAttendeeLines = null;
                    string[] l_arrAttendees = l_mailid.Split(new char[] { ';' });
                    foreach (string part in l_arrAttendees)
                    {
                        // Resources are used only when BCC is empty.
                        l_strAttendeeLines = l_strAttendeeLines + "ATTENDEE;CN=" + part + ";CUTYPE=RESOURCE;ROLE=NON-PARTICIPANT;RSVP=TRUE:mailto:" + part + "\r\n";
                    }
                    l_data = l_data + l_strAttendeeLines;
                    l_strAttendeeLines = null;
                    l_arrAttendees = null;
                }
                catch (System.Exception ade1)
                {
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Message::" + ade1.Message);
                    m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, "Stack Trace::" + ade1.StackTrace);
                }
            }

            return l_data;
        }

        /// <summary>
        /// Replaces every character from Path.GetInvalidFileNameChars with '_' and keeps at most
        /// 250 characters. For example, on Windows "a/b:c" gives "a_b_c". The character set depends
        /// on the platform.
        /// </summary>
        internal static string RemoveInvalidCharsFromFileName(string filename)
        {
            string result = filename;

            foreach (char invalidChar in System.IO.Path.GetInvalidFileNameChars())
            {
                result = result.Replace(invalidChar, '_');
            }
            // 250 because we still need to add the extension.
            if (result.Length > 250) // MAX_PATH 260 - 10
            {
                result = result.Substring(0, 250);
            }

            return result;
        }

        /// <summary>
        /// Returns one base64 ATTACH line per attachment, each on a single unfolded line, joined in
        /// list order. An attachment that fails is logged and left out. With no list or an empty
        /// list, the result is an empty string.
        /// </summary>
        private string getAttchmentData()
        {
            METHOD_NAME = "getAttchmentData";
            String l_strdata = string.Empty;
            StringBuilder stringBuilder = new StringBuilder();
            Attachment l_objAttch = null;

            if (((GenericMessageItem)m_objAppoitment).Attachments != null)
            {
                int m_totatt = ((GenericMessageItem)m_objAppoitment).Attachments.Count;
                if (m_totatt != 0)
                {
                    try
                    {
                        for (int i = 0; i < m_totatt; i++)
                        {
                            l_objAttch = null;

                            try
                            {
                                // l_strdata is cleared for each attachment, so a failed one adds
                                // nothing to the builder.
                                l_strdata = null;

                                // Entries of type Attachment, or of a type derived from it,
                                // are cast. For any other type, l_objAttch stays null.
                                if (((GenericMessageItem)m_objAppoitment).Attachments[i] is Attachment)
                                {

                                    l_objAttch = (Attachment)((GenericMessageItem)m_objAppoitment).Attachments[i];
                                }

                                byte[] l_bytearray = null;
                                // l_bytearray is null at this point, so the choice rests on
                                // IsEmbeded. Embedded items put FileName plus Extension in
                                // X-FILENAME, and others put FileName alone.
                                if (l_bytearray == null && l_objAttch.IsEmbeded == true)
                                {
                                    l_objAttch.FileName = RemoveInvalidCharsFromFileName(l_objAttch.FileName);
                                    l_strdata = "ATTACH;ENCODING=BASE64;VALUE=BINARY;X-FILENAME=\"" + l_objAttch.FileName + l_objAttch.Extension + "\":";
                                }
                                else
                                {
                                    l_objAttch.FileName = RemoveInvalidCharsFromFileName(l_objAttch.FileName);
                                    l_strdata = "ATTACH;ENCODING=BASE64;VALUE=BINARY;X-FILENAME=\"" + l_objAttch.FileName + "\":";
                                }

                                // Bytes are taken from the first source that applies. A
                                // non-Attachment entry has its ToString text read as a file path.
                                // Next comes a file at the sanitized FileName. Failing both, the
                                // in-memory AsArray is used.
                                if (l_objAttch == null)
                                    l_bytearray = File.ReadAllBytes(((GenericMessageItem)m_objAppoitment).Attachments[i].ToString());
                                else if (File.Exists(l_objAttch.FileName))
                                    l_bytearray = File.ReadAllBytes(l_objAttch.FileName);
                                else
                                    l_bytearray = l_objAttch.AsArray;

                                // An embedded attachment with no bytes yet is rebuilt from its
                                // message. No extension or ".eml" uses the HTML body bytes. ".msg"
                                // is converted to a temporary file under the working folder's Temp
                                // path, which is read and then deleted.
                                if (l_bytearray == null && l_objAttch.IsEmbeded == true)
                                {
                                    MailManipulator l_objMailConvertor = new MailManipulator();
                                    if (string.IsNullOrEmpty(l_objAttch.Extension) || l_objAttch.Extension.ToLower() == ".eml")
                                    {
                                        Mail l_objMail = (Mail)l_objAttch.EmbeddedMessage;
                                        l_bytearray = l_objMail.ByteArrHtmlBody;
                                    }
                                    else if (string.IsNullOrEmpty(l_objAttch.Extension) || l_objAttch.Extension.ToLower() == ".msg")
                                    {
                                        Mail l_objMail = (Mail)l_objAttch.EmbeddedMessage;
                                        l_bytearray = l_objMail.ByteArrHtmlBody;

                                        string l_strTempPath = Environment.CurrentDirectory + "\\Temp";
                                        if (!Directory.Exists(l_strTempPath)) Directory.CreateDirectory(l_strTempPath);

                                        // The subject is added straight after "\Temp" with no
                                        // separator, then the extension is added to form the
                                        // temporary file name.
                                        l_strTempPath += ConvertToICS.RemoveInvalidCharsFromFileName(l_objMail.Subject);

                                        l_objMailConvertor.convertEmailItemToMsg(ref l_objMail, l_strTempPath + l_objAttch.Extension, l_strTempPath + l_objAttch.Extension);
                                        l_bytearray = File.ReadAllBytes(l_strTempPath + l_objAttch.Extension);
                                        File.Delete(l_strTempPath + l_objAttch.Extension);
                                        l_objMailConvertor = null;
                                    }
                                }
                                // If no bytes were found, ToBase64String throws on null. The inner
                                // catch logs it and this attachment is skipped.
                                l_strdata += Convert.ToBase64String(l_bytearray);

                                l_strdata += "\r\n";
                                stringBuilder.Append(l_strdata);
                                l_strdata = null;
                            }
                            catch (System.Exception excInner)
                            {
                                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, excInner);
                            }
                        }
                        // After the loop the joined text replaces l_strdata, which was null at the
                        // end of each pass.
                        l_strdata = stringBuilder.ToString();
                    }
                    catch (System.Exception exc)
                    {
                        m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exc);
                    }
                }
                stringBuilder = null;
            }

            return l_strdata;
        }
        #endregion

        #region "Splitting"
        /// <summary>
        /// Returns m_ICSFileName unchanged while the file is missing or below the limit. Otherwise
        /// it returns the next free "(n)" name from splitNewICS. Errors are logged and the path
        /// reached so far is returned.
        /// </summary>
        private string SplitICSIfMaxSizeExceeded(string m_ICSFileName)
        {
            long m_FileSize = 0;
            System.IO.FileInfo fileInfo = null;
            try
            {

                if (!System.IO.File.Exists(m_ICSFileName))
                    return m_ICSFileName;
                fileInfo = new System.IO.FileInfo(m_ICSFileName);
                fileInfo.Refresh();
                // The cast drops the fraction. For example, 2.7 MB counts as 2, so a 2 MB limit
                // splits it, while 1.9 MB counts as 1 and does not.
                m_FileSize = (long)ConvertBytesToMegabytes(fileInfo.Length);
                if (m_FileSize >= m_ICSMaxFileSize)
                {
                    try
                    {
                        m_ICSFileName = splitNewICS(m_ICSFileName);
                    }
                    catch (System.Exception elseex) { m_objLogFile.LogError(CLASS_NAME, "SplitPSTIfMaxSizeExceeded::: Else Splitting pst ->", " Exception :" + elseex?.ToString()); }
                }
            }
            catch (System.Exception ex) { m_objLogFile.LogError(CLASS_NAME, "SplitPSTIfMaxSizeExceeded", ex); }
            finally { fileInfo = null; }
            return m_ICSFileName;
        }
        /// <summary>
        /// The division uses float. For example, 3,145,728 bytes gives 3.0.
        /// </summary>
        private static double ConvertBytesToMegabytes(long bytes)
        {
            return (bytes / 1024f) / 1024f;
        }
        /// <summary>
        /// Finds the first "base (n).ics" path that does not exist in the same folder, counting
        /// from 1. Any text from the last '(' onward is removed from the base first, and spaces are
        /// trimmed. It then records the new base name and raises the file name changed event.
        /// </summary>
        public string splitNewICS(string p_ICSFileName)
        {
            string METHOD_NAME = "splitNewICS";
            string m_strSplittedPSTFile = "";
            try
            {
                try
                {
                    try
                    {
                        m_strSplittedPSTFile = p_ICSFileName;
                        string m_strRenamedFilename = "";
                        int l_iCopyNumber = 0;
                        // For example, when "Cal.ics" exists the result is "Cal (1).ics". When the
                        // input is "Cal (1).ics", the base becomes "Cal", the first try is that
                        // same existing file, and the result is "Cal (2).ics".
                        while (System.IO.File.Exists(m_strSplittedPSTFile))
                        {
                            l_iCopyNumber = l_iCopyNumber + 1;
                            m_strRenamedFilename = System.IO.Path.GetFileNameWithoutExtension(p_ICSFileName);
                            if (m_strRenamedFilename.Contains("("))
                            {
                                m_strRenamedFilename = m_strRenamedFilename.Substring(0, m_strRenamedFilename.LastIndexOf("("));
                            }
                            // The folder part is everything before the last backslash, so the
                            // input path must contain one. If it does not, Substring throws and
                            // the error is logged.
                            m_strSplittedPSTFile = p_ICSFileName.Substring(0, p_ICSFileName.LastIndexOf(@"\")) + @"\" + m_strRenamedFilename.Trim() + " (" + l_iCopyNumber + ").ics";
                        }
                        Writer.ExportFileInfo objExportFileInfo = new Writer.ExportFileInfo();
                        objExportFileInfo.OriginalFileName = m_originalICSFileName;
                        // ChangedFileName comes from the static field, not from the new path found
                        // above.
                        objExportFileInfo.ChangedFileName = m_ICSFileName;
                        // AddItem builds its next single-file path from this base name, so later
                        // items go to the new file.
                        m_ICSFileNAME= System.IO.Path.GetFileNameWithoutExtension(m_strSplittedPSTFile);
                        // Listeners are told only after the new name is stored; no handler means
                        // nothing happens.
                        RaiseOnFileNameChanged(objExportFileInfo);
                   
                    }
                    catch (System.Exception exInner) { m_objLogFile.LogError(CLASS_NAME, METHOD_NAME + "::: Error while  Splitting ICS due to :- ", exInner.Message); }
                }
                catch (System.Exception exc){m_objLogFile.LogError(CLASS_NAME, METHOD_NAME + "::: Else Splitting ICS ->", " Exception :" + exc?.ToString());}
            }
            catch (System.Exception outerEx) { m_objLogFile.LogError(CLASS_NAME, METHOD_NAME + "Splitting ICS ->", " Exception :" + outerEx?.ToString()); }
            // On an error inside the loop, the last path tried so far is returned.
            return m_strSplittedPSTFile;
        }
        #endregion
    }
}
