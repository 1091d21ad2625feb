namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Week of the month of an "nth weekday" recurrence; the writers take the number, and 5
	/// (Last) means the last such weekday of the month.
	/// </summary>
	public enum Weeks
	{
		First = 1,
		Second,
		Third,
		Fourth,
		Last
	}
}
