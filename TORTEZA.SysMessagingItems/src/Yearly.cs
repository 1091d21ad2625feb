/*
 * Holds two serializable recurrence records. Yearly keeps the yearly settings: sub-type, interval,
 * occurrence count, repeat unit, day of month as text, month, week and weekday as enums, and end
 * flags. Custom keeps repeat start and end dates as strings along with a duration. Both expose
 * their fields through plain get and set properties with no validation, and their Dispose methods
 * null only the string fields.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    #region Yearly Summary
    /// <summary>
    /// Summary desciption of Yearly
    /// </summary>

    [System.Serializable]
    public class Yearly : IDisposable
    {
        RecSubType m_enumRecSub;
        int m_intInterval;
        int m_intOccurrence;
        string m_strRepeatforUnit;
        /// <summary>
        /// The day is kept as text, while month, week and weekday use enums; nothing here converts
        /// between them or checks a day against its month.
        /// </summary>
        string m_strDayOfMonth;
        Months m_MonthOfYearEnum;
        Weeks m_WeekEnum;
        WeekDays m_WeekDaysEnum;

        /// <summary>
        /// The end conditions are three separate flags with no rule enforced between them, as in
        /// Monthly and Weekly.
        /// </summary>
        bool m_bNoEndDate;
        bool m_bRegenerateNewTask;
        bool m_bEndAfter;
        bool m_bEndBy;
        /// <summary>
        /// Stored independently of WeekDaysEnum; neither property updates the other.
        /// </summary>
        int m_intWeekDaysInNumber;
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

        public Months MonthOfYearEnum
        {
            set { m_MonthOfYearEnum = value; }
            get { return m_MonthOfYearEnum; }
        }

        public Weeks WeekEnum
        {
            set { m_WeekEnum = value; }
            get { return m_WeekEnum; }
        }

        public WeekDays WeekDaysEnum
        {
            set { m_WeekDaysEnum = value; }
            get { return m_WeekDaysEnum; }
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
        #endregion Properties

        #region IDisposable Members
        /// <summary>
        /// Nulls RepeatforUnit and DayOfMonth only. The enum, number and flag fields survive, so
        /// their properties still return the old values.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                m_strRepeatforUnit = null;
                m_strDayOfMonth = null;
            }
        }
        #endregion
    }
    #endregion Yearly Class

    #region Custom Summary
    /// <summary>
    /// Summary desciption of Custom
    /// </summary>

    [System.Serializable]
    public class Custom : IDisposable
    {
        /// <summary>
        /// The dates are kept as unparsed strings that this class neither formats nor validates, so
        /// their layout is whatever the code filling them uses.
        /// </summary>
        string m_strRepeatStartDates;
        string m_strRepeatEndDates;
        /// <summary>
        /// No unit is defined in this class; the value is stored and returned as given.
        /// </summary>
        int m_intDuration;

        #region Properties

        public string RepeatStartDates
        {
            get { return m_strRepeatStartDates; }
            set { m_strRepeatStartDates = value; }
        }

        public string RepeatEndDates
        {
            get { return m_strRepeatEndDates; }
            set { m_strRepeatEndDates = value; }
        }
        public int Duration
        {
            get { return m_intDuration; }
            set { m_intDuration = value; }
        }
        #endregion Properties

        #region IDisposable Members
        /// <summary>
        /// Nulls the two date strings; Duration keeps its value.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                m_strRepeatStartDates = null;
                m_strRepeatEndDates = null;
            }

        }
        #endregion
    }
    #endregion Custom Class
}
