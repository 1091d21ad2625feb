// Stand-in for Aspose.Email (Mapi.MapiPropertyTag): MAPI property tags (property id in the high
// word, property type in the low word) as the MAPI headers and the .msg file format define them.
// Only the tags that the code base names are here.
namespace Aspose.Email.Mapi
{
    /// <summary>
    /// MAPI property tags. Type suffixes: 001F Unicode string, 001E 8-bit string, 0003 32-bit
    /// integer, 0040 FILETIME, 0102 binary.
    /// </summary>
    public static class MapiPropertyTag
    {
        public const long PR_IMPORTANCE = 0x00170003;
        public const long PR_PRIORITY = 0x00260003;
        public const long PR_RECEIPT_TIME = 0x002A0040;
        public const long PR_SENSITIVITY = 0x00360003;
        public const long PR_SUBJECT_W = 0x0037001F;
        public const long PR_CLIENT_SUBMIT_TIME = 0x00390040;
        public const long PR_MESSAGE_CLASS_W = 0x001A001F;
        public const long PR_CONVERSATION_TOPIC_W = 0x0070001F;
        public const long PR_CREATION_TIME = 0x30070040;
        public const long PR_LAST_MODIFICATION_TIME = 0x30080040;
        public const long PR_LAST_ACCESS_TIME = 0x30090040;

        public const long PR_ATTACH_METHOD = 0x37050003;
        public const long PR_ATTACH_CONTENT_ID = 0x3712001E;
        public const long PR_ATTACH_CONTENT_ID_W = 0x3712001F;
        public const long PR_ATTACH_FLAGS = 0x37140003;

        public const long PR_ACCOUNT_W = 0x3A00001F;
        public const long PR_CALLBACK_TELEPHONE_NUMBER_W = 0x3A02001F;
        public const long PR_GENERATION_W = 0x3A05001F;
        public const long PR_GIVEN_NAME_W = 0x3A06001F;
        public const long PR_BUSINESS_TELEPHONE_NUMBER_W = 0x3A08001F;
        public const long PR_HOME_TELEPHONE_NUMBER_W = 0x3A09001F;
        public const long PR_SURNAME_W = 0x3A11001F;
        public const long PR_COMPANY_NAME_W = 0x3A16001F;
        public const long PR_TITLE_W = 0x3A17001F;
        public const long PR_DEPARTMENT_NAME_W = 0x3A18001F;
        public const long PR_OFFICE_LOCATION_W = 0x3A19001F;
        public const long PR_PRIMARY_TELEPHONE_NUMBER_W = 0x3A1A001F;
        public const long PR_BUSINESS2_TELEPHONE_NUMBER_W = 0x3A1B001F;
        public const long PR_MOBILE_TELEPHONE_NUMBER_W = 0x3A1C001F;
        public const long PR_RADIO_TELEPHONE_NUMBER_W = 0x3A1D001F;
        public const long PR_CAR_TELEPHONE_NUMBER_W = 0x3A1E001F;
        public const long PR_OTHER_TELEPHONE_NUMBER_W = 0x3A1F001F;
        public const long PR_PAGER_TELEPHONE_NUMBER_W = 0x3A21001F;
        public const long PR_PRIMARY_FAX_NUMBER_W = 0x3A23001F;
        public const long PR_BUSINESS_FAX_NUMBER_W = 0x3A24001F;
        public const long PR_HOME_FAX_NUMBER_W = 0x3A25001F;
        public const long PR_BUSINESS_ADDRESS_COUNTRY_W = 0x3A26001F;
        public const long PR_BUSINESS_ADDRESS_CITY_W = 0x3A27001F;
        public const long PR_BUSINESS_ADDRESS_STATE_OR_PROVINCE_W = 0x3A28001F;
        public const long PR_BUSINESS_ADDRESS_STREET_W = 0x3A29001F;
        public const long PR_BUSINESS_ADDRESS_POSTAL_CODE_W = 0x3A2A001F;
        public const long PR_TELEX_NUMBER_W = 0x3A2C001F;
        public const long PR_ISDN_NUMBER_W = 0x3A2D001F;
        public const long PR_ASSISTANT_TELEPHONE_NUMBER_W = 0x3A2E001F;
        public const long PR_HOME2_TELEPHONE_NUMBER_W = 0x3A2F001F;
        public const long PR_ASSISTANT_W = 0x3A30001F;
        public const long PR_WEDDING_ANNIVERSARY = 0x3A410040;
        public const long PR_BIRTHDAY = 0x3A420040;
        public const long PR_MIDDLE_NAME_W = 0x3A44001F;
        public const long PR_DISPLAY_NAME_PREFIX_W = 0x3A45001F;
        public const long PR_PROFESSION_W = 0x3A46001F;
        public const long PR_SPOUSE_NAME_W = 0x3A48001F;
        public const long PR_COMPUTER_NETWORK_NAME_W = 0x3A49001F;
        public const long PR_TTYTDD_PHONE_NUMBER_W = 0x3A4B001F;
        public const long PR_MANAGER_NAME_W = 0x3A4E001F;
        public const long PR_NICKNAME_W = 0x3A4F001F;
        public const long PR_BUSINESS_HOME_PAGE_W = 0x3A51001F;
        public const long PR_COMPANY_MAIN_PHONE_NUMBER_W = 0x3A57001F;
        public const long PR_HOME_ADDRESS_CITY_W = 0x3A59001F;
        public const long PR_HOME_ADDRESS_COUNTRY_W = 0x3A5A001F;
        public const long PR_HOME_ADDRESS_POSTAL_CODE_W = 0x3A5B001F;
        public const long PR_HOME_ADDRESS_STATE_OR_PROVINCE_W = 0x3A5C001F;
        public const long PR_HOME_ADDRESS_STREET_W = 0x3A5D001F;
        public const long PR_OTHER_ADDRESS_CITY_W = 0x3A5F001F;
        public const long PR_OTHER_ADDRESS_COUNTRY_W = 0x3A60001F;
        public const long PR_OTHER_ADDRESS_POSTAL_CODE_W = 0x3A61001F;
        public const long PR_OTHER_ADDRESS_STATE_OR_PROVINCE_W = 0x3A62001F;
        public const long PR_OTHER_ADDRESS_STREET_W = 0x3A63001F;

        // Exchange address-book and store tags (emsabtag.h, edkmdb.h).
        public const long PR_EMS_AB_HOME_MDB_W = 0x8006001F;
        public const long PR_EMS_AB_HOME_MTA_W = 0x8007001F;
        public const long PR_EMS_AB_IS_MEMBER_OF_DL_T_W = 0x8008101F;
        public const long PR_EMS_AB_AUTOREPLY_MESSAGE_W = 0x800B001F;
        public const long PR_EMS_AB_OWNER_W = 0x800C001F;
        public const long PR_EMS_AB_TARGET_ADDRESS_W = 0x8011001F;
        public const long PR_EMS_AB_EXTENSION_ATTRIBUTE_8_W = 0x8034001F;
        public const long PR_EMS_AB_DISPLAY_NAME_SUFFIX_W = 0x8C53001F;
        public const long PR_ACTIVE_USER_ENTRYID = 0x66520102;
    }
}
