// Stand-in for Aspose.Email (Mapi.MapiProperty, MapiNamedProperty, MapiPropertyCollection): MAPI
// property values as the .msg format stores them (read and written with OpenMcdf, see MsgFile).
using System;
using System.Collections.Generic;
using System.Text;

namespace Aspose.Email.Mapi
{
    /// <summary>
    /// One MAPI property. Data holds the raw value: the 8-byte value field for fixed-size types
    /// (integers, booleans, FILETIME, doubles), the content bytes for strings and binaries.
    /// </summary>
    public class MapiProperty
    {
        internal const int PT_SHORT = 0x0002;
        internal const int PT_LONG = 0x0003;
        internal const int PT_DOUBLE = 0x0005;
        internal const int PT_BOOLEAN = 0x000B;
        internal const int PT_OBJECT = 0x000D;
        internal const int PT_I8 = 0x0014;
        internal const int PT_STRING8 = 0x001E;
        internal const int PT_UNICODE = 0x001F;
        internal const int PT_SYSTIME = 0x0040;
        internal const int PT_BINARY = 0x0102;
        internal const int MV_FLAG = 0x1000;

        internal MapiProperty(long p_tag, byte[] p_data)
        {
            this.Tag = p_tag;
            this.Data = p_data;
        }

        internal long Tag { get; private set; }

        internal int Type
        {
            get { return (int)(this.Tag & 0xFFFF); }
        }

        /// <summary>
        /// Values of a multi-valued property (type with 0x1000 set), each as raw bytes.
        /// </summary>
        internal List<byte[]> Values { get; set; }

        public byte[] Data { get; private set; }

        /// <summary>
        /// Code page of 8-bit strings (PR_MESSAGE_CODEPAGE of the message, else the system's).
        /// </summary>
        internal Encoding AnsiEncoding { get; set; }

        public string GetString()
        {
            return DecodeString(this.Type & ~MV_FLAG, this.Data);
        }

        internal string DecodeString(int p_type, byte[] p_data)
        {
            if (p_data == null)
                return null;
            string l_str;
            if (p_type == PT_UNICODE)
                l_str = Encoding.Unicode.GetString(p_data);
            else if (p_type == PT_STRING8)
                l_str = (this.AnsiEncoding ?? Encoding.Default).GetString(p_data);
            else
                return null;
            return l_str.TrimEnd('\0');
        }

        internal string[] GetStrings()
        {
            if (this.Values == null)
                return null;
            return this.Values.ConvertAll(p => DecodeString(this.Type & ~MV_FLAG, p)).ToArray();
        }

        public int GetInt32()
        {
            return BitConverter.ToInt32(this.Data, 0);
        }

        internal long GetLong()
        {
            if (this.Type == PT_I8)
                return BitConverter.ToInt64(this.Data, 0);
            if (this.Type == PT_SHORT)
                return BitConverter.ToInt16(this.Data, 0);
            return BitConverter.ToInt32(this.Data, 0);
        }

        public bool GetBoolean()
        {
            return this.Data[0] != 0;
        }

        /// <summary>
        /// A FILETIME value as a UTC DateTime.
        /// </summary>
        public DateTime GetDateTime()
        {
            return DateTime.FromFileTimeUtc(BitConverter.ToInt64(this.Data, 0));
        }
    }

    /// <summary>
    /// A named property (id 0x8000 and up): the property set and the numeric id or string name
    /// that the message's name-id map gives it, and its Outlook object-model name where known.
    /// </summary>
    public class MapiNamedProperty : MapiProperty
    {
        internal static readonly Guid PSETID_Appointment = new Guid("00062002-0000-0000-C000-000000000046");
        internal static readonly Guid PSETID_Task = new Guid("00062003-0000-0000-C000-000000000046");
        internal static readonly Guid PSETID_Address = new Guid("00062004-0000-0000-C000-000000000046");
        internal static readonly Guid PSETID_Common = new Guid("00062008-0000-0000-C000-000000000046");
        internal static readonly Guid PSETID_Log = new Guid("0006200A-0000-0000-C000-000000000046");
        internal static readonly Guid PS_PUBLIC_STRINGS = new Guid("00020329-0000-0000-C000-000000000046");

        // Object-model names of the numeric named properties (MS-OXPROPS long ids) that callers read.
        private static readonly Dictionary<string, string> s_OomNames = new Dictionary<string, string>
        {
            { PSETID_Appointment + "/8205", "BusyStatus" },
            { PSETID_Appointment + "/8208", "Location" },
            { PSETID_Task + "/8101", "TaskStatus" },
            { PSETID_Task + "/8102", "PercentComplete" },
            { PSETID_Task + "/8105", "TaskDueDate" },
            { PSETID_Task + "/811F", "TaskOwner" },
            { PSETID_Address + "/8080", "Email1DisplayName" },
            { PSETID_Address + "/8082", "Email1AddressType" },
            { PSETID_Address + "/8083", "Email1Address" },
            { PSETID_Address + "/8090", "Email2DisplayName" },
            { PSETID_Address + "/8092", "Email2AddressType" },
            { PSETID_Address + "/8093", "Email2Address" },
            { PSETID_Address + "/80A0", "Email3DisplayName" },
            { PSETID_Address + "/80A2", "Email3AddressType" },
            { PSETID_Address + "/80A3", "Email3Address" },
            { PSETID_Common + "/8502", "ReminderTime" },
            { PSETID_Common + "/8506", "Private" },
            { PSETID_Common + "/8516", "CommonStart" },
            { PSETID_Common + "/8517", "CommonEnd" },
            { PSETID_Common + "/8534", "MileAge" },
            { PSETID_Common + "/8535", "BillingInformation" },
            { PSETID_Log + "/8700", "LogType" },
            { PSETID_Log + "/8707", "LogDuration" },
            { PSETID_Log + "/8712", "LogTypeDesc" }
        };

        internal MapiNamedProperty(long p_tag, byte[] p_data, Guid p_propertySet, long p_lid, string p_strName)
            : base(p_tag, p_data)
        {
            this.PropertySet = p_propertySet;
            this.Lid = p_lid;
            this.Name = p_strName;
            string l_oom;
            if (p_strName == null && s_OomNames.TryGetValue(p_propertySet + "/" + p_lid.ToString("X4"), out l_oom))
                this.Oom = l_oom;
        }

        internal Guid PropertySet { get; private set; }

        /// <summary>
        /// Numeric id, or -1 for a property named by a string.
        /// </summary>
        internal long Lid { get; private set; }

        internal string Name { get; private set; }

        public string Oom { get; private set; }
    }

    /// <summary>
    /// Properties by tag. Reading a tag that is not there gives null.
    /// </summary>
    public class MapiPropertyCollection : Dictionary<long, MapiProperty>
    {
        public new MapiProperty this[long p_tag]
        {
            get
            {
                MapiProperty l_property;
                return base.TryGetValue(p_tag, out l_property) ? l_property : null;
            }
            set { base[p_tag] = value; }
        }
    }

    /// <summary>
    /// Common base of messages, recipients and attachments: a set of MAPI properties with typed
    /// readers.
    /// </summary>
    public abstract class MapiPropertyContainer
    {
        private readonly MapiPropertyCollection m_properties = new MapiPropertyCollection();

        public MapiPropertyCollection Properties
        {
            get { return m_properties; }
        }

        /// <summary>
        /// A string property; for a string tag that is absent, the same property of the other
        /// string type (8-bit or Unicode) is tried. Null if absent.
        /// </summary>
        public string GetPropertyString(long p_tag)
        {
            MapiProperty l_property = m_properties[p_tag];
            int l_type = (int)(p_tag & 0xFFFF);
            if (l_property == null && (l_type == MapiProperty.PT_UNICODE || l_type == MapiProperty.PT_STRING8))
                l_property = m_properties[(p_tag & ~0xFFFFL) | (l_type == MapiProperty.PT_UNICODE ? MapiProperty.PT_STRING8 : MapiProperty.PT_UNICODE)];
            return l_property == null ? null : l_property.GetString();
        }

        public long? GetPropertyLong(long p_tag)
        {
            MapiProperty l_property = m_properties[p_tag];
            return l_property == null ? (long?)null : l_property.GetLong();
        }

        public int? GetPropertyInt32(long p_tag)
        {
            MapiProperty l_property = m_properties[p_tag];
            return l_property == null ? (int?)null : l_property.GetInt32();
        }

        public DateTime? GetPropertyDateTime(long p_tag)
        {
            MapiProperty l_property = m_properties[p_tag];
            return l_property == null ? (DateTime?)null : l_property.GetDateTime();
        }

        internal byte[] GetPropertyBytes(long p_tag)
        {
            MapiProperty l_property = m_properties[p_tag];
            return l_property == null ? null : l_property.Data;
        }

        internal void SetProperty(MapiProperty p_property)
        {
            m_properties[p_property.Tag] = p_property;
        }

        internal void SetString(long p_tag, string p_strValue)
        {
            if (p_strValue != null)
                this.SetProperty(new MapiProperty((p_tag & ~0xFFFFL) | MapiProperty.PT_UNICODE, Encoding.Unicode.GetBytes(p_strValue)));
        }

        internal void SetBinary(long p_tag, byte[] p_value)
        {
            if (p_value != null)
                this.SetProperty(new MapiProperty(p_tag, p_value));
        }

        internal void SetInt32(long p_tag, int p_value)
        {
            byte[] l_data = new byte[8];
            BitConverter.GetBytes(p_value).CopyTo(l_data, 0);
            this.SetProperty(new MapiProperty(p_tag, l_data));
        }

        internal void SetDateTime(long p_tag, DateTime p_value)
        {
            byte[] l_data = BitConverter.GetBytes(p_value.ToFileTimeUtc());
            this.SetProperty(new MapiProperty(p_tag, l_data));
        }
    }
}
