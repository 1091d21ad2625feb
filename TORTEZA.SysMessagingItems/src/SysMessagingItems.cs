/*
 * Holds file metadata in a serializable object, with a separate holder for a SHA-256 text value,
 * plus a set of request-name string constants. A MetaDataProperties can be made empty, built as a
 * copy of another, or overwritten from another through Clone. The two copy paths do not copy the
 * same fields. The constructor skips FileAttributes, Type, IsArchive and FileType. Clone copies
 * the first three but not the FileType string. Neither path copies object_hashProprties, so each
 * instance keeps the HashValues it got when built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public class MetaDataProperties
	{
		public MetaDataProperties()
		{
			// Every constructor gives the instance its own HashValues, so the field starts
			// non-null and is never shared with a copy source.
			object_hashProprties = new HashValues();
		}

		/// <summary>
		/// A null argument makes the first property read throw a NullReferenceException, which the
		/// catch block rethrows.
		/// </summary>
		public MetaDataProperties(MetaDataProperties p_MetaDataProperties)
		{
			object_hashProprties = new HashValues();
			try
			{
				Extension = p_MetaDataProperties.Extension;
				FileName = p_MetaDataProperties.FileName;
				IsHidden = p_MetaDataProperties.IsHidden;
				IsReadOnly = p_MetaDataProperties.IsReadOnly;
				LastAccessTimeDate = p_MetaDataProperties.LastAccessTimeDate;
				LastModifiedDate = p_MetaDataProperties.LastModifiedDate;
				// When the source has no extra-property dictionary, the new instance's field stays
				// null. Otherwise it gets a new dictionary with the same entries, so later adds or
				// removes on either side do not reach the other.
				if (p_MetaDataProperties.m_ExtraProperty != null)
				{
					m_ExtraProperty = new Dictionary<string, string>(p_MetaDataProperties.m_ExtraProperty);
				}
				Size = p_MetaDataProperties.Size;
				Attributes = p_MetaDataProperties.Attributes;
				AttchmentType = p_MetaDataProperties.AttchmentType;
				CreationDate = p_MetaDataProperties.CreationDate;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Overwrites this instance's fields from another MetaDataProperties. Any other argument,
		/// including null, fails the type test and raises an exception with a type-mismatch
		/// message.
		/// </summary>
		public virtual bool Clone(object p_MetaDataProperties)
		{
			try
			{
				if (p_MetaDataProperties is MetaDataProperties)
				{
					MetaDataProperties metaDataProperties = p_MetaDataProperties as MetaDataProperties;
					Extension = metaDataProperties.Extension;
					FileName = metaDataProperties.FileName;
					IsHidden = metaDataProperties.IsHidden;
					IsReadOnly = metaDataProperties.IsReadOnly;
					LastAccessTimeDate = metaDataProperties.LastAccessTimeDate;
					LastModifiedDate = metaDataProperties.LastModifiedDate;
					// If the source dictionary is null, the target keeps whatever dictionary it
					// already had. Its old entries are then neither cleared nor replaced.
					if (metaDataProperties.m_ExtraProperty != null)
					{
						m_ExtraProperty = new Dictionary<string, string>(metaDataProperties.m_ExtraProperty);
					}
					Size = metaDataProperties.Size;
					Attributes = metaDataProperties.Attributes;
					AttchmentType = metaDataProperties.AttchmentType;
					CreationDate = metaDataProperties.CreationDate;
					FileAttributes = metaDataProperties.FileAttributes;
					Type = metaDataProperties.Type;
					IsArchive = metaDataProperties.IsArchive;
				}
				else
				{
					Exception ex = new Exception("metaDataProperties type is not matching.");
					throw ex;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			// Only reached after a successful copy, so success returns false and failure always
			// surfaces as an exception.
			return false;
		}

		public string Extension
		{
			get
			{
				return ext;
			}
			set
			{
				ext = value;
			}
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		public DateTime CreationDate
		{
			get
			{
				return createdOn;
			}
			set
			{
				createdOn = value;
			}
		}

		public DateTime LastModifiedDate
		{
			get
			{
				return lastModifiedOn;
			}
			set
			{
				lastModifiedOn = value;
			}
		}

		public DateTime LastAccessTimeDate
		{
			get
			{
				return lastAccessedOn;
			}
			set
			{
				lastAccessedOn = value;
			}
		}

		public long Size
		{
			get
			{
				return size;
			}
			set
			{
				size = value;
			}
		}

		/// <summary>
		/// Stored apart from the nullable Type property. Both use the FileType enum, but setting
		/// one leaves the other unchanged.
		/// </summary>
		public FileType AttchmentType
		{
			get
			{
				return attchmentType;
			}
			set
			{
				attchmentType = value;
			}
		}

		public bool IsHidden
		{
			get
			{
				return isHidden;
			}
			set
			{
				isHidden = value;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return isReadOnly;
			}
			set
			{
				isReadOnly = value;
			}
		}

		public bool IsArchive
		{
			get
			{
				return isArchive;
			}
			set
			{
				isArchive = value;
			}
		}

		public FileAttributes Attributes
		{
			get
			{
				return attributes;
			}
			set
			{
				attributes = value;
			}
		}

		/// <summary>
		/// Integer value kept in its own field, independent of the Attributes enum property.
		/// Nothing here keeps the two in step.
		/// </summary>
		public int FileAttributes
		{
			get
			{
				return iFileAttributes;
			}
			set
			{
				iFileAttributes = value;
			}
		}

		/// <summary>
		/// Plain string, separate from the enum-typed AttchmentType and Type properties, and copied
		/// by neither the copy constructor nor Clone.
		/// </summary>
		public string FileType
		{
			get
			{
				return fileType;
			}
			set
			{
				fileType = value;
			}
		}

		public FileType? Type
		{
			get
			{
				return fileTypeEnum;
			}
			set
			{
				fileTypeEnum = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ext;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string fileName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime createdOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime lastModifiedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime lastAccessedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long size;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FileType attchmentType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isHidden;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isReadOnly;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isArchive;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FileAttributes attributes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int iFileAttributes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string fileType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FileType? fileTypeEnum;

		public Dictionary<string, string> m_ExtraProperty;

		public HashValues object_hashProprties;
	}

	[Serializable]
	public class HashValues
	{
		public HashValues()
		{
		}

		public string SHA256
		{
			get
			{
				return m_sha256Proprty;
			}
			set
			{
				m_sha256Proprty = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_sha256Proprty;
	}

	/// <summary>
	/// Request names as string constants; every value begins with a colon.
	/// </summary>
	public class ClientRequest
	{
		public const string INDEX = ":INDEX";

		public const string RESET = ":ResetVariables";

		public const string LOAD_DLL = ":LoadDll";

		public const string SEARCH = ":Search";

		public const string CREATE = ":CreateInstance";

		public const string IS_INSTANTIATED = ":IsSearchObjectInstantiated";

		public const string GETLIST_OF_FIELDS = ":GetListOfFieldsForIndexing";

		public const string GETLIST_FROM_XML = ":GetDllNameAndCategoryFromXmlFile";

		public const string PARAMS = ":PARAMS";
	}
}
