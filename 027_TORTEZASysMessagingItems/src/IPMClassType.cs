using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Numbering starts at 1, so TASK is 6 and DOCUMENT is 10; 0 is undefined.
	/// </summary>
	public enum IPMClassType
	{
		APPOINTMENT = 1,
		CONTACT,
		JOURNAL,
		NOTE,
		STICKYNOTE,
		TASK,
		DISTRIBUTIONLIST,
		OTHERS,
		MEETING,
		DOCUMENT
	}
}
