// Stand-ins for vendor namespaces the code only imports: one empty type each.
namespace Syncfusion.UI.Xaml.Grid.Converter
{
    internal static class GridConverterNamespace
    {
    }
}

namespace Syncfusion.UI.Xaml.Grid.Helpers
{
    internal static class GridHelpersNamespace
    {
    }
}

namespace Syncfusion.Data.Extensions
{
    internal static class DataExtensionsNamespace
    {
    }
}
