/*
 * Defines the handler signatures for the IReader2 events, one per item type, each taking the found
 * item as its only argument.
 */
using TORTEZA.SysMessagingItems;

namespace TORTEZA.Reader.Reader2
{
    public delegate void JournalFound(JournalItem p_objJournal);
    public delegate void NoteFound(NoteItem p_objNote);
    public delegate void TaskFound(TaskItem p_objTask);
    public delegate void ContactFound(ContactItem p_objContact);
    public delegate void CalendarFound(AppointmentItem p_objAppointment);
    public delegate void DistributionListFound(DistListItem p_objDistList);
}
