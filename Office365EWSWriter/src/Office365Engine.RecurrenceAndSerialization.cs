/*
 * Converts a task's stored recurrence into an Exchange Web Services Recurrence object, using small
 * helpers to translate months, week indices and weekday lists, and maps item type names to
 * Exchange folder class strings. It also holds two validation callbacks, one for TLS certificates
 * and one for autodiscover redirection. The serialization half keeps a file of items that failed
 * to process: SeriliazeFailedObject appends one BinaryFormatter record per call and counts them in
 * m_noOfSerItem. DeSerializeObjects later reads that many records back in order, hands each to the
 * eve_ExportDeserialisedObj callback and deletes the file, and StopExportProcess sets the flag
 * that ends this replay early. Most methods catch and log their own exceptions and return null,
 * false, empty or default values instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Exchange.WebServices.Data;
using Recurrence = Microsoft.Exchange.WebServices.Data.Recurrence;
using TORTEZA.SysMessagingItems;
using System.Runtime.Serialization.Formatters.Binary;

namespace Office365EWSWriter
{
    /// <summary>
    /// Holds Methods related to Office365 Portal. performs CRUD Operations.
    /// </summary>
    public partial class Office365Engine
    {
        #region Common Declarations

        /// <summary>
        /// Holds the Delegate Method to invoke after De serialising the object.
        /// </summary>
        /// <param name="m_objSerializeParams"></param>
        public delegate void ExportDeserialisedObj(SerializeParams m_objSerializeParams);

        /// <summary>
        /// A Microsoft Graph extension whose AdditionalData holds one entry, keyed "category", set
        /// to the value given to the constructor.
        /// </summary>
        public class TodoTaskCategoryExtension : Microsoft.Graph.Extension
        {
            public TodoTaskCategoryExtension(string category)
            {
                this.AdditionalData = new Dictionary<string, object>()
            {
                { "category", category }
            };
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Builds the Recurrence of the Task.
        /// </summary>
        /// <param name="p_sysTaskItem">TaskItem whose recurrence is to be built</param>
        /// <returns>Returns the Recurrence, or null if the Task has none.</returns>
        private Recurrence setRecurrenceForTask(TaskItem p_sysTaskItem)
        {
            // The result stays null when the task has no ObjectRecurrence, when the pattern is
            // none of Daily, Monthly, Weekly or Yearly, or when a step throws before a pattern
            // object is created. A throw after that returns the partly configured pattern; either
            // way the exception is logged.
            string m_strMethodName = "setRecurrenceForTask";
            Recurrence objRecurrence = null;
            DayOfTheWeek[] weekdays = null;
            
            try
            {
                if (p_sysTaskItem.ObjectRecurrence != null)
                {

                    switch (p_sysTaskItem.ObjectRecurrence.RecurrencePattern)
                    {
                        case RecType.Daily:
                            // A positive Interval builds the pattern from the start date and the
                            // interval; otherwise the parameterless DailyPattern is used, and only
                            // the assignments below fill it in.
                            if (p_sysTaskItem.ObjectRecurrence.DailyRecurrence.Interval > 0)
                                objRecurrence = new Recurrence.DailyPattern(p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate, p_sysTaskItem.ObjectRecurrence.DailyRecurrence.Interval);
                            else
                                objRecurrence = new Recurrence.DailyPattern();
                            // DateTime.MinValue is treated as "not set", so only real dates are
                            // copied onto the pattern.
                            if (p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate != DateTime.MinValue)
                                objRecurrence.StartDate = p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate;
                            if (p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate != DateTime.MinValue)
                                objRecurrence.EndDate = p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate;
                            // The end rule is chosen in this order: the no-end flag or a start
                            // later than the end date, then EndAfter, then EndBy. An unset end
                            // date is DateTime.MinValue, which is earlier than any set start, so a
                            // task with a start but no end always enters this first branch, even
                            // when NoEndDate is false.
                            if (p_sysTaskItem.ObjectRecurrence.DailyRecurrence.NoEndDate || (p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate > p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate))
                            {
                                if (p_sysTaskItem.ObjectRecurrence.DailyRecurrence.NoEndDate)
                                {
                                    objRecurrence.NeverEnds();
                                }
                                else
                                {
                                    // On the start-after-end path the occurrence count is applied
                                    // only when it is positive; with a count of 0 no ending is set
                                    // here.
                                    if (p_sysTaskItem.ObjectRecurrence.DailyRecurrence.Occurrence > 0)
                                    {
                                        objRecurrence.NumberOfOccurrences = p_sysTaskItem.ObjectRecurrence.DailyRecurrence.Occurrence;
                                    }

                                }

                            }
                            else if (p_sysTaskItem.ObjectRecurrence.DailyRecurrence.EndAfter)
                            {
                                // Reached only when the start is not after the end; Occurrence is
                                // copied as it is.
                                objRecurrence.NumberOfOccurrences = p_sysTaskItem.ObjectRecurrence.DailyRecurrence.Occurrence;
                            }
                            else if (p_sysTaskItem.ObjectRecurrence.DailyRecurrence.EndBy)
                            {
                                // Assigns both dates without the MinValue checks used above.
                                objRecurrence.StartDate = p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate;
                                objRecurrence.EndDate = p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate;
                            }
                            break;
                        case RecType.Monthly:
                            // Monthly patterns receive their start only through the constructor;
                            // unlike the daily and weekly cases, there are no separate guarded
                            // start and end assignments before the end rule.
                            if (p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.RecSubType == RecSubType.MonthlyDate)

                            {
                                // DayOfMonth is a string parsed with int.Parse, so a non-numeric
                                // value throws while objRecurrence is still null, and the method
                                // returns null after logging. The start is cut to its date part.
                                objRecurrence = new Recurrence.MonthlyPattern(p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate.Date, p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.Interval, int.Parse(p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.DayOfMonth));
                            }
                            else
                            {
                                // Relative patterns take a single weekday, weekdays[0], so a
                                // Week_Day of "Monday;Friday" keeps only Monday. An empty Week_Day
                                // makes getWeekDays return null, the indexing throws, and the
                                // result stays null.
                                weekdays = getWeekDays(p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.Week_Day);
                                DayOfTheWeekIndex weekIndex = getWeekIndex(p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.Week);
                                objRecurrence = new Recurrence.RelativeMonthlyPattern(p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate, p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.Interval, weekdays[0], weekIndex);


                            }

                            // Here EndAfter with a positive count is tested before the no-end
                            // flag, the reverse of the daily and weekly order. So a task with both
                            // EndAfter and NoEndDate set gets a fixed count rather than NeverEnds.
                            if (p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.EndAfter && p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.Occurrence > 0)
                            {
                                objRecurrence.NumberOfOccurrences = p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.Occurrence;
                            }
                            else if (p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.NoEndDate || (p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate > p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate))
                            {
                                if (p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.NoEndDate)
                                    objRecurrence.NeverEnds();
                                else
                                {
                                    if (p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.Occurrence > 0)
                                    {
                                        objRecurrence.NumberOfOccurrences = p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.Occurrence;
                                    }
                                }

                            }
                            else if (p_sysTaskItem.ObjectRecurrence.MonthlyRecurrence.EndBy)
                            {
                                objRecurrence.StartDate = p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate;
                                // Only the end date is cut to its date part here; the start keeps
                                // its time of day.
                                objRecurrence.EndDate = p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate.Date;
                            }
                            break;
                        case RecType.Weekly:
                            // Every listed weekday is passed to WeeklyPattern, unlike the relative
                            // monthly and yearly patterns, which keep only the first.
                            weekdays = getWeekDays(p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.WeekDays);
                            objRecurrence = new Recurrence.WeeklyPattern(p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate, p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.Interval, weekdays);
                            if (p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate != DateTime.MinValue)
                                objRecurrence.StartDate = p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate;
                            if (p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate != DateTime.MinValue)
                                objRecurrence.EndDate = p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate;

                            // Uses the same end-rule order and the same start-after-end test as
                            // the daily case.
                            if (p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.NoEndDate || (p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate > p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate))
                            {
                                if (p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.NoEndDate)
                                {
                                    objRecurrence.NeverEnds();
                                }
                                else
                                {
                                    if (p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.Occurrence > 0)
                                    {
                                        objRecurrence.NumberOfOccurrences = p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.Occurrence;
                                    }

                                }
                            }
                            else if (p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.EndAfter)
                            {
                                objRecurrence.NumberOfOccurrences = p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.Occurrence;
                            }
                            else if (p_sysTaskItem.ObjectRecurrence.WeeklyRecurrence.EndBy)
                            {
                                objRecurrence.StartDate = p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate;
                                objRecurrence.EndDate = p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate;
                            }
                            break;
                        case RecType.Yearly:
                            Month yrMonth = new Month();
                            // Translates the Months value to the library's Month enum; a value
                            // matched by no case yields the default zero Month.
                            yrMonth = setMonthForAppointment(p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.MonthOfYearEnum);
                            if (p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.RecSubType == RecSubType.MonthlyDate)
                            {
                                // DayOfMonth is parsed with int.Parse as in the monthly case, but
                                // the yearly pattern is given the full start date including its
                                // time.
                                objRecurrence = new Recurrence.YearlyPattern(p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate, yrMonth, int.Parse(p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.DayOfMonth));

                            }
                            else
                            {
                                // The week-day enum is turned into its name string so getWeekDays
                                // can match it by name; a single name yields a one-element array.
                                weekdays = getWeekDays(p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.WeekDaysEnum.ToString());
                                // WeekEnum is cast to int and must be 1 to 5 to map to First
                                // through Last; any other value gives the default index.
                                DayOfTheWeekIndex weekIndex = getWeekIndex((int)p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.WeekEnum);
                                objRecurrence = new Recurrence.RelativeYearlyPattern(p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate, yrMonth, weekdays[0], weekIndex);

                            }
                            if (p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate != DateTime.MinValue)
                                objRecurrence.StartDate = p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate;
                            if (p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate != DateTime.MinValue)
                                objRecurrence.EndDate = p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate;
                            // The yearly end rule has no start-after-end test. It checks
                            // NoEndDate, then EndAfter with a positive count, then EndBy.
                            if (p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.NoEndDate)
                            {
                                if (p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.NoEndDate)
                                    objRecurrence.NeverEnds();
                            }
                            else if (p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.EndAfter)
                            {
                                if (p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.Occurrence > 0)
                                {
                                    objRecurrence.NumberOfOccurrences = p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.Occurrence;
                                }

                            }
                            else if (p_sysTaskItem.ObjectRecurrence.YearlyRecurrence.EndBy)
                            {
                                objRecurrence.StartDate = p_sysTaskItem.ObjectRecurrence.RecurrenceStartDate;
                                objRecurrence.EndDate = p_sysTaskItem.ObjectRecurrence.RecurrenceEndDate;
                            }
                            break;
                    }


                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }
            return objRecurrence;
        }

        /// <summary>
        /// Sets the appropriate month for the Recurring Task
        /// </summary>
        /// <param name="p_Months">Months Enum contanins all the months in a year</param>
        /// <returns>returns Month Struct</returns>
        private static Month setMonthForAppointment(Months p_Months)
        {
            string m_strMethodName = "setMonthForAppointment";
            // new Month() is the enum's zero value, and it is returned when p_Months matches none
            // of the twelve cases.
            Month objMonth = new Month();
            try
            {
                switch (p_Months)
                {

                    case Months.April:
                        objMonth = Month.April;
                        break;

                    case Months.August:
                        objMonth = Month.August;
                        break;

                    case Months.December:
                        objMonth = Month.December;
                        break;

                    case Months.February:
                        objMonth = Month.February;
                        break;

                    case Months.January:
                        objMonth = Month.January;
                        break;

                    case Months.July:
                        objMonth = Month.July;
                        break;

                    case Months.June:
                        objMonth = Month.June;
                        break;

                    case Months.March:
                        objMonth = Month.March;
                        break;

                    case Months.May:
                        objMonth = Month.May;
                        break;

                    case Months.November:
                        objMonth = Month.November;
                        break;

                    case Months.October:
                        objMonth = Month.October;
                        break;

                    case Months.September:
                        objMonth = Month.September;
                        break;
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }
            return objMonth;
        }

        /// <summary>
        /// Returns the Index of the week
        /// </summary>
        /// <param name="p_WeekIndex"></param>
        /// <returns></returns>
        private DayOfTheWeekIndex getWeekIndex(int p_WeekIndex)
        {

            string m_strMethodName = "getWeekIndex";
            // Starts as the enum's default value and is returned unchanged for any input outside 1
            // to 5.
            DayOfTheWeekIndex objWeekIndex = new DayOfTheWeekIndex();
            try
            {
                switch (p_WeekIndex)
                {
                    case 1:
                        objWeekIndex = DayOfTheWeekIndex.First;
                        break;
                    case 2:
                        objWeekIndex = DayOfTheWeekIndex.Second;
                        break;
                    case 3:
                        objWeekIndex = DayOfTheWeekIndex.Third;
                        break;
                    case 4:
                        objWeekIndex = DayOfTheWeekIndex.Fourth;
                        break;
                    case 5:
                        // The value 5 maps to Last, so a fifth week is read as the last matching
                        // weekday of the period.
                        objWeekIndex = DayOfTheWeekIndex.Last;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }

            return objWeekIndex;
        }

        /// <summary>
        /// Returns the Array of Weekdays
        /// </summary>
        /// <param name="p_WeekDays"></param>
        /// <returns></returns>
        private DayOfTheWeek[] getWeekDays(string p_WeekDays)
        {
            // Returns null for a null or empty input; otherwise it returns an array with one slot
            // per non-empty ';'-separated token.
            DayOfTheWeek[] weekDays = null;
            int totalDays = 0;
            string day = "";
            try
            {

                if (string.IsNullOrEmpty(p_WeekDays))
                {
                    return weekDays;
                }
                string[] seperators = { ";" };
                // RemoveEmptyEntries drops empty pieces, so "Monday;;3;" splits into two tokens
                // and yields the two-element array [Monday, Wednesday].
                string[] arrayWeekDays = p_WeekDays.Split(seperators, StringSplitOptions.RemoveEmptyEntries);
                totalDays = arrayWeekDays.Length;
                // The array is sized before matching, so a token that matches nothing still takes
                // a slot.
                weekDays = new DayOfTheWeek[totalDays];
                for (int i = 0; i < totalDays; i++)
                {
                    //if weekDay value contains a qualified enum name (o365 format) then keep only the name after the dot
                    day = arrayWeekDays[i].ToString();
                    try
                    {
                        // A qualified name such as "DayOfWeek.Friday" keeps only its second
                        // dot-separated part, here "Friday"; the inner catch swallows any failure,
                        // and the token is then matched as it is.
                        if (day.Contains("."))
                        {
                            string[] dayParts = null;
                            dayParts = day.Split('.');
                            day = dayParts[1];
                        }
                    }
                    catch (Exception ex) { }


                    // Tokens may be names or the digits 0 to 6, with 0 for Sunday. Matching is
                    // case-sensitive, and an unmatched token leaves its slot at the default
                    // DayOfTheWeek value.
                    switch (day)
                    {
                        case "Monday":
                        case "1":
                            weekDays[i] = DayOfTheWeek.Monday;
                            break;
                        case "Tuesday":
                        case "2":
                            weekDays[i] = DayOfTheWeek.Tuesday;
                            break;
                        case "Wednesday":
                        case "3":
                            weekDays[i] = DayOfTheWeek.Wednesday;
                            break;
                        case "Thursday":
                        case "4":
                            weekDays[i] = DayOfTheWeek.Thursday;
                            break;
                        case "Friday":
                        case "5":
                            weekDays[i] = DayOfTheWeek.Friday;
                            break;
                        case "Saturday":
                        case "6":
                            weekDays[i] = DayOfTheWeek.Saturday;
                            break;
                        case "Sunday":
                        case "0":
                            weekDays[i] = DayOfTheWeek.Sunday;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", "getWeekDays", ex);

            }
            return weekDays;
        }

        /// <summary>
        /// Returns the Folder Type
        /// </summary>
        /// <param name="p_objFolderType"></param>
        /// <returns></returns>
        private string GetFolderType(string p_objFolderType)
        {
            string m_strMethodName = "GetFolderType";
            // A null or empty input skips the switch and returns this empty string.
            string strFolderType = "";

            try
            {

                if (!string.IsNullOrEmpty(p_objFolderType))
                {

                    // Matching is exact and case-sensitive: "All" is mixed case while the others
                    // are upper case, and any unlisted value, including a lower-case spelling,
                    // falls through to IPF.Note.
                    switch (p_objFolderType)
                    {
                        case "APPOINTMENT":
                            {
                                strFolderType = "IPF.Appointment";
                                break;
                            }

                        // Contact groups share the contact folder class.
                        case "CONTACT":
                        case "CONTACTGROUP":
                            {
                                strFolderType = "IPF.Contact";
                                break;
                            }

                        case "TASK":
                            {
                                strFolderType = "IPF.Task";
                                break;
                            }

                        case "JOURNAL":
                            {
                                strFolderType = "IPF.Journal";
                                break;
                            }

                        case "STICKYNOTE":
                            {
                                strFolderType = "IPF.StickyNote";
                                break;
                            }
                        case "NOTE":
                        case "OTHERS":
                        case "All":
                            {
                                strFolderType = "IPF.Note";
                                break;
                            }

                        default:
                            {
                                strFolderType = "IPF.Note";
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }

            return strFolderType;
        }

        /// <summary>
        /// Sets Remote Certificate Validation Callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private bool RemoteCertificateValidationCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when the TLS handshake reported no policy errors
            // at all.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Sets Redirection URl Callback
        /// </summary>
        /// <param name="redirectionUrl"></param>
        /// <returns></returns>
        private bool RedirectionUrlValidationCallback(string redirectionUrl)
        {
            // Accepts a redirect only when it equals this one fixed autodiscover address. The
            // string comparison is ordinal, so a different case or a trailing slash is refused.
            return redirectionUrl == "https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml";
        }
        #endregion

        #region Serialize/Deserialize

        /// <summary>
        /// De Serializes the Items from the Specified File, passes each to the export callback and deletes the File.
        /// </summary>
        /// <param name="SerializeobjPath">File where the Items are Serialized.</param>
        /// <returns>Returns "True" if De Serialization is a success.</returns>
        internal bool DeSerializeObjects(string SerializeobjPath)
        {
            string m_strMethodName = "DeSerializeObjects";
            bool m_blnRetValue = false;
            BinaryFormatter BinFormatter = null;
            Stream stream = null;
            try
            {
                BinFormatter = new BinaryFormatter();
                // A missing file returns false before anything is opened, so nothing is deleted on
                // this path.
                if (!File.Exists(SerializeobjPath))
                    return false;
                // If opening fails, the error is only logged and the loop below runs against a
                // null stream, which ends in the second catch and a false result.
                stream = File.Open(SerializeobjPath, FileMode.Open);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }
            try
            {
                // The loop bound is the count kept by SeriliazeFailedObject, not the file length,
                // so it relies on that count matching the number of records written to this file.
                for (int i = 0; i < m_noOfSerItem; i++)
                {
                    // The flag is checked before each record, so a call to StopExportProcess ends
                    // the replay before the next record is read.
                    if (!isExportStopped)
                    {
                        // Each record is handed to the eve_ExportDeserialisedObj callback in the order it was written,
                        // and m_isItemDeSerialised is set only when a callback is registered.
                        m_objSerializeParams = (SerializeParams)BinFormatter.Deserialize(stream);
                        if (this.eve_ExportDeserialisedObj != null)
                        {
                            m_isItemDeSerialised = true;
                            this.eve_ExportDeserialisedObj(m_objSerializeParams);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                // The result is also true when the loop stopped early because of the stop flag.
                m_blnRetValue = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }
            finally
            {
                // The file is deleted whether or not every record was read and replayed, so
                // records left after a stop or a read error are not kept.
                if (stream != null)
                    stream.Close();
                if (File.Exists(SerializeobjPath))
                {
                    File.Delete(SerializeobjPath);
                }
            }
            return (m_blnRetValue);
        }

        /// <summary>
        /// Serializes the Item that Failed to Process.
        /// </summary>
        /// <param name="SerializeobjPath">File Path to Serialize the Item</param>
        /// <param name="p_ObjSerializeParam">Item to Serialize</param>
        /// <returns>Returns True on Success</returns>
        internal bool SeriliazeFailedObject(string SerializeobjPath, SerializeParams p_ObjSerializeParam)
        {
            string m_strMethodName = "SeriliazeFailedObject";
            bool m_blnRetValue = false;
            // The paused flag is set on every call, before the path is checked, and stays set even
            // when the write then fails.
            m_IsPaused = true;
            BinaryFormatter BinFormatter;
            Stream oStream = null;

            BinFormatter = null;
            try
            {
                BinFormatter = new BinaryFormatter();
                // An empty path returns false before any file is opened.
                if ((string.IsNullOrEmpty(SerializeobjPath)))
                {
                    m_objLogFile.LogError("Office365Engine", m_strMethodName, "SerializeFilePath is null.");
                    return false;
                }
                // A new file is created and an existing one is opened for appending. Each call
                // therefore adds one record after the previous ones, and DeSerializeObjects reads
                // them back in the same order.
                if (!File.Exists(SerializeobjPath))
                {
                    oStream = File.Open(SerializeobjPath, FileMode.OpenOrCreate);
                }
                else
                {
                    oStream = File.Open(SerializeobjPath, FileMode.Append);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }
            try
            {
                // Serialize needs the opened stream; if opening failed above, this call throws,
                // the error is logged here, and the count is left unchanged.
                BinFormatter.Serialize(oStream, p_ObjSerializeParam);
                // Incremented only after a successful write, so m_noOfSerItem tracks the records
                // in the file that DeSerializeObjects later reads.
                m_noOfSerItem++;
                m_blnRetValue = true;
                m_isItemSerialised = true;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }
            finally
            {
                if (oStream != null)
                    oStream.Close();
            }
            return m_blnRetValue;
        }
        internal bool StopExportProcess()
        {
            string m_strMethodName = "StopExportProcess";
            bool m_blnRetValue = false;
            try
            {
                // Only raises the flag; DeSerializeObjects reads it before each record it replays.
                isExportStopped = true;
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", m_strMethodName, ex);
            }
            return (m_blnRetValue);
        }
        #endregion
    }
}
