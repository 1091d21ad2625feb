using System;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems
{

    /// <summary>
    /// Each flag is nullable so that an unset flag can be told apart from an explicit false.
    /// </summary>
    [Serializable]
    public class LabelsData
    {
        /// <summary>
        /// The backing fields are hidden in the debugger so only the properties appear there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean? m_hidden;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean? m_restricted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean? m_starred;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean? m_trashed;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean? m_viewed;

        /// <summary>Gets or sets the hidden.</summary>
        /// <value>The hidden.</value>
        public Boolean? Hidden { get => m_hidden; set => m_hidden = value; }

        /// <summary>Gets or sets the restricted.</summary>
        /// <value>The restricted.</value>
        public Boolean? Restricted { get => m_restricted; set => m_restricted = value; }

        /// <summary>Gets or sets the starred.</summary>
        /// <value>The starred.</value>
        public Boolean? Starred { get => m_starred; set => m_starred = value; }

        /// <summary>Gets or sets the trashed.</summary>
        /// <value>The trashed.</value>
        public Boolean? Trashed { get => m_trashed; set => m_trashed = value; }

        /// <summary>Gets or sets the viewed.</summary>
        /// <value>The viewed.</value>
        public Boolean? Viewed { get => m_viewed; set => m_viewed = value; }
    }

    /// <summary>
    /// Describes a user; the nullable IsAuthenticatedUser stays null when the value is not known.
    /// </summary>
    [Serializable]
    public class User
    {
        /// <summary>
        /// The backing fields are hidden in the debugger so only the properties appear there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_displayName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_emailAddress;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_eTag;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean? m_isAuthenticatedUser;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_kind;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_permissionId;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_pictureUrl;

        /// <summary>Gets or sets the display name.</summary>
        /// <value>The display name.</value>
        public String DisplayName { get => m_displayName; set => m_displayName = value; }

        /// <summary>Gets or sets the email address.</summary>
        /// <value>The email address.</value>
        public String EmailAddress { get => m_emailAddress; set => m_emailAddress = value; }

        /// <summary>Gets or sets the tag.</summary>
        /// <value>The tag.</value>
        public String ETag { get => m_eTag; set => m_eTag = value; }

        /// <summary>Gets or sets the is authenticated user.</summary>
        /// <value>The is authenticated user.</value>
        public Boolean? IsAuthenticatedUser { get => m_isAuthenticatedUser; set => m_isAuthenticatedUser = value; }

        /// <summary>Gets or sets the kind.</summary>
        /// <value>The kind.</value>
        public String Kind { get => m_kind; set => m_kind = value; }

        /// <summary>Gets or sets the permission identifier.</summary>
        /// <value>The permission identifier.</value>
        public String PermissionId { get => m_permissionId; set => m_permissionId = value; }

        /// <summary>Gets or sets the picture URL.</summary>
        /// <value>The picture URL.</value>
        public String PictureURL { get => m_pictureUrl; set => m_pictureUrl = value; }
    }

    /// <summary>
    /// Links an item to a parent; IsRoot is nullable so an unknown root state stays null.
    /// </summary>
    [Serializable]
    public class ParentReference
    {
        /// <summary>
        /// The backing fields are hidden in the debugger so only the properties appear there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_eTag;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_id;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean? m_isRoot;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_kind;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_parentLink;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_selfLink;

        /// <summary>
        /// Gets or sets the ETag.
        /// </summary>
        public String ETag { get => m_eTag; set => m_eTag = value; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public String Id { get => m_id; set => m_id = value; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is root.
        /// </summary>
        public Boolean? IsRoot { get => m_isRoot; set => m_isRoot = value; }

        /// <summary>
        /// Gets or sets the kind.
        /// </summary>
        public String Kind { get => m_kind; set => m_kind = value; }

        /// <summary>
        /// Gets or sets the link of the parent.
        /// </summary>
        public String ParentLink { get => m_parentLink; set => m_parentLink = value; }

        /// <summary>
        /// Gets or sets the self link.
        /// </summary>
        public String SelfLink { get => m_selfLink; set => m_selfLink = value; }
    }

    /// <summary>
    /// Describes one permission on an item, holding the expiration both as a parsed date and as the
    /// raw string.
    /// </summary>
    [Serializable]
    public class Permission
    {
        /// <summary>
        /// The backing fields are hidden in the debugger so only the properties appear there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<String> m_additionalRoles;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_authKey;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_domain;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_emailAddress;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_eTag;

        /// <summary>
        /// The parsed date and the raw string are separate fields and are not kept in step by this
        /// class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? m_expirationDate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_expirationDateRaw;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_id;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_kind;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_name;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_photoLink;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_role;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_selfLink;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_type;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_value;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean? m_withLink;

        /// <summary>Gets or sets the additional roles.</summary>
        /// <value>The additional roles.</value>
        public System.Collections.Generic.List<String> AdditionalRoles { get => m_additionalRoles; set => m_additionalRoles = value; }

        /// <summary>Gets or sets the authentication key.</summary>
        /// <value>The authentication key.</value>
        public String AuthKey { get => m_authKey; set => m_authKey = value; }

        /// <summary>Gets or sets the domain.</summary>
        /// <value>The domain.</value>
        public String Domain { get => m_domain; set => m_domain = value; }

        /// <summary>Gets or sets the email address.</summary>
        /// <value>The email address.</value>
        public String EmailAddress { get => m_emailAddress; set => m_emailAddress = value; }

        /// <summary>Gets or sets the ETag.</summary>
        /// <value>The ETag.</value>
        public String ETag { get => m_eTag; set => m_eTag = value; }

        /// <summary>Gets or sets the expiration date.</summary>
        /// <value>The expiration date.</value>
        public DateTime? ExpirationDate { get => m_expirationDate; set => m_expirationDate = value; }

        /// <summary>Gets or sets the expiration date raw.</summary>
        /// <value>The expiration date raw.</value>
        public String ExpirationDateRaw { get => m_expirationDateRaw; set => m_expirationDateRaw = value; }

        /// <summary>Gets or sets the identifier.</summary>
        /// <value>The identifier.</value>
        public String Id { get => m_id; set => m_id = value; }

        /// <summary>Gets or sets the kind.</summary>
        /// <value>The kind.</value>
        public String Kind { get => m_kind; set => m_kind = value; }

        /// <summary>Gets or sets the name.</summary>
        /// <value>The name.</value>
        public String Name { get => m_name; set => m_name = value; }

        /// <summary>Gets or sets the photo link.</summary>
        /// <value>The photo link.</value>
        public String PhotoLink { get => m_photoLink; set => m_photoLink = value; }

        /// <summary>Gets or sets the role.</summary>
        /// <value>The role.</value>
        public String Role { get => m_role; set => m_role = value; }

        /// <summary>Gets or sets the self link.</summary>
        /// <value>The self link.</value>
        public String SelfLink { get => m_selfLink; set => m_selfLink = value; }

        /// <summary>Gets or sets the type.</summary>
        /// <value>The type.</value>
        public String Type { get => m_type; set => m_type = value; }

        /// <summary>Gets or sets the value.</summary>
        /// <value>The value.</value>
        public String Value { get => m_value; set => m_value = value; }

        /// <summary>Gets or sets the with link.</summary>
        /// <value>The with link.</value>
        public Boolean? WithLink { get => m_withLink; set => m_withLink = value; }
    }

    /// <summary>
    /// Describes one key and value property attached to an item, with its visibility.
    /// </summary>
    [Serializable]
    public class Property
    {
        /// <summary>
        /// The backing fields are hidden in the debugger so only the properties appear there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_eTag;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_key;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_kind;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_selfLink;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_value;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_visibility;

        /// <summary>Gets or sets the ETag.</summary>
        /// <value>The ETag.</value>
        public String ETag { get => m_eTag; set => m_eTag = value; }

        /// <summary>Gets or sets the key.</summary>
        /// <value>The key.</value>
        public String Key { get => m_key; set => m_key = value; }

        /// <summary>Gets or sets the kind.</summary>
        /// <value>The kind.</value>
        public String Kind { get => m_kind; set => m_kind = value; }

        /// <summary>Gets or sets the self link.</summary>
        /// <value>The self link.</value>
        public String SelfLink { get => m_selfLink; set => m_selfLink = value; }

        /// <summary>Gets or sets the value.</summary>
        /// <value>The value.</value>
        public String Value { get => m_value; set => m_value = value; }

        /// <summary>Gets or sets the visibility.</summary>
        /// <value>The visibility.</value>
        public String Visibility { get => m_visibility; set => m_visibility = value; }
    }

}
