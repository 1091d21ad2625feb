/*
 * Declares a reader contract that extends IReader with support for calendars, contacts, tasks,
 * notes, journals and distribution lists. It adds six events typed by the delegates in
 * IReaderEvents2, list methods that take GetParams plus an ID array and return a uint, and getters
 * that take GetParams plus one ID and return the matching item type.
 */
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;
using System;

namespace TORTEZA.Reader.Reader2
{
    /// <summary>
    /// Implementers must also supply Clone from ICloneable.
    /// </summary>
    public interface IReader2 : IReader, ICloneable
    {
        event CalendarFound eventCalendarFound;
        event ContactFound eventContactFound;
        event TaskFound eventTaskFound;
        event NoteFound eventNoteFound;
        event JournalFound eventJournalFound;
        event DistributionListFound eventDistListFound;

        uint GetContactList(GetParams p_objGetParams, ContactID[] p_objContactIDs);
        uint GetCalendarList(GetParams p_objGetParams, AppointmentID[] p_objCalendarIDs);
        uint GetNoteList(GetParams p_objGetParams, NoteID[] p_objNotesIDs);
        uint GetTaskList(GetParams p_objGetParams, TaskID[] p_objTaskIDs);
        uint GetJournalList(GetParams p_objGetParams, JournalID[] p_objJournalIDs);
        /// <summary>
        /// Mail has list and single-item methods here, but no mail event is declared in this
        /// interface.
        /// </summary>
        uint GetMailList(GetParams p_objGetParams, MailID[] p_objMailId);
        uint GetDistributionItemsList(GetParams p_objGetParams, DistributionListID[] p_objMailId);
        /// <summary>
        /// Unlike the other list methods, this one takes a single FolderID rather than an array.
        /// </summary>
        uint GetFolderItems(GetParams p_objGetParams, FolderID p_objFolderIds);

        JournalItem GetJournal(GetParams p_objGetParams, JournalID p_objJournalID);
        NoteItem GetNote(GetParams p_objGetParams, NoteID p_objNoteID);
        TaskItem GetTask(GetParams p_objGetParams, TaskID p_objTaskID);
        ContactItem GetContact(GetParams p_objGetParams, ContactID p_objContactID);
        AppointmentItem GetCalendar(GetParams p_objGetParams, AppointmentID p_objCalendarID);
        DistListItem GetDistributionList(GetParams p_objGetParams, DistributionListID p_objDistributionListID);
        Mail GetMail(GetParams p_objGetParams, MailID p_objMailId);
    }
}
