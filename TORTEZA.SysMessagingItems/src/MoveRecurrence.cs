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
		MoveToNearestWeekday,
		/// <summary>
		/// The NSF writer's names, in the same order: leave the date, keep it exact (Friday),
		/// move to the following day (Monday), move to the next workday.
		/// </summary>
		RepeatDefault = DoNotMove,
		RepeatExact = MoveToFriday,
		RepeatMoveToFollowing = MoveToMonday,
		RepeatMoveToNextWorkday = MoveToNearestWeekday
	}
}
