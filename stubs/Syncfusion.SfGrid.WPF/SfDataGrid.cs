// Stand-in for the vendor's SfDataGrid: a WPF DataGrid that also takes a DataTable as ItemsSource and offers the row-height query; as the vendor's grid, it neither adds nor deletes rows and edits only with AllowEditing.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Grid
{
    public class SfDataGrid : DataGrid
    {
        public event EventHandler<QueryRowHeightEventArgs> QueryRowHeight;

        public SfDataGrid()
        {
            GridColumnSizer = new GridColumnSizer(this);
            IsReadOnly = true;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
        }

        public static readonly DependencyProperty AllowEditingProperty = DependencyProperty.Register(nameof(AllowEditing), typeof(bool), typeof(SfDataGrid),
            new PropertyMetadata(false, (d, e) => ((DataGrid)d).IsReadOnly = !(bool)e.NewValue));

        public bool AllowEditing
        {
            get { return (bool)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        public GridColumnSizer GridColumnSizer { get; }

        /// <summary>
        /// Returns what was assigned; a DataTable (or other list source) is shown through its list.
        /// </summary>
        public static new readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(SfDataGrid),
            new PropertyMetadata(null, (d, e) => ((DataGrid)d).ItemsSource = e.NewValue is IListSource listSource ? listSource.GetList() : (IEnumerable)e.NewValue));

        public new object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        protected override void OnLoadingRow(DataGridRowEventArgs e)
        {
            base.OnLoadingRow(e);
            var args = new QueryRowHeightEventArgs(e.Row.GetIndex());
            QueryRowHeight?.Invoke(this, args);
            e.Row.Height = args.Handled ? args.Height : double.NaN;
        }

        // A row's child relations show as columns of a plain DataGrid; the grid shows the row's own values only.
        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            base.OnAutoGeneratingColumn(e);
            e.Cancel |= typeof(IBindingList).IsAssignableFrom(e.PropertyType);
        }
    }

    public class GridColumnSizer
    {
        private readonly SfDataGrid grid;

        public GridColumnSizer(SfDataGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// The height the row needs for its content, measured on the row's container; false when
        /// the row is not shown.
        /// </summary>
        public bool GetAutoRowHeight(int rowIndex, GridRowSizingOptions options, out double height)
        {
            height = 0;
            if (!(grid.ItemContainerGenerator.ContainerFromIndex(rowIndex) is DataGridRow row)) return false;
            row.Measure(new Size(grid.ActualWidth > 0 ? grid.ActualWidth : double.PositiveInfinity, double.PositiveInfinity));
            height = row.DesiredSize.Height;
            return true;
        }
    }

    public class GridRowSizingOptions
    {
    }

    public class QueryRowHeightEventArgs : EventArgs
    {
        public QueryRowHeightEventArgs(int rowIndex)
        {
            RowIndex = rowIndex;
        }

        public int RowIndex { get; }

        public double Height { get; set; }

        public bool Handled { get; set; }
    }
}
