// Stand-in for the Stimulsoft.Report.Chart chart component: only its Y axis range, which the report
// code sets. The chart draws nothing; the viewer shows its name and range.
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Chart
{
    public class StiChart : StiComponent
    {
        public IStiArea Area { get; set; } = new StiAxisArea();
    }

    public interface IStiArea
    {
    }

    public class StiAxisArea : IStiArea
    {
        public IStiYAxis YAxis { get; set; } = new StiYAxis();
    }

    public interface IStiYAxis
    {
        bool StartFromZero { get; set; }

        StiAxisRange Range { get; }
    }

    public class StiYAxis : IStiYAxis
    {
        public bool StartFromZero { get; set; }

        public StiAxisRange Range { get; } = new StiAxisRange();
    }

    public class StiAxisRange
    {
        public bool Auto { get; set; } = true;

        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }
}
