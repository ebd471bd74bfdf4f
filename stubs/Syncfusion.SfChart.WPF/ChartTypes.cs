// Stand-in for the vendor's chart axes, legend, colour model and enums: the axes carry no settings; the stand-in SfChart takes its brushes from the colour model.
using System.Collections.Generic;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.Charts
{
    public enum ChartColorPalette
    {
        Custom
    }

    public enum ChartDock
    {
        Bottom
    }

    public enum LegendPosition
    {
        Outside
    }

    public enum ChartOrientation
    {
        Vertical
    }

    public abstract class ChartAxisBase2D
    {
    }

    public class NumericalAxis : ChartAxisBase2D
    {
    }

    public class ChartLegend
    {
        public ChartDock DockPosition { get; set; }

        public LegendPosition LegendPosition { get; set; }

        public ChartOrientation Orientation { get; set; }
    }

    public class ChartColorModel
    {
        public List<Brush> CustomBrushes { get; } = new List<Brush>();
    }
}
