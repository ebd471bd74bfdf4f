// Stand-in for the Spire.Pdf namespace (imported by the code, never called). It holds the plain PDF
// writer that the Spire.Doc stand-in's SaveToFile(…, FileFormat.PDF) uses: a minimal valid PDF 1.4 with
// the given text lines in Helvetica (Latin-1 characters; any other character is written as '?'),
// 60 lines a page, lines wrapped at 100 characters.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Spire.Pdf
{
    public static class PlainPdfWriter
    {
        const int LinesPerPage = 60;
        const int LineLength = 100;

        public static byte[] Write(IEnumerable<string> textLines)
        {
            List<string> lines = new List<string>();
            foreach (string line in textLines)
            {
                string rest = line.TrimEnd('\r');
                do
                {
                    lines.Add(rest.Length > LineLength ? rest.Substring(0, LineLength) : rest);
                    rest = rest.Length > LineLength ? rest.Substring(LineLength) : "";
                }
                while (rest.Length > 0);
            }
            int pageCount = System.Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content stream for each page.
            List<byte[]> objects = new List<byte[]>();
            string kids = string.Join(" ", Enumerable.Range(0, pageCount).Select(p => (4 + 2 * p) + " 0 R"));
            objects.Add(Latin1("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Latin1("<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>"));
            objects.Add(Latin1("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (int p = 0; p < pageCount; p++)
            {
                StringBuilder content = new StringBuilder("BT /F1 9 Tf 12 TL 40 800 Td\n");
                foreach (string line in lines.Skip(p * LinesPerPage).Take(LinesPerPage))
                {
                    content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                }
                content.Append("ET");
                byte[] stream = Latin1(content.ToString());
                // Every page is A4 (595 by 842 points), with text starting 40 points from the left
                // and 800 from the bottom, whatever the document's own page setup; Spire.Doc's PDF
                // export keeps the Word document's page size and margins.
                objects.Add(Latin1("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>"));
                objects.Add(Latin1("<< /Length " + stream.Length + " >>\nstream\n").Concat(stream).Concat(Latin1("\nendstream")).ToArray());
            }

            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            WriteText(pdf, "%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                WriteText(pdf, (i + 1) + " 0 obj\n");
                pdf.Write(objects[i], 0, objects[i].Length);
                WriteText(pdf, "\nendobj\n");
            }
            long xref = pdf.Position;
            WriteText(pdf, "xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
            {
                WriteText(pdf, offset.ToString("D10") + " 00000 n \n");
            }
            WriteText(pdf, "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }

        static byte[] Latin1(string text)
        {
            return text.Select(c => c < 256 ? (byte)c : (byte)'?').ToArray();
        }

        static void WriteText(MemoryStream stream, string text)
        {
            byte[] bytes = Latin1(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
