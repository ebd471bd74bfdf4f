// Stand-in for the Stimulsoft.Base.Drawing types that the report code sets on components:
// a rectangle in report units, brushes and the alignments.
using System.Drawing;

namespace Stimulsoft.Base.Drawing
{
    public struct RectangleD
    {
        public RectangleD(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    public abstract class StiBrush
    {
    }

    public class StiSolidBrush : StiBrush
    {
        public StiSolidBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public enum StiVertAlignment { Top, Center, Bottom }

    public enum StiHorAlignment { Left, Center, Right }

    public enum StiTextHorAlignment { Left, Center, Right }
}
