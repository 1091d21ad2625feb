namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Importance values a mail's or task's int Importance is compared with by the NSF writer.
	/// Low, Normal and High are ImportanceEnum's values, which the readers set; the finer
	/// grades follow after ImportanceEnum.Medium.
	/// </summary>
	public enum ImportanceType
	{
		Low = ImportanceEnum.Low,
		Normal = ImportanceEnum.Normal,
		High = ImportanceEnum.High,
		VeryLow = ImportanceEnum.Medium + 1,
		Normal_2010,
		VeryHigh
	}
}
