// Stand-in for the Spire.Doc document model (Document, Section, Body, Table, header and footer).
// A plain stand-in for a document renderer: it keeps what the code builds, and SaveToFile writes the
// document's text lines (pictures as a placeholder line) to the asked path: FileFormat.PDF as a minimal
// valid PDF in Helvetica (see Spire.Pdf.PlainPdfWriter), FileFormat.Docx as a minimal .docx of one
// paragraph per line. No layout, colours, borders or pictures are drawn.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Spire.Doc.Collections;
using Spire.Doc.Documents;
using Spire.Doc.Formatting;
using Spire.Doc.Interface;

namespace Spire.Doc
{
    public enum FileFormat { Docx, PDF }

    public enum FieldType { FieldPage }

    public class Document
    {
        public List<Section> Sections { get; } = new List<Section>();

        public int Count => Sections.Count;

        public Section AddSection()
        {
            Section section = new Section();
            Sections.Add(section);
            return section;
        }

        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            List<string> lines = new List<string>();
            // Each section's header and footer are written once, as lines before and after its
            // body, whereas Spire.Doc repeats them on every page of the section.
            foreach (Section section in Sections)
            {
                Body.WriteLines(section.HeadersFooters.Header, lines);
                Body.WriteLines(section.Body, lines);
                Body.WriteLines(section.HeadersFooters.Footer, lines);
            }
            if (fileFormat == FileFormat.PDF)
            {
                File.WriteAllBytes(fileName, Spire.Pdf.PlainPdfWriter.Write(lines));
                return;
            }
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            XDocument body = new XDocument(new XElement(w + "document", new XAttribute(XNamespace.Xmlns + "w", w),
                new XElement(w + "body", lines.Select(l => new XElement(w + "p", new XElement(w + "r",
                    new XElement(w + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), l)))))));
            using (FileStream file = new FileStream(fileName, FileMode.Create))
            using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
            {
                WriteEntry(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                WriteEntry(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                WriteEntry(zip, "word/document.xml", body.Declaration + body.ToString(SaveOptions.DisableFormatting));
            }
        }

        static void WriteEntry(ZipArchive zip, string name, string text)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                writer.Write(text);
            }
        }
    }

    public class Section
    {
        internal Body Body { get; } = new Body();

        public PageSetup PageSetup { get; } = new PageSetup();

        public HeadersFooters HeadersFooters { get; } = new HeadersFooters();

        public ParagraphCollection Paragraphs => new ParagraphCollection(Body);

        /// <summary>
        /// The showBorder argument is ignored and the table keeps no border setting, whereas in
        /// Spire.Doc passing true gives the new table visible borders.
        /// </summary>
        public Table AddTable(bool showBorder)
        {
            Table table = new Table();
            Body.Items.Add(table);
            return table;
        }
    }

    public class PageSetup
    {
        public PageOrientation Orientation { get; set; }

        public Borders Borders { get; } = new Borders();
    }

    public class Body : IDocumentObject
    {
        internal List<IDocumentObject> Items { get; } = new List<IDocumentObject>();

        public Paragraph AddParagraph()
        {
            Paragraph paragraph = new Paragraph(null);
            Items.Add(paragraph);
            return paragraph;
        }

        internal static void WriteLines(Body body, List<string> lines)
        {
            foreach (IDocumentObject item in body.Items)
            {
                if (item is Paragraph paragraph)
                {
                    lines.AddRange(paragraph.Text.Split('\n'));
                }
                else if (item is Table table)
                {
                    foreach (TableRow row in table.Rows)
                    {
                        lines.Add(string.Join(" | ", row.Cells.Select(c => string.Join(" ", c.Items.OfType<Paragraph>().Select(p => p.Text)))));
                    }
                }
            }
        }
    }

    public class HeaderFooter : Body
    {
    }

    public class HeadersFooters
    {
        public HeaderFooter Header { get; } = new HeaderFooter();

        public HeaderFooter Footer { get; } = new HeaderFooter();
    }

    public class Table : IDocumentObject
    {
        public List<TableRow> Rows { get; } = new List<TableRow>();

        public void ResetCells(int rowsNum, int columnsNum)
        {
            Rows.Clear();
            for (int i = 0; i < rowsNum; i++)
            {
                TableRow row = new TableRow();
                for (int j = 0; j < columnsNum; j++)
                {
                    row.Cells.Add(new TableCell());
                }
                Rows.Add(row);
            }
        }
    }

    public class TableRow
    {
        public List<TableCell> Cells { get; } = new List<TableCell>();
    }

    public class TableCell : Body
    {
        public CellFormat CellFormat { get; } = new CellFormat();
    }
}

namespace Spire.Doc.Interface
{
    /// <summary>An item of a body (paragraph or table) or of a paragraph (text, picture, field, equation).</summary>
    public interface IDocumentObject
    {
    }
}

namespace Spire.Doc.Collections
{
    /// <summary>The paragraphs of a section: Add appends to the section's body.</summary>
    public class ParagraphCollection
    {
        readonly Body body;

        internal ParagraphCollection(Body body)
        {
            this.body = body;
        }

        public void Add(Paragraph paragraph)
        {
            body.Items.Add(paragraph);
        }
    }
}
