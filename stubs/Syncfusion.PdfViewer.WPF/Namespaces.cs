// Stand-ins for the vendor's PDF namespaces the code only imports: one empty type each.
namespace Syncfusion.Pdf
{
    internal static class PdfNamespace
    {
    }
}

namespace Syncfusion.Pdf.Graphics
{
    internal static class PdfGraphicsNamespace
    {
    }
}
