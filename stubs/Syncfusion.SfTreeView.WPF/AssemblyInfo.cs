// Stand-in for the XAML namespace mapping of the vendor's tree view assembly: SfTreeView and TreeViewNode are reached through the vendor schema URI.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.UI.Xaml.TreeView")]
[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.UI.Xaml.TreeView.Engine")]
