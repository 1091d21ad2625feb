/*
 * Lists file kinds as 16-bit unsigned values, numbered 0 to 4 in declared order.
 */
using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
	public enum FileType : ushort
	{
		Image = 0,
		JpegImage,
		Office,
		Pdf,
		Normal
	}
}
