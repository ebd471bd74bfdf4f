// Stand-in for the WpfMath / XamlMath TeX formula parser and renderer. A renderer stand-in: Parse keeps
// the formula text and never throws; RenderToBitmap returns a blank (white) bitmap whose size follows
// from the formula's length, the scale, the margins and the dpi, so the code that encodes it runs on.
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using XamlMath;

namespace XamlMath
{
    public enum TexStyle { Display, Text, Script, ScriptScript }

    public class TexFormula
    {
        public string Source { get; set; }
    }

    public class TexEnvironment
    {
        public TexStyle Style { get; set; }

        public double Scale { get; set; }

        public string FontName { get; set; }

        public Brush Foreground { get; set; }

        public Brush Background { get; set; }
    }
}

namespace WpfMath.Parsers
{
    public class WpfTeXFormulaParser
    {
        public static WpfTeXFormulaParser Instance { get; } = new WpfTeXFormulaParser();

        public TexFormula Parse(string source, string textStyle)
        {
            return new TexFormula { Source = source ?? "" };
        }
    }
}

namespace WpfMath.Rendering
{
    public static class WpfTeXEnvironment
    {
        public static TexEnvironment Create(TexStyle style, double scale, string systemTextFontName, Brush foreground, Brush background)
        {
            return new TexEnvironment { Style = style, Scale = scale, FontName = systemTextFontName, Foreground = foreground, Background = background };
        }
    }

    public static class WpfTeXFormulaExtensions
    {
        /// <summary>A blank bitmap: each formula character is taken as half the scale wide and the line
        /// as the scale high, plus the x and y margins on both sides, at the given dpi.</summary>
        public static BitmapSource RenderToBitmap(this TexFormula formula, TexEnvironment environment, double scale, double x, double y, double dpi)
        {
            int width = Math.Max(1, (int)Math.Ceiling((formula.Source.Length * scale / 2 + 2 * x) * dpi / 96));
            int height = Math.Max(1, (int)Math.Ceiling((scale + 2 * y) * dpi / 96));
            int stride = width * 4;
            byte[] pixels = new byte[stride * height];
            Array.Fill(pixels, (byte)255);
            return BitmapSource.Create(width, height, dpi, dpi, PixelFormats.Bgra32, null, pixels, stride);
        }
    }
}
