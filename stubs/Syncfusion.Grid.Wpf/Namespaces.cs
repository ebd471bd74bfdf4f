// Stand-ins for vendor namespaces the code only imports (and the MenuItem an alias names): one empty type each.
namespace Syncfusion.XlsIO
{
    internal static class XlsIONamespace
    {
    }
}

namespace Syncfusion.XlsIO.Implementation.XmlSerialization
{
    internal static class XmlSerializationNamespace
    {
    }
}

namespace Syncfusion.Windows.GridConverter.Xaml
{
    internal static class GridConverterXamlNamespace
    {
    }
}

namespace Syncfusion.Windows.Controls.Cells
{
    internal static class CellsNamespace
    {
    }
}

namespace Syncfusion.Windows.Controls
{
    public class MenuItem
    {
    }
}
