/*
 * Parses vCard text into CardContact objects. The list form of ReadInto calls the single-card
 * ReadInto with a fresh card until it reports no further card. CardContactStandardReader takes one
 * logical line at a time from ReadLogicalLine, splits it at the first unquoted colon found by
 * FindColon into group, name, parameters and value, decodes quoted-printable values, and passes
 * each property to SetProperty. SetProperty maps names onto card fields and lists, using
 * SplitValue and Part for structured values, ParseDate for dates and SetPhone for TEL lines. Apart
 * from the fixed date formats, state lives only in the card and the TextReader's position, so
 * successive calls read successive cards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PrinoVex.Core.CardContact
{
    /// <summary>
    /// Reads cards from text.
    /// </summary>
    public abstract class CardContactReader
    {
        /// <summary>
        /// Reads the next BEGIN:VCARD ... END:VCARD block into the card; false when the text held
        /// no further card.
        /// </summary>
        public abstract bool ReadInto(CardContact p_card, TextReader p_reader);

        /// <summary>
        /// Reads every card of the text, in order; an empty list when it holds none.
        /// </summary>
        public ArrayList ReadInto(TextReader p_reader)
        {
            // Each parsed card is added by reference, so a fresh CardContact is made after every
            // success; the last one, left over when ReadInto returns false, is dropped.
            ArrayList l_cards = new ArrayList();
            CardContact l_card = new CardContact();
            while (this.ReadInto(l_card, p_reader))
            {
                l_cards.Add(l_card);
                l_card = new CardContact();
            }
            return l_cards;
        }
    }

    /// <summary>
    /// Reader of vCard 2.1, 3.0 and 4.0 text. Folded lines (a line that starts with a space or a
    /// tab continues the one before) are joined, as are quoted-printable lines that end in a soft
    /// break ("="). Parameters may be bare (2.1: "TEL;WORK;VOICE") or named ("TYPE=work,voice").
    /// </summary>
    public class CardContactStandardReader : CardContactReader
    {
        /// <summary>
        /// These formats are tried in order by ParseDate. The trailing Z is matched as a literal
        /// character, and values without one are still taken as UTC because of AssumeUniversal; for
        /// example, 19850412 matches yyyyMMdd and gives 12 April 1985 with Kind Utc.
        /// </summary>
        private static readonly string[] m_dateFormats = { "yyyy-MM-dd", "yyyyMMdd", "--MMdd", "--MM-dd", "yyyy-MM-ddTHH:mm:ssZ", "yyyyMMddTHHmmssZ", "yyyy-MM-ddTHH:mm:ss", "yyyyMMddTHHmmss", "yyyy-MM-ddTHH:mm:ss.fffZ" };

        public override bool ReadInto(CardContact p_card, TextReader p_reader)
        {
            bool l_inCard = false;
            string l_strLine;
            // Each pass handles one already-unfolded logical line; the reader stays positioned
            // just after END, so the next call starts at the next card.
            while ((l_strLine = this.ReadLogicalLine(p_reader)) != null)
            {
                int l_colon = this.FindColon(l_strLine);
                // A line with no colon, or one starting with a colon, has no property name and is
                // skipped.
                if (l_colon <= 0)
                    continue;
                // The first unquoted colon splits name and parameters from the value, so colons in
                // the value stay; TEL;TYPE=work:+1 gives head TEL and TYPE=work and value +1.
                string[] l_head = l_strLine.Substring(0, l_colon).Split(';');
                string l_strValue = l_strLine.Substring(l_colon + 1);
                string l_strGroup = string.Empty;
                string l_strName = l_head[0].Trim().ToUpperInvariant();
                // A group prefix such as item1.URL gives group ITEM1 and name URL, both upper-case
                // because the split comes after ToUpperInvariant.
                int l_dot = l_strName.IndexOf('.');
                if (l_dot >= 0)
                {
                    l_strGroup = l_strName.Substring(0, l_dot);
                    l_strName = l_strName.Substring(l_dot + 1);
                }
                if (l_strName == "BEGIN" && l_strValue.Trim().Equals("VCARD", StringComparison.OrdinalIgnoreCase))
                {
                    l_inCard = true;
                    continue;
                }
                // Properties before BEGIN:VCARD are ignored, and any END line, whatever its value,
                // closes the card.
                if (!l_inCard)
                    continue;
                if (l_strName == "END")
                    return true;

                // Parameters: the TYPE values (bare or named) and the others by name.
                List<string> l_types = new List<string>();
                Dictionary<string, string> l_params = new Dictionary<string, string>();
                // A bare parameter counts as a TYPE value unless it is a bare encoding, so
                // TEL;WORK;VOICE and TEL;TYPE=work,voice both give types WORK and VOICE. PREF,
                // bare or named with any value such as PREF=1, only adds PREF to the types; other
                // named parameters land in l_params, with a later duplicate replacing an earlier
                // one.
                for (int i = 1; i < l_head.Length; i++)
                {
                    string l_strParam = l_head[i].Trim();
                    int l_eq = l_strParam.IndexOf('=');
                    string l_strKey = l_eq < 0 ? "TYPE" : l_strParam.Substring(0, l_eq).Trim().ToUpperInvariant();
                    string l_strParamValue = (l_eq < 0 ? l_strParam : l_strParam.Substring(l_eq + 1)).Trim('"');
                    if (l_eq < 0 && (l_strParamValue.Equals("QUOTED-PRINTABLE", StringComparison.OrdinalIgnoreCase) || l_strParamValue.Equals("BASE64", StringComparison.OrdinalIgnoreCase)))
                        l_strKey = "ENCODING";
                    if (l_strKey == "TYPE")
                    {
                        foreach (string l_strType in l_strParamValue.Split(','))
                            l_types.Add(l_strType.Trim().ToUpperInvariant());
                    }
                    else if (l_strKey == "PREF")
                        l_types.Add("PREF");
                    else
                        l_params[l_strKey] = l_strParamValue;
                }
                string l_strEncoding;
                l_params.TryGetValue("ENCODING", out l_strEncoding);
                // A missing ENCODING becomes empty, so the comparisons below need no null check.
                l_strEncoding = (l_strEncoding ?? string.Empty).ToUpperInvariant();
                // Quoted-printable is decoded here, before SetProperty, so its splitting and
                // unescaping work on the decoded text.
                if (l_strEncoding == "QUOTED-PRINTABLE")
                {
                    string l_strCharset;
                    l_params.TryGetValue("CHARSET", out l_strCharset);
                    l_strValue = DecodeQuotedPrintable(l_strValue, l_strCharset);
                }
                // B is the short base64 form written as ENCODING=b in vCard 3.0; the flag is only
                // used for PHOTO.
                this.SetProperty(p_card, l_strGroup, l_strName, l_types, l_strEncoding == "BASE64" || l_strEncoding == "B", l_strValue);
            }
            // At the end of the text this returns false if no BEGIN was seen, and true if a card
            // was open without END, so an unterminated last card still keeps its properties.
            return l_inCard;
        }

        /// <summary>
        /// Joins folded lines and quoted-printable soft breaks; null at the end of the text.
        /// </summary>
        private string ReadLogicalLine(TextReader p_reader)
        {
            string l_strLine = p_reader.ReadLine();
            if (l_strLine == null)
                return null;
            StringBuilder l_line = new StringBuilder(l_strLine);
            // The checks repeat after each append, so several continuation lines in a row are all
            // joined.
            while (true)
            {
                int l_next = p_reader.Peek();
                // A trailing = counts as a soft break only when the joined text mentions
                // QUOTED-PRINTABLE, so base64 padding such as == at a line end is not joined.
                bool l_softBreak = l_line.Length > 0 && l_line[l_line.Length - 1] == '=' && l_line.ToString().IndexOf("QUOTED-PRINTABLE", StringComparison.OrdinalIgnoreCase) >= 0;
                if (l_next == ' ' || l_next == '\t')
                {
                    // Only the one leading space or tab is removed, so NOTE:Hel followed by the
                    // line " lo" becomes NOTE:Hello.
                    l_line.Append(p_reader.ReadLine().Substring(1));
                }
                else if (l_softBreak && l_next != -1)
                {
                    // The = is dropped and the next line appended whole; at the end of the text
                    // the trailing = is kept.
                    l_line.Length--;
                    l_line.Append(p_reader.ReadLine());
                }
                else
                {
                    return l_line.ToString();
                }
            }
        }

        /// <summary>
        /// The colon that ends the name and parameters, skipping those inside quoted parameter values.
        /// </summary>
        private int FindColon(string p_strLine)
        {
            // Double quotes toggle the quoted state, so in TEL;TYPE="a:b":123 the colon found is
            // the one before 123; the result is -1 when there is none.
            bool l_quoted = false;
            for (int i = 0; i < p_strLine.Length; i++)
            {
                if (p_strLine[i] == '"')
                    l_quoted = !l_quoted;
                else if (p_strLine[i] == ':' && !l_quoted)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Turns each =XX into one byte and every other character into its UTF-8 bytes, then
        /// decodes all bytes with the named charset; for example, Caf=C3=A9 with UTF-8 gives bytes
        /// 43 61 66 C3 A9 and so Café.
        /// </summary>
        public static string DecodeQuotedPrintable(string p_strValue, string p_strCharset)
        {
            List<byte> l_bytes = new List<byte>();
            for (int i = 0; i < p_strValue.Length; i++)
            {
                int l_code;
                // The bounds check needs both hex characters present; an = near the end, or one
                // not followed by hex, is kept as a literal character.
                if (p_strValue[i] == '=' && i + 2 < p_strValue.Length && int.TryParse(p_strValue.Substring(i + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out l_code))
                {
                    l_bytes.Add((byte)l_code);
                    i += 2;
                }
                else
                {
                    l_bytes.AddRange(Encoding.UTF8.GetBytes(p_strValue[i].ToString()));
                }
            }
            Encoding l_encoding = Encoding.UTF8;
            try
            {
                // An empty or missing charset, or a name Encoding.GetEncoding rejects with
                // ArgumentException, leaves UTF-8 in use.
                if (!string.IsNullOrEmpty(p_strCharset))
                    l_encoding = Encoding.GetEncoding(p_strCharset);
            }
            catch (ArgumentException)
            {
            }
            return l_encoding.GetString(l_bytes.ToArray());
        }

        /// <summary>
        /// Splits a structured value at unescaped ';' (or another separator) and unescapes each part.
        /// </summary>
        public static string[] SplitValue(string p_strValue, char p_separator)
        {
            List<string> l_parts = new List<string>();
            StringBuilder l_part = new StringBuilder();
            for (int i = 0; i < p_strValue.Length; i++)
            {
                char l_char = p_strValue[i];
                // A backslash escapes the next character: \n or \N becomes a newline, anything
                // else such as \; \, or \\ is kept literally, and a lone backslash at the end
                // stays as it is.
                if (l_char == '\\' && i + 1 < p_strValue.Length)
                {
                    char l_escaped = p_strValue[++i];
                    l_part.Append(l_escaped == 'n' || l_escaped == 'N' ? '\n' : l_escaped);
                }
                else if (l_char == p_separator)
                {
                    l_parts.Add(l_part.ToString());
                    l_part.Length = 0;
                }
                else
                {
                    l_part.Append(l_char);
                }
            }
            // The last part is always added, so the result has at least one element; empty input
            // gives one empty string, and Doe;John;;Dr. gives Doe, John, an empty part and Dr..
            l_parts.Add(l_part.ToString());
            return l_parts.ToArray();
        }

        private static string Part(string[] p_parts, int p_index)
        {
            // Indexes past the end give an empty string, so short structured values such as
            // N:Doe;John just leave the later fields empty.
            return p_index < p_parts.Length ? p_parts[p_index].Trim() : string.Empty;
        }

        private static DateTime? ParseDate(string p_strValue)
        {
            DateTime l_date;
            // Null when no format in m_dateFormats matches the trimmed value.
            if (DateTime.TryParseExact(p_strValue.Trim(), m_dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out l_date))
                return l_date;
            return null;
        }

        private void SetProperty(CardContact p_card, string p_strGroup, string p_strName, List<string> p_types, bool p_base64, string p_strRaw)
        {
            // Splitting on a NUL character, which the value normally lacks, keeps the whole value
            // as one part and only unescapes it, so Line1\nLine2 becomes two lines. Single-valued
            // fields below are overwritten, so the last of several lines wins, while lists gain
            // one entry per line; names without a case are ignored.
            string l_strText = SplitValue(p_strRaw, '\u0000')[0].Trim();
            switch (p_strName)
            {
                case "VERSION": p_card.Version = l_strText; break;
                case "FN": p_card.FormattedName = l_strText; break;
                case "NAME": p_card.DisplayName = l_strText; break;
                case "N":
                    {
                        // Structured fields split the raw value, so an escaped \; stays inside its
                        // part; the order is family, given, additional names, prefix, suffix.
                        string[] l_parts = SplitValue(p_strRaw, ';');
                        p_card.FamilyName = Part(l_parts, 0);
                        p_card.GivenName = Part(l_parts, 1);
                        p_card.AdditionalNames = Part(l_parts, 2);
                        p_card.NamePrefix = Part(l_parts, 3);
                        p_card.NameSuffix = Part(l_parts, 4);
                        break;
                    }
                case "NICKNAME":
                    foreach (string l_strNick in SplitValue(p_strRaw, ','))
                        p_card.Nicknames.Add(l_strNick.Trim());
                    break;
                case "CATEGORIES":
                    foreach (string l_strCategory in SplitValue(p_strRaw, ','))
                        p_card.Categories.Add(l_strCategory.Trim());
                    break;
                case "ORG":
                    {
                        string[] l_parts = SplitValue(p_strRaw, ';');
                        p_card.Organization = Part(l_parts, 0);
                        p_card.Department = Part(l_parts, 1);
                        p_card.Office = Part(l_parts, 2);
                        break;
                    }
                case "TITLE": p_card.Title = l_strText; break;
                case "ROLE": p_card.Role = l_strText; break;
                // Unparsable dates leave BirthDate and RevisionDate null, while X-ABDATE falls
                // back to DateTime.MinValue.
                case "BDAY": p_card.BirthDate = ParseDate(l_strText); break;
                case "REV": p_card.RevisionDate = ParseDate(l_strText); break;
                case "X-ABDATE": p_card.ABDATE = ParseDate(l_strText) ?? DateTime.MinValue; break;
                case "UID": p_card.UniqueId = l_strText; break;
                case "PRODID": p_card.ProductId = l_strText; break;
                case "MAILER": p_card.Mailer = l_strText; break;
                case "TZ": p_card.TimeZone = l_strText; break;
                case "KIND": p_card.KIND = l_strText; break;
                case "MEMBER": p_card.MEMBER = l_strText; break;
                case "GEO":
                    {
                        // Accepts the vCard 4.0 form geo:37.386,-122.08 and the 3.0 form
                        // 37.386;-122.08; anything but exactly two invariant-culture numbers
                        // leaves the coordinates unchanged.
                        string[] l_parts = l_strText.Replace("geo:", string.Empty).Split(';', ',');
                        float l_lat, l_lon;
                        if (l_parts.Length == 2 && float.TryParse(l_parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out l_lat) && float.TryParse(l_parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out l_lon))
                        {
                            p_card.Latitude = l_lat;
                            p_card.Longitude = l_lon;
                        }
                        break;
                    }
                case "CLASS":
                    // Other class values leave AccessClassification unchanged.
                    switch (l_strText.ToUpperInvariant())
                    {
                        case "PUBLIC": p_card.AccessClassification = CardContactAccessClassification.Public; break;
                        case "PRIVATE": p_card.AccessClassification = CardContactAccessClassification.Private; break;
                        case "CONFIDENTIAL": p_card.AccessClassification = CardContactAccessClassification.Confidential; break;
                    }
                    break;
                case "GENDER":
                case "X-GENDER":
                    {
                        string l_strGender = l_strText.ToUpperInvariant();
                        // Only the first letter counts, so M, MALE and M;he all give Male; other
                        // values such as O or U leave Gender unchanged.
                        if (l_strGender.StartsWith("M"))
                            p_card.Gender = CardContactGender.Male;
                        else if (l_strGender.StartsWith("F"))
                            p_card.Gender = CardContactGender.Female;
                        break;
                    }
                case "NOTE": p_card.Notes.Add(new CardContactNote { Text = l_strText }); break;
                case "URL":
                    // A URL in group ITEM1 also fills its own field; every URL is added to
                    // Websites.
                    if (p_strGroup == "ITEM1")
                        p_card.Gsuit_item1_URL = l_strText;
                    p_card.Websites.Add(new CardContactWebsite { Url = l_strText });
                    break;
                case "SOURCE": p_card.Sources.Add(l_strText); break;
                case "LABEL": p_card.DeliveryLabels.Add(l_strText); break;
                // The key text is stored as given, not decoded.
                case "KEY": p_card.Certificates.Add(l_strText); break;
                case "EMAIL":
                    p_card.EmailAddresses.Add(new CardContactEmailAddress
                    {
                        Address = l_strText,
                        EmailType = p_types.Contains("TLX") || p_types.Contains("TELEX") ? CardContactEmailAddressType.Telex : CardContactEmailAddressType.Internet
                    });
                    break;
                // The tel: prefix of vCard 4.0 URIs is removed, so tel:+1-555-0100 is stored as
                // +1-555-0100.
                case "TEL": this.SetPhone(p_card, p_types, l_strText.Replace("tel:", string.Empty)); break;
                case "X-MS-TEL": p_card.MXTEL.Add(l_strText); break;
                case "ADR":
                    {
                        // Parts are PO box, extended address, street, locality, region, postal
                        // code and country. The PO box is not stored, and Street joins parts 1 and
                        // 2, so ;Suite 5;1 Main St;Springfield;IL;62701;USA gives Street "Suite 5
                        // 1 Main St".
                        string[] l_parts = SplitValue(p_strRaw, ';');
                        CardContactDeliveryAddress l_address = new CardContactDeliveryAddress();
                        l_address.Street = (Part(l_parts, 1) + " " + Part(l_parts, 2)).Trim();
                        l_address.City = Part(l_parts, 3);
                        l_address.Region = Part(l_parts, 4);
                        l_address.PostalCode = Part(l_parts, 5);
                        l_address.Country = Part(l_parts, 6);
                        // Only HOME, WORK and POSTAL set address flags.
                        if (p_types.Contains("HOME"))
                            l_address.AddressType |= CardContactDeliveryAddressTypes.Home;
                        if (p_types.Contains("WORK"))
                            l_address.AddressType |= CardContactDeliveryAddressTypes.Work;
                        if (p_types.Contains("POSTAL"))
                            l_address.AddressType |= CardContactDeliveryAddressTypes.Postal;
                        p_card.DeliveryAddresses.Add(l_address);
                        // The untrimmed parts are joined with commas and empty parts at either end
                        // are cut off, so ;;1 Main St;Springfield;;; gives 1 Main St,Springfield.
                        p_card.ADDLIST.Add(string.Join(",", l_parts).Trim(','));
                        break;
                    }
                case "PHOTO":
                    {
                        int l_comma = l_strText.IndexOf(',');
                        // A data URI such as data:image/jpeg;base64,... is taken as base64 of the
                        // text after the first comma.
                        if (l_strText.StartsWith("data:") && l_comma > 0)
                        {
                            p_base64 = true;
                            l_strText = l_strText.Substring(l_comma + 1);
                        }
                        // Without base64, whether from ENCODING or a data URI, the value is stored
                        // as the photo URL instead.
                        if (p_base64)
                        {
                            try
                            {
                                // Spaces are removed first; text that is still not valid base64
                                // adds no photo.
                                p_card.Photos.Add(new CardContactPhoto(Convert.FromBase64String(l_strText.Replace(" ", string.Empty))));
                            }
                            catch (FormatException)
                            {
                            }
                        }
                        else
                            p_card.PHOTOURL = l_strText;
                        break;
                    }
                case "X-SKYPE-USERNAME": p_card.Skype_username = l_strText; break;
                case "X-SKYPE-LANGUAGE": p_card.Skype_language = l_strText; break;
                case "X-SKYPE-COUNTRY": p_card.Skype_country = l_strText; break;
                case "X-SKYPE-CITY": p_card.Skype_city = l_strText; break;
                case "X-SKYPE-MOOD": p_card.Skype_Mood = l_strText; break;
                case "X-SKYPE-PROVINCE": p_card.Skype_province = l_strText; break;
                case "X-SKYPE-PROFILE": p_card.Skype_profile = l_strText; break;
                case "X-SKYPE-AUTHCERTIFICATE": p_card.Skype_authcertificat = l_strText; break;
                case "X-SKYPE-GENDER": p_card.Skype_sex = l_strText; break;
                case "X-SKYPE-NUMBEROFBUDDIES":
                    {
                        int l_buddies;
                        // A non-numeric buddy count leaves the field unchanged.
                        if (int.TryParse(l_strText, out l_buddies))
                            p_card.Skype_numbers_of_buddies = l_buddies;
                        break;
                    }
                case "X-GTALK":
                case "X-GOOGLE-TALK": p_card.Gsuit_gtalk = l_strText; break;
                case "X-ABLABEL":
                    // Labels in groups ITEM1 and ITEM2 also fill their own fields; every label is
                    // added to XABLABLE.
                    if (p_strGroup == "ITEM1")
                        p_card.Gsuit_item1_X_ABLabel = l_strText;
                    else if (p_strGroup == "ITEM2")
                        p_card.Gsuit_item2_X_ABLabel = l_strText;
                    p_card.XABLABLE.Add(l_strText);
                    break;
                case "X-ABRELATEDNAMES":
                    // Only group ITEM2 fills the single field; every value is added to the list.
                    if (p_strGroup == "ITEM2")
                        p_card.Gsuit_X_ABRELATEDNAMES = l_strText;
                    p_card.XABRELATEDNAME.Add(l_strText);
                    break;
                case "X-MS-OL-DESIGN": p_card.Gsuit_ms_ol_design = l_strText; break;
                case "X-MS-OL-DEFAULT-POSTAL-ADDRESS": p_card.POSTAL_ADDRESS = l_strText; break;
                case "X-MS-MANAGER": p_card.X_MANAGER = l_strText; break;
                case "X-MS-ASSISTANT": p_card.X_ASSISTANT = l_strText; break;
                case "X-MS-SPOUSE": p_card.X_SPOUSE = l_strText; break;
                case "FBURL":
                case "X-FBURL": p_card.X_FBURL = l_strText; break;
                case "X-PHONETIC-FIRST-NAME": p_card.PHONETIC_FIRST_NAME = l_strText; break;
                case "X-PHONETIC-LAST-NAME": p_card.PHONETIC_LAST_NAME = l_strText; break;
                case "X-PHONETIC-ORG": p_card.PHONETIC_ORG = l_strText; break;
                case "X-SOCIALPROFILE": p_card.SOCIALPROFILE.Add(l_strText); break;
                case "X-AIM": p_card.AIM = l_strText; break;
                case "IMPP": p_card.X_IMPP = l_strText; break;
                case "X-ICQ": p_card.XICQ = l_strText; break;
                case "X-YAHOO": p_card.XYAHOO = l_strText; break;
                case "X-SKYPE": p_card.XSKYPE = l_strText; break;
                case "X-QQ": p_card.XQQ = l_strText; break;
                case "X-MSN": p_card.XMSN = l_strText; break;
                case "X-JABBER": p_card.XJABBER = l_strText; break;
                case "X-FACEBOOK": p_card.FACEBOOK = l_strText; break;
                case "X-GADUGADU": p_card.GADUGADU = l_strText; break;
            }
        }

        /// <summary>
        /// Numbers of the types that the card keeps as plain strings (main, iPhone, TTY/TDD,
        /// assistant, company, callback, radio) go there; the others join Phones. A TEL with no
        /// type is a voice number.
        /// </summary>
        private void SetPhone(CardContact p_card, List<string> p_types, string p_strNumber)
        {
            // The first matching special type wins in this order, and such numbers are not added
            // to Phones; TEL;TYPE=MAIN,WORK sets MAIN only.
            if (p_types.Contains("MAIN"))
                p_card.MAIN = p_strNumber;
            else if (p_types.Contains("IPHONE"))
                p_card.IPHONE = p_strNumber;
            else if (p_types.Contains("TEXTPHONE") || p_types.Contains("TTY-TDD") || p_types.Contains("X-TTYTDD"))
                p_card.TTYTDD = p_strNumber;
            else if (p_types.Contains("X-ASSISTANT") || p_types.Contains("ASSISTANT"))
                p_card.ASSISTANTNUMBER = p_strNumber;
            else if (p_types.Contains("X-COMPANY") || p_types.Contains("COMPANY"))
                p_card.COMPANYNUMBER = p_strNumber;
            else if (p_types.Contains("X-CALLBACK") || p_types.Contains("CALLBACK"))
                p_card.CALLBACKNUMBER = p_strNumber;
            else if (p_types.Contains("X-RADIO") || p_types.Contains("RADIO"))
                p_card.RADIONUMBER = p_strNumber;
            else
            {
                CardContactPhone l_phone = new CardContactPhone();
                l_phone.FullNumber = p_strNumber;
                // Each listed type adds its flag and others, such as MSG or X-CUSTOM, are ignored,
                // so TYPE=WORK,VOICE gives Work and Voice.
                foreach (string l_strType in p_types)
                {
                    switch (l_strType)
                    {
                        case "CAR": l_phone.PhoneType |= CardContactPhoneTypes.Car; break;
                        case "CELL": l_phone.PhoneType |= CardContactPhoneTypes.Cellular; break;
                        case "FAX": l_phone.PhoneType |= CardContactPhoneTypes.Fax; break;
                        case "HOME": l_phone.PhoneType |= CardContactPhoneTypes.Home; break;
                        case "ISDN": l_phone.PhoneType |= CardContactPhoneTypes.ISDN; break;
                        case "OTHER": l_phone.PhoneType |= CardContactPhoneTypes.Other; break;
                        case "PAGER": l_phone.PhoneType |= CardContactPhoneTypes.Pager; break;
                        case "PREF": l_phone.PhoneType |= CardContactPhoneTypes.Preferred; break;
                        case "VOICE": l_phone.PhoneType |= CardContactPhoneTypes.Voice; break;
                        case "WORK": l_phone.PhoneType |= CardContactPhoneTypes.Work; break;
                    }
                }
                // If types were given but none matched, for example TYPE=MSG alone, PhoneType is
                // still Default and the number is also stored as Voice.
                if (l_phone.PhoneType == CardContactPhoneTypes.Default)
                    l_phone.PhoneType = CardContactPhoneTypes.Voice;
                p_card.Phones.Add(l_phone);
            }
        }
    }
}
