/*
 * Turns raw recurrence bytes of tasks and appointments into Recurrence objects, writes
 * appointments out through ConvertToICS, fills scan flags, applies per-type date filters and
 * splits time zone strings into a name and an offset. setRecuurence picks recTask or recCalender
 * from the item's runtime type name. Those use the bytes passed in or parse the item's
 * RecurrenceState hex, then call a pattern parser (daily, weekly, monthly or yearly) and a date
 * reader that read the bytes at known offsets. Two static fields are shared by every instance: the
 * logger, and the m_EndBy flag, which the weekly parser sets and the date readers clear.
 */
using TORTEZA.ICSWriter;
using TORTEZA.MailExaminerCommon;
using Logger;
using TORTEZA.SysMessagingItems;
using System;
using System.IO;
using System.Net.Mail;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace TORTEZA.SysReader2Helper
{
    /// <summary>
    /// The only instance state is the CLASS_NAME label, which the logging catch blocks pass to
    /// LogError. The logger and the m_EndBy flag are static, so every instance, and every thread
    /// using one, shares them. The private parsers are reached only through setRecuurence.
    /// </summary>
    public class SysReader2CommanMethods
    {
        /// <summary>
        /// object for Logging
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");

        /// <summary>
        /// Class Name
        /// </summary>
        string CLASS_NAME;

        /// <summary>
        /// Member which tells ENDBY tag is part of wkRecurrence or not
        /// </summary>
        public static bool m_EndBy = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SysReader2CommanMethods()
        {
            // This label is the first argument of every LogError call in the class. If the class
            // is renamed without changing it, log entries keep showing the old name.
            CLASS_NAME = "SysReader2CommanMethods";
        }

        #region Helper Methods

        /// <summary>
        /// Creation of ICS file
        /// </summary>
        /// <param name="p_oCalendar">AppointmentItem object</param>
        /// <param name="p_sFolderPath">Path to save a ICS file</param>
        public void CreateIcsFile(ref AppointmentItem p_oCalendar, string p_sFolderPath)
        {
            // Creates the target folder when it is missing, then has ConvertToICS produce the ICS
            // output for that folder and stores the returned path in ICSPath. Any exception from
            // the folder, the conversion or the output is caught and dropped without logging. On
            // failure ICSPath keeps whatever value it had before the call.
            string strPath = null;
            try
            {
                if (!Directory.Exists(p_sFolderPath))
                    Directory.CreateDirectory(p_sFolderPath);

                ConvertToICS objConvertToICS = new ConvertToICS(p_oCalendar);
                    strPath = objConvertToICS.str_CreateICSText(p_sFolderPath);

                    p_oCalendar.ICSPath = strPath;
                    // Clearing the local only drops this method's reference; the path stays stored
                    // in ICSPath on the appointment.
                    strPath = null;
                }
            catch (Exception p_exc)
            {
            }

        }

        /// <summary>
        /// getting scan object.
        /// </summary>
        /// <param name="p_oChkItemType"></param>
        /// <param name="p_scanObj"></param>
        public void GetScanObject(MailExaminerCommon.CheckItemType p_oChkItemType, ref scanObject p_scanObj)
        {
	        // A new scanObject replaces whatever the caller passed, so flags on the old object are
	        // never merged in. Flags not turned on below keep the defaults of the new scanObject.
	        p_scanObj = new scanObject();

	        // With no CheckItemType at all, only mail is scanned. With bChkAll set, the individual
	        // flags are ignored and all seven item types are turned on.
	        if (p_oChkItemType != null)
	        {
	            ////// Set the private members depending on what the user is asking for
		        if (p_oChkItemType.bChkAll)
		        {
			        p_scanObj.m_bMail = true;
			        p_scanObj.m_bCalendar = true;
			        p_scanObj.m_bContact = true;
			        p_scanObj.m_bTask = true;
			        p_scanObj.m_bJournal = true;
			        p_scanObj.m_bNote = true;
			        p_scanObj.m_bDistList = true;
		        }
		        else
		        {
			        // Each flag maps one to one onto a scan member, so any mix can be chosen, for
			        // example mail and tasks only.
			        if (p_oChkItemType.bCkhMail)
				        p_scanObj.m_bMail = true;
			        if (p_oChkItemType.bCkhCalendar)
				        p_scanObj.m_bCalendar = true;
			        if (p_oChkItemType.bCkhContact)
				        p_scanObj.m_bContact = true;
			        if (p_oChkItemType.bCkhJournal)
				        p_scanObj.m_bJournal = true;
			        if (p_oChkItemType.bCkhNote)
				        p_scanObj.m_bNote = true;
			        if (p_oChkItemType.bCkhDistList)
				        p_scanObj.m_bDistList = true;
			        if (p_oChkItemType.bCkhTask)
				        p_scanObj.m_bTask = true;									
		        }
	        }
	        else
		        p_scanObj.m_bMail = true;

        }

        /// <summary>
        /// Applying filter in files
        /// </summary>
        /// <param name="p_bRetVal">is true it means file is in specified date range otherwise false</param>
        /// <param name="p_objGetParams">for specified date range</param>
        /// <param name="p_obj">item reference</param>
        /// <param name="p_objMailItemType">item type,exception is not considered in this function</param>
        public void applyFilter(ref bool p_bRetVal, TORTEZA.MailExaminerCommon.GetParams p_objGetParams, object p_obj, MailItemType p_objMailItemType)
        {
            // Sets p_bRetVal to true when the item's date lies inside the inclusive range for its
            // type in ObjectFilter, and to false when it lies outside. fileDate starts at
            // default(DateTime), which equals DateTime.MinValue. For appointments, tasks and
            // journals a MinValue bound returns true first, so an item whose own date is unset is
            // then compared as MinValue, falls below the lower bound and is filtered out.
            // DistList, StickyNote and any type without a case leave p_bRetVal as the caller
            // passed it.
            DateTime fileDate = new DateTime();

            try
            {
                ///switch case,when item type changes
                switch (p_objMailItemType)
                {
                    // Note items are cast to Mail and compared on SentOn against the mail bounds.
                    // There is no MinValue short-circuit here, so a mail range of MinValue to
                    // MinValue passes only items whose SentOn is itself MinValue.
                    case MailItemType.Note:
                        Mail objMail = (Mail)p_obj;
                        fileDate = objMail.ReceivedDateTime;
                        fileDate = objMail.SentOn;
                        // Both bounds are inclusive: an item sent exactly at ObjDateMailTo still
                        // passes.
                        if (p_objGetParams.ObjectFilter.ObjDateMailFrom <= fileDate && fileDate <= p_objGetParams.ObjectFilter.ObjDateMailTo)
                        {
                            p_bRetVal = true;
                        }
                        else
                        {
                            p_bRetVal = false;
                        }
                       break;
                    case MailItemType.Appointment:
                        AppointmentItem objAppointment = (AppointmentItem)p_obj;
			            // A calendar bound left at MinValue on either side means no calendar
			            // filter, so every appointment passes without its start being read.
			            if((p_objGetParams.ObjectFilter.ObjDateCalFrom == DateTime.MinValue) || (p_objGetParams.ObjectFilter.ObjDateCalTo == DateTime.MinValue))
			            {
				            p_bRetVal = true;
				            break;
			            }
                        
                        // Start counts as unset when it is MinValue or the 1/1/4500 midnight
                        // value. In that case fileDate stays MinValue and the appointment fails
                        // the range check below. Example: with a range of 1 to 31 March, a start
                        // of 15 March passes and a start of 1/1/4500 fails.
                        if (objAppointment.Start != DateTime.MinValue && objAppointment.Start != DateTime.Parse("1/1/4500 12:00:00 AM"))
				        {
					       fileDate = objAppointment.Start;
				        }
			            if (p_objGetParams.ObjectFilter.ObjDateCalFrom <= fileDate && fileDate <= p_objGetParams.ObjectFilter.ObjDateCalTo)
					    {
						    p_bRetVal = true;		
					    }
					    else
					    {
						    p_bRetVal = false;
					    }
                        break;
                    case MailItemType.Task:
                        TaskItem objTask = (TaskItem)p_obj;					
                        // Same scheme as the appointment case, but on StartDate and the task
                        // bounds. DueDate is not consulted, so a task with only a due date counts
                        // as dateless and is filtered out whenever a task range is given.
                        if((p_objGetParams.ObjectFilter.ObjDateTaskFrom == DateTime.MinValue) || (p_objGetParams.ObjectFilter.ObjDateTaskTo == DateTime.MinValue))
				        {
					        p_bRetVal = true;
					        break;
				        }
                        if (objTask.StartDate != DateTime.MinValue && objTask.StartDate != DateTime.Parse("1/1/4500 12:00:00 AM"))
				        {
					       fileDate = objTask.StartDate;
				        }
				        if(p_objGetParams.ObjectFilter.ObjDateTaskFrom <= fileDate && fileDate <= p_objGetParams.ObjectFilter.ObjDateTaskTo)						
				        {
					        p_bRetVal = true;						
				        }
				        else
				        {
					        p_bRetVal = false;
				        }
                        break;
                    case MailItemType.Journal:
                        JournalItem objJournal = (JournalItem)p_obj;
					    // A journal bound missing on either side lets every journal through.
					    if((p_objGetParams.ObjectFilter.ObjJournalFrom == DateTime.MinValue) || (p_objGetParams.ObjectFilter.ObjJournalTo == DateTime.MinValue))
					    {
						    p_bRetVal = true;
						    break;
					    }
                        // Journal dates fall back from Start to End. If Start is unset (MinValue
                        // or 1/1/4500) but End is set, End is compared. If both are unset,
                        // fileDate stays MinValue and the journal is filtered out.
                        if (objJournal.Start != DateTime.MinValue && objJournal.Start != DateTime.Parse("1/1/4500 12:00:00 AM"))
					        fileDate = objJournal.Start;
				        else
				        {
					        if (objJournal.End != DateTime.MinValue && objJournal.End != DateTime.Parse("1/1/4500 12:00:00 AM"))
						        fileDate = objJournal.End;
				        }
					    if (p_objGetParams.ObjectFilter.ObjJournalFrom <= fileDate && fileDate <= p_objGetParams.ObjectFilter.ObjJournalTo)						
					    {
						    p_bRetVal = true;						
					    }
					    else
					    {
						    p_bRetVal = false;
					    }
			            break;          
                    // Distribution lists and sticky notes get no date check, so the caller's
                    // initial p_bRetVal decides whether they pass.
                    case MailItemType.DistList:
                        break;
                    case MailItemType.StickyNote:
                        break;
                }
            }
            catch (Exception p_exc)
            {
                // A failed cast, such as an object that does not match the given MailItemType,
                // lands here. The error is logged and p_bRetVal keeps the value it had before the
                // failing case.
                m_objLogFile.LogError(CLASS_NAME, "applyFilter", p_exc);
            }
        }

        /// <summary>
        /// Setting time zone name and offset of an appointment
        /// </summary>
        /// <param name="p_oCalendar">AppointmentItem object</param>
        public void setTimeZone(ref AppointmentItem p_oCalendar)
        {
            // Splits a display zone string into a name and an offset. Example: "(UTC+05:30)
            // Chennai" has ')' at index 10, so the name becomes " Chennai", keeping the leading
            // space because Substring starts right after the bracket. That name goes to TimeZone,
            // StartTimeZone and EndTimeZone. Characters 4 to 9 give "+05:30", which drops its
            // colon to become "+0530" and is stored as both offsets.
            try
            {
                string sZoneName = null;
                string sTimeZone = null;
                string sOffset = null;
                // A null or empty TimeZone leaves the appointment untouched.
                if (!string.IsNullOrEmpty(p_oCalendar.TimeZone))
                {
                    try
                    {
                        int iIndex = -1;
                        // The original string is kept in this local. The offset below is therefore
                        // cut from the full text, even though TimeZone has already been replaced
                        // by the bare name.
                        sTimeZone = p_oCalendar.TimeZone;
                        if (sTimeZone.Contains(")"))
                            iIndex = sTimeZone.IndexOf(")");
                        if (iIndex != -1)
                        {
                            sZoneName = sTimeZone.Substring(iIndex + 1);
                            p_oCalendar.TimeZone = sZoneName;
                            p_oCalendar.StartTimeZone = sZoneName;
                            p_oCalendar.EndTimeZone = sZoneName;
                        }
                        // The offset is taken by fixed position, which assumes four leading
                        // characters such as "(UTC". A string shorter than ten characters throws
                        // here and the inner catch drops the error. The name set above stays, and
                        // both offsets keep their old values.
                        sOffset = sTimeZone.Substring(4, 6);
                        if (sOffset.Contains(":"))
                            sOffset = sOffset.Replace(":", "");
                        // Only text starting with a sign is stored. A zone string without the
                        // bracketed prefix yields characters that start with neither + nor -, so
                        // both offsets are left unchanged.
                        if (sOffset.StartsWith("+") || sOffset.StartsWith("-"))
                        {
                            p_oCalendar.StartTimeZoneOffset = sOffset;
                            p_oCalendar.EndTimeZoneOffset = sOffset;
                        }
                    }
                    catch (Exception p_exc)
                    {
                    }
                    finally
                    {
                        sZoneName = null;
                        sTimeZone = null;
                        sOffset = null;
                    }
                }
            }
            catch (Exception p_exc)
            {
            }
        }

        /// <summary>
        /// Finding Aware Content recurrence type for various category
        /// </summary>
        /// <param name="p_oGeneric">generic object reference</param>
        public void setRecuurence(GenericMessageItem p_oGeneric)
        {
            // Passing null makes recTask and recCalender fall back to the item's RecurrenceState
            // hex string.
            setRecuurence(p_oGeneric, null);
        }

        /// <summary>
        /// Finding Aware Content recurrence type for various category
        /// </summary>
        /// <param name="p_oGeneric">generic object reference</param>
        /// <param name="pRecurrenceBytes">Aware Content recurrence bytes</param>
        public void setRecuurence(GenericMessageItem p_oGeneric, byte[] pRecurrenceBytes)
        {
            try
            {
                // Dispatch uses the lower-cased full runtime type name, so only exact
                // AppointmentItem and TaskItem instances from TORTEZA.SysMessagingItems match. A
                // subclass or any other item type matches no case and is left untouched, with no
                // error.
                switch (p_oGeneric.GetType().ToString().ToLower())
                {
                    case "torteza.sysmessagingitems.appointmentitem":
                        recCalender(p_oGeneric, pRecurrenceBytes);
                        break;
                    case "torteza.sysmessagingitems.taskitem":
                        recTask(p_oGeneric, pRecurrenceBytes);
                        break;
                }
            }
            catch (Exception p_exc)
            {
                // A null item throws NullReferenceException on GetType and is logged here. recTask
                // and recCalender catch and log their own failures, so those never reach this
                // handler.
                m_objLogFile.LogError(CLASS_NAME, "setRecuurence", p_exc);
            }

        }

        /// <summary>
        /// set task recurrence pattern
        /// </summary>
        /// <param name="p_oGeneric">generic object reference</param>
        /// <param name="pRecurrenceBytes">recurrence aware content bytes</param>
        private void recTask(GenericMessageItem p_oGeneric, byte[] pRecurrenceBytes)
        {
            // Builds a Recurrence for a task in a fixed order. First the bytes are chosen, then
            // setTaskRecType reads the recurrence type from them, then the start date is taken
            // from the task. Only after that does the type-specific branch parse the pattern and
            // overwrite the dates from the bytes where it can. Task types are numbered 0 to 3 for
            // daily, weekly, monthly and yearly, one lower than the 1 to 4 that recCalender uses
            // for appointments.
            Recurrence wkRecurrence = null;
            byte[] p_btData = null;
            SysMessagingItems.TaskItem objTask = null;
            try
            {
                wkRecurrence = new Recurrence();
                objTask = (SysMessagingItems.TaskItem)p_oGeneric;
                // Bytes passed in take priority over the stored RecurrenceState.
                // SoapHexBinary.Parse turns that hex text into bytes, for example "0A20" into
                // 0x0A, 0x20. With neither present, p_btData stays null and a parsing step below
                // throws; the error ends in the catch at the bottom and is logged.
                if (pRecurrenceBytes != null)
                    p_btData = pRecurrenceBytes;
                else if (string.IsNullOrEmpty(objTask.RecurrenceState) == false)
                    p_btData = (SoapHexBinary.Parse(objTask.RecurrenceState)).Value;

                // Must run before the switch: it overwrites RecurrenceType from the bytes, and
                // both RecurreneType and the switch below use that new value.
                setTaskRecType(p_btData, ref objTask);
                /// Setting recurrence start date and end date
                DateTime stDate = objTask.StartDate;
                // An unset start date (MinValue) is detected directly. When it is unset, the due
                // date becomes the start.
                if (stDate != DateTime.MinValue)
                    wkRecurrence.RecurrenceStartDate = objTask.StartDate;
                else
                    wkRecurrence.RecurrenceStartDate = objTask.DueDate;


                /// Setting Recurrence Type Eg: Daily or Weekly or Monthly
                wkRecurrence.RecurreneType = objTask.RecurrenceType.ToString();


                // Each branch fills one pattern object and stores the finished Recurrence as
                // ObjectRecurrence. A RecurrenceType outside 0 to 3 matches no case, so
                // ObjectRecurrence is not set.
                switch (objTask.RecurrenceType)
                {
                    case 0:
                        wkRecurrence.RecurrencePattern = RecType.Daily;
                        Daily daily = new Daily();
                        // The daily end date is computed only after DailyRecurrence is attached.
                        // setDailyRecurrenceEndDate reads EndBy, EndAfter, Occurrence and Interval
                        // from it, so swapping these steps would make it read the pattern before
                        // the pattern is attached.
                        setDailyRec(p_btData, ref daily);
                        wkRecurrence.DailyRecurrence = daily;
                        setDailyRecurrenceEndDate(ref wkRecurrence, p_btData);
                        p_btData = null;
                        objTask.ObjectRecurrence = wkRecurrence;
                        break;
                    case 1:
                        wkRecurrence.RecurrencePattern = RecType.Weekly;
                        DateTime endDate = new DateTime();
                        Weekly weekly = new Weekly();
                        // For weekly tasks the dates come from the bytes at offsets 46 and 50. A
                        // start past the 1601-01-01 base replaces the task date set above. The end
                        // is replaced even when it equals that base.
                        setWeeklyRec(p_btData, ref weekly);
                        wkRecurrence.WeeklyRecurrence = weekly;
                        setRecurrenceStartAndEndDate(ref wkRecurrence, p_btData);
                        objTask.ObjectRecurrence = wkRecurrence;
                        break;
                    case 2:
                        wkRecurrence.RecurrencePattern = RecType.Monthly;
                        Monthly monthly = new Monthly();
                        // Monthly tasks use the scanning date reader instead. It places the dates
                        // relative to the first 8225, 8226 or 8227 value rather than at a fixed
                        // offset.
                        setMonthlyRec(p_btData, ref monthly);
                        setRecurrenceStartAndEndDateForMonthlyRecurrence(ref wkRecurrence, p_btData);
                        wkRecurrence.MonthlyRecurrence = monthly;
                        objTask.ObjectRecurrence = wkRecurrence;
                        break;
                    case 3:
                        wkRecurrence.RecurrencePattern = RecType.Yearly;
                        Yearly yearly = new Yearly();
                        // Yearly tasks pass DueDate and EndDate where appointments pass ClipStart
                        // and ClipEnd. setYearlyRec takes the month of year from the first of
                        // these.
                        setYearlyRec(p_btData, ref yearly, objTask.DueDate, objTask.EndDate);
                        setRecurrenceStartAndEndDate(ref wkRecurrence, p_btData);
                        wkRecurrence.YearlyRecurrence = yearly;
                        objTask.ObjectRecurrence = wkRecurrence;
                        break;
                }

            }
            catch (Exception p_exc)
            {
                // An exception from any parser or date reader stops the branch. ObjectRecurrence
                // is then not set, though RecurrenceType may already hold the value read from the
                // bytes.
                m_objLogFile.LogError(CLASS_NAME, "recTask", p_exc);
            }
            p_oGeneric = objTask;
            wkRecurrence = null;
            p_btData = null;
            objTask = null;
        }

        /// <summary>
        /// setting recurrence start and end date
        /// </summary>
        /// <param name="f_oRecurrence">recurrence object reference</param>
        /// <param name="f_oData">aware content bytes</param>
        private static void setRecurrenceStartAndEndDate(ref Recurrence f_oRecurrence, byte[] f_oData)
        {
            // Reads two Int32 minute counts at fixed offsets, 46 for the start and 50 for the end.
            // Each becomes a date by adding whole days to 1601-01-01, so the time of day is
            // dropped. Example: 2880 minutes is 2 days and gives 1601-01-03; 1441 minutes gives
            // 1601-01-02 because span.Days truncates.
            int iBinaryIndex = 30;
            string sTemp = BitConverter.ToString(f_oData).Replace("-", "");
            DateTime dtEndDate = new DateTime(1601, 1, 1);
            iBinaryIndex = iBinaryIndex + 16;
            Int64 byteValue;
            TimeSpan span;
            DateTime date;
            DateTime dtStartDate;
            // The start read is outside the try. An array shorter than 50 bytes therefore throws
            // out of this method to the caller's catch.
            byteValue = BitConverter.ToInt32(f_oData, iBinaryIndex);
            span = TimeSpan.FromMinutes(byteValue);
            date = new DateTime(1601, 1, 1);
            dtStartDate = date.AddDays(span.Days);
            try
            {
                // When the array is exactly 50 bytes, the index is not advanced. The end is then
                // read from the same four bytes as the start, making start and end equal.
                if ((iBinaryIndex + 4) != f_oData.Length)
                    iBinaryIndex = iBinaryIndex + 4;
                byteValue = BitConverter.ToInt32(f_oData, iBinaryIndex);
                span = TimeSpan.FromMinutes(byteValue);
                date = new DateTime(1601, 1, 1);
                dtEndDate = date.AddDays(span.Days);
                // Reaching this line clears the shared m_EndBy flag, which setWeeklyRec may have
                // just set. If the end read throws, the flag keeps its value and the end stays
                // 1601-01-01.
                m_EndBy = false;
            }
            catch (Exception p_exc)
            {
            }
            // A stored start under 1440 minutes yields the 1601-01-01 base and leaves the earlier
            // start in place. The end is written unconditionally, so a small end value sets
            // RecurrenceEndDate to 1601-01-01.
            if (dtStartDate != new DateTime(1601, 1, 1))
                f_oRecurrence.RecurrenceStartDate = dtStartDate;
            f_oRecurrence.RecurrenceEndDate = dtEndDate;
        }

        /// <summary>
        /// setting recurrence start and end date
        /// </summary>
        /// <param name="f_oRecurrence">recurrence object reference</param>
        /// <param name="f_oData">aware content bytes</param>
        private static void setRecurrenceStartAndEndDateForMonthlyRecurrence(ref Recurrence f_oRecurrence, byte[] f_oData)
        {
            // Reads the bytes two at a time from offset 0 until it meets 8225, 8226 or 8227. The
            // start is read 18 bytes past the end of that value, and the end 4 bytes after the
            // start. Example: a value at offset 26 leaves the stream at 28, so the start is read
            // at 46 and the end at 50. Only even offsets are checked. With no such value,
            // ReadUInt16 runs past the end and throws EndOfStreamException, which is not caught
            // here.
            int iBinaryIndex = 0;
            MemoryStream loData = new MemoryStream(f_oData);
            BinaryReader oBinary = new BinaryReader(loData);                
            DateTime dtEndDate = new DateTime(1601, 1, 1);
            ushort ExTag = 0;
    
            // loop before any start and end date tag
            while (true)
            {
                ExTag = oBinary.ReadUInt16();

                if ((ExTag == 8225) ||
                    (ExTag == 8226) ||
                    (ExTag == 8227))
                    break;
            }


            iBinaryIndex = (int)oBinary.BaseStream.Position + 14;
            iBinaryIndex = iBinaryIndex + 4;

            Int64 byteValue;
            TimeSpan span;
            DateTime date;
            DateTime dtStartDate;
            // As in the fixed-offset reader, only the end read, the same-bytes fallback and the
            // m_EndBy reset are inside the try. A throw from the start read leaves this method.
            byteValue = BitConverter.ToInt32(f_oData, iBinaryIndex);
            span = TimeSpan.FromMinutes(byteValue);
            date = new DateTime(1601, 1, 1);
            dtStartDate = date.AddDays(span.Days);
            try
            {
                if ((iBinaryIndex + 4) != f_oData.Length)
                    iBinaryIndex = iBinaryIndex + 4;
                byteValue = BitConverter.ToInt32(f_oData, iBinaryIndex);
                span = TimeSpan.FromMinutes(byteValue);
                date = new DateTime(1601, 1, 1);
                dtEndDate = date.AddDays(span.Days);
                m_EndBy = false;
            }
            catch (Exception p_exc)
            {
            }
            if (dtStartDate != new DateTime(1601, 1, 1))
                f_oRecurrence.RecurrenceStartDate = dtStartDate;
            f_oRecurrence.RecurrenceEndDate = dtEndDate;
        }

        /// <summary>
        /// setting daily recurrence end date
        /// </summary>
        /// <param name="f_oRecurrence">recurrence object reference</param>
        /// <param name="f_oData">aware content bytes</param>
        private static void setDailyRecurrenceEndDate(ref Recurrence f_oRecurrence, byte[] f_oData)
        {
            // Computes only the end date for daily tasks. DailyRecurrence and RecurrenceStartDate
            // must already be set on the recurrence.
            int iBinaryIndex = 30;
            string sTemp = BitConverter.ToString(f_oData).Replace("-", "");
            DateTime dtEndDate = new DateTime(1601, 1, 1);
            iBinaryIndex = iBinaryIndex + 16;
            Int64 byteValue;
            TimeSpan span;
            DateTime date;
            // The value at offset 46 is read before the try. An array shorter than 50 bytes
            // therefore throws to recTask even when the series ends after a count or never ends.
            byteValue = BitConverter.ToInt32(f_oData, iBinaryIndex);
            span = TimeSpan.FromMinutes(byteValue);
            date = new DateTime(1601, 1, 1);
            try
            {
                // EndBy takes the stored date at offset 46. EndAfter takes the last occurrence,
                // Occurrence - 1 intervals after the start date (a weekday series, whose interval
                // is 0, steps one day), so a start of 3 June with Occurrence 5 and Interval 2 gives
                // 11 June. If neither flag is set, the end stays 1601-01-01.
                if (f_oRecurrence.DailyRecurrence.EndBy == true)
                    dtEndDate = date.AddDays(span.Days);
                else if (f_oRecurrence.DailyRecurrence.EndAfter == true)
                    dtEndDate = (f_oRecurrence.RecurrenceStartDate).AddDays((f_oRecurrence.DailyRecurrence.Occurrence - 1) * Math.Max(f_oRecurrence.DailyRecurrence.Interval, 1));
                // Cleared here whatever the end type, as in the other date readers.
                m_EndBy = false;
            }
            catch (Exception p_exc)
            {
            }
            // An exception inside the try also leaves dtEndDate at the base, and that value is
            // still stored here.
            f_oRecurrence.RecurrenceEndDate = dtEndDate;
        }

        /// <summary>
        /// set task recurrence type from aware content bytes
        /// </summary>
        /// <param name="p_oData">Aware content bytes</param>
        /// <param name="f_oTaskItem">Task object reference</param>
        private void setTaskRecType(byte[] p_oData, ref TaskItem f_oTaskItem)
        {
            // Reads four little-endian Int16 values at offsets 0, 2, 4 and 6. The value at 6
            // becomes RecurrenceType first. If the value at 4 is 8202, 8203, 8204 or 8205, it
            // overrides that with 0, 1, 2 or 3 in turn. Example: bytes 0B 20 at offset 4 read as
            // 0x200B, which is 8203, so the type becomes 1 whatever offset 6 holds. A null or
            // too-short array throws, the error is discarded, and RecurrenceType may keep its
            // previous value.
            string sTempValue = null;
            string sKeyWord = null;
            string sVersion = null;
            string sCompare = null;
            int iBinaryIndex = 0;
            try
            {
                string sBinary = BitConverter.ToString(p_oData).Replace("-", "");
                sTempValue = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sKeyWord = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sVersion = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sCompare = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                f_oTaskItem.RecurrenceType = Convert.ToInt32(sCompare);
                switch (sVersion)
                {
                    case "8202":
                        {
                            f_oTaskItem.RecurrenceType = 0;
                            break;
                        }
                    case "8203":
                        {
                            f_oTaskItem.RecurrenceType = 1;
                            break;
                        }
                    case "8204":
                        {
                            f_oTaskItem.RecurrenceType = 2;
                            break;
                        }
                    case "8205":
                        {
                            f_oTaskItem.RecurrenceType = 3;
                            break;
                        }
                }
            }
            catch (Exception p_exc)
            {
            }
            sTempValue = null;
            sKeyWord = null;
            sVersion = null;
            sCompare = null;

        }

        /// <summary>
        /// set calendar recurrence pattern for aware content
        /// </summary>
        /// <param name="p_oGeneric">generic object reference</param>
        /// <param name="pRecurrenceBytes">recurrence aware content bytes</param>
        private void recCalender(GenericMessageItem p_oGeneric, byte[] pRecurrenceBytes)
        {
            // Builds the appointment's Recurrence. Duration, the type text and the clip window are
            // copied first, then the branch for RecurrenceType 1 to 4 (daily, weekly, monthly,
            // yearly) parses the bytes. Unlike recTask, the type is taken from the appointment as
            // it is and is not read from the bytes. A type of 0 or below leaves RecurrenceObject
            // unset.
            Recurrence wkRecurrence = null;
            byte[] p_btData = null;
            AppointmentItem wkAppointment = null;
            try
            {
                wkRecurrence = new Recurrence();
                wkAppointment = (AppointmentItem)p_oGeneric;
                wkRecurrence.Duration = wkAppointment.Duration;
                wkRecurrence.RecurreneType = wkAppointment.RecurrenceType.ToString();

                
                // ClipStart and ClipEnd become the recurrence window unless they hold MinValue or
                // the 1/1/4500 midnight value, which are treated as no date.
                if (wkAppointment.ClipStart != DateTime.Parse("1/1/4500 12:00:00 AM") && wkAppointment.ClipStart != DateTime.MinValue)
                    wkRecurrence.RecurrenceStartDate = wkAppointment.ClipStart;
                if (wkAppointment.ClipEnd != DateTime.Parse("1/1/4500 12:00:00 AM") && wkAppointment.ClipStart != DateTime.MinValue)
                    wkRecurrence.RecurrenceEndDate = wkAppointment.ClipEnd;

                // Same byte-source rule as recTask: explicit bytes first, then the RecurrenceState
                // hex, otherwise null.
                if (pRecurrenceBytes != null)
                    p_btData = pRecurrenceBytes;
                else if (string.IsNullOrEmpty(wkAppointment.RecurrenceState) == false)
                    p_btData = (SoapHexBinary.Parse(wkAppointment.RecurrenceState)).Value;
                wkRecurrence.RecurreneType = wkAppointment.RecurrenceType.ToString();

                if (wkAppointment.RecurrenceType > 0)
                {
                    switch (wkAppointment.RecurrenceType)
                    {
                        case 1:
                            {
                                wkRecurrence.RecurrencePattern = RecType.Daily;
                                Daily Daily = new Daily();
                                // No date reader runs for daily appointments, so the clip window
                                // set above stays as the recurrence range.
                                setDailyRec(p_btData, ref Daily);
                                p_btData = null;
                                wkRecurrence.DailyRecurrence = Daily;
                                wkAppointment.RecurrenceObject = wkRecurrence;
                                break;
                            }
                        case 2:
                            {
                                wkRecurrence.RecurrencePattern = RecType.Weekly;
                                Weekly Weekly = new Weekly();
                                setWeeklyRec(p_btData, ref Weekly);
                                // The weekly date reader runs after the pattern parser. On a
                                // successful end read it clears the m_EndBy flag set by
                                // setWeeklyRec, and it replaces the clip window with dates from
                                // offsets 46 and 50.
                                setRecurrenceStartAndEndDate(ref wkRecurrence, p_btData);
                                wkRecurrence.WeeklyRecurrence = Weekly;
                                wkAppointment.RecurrenceObject = wkRecurrence;
                                break;
                            }
                        case 3:
                            {
                                wkRecurrence.RecurrencePattern = RecType.Monthly;
                                Monthly Monthly = new Monthly();
                                // Monthly appointments likewise keep the clip window; no date
                                // reader runs in this branch.
                                setMonthlyRec(p_btData, ref Monthly);
                                wkRecurrence.MonthlyRecurrence = Monthly;
                                wkAppointment.RecurrenceObject = wkRecurrence;
                                break;
                            }
                        case 4:
                            {
                                wkRecurrence.RecurrencePattern = RecType.Yearly;
                                Yearly Yearly = new Yearly();
                                // ClipStart supplies the month of year for the yearly pattern. No
                                // date reader runs, so the clip window stays as the range.
                                setYearlyRec(p_btData, ref Yearly, wkAppointment.ClipStart, wkAppointment.ClipEnd);
                                wkRecurrence.YearlyRecurrence = Yearly;
                                wkAppointment.RecurrenceObject = wkRecurrence;
                                break;
                            }

                    }
                }
            }
            catch (Exception p_exc)
            {
                // A failed cast or a parser throw ends here. RecurrenceObject is assigned only at
                // the end of a branch, so it is not set for a branch that threw.
                m_objLogFile.LogError(CLASS_NAME, "recCalender", p_exc);
            }
            p_oGeneric = wkAppointment;
            wkRecurrence = null;
            p_btData = null;
            wkAppointment = null;
        }

        /// <summary>
        /// set Week day value
        /// </summary>
        /// <param name="p_iDay">day bit value (Sunday = 1 to Saturday = 64)</param>
        /// <param name="p_oDay">WeekDays object reference</param>
        private void setDayValue(int p_iDay, ref WeekDays p_oDay)
        {
            // Maps a single day bit, Sunday 0x1 through Saturday 0x40, or one of three combined
            // masks onto WeekDays. 0x3E is the five bits Monday to Friday (2+4+8+16+32 = 62), 0x41
            // is Sunday plus Saturday (1+64 = 65) and 0x7F is all seven. Any other mask, such as
            // Monday with Wednesday (0xA), matches no case and leaves p_oDay unchanged.
            try
            {
                switch (p_iDay)
                {

                    case 0x1:
                        {
                            p_oDay = WeekDays.Sunday;
                            break;
                        }
                    case 0x2:
                        {
                            p_oDay = WeekDays.Monday;
                            break;
                        }
                    case 0x4:
                        {
                            p_oDay = WeekDays.Tuesday;
                            break;
                        }
                    case 0x8:
                        {
                            p_oDay = WeekDays.Wednesday;
                            break;
                        }
                    case 0x10:
                        {
                            p_oDay = WeekDays.Thursday;
                            break;
                        }
                    case 0x20:
                        {
                            p_oDay = WeekDays.Friday;
                            break;
                        }
                    case 0x40:
                        {
                            p_oDay = WeekDays.Saturday;
                            break;
                        }
                    case 0x3E:
                        {
                            p_oDay = WeekDays.Weekday;
                            break;
                        }
                    case 0x41:
                        {
                            p_oDay = WeekDays.WeekendDay;
                            break;
                        }
                    case 0x7F:
                        {
                            p_oDay = WeekDays.Day;
                            break;
                        }
                }
            }
            catch (Exception p_exc)
            {
            }
        }

        /// <summary>
        /// Sets the week enum value
        /// </summary>
        /// <param name="p_iWeek">Integer value of the week</param>
        /// <param name="p_objWeek">Week object reference</param>
        private void setWeekValue(int p_iWeek, ref Weeks p_objWeek)
        {
            try
            {
                // Values 1 to 4 map to First through Fourth and 5 maps to Last. Anything else
                // leaves p_objWeek as passed, which from setYearlyRec is (Weeks)0.
                switch (p_iWeek)
                {
                    case 1:
                        {
                            p_objWeek = Weeks.First;
                            break;
                        }
                    case 2:
                        {
                            p_objWeek = Weeks.Second;
                            break;
                        }
                    case 3:
                        {
                            p_objWeek = Weeks.Third;
                            break;
                        }
                    case 4:
                        {
                            p_objWeek = Weeks.Fourth;
                            break;
                        }
                    case 5:
                        {
                            p_objWeek = Weeks.Last;
                            break;
                        }
                }
            }
            catch (Exception p_exc)
            {
            }
        }

        /// <summary>
        /// Sets the month enum value
        /// </summary>
        /// <param name="p_sMonth">String value of the month</param>
        /// <param name="p_oMonth">Month object reference</param>
        private void setMonthValue(string p_sMonth, ref Months p_oMonth)
        {
            try
            {
                // Expects the month as a decimal string without a leading zero, "1" to "12". "01"
                // or any other text matches no case and leaves p_oMonth unchanged.
                switch (p_sMonth)
                {
                    case "1":
                        {
                            p_oMonth = Months.January;
                            break;
                        }
                    case "2":
                        {
                            p_oMonth = Months.February;
                            break;
                        }
                    case "3":
                        {
                            p_oMonth = Months.March;
                            break;
                        }
                    case "4":
                        {
                            p_oMonth = Months.April;
                            break;
                        }
                    case "5":
                        {
                            p_oMonth = Months.May;
                            break;
                        }
                    case "6":
                        {
                            p_oMonth = Months.June;
                            break;
                        }
                    case "7":
                        {
                            p_oMonth = Months.July;
                            break;
                        }
                    case "8":
                        {
                            p_oMonth = Months.August;
                            break;
                        }
                    case "9":
                        {
                            p_oMonth = Months.September;
                            break;
                        }
                    case "10":
                        {
                            p_oMonth = Months.October;
                            break;
                        }
                    case "11":
                        {
                            p_oMonth = Months.November;
                            break;
                        }
                    case "12":
                        {
                            p_oMonth = Months.December;
                            break;
                        }
                }
            }
            catch (Exception p_exc)
            {
            }
        }

        /// <summary>
        /// Changes an integer value to a coded character bit seuence
        /// </summary>
        /// <param name="p_iNum">Integer value</param>
        /// <returns>Codedd character bit sequence</returns>
        private char[] GetIntBinaryString(int p_iNum)
        {
            // Produces 32 characters of '0' and '1' where index i holds bit i of p_iNum, lowest
            // bit first. The loop fills from the right end, and the final Array.Reverse flips the
            // order. Example: 0x2A, which has bits 1, 3 and 5 set, gives '1' at indexes 1, 3 and 5
            // and '0' everywhere else.
            char[] buffer = new char[32];

            int iIndex = 31;
            int j = 0;
            try
            {
                for (j = 0; j < 32; j++)
                {
                    // 1 << 31 is negative in C#, but the AND still isolates the sign bit, so a
                    // negative input sets index 31.
                    if ((p_iNum & (1 << j)) != 0)
                    {
                        buffer[iIndex] = '1';
                    }
                    else
                    {
                        buffer[iIndex] = '0';
                    }
                    iIndex--;
                }
                Array.Reverse(buffer);
            }
            catch (Exception p_exc)
            {
            }
            return buffer;
        }

        /// <summary>
        /// Sets the week day based on the codded character bit sequence
        /// </summary>
        /// <param name="p_oArray">Value of the coded character bit sequence</param>
        /// <param name="p_sPattern">Pattern string</param>
        private void setWeek_day(char[] p_oArray, ref string p_sPattern)
        {
            try
            {
                int iIndex;
                // Appends each index holding '1' with a semicolon, then cuts the final semicolon,
                // so the array for 0x2A becomes "1;3;5". Text already in p_sPattern is kept in
                // front. With no '1' and a null pattern, LastIndexOf throws and the pattern stays
                // null.
                for (int i = 0; i < p_oArray.Length; i++)
                {
                    if (p_oArray[i] == '1')
                    {
                        p_sPattern = p_sPattern + i.ToString() + ";";
                    }
                }
                iIndex = p_sPattern.LastIndexOf(";");
                p_sPattern = p_sPattern.Remove(iIndex);
            }
            catch (Exception p_exc)
            {
            }
        }

        /// <summary>
        /// Gets the weekly pattern
        /// </summary>
        /// <param name="p_iPattern">Pattern Value</param>
        /// <param name="p_sPattern">Pattern String value</param>
        private void getWeeklyPattern(int p_iPattern, ref string p_sPattern)
        {
            try
            {
                // Turns a day bit mask into a semicolon-separated list of bit positions. With
                // Sunday as bit 0, Monday plus Wednesday (0xA) becomes "1;3".
                char[] aBuff = GetIntBinaryString(p_iPattern);
                setWeek_day(aBuff, ref p_sPattern);
                aBuff = null;
            }
            catch (Exception p_exc)
            {
            }
          
        }

        /// <summary>
        /// Sets recurrence Monthly
        /// </summary>
        /// <param name="p_oData">Recurrence Byte</param>
        /// <param name="p_oMonthly">Monthly Object reference</param>
        private void setMonthlyRec(byte[] p_oData, ref Monthly p_oMonthly)
        {
            // Reads the bytes front to back with a running index: Int16 values at offsets 0 to 8,
            // an Int32 at 10, the interval at 14 and the regenerate flag at 18. The Int16 at
            // offset 6 then picks the layout. "2" means a day of month at 22; anything else means
            // a weekday mask at 22 and a week number at 26. The four end-type bytes follow, at 26
            // or 30, and the occurrence count comes after them. Unlike the other parsers, this one
            // stores the interval unscaled.
            string sTempValue = null;
            string sKeyWord = null;
            string sVersion = null;
            string sCompare = null;
            string sPeriod = null;
            string sDword = null;
            int iInterval = -1;
            int iRegenerateTask = 0;
            string sEndBy = null;
            int iOccurrence = -1;
            int iDayOfMonth = -1;
            string sWeekDay = null;
            int iBinaryIndex = 0;
            byte[] oSubBody = null;
            string[] sDayArray = null;
            // This conversion runs before the try, so null bytes throw out of the method to the
            // caller's catch instead of being discarded.
            string sBinary = BitConverter.ToString(p_oData).Replace("-", "");
            try
            {
                //Little endian string across 8 byes
                sTempValue = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sKeyWord = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sVersion = (BitConverter.ToInt16(p_oData, iBinaryIndex).ToString());
                iBinaryIndex += 2;
                sCompare = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sPeriod = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sDword = (BitConverter.ToInt32(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 4;

                iInterval = ((BitConverter.ToInt32(p_oData, iBinaryIndex)));
                iBinaryIndex += 4;

                iRegenerateTask = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;

                // In the day layout, a 15 at offset 22 is stored as DayOfMonth "15" and no week
                // fields are read.
                if (sCompare.Equals("2")) //need to remove the 4 byte space to find the correcty binary spot
                {
                    iDayOfMonth = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                    iBinaryIndex += 4;

                    p_oMonthly.RecSubType = RecSubType.Day;
                    p_oMonthly.DayOfMonth = iDayOfMonth.ToString();
                }
                else
                {
                    int iWeekDays = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                    iBinaryIndex += 4;

                    int iWeeks = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                    iBinaryIndex += 4;
                    p_oMonthly.Week = iWeeks;
                    string sPattern = null;

                    p_oMonthly.RecSubType = RecSubType.Week;
                    getWeeklyPattern(iWeekDays, ref sPattern);

                    p_oMonthly.WeekDaysInNumber = iWeekDays;

                    //Check for multiple day of week selection
                    if (sPattern.Contains(";"))
                    {
                        // Each day position is prefixed with the week number, so week 2 with
                        // pattern "1;3" gives "2.1;2.3", and a single day gives "2.1". A mask of 0
                        // leaves sPattern null. Contains then throws, and the outer catch skips
                        // the rest, leaving interval, occurrence and end flags as they were.
                        sDayArray = sPattern.Split(';');
                        foreach (string sValue in sDayArray)
                        {
                            sWeekDay = sWeekDay + iWeeks.ToString() + "." + sValue + ";";
                        }

                        int iIndex = sWeekDay.LastIndexOf(";");
                        sWeekDay = sWeekDay.Remove(iIndex);
                    }
                    else
                    {
                        sWeekDay = sWeekDay + iWeeks.ToString() + "." + sPattern;
                    }


                    p_oMonthly.Week_Day = sWeekDay;
                }

                // The end type is four bytes, reversed and written as hex, so bytes 23 20 00 00
                // become "00002023". If the copy fails because the array ends too soon, the buffer
                // stays all zeros. "00000000" then matches no case and all three end flags stay
                // false.
                oSubBody = new byte[4];
                try
                {
                    Array.Copy(p_oData, iBinaryIndex, oSubBody, 0, 4);
                    Array.Reverse(oSubBody);
                    // The index advances only after a successful copy. On a short array the
                    // occurrence read below starts at the same position.
                    iBinaryIndex += 4;
                }
                catch (Exception p_exc)
                {
                }

                sEndBy = BitConverter.ToString(oSubBody);
                oSubBody = null;
                if (sEndBy.Contains("-"))
                    sEndBy = sEndBy.Replace("-", "");

                iOccurrence = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;

                // A stored -1 for interval or occurrence is treated as absent and leaves the
                // Monthly value untouched.
                if (iInterval != -1)
                    p_oMonthly.Interval = iInterval;
                if (iOccurrence != -1)
                    p_oMonthly.Occurrence = iOccurrence;

                // All three flags are cleared first, so at most one is set below, and an unknown
                // code leaves all three false.
                p_oMonthly.NoEndDate = false;
                p_oMonthly.EndAfter = false;
                p_oMonthly.EndBy = false;
                switch (sEndBy)
                {
                    case "00002023":
                        p_oMonthly.NoEndDate = true;
                        break;
                    case "00002022":
                        p_oMonthly.EndAfter = true;
                        break;
                    case "00002021":
                        p_oMonthly.EndBy = true;
                        break;
                }

                // Only the value 1 counts as regenerate; 0, 2 or any other value gives false.
                if (iRegenerateTask == 1)
                    p_oMonthly.RegenerateNewTask = true;
                else
                    p_oMonthly.RegenerateNewTask = false;
            }
            catch (Exception p_exc)
            {
            }
            oSubBody = null;
            sDayArray = null;
            sTempValue = null;
            sKeyWord = null;
            sVersion = null;
            sCompare = null;
            sPeriod = null;
            sDword = null;
            sEndBy = null;
            sWeekDay = null;
            sBinary = null;
        }

        /// <summary>
        /// Sets recurrence pattern for daily 
        /// </summary>
        /// <param name="p_oData">Recurrence byte</param>
        /// <param name="p_oDaily">Daily Object reference</param>
        private void setDailyRec(byte[] p_oData, ref Daily p_oDaily)
        {
            // Reads the daily layout in order: Int16 values at offsets 0, 2 and 4, the
            // every-weekday value at 6, an Int16 at 8, an Int32 at 10, the interval at 14 and the
            // regenerate flag at 18. An optional weekday mask follows at 22. The end-type bytes
            // come after the mask, or at 22 when the mask is absent, and the occurrence count
            // follows them.
            string sTempValue = null;
            string sKeyWord = null;
            string sVersion = null;
            string sCompare = null;
            string sDword = null;
            int iInterval = -1;
            int iRegenerateTask = 0;
            string sEndBy = null;
            int iOccurrence = -1;
            int iBinaryIndex = 0;
            byte[] oSubBody = null;
            try
            {
                //Little endian string across 8 byes
                sTempValue = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sKeyWord = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sVersion = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                int iEveryWeekEnd = (BitConverter.ToInt16(p_oData, iBinaryIndex));
                iBinaryIndex += 2;
                int iPeriod = (BitConverter.ToInt16(p_oData, iBinaryIndex));
                iBinaryIndex += 2;
                //Dword needed since the compare tag and day of week tags overlap (3 vs 4-byte values)

                sDword = (BitConverter.ToInt32(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 4;

                iInterval = ((BitConverter.ToInt32(p_oData, iBinaryIndex)));
                iBinaryIndex += 4;

                iRegenerateTask = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;

                //Checks for existance of the day tag
                int iCompare;
                // If the value at 22 is 8225, 8226 or 8227, there is no weekday mask and the index
                // steps back so the end-type read starts at 22. Any other value, such as 0x3E, is
                // taken as the mask, and the end type is read at 26.
                iCompare = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;
                switch (iCompare)
                {
                    case 8225:
                    case 8226:
                    case 8227:
                        iBinaryIndex -= 4;
                        break;
                    default:
                        p_oDaily.WeekDaysInNumber = iCompare;
                        break;
                }

                oSubBody = new byte[4];
                try
                {
                    Array.Copy(p_oData, iBinaryIndex, oSubBody, 0, 4);
                    Array.Reverse(oSubBody);
                }
                catch (Exception p_exc)
                {
                }

                // oSubBody was allocated just above, so this test always passes. A failed copy
                // yields "00000000", which matches no end type.
                if (oSubBody != null)
                    sEndBy = BitConverter.ToString(oSubBody);

                // The index moves past the end type whether or not the copy succeeded.
                iBinaryIndex += 4;

                oSubBody = null;
                if (sEndBy.Contains("-"))
                    sEndBy = sEndBy.Replace("-", "");

                iOccurrence = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;

                // The interval is stored in minutes and converted to whole days by integer
                // division: 1440 gives 1, 2880 gives 2, and anything under 1440 gives 0.
                if (iInterval != -1)
                {
                    p_oDaily.Interval = iInterval / 1440;
                }
                if (iOccurrence != -1)
                    p_oDaily.Occurrence = iOccurrence;
                p_oDaily.NoEndDate = false;
                p_oDaily.EndAfter = false;
                p_oDaily.EndBy = false;
                switch (sEndBy)
                {
                    case "00002023":
                        p_oDaily.NoEndDate = true;
                        break;
                    case "00002022":
                        p_oDaily.EndAfter = true;
                        break;
                    case "00002021":
                        p_oDaily.EndBy = true;
                        break;
                }

                // Any non-zero Int16 at offset 6 sets EveryWeekDay.
                if (iEveryWeekEnd == 0)
                    p_oDaily.EveryWeekDay = false;
                else
                    p_oDaily.EveryWeekDay = true;

                if (iRegenerateTask == 1)
                    p_oDaily.RegenerateNewTask = true;
                else
                    p_oDaily.RegenerateNewTask = false;

            }
            catch (Exception p_exc)
            {
            }
            oSubBody = null;
            sTempValue = null;
            sKeyWord = null;
            sVersion = null;
            sCompare = null;
            sDword = null;
            sEndBy = null;
        }

        /// <summary>
        /// set weekly recurrence from aware content bytes
        /// </summary>
        /// <param name="p_oData">Aware content bytes</param>
        /// <param name="p_oWeekly">Weekly object reference</param>
        private void setWeeklyRec(byte[] p_oData, ref Weekly p_oWeekly)
        {
            // Uses the same header as setDailyRec up to offset 22. It then takes the weekday mask
            // from 22 and the end type from 26, with the occurrence at 30. The value checks below
            // only decide whether WeekDaysInNumber is filled. It is set, from offset 22, only when
            // neither offset 22 nor offset 26 holds 8225, 8226 or 8227.
            string sTempValue = null;
            string sKeyWord = null;
            string sVersion = null;
            string sCompare = null;
            string sDword = null;
            int iInterval = -1;
            int iRegenerateTask = 0;
            string sEndBy = null;
            int iOccurrence = -1;
            byte[] oSubBody = null;
            int iBinaryIndex = 0;
            int iWeekDays = -1;
            string sPattern = null;

            try
            {
                //Get values from binary for calling method
                string sBinary = BitConverter.ToString(p_oData);
                sBinary = sBinary.Replace("-", "");

                //Little endian string across 8 byes
                sTempValue = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sKeyWord = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sVersion = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                int iEveryWeekEnd = (BitConverter.ToInt16(p_oData, iBinaryIndex));
                iBinaryIndex += 2;
                int iPeriod = (BitConverter.ToInt16(p_oData, iBinaryIndex));
                iBinaryIndex += 2;
                //Dword needed since the compare tag and day of week tags overlap (3 vs 4-byte values)

                sDword = (BitConverter.ToInt32(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 4;

                iInterval = ((BitConverter.ToInt32(p_oData, iBinaryIndex)));
                iBinaryIndex += 4;

                iRegenerateTask = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;


                //Checks for existance of the day tag
                int iCompare;
                iCompare = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;
                // Trace: the header ends at 22, and the read above moves the index to 26. If that
                // value was one of the three, or the next one at 26 is, the index drops back to
                // 22. Otherwise it also drops to 22 after recording the mask. Every path leaves
                // the index at 22 for the reads that follow.
                switch (iCompare)
                {
                    case 8225:
                    case 8226:
                    case 8227:
                        iBinaryIndex -= 4;
                        break;
                    default:
                        iCompare = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                        switch (iCompare)
                        {
                            case 8225:
                            case 8226:
                            case 8227:
                                iBinaryIndex -= 4;
                                break;
                            default:
                                iBinaryIndex -= 4;
                                iCompare = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                                p_oWeekly.WeekDaysInNumber = iCompare;
                                // If no day tag, position needs to decrease or the byte array will be off by 4 bytes
                                break;
                        }
                        break;
                }

                iWeekDays = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;

                oSubBody = new byte[4];
                try
                {
                    Array.Copy(p_oData, iBinaryIndex, oSubBody, 0, 4);
                    Array.Reverse(oSubBody);
                }
                catch (Exception p_exc)
                {
                }

                if (oSubBody != null)
                    sEndBy = BitConverter.ToString(oSubBody);

                iBinaryIndex += 4;

                oSubBody = null;
                if (sEndBy.Contains("-"))
                    sEndBy = sEndBy.Replace("-", "");

                // The occurrence is read at 30 without moving the index, since nothing is read
                // after it.
                iOccurrence = (BitConverter.ToInt32(p_oData, iBinaryIndex));


                // The mask becomes a position list, such as "1;3" for 0xA, and is stored as
                // WeekDays below. A mask of 0 leaves sPattern null.
                getWeeklyPattern(iWeekDays, ref sPattern);
                if (iOccurrence != -1)
                    p_oWeekly.Occurrence = iOccurrence;

                // The interval is scaled only for regenerating tasks. With regenerate set, 10800
                // gives 10800 / 10800 + 1 = 2 and 0 gives 1. Otherwise the stored value is used as
                // it is, so a stored 2 stays 2.
                if (iRegenerateTask == 1)
                {
                    p_oWeekly.RegenerateNewTask = true;
                    if (iInterval != -1)
                        p_oWeekly.Interval = (iInterval / 10800) + 1;
                }
                else
                {
                    p_oWeekly.RegenerateNewTask = false;
                    if (iInterval != -1)
                        p_oWeekly.Interval = iInterval;
                }

                p_oWeekly.WeekDays = sPattern;
                p_oWeekly.NoEndDate = false;
                p_oWeekly.EndAfter = false;
                p_oWeekly.EndBy = false;
                // Weekly also accepts FFFFFFFF as no end, unlike the other parsers. An EndBy code
                // also raises the shared m_EndBy flag, which the date reader called next clears
                // again once its end read succeeds.
                switch (sEndBy)
                {
                    case "00002023":
                    case "FFFFFFFF":
                        p_oWeekly.NoEndDate = true;
                        break;
                    case "00002022":
                        p_oWeekly.EndAfter = true;
                        break;
                    case "00002021":
                        p_oWeekly.EndBy = true;
                         m_EndBy = true;
                        break;
                }
            }
            catch (Exception p_exc)
            {
            }
            oSubBody = null;
            sPattern = null;
            sTempValue = null;
            sKeyWord = null;
            sVersion = null;
            sCompare = null;
            sDword = null;
            sEndBy = null;
        }
        
        /// <summary>
        /// Method to set recuurence pattern for Yearly
        /// </summary>
        /// <param name="p_oData">Recurrence Byte</param>
        /// <param name="p_oYearly">Yearly object reference</param>
        private void setYearlyRec(byte[] p_oData, ref Yearly p_oYearly, DateTime ClipStart, DateTime ClipEnd)
        {
            // Shares the monthly layout. The Int16 at offset 6 chooses either a day of month at
            // 22, or a weekday mask at 22 plus a week number at 26, with the end type and
            // occurrence after them. The month of year comes from ClipStart, not from the bytes.
            // The weekday mask must be one of the values setDayValue knows.
            string sTempValue = null;
            string sKeyWord = null;
            string sVersion = null;
            string sCompare = null;
            string sPeriod = null;
            string sDword = null;
            int iInterval = -1;
            int iRegenerateTask = 0;
            string sEndBy = null;
            int iOccurrence = -1;
            int iDayOfMonth = -1;
            byte[] oSubBody = null;
            int iBinaryIndex = 0;

            string strDate = null;
            string strMonth = null;
            try
            {
                sTempValue = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sKeyWord = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sVersion = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sCompare = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sPeriod = (BitConverter.ToInt16(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 2;
                sDword = (BitConverter.ToInt32(p_oData, iBinaryIndex)).ToString();
                iBinaryIndex += 4;

                iInterval = ((BitConverter.ToInt32(p_oData, iBinaryIndex)));
                iBinaryIndex += 4;

                iRegenerateTask = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;


                //TO find the starting month
                Months Month = (Months)0;
                // ClipStart is formatted to text and parsed back with the current culture before
                // its month is taken. MinValue or the 1/1/4500 value leaves MonthOfYearEnum unset.
                // Example: a ClipStart in July gives "7" and Months.July.
                if (ClipStart != DateTime.Parse("1/1/4500 12:00:00 AM") && ClipStart != DateTime.MinValue)
                {
                    int iMonth = -1;
                    strDate = ClipStart.ToString();
                    strMonth = (Convert.ToDateTime(strDate)).Month.ToString();
                    setMonthValue(strMonth, ref Month);
                    p_oYearly.MonthOfYearEnum = Month;
                }

                if (sCompare.Equals("2")) //need to remove the 4 byte space to find the correcty binary spot
                {
                    iDayOfMonth = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                    iBinaryIndex += 4;

                    p_oYearly.RecSubType = RecSubType.Day;
                    p_oYearly.DayOfMonth = iDayOfMonth.ToString();
                }
                else
                {
                    int iWeekDays = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                    iBinaryIndex += 4;

                    int iWeeks = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                    iBinaryIndex += 4;
                    // Both enums start at 0. An unknown week number or day mask leaves them there,
                    // and 0 is what gets stored.
                    Weeks UserWeek = (Weeks)0;
                    WeekDays UserDays = (WeekDays)0;
                    setWeekValue(iWeeks, ref UserWeek);
                    p_oYearly.WeekEnum = UserWeek;


                    setDayValue(iWeekDays, ref UserDays);
                    p_oYearly.WeekDaysEnum = UserDays;

                    p_oYearly.RecSubType = RecSubType.Week;
                }

                oSubBody = new byte[4];
                try
                {
                    Array.Copy(p_oData, iBinaryIndex, oSubBody, 0, 4);
                    Array.Reverse(oSubBody);
                }
                catch (Exception p_exc)
                {
                }

                if (oSubBody != null)
                    sEndBy = BitConverter.ToString(oSubBody);

                // Unlike setMonthlyRec, the index advances past the end type even when the copy
                // failed.
                iBinaryIndex += 4;

                oSubBody = null;
                if (sEndBy.Contains("-"))
                    sEndBy = sEndBy.Replace("-", "");

                iOccurrence = (BitConverter.ToInt32(p_oData, iBinaryIndex));
                iBinaryIndex += 4;

                // The interval is divided by 12 with integer division: 12 gives 1, 24 gives 2, and
                // anything under 12 gives 0.
                if (iInterval != -1)
                {
                    p_oYearly.Interval = iInterval / 12;
                }

                if (iOccurrence != -1)
                    p_oYearly.Occurrence = iOccurrence;

                p_oYearly.NoEndDate = false;
                p_oYearly.EndAfter = false;
                p_oYearly.EndBy = false;
                switch (sEndBy)
                {
                    case "00002023":
                        p_oYearly.NoEndDate = true;
                        break;
                    case "00002022":
                        p_oYearly.EndAfter = true;
                        break;
                    case "00002021":
                        p_oYearly.EndBy = true;
                        break;
                }

                // As in the other parsers, only a regenerate value of exactly 1 sets
                // RegenerateNewTask.
                if (iRegenerateTask == 1)
                    p_oYearly.RegenerateNewTask = true;
                else
                    p_oYearly.RegenerateNewTask = false;
            }
            catch (Exception p_exc)
            {
            }

            oSubBody = null;
            sTempValue = null;
            sKeyWord = null;
            sVersion = null;
            sCompare = null;
            sPeriod = null;
            sDword = null;
            sEndBy = null;
            strDate = null;
            strMonth = null;
        }
       

        #endregion
    }
}
