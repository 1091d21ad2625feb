/*
 * Holds a recurrence definition made of a start and end date, a pattern value, and separate detail
 * objects for daily, weekly, monthly, yearly and custom repetition, any of which may be set at the
 * same time. Dispose clears the strings and disposes each detail object that is present. Daily
 * holds the daily settings, such as the interval, the occurrence count and the end choices.
 */
using System;


namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public class Recurrence : IDisposable
	{
		#region Data Member
		private bool m_bStartFromEnd;
		private int m_intDuration;
		private string m_strRepeatDates;
		private string m_strRecurreneType;
		/// <summary>
		/// This field is public although RecurrencePattern wraps it, so code may set it either way.
		/// Nothing here keeps it in step with which detail object is filled.
		/// </summary>
		public RecType m_RecurrencePattern;
		private MoveRecurrence m_MoveRecurrence;

		/// <summary>
		/// Unset dates hold DateTime.MinValue, and no check requires the end date to come after the
		/// start date.
		/// </summary>
		private DateTime m_objRecStartDate;
		private DateTime m_objRecEndDate;

		private Daily m_objDaily;
		private Weekly m_objWeekly;
		private Monthly m_objMonthly;
		private Yearly m_objYearly;
		private Custom m_objCustom;
		#endregion
		#region Properties
		public int Duration
		{
			get{return m_intDuration;}
			set{m_intDuration=value;}
		}
	
		public Daily DailyRecurrence
		{
			get{return m_objDaily;}
			set{m_objDaily=value;}
		}

		public Weekly WeeklyRecurrence
		{
			get{return m_objWeekly;}
			set{m_objWeekly=value;}
		}
		
		public Monthly MonthlyRecurrence
		{
			get{return m_objMonthly;}
			set{m_objMonthly=value;}
		}

		public Yearly YearlyRecurrence
		{
			get{return m_objYearly;}
			set{m_objYearly=value;}
		}
		public Custom CustomRecurrence
		{
			get{return m_objCustom;}
			set{m_objCustom=value;}
		}
		public string RepeatDates
		{
			get{return m_strRepeatDates;}
			set{m_strRepeatDates=value;}
		}

		public string RecurreneType
		{
			get{return m_strRecurreneType;}
			set{m_strRecurreneType=value;}
		}
		
		public MoveRecurrence MoveRecurrence
		{
			get{return m_MoveRecurrence;}
			set{m_MoveRecurrence=value;}
		}
		
		public DateTime RecurrenceEndDate
		{
			get{return m_objRecEndDate;}
			set{m_objRecEndDate=value;}
		}
		public bool StartFromEnd
		{
			get{return m_bStartFromEnd;}
			set{m_bStartFromEnd=value;}
		}
		public DateTime RecurrenceStartDate
		{
			get{return m_objRecStartDate;}
			set{m_objRecStartDate=value;}
		}
		public RecType RecurrencePattern
		{
			get{return m_RecurrencePattern;}
			set{m_RecurrencePattern=value;}
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Sets the two strings to null and disposes each non-null detail object, but keeps the
		/// references, so the properties still return the disposed objects. m_MoveRecurrence and
		/// the dates are left unchanged.
		/// </summary>
		public void Dispose()
		{
			if (this != null)
			{
				m_strRepeatDates = null;
				m_strRecurreneType = null;
				if(m_objDaily != null)
				   m_objDaily.Dispose();
				if(m_objWeekly != null)
				   m_objWeekly.Dispose();
				if(m_objMonthly != null)
				   m_objMonthly.Dispose();
                if (m_objYearly != null)
                    m_objYearly.Dispose();
				if(m_objCustom != null)
				   m_objCustom.Dispose();
			}
		}
		#endregion

	}//end of Recurrence class

	
	/// <summary>
	/// Summary description for Daily.
	/// </summary>
	///<summary>
	///  class to represent a Daily Reccurrence structure
	///</summary>
	[Serializable]
	public class Daily: IDisposable
	{
		public Daily()
		{
		}
		#region Data Member
		private int m_intInterval;
		private int m_intOccurrence;
		private string m_strRepeatforUnit;
		private bool m_bNoEndDate;
		private bool m_bEveryWeekDay;
		private bool m_bRegenerateNewTask;
        /// <summary>
        /// Stored as given; this class does not derive it from EveryWeekDay.
        /// </summary>
        private int m_intWeekDaysInNumber;
		/// <summary>
		/// NoEndDate, EndAfter and EndBy are independent flags, and nothing stops more than one of
		/// them from being true at once.
		/// </summary>
		private bool m_bEndAfter;
		private bool m_bEndBy;
		#endregion
		
        

		#region Properties
		public int Interval
		{
			get{return m_intInterval;}
			set{m_intInterval=value;}
		}
        public int WeekDaysInNumber
        {
            get { return m_intWeekDaysInNumber; }
            set { m_intWeekDaysInNumber = value; }
        }
        
		
		public int Occurrence
		{
			get{return m_intOccurrence;}
			set{m_intOccurrence=value;}
		}

		public string RepeatforUnit
		{
			get{return m_strRepeatforUnit;}
			set{m_strRepeatforUnit=value;}
		}
		
		public bool NoEndDate
		{
			get{return m_bNoEndDate;}
			set{m_bNoEndDate=value;}
		}
		
		public bool EndAfter
		{
			get{return m_bEndAfter;}
			set{m_bEndAfter=value;}
		}


		public bool EndBy
		{
			get{ return m_bEndBy;}
			set{m_bEndBy=value;}
		}

		public bool RegenerateNewTask
		{	
			get{return m_bRegenerateNewTask;}
			set{m_bRegenerateNewTask=value;}
		}
		
		public bool EveryWeekDay
		{
			get{return m_bEveryWeekDay;}
			set{m_bEveryWeekDay=value;}
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Only the unit string is cleared; the numbers and flags keep their values after disposal.
		/// </summary>
		public void Dispose()
		{
			if (this != null)
			{
				m_strRepeatforUnit = null;
			}
		}
		#endregion
	}//end of Daily class
}
