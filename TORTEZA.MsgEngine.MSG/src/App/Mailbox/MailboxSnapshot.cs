/*
 * Serializable record of a mailbox view: a folder reference, a title, a description and string
 * key/value properties, all public fields for direct assignment.
 */
using System;
using System.Collections.Generic;
using TORTEZA.SysMessagingItems;
using TORTEZA.MessagingHelper;
using System.Runtime.CompilerServices;

namespace App.Mailbox
{
    [Serializable]
    class MailboxSnapshot
    {
        public TORTEZA.SysMessagingItems.Folder CurrentFolder;
        public string Title;
        public string Description;
        public Dictionary<string, string> Properties;
        public MailboxSnapshot()
        {
            CurrentFolder = null;
            Title = null;
            Description = null;
            // Properties starts as an empty dictionary, so entries can be added right away, while
            // the other fields stay null until set.
            Properties = new Dictionary<string, string>();
        }
    }
}
