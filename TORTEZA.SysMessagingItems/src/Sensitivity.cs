namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// The names the MSG reader gives the MAPI importance and sensitivity values (PR_IMPORTANCE
	/// 0 to 2, PR_SENSITIVITY 0 to 3); the items hold them as int.
	/// </summary>
	public enum ImportanceEnum
	{
		Low,
		Normal,
		High,
		Medium
	}

	public enum IPMImportance
	{
		IPM_LOW,
		IPM_NORMAL,
		IPM_HIGH
	}

	public enum Sensitivity
	{
		Normal,
		Personal,
		Private,
		Confidential
	}

	public enum SensitivityDegree
	{
		None,
		Personal,
		Private,
		Company
	}

	public enum IPMSensitivity
	{
		IPM_Normal,
		IPM_Personal,
		IPM_Private,
		IPM_Confidential
	}
}
