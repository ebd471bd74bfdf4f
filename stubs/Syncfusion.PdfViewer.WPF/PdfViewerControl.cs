// Stand-in for the vendor's PDF viewer: it renders no PDF and shows the path of the loaded file instead.
using System.Windows.Controls;

namespace Syncfusion.Windows.PdfViewer
{
    public class PdfViewerControl : ContentControl
    {
        public void Load(string path)
        {
            Content = new TextBlock { Text = path, Margin = new System.Windows.Thickness(8) };
        }
    }
}
