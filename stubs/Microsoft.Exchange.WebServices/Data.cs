// Stand-in for the Exchange Web Services client (Microsoft.Exchange.WebServices.Data): only the
// members the Office 365 writer calls. No Exchange server is reached: every request to the
// service (bind, find, save, update, move) fails with the ServiceRequestException that a network
// failure gives. Items and folders only keep what is set on them until then.
using System;
using System.Collections.Generic;
using System.Net;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion { Exchange2007_SP1, Exchange2010, Exchange2010_SP1, Exchange2010_SP2, Exchange2013, Exchange2013_SP1 }
    public enum Month { January = 1, February, March, April, May, June, July, August, September, October, November, December }
    public enum DayOfTheWeek { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Day, Weekday, WeekendDay }
    public enum DayOfTheWeekIndex { First, Second, Third, Fourth, Last }
    public enum BodyType { HTML, Text }
    public enum ConnectingIdType { PrincipalName, SID, SmtpAddress }
    public enum Importance { Low, Normal, High }
    public enum Sensitivity { Normal, Personal, Private, Confidential }
    public enum TaskStatus { NotStarted, InProgress, Completed, WaitingOnOthers, Deferred }
    public enum WellKnownFolderName { Calendar, Contacts, MsgFolderRoot, Tasks }
    public enum LegacyFreeBusyStatus { Free, Tentative, Busy, OOF, WorkingElsewhere, NoData }
    public enum ItemFlagStatus { NotFlagged, Flagged, Complete }
    public enum MapiPropertyType { Integer, String, SystemTime }
    public enum DefaultExtendedPropertySet { Appointment, Address }
    public enum ConflictResolutionMode { NeverOverwrite, AutoResolve, AlwaysOverwrite }
    public enum SendInvitationsMode { SendToNone, SendOnlyToAll, SendToAllAndSaveCopy }
    public enum SendInvitationsOrCancellationsMode { SendToNone, SendOnlyToAll, SendOnlyToChanged, SendToAllAndSaveCopy, SendToChangedAndSaveCopy }
    public enum LogicalOperator { And, Or }
    public enum PhoneNumberKey { AssistantPhone, BusinessFax, BusinessPhone, BusinessPhone2, Callback, CarPhone, CompanyMainPhone, HomeFax, HomePhone, HomePhone2, Isdn, MobilePhone, OtherFax, OtherTelephone, Pager, PrimaryPhone, RadioPhone, Telex, TtyTddPhone }
    public enum PhysicalAddressKey { Business, Home, Other }
    public enum EmailAddressKey { EmailAddress1, EmailAddress2, EmailAddress3 }
    public enum ImAddressKey { ImAddress1, ImAddress2, ImAddress3 }

    /// <summary>The error a request gives when the server cannot be reached.</summary>
    public class ServiceRequestException : Exception
    {
        public ServiceRequestException(string message) : base(message) { }
    }

    public class ServiceLocalException : Exception { }
    public class ServerBusyException : Exception { }
    public class AutodiscoverLocalException : Exception { }

    /// <summary>
    /// The connection to an Exchange server. Settings are kept; every request fails because no
    /// server is reached.
    /// </summary>
    public class ExchangeService
    {
        /// <summary>
        /// The requested version is dropped here, while the EWS class keeps it as its requested
        /// server version; Timeout also starts at 0 and EnableScpLookup at false in this stub,
        /// where EWS starts them at 100000 milliseconds and true.
        /// </summary>
        public ExchangeService(ExchangeVersion requestedServerVersion) { }
        public Uri Url { get; set; }
        public ExchangeCredentials Credentials { get; set; }
        public bool TraceEnabled { get; set; }
        public int Timeout { get; set; }
        public bool EnableScpLookup { get; set; }
        public ImpersonatedUserId ImpersonatedUserId { get; set; }

        internal Exception Unreachable()
        {
            // This message is the failure every request in this stub throws: when Url is set, its
            // host name is added before the final period, and when Url is null the text ends right
            // after "server".
            return new ServiceRequestException("The request failed. Unable to connect to the remote server" + (Url != null ? " " + Url.Host : "") + ".");
        }

        /// <summary>
        /// Both calls throw before anything is sent, and their filter, view, ids and destination
        /// are never read, unlike EWS, which sends the FindFolder or MoveItem request.
        /// </summary>
        public FindFoldersResults FindFolders(FolderId parentFolderId, SearchFilter searchFilter, FolderView view) { throw Unreachable(); }
        public void MoveItems(IEnumerable<ItemId> itemIds, FolderId destinationFolderId) { throw Unreachable(); }
    }

    public class ExchangeCredentials { }

    public class OAuthCredentials : ExchangeCredentials
    {
        /// <summary>
        /// The token is dropped here, whereas EWS keeps it and sends it as a bearer Authorization
        /// header with each request.
        /// </summary>
        public OAuthCredentials(string token) { }
    }

    public class ImpersonatedUserId
    {
        /// <summary>
        /// Neither argument is kept, unlike EWS, where they become the id type and id of the
        /// impersonated user.
        /// </summary>
        public ImpersonatedUserId(ConnectingIdType idType, string id) { }
    }

    public class ServiceId
    {
        public string UniqueId { get; set; }
    }

    public class FolderId : ServiceId
    {
        /// <summary>
        /// The folder name is not kept here, so UniqueId stays null, whereas EWS keeps the name and
        /// sends it as a distinguished folder id.
        /// </summary>
        public FolderId(WellKnownFolderName folderName) { }
        public FolderId(string uniqueId) { UniqueId = uniqueId; }
        public static implicit operator FolderId(string uniqueId) { return new FolderId(uniqueId); }
        public static implicit operator FolderId(WellKnownFolderName folderName) { return new FolderId(folderName); }
    }

    public class ItemId : ServiceId
    {
        public ItemId(string uniqueId) { UniqueId = uniqueId; }
        public static implicit operator ItemId(string uniqueId) { return new ItemId(uniqueId); }
    }

    public class EmailAddress
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public class EmailAddressCollection : List<EmailAddress>
    {
        public void Add(string smtpAddress) { Add(new EmailAddress { Address = smtpAddress }); }
    }

    public class AttendeeCollection : List<EmailAddress>
    {
        public void Add(string smtpAddress) { Add(new EmailAddress { Address = smtpAddress }); }
    }

    public class StringList : List<string> { }

    public class MessageBody
    {
        public BodyType BodyType { get; set; }
        public string Text { get; set; }
        public static implicit operator MessageBody(string textBody) { return new MessageBody { BodyType = BodyType.HTML, Text = textBody }; }
        public static implicit operator string(MessageBody messageBody) { return messageBody != null ? messageBody.Text : null; }
    }

    public class MimeContent
    {
        /// <summary>
        /// The character set and bytes are ignored, unlike EWS, which keeps them as the item's MIME
        /// content.
        /// </summary>
        public MimeContent(string characterSet, byte[] content) { }
    }

    public class Flag
    {
        public ItemFlagStatus FlagStatus { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
    }

    public class ExtendedPropertyDefinition
    {
        public ExtendedPropertyDefinition(int tag, MapiPropertyType mapiType) { }
        /// <summary>
        /// Neither constructor keeps its tag, property set, id or type, whereas EWS stores them to
        /// address the MAPI property.
        /// </summary>
        public ExtendedPropertyDefinition(DefaultExtendedPropertySet propertySet, int id, MapiPropertyType mapiType) { }
    }

    public class AttachmentCollection
    {
        private readonly List<string> m_lstNames = new List<string>();
        /// <summary>
        /// Only the name is kept and the bytes are dropped, whereas EWS builds and returns a file
        /// attachment holding both, sent when the item is saved.
        /// </summary>
        public void AddFileAttachment(string name, byte[] content) { m_lstNames.Add(name); }
        public void Clear() { m_lstNames.Clear(); }
    }

    /// <summary>An item: what is set is kept; saving or updating it needs the server.</summary>
    public class Item
    {
        protected readonly ExchangeService m_objService;
        public Item(ExchangeService service) { m_objService = service; Categories = new StringList(); Attachments = new AttachmentCollection(); Flag = new Flag(); }
        public ItemId Id { get; set; }
        public string Subject { get; set; }
        public MessageBody Body { get; set; }
        public Importance Importance { get; set; }
        public Sensitivity Sensitivity { get; set; }
        public StringList Categories { get; set; }
        public AttachmentCollection Attachments { get; private set; }
        public Flag Flag { get; set; }
        public bool IsReminderSet { get; set; }
        public DateTime ReminderDueBy { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }
        public MimeContent MimeContent { get; set; }
        /// <summary>
        /// Both arguments are ignored, so nothing is recorded, whereas EWS stores the value under
        /// that definition for the next save or update.
        /// </summary>
        public void SetExtendedProperty(ExtendedPropertyDefinition extendedPropertyDefinition, object value) { }
        /// <summary>
        /// Save and Update throw at once through the service, unlike EWS, which sends CreateItem or
        /// UpdateItem.
        /// </summary>
        public void Save(FolderId parentFolderId) { throw m_objService.Unreachable(); }
        public void Update(ConflictResolutionMode conflictResolutionMode) { throw m_objService.Unreachable(); }
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service) : base(service) { ToRecipients = new EmailAddressCollection(); CcRecipients = new EmailAddressCollection(); BccRecipients = new EmailAddressCollection(); }
        public EmailAddress From { get; set; }
        public EmailAddress Sender { get; set; }
        public EmailAddressCollection ToRecipients { get; private set; }
        public EmailAddressCollection CcRecipients { get; private set; }
        public EmailAddressCollection BccRecipients { get; private set; }
        public bool IsRead { get; set; }
    }

    public class PhysicalAddressEntry
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string CountryOrRegion { get; set; }
    }

    public class Contact : Item
    {
        public Contact(ExchangeService service) : base(service) { PhoneNumbers = new Dictionary<PhoneNumberKey, string>(); PhysicalAddresses = new Dictionary<PhysicalAddressKey, PhysicalAddressEntry>(); EmailAddresses = new Dictionary<EmailAddressKey, EmailAddress>(); ImAddresses = new Dictionary<ImAddressKey, string>(); Children = new StringList(); Companies = new StringList(); }
        public Dictionary<PhoneNumberKey, string> PhoneNumbers { get; private set; }
        public Dictionary<PhysicalAddressKey, PhysicalAddressEntry> PhysicalAddresses { get; private set; }
        public Dictionary<EmailAddressKey, EmailAddress> EmailAddresses { get; private set; }
        public Dictionary<ImAddressKey, string> ImAddresses { get; private set; }
        public StringList Children { get; set; }
        public StringList Companies { get; set; }
        public string AssistantName { get; set; }
        public DateTime? Birthday { get; set; }
        public DateTime? WeddingAnniversary { get; set; }
        public string BusinessHomePage { get; set; }
        public string CompanyName { get; set; }
        public string Department { get; set; }
        public string FileAs { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string NickName { get; set; }
        public string JobTitle { get; set; }
        public string Manager { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string SpouseName { get; set; }
        /// <summary>
        /// The picture bytes are ignored, whereas EWS adds them to the contact as its picture
        /// attachment.
        /// </summary>
        public void SetContactPicture(byte[] content) { }
    }

    public class GroupMember
    {
        public GroupMember(string smtpAddress, string displayName) { }
    }

    public class ContactGroup : Item
    {
        public ContactGroup(ExchangeService service) : base(service) { Members = new List<GroupMember>(); }
        public string DisplayName { get; set; }
        public List<GroupMember> Members { get; private set; }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) : base(service) { RequiredAttendees = new AttendeeCollection(); OptionalAttendees = new AttendeeCollection(); Resources = new AttendeeCollection(); }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeZoneInfo StartTimeZone { get; set; }
        public TimeZoneInfo EndTimeZone { get; set; }
        public bool IsAllDayEvent { get; set; }
        public bool? IsResponseRequested { get; set; }
        public string Location { get; set; }
        public LegacyFreeBusyStatus LegacyFreeBusyStatus { get; set; }
        public Recurrence Recurrence { get; set; }
        public AttendeeCollection RequiredAttendees { get; private set; }
        public AttendeeCollection OptionalAttendees { get; private set; }
        public AttendeeCollection Resources { get; private set; }
        public void Save(FolderId destinationFolderId, SendInvitationsMode sendInvitationsMode) { throw m_objService.Unreachable(); }
        public void Update(ConflictResolutionMode conflictResolutionMode, SendInvitationsOrCancellationsMode sendInvitationsOrCancellationsMode) { throw m_objService.Unreachable(); }
    }

    public class Task : Item
    {
        public Task(ExchangeService service) : base(service) { Companies = new StringList(); }
        public int? ActualWork { get; set; }
        public int? TotalWork { get; set; }
        public string BillingInformation { get; set; }
        public StringList Companies { get; set; }
        public DateTime? CompleteDate { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? StartDate { get; set; }
        public string Mileage { get; set; }
        public double PercentComplete { get; set; }
        public Recurrence Recurrence { get; set; }
        public TaskStatus Status { get; set; }
    }

    /// <summary>A recurrence pattern: its dates and end kept as set.</summary>
    public abstract class Recurrence
    {
        protected Recurrence() { }
        protected Recurrence(DateTime startDate) { StartDate = startDate; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? NumberOfOccurrences { get; set; }
        public void NeverEnds() { EndDate = null; NumberOfOccurrences = null; }

        public sealed class DailyPattern : Recurrence
        {
            public DailyPattern() { }
            /// <summary>
            /// Every pattern here keeps only the start date and ignores interval, days, day of
            /// month, month and week index, all of which EWS keeps.
            /// </summary>
            public DailyPattern(DateTime startDate, int interval) : base(startDate) { }
        }

        public sealed class WeeklyPattern : Recurrence
        {
            public WeeklyPattern(DateTime startDate, int interval, params DayOfTheWeek[] daysOfTheWeek) : base(startDate) { }
        }

        public sealed class MonthlyPattern : Recurrence
        {
            public MonthlyPattern(DateTime startDate, int interval, int dayOfMonth) : base(startDate) { }
        }

        public sealed class RelativeMonthlyPattern : Recurrence
        {
            public RelativeMonthlyPattern(DateTime startDate, int interval, DayOfTheWeek dayOfTheWeek, DayOfTheWeekIndex dayOfTheWeekIndex) : base(startDate) { }
        }

        public sealed class YearlyPattern : Recurrence
        {
            public YearlyPattern(DateTime startDate, Month month, int dayOfMonth) : base(startDate) { }
        }

        public sealed class RelativeYearlyPattern : Recurrence
        {
            public RelativeYearlyPattern(DateTime startDate, Month month, DayOfTheWeek dayOfTheWeek, DayOfTheWeekIndex dayOfTheWeekIndex) : base(startDate) { }
        }
    }

    /// <summary>A folder: binding and saving need the server.</summary>
    public class Folder
    {
        protected readonly ExchangeService m_objService;
        public Folder(ExchangeService service) { m_objService = service; }
        public FolderId Id { get; set; }
        public string DisplayName { get; set; }
        public string FolderClass { get; set; }
        public void Save(FolderId parentFolderId) { throw m_objService.Unreachable(); }
        /// <summary>
        /// Bind throws instead of sending GetFolder as EWS does.
        /// </summary>
        public static Folder Bind(ExchangeService service, WellKnownFolderName name) { throw service.Unreachable(); }
    }

    public class CalendarFolder : Folder { public CalendarFolder(ExchangeService service) : base(service) { } }
    public class ContactsFolder : Folder { public ContactsFolder(ExchangeService service) : base(service) { } }
    public class TasksFolder : Folder { public TasksFolder(ExchangeService service) : base(service) { } }

    public class FindFoldersResults
    {
        /// <summary>
        /// This is never set, so it stays null, whereas EWS starts it as an empty collection.
        /// </summary>
        public List<Folder> Folders { get; private set; }
    }

    public class FolderView
    {
        public FolderView(int pageSize) { }
    }

    public static class FolderSchema
    {
        /// <summary>
        /// This is a plain string here, where EWS has a property definition object.
        /// </summary>
        public static readonly string DisplayName = "DisplayName";
    }

    public abstract class SearchFilter
    {
        public sealed class ContainsSubstring : SearchFilter
        {
            public ContainsSubstring(string propertyDefinition, string value) { }
        }

        public sealed class SearchFilterCollection : SearchFilter
        {
            public SearchFilterCollection(LogicalOperator logicalOperator, params SearchFilter[] searchFilters) { }
        }
    }
}
