// Stand-in for the Stimulsoft.Report.Components report components: typed objects found by name, with
// the properties the report code sets. They hold values only; StiReport's viewer shows them.
using System.Collections.Generic;
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Components
{
    public class StiComponent
    {
        public string Name { get; set; }

        public RectangleD ClientRectangle { get; set; }

        public StiContainer Parent { get; set; }
    }

    public class StiContainer : StiComponent
    {
        public StiComponentsCollection Components { get; } = new StiComponentsCollection();
    }

    /// <summary>A list of components that can also be indexed by component name (null when there is none).</summary>
    public class StiComponentsCollection : List<StiComponent>
    {
        public StiComponent this[string name] => Find(c => c.Name == name);
    }

    public class StiText : StiComponent
    {
        public string Text { get; set; }

        public StiTextHorAlignment HorAlignment { get; set; }

        public StiVertAlignment VertAlignment { get; set; }

        public bool WordWrap { get; set; }

        public float Angle { get; set; }

        public System.Drawing.Font Font { get; set; }

        public bool ShrinkFontToFit { get; set; }

        public StiBrush TextBrush { get; set; }
    }

    public class StiImage : StiComponent
    {
        public System.Drawing.Image Image { get; set; }

        public bool Stretch { get; set; }

        public bool AspectRatio { get; set; }

        public StiVertAlignment VertAlignment { get; set; }

        public StiHorAlignment HorAlignment { get; set; }
    }

    /// <summary>An image component under another name; the code only names it (alias target).</summary>
    public class Image : StiImage
    {
    }

    public class StiDataBand : StiContainer
    {
    }

    public class StiHorizontalLinePrimitive : StiComponent
    {
    }
}
