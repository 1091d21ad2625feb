namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Storage type of an image property item (System.Drawing.Imaging.PropertyItem.Type), as
	/// ImageItem dispatches on it.
	/// </summary>
	public enum PropertyTagType
	{
		Byte = 1,
		ASCII = 2,
		Int16 = 3,
		Int32 = 4,
		Rational = 5,
		Undefined = 7,
		SLONG = 9,
		SRational = 10
	}
}
