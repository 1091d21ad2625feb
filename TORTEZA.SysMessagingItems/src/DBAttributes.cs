namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Stored attribute values of the items.
	/// </summary>
	public static class DBAttributes
	{
		/// <summary>
		/// Item importance, numbered as Importance (Normal is 1).
		/// </summary>
		public enum SYS_IMPORTANCE
		{
			NORMAL = 1
		}
	}
}
