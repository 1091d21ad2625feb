namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// How a monthly or yearly recurrence picks its day: Day, a day of the month
	/// (Monthly/Yearly.DayOfMonth), or Week, a weekday in a week of the month (Week_Day, Week,
	/// WeekEnum, WeekDaysEnum). The other names are the same two values as the writers and
	/// views call them.
	/// </summary>
	public enum RecSubType
	{
		Day = 0,
		Week = 1,
		DayOfMonth = Day,
		DAY_OF_MONTH = Day,
		MonthlyDate = Day,
		OrdinalDay = Week,
		MonthNth = Week,
		YearRecurrencePattern_Monthly = Week
	}
}
