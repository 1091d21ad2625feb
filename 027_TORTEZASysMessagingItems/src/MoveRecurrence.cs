using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
	public enum MoveRecurrence
	{
		/// <summary>
		/// DoNotMove is 0 and is therefore the default, which leaves a date where it falls.
		/// </summary>
		DoNotMove,
		MoveToFriday,
		MoveToMonday,
		MoveToNearestWeekday
	}
}
