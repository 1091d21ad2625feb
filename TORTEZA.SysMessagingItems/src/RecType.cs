namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Recurrence pattern of an appointment or task, chosen by Recurrence.RecurrencePattern.
	/// The readers set Daily, Weekly, Monthly or Yearly; MonthNth and YearNth are the
	/// "nth weekday" patterns. The upper-case names are the same values as the Exchange writer
	/// calls them. Views match ToString() case-insensitively ("daily", "monthly"...), so the
	/// order below keeps ToString on a name that does so.
	/// </summary>
	public enum RecType
	{
		Daily = 0,
		DAILY = 0,
		Weekly = 1,
		WEEKLY = 1,
		MONTHLRY = 2,
		Monthly = 2,
		MonthNth = 3,
		Yearly = 5,
		YEARLY = 5,
		YearNth = 6,
		HOURLY = 7
	}
}
