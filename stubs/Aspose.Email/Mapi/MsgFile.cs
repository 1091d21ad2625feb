// Stand-in for Aspose.Email: reading and writing of Outlook .msg files for MapiMessage. The
// compound file is handled by OpenMcdf; the layout of the property streams, recipient and
// attachment storages and the name-id map follows the .msg file format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using OpenMcdf;
using CfbStorage = OpenMcdf.Storage;

namespace Aspose.Email.Mapi
{
    internal static class MsgFile
    {
        internal const string PROPERTIES_STREAM = "__properties_version1.0";
        internal const string RECIP_PREFIX = "__recip_version1.0_#";
        internal const string ATTACH_PREFIX = "__attach_version1.0_#";
        internal const string NAMEID_STORAGE = "__nameid_version1.0";
        internal const string SUBSTG_PREFIX = "__substg1.0_";
        internal const long PR_ATTACH_DATA_OBJ = 0x3701000D;
        internal const long PR_MESSAGE_CODEPAGE = 0x3FFD0003;

        private static readonly Guid PS_MAPI = new Guid("00020328-0000-0000-C000-000000000046");

        /// <summary>
        /// Name-id map entry of a named property: property set and numeric id or string name.
        /// </summary>
        internal class NameId
        {
            internal Guid PropertySet;
            internal long Lid = -1;
            internal string Name;
        }

        #region Reading

        /// <summary>
        /// Reads the name-id map of a message file: property id (0x8000 and up) to its name.
        /// </summary>
        internal static Dictionary<int, NameId> ReadNameIds(CfbStorage p_root)
        {
            Dictionary<int, NameId> l_map = new Dictionary<int, NameId>();
            CfbStorage l_nameid;
            if (!p_root.TryOpenStorage(NAMEID_STORAGE, out l_nameid))
                return l_map;
            byte[] l_guids = ReadStream(l_nameid, SUBSTG_PREFIX + "00020102") ?? new byte[0];
            byte[] l_entries = ReadStream(l_nameid, SUBSTG_PREFIX + "00030102") ?? new byte[0];
            byte[] l_strings = ReadStream(l_nameid, SUBSTG_PREFIX + "00040102") ?? new byte[0];
            for (int i = 0; i + 8 <= l_entries.Length; i += 8)
            {
                uint l_idOrOffset = BitConverter.ToUInt32(l_entries, i);
                ushort l_indexAndKind = BitConverter.ToUInt16(l_entries, i + 4);
                ushort l_propertyIndex = BitConverter.ToUInt16(l_entries, i + 6);
                int l_guidIndex = l_indexAndKind >> 1;
                NameId l_nameId = new NameId();
                if (l_guidIndex == 1)
                    l_nameId.PropertySet = PS_MAPI;
                else if (l_guidIndex == 2)
                    l_nameId.PropertySet = MapiNamedProperty.PS_PUBLIC_STRINGS;
                else if ((l_guidIndex - 3) * 16 + 16 <= l_guids.Length)
                {
                    byte[] l_guid = new byte[16];
                    Array.Copy(l_guids, (l_guidIndex - 3) * 16, l_guid, 0, 16);
                    l_nameId.PropertySet = new Guid(l_guid);
                }
                if ((l_indexAndKind & 1) == 0)
                    l_nameId.Lid = l_idOrOffset;
                else if (l_idOrOffset + 4 <= l_strings.Length)
                {
                    int l_length = BitConverter.ToInt32(l_strings, (int)l_idOrOffset);
                    l_nameId.Name = Encoding.Unicode.GetString(l_strings, (int)l_idOrOffset + 4, Math.Min(l_length, l_strings.Length - (int)l_idOrOffset - 4));
                }
                l_map[0x8000 + l_propertyIndex] = l_nameId;
            }
            return l_map;
        }

        /// <summary>
        /// Reads the property stream of a storage into p_target. p_headerSize is 32 for a
        /// top-level message, 24 for an embedded one, 8 for recipients and attachments.
        /// </summary>
        internal static void ReadProperties(CfbStorage p_storage, int p_headerSize, MapiPropertyContainer p_target, Dictionary<int, NameId> p_nameIds, MapiPropertyCollection p_named, Encoding p_ansi)
        {
            byte[] l_stream = ReadStream(p_storage, PROPERTIES_STREAM);
            if (l_stream == null)
                return;
            for (int i = p_headerSize; i + 16 <= l_stream.Length; i += 16)
            {
                uint l_tag = BitConverter.ToUInt32(l_stream, i);
                int l_type = (int)(l_tag & 0xFFFF);
                byte[] l_data;
                List<byte[]> l_values = null;
                string l_strStream = SUBSTG_PREFIX + l_tag.ToString("X8");
                if ((l_type & MapiProperty.MV_FLAG) != 0)
                {
                    l_data = ReadStream(p_storage, l_strStream);
                    int l_baseType = l_type & ~MapiProperty.MV_FLAG;
                    if (l_data != null && (l_baseType == MapiProperty.PT_UNICODE || l_baseType == MapiProperty.PT_STRING8 || l_baseType == MapiProperty.PT_BINARY))
                    {
                        int l_step = l_baseType == MapiProperty.PT_BINARY ? 8 : 4;
                        l_values = new List<byte[]>();
                        for (int n = 0; n < l_data.Length / l_step; n++)
                            l_values.Add(ReadStream(p_storage, l_strStream + "-" + n.ToString("X8")) ?? new byte[0]);
                    }
                }
                else if (l_type == MapiProperty.PT_STRING8 || l_type == MapiProperty.PT_UNICODE || l_type == MapiProperty.PT_BINARY || l_type == 0x0048)
                    l_data = ReadStream(p_storage, l_strStream) ?? new byte[0];
                else if (l_type == MapiProperty.PT_OBJECT)
                    l_data = null;
                else
                {
                    l_data = new byte[8];
                    Array.Copy(l_stream, i + 8, l_data, 0, 8);
                }

                MapiProperty l_property;
                NameId l_nameId;
                int l_id = (int)(l_tag >> 16);
                if (l_id >= 0x8000 && p_nameIds != null && p_nameIds.TryGetValue(l_id, out l_nameId))
                {
                    l_property = new MapiNamedProperty(l_tag, l_data, l_nameId.PropertySet, l_nameId.Lid, l_nameId.Name);
                    if (p_named != null)
                        p_named[l_tag] = l_property;
                }
                else
                    l_property = new MapiProperty(l_tag, l_data);
                l_property.Values = l_values;
                l_property.AnsiEncoding = p_ansi;
                p_target.SetProperty(l_property);
            }
        }

        internal static byte[] ReadStream(CfbStorage p_storage, string p_strName)
        {
            CfbStream l_stream;
            if (!p_storage.TryOpenStream(p_strName, out l_stream))
                return null;
            using (l_stream)
            using (MemoryStream l_memory = new MemoryStream())
            {
                l_stream.CopyTo(l_memory);
                return l_memory.ToArray();
            }
        }

        /// <summary>
        /// The encoding of 8-bit strings: PR_MESSAGE_CODEPAGE if the message has one.
        /// </summary>
        internal static Encoding GetAnsiEncoding(MapiPropertyContainer p_message)
        {
            int? l_codePage = p_message.GetPropertyInt32(PR_MESSAGE_CODEPAGE);
            if (l_codePage.HasValue)
            {
                try
                {
                    return Encoding.GetEncoding(l_codePage.Value);
                }
                catch (Exception)
                {
                }
            }
            return Encoding.Default;
        }

        #endregion

        #region Writing

        /// <summary>
        /// Writes a message into a storage: properties, recipients, attachments, and (for the
        /// top-level message) the name-id map of every named property in the message.
        /// </summary>
        internal static void WriteMessage(CfbStorage p_storage, MapiMessage p_message, bool p_topLevel)
        {
            SortedDictionary<long, MapiNamedProperty> l_named = new SortedDictionary<long, MapiNamedProperty>();
            CollectNamed(p_message, l_named);
            // Named property ids are renumbered 0x8000, 0x8001... in the order of the name-id map,
            // since readers find a property's entry by its id.
            Dictionary<int, int> l_idMap = new Dictionary<int, int>();
            foreach (long l_tag in l_named.Keys)
                if (!l_idMap.ContainsKey((int)(l_tag >> 16)))
                    l_idMap[(int)(l_tag >> 16)] = 0x8000 + l_idMap.Count;
            WriteMessage(p_storage, p_message, p_topLevel, l_idMap);
            if (p_topLevel)
                WriteNameIds(p_storage.CreateStorage(NAMEID_STORAGE), l_named, l_idMap);
        }

        private static void WriteMessage(CfbStorage p_storage, MapiMessage p_message, bool p_topLevel, Dictionary<int, int> p_idMap)
        {
            byte[] l_header = new byte[p_topLevel ? 32 : 24];
            BitConverter.GetBytes(p_message.Recipients.Count).CopyTo(l_header, 8);
            BitConverter.GetBytes(p_message.Attachments.Count).CopyTo(l_header, 12);
            BitConverter.GetBytes(p_message.Recipients.Count).CopyTo(l_header, 16);
            BitConverter.GetBytes(p_message.Attachments.Count).CopyTo(l_header, 20);
            WriteProperties(p_storage, l_header, p_message, p_idMap);

            for (int i = 0; i < p_message.Recipients.Count; i++)
                WriteProperties(p_storage.CreateStorage(RECIP_PREFIX + i.ToString("X8")), new byte[8], p_message.Recipients[i], p_idMap);

            for (int i = 0; i < p_message.Attachments.Count; i++)
            {
                MapiAttachment l_attachment = p_message.Attachments[i];
                CfbStorage l_attachStorage = p_storage.CreateStorage(ATTACH_PREFIX + i.ToString("X8"));
                WriteProperties(l_attachStorage, new byte[8], l_attachment, p_idMap);
                if (l_attachment.ObjectData != null)
                    WriteMessage(l_attachStorage.CreateStorage(SUBSTG_PREFIX + PR_ATTACH_DATA_OBJ.ToString("X8")), l_attachment.ObjectData, false, p_idMap);
            }
        }

        private static void WriteProperties(CfbStorage p_storage, byte[] p_header, MapiPropertyContainer p_container, Dictionary<int, int> p_idMap)
        {
            using (MemoryStream l_stream = new MemoryStream())
            {
                l_stream.Write(p_header, 0, p_header.Length);
                foreach (MapiProperty l_property in p_container.Properties.Values)
                {
                    int l_type = l_property.Type;
                    int l_id = (int)(l_property.Tag >> 16);
                    if (l_id >= 0x8000)
                    {
                        if (!p_idMap.TryGetValue(l_id, out l_id))
                            continue;
                    }
                    uint l_tag = ((uint)l_id << 16) | (uint)l_type;
                    string l_strStream = SUBSTG_PREFIX + l_tag.ToString("X8");
                    byte[] l_entry = new byte[16];
                    BitConverter.GetBytes(l_tag).CopyTo(l_entry, 0);
                    BitConverter.GetBytes(6).CopyTo(l_entry, 4);
                    if (l_type == MapiProperty.PT_OBJECT)
                        BitConverter.GetBytes(-1).CopyTo(l_entry, 8);
                    else if ((l_type & MapiProperty.MV_FLAG) != 0)
                    {
                        if (l_property.Values != null)
                        {
                            int l_step = (l_type & ~MapiProperty.MV_FLAG) == MapiProperty.PT_BINARY ? 8 : 4;
                            byte[] l_lengths = new byte[l_property.Values.Count * l_step];
                            for (int n = 0; n < l_property.Values.Count; n++)
                            {
                                BitConverter.GetBytes(l_property.Values[n].Length).CopyTo(l_lengths, n * l_step);
                                WriteStream(p_storage, l_strStream + "-" + n.ToString("X8"), l_property.Values[n]);
                            }
                            WriteStream(p_storage, l_strStream, l_lengths);
                            BitConverter.GetBytes(l_lengths.Length).CopyTo(l_entry, 8);
                        }
                        else if (l_property.Data != null)
                        {
                            WriteStream(p_storage, l_strStream, l_property.Data);
                            BitConverter.GetBytes(l_property.Data.Length).CopyTo(l_entry, 8);
                        }
                    }
                    else if (l_type == MapiProperty.PT_STRING8 || l_type == MapiProperty.PT_UNICODE || l_type == MapiProperty.PT_BINARY || l_type == 0x0048)
                    {
                        byte[] l_data = l_property.Data ?? new byte[0];
                        WriteStream(p_storage, l_strStream, l_data);
                        // A string's size counts its terminating null, which the stream leaves out.
                        int l_size = l_data.Length + (l_type == MapiProperty.PT_UNICODE ? 2 : l_type == MapiProperty.PT_STRING8 ? 1 : 0);
                        BitConverter.GetBytes(l_size).CopyTo(l_entry, 8);
                    }
                    else if (l_property.Data != null)
                        Array.Copy(l_property.Data, 0, l_entry, 8, Math.Min(8, l_property.Data.Length));
                    l_stream.Write(l_entry, 0, 16);
                }
                WriteStream(p_storage, PROPERTIES_STREAM, l_stream.ToArray());
            }
        }

        private static void WriteStream(CfbStorage p_storage, string p_strName, byte[] p_data)
        {
            using (CfbStream l_stream = p_storage.CreateStream(p_strName))
            {
                l_stream.Write(p_data, 0, p_data.Length);
            }
        }

        /// <summary>
        /// Writes the GUID, entry and string streams of the name-id map, one entry a property id
        /// in the order of the new ids.
        /// </summary>
        private static void WriteNameIds(CfbStorage p_storage, SortedDictionary<long, MapiNamedProperty> p_named, Dictionary<int, int> p_idMap)
        {
            List<Guid> l_guids = new List<Guid>();
            using (MemoryStream l_entries = new MemoryStream())
            using (MemoryStream l_strings = new MemoryStream())
            {
                HashSet<int> l_ids = new HashSet<int>();
                foreach (MapiNamedProperty l_property in p_named.Values)
                {
                    int l_id = (int)(l_property.Tag >> 16);
                    if (!l_ids.Add(l_id))
                        continue;
                    int l_guidIndex;
                    if (l_property.PropertySet == PS_MAPI)
                        l_guidIndex = 1;
                    else if (l_property.PropertySet == MapiNamedProperty.PS_PUBLIC_STRINGS)
                        l_guidIndex = 2;
                    else
                    {
                        if (!l_guids.Contains(l_property.PropertySet))
                            l_guids.Add(l_property.PropertySet);
                        l_guidIndex = l_guids.IndexOf(l_property.PropertySet) + 3;
                    }
                    uint l_idOrOffset;
                    int l_kind = 0;
                    if (l_property.Name != null)
                    {
                        l_idOrOffset = (uint)l_strings.Length;
                        byte[] l_name = Encoding.Unicode.GetBytes(l_property.Name);
                        l_strings.Write(BitConverter.GetBytes(l_name.Length), 0, 4);
                        l_strings.Write(l_name, 0, l_name.Length);
                        while (l_strings.Length % 4 != 0)
                            l_strings.WriteByte(0);
                        l_kind = 1;
                    }
                    else
                        l_idOrOffset = (uint)l_property.Lid;
                    l_entries.Write(BitConverter.GetBytes(l_idOrOffset), 0, 4);
                    l_entries.Write(BitConverter.GetBytes((ushort)((l_guidIndex << 1) | l_kind)), 0, 2);
                    l_entries.Write(BitConverter.GetBytes((ushort)(p_idMap[l_id] - 0x8000)), 0, 2);
                }
                byte[] l_guidBytes = new byte[l_guids.Count * 16];
                for (int i = 0; i < l_guids.Count; i++)
                    l_guids[i].ToByteArray().CopyTo(l_guidBytes, i * 16);
                // Only the GUID, entry and string streams of the name-id map are written here; the
                // .msg format also defines per-bucket name-to-id hash streams in this storage,
                // which Aspose.Email writes for named properties and this stub does not, so a
                // reader that finds named properties only through those streams gets nothing from
                // these files.
                WriteStream(p_storage, SUBSTG_PREFIX + "00020102", l_guidBytes);
                WriteStream(p_storage, SUBSTG_PREFIX + "00030102", l_entries.ToArray());
                WriteStream(p_storage, SUBSTG_PREFIX + "00040102", l_strings.ToArray());
            }
        }

        private static void CollectNamed(MapiMessage p_message, SortedDictionary<long, MapiNamedProperty> p_named)
        {
            List<MapiPropertyContainer> l_containers = new List<MapiPropertyContainer> { p_message };
            l_containers.AddRange(p_message.Recipients);
            l_containers.AddRange(p_message.Attachments);
            foreach (MapiPropertyContainer l_container in l_containers)
                foreach (MapiProperty l_property in l_container.Properties.Values)
                    if (l_property is MapiNamedProperty l_namedProperty)
                        p_named[l_namedProperty.Tag] = l_namedProperty;
            foreach (MapiAttachment l_attachment in p_message.Attachments)
                if (l_attachment.ObjectData != null)
                    CollectNamed(l_attachment.ObjectData, p_named);
        }

        #endregion
    }
}
