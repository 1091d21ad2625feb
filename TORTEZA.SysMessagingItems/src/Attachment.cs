/*
 * Holds one attachment's content and descriptive data as a serializable record whose properties
 * read and write private fields with no checks. Clone copies field values from another Attachment
 * into this one. CloneAttachments runs Clone on a fresh instance for each element of a list to
 * build a parallel list. Copies share reference-typed values, such as byte arrays and the embedded
 * message, with their source. Dispose sets fifteen reference-typed properties to null and leaves
 * numbers, flags and dates unchanged.
 */
using System;
using System.Collections;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
    public class Attachment : GenericEntity, IDisposable
    {
		private bool m_Hidden;
		private bool m_AttachmentContactPhoto;
		private bool m_bIsIndexed;

		private bool m_bIsBookmarked;
		private int  m_attachmentNo;
		private bool m_bEmbedded;
		private bool m_bOLEObject;
		/// <summary>
		/// Raw attachment content, exposed as AsArray. Clone assigns this same array to the copy,
		/// so writing into its elements changes both objects.
		/// </summary>
		private byte[] m_Data;
		private byte[] m_AdditionalInfo;
		private DateTime m_CreationTime;
		private DateTime m_LastModificationTime;
		private DateTime m_ExceptionEndTime;
		private DateTime m_ExceptionStartTime;		
		private int  m_FileSize;
		private int  m_Position;
		private int  m_Type;
		private int m_MIMESeq;
		private int  m_AttachmentLinkID;
		private long m_Flags;

		/// <summary>
		/// Typed as object, so any value may be stored here. Clone passes the same reference to the
		/// copy, and Dispose leaves it set.
		/// </summary>
		private object m_ExtraMailProperties;

		private string m_strAttachmentPath;
		private AttachmentID m_attachmentID;
		private object m_EmbeddedMessage;
		private int m_iEmbeddedMessageType;

		private string m_DisplayName;
		private string m_FileName;
		private string m_FileNameLong;
		private string m_MIMEEncoding;
		private string m_PathName;
		private string m_PathNameLong;
		private string m_ContentID;
		private string m_ContentBase;
		private string m_ContentLocation;
		private string m_Extension;
		/// <summary>
		/// The IsEmbeded property reads and writes this field. m_bEmbedded above is a separate
		/// field with no property, and Clone is the only member shown that assigns it.
		/// </summary>
		private bool m_bEmbeded;
		private MetaDataProperties m_FileProperties;
		private string m_strSourceFileName;
		public string SourceFileName
		{
			get { return m_strSourceFileName; }
			set { m_strSourceFileName = value; }
		}
		private string m_AttachUniqueID;
		public string AttachUniqueID
		{
			get { return m_AttachUniqueID; }
			set { m_AttachUniqueID = value; }
		}
		public bool IsIndexed
		{
			get	{ return m_bIsIndexed; }
			set	{ m_bIsIndexed = value; }
		}		
		public string Attachment_Path
		{
			get { return m_strAttachmentPath; }
			set { m_strAttachmentPath = value; }
		}
		public AttachmentID Attachment_ID
		{
			get { return m_attachmentID; }
			set { m_attachmentID = value; }
		}
		public object ExtraMailProperties
		{
			get { return m_ExtraMailProperties; }
			set { m_ExtraMailProperties = value; }
		}
		public object EmbeddedMessage
		{
			get { return m_EmbeddedMessage; }
			set { m_EmbeddedMessage = value; }
		}

		public int EmbeddedMessageType
		{
			get { return m_iEmbeddedMessageType; }
			set { m_iEmbeddedMessageType = value; }
		}
		public int AttachmentNo
		{
			get { return m_attachmentNo; }
			set { m_attachmentNo = value; }
		}
		public bool IsOLEObject
		{
			get { return m_bOLEObject; }
			set { m_bOLEObject = value; }
		}
		public int MIMESeq
		{
			get { return m_MIMESeq; }
			set { m_MIMESeq = value; }
		}		
		public string MIMEEncoding
		{
			get { return m_MIMEEncoding; }
			set { m_MIMEEncoding = value; }
		}
		public bool IsBookmarked
		{
			get { return m_bIsBookmarked; }
			set { m_bIsBookmarked = value; }
		}
		/// <summary>
		/// Returns and stores the array itself rather than a copy, so a caller that changes its
		/// elements changes this attachment's content.
		/// </summary>
		public byte[] AsArray
		{
			get{return m_Data;}
			set{m_Data=value;}
		}

		public DateTime CreationTime
		{
			get{return m_CreationTime;}
			set{m_CreationTime=value;}
		}
		public string DisplayName
		{
			get{return m_DisplayName;}
			set{m_DisplayName=value;}
		}
		public string FileName
		{
			get{return m_FileName;}
			set{m_FileName=value;}
		}
		public string ContentID
		{
			get{return m_ContentID;}
			set{m_ContentID=value;}
		}
		public int FileSize
		{
			get{return m_FileSize;}
			set{m_FileSize=value;}
		}
		public int AttachmentLinkID
		{
			get{return m_AttachmentLinkID;}
			set{m_AttachmentLinkID=value;}
		}
		public bool Hidden
		{
			get{return m_Hidden;}
			set{m_Hidden=value;}
		}		
		public bool AttachmentContactPhoto
		{
			get{return m_AttachmentContactPhoto;}
			set{m_AttachmentContactPhoto=value;}
		}
		public bool IsEmbeded
		{
			get{return m_bEmbeded;}
			set{m_bEmbeded=value;}
		}
		public DateTime LastModificationTime
		{
			get{return m_LastModificationTime;}
			set{m_LastModificationTime=value;}
		}
		public string PathName
		{
			get{return m_PathName;}
			set{m_PathName=value;}
		}
		public int Position
		{
			get{return m_Position;}
			set{m_Position=value;}
		}
		public int Type
		{
			get{return m_Type;}
			set{m_Type=value;}
		}
		public string FileNameLong
		{
			get { return m_FileNameLong; }
			set { m_FileNameLong = value; }
		}
		public string PathNameLong
		{
			get { return m_PathNameLong; }
			set { m_PathNameLong = value; }
		}
		public string ContentBase
		{
			get{return m_ContentBase;}
			set{m_ContentBase=value;}
		}
		public string ContentLocation
		{
			get{return m_ContentLocation;}
			set{m_ContentLocation=value;}
		}
		public string Extension
		{
			get{return m_Extension;}
			set{m_Extension=value;}
		}
		public byte[] AdditionalInfo
		{
			get{return m_AdditionalInfo;}
			set{m_AdditionalInfo=value;}
		}
		public DateTime ExceptionEndTime
		{
			get{return m_ExceptionEndTime;}
			set{m_ExceptionEndTime=value;}
		}
		public DateTime ExceptionStartTime
		{
			get{return m_ExceptionStartTime;}
			set{m_ExceptionStartTime=value;}
		}
		public long Flags
		{
			get{return m_Flags;}
			set{m_Flags=value;}
		}		
		public MetaDataProperties FileMetaDataProperties
		{
			get { return m_FileProperties; }
			set { m_FileProperties = value; }
		}
		private string m_Category;
		public string Category
		{
			set { m_Category = value; }
			get { return m_Category; }
		}
		private string m_strSourceFilePath;
		public string SourceFilePath
		{
			set { m_strSourceFilePath = value; }
			get { return m_strSourceFilePath; }
		}
		/// <summary>
		/// Sets the string, array and ID properties below to null. ExtraMailProperties,
		/// FileMetaDataProperties, SourceFileName, SourceFilePath, Category and AttachUniqueID keep
		/// their values. The object can still be used afterwards, with the cleared properties
		/// reading null.
		/// </summary>
		public virtual void Dispose()
		{
			
			if(this != null)
			{
				
				AdditionalInfo  = null;
				AsArray         = null;
				Attachment_ID   = null;
				Attachment_Path = null;
				ContentBase     = null;
				ContentID       = null;
				ContentLocation = null;
				DisplayName     = null;	
				EmbeddedMessage = null;
				Extension       = null;
				FileName        = null;
				FileNameLong    = null;
				MIMEEncoding    = null;
				PathName        = null;
				PathNameLong    = null;
			}
		}

		/// <summary>
		/// Returns null for a null list; otherwise it returns a new ArrayList holding one new
		/// Attachment per element, in the same order, each filled by Clone. A null element yields
		/// an Attachment with constructor defaults, because Clone swallows its own
		/// NullReferenceException. An element that is not an Attachment throws
		/// InvalidCastException, which ends the loop and is swallowed, so the caller gets only the
		/// items copied before it.
		/// </summary>
		public ArrayList CloneAttachments(ArrayList p_arrAttachments)
		{
			ArrayList arrAttach = null;

			if(p_arrAttachments == null)
				return arrAttach;

			try
			{
				arrAttach = new ArrayList();

				foreach(Attachment objAttach in p_arrAttachments)
				{
					Attachment objMyAttach = new Attachment();
					objMyAttach.Clone(objAttach);
					arrAttach.Add(objMyAttach);
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				p_arrAttachments = null;
			}

			return arrAttach;
		}

		/// <summary>
		/// Copies field values from p_oAttachment into this instance. IsIndexed, IsBookmarked,
		/// AttachUniqueID, Category, SourceFilePath and SourceFileName are not copied and keep this
		/// instance's values. A null argument throws on the first read, before any assignment; the
		/// catch swallows it, so nothing changes.
		/// </summary>
		public bool Clone(Attachment p_oAttachment)
		{
			bool bRetVal = false;

			try
			{
                IsOLEObject = p_oAttachment.IsOLEObject;

				// Array and object fields are assigned by reference, so the copy shares m_Data,
				// m_AdditionalInfo, m_EmbeddedMessage, m_ExtraMailProperties, m_FileProperties and
				// the AttachmentID with its source. Strings are immutable, so sharing them cannot
				// carry changes between the two.
				this.m_strAttachmentPath		= p_oAttachment.m_strAttachmentPath;
				this.m_attachmentID				= p_oAttachment.m_attachmentID;
				this.m_EmbeddedMessage			= p_oAttachment.m_EmbeddedMessage;
				this.m_iEmbeddedMessageType		= p_oAttachment.m_iEmbeddedMessageType;
				this.m_FileSize					= p_oAttachment.m_FileSize;
				this.m_Position					= p_oAttachment.m_Position;
				this.m_Type						= p_oAttachment.m_Type;
				this.m_attachmentNo				= p_oAttachment.m_attachmentNo;
				this.m_MIMESeq					= p_oAttachment.m_MIMESeq;
				this.m_AttachmentLinkID			= p_oAttachment.m_AttachmentLinkID;
				this.m_Hidden					= p_oAttachment.m_Hidden;
				this.m_AttachmentContactPhoto	= p_oAttachment.m_AttachmentContactPhoto;
				this.m_bEmbedded				= p_oAttachment.m_bEmbedded;
				this.m_Data						= p_oAttachment.m_Data;
				this.m_DisplayName				= p_oAttachment.m_DisplayName;
				this.m_FileName					= p_oAttachment.m_FileName;
				this.m_FileNameLong				= p_oAttachment.m_FileNameLong;
				this.m_MIMEEncoding				= p_oAttachment.m_MIMEEncoding;
				this.m_PathName					= p_oAttachment.m_PathName;
				this.m_PathNameLong				= p_oAttachment.m_PathNameLong;
				this.m_ContentID				= p_oAttachment.m_ContentID;
				this.m_ContentBase				= p_oAttachment.m_ContentBase;
				this.m_ContentLocation			= p_oAttachment.m_ContentLocation;
				this.m_Extension				= p_oAttachment.m_Extension;
				this.m_AdditionalInfo			= p_oAttachment.m_AdditionalInfo;
				this.m_CreationTime				= p_oAttachment.m_CreationTime;
				this.m_LastModificationTime		= p_oAttachment.m_LastModificationTime;
				this.m_ExceptionEndTime			= p_oAttachment.m_ExceptionEndTime;
				this.m_ExceptionStartTime		= p_oAttachment.m_ExceptionStartTime;
				this.m_Flags					= p_oAttachment.m_Flags;
				this.m_bEmbeded					= p_oAttachment.m_bEmbeded;
				this.m_ExtraMailProperties		= p_oAttachment.m_ExtraMailProperties;
				this.m_FileProperties			= p_oAttachment.m_FileProperties;
			}
			catch(Exception)
			{
			}

			return bRetVal;
		}
        /// <summary>
        /// SourceFilePath and Category start as empty strings. Every other string, array and object
        /// field starts null, numbers start at zero, flags start false and dates start at
        /// DateTime.MinValue.
        /// </summary>
        public Attachment()
        {
			m_bIsIndexed					= false;
			m_bIsBookmarked					= false;
			m_ExtraMailProperties			= null;
			m_AttachUniqueID				= null;
			m_strSourceFilePath             = string.Empty;
			m_Category                      = string.Empty;
        }
	}
}
