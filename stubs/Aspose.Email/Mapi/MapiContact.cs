// Stand-in for Aspose.Email (Mapi.MapiContact): a contact read from a vCard file. No served package
// reads vCards, so the few fields that callers use are parsed here from the vCard lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Aspose.Email.Mapi
{
    /// <summary>
    /// A contact. Only the fields that callers read are filled.
    /// </summary>
    public class MapiContact
    {
        /// <summary>
        /// The constructor is private, so a contact here comes only from FromVCard, unlike
        /// Aspose.Email, whose MapiContact also has public constructors for building a contact in
        /// code.
        /// </summary>
        private MapiContact()
        {
            this.Telephones = new MapiContactTelephonePropertySet();
            this.PersonalInfo = new MapiContactPersonalInfoPropertySet();
            this.ProfessionalInfo = new MapiContactProfessionalPropertySet();
            this.PhysicalAddresses = new MapiContactPhysicalAddressPropertySet();
        }

        public MapiContactTelephonePropertySet Telephones { get; private set; }

        public MapiContactPersonalInfoPropertySet PersonalInfo { get; private set; }

        public MapiContactProfessionalPropertySet ProfessionalInfo { get; private set; }

        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; private set; }

        /// <summary>
        /// Reads the first contact of a vCard (2.1, 3.0 or 4.0) file: the second home and work
        /// numbers, the preferred number, the instant-messaging address, the title, and which
        /// address is the mailing address (marked PREF or POSTAL).
        /// </summary>
        public static MapiContact FromVCard(string p_strFilePath)
        {
            MapiContact l_contact = new MapiContact();
            // Folded lines (a line that starts with a space or tab continues the one before) are joined.
            string l_strText = Regex.Replace(File.ReadAllText(p_strFilePath), @"\r?\n[ \t]", string.Empty);
            int l_homeCount = 0;
            int l_workCount = 0;
            foreach (string l_strLine in l_strText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int l_colon = l_strLine.IndexOf(':');
                if (l_colon <= 0)
                    continue;
                string[] l_nameParts = l_strLine.Substring(0, l_colon).ToUpperInvariant().Split(';');
                string l_strValue = l_strLine.Substring(l_colon + 1).Trim();
                string l_strName = l_nameParts[0].Contains(".") ? l_nameParts[0].Substring(l_nameParts[0].IndexOf('.') + 1) : l_nameParts[0];
                HashSet<string> l_types = new HashSet<string>();
                for (int i = 1; i < l_nameParts.Length; i++)
                    foreach (string l_strType in l_nameParts[i].Replace("TYPE=", string.Empty).Split(','))
                        l_types.Add(l_strType.StartsWith("PREF=") ? "PREF" : l_strType.Trim('"'));

                if (l_strName == "END")
                    break;
                if (l_strName == "TEL")
                {
                    l_strValue = l_strValue.Replace("tel:", string.Empty);
                    if (l_types.Contains("PREF") && string.IsNullOrEmpty(l_contact.Telephones.PrimaryTelephoneNumber))
                        l_contact.Telephones.PrimaryTelephoneNumber = l_strValue;
                    if (l_types.Contains("VOICE") || !(l_types.Contains("FAX") || l_types.Contains("CELL") || l_types.Contains("PAGER")))
                    {
                        if (l_types.Contains("HOME") && ++l_homeCount == 2)
                            l_contact.Telephones.Home2TelephoneNumber = l_strValue;
                        else if (l_types.Contains("WORK") && ++l_workCount == 2)
                            l_contact.Telephones.Business2TelephoneNumber = l_strValue;
                    }
                }
                else if (l_strName == "X-MS-IMADDRESS" || l_strName == "IMPP")
                {
                    if (string.IsNullOrEmpty(l_contact.PersonalInfo.InstantMessagingAddress))
                        l_contact.PersonalInfo.InstantMessagingAddress = l_strValue;
                }
                else if (l_strName == "TITLE")
                    l_contact.ProfessionalInfo.Title = l_strValue;
                else if (l_strName == "ADR")
                {
                    bool l_mailing = l_types.Contains("PREF") || l_types.Contains("POSTAL");
                    if (l_types.Contains("HOME"))
                        l_contact.PhysicalAddresses.HomeAddress.IsMailingAddress |= l_mailing;
                    else if (l_types.Contains("WORK"))
                        l_contact.PhysicalAddresses.WorkAddress.IsMailingAddress |= l_mailing;
                    else
                        l_contact.PhysicalAddresses.OtherAddress.IsMailingAddress |= l_mailing;
                }
            }
            return l_contact;
        }
    }

    public class MapiContactTelephonePropertySet
    {
        public string PrimaryTelephoneNumber { get; set; }

        public string Home2TelephoneNumber { get; set; }

        public string Business2TelephoneNumber { get; set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public string InstantMessagingAddress { get; set; }
    }

    public class MapiContactProfessionalPropertySet
    {
        public string Title { get; set; }
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress HomeAddress { get; } = new MapiContactPhysicalAddress();

        public MapiContactPhysicalAddress WorkAddress { get; } = new MapiContactPhysicalAddress();

        public MapiContactPhysicalAddress OtherAddress { get; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactPhysicalAddress
    {
        public bool IsMailingAddress { get; set; }
    }
}
