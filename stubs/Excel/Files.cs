// The files of the Excel stand-in (Excel.cs): a workbook as Office Open XML, one part a sheet with the cells
// (numbers without a number format and truth values as such, the rest as inline text as shown, dates as dates) and merges, whatever
// the file's extension asks, as stubs/DevExpress's ExportToXlsx writes its grid; and a fixed-format copy, text only,
// of each sheet's rows from its first, a page of lines at a time: a PDF whose text is in Helvetica and,
// beyond ASCII, Adobe's predefined Chinese font (STSong-Light over UCS-2, which a viewer maps to a font it has), or an XPS
// document whose glyphs are in the TrueType font that fontconfig names for Chinese, packed with it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace ExcelStub
{
    static class Files
    {
        const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        const string Package = "http://schemas.openxmlformats.org/package/2006/relationships";
        const int LinesPerPage = 48;

        internal static void WriteWorkbook(string path, List<Worksheet> sheets)
        {
            // The package holds only the workbook, its sheets and their relations, with no styles,
            // so no formatting is saved, unlike a workbook that Excel writes.
            var types = new StringBuilder("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>");
            var names = new StringBuilder();
            var links = new StringBuilder();
            var parts = new Dictionary<string, string>();
            for (int i = 1; i <= sheets.Count; i++)
            {
                types.Append("<Override PartName=\"/xl/worksheets/sheet" + i + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                names.Append("<sheet name=\"" + Escape(sheets[i - 1].Name) + "\" sheetId=\"" + i + "\" r:id=\"rId" + i + "\"/>");
                links.Append("<Relationship Id=\"rId" + i + "\" Type=\"" + Rel + "/worksheet\" Target=\"worksheets/sheet" + i + ".xml\"/>");
                parts["xl/worksheets/sheet" + i + ".xml"] = SheetXml(sheets[i - 1]);
            }
            parts["[Content_Types].xml"] = types + "</Types>";
            parts["_rels/.rels"] = "<Relationships xmlns=\"" + Package + "\"><Relationship Id=\"rId1\" Type=\"" + Rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>";
            parts["xl/workbook.xml"] = "<workbook xmlns=\"" + Main + "\" xmlns:r=\"" + Rel + "\"><sheets>" + names + "</sheets></workbook>";
            parts["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"" + Package + "\">" + links + "</Relationships>";
            Zip(path, parts, null);
        }

        static string SheetXml(Worksheet sheet)
        {
            var xml = new StringBuilder("<worksheet xmlns=\"" + Main + "\"><sheetData>");
            foreach (var row in sheet.Rows)
            {
                xml.Append("<row r=\"" + row.Key + "\">");
                foreach (var cell in row.Value.Where(c => c.Value.Value != null))
                {
                    object value = cell.Value.Value;
                    string name = Range.Name(row.Key, cell.Key);
                    // A number that has a number format is written as a text cell holding its
                    // formatted string, so the saved file has no number there, unlike Excel, which
                    // keeps the number and stores the format with it.
                    if (IsNumber(value) && cell.Value.NumberFormat == null) xml.Append("<c r=\"" + name + "\"><v>" + Convert.ToString(value, CultureInfo.InvariantCulture) + "</v></c>");
                    else if (value is bool) xml.Append("<c r=\"" + name + "\" t=\"b\"><v>" + ((bool)value ? 1 : 0) + "</v></c>");
                    else xml.Append("<c r=\"" + name + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + Escape(Text(cell.Value)) + "</t></is></c>");
                }
                xml.Append("</row>");
            }
            xml.Append("</sheetData>");
            if (sheet.Merges.Count > 0)
                xml.Append("<mergeCells count=\"" + sheet.Merges.Count + "\">" + string.Concat(sheet.Merges.Select(m => "<mergeCell ref=\"" + m + "\"/>")) + "</mergeCells>");
            return xml + "</worksheet>";
        }

        static bool IsNumber(object value)
        {
            TypeCode code = Type.GetTypeCode(value.GetType());
            return !(value is Enum) && code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }

        /// <summary>A cell as shown: a number in its number format (a date's format aside), else its value's text.</summary>
        static string Text(Cell cell)
        {
            string format = cell.NumberFormat;
            if (IsNumber(cell.Value) && format != null && format != "@" && format.IndexOf('y') < 0)
                return ((IFormattable)cell.Value).ToString(format, CultureInfo.InvariantCulture);
            if (cell.Value is DateTime)
                return ((DateTime)cell.Value).ToString(((DateTime)cell.Value).TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(cell.Value, CultureInfo.InvariantCulture);
        }

        static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text ?? "");
        }

        static void Zip(string path, Dictionary<string, string> parts, string fontFile)
        {
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                foreach (var part in parts)
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open(), new UTF8Encoding(false)))
                        writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + part.Value);
                if (fontFile != null)
                    using (var font = zip.CreateEntry("Resources/font.ttf").Open())
                    using (var file = File.OpenRead(fontFile)) file.CopyTo(font);
            }
        }

        /// <summary>Each sheet's rows from the first as lines (a row's cells' texts in column order), in pages of lines; one page at least.</summary>
        static List<List<string>> Pages(List<Worksheet> sheets)
        {
            var pages = new List<List<string>>();
            foreach (var sheet in sheets)
            {
                int last = sheet.Rows.Count == 0 ? 0 : sheet.Rows.Keys.Max();
                for (int row = 1; row <= last || row == 1; row++)
                {
                    if (row % LinesPerPage == 1) pages.Add(new List<string>());
                    SortedDictionary<int, Cell> cells;
                    // Cells are joined with two spaces in column order and empty ones are dropped,
                    // so a row's texts don't line up under their columns as they do in Excel's
                    // export, which lays cells out on the grid.
                    pages[pages.Count - 1].Add(sheet.Rows.TryGetValue(row, out cells) ? string.Join("  ", cells.Values.Where(c => c.Value != null).Select(Text)) : "");
                }
            }
            if (pages.Count == 0) pages.Add(new List<string>());
            return pages;
        }

        internal static void WritePdf(string path, List<Worksheet> sheets)
        {
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type0 /BaseFont /STSong-Light /Encoding /UniGB-UCS2-H /DescendantFonts [4 0 R] >>",
                "<< /Type /Font /Subtype /CIDFontType0 /BaseFont /STSong-Light /CIDSystemInfo << /Registry (Adobe) /Ordering (GB1) /Supplement 2 >> /FontDescriptor 5 0 R >>",
                "<< /Type /FontDescriptor /FontName /STSong-Light /Flags 6 /FontBBox [-25 -254 1000 880] /ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 880 /StemV 93 >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            var kids = new List<string>();
            foreach (var page in Pages(sheets))
            {
                var text = new StringBuilder("BT 11 TL 30 565 Td");
                foreach (string line in page)
                {
                    // runs of ASCII in Helvetica, the others in the Chinese font, each run going on where the last ended
                    for (int i = 0, end; i < line.Length; i = end)
                    {
                        bool ascii = line[i] < 128;
                        for (end = i; end < line.Length && line[end] < 128 == ascii; end++) { }
                        string run = line.Substring(i, end - i);
                        text.Append(ascii ? " /F2 8 Tf (" + run.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj"
                                          : " /F1 8 Tf <" + string.Concat(run.Select(c => ((int)c).ToString("X4"))) + "> Tj");
                    }
                    text.Append(" T*");
                }
                text.Append(" ET");
                objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
                // Every page is 842 by 595 points whatever the sheet's page setup is, while
                // Excel's export follows that setup.
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R /F2 6 0 R >> >> /Contents " + (objects.Count) + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1 + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        }

        internal static void WriteXps(string path, List<Worksheet> sheets)
        {
            string font = ChineseFont();
            // The XPS export fails with IOException when fc-match is missing or names no .ttf
            // file, a failure Excel's own export does not have, since it does not rely on
            // fontconfig.
            if (font == null) throw new IOException("no TrueType font for the XPS document's text");
            var pages = Pages(sheets);
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"fdseq\" ContentType=\"application/vnd.ms-package.xps-fixeddocumentsequence+xml\"/><Default Extension=\"fdoc\" ContentType=\"application/vnd.ms-package.xps-fixeddocument+xml\"/><Default Extension=\"fpage\" ContentType=\"application/vnd.ms-package.xps-fixedpage+xml\"/><Default Extension=\"ttf\" ContentType=\"application/vnd.ms-opentype\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"" + Package + "\"><Relationship Id=\"rId1\" Type=\"http://schemas.microsoft.com/xps/2005/06/fixedrepresentation\" Target=\"/FixedDocumentSequence.fdseq\"/></Relationships>",
                ["FixedDocumentSequence.fdseq"] = "<FixedDocumentSequence xmlns=\"http://schemas.microsoft.com/xps/2005/06\"><DocumentReference Source=\"/Documents/1/FixedDocument.fdoc\"/></FixedDocumentSequence>",
                ["Documents/1/FixedDocument.fdoc"] = "<FixedDocument xmlns=\"http://schemas.microsoft.com/xps/2005/06\">" + string.Concat(pages.Select((p, i) => "<PageContent Source=\"Pages/" + (i + 1) + ".fpage\"/>")) + "</FixedDocument>",
            };
            for (int i = 0; i < pages.Count; i++)
            {
                var page = new StringBuilder("<FixedPage xmlns=\"http://schemas.microsoft.com/xps/2005/06\" Width=\"1123\" Height=\"794\" xml:lang=\"zh-CN\">");
                for (int line = 0; line < pages[i].Count; line++)
                    if (pages[i][line].Length > 0)
                        page.Append("<Glyphs Fill=\"#FF000000\" FontUri=\"/Resources/font.ttf\" FontRenderingEmSize=\"10.7\" OriginX=\"40\" OriginY=\"" + (50 + line * 14.7).ToString(CultureInfo.InvariantCulture) + "\" UnicodeString=\"" + Escape(pages[i][line].StartsWith("{") ? "{}" + pages[i][line] : pages[i][line]) + "\"/>");
                parts["Documents/1/Pages/" + (i + 1) + ".fpage"] = page + "</FixedPage>";
                parts["Documents/1/Pages/_rels/" + (i + 1) + ".fpage.rels"] = "<Relationships xmlns=\"" + Package + "\"><Relationship Id=\"rId1\" Type=\"http://schemas.microsoft.com/xps/2005/06/required-resource\" Target=\"/Resources/font.ttf\"/></Relationships>";
            }
            Zip(path, parts, font);
        }

        /// <summary>The TrueType file that fontconfig names for Chinese text, or null.</summary>
        static string ChineseFont()
        {
            try
            {
                using (var match = Process.Start(new ProcessStartInfo("fc-match", "-f %{file} :lang=zh") { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    string file = match.StandardOutput.ReadToEnd().Trim();
                    match.WaitForExit();
                    return file.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) && File.Exists(file) ? file : null;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return null;
            }
        }
    }
}
