/*
 * Serializable holder for monthly recurrence settings: a sub-type, interval, occurrence count,
 * repeat unit, day of month, weekday as text and as a number, week, and end-condition flags. Each
 * property reads and writes its field directly, with no validation or cross-checks, so any
 * consistency between the values rests with the code that fills and reads them. Dispose nulls only
 * the three string fields.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Summary desciption of Monthly
    /// </summary>

    [System.Serializable]
    public class Monthly : IDisposable
    {
        RecSubType m_enumRecSub;
        int m_intInterval;
        int m_intOccurrence;
        string m_strRepeatforUnit;

        /// <summary>
        /// Held as text rather than a number, so any parsing or range check happens outside this
        /// class.
        /// </summary>
        string m_strDayOfMonth;
        string m_strWeek_Day;
        /// <summary>
        /// NoEndDate, EndAfter and EndBy are separate flags, and nothing here ensures that exactly
        /// one of them is set.
        /// </summary>
        bool m_bNoEndDate;
        bool m_bRegenerateNewTask;
        bool m_bEndAfter;
        bool m_bEndBy;
        /// <summary>
        /// Kept alongside the Week_Day text with no link between them; setting one leaves the other
        /// unchanged.
        /// </summary>
        int m_intWeekDaysInNumber;
        int m_iWeek;

        #region Properties


        public RecSubType RecSubType
        {
            get { return m_enumRecSub; }
            set { m_enumRecSub = value; }
        }

        public int WeekDaysInNumber
        {
            get { return m_intWeekDaysInNumber; }
            set { m_intWeekDaysInNumber = value; }
        }

        public int Interval
        {
            get { return m_intInterval; }
            set { m_intInterval = value; }
        }

        public int Occurrence
        {
            get { return m_intOccurrence; }
            set { m_intOccurrence = value; }
        }

        public string RepeatforUnit
        {
            get { return m_strRepeatforUnit; }
            set { m_strRepeatforUnit = value; }
        }
        public string DayOfMonth
        {
            get { return m_strDayOfMonth; }
            set { m_strDayOfMonth = value; }
        }

        public string Week_Day
        {
            get { return m_strWeek_Day; }
            set { m_strWeek_Day = value; }
        }
        public bool NoEndDate
        {
            get { return m_bNoEndDate; }
            set { m_bNoEndDate = value; }
        }
        public bool EndAfter
        {
            get { return m_bEndAfter; }
            set { m_bEndAfter = value; }
        }
        public bool EndBy
        {
            get { return m_bEndBy; }
            set { m_bEndBy = value; }
        }
        public bool RegenerateNewTask
        {
            get { return m_bRegenerateNewTask; }
            set { m_bRegenerateNewTask = value; }
        }

        public int Week
        {
            get { return m_iWeek; }
            set { m_iWeek = value; }
        }

        #endregion Properties

        #region IDisposable Members
        /// <summary>
        /// Only the string fields become null. Numbers, flags and RecSubType keep their values, the
        /// object stays usable, and RepeatforUnit, DayOfMonth and Week_Day return null afterwards.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                m_strRepeatforUnit = null;
                m_strDayOfMonth = null;
                m_strWeek_Day = null;

            }
        }
        #endregion
    }
}
