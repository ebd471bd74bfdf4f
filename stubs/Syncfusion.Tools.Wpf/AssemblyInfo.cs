// Stand-in for the XAML namespace mapping of the vendor's Tools assembly: the tags below are reached through the vendor schema URI.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Tools.Controls")]
