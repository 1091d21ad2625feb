using System;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// This call stores the distribution list information.
	/// </summary>
	[Serializable]
	public class DistributionListID : GenericItemID
	{
		/// <summary>
		/// DistributionListID
		/// </summary>
		public string strDistributionListID;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DistributionListID()
		{ }

		/// <summary>
		/// Parameterized copy Constructor.
		/// </summary>
		/// <param name="p_objDistributionListID"></param>
		public DistributionListID(DistributionListID p_objDistributionListID)
		{
			// The folder type is copied again after the FolderID copy constructor, so the source's
			// type is kept even if that constructor does not carry it.
			m_objFolderID = new FolderID(p_objDistributionListID.m_objFolderID);
			m_objFolderID.m_FolderType = p_objDistributionListID.m_objFolderID.m_FolderType;
			// Both the generic ID and the list ID take the same value, so code reading either
			// field sees the same identifier.
			m_strGenericID = strDistributionListID = p_objDistributionListID.strDistributionListID;
		}

		/// <summary>
		/// Parameterized Constructor.
		/// </summary>
		/// <param name="p_strReaderID"></param>
		/// <param name="p_strMailboxID"></param>
		/// <param name="p_strFolderID"></param>
		/// <param name="p_strDistributionListID"></param>
		public DistributionListID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strDistributionListID)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			// This overload always marks the folder as a distribution list folder.
			m_objFolderID.m_FolderType = (int)TORTEZA.SysMessagingItems.FolderType.DL;
			m_strGenericID = strDistributionListID = p_strDistributionListID;
		}

		/// <summary>
		/// Parameterized Constructor.
		/// </summary>
		/// <param name="p_strReaderID"></param>
		/// <param name="p_strMailboxID"></param>
		/// <param name="p_strFolderID"></param>
		/// <param name="p_strDistributionListID"></param>
		/// <param name="p_objFolderType"></param>
		public DistributionListID(string p_strReaderID, string p_strMailboxID,
			string p_strFolderID, string p_strDistributionListID, FolderType p_objFolderType)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			m_objFolderID.m_FolderType = (int)p_objFolderType;
			m_strGenericID = strDistributionListID = p_strDistributionListID;
		}

		/// <summary>
		/// Get Unique ID of Distribution List
		/// This will return unique ID in this format.
		/// 
		/// ReaderId_MailboxId_FolderId_FolderType_DistributionListId
		/// </summary>
		/// <returns></returns>
		public string GetUniqueID()
		{
			string strUniqueID = string.Empty;
			strUniqueID = m_objFolderID.GetUniqueFolderID() + "_" + strDistributionListID;
			return strUniqueID;
		}

		/// <summary>
		/// Get DistributionListID Object from unique ID.
		/// </summary>
		/// <param name="p_strUniqueID"></param>
		/// <returns></returns>
		public static DistributionListID GetDistributionIDObject(string p_strUniqueID)
		{
			DistributionListID objDistributionListID = null;
			char chrDelimitor = '_';
			string strFolderID = string.Empty;
			// Input without an underscore returns null rather than throwing; a null input throws
			// here.
			if (p_strUniqueID.Contains(chrDelimitor.ToString()))
			{
				string[] strTokenArray = p_strUniqueID.Split(chrDelimitor);

				// Only exactly five tokens are accepted, so any part that itself contains an
				// underscore makes parsing fail and return null.
				if (strTokenArray.Length == 5)
				{
					objDistributionListID = new DistributionListID();
					// Everything before the last underscore is the folder part, for example
					// "R1_M1_F1_3_D9" gives folder "R1_M1_F1_3" and list ID "D9".
					strFolderID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(chrDelimitor));
					objDistributionListID.m_objFolderID = FolderID.GetFolderObject(strFolderID);
					objDistributionListID.m_strGenericID = objDistributionListID.strDistributionListID = strTokenArray[strTokenArray.Length - 1];
				}
			}
			// Null is returned for any input that is not in the five-part format.
			return objDistributionListID;
		}
	}
}
