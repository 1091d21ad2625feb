using System;
using System.Collections.Generic;

namespace PrinoVex.Core.CardContact
{
    /// <summary>
    /// Access classification of a card (vCard CLASS).
    /// </summary>
    public enum CardContactAccessClassification
    {
        Unknown = 0,
        Public,
        Private,
        Confidential
    }

    /// <summary>
    /// Gender of a card (vCard 4.0 GENDER, X-GENDER).
    /// </summary>
    public enum CardContactGender
    {
        Unknown = 0,
        Female,
        Male
    }

    /// <summary>
    /// Phone types of a TEL line. The combined values hold both of their flags, so a phone typed
    /// WORK and FAX answers to Work, Fax and WorkFax.
    /// </summary>
    [Flags]
    public enum CardContactPhoneTypes
    {
        Default = 0,
        Car = 1,
        Cellular = 2,
        Fax = 4,
        Home = 8,
        ISDN = 16,
        Other = 32,
        Pager = 64,
        Preferred = 128,
        Voice = 256,
        Work = 512,
        HomeFax = Home | Fax,
        WorkFax = Work | Fax,
        HomeVoice = Home | Voice,
        WorkVoice = Work | Voice
    }

    /// <summary>
    /// Address types of an ADR line; an address with none is Default.
    /// </summary>
    [Flags]
    public enum CardContactDeliveryAddressTypes
    {
        Default = 0,
        Home = 1,
        Work = 2,
        Postal = 4
    }

    /// <summary>
    /// E-mail address types of an EMAIL line.
    /// </summary>
    public enum CardContactEmailAddressType
    {
        Internet = 0,
        Telex
    }

    [Serializable]
    public class CardContactPhone
    {
        public string FullNumber;
        public CardContactPhoneTypes PhoneType;
    }

    [Serializable]
    public class CardContactDeliveryAddress
    {
        public CardContactDeliveryAddressTypes AddressType;
        public string Street, City, Region, PostalCode, Country;

        public bool IsHome
        {
            get { return (this.AddressType & CardContactDeliveryAddressTypes.Home) != 0; }
        }

        public bool IsWork
        {
            get { return (this.AddressType & CardContactDeliveryAddressTypes.Work) != 0; }
        }
    }

    [Serializable]
    public class CardContactEmailAddress
    {
        public string Address;
        public CardContactEmailAddressType EmailType;
    }

    [Serializable]
    public class CardContactPhoto
    {
        private byte[] m_bytes;

        public CardContactPhoto(byte[] p_bytes)
        {
            this.m_bytes = p_bytes;
        }

        public byte[] GetBytes()
        {
            return this.m_bytes;
        }
    }

    [Serializable]
    public class CardContactNote
    {
        public string Text;
    }

    [Serializable]
    public class CardContactWebsite
    {
        public string Url;
    }

    [Serializable]
    public class CardContactPhoneCollection : List<CardContactPhone>
    {
        /// <summary>
        /// The first phone having every flag of the given type, a PREF one before the others; null
        /// when none has.
        /// </summary>
        public CardContactPhone GetFirstChoice(CardContactPhoneTypes p_type)
        {
            CardContactPhone l_first = null;
            foreach (CardContactPhone l_phone in this)
            {
                if ((l_phone.PhoneType & p_type) == p_type)
                {
                    if ((l_phone.PhoneType & CardContactPhoneTypes.Preferred) != 0)
                        return l_phone;
                    if (l_first == null)
                        l_first = l_phone;
                }
            }
            return l_first;
        }
    }

    [Serializable]
    public class CardContactDeliveryAddressCollection : List<CardContactDeliveryAddress> { }

    [Serializable]
    public class CardContactEmailAddressCollection : List<CardContactEmailAddress> { }

    [Serializable]
    public class CardContactPhotoCollection : List<CardContactPhoto> { }

    [Serializable]
    public class CardContactNoteCollection : List<CardContactNote> { }

    [Serializable]
    public class CardContactWebsiteCollection : List<CardContactWebsite> { }

    /// <summary>
    /// KEY values as read.
    /// </summary>
    [Serializable]
    public class CardContactCertificateCollection : List<string> { }

    /// <summary>
    /// LABEL values as read.
    /// </summary>
    [Serializable]
    public class CardContactDeliveryLabelCollection : List<string> { }

    /// <summary>
    /// SOURCE values as read.
    /// </summary>
    [Serializable]
    public class CardContactSourceCollection : List<string> { }
}
