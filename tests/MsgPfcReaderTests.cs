using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using GalneVan.Tools.SysDataGridView;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MsgEngine;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessaging.ReaderManager;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace Tests
{
    public class MsgPfcReaderTests
    {
        const string KEY = "{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}";

        static string NewDir()
        {
            string l_dir = Path.Combine(Path.GetTempPath(), "msgpfc_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_dir);
            return l_dir;
        }

        [Fact]
        public void MsgReaderThroughTheManagerIsRefusedByItsLicenceCheck()
        {
            string l_dir = NewDir();
            string l_path = Path.Combine(l_dir, "a.msg");
            File.WriteAllBytes(l_path, new byte[0]);
            Assert.Null(new ReaderManager().CreateReader(l_path, l_dir));
            CreateParam l_param = new CreateParam { m_strSourcePath = l_path, m_strDestinationPath = l_dir, m_strFileType = "MSG" };
            IReaderFactory2 l_factory = ReaderManager.GetReaderFactory(ReaderManager.GetFileType(l_path));
            Assert.IsType<MSGFactoryClass>(l_factory);
            Assert.Contains("Invalid license", Assert.Throws<Exception>(() => l_factory.CreateInstance(l_param, KEY)).Message);
        }

        /// <summary>
        /// A contact's e-mail addresses are named properties of the address set, which the reader
        /// finds by name whatever ids the file gives them; its suffix and full name are fixed tags.
        /// </summary>
        [Fact]
        public void MsgReaderReadsAContactsEmailAddressesAndNames()
        {
            string l_path = Path.Combine(NewDir(), "c.msg");
            using (MapiMessage l_msg = new MapiMessage())
            {
                foreach (Tuple<long, string> l_prop in new[] { Tuple.Create(0x8080L, "Ann"), Tuple.Create(0x8082L, "SMTP"), Tuple.Create(0x8083L, "ann@example.com"), Tuple.Create(0x8093L, "ann@work.example") })
                    l_msg.Properties[(l_prop.Item1 << 16) | 0x1F] = (MapiProperty)Activator.CreateInstance(typeof(MapiNamedProperty), BindingFlags.Instance | BindingFlags.NonPublic, null,
                        new object[] { (l_prop.Item1 << 16) | 0x1F, Encoding.Unicode.GetBytes(l_prop.Item2), new Guid("00062004-0000-0000-C000-000000000046"), l_prop.Item1, null }, null);
                foreach (Tuple<long, string> l_prop in new[] { Tuple.Create(0x0037001FL, "Ann Lee"), Tuple.Create(0x3A16001FL, "Acme"), Tuple.Create(0x3A05001FL, "Jr.") })
                    typeof(MapiPropertyContainer).GetMethod("SetString", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_msg, new object[] { l_prop.Item1, l_prop.Item2 });
                l_msg.Save(l_path);
            }
            MSGReader l_reader = new MSGReader();
            typeof(MSGReader).GetField("m_Mailbox", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(l_reader, new Mailbox(new MailboxID("r", "m"), "box"));
            ContactItem l_contact = l_reader.getContactObj(new ContactID("r", "m", "f", "c"), "f", l_path, false, false, false, 0);
            Assert.Equal(new[] { "ann@example.com", "SMTP", "Ann", "ann@work.example" }, new[] { l_contact.Email1Address, l_contact.Email1AddressType, l_contact.Email1DisplayName, l_contact.Email2Address });
            Assert.Equal(new[] { "Jr.", "Acme Ann Lee" }, new[] { l_contact.Suffix, l_contact.CompanyAndFullName });
        }

        /// <summary>Index node as PFCReader.readFolders reads it (134 bytes).</summary>
        static void Node(BinaryWriter w, int p_offset, int p_icon, string p_name, int p_data, int p_parent)
        {
            w.Seek(p_offset, SeekOrigin.Begin);
            w.Write(0x5352); w.Write(0); w.Write((short)0); w.Write((short)0); w.Write((short)0);
            w.Write(p_icon); w.Write(0); w.Write(0);
            w.Write(Encoding.ASCII.GetBytes(p_name)); w.Write((byte)0);
            w.Seek(p_offset + 114, SeekOrigin.Begin);
            w.Write(p_data); w.Write(0); w.Write(0); w.Write(p_parent); w.Write(0);
        }

        static byte[] Prop(short p_id, string p_value)
        {
            byte[] l_val = Encoding.UTF8.GetBytes(p_value);
            MemoryStream l_ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(l_ms);
            w.Write(p_id); w.Write((byte)5); w.Write(l_val.Length); w.Write(l_val);
            return l_ms.ToArray();
        }

        /// <summary>A .pfc file of a Mailbox folder holding Inbox; its one mail lies in the folder of node p_iMailParent (1 Mailbox, 2 Inbox).</summary>
        static string WritePfc(int p_iMailParent)
        {
            string l_path = Path.Combine(NewDir(), "a.pfc");
            using (BinaryWriter w = new BinaryWriter(File.Create(l_path)))
            {
                w.Write(0x3030314D564C4F41L);                   // "AOLVM100"
                w.Seek(16, SeekOrigin.Begin); w.Write(24);
                w.Seek(24, SeekOrigin.Begin);
                w.Write(0x15352); w.Write(4 * 7);                // index: msg, folders, nodes 1 to 4, end
                foreach (int l_off in new[] { 0, 100, 200, 400, 600, 800, 0 }) w.Write(l_off);
                Node(w, 200, 0, "Mailbox", 0, 0);
                Node(w, 400, 0, "Inbox", 0, 1);
                Node(w, 600, 7, "", 4, p_iMailParent);           // the mail, data at index 4
                List<byte> l_props = new List<byte>();
                l_props.AddRange(Prop(5, "03/02/2024 10:30:00 AM"));  // received
                l_props.AddRange(Prop(6, "ann@example.com"));
                l_props.AddRange(Prop(10, "Hello PFC"));
                byte[] l_body = Prop(0, "Hi Ann");             // its body, from a mail header subnode only
                w.Seek(800, SeekOrigin.Begin);
                w.Write(0x5352); w.Write(8 + l_props.Count + 13 + l_body.Length);
                w.Write(0x484C4F41); w.Write(8 + l_props.Count); // "AOLH" block
                w.Write(l_props.ToArray());
                w.Write(0x484C4F41); w.Write(13 + l_body.Length); w.Write((short)0xC); w.Write((byte)2); w.Write((short)276);
                w.Write(l_body);
            }
            return l_path;
        }

        [Fact]
        public void PfcReaderReportsMailboxFoldersAndMailOfAFileItWrote()
        {
            string l_path = WritePfc(2);
            string l_dir = Path.GetDirectoryName(l_path);
            ReaderManager l_manager = new ReaderManager();
            List<Mailbox> l_boxes = new List<Mailbox>();
            List<Folder> l_folders = new List<Folder>();
            List<Mail> l_mails = new List<Mail>();
            l_manager.eGetMailbox += o => l_boxes.Add((Mailbox)o);
            l_manager.eGetFolder += o => l_folders.Add((Folder)o);
            l_manager.eGetMail += o => l_mails.Add((Mail)o);
            IReader2 l_reader = l_manager.CreateReader(l_path, l_dir);
            Assert.True(l_reader.Scan(new ScanParams()));
            Assert.Single(l_boxes);
            Assert.Equal(2, l_folders.Count);
            Folder l_inbox = l_folders.Find(f => f.m_strFolderName == "Inbox");
            Assert.Equal(l_path + "\\Inbox", l_inbox.m_folderPath);
            Assert.Equal(1u, l_reader.GetFolderItems(new GetParams(), l_inbox.m_objFolderID));
            Assert.Equal("Hello PFC", l_mails[0].Subject);
            Assert.Equal("ann@example.com", l_mails[0].SenderEmailAddress);
            Assert.Equal("Hi Ann", l_mails[0].HTMLBody);
            Assert.Equal(IPMClassType.EMAIL, l_mails[0].m_objIPMClassType);
        }

        /// <summary>
        /// MBOXViewerPro's Add File of a .pfc: the PFC reader reads a folder's mails only when asked,
        /// which the window does after the scan; the folder then shows its count and its mail.
        /// </summary>
        [Fact]
        public void AddPfc_FolderClick_ShowsTheFolderCountAndItsMail()
        {
            string l_path = WritePfc(1);
            using (MBOXViewerPro.Form1 l_Window = new MBOXViewerPro.Form1("DEMO", "100"))
            {
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewMails", true)[0];
                TreeNode l_Folder = MainWindowTests.ScanAndClickFolder(l_Window, l_path, n => n.Text.EndsWith(")") && l_Grid.m_dtCacheSource != null && l_Grid.m_dtCacheSource.Rows.Count > 0);

                Assert.Equal(l_path + " (1)", l_Folder.Text);
                Assert.Equal("Hello PFC", l_Grid.m_dtCacheSource.Rows[0]["Subject"]);
            }
        }

        /// <summary>
        /// The TXT and EML exports of a .pfc's checked folders write its mail, TXT dated as the list
        /// dates it: the export writes a folder's listed mails by its folder type, which the PFC reader gives as a
        /// mail folder's, and reads each mail again by its id, which dates a mail with no sent date by
        /// its receipt as the scan does. (The file is named with a '\' before its name: the reader
        /// names its mailbox from the path after the last '\'.)
        /// </summary>
        [Fact]
        public void ExportPfc_TxtAndEml_WriteTheFoldersMail()
        {
            string l_path = WritePfc(2);
            string l_dir = Path.GetDirectoryName(l_path);
            ExportCommandTests.RunExportDialog(l_dir + "\\a.pfc", l_dir, "TXT", delegate { return Directory.GetFiles(l_dir, "*.txt", SearchOption.AllDirectories).Length > 0; });

            string l_strText = File.ReadAllText(Directory.GetFiles(l_dir, "*.txt", SearchOption.AllDirectories).Single());
            Assert.Contains("Hello PFC", l_strText);
            Assert.Contains("SentOn:      " + new DateTime(2024, 3, 2, 10, 30, 0).ToString(), l_strText);

            // EML, which has no writer, writes a mail's MIME content: the PFC reader's .eml of it.
            l_dir = Path.GetDirectoryName(WritePfc(2));
            ExportCommandTests.RunExportDialog(l_dir + "\\a.pfc", l_dir, "EML", delegate { return Directory.GetFiles(l_dir, "*.eml", SearchOption.AllDirectories).Length > 0; });
            Assert.Equal("Hello PFC", MimeKit.MimeMessage.Load(Directory.GetFiles(l_dir, "*.eml", SearchOption.AllDirectories).Single()).Subject);
        }

        [Fact]
        public void PfcReaderRefusesANonPfcFile()
        {
            string l_dir = NewDir();
            string l_path = Path.Combine(l_dir, "a.pfc");
            File.WriteAllText(l_path, "From: a@b.c\r\nSubject: not a PFC\r\n\r\nbody\r\n");
            ReaderManager l_manager = new ReaderManager();
            int l_found = 0;
            l_manager.eGetFolder += o => l_found++;
            Assert.False(l_manager.CreateReader(l_path, l_dir).Scan(new ScanParams()));
            Assert.Equal(0, l_found);
        }
    }
}
