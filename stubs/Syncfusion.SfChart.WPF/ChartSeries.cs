// Stand-in for the vendor's chart series: each holds an ItemsSource and the X/Y binding paths the stand-in SfChart plots.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Windows;

namespace Syncfusion.UI.Xaml.Charts
{
    public abstract class ChartSeries : FrameworkElement
    {
        private object itemsSource;
        private string xBindingPath;
        private string yBindingPath;

        internal SfChart Chart { get; set; }

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(ChartSeries),
            new PropertyMetadata(null, (d, e) => ((ChartSeries)d).OnItemsSourceChanged(e.NewValue)));

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        private void OnItemsSourceChanged(object value)
        {
            itemsSource = value;
            object list = value is IListSource source ? source.GetList() : value;
            if (list is IBindingList bindingList) bindingList.ListChanged += (s, e) => Redraw();
            else if (list is INotifyCollectionChanged collection) collection.CollectionChanged += (s, e) => Redraw();
            Redraw();
        }

        public string XBindingPath
        {
            get { return xBindingPath; }
            set { xBindingPath = value; Redraw(); }
        }

        public string YBindingPath
        {
            get { return yBindingPath; }
            set { yBindingPath = value; Redraw(); }
        }

        public string Label { get; set; }

        /// <summary>
        /// Stored but not read: a property change on an item never redraws here, unlike the
        /// vendor's series, which updates on PropertyChanged when this is set.
        /// </summary>
        public bool ListenPropertyChange { get; set; }

        private void Redraw()
        {
            Chart?.InvalidateVisual();
        }

        /// <summary>The (x, y) pairs read from the items by the binding paths; items whose values are not numbers are left out.</summary>
        internal List<Point> GetPoints()
        {
            var points = new List<Point>();
            object list = itemsSource is IListSource source ? source.GetList() : itemsSource;
            if (!(list is IEnumerable items) || XBindingPath == null || YBindingPath == null) return points;
            foreach (object item in items)
            {
                if (ToDouble(Read(item, XBindingPath), out double x) && ToDouble(Read(item, YBindingPath), out double y)) points.Add(new Point(x, y));
            }
            return points;
        }

        private static object Read(object item, string path)
        {
            if (item is DataRow row) return row.Table.Columns.Contains(path) ? row[path] : null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(path, true);
            if (property != null) return property.GetValue(item);
            return item.GetType().GetField(path)?.GetValue(item);
        }

        private static bool ToDouble(object value, out double result)
        {
            result = 0;
            if (value == null || value is DBNull) return false;
            try { result = Convert.ToDouble(value); }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            return !double.IsNaN(result) && !double.IsInfinity(result);
        }
    }

    public class ChartSeriesCollection : ObservableCollection<ChartSeries>
    {
    }

    public class LineSeries : ChartSeries
    {
    }

    public class FastLineSeries : ChartSeries
    {
    }

    /// <summary>
    /// Drawn with straight segments like LineSeries, unlike the vendor's spline series, which draws
    /// a smooth curve through the points.
    /// </summary>
    public class SplineSeries : ChartSeries
    {
    }

    public class ScatterSeries : ChartSeries
    {
        public double ScatterWidth { get; set; } = 6;

        public double ScatterHeight { get; set; } = 6;
    }

    public class ColumnSeries : ChartSeries
    {
    }
}
