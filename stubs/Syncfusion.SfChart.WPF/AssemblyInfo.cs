// Stand-in for the XAML namespace mapping of the vendor's chart assembly: SfChart, axes and series are reached through the vendor schema URI.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.UI.Xaml.Charts")]
