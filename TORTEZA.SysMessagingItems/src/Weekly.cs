/*
 * Serializable holder for weekly recurrence settings: the chosen weekdays as text and as a number,
 * interval, occurrence count, repeat unit and end-condition flags. Properties pass values straight
 * to their fields without checks. Dispose nulls the two string fields and leaves everything else
 * in place.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    #region Weekly Summary
    /// <summary>
    /// Summary desciption of Weekly
    /// </summary>

    [System.Serializable]
    public class Weekly : IDisposable
    {

        /// <summary>
        /// No code here ties this text to WeekDaysInNumber; setting one leaves the other unchanged.
        /// </summary>
        string m_strWeekDays;
        int m_intInterval;
        int m_intOccurrence;
        string m_strRepeatforUnit;
        int m_iWeekDaysInNumber;

        /// <summary>
        /// The three end flags are independent, and setting one does not clear another.
        /// </summary>
        bool m_bNoEndDate;
        bool m_bRegenerateNewTask;
        bool m_bEndAfter;
        bool m_bEndBy;

       

        #region Properties

        public string WeekDays
        {
            get { return m_strWeekDays; }
            set { m_strWeekDays = value; }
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

        public int WeekDaysInNumber
        {
            get { return m_iWeekDaysInNumber; }
            set { m_iWeekDaysInNumber = value; }
        }

        #endregion Properties

        #region IDisposable Members
        /// <summary>
        /// Clears only WeekDays and RepeatforUnit; the counts and flags can still be read after
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                m_strRepeatforUnit = null;
                m_strWeekDays = null;
            }

        }
        #endregion
    }
    #endregion Weekly Class
}
