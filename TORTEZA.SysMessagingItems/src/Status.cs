namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Task status, numbered as the MSG task status property the reader casts from. The
	/// upper-case names are the same values as the Exchange writer calls them.
	/// </summary>
	public enum Status
	{
		NotStarted = 0,
		InProgress = 1,
		Complete = 2,
		Waiting = 3,
		Deferred = 4,
		TASK_NOTSTARTED = NotStarted,
		TASK_INPROGRESS = InProgress,
		TASK_COMPLETED = Complete,
		TASK_WAITINGFOROTHERS = Waiting,
		TASK_DEFERRED = Deferred
	}
}
