/*
 * Holds one temporary mail path in a static field shared process-wide.
 */
namespace TORTEZA.MsgEngine
{
	internal class MessageClass
	{
		private static string tempMailPath;

		public static string TempMailPath
		{
			get
			{
				return tempMailPath;
			}
			set
			{
				tempMailPath = value;
			}
		}
	}
}
