// Stand-in for Spire.Doc paragraphs and their items (text ranges, pictures, fields, equations) and
// formats. Formats are kept as set and not drawn; see Document.cs for what SaveToFile writes.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Spire.Doc.Fields;
using Spire.Doc.Fields.OMath;
using Spire.Doc.Formatting;
using Spire.Doc.Interface;

namespace Spire.Doc.Documents
{
    public enum HorizontalAlignment { Left, Center, Right }

    public enum BorderStyle { None, Single, Thick, DashSmallGap }

    public enum PageOrientation { Portrait, Landscape }

    /// <summary>A chart in a document; the code only names it (alias target), the stand-in holds none.</summary>
    public class Chart
    {
    }

    public class Paragraph : IDocumentObject
    {
        public Paragraph(Document document)
        {
        }

        public List<IDocumentObject> Items { get; } = new List<IDocumentObject>();

        public ParagraphFormat Format { get; } = new ParagraphFormat();

        internal string Text => string.Concat(Items.Select(i =>
            i is TextRange t ? t.Text :
            i is DocPicture p ? "[picture " + p.Width + " x " + p.Height + "]" :
            i is Field f ? "[" + f.Code + "]" :
            i is OfficeMath m ? m.LatexMathCode : ""));

        public TextRange AppendText(string text)
        {
            TextRange range = new TextRange { Text = text };
            Items.Add(range);
            return range;
        }

        public DocPicture AppendPicture(Image image)
        {
            DocPicture picture = new DocPicture { Image = image, Width = image.Width, Height = image.Height };
            Items.Add(picture);
            return picture;
        }

        /// <summary>
        /// The field is only stored; a FieldPage field shows the current page number in Spire.Doc,
        /// but here the saved text holds its name in square brackets.
        /// </summary>
        public Field AppendField(string fieldName, FieldType fieldType)
        {
            Field field = new Field { Code = fieldName, Type = fieldType };
            Items.Add(field);
            return field;
        }
    }
}

namespace Spire.Doc.Fields
{
    public class TextRange : IDocumentObject
    {
        public string Text { get; set; }

        public CharacterFormat CharacterFormat { get; } = new CharacterFormat();
    }

    public class DocPicture : IDocumentObject
    {
        public Image Image { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }
    }

    public class Field : IDocumentObject
    {
        public string Code { get; set; }

        public FieldType Type { get; set; }
    }
}

namespace Spire.Doc.Fields.OMath
{
    /// <summary>An equation; it keeps its LaTeX code as given (no layout).</summary>
    public class OfficeMath : IDocumentObject
    {
        public OfficeMath(Document document)
        {
        }

        public string LatexMathCode { get; private set; }

        /// <summary>
        /// The LaTeX string is only stored and later written out as plain text, whereas Spire.Doc
        /// builds an equation from it.
        /// </summary>
        public void FromLatexMathCode(string latexMathCode)
        {
            LatexMathCode = latexMathCode;
        }
    }
}

namespace Spire.Doc.Formatting
{
    public class ParagraphFormat
    {
        public Documents.HorizontalAlignment HorizontalAlignment { get; set; }

        public float BeforeSpacing { get; set; }

        public float AfterSpacing { get; set; }

        public Color BackColor { get; set; }

        public Borders Borders { get; } = new Borders();
    }

    public class CharacterFormat
    {
        public float FontSize { get; set; }

        public bool Bold { get; set; }
    }

    public class CellFormat
    {
        public Color BackColor { get; set; }
    }

    public class Borders
    {
        public Documents.BorderStyle BorderType { get; set; }

        public Color Color { get; set; }

        public Border Left { get; } = new Border();

        public Border Right { get; } = new Border();

        public Border Top { get; } = new Border();

        public Border Bottom { get; } = new Border();
    }

    public class Border
    {
        public Documents.BorderStyle BorderType { get; set; }

        public float Space { get; set; }

        public Color Color { get; set; }
    }
}
