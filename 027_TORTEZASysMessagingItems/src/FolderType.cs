using TORTEZA.SysMessagingItems;
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public enum FolderType
	{
		/// <summary>
		/// The value 2 is skipped, so JOURNAL is 3, TASK 6 and DOCUMENT 10.
		/// </summary>
		All = 0,
		APPOINTMENT,
		JOURNAL = 3,
		NOTE,
		STICKYNOTE,
		TASK,
		CONTACT,
		CONTACTGROUP,
		OTHERS,
		DOCUMENT
	}
}
