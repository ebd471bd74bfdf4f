// Stand-in for the vendor's SfTreeView: a WPF TreeView showing its Nodes (Content, ChildNodes) and raising SelectionChanged.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Syncfusion.UI.Xaml.TreeView.Engine;

namespace Syncfusion.UI.Xaml.TreeView
{
    [ContentProperty("Nodes")]
    public class SfTreeView : System.Windows.Controls.TreeView
    {
        public event EventHandler<ItemSelectedEventArgs> SelectionChanged;

        public SfTreeView()
        {
            var template = new HierarchicalDataTemplate(typeof(TreeViewNode)) { ItemsSource = new Binding("ChildNodes") };
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetBinding(ContentPresenter.ContentProperty, new Binding("Content"));
            template.VisualTree = content;
            ItemTemplate = template;
            ItemsSource = Nodes;
        }

        public ObservableCollection<TreeViewNode> Nodes { get; } = new ObservableCollection<TreeViewNode>();

        /// <summary>SelectedItem (the selected TreeViewNode) is already the new node when SelectionChanged is raised.</summary>
        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            // The arguments carry nothing here, unlike the vendor's, which list the added and
            // removed items; read SelectedItem instead.
            SelectionChanged?.Invoke(this, new ItemSelectedEventArgs());
        }
    }

    public class ItemSelectedEventArgs : EventArgs
    {
    }
}

namespace Syncfusion.UI.Xaml.TreeView.Engine
{
    [ContentProperty("ChildNodes")]
    public class TreeViewNode : System.ComponentModel.INotifyPropertyChanged
    {
        private object content;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public object Content
        {
            get { return content; }
            set { content = value; PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("Content")); }
        }

        public ObservableCollection<TreeViewNode> ChildNodes { get; } = new ObservableCollection<TreeViewNode>();
    }
}
