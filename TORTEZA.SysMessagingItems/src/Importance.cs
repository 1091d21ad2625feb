/*
 * Ranks importance as Low 0, Normal 1 and High 2, so an unset value reads as Low.
 */
using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
	public enum Importance
	{
		Low,
		Normal,
		High
	}
}
