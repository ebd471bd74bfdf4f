// Stand-in for the vendor's SfChart: a control that draws its header, axes with numbered ticks, each series from its
// ItemsSource (lines, points or columns) and the series labels; it prints itself and saves as a bitmap.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Syncfusion.UI.Xaml.Charts
{
    [ContentProperty("Series")]
    public class SfChart : Control
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header", typeof(object), typeof(SfChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty AreaBackgroundProperty = DependencyProperty.Register(
            "AreaBackground", typeof(Brush), typeof(SfChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private static readonly Brush[] DefaultBrushes =
        {
            System.Windows.Media.Brushes.RoyalBlue, System.Windows.Media.Brushes.OrangeRed, System.Windows.Media.Brushes.ForestGreen,
            System.Windows.Media.Brushes.Purple, System.Windows.Media.Brushes.Goldenrod, System.Windows.Media.Brushes.Teal,
            System.Windows.Media.Brushes.Brown, System.Windows.Media.Brushes.DeepPink
        };

        public SfChart()
        {
            Series = new ChartSeriesCollection();
            Series.CollectionChanged += OnSeriesChanged;
        }

        // The series are not written by XamlWriter: a copy of the chart gets its series moved in by the caller.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ChartSeriesCollection Series { get; }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public Brush AreaBackground
        {
            get { return (Brush)GetValue(AreaBackgroundProperty); }
            set { SetValue(AreaBackgroundProperty, value); }
        }

        /// <summary>
        /// The axes are not read: the range and the five tick steps always come from the plotted
        /// points, whatever axis object is set, unlike the vendor's chart.
        /// </summary>
        public ChartAxisBase2D PrimaryAxis { get; set; }

        public ChartAxisBase2D SecondaryAxis { get; set; }

        /// <summary>
        /// Not read: a row of labels is drawn under the plot whenever a series has a Label, while
        /// the vendor's chart shows a legend only when one is set.
        /// </summary>
        public object Legend { get; set; }

        public ChartColorPalette Palette { get; set; }

        public ChartColorModel ColorModel { get; set; }

        public void Print()
        {
            var dialog = new PrintDialog();
            if (dialog.ShowDialog() == true) dialog.PrintVisual(this, Convert.ToString(Header) ?? "Chart");
        }

        /// <summary>Writes the encoder's frames to the stream; an encoder without a frame first gets the chart as drawn on screen.</summary>
        public void Save(Stream stream, BitmapEncoder encoder)
        {
            if (encoder.Frames.Count == 0)
            {
                var bitmap = new RenderTargetBitmap(Math.Max(1, (int)Math.Ceiling(ActualWidth)), Math.Max(1, (int)Math.Ceiling(ActualHeight)), 96, 96, PixelFormats.Pbgra32);
                // Drawn through a brush: rendering the chart itself would shift it by its offset in the parent panel.
                var visual = new DrawingVisual();
                using (DrawingContext dc = visual.RenderOpen()) dc.DrawRectangle(new VisualBrush(this), null, new Rect(0, 0, ActualWidth, ActualHeight));
                bitmap.Render(visual);
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
            }
            encoder.Save(stream);
        }

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null) foreach (ChartSeries s in e.OldItems) if (s.Chart == this) s.Chart = null;
            if (e.NewItems != null) foreach (ChartSeries s in e.NewItems) s.Chart = this;
            InvalidateVisual();
        }

        private Brush SeriesBrush(int index)
        {
            // Custom brushes are used whenever ColorModel holds any, whatever Palette is; the
            // vendor's chart takes them only with Palette set to Custom.
            if (ColorModel != null && ColorModel.CustomBrushes.Count > 0) return ColorModel.CustomBrushes[index % ColorModel.CustomBrushes.Count];
            return DefaultBrushes[index % DefaultBrushes.Length];
        }

        private FormattedText Text(string text, double size, double pixelsPerDip)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"), size, System.Windows.Media.Brushes.Black, pixelsPerDip);
        }

        protected override void OnRender(DrawingContext dc)
        {
            double w = ActualWidth, h = ActualHeight;
            if (w <= 0 || h <= 0) return;
            double dip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            if (Background != null) dc.DrawRectangle(Background, null, new Rect(0, 0, w, h));

            double top = 8;
            // A header that is a UI element shows as the text Convert.ToString gives for it,
            // unlike the vendor's chart, which presents it as content.
            string header = Convert.ToString(Header);
            if (!string.IsNullOrEmpty(header))
            {
                FormattedText ft = Text(header, 14, dip);
                dc.DrawText(ft, new Point(Math.Max(0, (w - ft.Width) / 2), 4));
                top = ft.Height + 10;
            }
            bool legend = Series.Any(s => !string.IsNullOrEmpty(s.Label));
            var area = new Rect(50, top, Math.Max(1, w - 60), Math.Max(1, h - top - (legend ? 44 : 24)));
            dc.DrawRectangle(AreaBackground, new Pen(System.Windows.Media.Brushes.Gray, 1), area);

            var plots = Series.Select(s => (Series: s, Points: s.GetPoints())).ToList();
            var all = plots.SelectMany(p => p.Points).ToList();
            double xmin = all.Count > 0 ? all.Min(p => p.X) : 0, xmax = all.Count > 0 ? all.Max(p => p.X) : 1;
            double ymin = all.Count > 0 ? all.Min(p => p.Y) : 0, ymax = all.Count > 0 ? all.Max(p => p.Y) : 1;
            if (plots.Any(p => p.Series is ColumnSeries)) { ymin = Math.Min(ymin, 0); ymax = Math.Max(ymax, 0); }
            if (xmax <= xmin) xmax = xmin + 1;
            if (ymax <= ymin) ymax = ymin + 1;
            Point Map(double x, double y) => new Point(area.Left + (x - xmin) / (xmax - xmin) * area.Width, area.Bottom - (y - ymin) / (ymax - ymin) * area.Height);

            foreach (double v in Ticks(xmin, xmax))
            {
                FormattedText ft = Text(v.ToString("G4", CultureInfo.CurrentCulture), 10, dip);
                double x = Map(v, ymin).X;
                dc.DrawLine(new Pen(System.Windows.Media.Brushes.Gray, 1), new Point(x, area.Bottom), new Point(x, area.Bottom + 4));
                dc.DrawText(ft, new Point(x - ft.Width / 2, area.Bottom + 5));
            }
            foreach (double v in Ticks(ymin, ymax))
            {
                FormattedText ft = Text(v.ToString("G4", CultureInfo.CurrentCulture), 10, dip);
                double y = Map(xmin, v).Y;
                dc.DrawLine(new Pen(System.Windows.Media.Brushes.Gray, 1), new Point(area.Left - 4, y), new Point(area.Left, y));
                dc.DrawText(ft, new Point(area.Left - 6 - ft.Width, y - ft.Height / 2));
            }

            dc.PushClip(new RectangleGeometry(area));
            for (int n = 0; n < plots.Count; n++)
            {
                (ChartSeries s, List<Point> points) = plots[n];
                Brush brush = SeriesBrush(n);
                if (s is ScatterSeries scatter)
                {
                    foreach (Point p in points) dc.DrawEllipse(brush, null, Map(p.X, p.Y), scatter.ScatterWidth / 2, scatter.ScatterHeight / 2);
                }
                else if (s is ColumnSeries)
                {
                    double width = area.Width / Math.Max(1, points.Select(p => p.X).Distinct().Count() + 1) * 0.8;
                    for (int i = 0; i < points.Count; i++)
                    {
                        Point a = Map(points[i].X, 0), b = Map(points[i].X, points[i].Y);
                        dc.DrawRectangle(brush, null, new Rect(new Point(a.X - width / 2, a.Y), new Point(b.X + width / 2, b.Y)));
                    }
                }
                else if (points.Count > 1)
                {
                    var geometry = new StreamGeometry();
                    using (StreamGeometryContext g = geometry.Open())
                    {
                        g.BeginFigure(Map(points[0].X, points[0].Y), false, false);
                        g.PolyLineTo(points.Skip(1).Select(p => Map(p.X, p.Y)).ToList(), true, true);
                    }
                    dc.DrawGeometry(null, new Pen(brush, 2), geometry);
                }
            }
            dc.Pop();

            double lx = area.Left;
            for (int n = 0; n < plots.Count; n++)
            {
                if (string.IsNullOrEmpty(plots[n].Series.Label)) continue;
                FormattedText ft = Text(plots[n].Series.Label, 11, dip);
                dc.DrawRectangle(SeriesBrush(n), null, new Rect(lx, h - 16, 10, 10));
                dc.DrawText(ft, new Point(lx + 14, h - 18));
                lx += ft.Width + 30;
            }
        }

        private static IEnumerable<double> Ticks(double min, double max)
        {
            double step = (max - min) / 5;
            for (int i = 0; min + i * step <= max + step * 1e-9; i++) yield return min + i * step;
        }
    }
}
