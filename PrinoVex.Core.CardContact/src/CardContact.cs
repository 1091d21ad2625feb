using System.Collections;
using System.Collections.Specialized;
using System.IO;
using Logger;
using System.Threading;

namespace PrinoVex.Core.CardContact
{
    /// <summary>
    /// Contact information.
    /// </summary>
    [System.Serializable]
    public class CardContact
    {
        /// <summary>
        /// Marked Serializable, so formatter-based serialization visits every field declared below.
        /// Each field's type, and every object stored in the ArrayList fields, must also be
        /// serializable, or serialization throws. accessClassification and gender are never
        /// assigned in any constructor, so they start at the zero value of their enum types.
        /// </summary>
        private CardContactAccessClassification accessClassification;
        private string additionalNames;
        /// <summary>
        /// Nullable, so an absent birthday is null, unlike X_ABDATE, which uses MinValue for "no
        /// date".
        /// </summary>
        private System.DateTime? birthDate;
        /// <summary>
        /// StringCollection accepts null entries and duplicates, and nothing in this class filters
        /// either, for categories or for nicknames.
        /// </summary>
        private System.Collections.Specialized.StringCollection categories;
        private string department;
        private string displayName;
        private string familyName;
        private string formattedName;
        private CardContactGender gender;
        private string givenName;
        /// <summary>
        /// Nullable, so null means no position was given. Neither coordinate is range-checked. A
        /// float keeps only about seven significant digits, so 48.858372 may read back as 48.85837.
        /// </summary>
        private float? latitude;
        private float? longitude;
        private string mailer;
        private string namePrefix;
        private string nameSuffix;
        private System.Collections.Specialized.StringCollection nicknames;
        private string office;
        private string organization;
        private string productId;
        private System.DateTime? revisionDate;
        private string role;
        private string timeZone;
        private string title;
        private string uniqueId;
        /// <summary>
        /// Several properties below are named differently from the fields they wrap. For example,
        /// KIND wraps Kind, X_FBURL wraps FBURL and X_IMPP wraps IMPP. Search by the property name
        /// when tracing where a value is read or written.
        /// </summary>
        private string Kind, Member, version, skype_username, skype_language, skype_country, skype_city, skype_mood;
        /// <summary>
        /// Plain int with no range check. 0 is both the starting value and what an absent count
        /// reads as, so a stored 0 cannot be told apart from "not given". Negative values are
        /// accepted.
        /// </summary>
        private int skype_numbers_of_buddies;
        private string skype_sex, skype_province, skype_profile, skype_authcertificat, gtalk, ms_ol_design, item1_URL, item1_X_ABLabel, item2_X_ABRELATEDNAMES;
        private string item2_X_ABLabel, X_DEFAULT_POSTAL_ADDRESS, X_MS_MANAGER, X_MS_ASSISTANT, X_MS_SPOUSE, FBURL, X_PHONETIC_FIRST_NAME, X_PHONETIC_LAST_NAME;
        private string X_PHONETIC_ORG, X_AIM, IMPP;
        /// <summary>
        /// The ArrayList fields are untyped: any object, including null, can be added, and nothing
        /// checks element types. Each one also has a public setter, so the whole list can be
        /// replaced or set to null.
        /// </summary>
        private ArrayList X_SOCIALPROFILE;

        /// <summary>
        /// Unlike birthDate and revisionDate this date is not nullable, so DateTime.MinValue stands
        /// for "no date". Code that writes this value out has to test for MinValue, not for null.
        /// The constructor assigns the same value again.
        /// </summary>
        private System.DateTime X_ABDATE = System.DateTime.MinValue;
        private string PhotoUrl;
        /// <summary>
        /// Messenger handles are stored as separate plain strings. m_Skype (XSKYPE) and
        /// skype_username (Skype_username) are independent fields, and nothing keeps them in step.
        /// </summary>
        private string m_Yahoo, m_Skype, m_QQ, m_MSN, m_ICQ, m_Jabber, m_Facebook, m_Gadugadu;
        private ArrayList m_AbRelatedname, m_MSTel;
        /// <summary>
        /// These numbers are plain strings held apart from the phones collection. Setting one does
        /// not add an entry to Phones, and a phone added to Phones does not fill any of these.
        /// </summary>
        private string m_TTYTDD, AssistantNumber, CompanyNumber, CallBackNumber, RadioNumber, TTYDD, Main, Iphone;
        private ArrayList m_OtherAddress, m_AbLable;
        /// <summary>
        /// The typed collections are created once in the parameterless constructor and exposed only
        /// through get-only properties. For an instance built by these constructors they are never
        /// null, and callers change them in place.
        /// </summary>
        private CardContactCertificateCollection certificates;
        private CardContactDeliveryAddressCollection deliveryAddresses;
        private CardContactDeliveryLabelCollection deliveryLabels;
        private CardContactEmailAddressCollection emailAddresses;
        private CardContactNoteCollection notes;
        private CardContactPhoneCollection phones;
        private CardContactPhotoCollection photos;
        private CardContactSourceCollection sources;
        private CardContactWebsiteCollection websites;       


        /// <summary>
        /// Initializes a new instance of the <see cref="CardContact" /> class.
        /// </summary>
        public CardContact()
        {
            // Sets both the culture and the UI culture of the calling thread to the invariant
            // culture while the fields are initialized, and restores the caller's cultures at the
            // end of the constructor.
            System.Globalization.CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture, previousUICulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            this.additionalNames = string.Empty;
            this.department = string.Empty;
            this.displayName = string.Empty;
            this.familyName = string.Empty;
            this.formattedName = string.Empty;
            this.givenName = string.Empty;
            this.mailer = string.Empty;
            this.namePrefix = string.Empty;
            this.nameSuffix = string.Empty;
            this.office = string.Empty;
            this.organization = string.Empty;
            this.productId = string.Empty;
            this.role = string.Empty;
            this.timeZone = string.Empty;
            this.title = string.Empty;
            this.uniqueId = string.Empty;
            this.Kind = string.Empty;
            this.Member = string.Empty;
            this.version = string.Empty;
            this.skype_username = string.Empty;
            this.skype_language = string.Empty;
            this.skype_country = string.Empty;
            this.skype_city = string.Empty;
            this.skype_mood = string.Empty;
            this.skype_numbers_of_buddies = 0;
            this.skype_sex = string.Empty;
            this.skype_province = string.Empty;
            this.skype_profile = string.Empty;
            this.skype_authcertificat = string.Empty;
            this.gtalk = string.Empty;
            this.ms_ol_design = string.Empty;
            this.item1_URL = string.Empty;
            this.item1_X_ABLabel = string.Empty;
            this.item2_X_ABLabel = string.Empty;
            this.item2_X_ABRELATEDNAMES = string.Empty;
            this.X_DEFAULT_POSTAL_ADDRESS = string.Empty;
            this.X_MS_MANAGER = string.Empty;
            this.X_MS_ASSISTANT = string.Empty;
            this.X_MS_SPOUSE = string.Empty;
            this.FBURL = string.Empty;
            this.X_AIM = string.Empty;
            this.X_PHONETIC_FIRST_NAME = string.Empty;
            this.X_PHONETIC_LAST_NAME = string.Empty;
            this.X_PHONETIC_ORG = string.Empty;
            this.X_SOCIALPROFILE = new ArrayList();
            this.IMPP = string.Empty;
            this.PhotoUrl = string.Empty;
            this.m_ICQ = string.Empty;
            this.m_Jabber = string.Empty;
            this.m_MSN = string.Empty;
            this.m_QQ = string.Empty;
            this.m_Skype = string.Empty;
            this.m_Yahoo = string.Empty;
            this.m_Facebook = string.Empty;
            this.m_Gadugadu = string.Empty;

            this.m_TTYTDD = string.Empty;
            this.AssistantNumber = string.Empty;
            this.CompanyNumber = string.Empty;
            this.CallBackNumber = string.Empty;
            this.RadioNumber = string.Empty;
            this.Main = string.Empty;
            this.Iphone = string.Empty;
            // The ArrayLists start empty rather than null, but their public setters can later
            // store null. Their getters do not map null back to an empty list.
            this.m_OtherAddress = new ArrayList();
            this.m_AbLable = new ArrayList();
            this.m_AbRelatedname = new ArrayList();
            this.m_MSTel = new ArrayList();
            this.X_ABDATE = System.DateTime.MinValue;
            
            // Each instance gets its own collections, so two contacts never share a list unless a
            // setter assigns one.
            this.categories = new System.Collections.Specialized.StringCollection();
            this.certificates = new CardContactCertificateCollection();
            this.deliveryAddresses = new CardContactDeliveryAddressCollection();
            this.deliveryLabels = new CardContactDeliveryLabelCollection();
            this.emailAddresses = new CardContactEmailAddressCollection();
            this.nicknames = new System.Collections.Specialized.StringCollection();
            this.notes = new CardContactNoteCollection();
            this.phones = new CardContactPhoneCollection();
            this.photos = new CardContactPhotoCollection();
            this.sources = new CardContactSourceCollection();
            this.websites = new CardContactWebsiteCollection();
            Thread.CurrentThread.CurrentCulture = previousCulture;
            Thread.CurrentThread.CurrentUICulture = previousUICulture;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CardContact" /> class.
        /// </summary>
        /// <param name="input">The text to read contact information from.</param>
        public CardContact(System.IO.TextReader input)
            : this()
        {
            // The reader fills this instance in place after every field has its default. Anything
            // it does not set keeps its empty string or empty collection. This constructor does
            // not dispose input, so the caller keeps ownership of it.
            ReadWithInvariantCulture(input);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CardContact" /> class.
        /// </summary>
        /// <param name="path">The path of the file to read contact information from.</param>
        public CardContact(string path)
            : this()
        {
            // StreamReader's default encoding handling applies: a byte order mark picks the
            // encoding, otherwise UTF-8 is assumed. A missing or inaccessible path throws here
            // before any parsing, and the exception leaves the constructor, so no contact is
            // returned.
            using (var reader = new System.IO.StreamReader(path))
            {
                // The using block closes the file even when ReadInto throws part way through a
                // card.
                ReadWithInvariantCulture(reader);
            }
        }

        /// <summary>
        /// Reads the card into this instance under the invariant culture (the chained parameterless
        /// constructor has restored the caller's), and restores the caller's cultures afterwards.
        /// </summary>
        private void ReadWithInvariantCulture(System.IO.TextReader input)
        {
            System.Globalization.CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture, previousUICulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                CardContactReader theReader = new CardContactStandardReader();
                theReader.ReadInto(this, input);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previousCulture;
                Thread.CurrentThread.CurrentUICulture = previousUICulture;
            }
        }


        /// <summary>
        /// Gets or sets the access classification of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The access classification.
        /// </value>
        public CardContactAccessClassification AccessClassification
        {
            get
            {
                // Reads the zero value of the enum until something sets it.
                return this.accessClassification;
            }
            set
            {
                this.accessClassification = value;
            }
        }


        /// <summary>
        /// Gets or sets the additional names of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The additional names.
        /// </value>
        public string AdditionalNames
        {
            get
            {
                // Maps a stored null to "", so setting null and reading it back gives an empty
                // string. The null stays in the field and is what serialization stores. The other
                // string properties behave the same way.
                return this.additionalNames ?? string.Empty;
            }
            set
            {
                this.additionalNames = value;
            }
        }


        /// <summary>
        /// Gets or sets the birth date of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The birth date.
        /// </value>
        public System.DateTime? BirthDate
        {
            get
            {
                return this.birthDate;
            }
            set
            {
                this.birthDate = value;
            }
        }


        /// <summary>
        /// Gets the categories of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The categories.
        /// </value>
        public System.Collections.Specialized.StringCollection Categories
        {
            get
            {
                // Returns the live collection, not a copy, so adding or removing here changes the
                // contact itself.
                return this.categories;
            }
        }


        /// <summary>
        /// Gets the certificates of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The certificates.
        /// </value>
        public CardContactCertificateCollection Certificates
        {
            get
            {
                // Always the same collection object for the lifetime of the instance; there is no
                // setter to replace it.
                return this.certificates;
            }
        }


        /// <summary>
        /// Gets the delivery addresses of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The delivery addresses.
        /// </value>
        public CardContactDeliveryAddressCollection DeliveryAddresses
        {
            get
            {
                return this.deliveryAddresses;
            }
        }


        /// <summary>
        /// Gets the delivery labels of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The delivery labels.
        /// </value>
        public CardContactDeliveryLabelCollection DeliveryLabels
        {
            get
            {
                return this.deliveryLabels;
            }
        }


        /// <summary>
        /// Gets or sets the department name of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The department name.
        /// </value>
        public string Department
        {
            get
            {
                return this.department ?? string.Empty;
            }
            set
            {
                this.department = value;
            }
        }


        /// <summary>
        /// Gets or sets the display name of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName
        {
            get
            {
                return this.displayName ?? string.Empty;
            }
            set
            {
                this.displayName = value;
            }
        }


        /// <summary>
        /// Gets the e-mail addresses of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The e-mail addresses.
        /// </value>
        public CardContactEmailAddressCollection EmailAddresses
        {
            get
            {
                return this.emailAddresses;
            }
        }


        /// <summary>
        /// Gets or sets the family name of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The family name.
        /// </value>
        public string FamilyName
        {
            get
            {
                return this.familyName ?? string.Empty;
            }
            set
            {
                this.familyName = value;
            }
        }

        /// <summary>
        /// Gets or sets the MSTEL of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The MSTEL entries.
        /// </value>
        public ArrayList MXTEL
        {
            // Wraps m_MSTel. Unlike the string properties, the getter returns whatever the setter
            // stored, so null comes back as null.
            get
            {
                return this.m_MSTel;
            }
            set
            {
                // Replaces the list reference; the old list is no longer held by this contact, and
                // edits made through a reference to it are lost here.
                this.m_MSTel = value;
            }
        }


        /// <summary>
        /// Gets or sets the formatted name of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The formatted name.
        /// </value>
        public string FormattedName
        {
            get
            {
                return this.formattedName ?? string.Empty;
            }
            set
            {
                this.formattedName = value;
            }
        }


        /// <summary>
        /// Gets or sets the gender of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The gender.
        /// </value>
        public CardContactGender Gender
        {
            get
            {
                // Reads the zero value of the enum until something sets it.
                return this.gender;
            }
            set
            {
                this.gender = value;
            }
        }


        /// <summary>
        /// Gets or sets the given name of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The given name.
        /// </value>
        public string GivenName
        {
            get
            {
                return this.givenName ?? string.Empty;
            }
            set
            {
                this.givenName = value;
            }
        }


        /// <summary>
        /// Gets or sets the latitude of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The latitude.
        /// </value>
        public float? Latitude
        {
            get
            {
                // No range check, so values outside -90 to 90 are stored unchanged.
                return this.latitude;
            }
            set
            {
                this.latitude = value;
            }
        }


        /// <summary>
        /// Gets or sets the longitude of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The longitude.
        /// </value>
        public float? Longitude
        {
            get
            {
                // No range check, so values outside -180 to 180 are stored unchanged.
                return this.longitude;
            }
            set
            {
                this.longitude = value;
            }
        }


        /// <summary>
        /// Gets or sets the mailer agent of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The mailer agent.
        /// </value>
        public string Mailer
        {
            get
            {
                return this.mailer ?? string.Empty;
            }
            set
            {
                this.mailer = value;
            }
        }


        /// <summary>
        /// Gets or sets the name prefix of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The name prefix.
        /// </value>
        public string NamePrefix
        {
            get
            {
                return this.namePrefix ?? string.Empty;
            }
            set
            {
                this.namePrefix = value;
            }
        }


        /// <summary>
        /// Gets or sets the name suffix of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The name suffix.
        /// </value>
        public string NameSuffix
        {
            get
            {
                return this.nameSuffix ?? string.Empty;
            }
            set
            {
                this.nameSuffix = value;
            }
        }


        /// <summary>
        /// Gets the nicknames of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The nicknames.
        /// </value>
        public System.Collections.Specialized.StringCollection Nicknames
        {
            get
            {
                return this.nicknames;
            }
        }


        /// <summary>
        /// Gets the notes of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The notes.
        /// </value>
        public CardContactNoteCollection Notes
        {
            get
            {
                return this.notes;
            }
        }


        /// <summary>
        /// Gets or sets the office name of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The office name.
        /// </value>
        public string Office
        {
            get
            {
                return this.office ?? string.Empty;
            }
            set
            {
                this.office = value;
            }
        }


        /// <summary>
        /// Gets or sets the organization name of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The organization name.
        /// </value>
        public string Organization
        {
            get
            {
                return this.organization ?? string.Empty;
            }
            set
            {
                this.organization = value;
            }
        }


        /// <summary>
        /// Gets the phones of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The phones.
        /// </value>
        public CardContactPhoneCollection Phones
        {
            get
            {
                return this.phones;
            }
        }


        /// <summary>
        /// Gets the photos of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The photos.
        /// </value>
        public CardContactPhotoCollection Photos
        {
            get
            {
                return this.photos;
            }
        }


        /// <summary>
        /// Gets or sets the product ID of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The product ID.
        /// </value>
        public string ProductId
        {
            get
            {
                return this.productId ?? string.Empty;
            }
            set
            {
                this.productId = value;
            }
        }


        /// <summary>
        /// Gets or sets the revision date of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The revision date.
        /// </value>
        public System.DateTime? RevisionDate
        {
            get
            {
                return this.revisionDate;
            }
            set
            {
                this.revisionDate = value;
            }
        }


        /// <summary>
        /// Gets or sets the role of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The role.
        /// </value>
        public string Role
        {
            get
            {
                return this.role ?? string.Empty;
            }
            set
            {
                this.role = value;
            }
        }


        /// <summary>
        /// Gets the sources of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The sources.
        /// </value>
        public CardContactSourceCollection Sources
        {
            get
            {
                return this.sources;
            }
        }


        /// <summary>
        /// Gets or sets the time zone of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The time zone.
        /// </value>
        public string TimeZone
        {
            get
            {
                return this.timeZone ?? string.Empty;
            }
            set
            {
                this.timeZone = value;
            }
        }


        /// <summary>
        /// Gets or sets the title of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title
        {
            get
            {
                return this.title ?? string.Empty;
            }
            set
            {
                this.title = value;
            }
        }


        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Tests the field, not the FormattedName property, so null and "" both fall back to
            // Object.ToString. That returns the full type name
            // "PrinoVex.Core.CardContact.CardContact". Any other value is returned unchanged,
            // including one made only of spaces.
            if (string.IsNullOrEmpty(this.formattedName))
            {
                return base.ToString();
            }
            return this.formattedName;
        }


        /// <summary>
        /// Gets or sets a unique identifier of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The unique identifier.
        /// </value>
        public string UniqueId
        {
            get
            {
                return this.uniqueId ?? string.Empty;
            }
            set
            {
                this.uniqueId = value;
            }
        }


        /// <summary>
        /// Gets the websites of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The websites.
        /// </value>
        public CardContactWebsiteCollection Websites
        {
            get
            {
                return this.websites;
            }
        }        


        /// <summary>
        /// Gets or sets the card version of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The card version.
        /// </value>
        public string Version
        {
            get
            {
                return this.version ?? string.Empty;
            }
            set
            {
                this.version = value;
            }
        }
        /// <summary>
        /// Gets or sets the skype_username of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype user name.
        /// </value>
        public string Skype_username
        {
            get
            {
                return this.skype_username ?? string.Empty;
            }
            set
            {
                this.skype_username = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_profile of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The skype_profile.
        /// </value>
        public string Skype_profile
        {
            get
            {
                return this.skype_profile ?? string.Empty;
            }
            set
            {
                this.skype_profile = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_language of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype language.
        /// </value>
        public string Skype_language
        {
            get
            {
                return this.skype_language ?? string.Empty;
            }
            set
            {
                this.skype_language = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_country of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype country.
        /// </value>
        public string Skype_country
        {
            get
            {
                return this.skype_country ?? string.Empty;
            }
            set
            {
                this.skype_country = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_city of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype city.
        /// </value>
        public string Skype_city
        {
            get
            {
                return this.skype_city ?? string.Empty;
            }
            set
            {
                this.skype_city = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_Mood of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype mood.
        /// </value>

        public string Skype_Mood
        {
            get
            {
                return this.skype_mood ?? string.Empty;
            }
            set
            {
                this.skype_mood = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_numbers_of_buddies of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The number of Skype buddies.
        /// </value>
        public int Skype_numbers_of_buddies
        {
            get
            {
                // Returns 0 when no count was set, the same as an explicit 0.
                return this.skype_numbers_of_buddies;
            }
            set
            {
                this.skype_numbers_of_buddies = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_province of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype province.
        /// </value>
        public string Skype_province
        {
            get
            {
                return this.skype_province ?? string.Empty;
            }
            set
            {
                this.skype_province = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_authcertificat of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype authentication certificate.
        /// </value>
        public string Skype_authcertificat
        {
            get
            {
                return this.skype_authcertificat ?? string.Empty;
            }
            set
            {
                this.skype_authcertificat = value;
            }
        }

        /// <summary>
        /// Gets or sets the skype_sex of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype sex.
        /// </value>
        public string Skype_sex
        {
            get
            {
                return this.skype_sex ?? string.Empty;
            }
            set
            {
                this.skype_sex = value;
            }
        }

        /// <summary>
        /// Gets or sets the Gsuit_gtalk of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The GTalk address.
        /// </value>
        public string Gsuit_gtalk
        {
            get
            {
                // Backed by the field gtalk.
                return this.gtalk ?? string.Empty;
            }
            set
            {
                this.gtalk = value;
            }
        }

        /// <summary>
        /// Gets or sets the Gsuit_item1_URL of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The item1 URL.
        /// </value>
        public string Gsuit_item1_URL
        {
            get
            {
                // Backed by item1_URL, which has no link to the Websites collection.
                return this.item1_URL ?? string.Empty;
            }
            set
            {
                this.item1_URL = value;
            }
        }
        /// <summary>
        /// Gets or sets the Gsuit_item1_X_ABLabel of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The item1 label.
        /// </value>
        public string Gsuit_item1_X_ABLabel
        {
            get
            {
                return this.item1_X_ABLabel ?? string.Empty;
            }
            set
            {
                this.item1_X_ABLabel = value;
            }
        }
        /// <summary>
        /// Gets or sets the Gsuit_item2_X_ABLabel of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The item2 label.
        /// </value>
        public string Gsuit_item2_X_ABLabel
        {
            get
            {
                return this.item2_X_ABLabel ?? string.Empty;
            }
            set
            {
                this.item2_X_ABLabel = value;
            }
        }
        /// <summary>
        /// Gets or sets the Gsuit_X_ABRELATEDNAMES of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The related names.
        /// </value>
        public string Gsuit_X_ABRELATEDNAMES
        {
            get
            {
                // Backed by item2_X_ABRELATEDNAMES, a single string, while XABRELATEDNAME holds a
                // separate list of related names.
                return this.item2_X_ABRELATEDNAMES ?? string.Empty;
            }
            set
            {
                this.item2_X_ABRELATEDNAMES = value;
            }
        }

        /// <summary>
        /// Gets or sets the ms_ol_design of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Outlook design.
        /// </value>
        public string Gsuit_ms_ol_design
        {
            get
            {
                // Backed by ms_ol_design.
                return this.ms_ol_design ?? string.Empty;
            }
            set
            {
                this.ms_ol_design = value;
            }
        }

        /// <summary>
        /// Gets or sets the X_DEFAULT_POSTAL_ADDRESS of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The default postal address.
        /// </value>
        public string POSTAL_ADDRESS
        {
            get
            {
                // Backed by X_DEFAULT_POSTAL_ADDRESS, a single string kept apart from the
                // DeliveryAddresses collection and from ADDLIST.
                return this.X_DEFAULT_POSTAL_ADDRESS ?? string.Empty;
            }
            set
            {
                this.X_DEFAULT_POSTAL_ADDRESS = value;
            }
        }

        /// <summary>
        /// Gets or sets the X_MS_MANAGER of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The manager.
        /// </value>
        public string X_MANAGER
        {
            get
            {
                // Backed by X_MS_MANAGER.
                return this.X_MS_MANAGER ?? string.Empty;
            }
            set
            {
                this.X_MS_MANAGER = value;
            }
        }

        /// <summary>
        /// Gets or sets the X_MS_ASSISTANT of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The assistant.
        /// </value>
        public string X_ASSISTANT
        {
            get
            {
                // Backed by X_MS_ASSISTANT, a name, not the ASSISTANTNUMBER phone string.
                return this.X_MS_ASSISTANT ?? string.Empty;
            }
            set
            {
                this.X_MS_ASSISTANT = value;
            }
        }

        /// <summary>
        /// Gets or sets the X_MS_SPOUSE of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The spouse.
        /// </value>
        public string X_SPOUSE
        {
            get
            {
                // Backed by X_MS_SPOUSE.
                return this.X_MS_SPOUSE ?? string.Empty;
            }
            set
            {
                this.X_MS_SPOUSE = value;
            }
        }

        /// <summary>
        /// Gets or sets the FBURL of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The free/busy URL.
        /// </value>
        public string X_FBURL
        {
            get
            {
                // Backed by the field FBURL. The X_ prefix is on the property, not the field.
                return this.FBURL ?? string.Empty;
            }
            set
            {
                this.FBURL = value;
            }
        }

        /// <summary>
        /// Gets or sets the PHONETIC_FIRST_NAME of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The phonetic first name.
        /// </value>
        public string PHONETIC_FIRST_NAME
        {
            get
            {
                // Backed by X_PHONETIC_FIRST_NAME, held apart from GivenName.
                return this.X_PHONETIC_FIRST_NAME ?? string.Empty;
            }
            set
            {
                this.X_PHONETIC_FIRST_NAME = value;
            }
        }

        /// <summary>
        /// Gets or sets the PHONETIC_LAST_NAME of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The phonetic last name.
        /// </value>
        public string PHONETIC_LAST_NAME
        {
            get
            {
                // Backed by X_PHONETIC_LAST_NAME, held apart from FamilyName.
                return this.X_PHONETIC_LAST_NAME ?? string.Empty;
            }
            set
            {
                this.X_PHONETIC_LAST_NAME = value;
            }
        }

        /// <summary>
        /// Gets or sets the PHONETIC_ORG of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The phonetic organization.
        /// </value>
        public string PHONETIC_ORG
        {
            get
            {
                // Backed by X_PHONETIC_ORG, held apart from Organization.
                return this.X_PHONETIC_ORG ?? string.Empty;
            }
            set
            {
                this.X_PHONETIC_ORG = value;
            }
        }

        /// <summary>
        /// Gets or sets the social profiles of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The social profiles.
        /// </value>
        public ArrayList SOCIALPROFILE
        {
            get
            {
                // Returns the list reference as stored, so null assigned through the setter is
                // returned as null.
                return this.X_SOCIALPROFILE;
            }
            set
            {
                this.X_SOCIALPROFILE = value;
            }
        }

        /// <summary>
        /// Gets or sets the X_AIM of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The AIM address.
        /// </value>
        public string AIM
        {
            get
            {
                // Backed by X_AIM.
                return this.X_AIM ?? string.Empty;
            }
            set
            {
                this.X_AIM = value;
            }
        }

        /// <summary>
        /// Gets or sets the IMPP of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The instant messaging address.
        /// </value>
        public string X_IMPP
        {
            get
            {
                // Backed by the field IMPP. The X_ prefix is on the property, not the field.
                return this.IMPP ?? string.Empty;
            }
            set
            {
                this.IMPP = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the X_ABDATE of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The address book date.
        /// </value>
        public System.DateTime ABDATE
        {
            get
            {
                // DateTime.MinValue here means no date was given, since the type is not nullable.
                return this.X_ABDATE;
            }
            set
            {
                this.X_ABDATE = value;
            }
        }

        /// <summary>
        /// Gets or sets the kind of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The kind.
        /// </value>
        public string KIND
        {
            get
            {
                // Backed by the field Kind; the property and field differ only in case.
                return this.Kind ?? string.Empty;
            }
            set
            {
                this.Kind = value;
            }
        }
        /// <summary>
        /// Gets or sets the member of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The member.
        /// </value>
        public string MEMBER
        {
            get
            {
                // Backed by the field Member, a single string.
                return this.Member ?? string.Empty;
            }
            set
            {
                this.Member = value;
            }
        }

        /// <summary>
        /// Gets or sets the PHOTOURL of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The photo URL.
        /// </value>
        public string PHOTOURL
        {
            get
            {
                // Backed by PhotoUrl, which is independent of the Photos collection.
                return this.PhotoUrl ?? string.Empty;
            }
            set
            {
                this.PhotoUrl = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the m_ICQ of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The ICQ address.
        /// </value>
        public string XICQ
        {
            get
            {
                return this.m_ICQ ?? string.Empty;
            }
            set
            {
                this.m_ICQ = value;
            }
        }

        /// <summary>
        /// Gets or sets the m_Yahoo of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Yahoo address.
        /// </value>
        public string XYAHOO
        {
            get
            {
                return this.m_Yahoo ?? string.Empty;
            }
            set
            {
                this.m_Yahoo = value;
            }
        }
        /// <summary>
        /// Gets or sets the m_Skype of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Skype address.
        /// </value>
        public string XSKYPE
        {
            get
            {
                // Backed by m_Skype, not by skype_username.
                return this.m_Skype ?? string.Empty;
            }
            set
            {
                this.m_Skype = value;
            }
        }

        /// <summary>
        /// Gets or sets the m_QQ of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The QQ address.
        /// </value>
        public string XQQ
        {
            get
            {
                return this.m_QQ ?? string.Empty;
            }
            set
            {
                this.m_QQ = value;
            }
        }

        /// <summary>
        /// Gets or sets the m_MSN of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The MSN address.
        /// </value>
        public string XMSN
        {
            get
            {
                return this.m_MSN ?? string.Empty;
            }
            set
            {
                this.m_MSN = value;
            }
        }

        /// <summary>
        /// Gets or sets the m_Jabber of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Jabber address.
        /// </value>
        public string XJABBER
        {
            get
            {
                return this.m_Jabber ?? string.Empty;
            }
            set
            {
                this.m_Jabber = value;
            }
        }

        /// <summary>
        /// Gets or sets the m_Facebook of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Facebook address.
        /// </value>
        public string FACEBOOK
        {
            get
            {
                return this.m_Facebook ?? string.Empty;
            }
            set
            {
                this.m_Facebook = value;
            }
        }

        /// <summary>
        /// Gets or sets the m_Gadugadu of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The Gadu-Gadu address.
        /// </value>
        public string GADUGADU
        {
            get
            {
                return this.m_Gadugadu ?? string.Empty;
            }
            set
            {
                this.m_Gadugadu = value;
            }
        }

        /// <summary>
        /// Gets or sets the related names of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The related names.
        /// </value>
        public ArrayList XABRELATEDNAME
        {
            get
            {
                // Returns the list reference as stored, so null assigned through the setter is
                // returned as null.
                return this.m_AbRelatedname;
            }
            set
            {
                 this.m_AbRelatedname = value;
            }
        }

        /// <summary>
        /// Gets or sets the labels of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The labels.
        /// </value>
        public ArrayList XABLABLE
        {
            get
            {
                // Backed by m_AbLable. The list can be replaced or set to null through the setter.
                return this.m_AbLable;
            }
            set
            {
                this.m_AbLable = value;
            }
        }

        /// <summary>
        /// Gets or sets the other addresses of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The other addresses.
        /// </value>
        public ArrayList ADDLIST
        {
            get
            {
                // Backed by m_OtherAddress, which is independent of the DeliveryAddresses
                // collection.
                return this.m_OtherAddress;
            }
            set
            {
                this.m_OtherAddress = value;
            }
        }


        /// <summary>
        /// Gets or sets the m_TTYTDD of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The TTY/TDD number.
        /// </value>
        public string TTYTDD
        {
            get
            {
                // Backed by m_TTYTDD.
                return this.m_TTYTDD ?? string.Empty;
            }
            set
            {
                this.m_TTYTDD = value;
            }
        }


        /// <summary>
        /// Gets or sets the assistant number of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The assistant number.
        /// </value>
        public string ASSISTANTNUMBER
        {
            get
            {
                // Backed by AssistantNumber, which is independent of the Phones collection.
                return this.AssistantNumber ?? string.Empty;
            }
            set
            {
                this.AssistantNumber = value;
            }
        }


        /// <summary>
        /// Gets or sets the company number of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The company number.
        /// </value>
        public string COMPANYNUMBER
        {
            get
            {
                return this.CompanyNumber ?? string.Empty;
            }
            set
            {
                this.CompanyNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the callback number of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The callback number.
        /// </value>
        public string CALLBACKNUMBER
        {
            get
            {
                return this.CallBackNumber ?? string.Empty;
            }
            set
            {
                this.CallBackNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the radio number of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The radio number.
        /// </value>
        public string RADIONUMBER
        {
            get
            {
                return this.RadioNumber ?? string.Empty;
            }
            set
            {
                this.RadioNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the main number of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The main number.
        /// </value>
        public string MAIN
        {
            get
            {
                // Backed by the field Main; the property and field differ only in case.
                return this.Main ?? string.Empty;
            }
            set
            {
                this.Main = value;
            }
        }

        /// <summary>
        /// Gets or sets the iPhone number of this <see cref="CardContact" />.
        /// </summary>
        /// <value>
        /// The iPhone number.
        /// </value>
        public string IPHONE
        {
            get
            {
                // Backed by the field Iphone, which is independent of the Phones collection.
                return this.Iphone ?? string.Empty;
            }
            set
            {
                this.Iphone = value;
            }
        }
    }
}
