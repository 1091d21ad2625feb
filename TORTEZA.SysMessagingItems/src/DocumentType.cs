/*
 * Lists document kinds; Image, the only member, is also the default value 0.
 */
using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
	public enum DocumentType
	{
		Image = 0
	}
}
