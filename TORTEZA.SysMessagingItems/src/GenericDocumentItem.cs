/*
 * Defines the serializable data shapes for stored documents: an abstract identifier that ties an
 * item to a folder, a flat metadata record, and an abstract document base class. GenericItemID
 * builds a composite key from its folder's unique ID and its own ID. ProeprtyData holds per-file
 * metadata as nullable values, and keeps dictionary-typed members out of XML serialization.
 * GenericDocumentItem extends GenericEntity with size, location, name, timestamp and type state,
 * and leaves Clone to subclasses.
 */
using System;
using System.Xml.Serialization;

namespace TORTEZA.SysMessagingItems
{
    #region IDClasses

    /// <summary>
    /// Pairs a folder reference with a per-item identifier; concrete subclasses supply the rest of
    /// the identity.
    /// </summary>
    [Serializable()]
    public abstract class GenericItemID
    {
        public FolderID m_objFolderID;
        public string m_strGenericID;
        public string m_strUniqueGenericID;

        /// <summary>
        /// Joins the folder's unique ID and m_strGenericID with an underscore, so folder ID "F1"
        /// and generic ID "42" give "F1_42". m_objFolderID must be set first, or the call throws
        /// NullReferenceException.
        /// </summary>
        public string GetUniqueID()
        {
            string strID = String.Empty;
            strID = m_objFolderID.GetUniqueFolderID() + "_" + m_strGenericID;
            return strID;
        }
    }
    #endregion

    #region ProperyClasses

    /// <summary>
    /// Flat metadata record. Most value-type members are Nullable so that "not supplied" stays
    /// distinct from false or zero.
    /// </summary>
    [Serializable()]
    public class ProeprtyData
    {
        /// <summary>
        /// XmlSerializer cannot serialize Dictionary types, so this member is skipped and lost on
        /// an XML round trip.
        /// </summary>
        [XmlIgnore()]
        public System.Collections.Generic.Dictionary<string, string> ExportLinks;

        public string AlternateLink { get; set; }
        public Nullable<bool> AppDataContents { get; set; }
        public Nullable<bool> CanComment { get; set; }
        public Nullable<bool> CanReadRevisions { get; set; }
        public Nullable<bool> Copyable { get; set; }
        /// <summary>
        /// Each date is kept twice, as a parsed nullable DateTime and as its raw string. Nothing
        /// here keeps the two in step, so code that sets one must set the other.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string CreatedDateRaw { get; set; }
        public string DefaultOpenWithLink { get; set; }
        public string Description { get; set; }
        public string DownloadUrl { get; set; }
        public Nullable<bool> Editable { get; set; }
        public string EmbedLink { get; set; }
        public string ETag { get; set; }
        public Nullable<bool> ExplicitlyTrashed { get; set; }
        public string FileExtension { get; set; }
        public string FolderColorRgb { get; set; }
        public string FullFileExtension { get; set; }
        public string HeadRevisionId { get; set; }
        public string IconLink { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Excluded from XML serialization like the dictionaries, so it does not survive an XML
        /// round trip.
        /// </summary>
        [XmlIgnore()]
        public JpegImageProperties ImageMediaMetadata { get; set; }
        public string IndexableText { get; set; }
        public Nullable<bool> IsAppAuthorized { get; set; }
        public string Kind { get; set; }
        public LabelsData Labels { get; set; }
        public string LastModifyingUser { get; set; }
        public string LasModifyningUserDisplayName { get; set; }
        public string LastModifiedPermissionID { get; set; }
        /// <summary>
        /// Unlike the other flags this bool is not nullable, so an unset value reads as false.
        /// </summary>
        public bool LastmodifiedAuthenticateduser { get; set; }
        public Nullable<System.DateTime> LastViewedByMeDate { get; set; }
        public string LastViewedByMeDateRaw { get; set; }
        public Nullable<System.DateTime> MarkedViewedByMeDate { get; set; }
        public string MarkedViewedByMeDateRaw { get; set; }
        public string Md5Checksum { get; set; }
        public string MimeType { get; set; }
        public Nullable<System.DateTime> ModifiedByMeDate { get; set; }
        public string ModifiedByMeDateRaw { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string ModifiedDateRaw { get; set; }
        [XmlIgnore()]
        public System.Collections.Generic.Dictionary<string, string> OpenWithLinks { get; set; }
        public string OriginalFilename { get; set; }
        public Nullable<bool> OwnedByMe { get; set; }
        /// <summary>
        /// All list members start as null, so callers must create a list before adding to it.
        /// </summary>
        public System.Collections.Generic.List<string> OwnerNames { get; set; }
        public System.Collections.Generic.List<string> Owners { get; set; }
        public System.Collections.Generic.List<ParentReference> Parents { get; set; }
        public System.Collections.Generic.List<Permission> Permissions { get; set; }
        public System.Collections.Generic.List<Property> Properties { get; set; }
        public Nullable<long> QuotaBytesUsed { get; set; }
        public string SelfLink { get; set; }
        public Nullable<bool> Shareable { get; set; }
        public Nullable<bool> Shared { get; set; }
        public Nullable<System.DateTime> SharedWithMeDate { get; set; }
        public string SharedWithMeDateRaw { get; set; }
        public User SharingUser { get; set; }
        public System.Collections.Generic.List<string> Spaces { get; set; }
        public string ThumbnailImage { get; set; }
        public string ThumbnailMimeType { get; set; }
        public string ThumbnailLink { get; set; }
        public string Title { get; set; }
        public Permission UserPermission { get; set; }
        public Nullable<long> Version { get; set; }
        public Nullable<long> VideoDurationMillis { get; set; }
        public Nullable<int> VideoHeight { get; set; }
        public Nullable<int> VideoWidth { get; set; }
        public string WebContentLink { get; set; }
        public string WebViewLink { get; set; }
        public Nullable<bool> WritersCanShare { get; set; }

        /// <summary>
        /// Only ExportLinks is set explicitly. Every other reference member is also null after
        /// construction.
        /// </summary>
        public ProeprtyData()
        {
            ExportLinks = null;
        }
    }
    #endregion

    #region ItemClasses
    /// <summary>
    /// Abstract document base built on GenericEntity. Its state is plain get/set properties with no
    /// validation, so any caller can write inconsistent values, such as SizeOnDisk below Size.
    /// </summary>
    [Serializable()]
    public abstract class GenericDocumentItem : GenericEntity
    {
        private long m_Size;
        private long m_SizeOnDisk;
        private string m_FolderPath;
        private string m_Name;
        /// <summary>
        /// Created, Modified and LastOpened are free-form strings, and no date format is parsed or
        /// enforced here.
        /// </summary>
        private string m_Created;
        private string m_Modified;
        private string m_LastOpened;
        private DocumentType m_documentType;

        public long Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public long SizeOnDisk
        {
            get { return m_SizeOnDisk; }
            set { m_SizeOnDisk = value; }
        }

        public string FolderPath
        {
            get { return m_FolderPath; }
            set { m_FolderPath = value; }
        }

        public string Created
        {
            get { return m_Created; }
            set { m_Created = value; }
        }

        public string Modified
        {
            get { return m_Modified; }
            set { m_Modified = value; }
        }

        public string LastOpened
        {
            get { return m_LastOpened; }
            set { m_LastOpened = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public DocumentType Type
        {
            get { return m_documentType; }
            set { m_documentType = value; }
        }

        /// <summary>
        /// Sizes start at zero and path and name at null. The timestamp strings are also null, and
        /// Type holds the DocumentType default.
        /// </summary>
        protected GenericDocumentItem()
        {
            // Initialise the defaults.
            m_Size = 0;
            m_SizeOnDisk = 0;
            m_FolderPath = null;
            m_Name = null;
        }

        /// <summary>
        /// Each subclass supplies this with an untyped source object and a bool result, and the
        /// meaning of that result is set by the override.
        /// </summary>
        public abstract bool Clone(object source);

    }
    #endregion
}
