// Stand-in for the Office 365 Graph service client (Microsoft.Graph v4 request API): the
// entity and value types the callers fill or read. Plain data holders.
using System;
using System.Collections.Generic;

namespace Microsoft.Graph
{
    public class Entity
    {
        public string Id { get; set; }
        public string ODataType { get; set; }
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public class DirectoryObject : Entity { }

    public class DirectoryRole : DirectoryObject
    {
        public string DisplayName { get; set; }
    }

    public class User : DirectoryObject { }

    public class MailFolder : Entity
    {
        public string DisplayName { get; set; }
    }

    public class Calendar : Entity
    {
        public string Name { get; set; }
    }

    public class CalendarGroup : Entity { }

    public class ContactFolder : Entity
    {
        public string DisplayName { get; set; }
    }

    public class TodoTaskList : Entity
    {
        public string DisplayName { get; set; }
    }

    public class Extension : Entity { }

    public class ProfilePhoto : Entity { }

    public class SingleValueLegacyExtendedProperty : Entity
    {
        public string Value { get; set; }
    }

    public class OutlookItem : Entity
    {
        public IEnumerable<string> Categories { get; set; }
        public DateTimeOffset? CreatedDateTime { get; set; }
        public DateTimeOffset? LastModifiedDateTime { get; set; }
    }

    public class Contact : OutlookItem
    {
        public string AssistantName { get; set; }
        public DateTimeOffset? Birthday { get; set; }
        public PhysicalAddress BusinessAddress { get; set; }
        public string BusinessHomePage { get; set; }
        public IEnumerable<string> BusinessPhones { get; set; }
        public IEnumerable<string> Children { get; set; }
        public string CompanyName { get; set; }
        public string Department { get; set; }
        public string DisplayName { get; set; }
        public IEnumerable<EmailAddress> EmailAddresses { get; set; }
        public string FileAs { get; set; }
        public string Generation { get; set; }
        public string GivenName { get; set; }
        public PhysicalAddress HomeAddress { get; set; }
        public IEnumerable<string> HomePhones { get; set; }
        public IEnumerable<string> ImAddresses { get; set; }
        public string Initials { get; set; }
        public string JobTitle { get; set; }
        public string Manager { get; set; }
        public string MiddleName { get; set; }
        public string MobilePhone { get; set; }
        public string NickName { get; set; }
        public string OfficeLocation { get; set; }
        public PhysicalAddress OtherAddress { get; set; }
        public string PersonalNotes { get; set; }
        public ProfilePhoto Photo { get; set; }
        public string Profession { get; set; }
        public string SpouseName { get; set; }
        public string Surname { get; set; }
        public string Title { get; set; }
        public string YomiCompanyName { get; set; }
        public string YomiGivenName { get; set; }
        public string YomiSurname { get; set; }
    }

    public class Message : OutlookItem
    {
        public MessageAttachmentsCollectionPage Attachments { get; set; }
        public IEnumerable<Recipient> BccRecipients { get; set; }
        public ItemBody Body { get; set; }
        public IEnumerable<Recipient> CcRecipients { get; set; }
        public Recipient From { get; set; }
        public Importance? Importance { get; set; }
        public bool? IsDraft { get; set; }
        public bool? IsRead { get; set; }
        public DateTimeOffset? ReceivedDateTime { get; set; }
        public DateTimeOffset? SentDateTime { get; set; }
        public MessageSingleValueExtendedPropertiesCollectionPage SingleValueExtendedProperties { get; set; }
        public string Subject { get; set; }
        public IEnumerable<Recipient> ToRecipients { get; set; }
    }

    public class Event : OutlookItem
    {
        public EventAttachmentsCollectionPage Attachments { get; set; }
        public IEnumerable<Attendee> Attendees { get; set; }
        public ItemBody Body { get; set; }
        public DateTimeTimeZone End { get; set; }
        public bool? HasAttachments { get; set; }
        public bool? IsAllDay { get; set; }
        public bool? IsOrganizer { get; set; }
        public bool? IsReminderOn { get; set; }
        public Location Location { get; set; }
        public Recipient Organizer { get; set; }
        public PatternedRecurrence Recurrence { get; set; }
        public int? ReminderMinutesBeforeStart { get; set; }
        public Sensitivity? Sensitivity { get; set; }
        public FreeBusyStatus? ShowAs { get; set; }
        public DateTimeTimeZone Start { get; set; }
        public string Subject { get; set; }
    }

    public class TodoTask : Entity
    {
        public ItemBody Body { get; set; }
        public DateTimeOffset? CreatedDateTime { get; set; }
        public DateTimeTimeZone DueDateTime { get; set; }
        public Importance? Importance { get; set; }
        public bool? IsReminderOn { get; set; }
        public PatternedRecurrence Recurrence { get; set; }
        public DateTimeTimeZone ReminderDateTime { get; set; }
        public TaskStatus? Status { get; set; }
        public string Title { get; set; }
    }

    public class Attachment : Entity
    {
        public string ContentType { get; set; }
        public bool? IsInline { get; set; }
        public string Name { get; set; }
        public int? Size { get; set; }
    }

    public class FileAttachment : Attachment
    {
        public byte[] ContentBytes { get; set; }
    }

    public class MessageAttachmentsCollectionPage : CollectionPage<Attachment> { }
    public class EventAttachmentsCollectionPage : CollectionPage<Attachment> { }
    public class MessageSingleValueExtendedPropertiesCollectionPage : CollectionPage<SingleValueLegacyExtendedProperty> { }

    public class EmailAddress
    {
        public string ODataType { get; set; }
        public string Address { get; set; }
        public string Name { get; set; }
    }

    public class Recipient
    {
        public EmailAddress EmailAddress { get; set; }
    }

    public class Attendee : Recipient
    {
        public ResponseStatus Status { get; set; }
        public AttendeeType? Type { get; set; }
    }

    public class ResponseStatus
    {
        public ResponseType? Response { get; set; }
    }

    public class ItemBody
    {
        public string ODataType { get; set; }
        public string Content { get; set; }
        public BodyType? ContentType { get; set; }
    }

    public class DateTimeTimeZone
    {
        public string DateTime { get; set; }
        public string TimeZone { get; set; }
    }

    public class Location
    {
        public string DisplayName { get; set; }
    }

    public class PhysicalAddress
    {
        public string City { get; set; }
        public string CountryOrRegion { get; set; }
        public string PostalCode { get; set; }
        public string State { get; set; }
        public string Street { get; set; }
    }

    public class PatternedRecurrence
    {
        /// <summary>
        /// Only the pattern is held; the Graph type also has a range with start, end and number of
        /// occurrences.
        /// </summary>
        public RecurrencePattern Pattern { get; set; }
    }

    public class RecurrencePattern
    {
        /// <summary>
        /// The Graph pattern also has DayOfMonth, which this stub lacks.
        /// </summary>
        public IEnumerable<DayOfWeek> DaysOfWeek { get; set; }
        public DayOfWeek? FirstDayOfWeek { get; set; }
        public WeekIndex? Index { get; set; }
        public int? Interval { get; set; }
        public int? Month { get; set; }
        public RecurrencePatternType? Type { get; set; }
    }

    public enum BodyType { Text, Html }
    public enum Importance { Low, Normal, High }
    public enum Sensitivity { Normal, Personal, Private, Confidential }
    /// <summary>
    /// The Graph enum also has Unknown, which this one lacks.
    /// </summary>
    public enum FreeBusyStatus { Free, Tentative, Busy, Oof, WorkingElsewhere }
    public enum TaskStatus { NotStarted, InProgress, Completed, WaitingOnOthers, Deferred }
    public enum DayOfWeek { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
    /// <summary>
    /// Graph also defines Optional and Resource.
    /// </summary>
    public enum AttendeeType { Required }
    /// <summary>
    /// Graph also has Organizer, placed right after None, and NotResponded, so TentativelyAccepted,
    /// Accepted and Declined are numbered 1 to 3 here but 2 to 4 in Graph.
    /// </summary>
    public enum ResponseType { None, TentativelyAccepted, Accepted, Declined }
    /// <summary>
    /// Graph also has AbsoluteMonthly before RelativeMonthly and AbsoluteYearly before
    /// RelativeYearly, so the two relative values are numbered 2 and 3 here but 3 and 5 in Graph.
    /// </summary>
    public enum RecurrencePatternType { Daily, Weekly, RelativeMonthly, RelativeYearly }
    public enum WeekIndex { First, Second, Third, Fourth, Last }
}
