/*
 * Stores PDF document properties, such as title, producer, version, page count and PDF-level
 * dates, next to the file-level metadata inherited from its base. Clone copies all of them from
 * another instance.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Summary description for PDFProperties.
	/// </summary>
	[Serializable]
	public class PDFProperties : MetaDataProperties
	{
		#region data members
		/// <summary>
		/// The fields are public and each property only wraps one of them, so reads and writes
		/// through either path reach the same storage.
		/// </summary>
		public string title;
		public string author;
		public string subject;
		public string keywords;
		public string application;
		public string pdfProducer;
		public Boolean fastWebView;
		public string pdfVersion;
		public string information;
		/// <summary>
		/// Left unset, these dates hold DateTime.MinValue. They are separate from the inherited
		/// CreationDate and LastModifiedDate.
		/// </summary>
		public DateTime pDFCreationDate;
		public DateTime pDFModificationDate;
		public int pDFPages;
		#endregion

		#region properties
		public string Title
		{
			get{return title;}
			set{title = value;}
		}
		public string Author
		{
			get{return author;}
			set{author = value;}
		}
		public string Subject
		{
			get{return subject;}
			set{subject = value;}
		}
		public string Keywords
		{
			get{return keywords;}
			set{keywords = value;}
		}
		public string Application
		{
			get{return application;}
			set{application = value;}
		}
		public string PdfProducer
		{
			get{return pdfProducer;}
			set{pdfProducer = value;}
		}
		public bool FastWebView
		{
			get{return fastWebView;}
			set{fastWebView = value;}
		}
		public string PdfVersion
		{
			get{return pdfVersion;}
			set{pdfVersion = value;}
		}
		public string Information
		{
			get{return information;}
			set{information = value;}
		}
		public DateTime PDFCreationDate
		{
			get{return pDFCreationDate;}
			set{pDFCreationDate = value;}
		}
		public DateTime PDFModificationDate
		{
			get{return pDFModificationDate;}
			set{pDFModificationDate = value;}
		}
		public int PDFPages
		{
			get{return pDFPages;}
			set{pDFPages = value;}
		}
		#endregion

		/// <summary>
		/// Works like OfficeMetaData.Clone: an argument that is null or not a PDFProperties throws,
		/// a match copies the inherited members and then every member declared here, and the return
		/// value is false.
		/// </summary>
		public virtual bool Clone(object p_MetaDataProperties)
		{
			try
			{
				if(p_MetaDataProperties is PDFProperties)
				{
					PDFProperties oPDF = p_MetaDataProperties as PDFProperties;
					this.Extension = oPDF.Extension;
					this.FileName = oPDF.FileName;
					this.IsHidden = oPDF.IsHidden;
					this.IsReadOnly = oPDF.IsReadOnly;
					this.LastAccessTimeDate = oPDF.LastAccessTimeDate;
					this.LastModifiedDate = oPDF.LastModifiedDate;
					// When the source has no dictionary, this instance keeps its own. Otherwise a
					// new dictionary is built from the source's pairs.
					if(oPDF.m_ExtraProperty != null)
						this.m_ExtraProperty = new System.Collections.Generic.Dictionary<string, string>(oPDF.m_ExtraProperty);
					this.Size = oPDF.Size;
					this.Attributes = oPDF.Attributes;
					this.AttchmentType = oPDF.AttchmentType;
					this.CreationDate = oPDF.CreationDate;

					this.Title = oPDF.Title;
					this.Author = oPDF.Author;
					this.Subject = oPDF.Subject;
					this.Keywords = oPDF.Keywords;
					this.Application = oPDF.Application;
					// Reads the field directly rather than the property, which returns the same
					// value.
					this.PdfProducer = oPDF.pdfProducer;
					this.FastWebView = oPDF.FastWebView ;
					this.PdfVersion = oPDF.PdfVersion ;
					this.Information = oPDF.Information ;
					this.PDFCreationDate = oPDF.PDFCreationDate ;
					this.PDFModificationDate = oPDF.PDFModificationDate ;
					this.PDFPages = oPDF.PDFPages ;
					this.FileAttributes = oPDF.FileAttributes;
					this.Type = oPDF.Type;
					this.IsArchive = oPDF.IsArchive;
				}
				else
				{
					// The handler below catches this exception and throws it again unchanged.
					throw new Exception("metaDataProperties type is not matching.");
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return false;
		}	
		
	}
}
