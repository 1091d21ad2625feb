/*
 * Numbers months 1 to 12, matching DateTime.Month; 0 matches no month.
 */
using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
	public enum Months
	{
		January = 1,
		February,
		March,
		April,
		May,
		June,
		July,
		August,
		September,
		October,
		November,
		December
	}
}
