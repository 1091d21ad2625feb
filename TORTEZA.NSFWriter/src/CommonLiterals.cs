/*
 * Holds the text constants the writer uses when it builds documents: item names grouped by
 * document kind, a few fixed item values, error texts and database titles. All are internal const,
 * so each use is compiled into the code that reads it, and a changed value reaches that code only
 * once it is rebuilt. Several names appear in more than one class with the same text, but they are
 * separate constants.
 */
namespace TORTEZA.NSFWriter
{
    /// <summary>
    /// Item names and values of a calendar document and its repeat settings.
    /// </summary>
    internal static class CommonCalLiterals
    {
        /// <summary>
        /// Each value is the item name written to or read from the document, so renaming a constant
        /// leaves documents as they are, while changing its string changes the item used.
        /// </summary>
        internal const string Alarm = "Alarm";
        internal const string AlarmOffset = "AlarmOffset";
        internal const string AlarmUnit = "AlarmUnit";
        internal const string AltChair = "AltChair";
        internal const string AltFYINames = "AltFYINames";
        internal const string AltOptionalNames = "AltOptionalNames";
        internal const string AltRequiredNames = "AltRequiredNames";
        internal const string AppointmentType = "AppointmentType";
        /// <summary>
        /// Same text as the mail BlindCopyTo and CopyTo but separate constants, so a change here
        /// does not reach mail documents.
        /// </summary>
        internal const string BlindCopyTo = "BlindCopyTo";
        internal const string Chair = "Chair";
        internal const string CopyTo = "CopyTo";
        internal const string FYIAttendees = "FYIAttendees";
        internal const string INetFYINames = "INetFYINames";
        internal const string INetOptionalNames = "INetOptionalNames";
        internal const string INetRequiredNames = "INetRequiredNames";
        internal const string Location = "Location";
        internal const string OrgRepeats = "OrgRepeats";
        internal const string RepeatAdjust = "RepeatAdjust";
        internal const string RepeatEndDates = "RepeatEndDates";
        internal const string RepeatFor = "RepeatFor";
        internal const string RepeatForUnit = "RepeatForUnit";
        internal const string RepeatHow = "RepeatHow";
        /// <summary>
        /// RepeatHow_F and RepeatHow_U are values stored in the RepeatHow item, not item names, and
        /// are one-letter strings rather than chars.
        /// </summary>
        internal const string RepeatHow_F = "F";
        internal const string RepeatHow_U = "U";
        internal const string RepeatInterval = "RepeatInterval";
        internal const string RepeatStartDate = "RepeatStartDate";
        internal const string RepeatUnit = "RepeatUnit";
        internal const string RepeatUntil = "RepeatUntil";
        internal const string RepeatWeekends = "RepeatWeekends";
        internal const string Repeats = "Repeats";
        internal const string RequiredAttendees = "RequiredAttendees";
        /// <summary>
        /// The tmp-prefixed names are item names separate from RequiredAttendees and FYIAttendees,
        /// differing from them only by the prefix.
        /// </summary>
        internal const string tmpFYIAttendees = "tmpFYIAttendees";
        internal const string tmpOptionalAttendees = "tmpOptionalAttendees";
        internal const string tmpRequiredAttendees = "tmpRequiredAttendees";
    }

    /// <summary>
    /// Item names of a contact and a contact group document.
    /// </summary>
    internal static class CommonContactsLiterals
    {
        internal const string AltFullName = "AltFullName";
        /// <summary>
        /// The value matches the member name letter for letter; it is the item name written to the
        /// document, so it is kept as it stands.
        /// </summary>
        internal const string AniversryDate = "AniversryDate";
        internal const string AssistantName = "AssistantName";
        internal const string BirthdayDate = "BirthdayDate";
        internal const string CellPhoneNumber = "CellPhoneNumber";
        internal const string City = "City";
        internal const string Comment = "Comment";
        internal const string CompanyName = "CompanyName";
        internal const string Country = "Country";
        internal const string Department = "Department";
        internal const string DisplayName = "DisplayName";
        internal const string FirstName = "FirstName";
        internal const string Group = "Group";
        internal const string HomeFaxPhoneNumber = "HomeFaxPhoneNumber";
        internal const string HomePhoneNumber2 = "HomePhoneNumber2";
        internal const string JobTitle = "JobTitle";
        internal const string LastName = "LastName";
        internal const string ListName = "ListName";
        internal const string MailAddress = "MailAddress";
        internal const string ManagerName = "ManagerName";
        internal const string MiddleInitial = "MiddleInitial";
        internal const string MiscPhone1 = "MiscPhone1";
        internal const string MiscPhone2 = "MiscPhone2";
        internal const string OfficeCity = "OfficeCity";
        internal const string OfficeCountry = "OfficeCountry";
        internal const string OfficeFaxPhoneNumber = "OfficeFaxPhoneNumber";
        internal const string OfficePhoneNumber = "OfficePhoneNumber";
        internal const string OfficeState = "OfficeState";
        internal const string OfficeStreetAddress = "OfficeStreetAddress";
        internal const string OfficeZip = "OfficeZip";
        internal const string OtherCity = "OtherCity";
        internal const string OtherCountry = "OtherCountry";
        internal const string OtherState = "OtherState";
        internal const string OtherStreetAddress = "OtherStreetAddress";
        internal const string OtherZip = "OtherZip";
        internal const string PhoneNumber = "PhoneNumber";
        /// <summary>
        /// The underscore and digit are part of the item name, unlike RepeatHow_F, where the suffix
        /// marks a value.
        /// </summary>
        internal const string PhoneNumber_6 = "PhoneNumber_6";
        internal const string Spouse = "Spouse";
        internal const string State = "State";
        internal const string StreetAddress = "StreetAddress";
        internal const string Zip = "Zip";
        internal const string dspEmail1 = "dspEmail1";
        internal const string dspEmail2 = "dspEmail2";
    }

    /// <summary>
    /// Item (field) names shared by every document the writer creates.
    /// </summary>
    internal static class CommonItemLiterals
    {
        internal const string Attachment = "Attachment";
        internal const string Body = "Body";
        internal const string CalendarDateTime = "CalendarDateTime";
        internal const string Categories = "Categories";
        internal const string EndDate = "EndDate";
        internal const string EndDateTime = "EndDateTime";
        internal const string EndTime = "EndTime";
        internal const string Form = "Form";
        internal const string From = "From";
        /// <summary>
        /// STARTDATE and STARTDATETIME are upper case while EndDate and EndDateTime are mixed case;
        /// each string is used exactly as given.
        /// </summary>
        internal const string STARTDATE = "STARTDATE";
        internal const string STARTDATETIME = "STARTDATETIME";
        internal const string StartTime = "StartTime";
        internal const string Subject = "Subject";
        internal const string Type = "Type";
    }

    /// <summary>
    /// Item names of a journal document.
    /// </summary>
    internal static class CommonJournalLiterals
    {
        internal const string DairyDate = "DairyDate";
        internal const string JournalEntry = "JournalEntry";
        internal const string TimeCreated = "TimeCreated";
    }

    /// <summary>
    /// Item names and values of a mail document.
    /// </summary>
    internal static class CommonMailLiterals
    {
        internal const string BlindCopyTo = "BlindCopyTo";
        internal const string CopyTo = "CopyTo";
        internal const string DeliveredDate = "DeliveredDate";
        internal const string DeliveryPriority = "DeliveryPriority";
        internal const string DisplayDate = "DisplayDate";
        internal const string DocCreatedDate = "DocCreatedDate";
        internal const string Importance = "Importance";
        /// <summary>
        /// Importance holds text, not a number: "1" marks high and "3" low. The Priority enum
        /// instead uses 2 for high and 0 for low, so a value has to be mapped between them rather
        /// than cast.
        /// </summary>
        internal const string Importance_H = "1";
        internal const string Importance_L = "3";
        internal const string KeepPrivate = "KeepPrivate";
        internal const string Memo = "Memo";
        internal const string OrgConfidential = "OrgConfidential";
        internal const string PostedDate = "PostedDate";
        internal const string SendTo = "SendTo";
    }

    /// <summary>
    /// Error texts, template setting names, database titles and the size given to a new database copy.
    /// </summary>
    internal static class CommonMessageLiterals
    {
        /// <summary>
        /// Inside this class the simple name DBNull means this string and hides System.DBNull, so
        /// code here that needs the type must write System.DBNull.
        /// </summary>
        internal const string DBNull = "Lotus Notes database is null.";
        internal const string DocumentNull = "Lotus Notes document is null.";
        /// <summary>
        /// JournalTemplate and MailTemplate name template settings, while NSFJournalTittle,
        /// NSFNamesTittle and NSFTittle give the database titles Journal, Contacts and Mail.
        /// </summary>
        internal const string JournalTemplate = "JournalTemplate";
        internal const string MailTemplate = "MailTemplate";
        internal const string NSFJournalTittle = "Journal";
        internal const string NSFNamesTittle = "Contacts";
        internal const string NSFTittle = "Mail";
        internal const string NoMatchFound = "No match found.";
        internal const string ObjectNull = "Object is null.";
        internal const string PathNull = "Destination path is null.";
        internal const string SessionNull = "Lotus Notes session is null.";
        /// <summary>
        /// The only non-string constant in the class; its number is used as given.
        /// </summary>
        internal const int Size = 4;
        internal const string VersionNull = "Lotus Notes is not installed or its version is not registered.";
    }

    /// <summary>
    /// Item names of a task document.
    /// </summary>
    internal static class CommonTaskLiterals
    {
        internal const string DueDate = "DueDate";
        /// <summary>
        /// Same text as the mail Importance but a separate constant, so the task and mail names can
        /// be changed apart.
        /// </summary>
        internal const string Importance = "Importance";
    }
}
