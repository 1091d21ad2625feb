namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Day of a yearly "nth weekday" recurrence. The values are the recurrence blob's day bits
	/// (Sunday = 1 to Saturday = 64) and their masks: Weekday (Monday to Friday), WeekendDay
	/// (Sunday and Saturday) and Day (every day, also called Everyday).
	/// </summary>
	public enum WeekDays
	{
		Sunday = 0x1,
		Monday = 0x2,
		Tuesday = 0x4,
		Wednesday = 0x8,
		Thursday = 0x10,
		Friday = 0x20,
		Saturday = 0x40,
		Weekday = 0x3E,
		WeekendDay = 0x41,
		Day = 0x7F,
		Everyday = Day
	}
}
