/*
 * Stores document properties, such as title, author and page, word and slide counts, on top of the
 * file-level metadata inherited from its base. Every field has a plain get/set property with no
 * checks, so values are kept exactly as given. Clone is the only member with logic: it checks the
 * source type, copies the inherited members, and then copies every property declared here.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Summary description for OfficeMetaData.
	/// </summary>
	[Serializable]
	public class OfficeMetaData: MetaDataProperties
	{
		#region data members
		/// <summary>
		/// String fields start as null and numeric fields at 0, so an unset value reads back as
		/// null or 0 rather than as an empty string. With [Serializable], binary serialization
		/// records these private fields by name, so renaming one stops data saved under the old
		/// name from loading into it.
		/// </summary>
		private	string m_strTitle = null;
		private	string m_strAuthor = null;
		private	string m_strSubject = null;
		private	string m_strApplication = null;
		private	string m_strKeywords = null;
		private	string m_strLastAuthor = null;
		private	string m_strCategories = null;
		private	string m_strComments = null;
		private	string m_strLastSavedBy = null;
		private string m_strRevisionNumber = null;
		private	string m_strVersionNumber = null;
		private	string m_strProgramName = null;
		private string m_strCompany = null;
		private string m_strManager = null;
		/// <summary>
		/// The creation date and the last-saved date are kept as text and are never parsed here,
		/// unlike m_dtLastPrinted.
		/// </summary>
		private string m_strContentCreated = null;
		private string m_strDateLastSaved = null;
		/// <summary>
		/// This field has no initializer, so it holds default(DateTime), which is
		/// DateTime.MinValue, until it is set.
		/// </summary>
		private DateTime m_dtLastPrinted;
		/// <summary>
		/// This class does not fix the unit of the editing time; it stores whatever integer the
		/// caller supplies.
		/// </summary>
		private	int m_intTotalEditingTime = 0;
		private string m_strContentStatus = null;
		private string m_strContentType = null;
		/// <summary>
		/// All count fields are plain ints with no range checks, so negative values are accepted as
		/// given.
		/// </summary>
		private int m_intPages = 0;
		private int m_intWordCount = 0;
		private	int m_intCharacterCount = 0;
		private int m_intCharacterCountwithSpaces = 0;
		private	int m_intByteCount = 0;
		private int m_intLineCount = 0;
		private	int m_intParagraphCount = 0;
		private int m_intSlideCount = 0;
		private	int m_intNoteCount = 0;
		private	int m_intHiddenSlideCount = 0;
		private	int m_intMultimediaClipCount = 0;
		private string m_strTemplate = null;
		private string m_strScale = null;
		private	bool m_bLinksDirty = false;
		private string m_strLangauge = null;
		private string m_strPresnetaionFormat = null;
		private bool m_bIsShared = false;
		#endregion

		#region properties
		public string Title
		{
			get{return m_strTitle;}
			set{m_strTitle = value;}
		}
		public string Author
		{
			get{return m_strAuthor;}
			set{m_strAuthor = value;}
		}
		public string Subject
		{
			get{return m_strSubject;}
			set{m_strSubject = value;}
		}
		public string Application
		{
			get{return m_strApplication;}
			set{m_strApplication = value;}
		}
		public string Keywords
		{
			get{return m_strKeywords;}
			set{m_strKeywords = value;}
		}
		public string LastAuthor
		{
			get{return m_strLastAuthor;}
			set{m_strLastAuthor = value;}
		}
		public string Categories
		{
			get{return m_strCategories;}
			set{m_strCategories = value;}
		}
		public string Comments
		{
			get{return m_strComments;}
			set{m_strComments = value;}
		}
		public string LastSavedBy
		{
			get{return m_strLastSavedBy;}
			set{m_strLastSavedBy = value;}
		}
		public string RevisionNumber
		{
			get{return m_strRevisionNumber;}
			set{m_strRevisionNumber = value;}
		}
		public string VersionNumber
		{
			get{return m_strVersionNumber;}
			set{m_strVersionNumber = value;}
		}
		public string ProgramName
		{
			get{return m_strProgramName;}
			set{m_strProgramName = value;}
		}
		public string Company
		{
			get{return m_strCompany;}
			set{m_strCompany = value;}
		}
		public string Manager
		{
			get{return m_strManager;}
			set{m_strManager = value;}
		}
		public string ContentCreated
		{
			get{return m_strContentCreated;}
			set{m_strContentCreated = value;}
		}
		public string DateLastSaved
		{
			get{return m_strDateLastSaved;}
			set{m_strDateLastSaved = value;}
		}
		/// <summary>
		/// A caller cannot tell an unset LastPrinted from one that was set to DateTime.MinValue.
		/// </summary>
		public DateTime LastPrinted
		{
			get{return m_dtLastPrinted;}
			set{m_dtLastPrinted = value;}
		}
		public int TotalEditingTime
		{
			get{return m_intTotalEditingTime;}
			set{m_intTotalEditingTime = value;}
		}
		public string ContentStatus
		{
			get{return m_strContentStatus;}
			set{m_strContentStatus = value;}
		}
		public string ContentType
		{
			get{return m_strContentType;}
			set{m_strContentType = value;}
		}
		public int Pages
		{
			get{return m_intPages;}
			set{m_intPages = value;}
		}
		public int WordCount
		{
			get{return m_intWordCount;}
			set{m_intWordCount = value;}
		}
		public int CharacterCount
		{
			get{return m_intCharacterCount;}
			set{m_intCharacterCount = value;}
		}
		public int CharacterCountwithSpaces
		{
			get{return m_intCharacterCountwithSpaces;}
			set{m_intCharacterCountwithSpaces = value;}
		}
		public int ByteCount
		{
			get{return m_intByteCount;}
			set{m_intByteCount = value;}
		}
		public int LineCount
		{
			get{return m_intLineCount;}
			set{m_intLineCount = value;}
		}
		public int ParagraphCount
		{
			get{return m_intParagraphCount;}
			set{m_intParagraphCount = value;}
		}
		public int SlideCount
		{
			get{return m_intSlideCount;}
			set{m_intSlideCount = value;}
		}
		public int NoteCount
		{
			get{return m_intNoteCount;}
			set{m_intNoteCount = value;}
		}
		public int HiddenSlideCount
		{
			get{return m_intHiddenSlideCount;}
			set{m_intHiddenSlideCount = value;}
		}
		public int MultimediaClipCount
		{
			get{return m_intMultimediaClipCount;}
			set{m_intMultimediaClipCount = value;}
		}
		public string Template
		{
			get{return m_strTemplate;}
			set{m_strTemplate = value;}
		}
		public string Scale
		{
			get{return m_strScale;}
			set{m_strScale = value;}
		}
		public bool LinksDirty
		{
			get{return m_bLinksDirty;}
			set{m_bLinksDirty = value;}
		}
		public string Langauge
		{
			get{return m_strLangauge;}
			set{m_strLangauge = value;}
		}
		public string PresnetaionFormat
		{
			get{return m_strPresnetaionFormat;}
			set{m_strPresnetaionFormat = value;}
		}
		public bool IsShared
		{
			get{return m_bIsShared;}
			set{m_bIsShared = value;}
		}
		#endregion


		/// <summary>
		/// Copies the source into this instance field by field and returns false whenever it
		/// returns normally. A source of the wrong type is reported only through the exception.
		/// </summary>
		public virtual bool Clone(object p_MetaDataProperties)
		{
			try
			{
				// Null fails the is test, so a null argument also throws the type mismatch
				// exception. An instance of a class derived from OfficeMetaData passes the test,
				// and only the members declared here and in the base are copied.
				if(p_MetaDataProperties is OfficeMetaData)
				{
					OfficeMetaData objOfficeMetaData = p_MetaDataProperties as OfficeMetaData;
					// Inherited members are copied first through their properties, so any logic in
					// those setters runs for each value.
					this.Extension = objOfficeMetaData.Extension;
					this.FileName = objOfficeMetaData.FileName;
					this.IsHidden = objOfficeMetaData.IsHidden;
					this.IsReadOnly = objOfficeMetaData.IsReadOnly;
					this.LastAccessTimeDate = objOfficeMetaData.LastAccessTimeDate;
					this.LastModifiedDate = objOfficeMetaData.LastModifiedDate;
					// When the source has extra properties, a new dictionary is built from its
					// pairs, so later changes to either dictionary do not affect the other. When
					// the source has none, this instance keeps its own dictionary as it was
					// instead of having it cleared.
					if(objOfficeMetaData.m_ExtraProperty != null)
						this.m_ExtraProperty = new System.Collections.Generic.Dictionary<string, string>(objOfficeMetaData.m_ExtraProperty);
					this.Size = objOfficeMetaData.Size;
					this.Attributes = objOfficeMetaData.Attributes;
					this.AttchmentType = objOfficeMetaData.AttchmentType;
					this.CreationDate = objOfficeMetaData.CreationDate;

					// The reference fields copied from here on are strings, and strings are
					// immutable, so sharing them leaves no mutable state shared between the two
					// objects.
					this.Title = objOfficeMetaData.Title;
					this.Author = objOfficeMetaData.Author;
					this.Subject = objOfficeMetaData.Subject;
					this.Application = objOfficeMetaData.Application;
					this.Keywords = objOfficeMetaData.Keywords;
					this.LastAuthor = objOfficeMetaData.LastAuthor;
					this.Categories = objOfficeMetaData.Categories;
					this.Comments = objOfficeMetaData.Comments;
					this.LastSavedBy = objOfficeMetaData.LastSavedBy;
					this.RevisionNumber = objOfficeMetaData.RevisionNumber;
					this.VersionNumber = objOfficeMetaData.VersionNumber;
					this.ProgramName = objOfficeMetaData.ProgramName;
					this.Company = objOfficeMetaData.Company;
					this.Manager = objOfficeMetaData.Manager;
					this.ContentCreated = objOfficeMetaData.ContentCreated;
					this.DateLastSaved = objOfficeMetaData.DateLastSaved;
					this.LastPrinted = objOfficeMetaData.LastPrinted;
					this.TotalEditingTime = objOfficeMetaData.TotalEditingTime;
					this.ContentStatus = objOfficeMetaData.ContentStatus;
					this.ContentType = objOfficeMetaData.ContentType;
					this.Pages = objOfficeMetaData.Pages;
					this.WordCount = objOfficeMetaData.WordCount;
					this.CharacterCount = objOfficeMetaData.CharacterCount;
					this.CharacterCountwithSpaces = objOfficeMetaData.CharacterCountwithSpaces;
					this.ByteCount = objOfficeMetaData.ByteCount;
					this.LineCount = objOfficeMetaData.LineCount;
					this.ParagraphCount = objOfficeMetaData.ParagraphCount;
					this.SlideCount = objOfficeMetaData.SlideCount;
					this.NoteCount = objOfficeMetaData.NoteCount;
					this.HiddenSlideCount = objOfficeMetaData.HiddenSlideCount;
					this.MultimediaClipCount = objOfficeMetaData.MultimediaClipCount;
					this.Template = objOfficeMetaData.Template;
					this.Scale = objOfficeMetaData.Scale;
					this.LinksDirty = objOfficeMetaData.LinksDirty;
					this.Langauge = objOfficeMetaData.Langauge;
					this.PresnetaionFormat = objOfficeMetaData.PresnetaionFormat;
					this.IsShared = objOfficeMetaData.IsShared;
					// FileAttributes, Type and IsArchive are also inherited members, but they are
					// copied last, after the members declared here.
					this.FileAttributes = objOfficeMetaData.FileAttributes;
					this.Type = objOfficeMetaData.Type;
					this.IsArchive = objOfficeMetaData.IsArchive;
				}
				else
				{
					// The handler just below catches this exception and throws it again, so
					// callers receive this same exception object.
					throw new Exception("metaDataProperties type is not matching.");
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			// This line is reached only after a successful copy.
			return false;
		}	
	}
}
