// Stand-in for the Stimulsoft.Report.Export namespace, which the main window imports and never calls;
// the stand-in viewer exports nothing.
namespace Stimulsoft.Report.Export
{
    public enum StiExportFormat
    {
        None
    }
}
