/*
 * AddItem gets the item's header lines and wrapped body from GetLines, which also fills the
 * ItemInfo. It then picks a free file name, writes the bytes BuildPdf assembles in memory, and
 * raises the success or the failure event with that ItemInfo. BuildPdf numbers its objects in a
 * fixed order: catalog 1, page tree 2, font 3, then page i at 4 + 2i and its content at 5 + 2i. It
 * records each object's byte offset as it writes, so the cross-reference table matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace PDFWriter
{
    /// <summary>
    /// Writes a mail or an appointment as a text PDF "&lt;DestinationFileNameWithoutExtension&gt;.pdf"
    /// in the destination folder, which it creates (a name already taken gets "(1)", "(2)"... as in the
    /// other writers): its header fields, then its plain-text body, in Helvetica on A4 pages. Other
    /// items are reported as failed.
    /// </summary>
    public class PdfWriter : IWriter
    {
        /// <summary>
        /// With a 12-point leading from y = 800, the 64th line sits at 800 − 63 × 12 = 44 points,
        /// above the bottom of the 842-point page.
        /// </summary>
        private const int LINES_PER_PAGE = 64;
        /// <summary>
        /// Longer lines are cut at exactly this many characters, not at word boundaries.
        /// </summary>
        private const int CHARS_PER_LINE = 95;

        private readonly Guid m_WriterId = Guid.NewGuid();

        public event ExportSuccess OnExportSuccess;
        public event ExportFailure OnExportFailure;
        public event ExportDriveFull OnExportDriveFull;
        public event ExportFileNameChanged onExportFileNameChanged;

        public bool DiskFullContinue { get; set; }

        public bool AddItem(Folder p_objFolder, CreateParams p_objParams)
        {
            ItemInfo l_objInfo = new ItemInfo();
            bool l_blnSuccess = false;
            try
            {
                // An unsupported item, or an empty folder or file name, fails without an
                // exception, so its failure report carries no ErrorMsg.
                List<string> l_lines = GetLines(p_objParams.objGenericMsgItem, l_objInfo);
                if (l_lines != null && !string.IsNullOrEmpty(p_objParams.DestinationFolderPath) && !string.IsNullOrEmpty(p_objParams.DestinationFileNameWithoutExtension))
                {
                    Directory.CreateDirectory(p_objParams.DestinationFolderPath);
                    l_objInfo.SavedFilePath = Path.Combine(p_objParams.DestinationFolderPath, p_objParams.DestinationFileNameWithoutExtension + ".pdf");
                    int l_iCount = 1;
                    // Example: if "Note.pdf" exists, the next tries are "Note(1).pdf",
                    // "Note(2).pdf" and so on until a name is free.
                    while (File.Exists(l_objInfo.SavedFilePath))
                        l_objInfo.SavedFilePath = Path.Combine(p_objParams.DestinationFolderPath, p_objParams.DestinationFileNameWithoutExtension + "(" + (l_iCount++) + ").pdf");
                    File.WriteAllBytes(l_objInfo.SavedFilePath, BuildPdf(l_lines));
                    l_blnSuccess = true;
                }
            }
            catch (Exception p_exc)
            {
                l_objInfo.ErrorMsg = p_exc.Message;
            }
            if (l_blnSuccess)
                RaiseOnExportSuccess(l_objInfo);
            else
                RaiseOnExportFailure(l_objInfo);
            return l_blnSuccess;
        }

        /// <summary>The printed lines of the item; null for an item type that is not printed.</summary>
        private static List<string> GetLines(GenericMessageItem p_objItem, ItemInfo p_objInfo)
        {
            List<string> l_lines = new List<string>();
            string l_strBody = null;
            if (p_objItem is Mail l_objMail)
            {
                p_objInfo.Subject = l_objMail.Subject;
                p_objInfo.Type = ItemType.EMAIL;
                // The address in angle brackets is added only when there is one.
                l_lines.Add("From: " + l_objMail.SenderName + (string.IsNullOrEmpty(l_objMail.SenderEmailAddress) ? "" : " <" + l_objMail.SenderEmailAddress + ">"));
                l_lines.Add("To: " + l_objMail.To);
                // Cc is left out when empty, while To is printed even if empty.
                if (!string.IsNullOrEmpty(l_objMail.CC))
                    l_lines.Add("Cc: " + l_objMail.CC);
                // The invariant culture keeps the date text the same whatever the machine's
                // culture.
                l_lines.Add("Sent: " + l_objMail.SentOn.ToString("F", CultureInfo.InvariantCulture));
                l_lines.Add("Subject: " + l_objMail.Subject);
                // A mail read with an HTML body has no plain one: its text is taken from the HTML.
                l_strBody = string.IsNullOrEmpty(l_objMail.Body) ? new MailManipulator().StripHTML(l_objMail.HTMLBody) : l_objMail.Body;
            }
            else if (p_objItem is AppointmentItem l_objAppt)
            {
                p_objInfo.Subject = l_objAppt.Subject;
                p_objInfo.Type = ItemType.APPOINTMENT;
                l_lines.Add("Subject: " + l_objAppt.Subject);
                l_lines.Add("Location: " + l_objAppt.Location);
                l_lines.Add("Start: " + l_objAppt.Start.ToString("F", CultureInfo.InvariantCulture));
                l_lines.Add("End: " + l_objAppt.End.ToString("F", CultureInfo.InvariantCulture));
                l_strBody = l_objAppt.Body;
            }
            else
            {
                return null;
            }
            l_lines.Add(string.Empty);
            // CRLF is first reduced to LF so it yields one break, not an empty line between; a
            // lone CR also breaks. A null body gives a single empty line.
            foreach (string l_strLine in (l_strBody ?? string.Empty).Replace("\r\n", "\n").Split('\n', '\r'))
            {
                string l_strRest = l_strLine;
                // The do-while keeps an empty line as one empty entry; a 200-character line
                // becomes lines of 95, 95 and 10.
                do
                {
                    l_lines.Add(l_strRest.Length > CHARS_PER_LINE ? l_strRest.Substring(0, CHARS_PER_LINE) : l_strRest);
                    l_strRest = l_strRest.Length > CHARS_PER_LINE ? l_strRest.Substring(CHARS_PER_LINE) : string.Empty;
                }
                while (l_strRest.Length > 0);
            }
            return l_lines;
        }

        /// <summary>
        /// A PDF 1.4 file: catalog, page tree, one Helvetica font (WinAnsi) and one content stream
        /// per page of LINES_PER_PAGE lines, with its cross-reference table.
        /// </summary>
        private static byte[] BuildPdf(List<string> p_lines)
        {
            // Code page 1252 matches the font's WinAnsiEncoding and stores one byte per character,
            // which the Length values and offsets below rely on; characters outside it are
            // replaced by the encoder's fallback.
            Encoding l_enc = Encoding.GetEncoding(1252);
            // Rounds up and never goes below one page: 130 lines give (130 + 63) / 64 = 3 pages,
            // and 0 lines still give 1.
            int l_iPages = Math.Max(1, (p_lines.Count + LINES_PER_PAGE - 1) / LINES_PER_PAGE);
            List<string> l_objects = new List<string>();
            StringBuilder l_kids = new StringBuilder();
            for (int i = 0; i < l_iPages; i++)
                l_kids.Append(4 + 2 * i).Append(" 0 R ");
            l_objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            l_objects.Add("<< /Type /Pages /Kids [" + l_kids + "] /Count " + l_iPages + " >>");
            l_objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < l_iPages; i++)
            {
                // Begins text with font F1 at 10 points, a 12-point leading and the first line at
                // (40, 800); each T* below moves down one leading.
                StringBuilder l_content = new StringBuilder("BT /F1 10 Tf 12 TL 40 800 Td\n");
                for (int j = i * LINES_PER_PAGE; j < Math.Min(p_lines.Count, (i + 1) * LINES_PER_PAGE); j++)
                    l_content.Append('(').Append(p_lines[j].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                l_content.Append("ET");
                // The media box is A4 in points; the page points at content object 5 + 2i, the one
                // added right after it.
                l_objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                l_objects.Add("<< /Length " + l_enc.GetByteCount(l_content.ToString()) + " >>\nstream\n" + l_content + "\nendstream");
            }
            using (MemoryStream l_stream = new MemoryStream())
            {
                List<long> l_offsets = new List<long>();
                Write(l_stream, l_enc, "%PDF-1.4\n");
                // Object numbers are the list index plus one, so the list order above must stay
                // catalog, page tree, font, then page and content pairs.
                for (int i = 0; i < l_objects.Count; i++)
                {
                    // The offset is taken before the "n 0 obj" header, since the cross-reference
                    // entry must point at that header.
                    l_offsets.Add(l_stream.Position);
                    Write(l_stream, l_enc, (i + 1) + " 0 obj\n" + l_objects[i] + "\nendobj\n");
                }
                long l_xref = l_stream.Position;
                // Entry 0 is the head of the free list, so the table and /Size count one more than
                // the objects.
                StringBuilder l_trailer = new StringBuilder("xref\n0 " + (l_objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long l_offset in l_offsets)
                    l_trailer.Append(l_offset.ToString("D10")).Append(" 00000 n \n");
                l_trailer.Append("trailer\n<< /Size " + (l_objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + l_xref + "\n%%EOF\n");
                Write(l_stream, l_enc, l_trailer.ToString());
                return l_stream.ToArray();
            }
        }

        private static void Write(Stream p_stream, Encoding p_enc, string p_strText)
        {
            byte[] l_bytes = p_enc.GetBytes(p_strText);
            p_stream.Write(l_bytes, 0, l_bytes.Length);
        }

        public bool AddFolder(Folder p_objFolder)
        {
            return true;
        }

        public bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            bool l_blnSuccess = true;
            // &= does not short-circuit, so every entry is written even after a failure; an empty
            // array gives true.
            foreach (CreateParams l_objParams in p_objParams)
                l_blnSuccess &= AddItem(p_objFolder, l_objParams);
            return l_blnSuccess;
        }

        /// <summary>Raw items carry no destination, so they are not written.</summary>
        public bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            return false;
        }

        public Guid GetWriterID()
        {
            return m_WriterId;
        }

        public void Release()
        {
        }

        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (OnExportSuccess != null)
                OnExportSuccess(p_Info);
        }

        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (OnExportFailure != null)
                OnExportFailure(p_Info);
        }

        public void RaiseOnExportDriveFull()
        {
            if (OnExportDriveFull != null)
                OnExportDriveFull();
        }

        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            if (onExportFileNameChanged != null)
                onExportFileNameChanged(p_objEptFileInfo);
        }
    }
}
