/*
 * Checks the item ids and items the list, tree and readers pass around. Each id is built from
 * one-letter parts, so its key can be checked by eye, and is parsed back to an equal id of the
 * right item type. The old attachment key has no type part and is also parsed back. An appointment
 * with a yearly recurrence is copied through BinaryFormatter and must keep the enum values that
 * the writers and views read.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace Tests
{
    /// <summary>Item ids as the list and tree keys carry them, and items as the readers copy them.</summary>
    public class SysMessagingItemsTests
    {
        [Fact]
        public void MailIdKeyParsesBackToAMailInTheSameFolder()
        {
            MailID l_objMail = new MailID("r", "m", "f", "e1");
            string l_strKey = l_objMail.GetUniqueID();
            // The key is the three leading parts and the item id joined by "_", with the type code
            // 4 before the id. Parsing splits on "_" and counts the parts, which is why an extra
            // "_" inside a part gives null below.
            Assert.Equal("r_m_f_4_e1", l_strKey);

            IPMClassType l_objType;
            // The static parser picks the id class from the type code in the key and returns the
            // item type through the out parameter, so callers need not know the key's kind in
            // advance.
            GenericItemID l_objParsed = FolderID.GetObjectIdAndTheType(l_strKey, out l_objType);
            Assert.Equal(IPMClassType.NOTE, l_objType);
            Assert.True(l_objMail.Equals(l_objParsed));
            // Equality covers every part, not only the item id: the same "e1" in folder "g" is a
            // different mail.
            Assert.False(l_objMail.Equals(new MailID("r", "m", "g", "e1")));
            // A key with an "_" in a part has the wrong part count and gives no id.
            Assert.Null(MailID.GetMailIDObject("r_m_f_4_e_1"));
        }

        [Fact]
        public void TaskContactAndGroupKeysParseBackWithTheirItemType()
        {
            IPMClassType l_objType;
            // Task, contact and distribution list keys each parse to their own id class along with
            // the matching item type.
            Assert.IsType<TaskID>(FolderID.GetObjectIdAndTheType(new TaskID("r", "m", "f", "t1").GetUniqueID(), out l_objType));
            Assert.Equal(IPMClassType.TASK, l_objType);
            Assert.IsType<ContactID>(FolderID.GetObjectIdAndTheType(new ContactID("r", "m", "f", "c1").GetUniqueID(), out l_objType));
            Assert.Equal(IPMClassType.CONTACT, l_objType);
            Assert.IsType<DistributionListID>(FolderID.GetObjectIdAndTheType(new DistributionListID("r", "m", "f", "d1").GetUniqueID(), out l_objType));
            Assert.Equal(IPMClassType.DISTRIBUTIONLIST, l_objType);
        }

        [Fact]
        public void AttachmentKeyKeepsItsItemType()
        {
            // The attachment is built from its item's parts, its own id "a1", the item type and
            // the folder type.
            AttachmentID l_objAtt = new AttachmentID("r", "m", "f", "c1", "a1", IPMClassType.CONTACT, FolderType.CONTACT);
            AttachmentID l_objParsed = AttachmentID.GetAttachmentIDObject(l_objAtt.GetUniqueID());
            Assert.Equal(IPMClassType.CONTACT, l_objParsed.m_objItemType);
            Assert.Equal("a1", l_objParsed.m_strAttachmentID);
            // The parsed item id comes back as a ContactID because the key keeps the item type.
            Assert.Equal("c1", ((ContactID)l_objParsed.m_objItemID).strContactID);

            // The old key has no type part: the folder's code (7, read back as Contact) gives it.
            AttachmentID l_objOld = AttachmentID.GetAttachmentIDObject_old(l_objAtt.GetUniqueID_old());
            // Here the item type comes from the folder code in the old key, not from a type part.
            Assert.Equal(IPMClassType.CONTACT, l_objOld.m_objItemType);
            Assert.IsType<ContactID>(l_objOld.m_objItemID);
        }

        [Fact]
        public void AppointmentAndMeetingKeysParseBackToTheSameKey()
        {
            string l_strKey = new AppointmentID("r", "m", "f", "c1").GetUniqueID();
            // An appointment key carries the code 1 where a mail key carries 4.
            Assert.Equal("r_m_f_1_c1", l_strKey);
            Assert.Equal(l_strKey, AppointmentID.GetAppointmentIDObject(l_strKey).GetUniqueID());

            AttachmentID l_objAtt = new AttachmentID("r", "m", "f", "c1", "a1", IPMClassType.MEETING);
            // A meeting's attachment key starts with the appointment-style item key "r_m_f_1_c1"
            // and then adds "_9_a1". The parsed type below must still be MEETING and not the
            // appointment implied by the 1.
            Assert.Equal("r_m_f_1_c1_9_a1", l_objAtt.GetUniqueID());
            AttachmentID l_objParsed = AttachmentID.GetAttachmentIDObject(l_objAtt.GetUniqueID());
            Assert.Equal(IPMClassType.MEETING, l_objParsed.m_objItemType);
            // Rebuilding the key from the parsed id gives the same string, so keys survive a full
            // round trip.
            Assert.Equal(l_objAtt.GetUniqueID(), l_objParsed.GetUniqueID());
        }

        [Fact]
        public void AppointmentWithRecurrenceSurvivesBinaryCopy()
        {
            // A yearly recurrence on the last week's weekday is set on the appointment. Each
            // object in the graph must survive the binary copy.
            AppointmentItem l_objApp = new AppointmentItem();
            Recurrence l_objRec = new Recurrence();
            l_objRec.RecurrencePattern = RecType.Yearly;
            l_objRec.YearlyRecurrence = new Yearly();
            l_objRec.YearlyRecurrence.RecSubType = RecSubType.Week;
            l_objRec.YearlyRecurrence.WeekEnum = Weeks.Last;
            l_objRec.YearlyRecurrence.WeekDaysEnum = WeekDays.Weekday;
            l_objApp.RecurrenceObject = l_objRec;

            BinaryFormatter l_objFormatter = new BinaryFormatter();
            MemoryStream l_objStream = new MemoryStream();
            l_objFormatter.Serialize(l_objStream, l_objApp);
            // The stream must be rewound after writing, or Deserialize would start reading at its
            // end.
            l_objStream.Position = 0;
            AppointmentItem l_objCopy = (AppointmentItem)l_objFormatter.Deserialize(l_objStream);

            Yearly l_objYearly = l_objCopy.RecurrenceObject.YearlyRecurrence;
            // The writers read the week as a number (5 is the last week) and the sub type by its
            // other names; the views match the pattern's name case-insensitively.
            Assert.Equal(5, (int)l_objYearly.WeekEnum);
            // This passes because Week and YearRecurrencePattern_Monthly share one value, which is
            // the sub type the copy carries.
            Assert.Equal(RecSubType.YearRecurrencePattern_Monthly, l_objYearly.RecSubType);
            Assert.Equal(WeekDays.Weekday, l_objYearly.WeekDaysEnum);
            // The views compare the pattern's name in lower case, so the copy's pattern must still
            // print as Yearly.
            Assert.Equal("yearly", l_objCopy.RecurrenceObject.RecurrencePattern.ToString().ToLower());
            Assert.Equal("monthly", RecType.Monthly.ToString().ToLower());
        }
    }
}
