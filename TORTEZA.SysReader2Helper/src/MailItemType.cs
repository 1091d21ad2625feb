using System;

namespace TORTEZA.SysReader2Helper
{
    [Serializable]
    public enum MailItemType : int
    {
        /// <summary>
        /// Zero is the default value, so an unset field reads as Invalid.
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// Values after Invalid count up from one in the order listed.
        /// </summary>
        Contact,
        Appointment,
        DistList,
        Note,
        StickyNote,
        Task,
        MessageManager,
        MicrosoftMigrationStatus,
        RuleOrganizer,
        RuleMessage,
        ExtendedRuleMessage,
        ConfigurationRssRule,
        Journal,
        /// <summary>
        /// The names the readers pass for a mail: applyFilter's Note case (IPM.Note) filters mails.
        /// </summary>
        Mail = Note,
        Email = Note,
        IPM_NOTE = Note,
        PST = Note,
        SystemMail = Journal + 1
    }
}
