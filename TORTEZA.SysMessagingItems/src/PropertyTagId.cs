namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Id of an image property item (EXIF tag). ImageItem reads the ids as numbers; a value
	/// that is no named member prints as digits.
	/// </summary>
	public enum PropertyTagId
	{
	}
}
