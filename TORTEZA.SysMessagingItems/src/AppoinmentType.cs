/*
 * Names five calendar item kinds numbered 1 to 5; the default value 0 matches none of them.
 */
using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
	public enum AppoinmentType
	{
		Appoinment = 1,
		Reminder,
		Anniversary,
		AllDayEvent,
		Meeting
	}
}
