// Stand-in for Stimulsoft.Report.Dictionary: the report's data dictionary. The template format of the
// stand-in (see StiReport.Load) holds no database connections, so Databases stays empty.
using System.Collections.Generic;

namespace Stimulsoft.Report.Dictionary
{
    public class StiDictionary
    {
        public List<string> Databases { get; } = new List<string>();
    }
}
