// Stand-in for the XAML namespace mapping of the vendor's Grid assembly: GridControl is reached through the vendor schema URI.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Controls.Grid")]
