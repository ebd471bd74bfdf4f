// Stand-in for Stimulsoft.Report.StiReport and its WPF viewer: a plain stand-in for the report engine,
// not a renderer.
// Template format (the .mrt files in src/Reports): XML
//   <StiReport><Page Name="Page1"><StiText Name="Btext"/><StiImage Name="Image3"/>
//     <StiDataBand Name="DataBand2">…child components…</StiDataBand><StiChart Name="Chart1"/>
//     <StiHorizontalLinePrimitive Name="Line1"/></Page></StiReport>
// Load builds the pages and the typed components named there; the code finds them by name and sets
// them. RegData keeps the data set (the templates bind no data). RenderWithWpf lays the pages out as a
// plain WPF list (texts, images, chart names with their Y range; components with a ClientRectangle
// are placed by it, in centimetres), ShowWithWpf shows it in a window with the page watermark on top.
// Of the viewer's buttons only Print exists, shown while StiOptions.Viewer.Windows.ShowPrintButton.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        /// <summary>
        /// Report units are always taken as centimetres here (96 pixels per 2.54 cm, so 1 unit is
        /// about 37.8 pixels); Stimulsoft instead follows the report's own unit setting, which may
        /// also be inches, millimetres or hundredths of an inch.
        /// </summary>
        const double PixelsPerUnit = 96 / 2.54;

        readonly Dictionary<string, DataSet> data = new Dictionary<string, DataSet>();
        FrameworkElement rendered;

        public List<StiPage> Pages { get; } = new List<StiPage>();

        public StiDictionary Dictionary { get; } = new StiDictionary();

        public void Load(byte[] bytes)
        {
            Pages.Clear();
            XElement root = XDocument.Load(new MemoryStream(bytes)).Root;
            if (root.Name.LocalName != "StiReport")
            {
                throw new InvalidDataException("Not a report template: root element " + root.Name.LocalName);
            }
            foreach (XElement pageElement in root.Elements("Page"))
            {
                StiPage page = new StiPage { Name = (string)pageElement.Attribute("Name") };
                ReadComponents(pageElement, page);
                Pages.Add(page);
            }
        }

        static void ReadComponents(XElement element, StiContainer container)
        {
            foreach (XElement child in element.Elements())
            {
                StiComponent component;
                switch (child.Name.LocalName)
                {
                    case "StiText": component = new StiText(); break;
                    case "StiImage": component = new StiImage(); break;
                    case "StiDataBand": component = new StiDataBand(); break;
                    case "StiChart": component = new StiChart(); break;
                    case "StiHorizontalLinePrimitive": component = new StiHorizontalLinePrimitive(); break;
                    // Only these five component kinds are read; any other element, such as a panel
                    // or shape that Stimulsoft itself loads, makes Load throw.
                    default: throw new InvalidDataException("Unknown report component: " + child.Name.LocalName);
                }
                component.Name = (string)child.Attribute("Name");
                component.Parent = container;
                container.Components.Add(component);
                if (component is StiContainer inner)
                {
                    ReadComponents(child, inner);
                }
            }
        }

        public void RegData(string name, DataSet dataSet)
        {
            // The data set is stored but never read again, so nothing in it reaches the rendered
            // pages; in Stimulsoft, registered data fills data bands and expressions when the
            // report renders.
            data[name] = dataSet;
        }

        /// <summary>Every component of every page, nested ones included.</summary>
        public StiComponentsCollection GetComponents()
        {
            StiComponentsCollection all = new StiComponentsCollection();
            foreach (StiPage page in Pages)
            {
                AddAll(page, all);
            }
            return all;
        }

        static void AddAll(StiContainer container, StiComponentsCollection all)
        {
            foreach (StiComponent component in container.Components)
            {
                all.Add(component);
                if (component is StiContainer inner)
                {
                    AddAll(inner, all);
                }
            }
        }

        public StiComponent GetComponentByName(string name)
        {
            return GetComponents()[name];
        }

        public void RenderWithWpf()
        {
            StackPanel document = new StackPanel { Margin = new Thickness(10) };
            foreach (StiPage page in Pages)
            {
                Grid sheet = new Grid { Background = Brushes.White, Margin = new Thickness(0, 0, 0, 10) };
                sheet.Children.Add(Layout(page));
                if (!string.IsNullOrEmpty(page.Watermark.Text))
                {
                    // Size, colour and opacity are fixed here, while Stimulsoft takes the
                    // watermark's look from its Font and TextBrush settings.
                    sheet.Children.Add(new TextBlock
                    {
                        Text = page.Watermark.Text,
                        FontSize = 48,
                        Foreground = Brushes.Red,
                        Opacity = 0.3,
                        IsHitTestVisible = false,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        RenderTransformOrigin = new Point(0.5, 0.5),
                        RenderTransform = new RotateTransform(-page.Watermark.Angle)
                    });
                }
                document.Children.Add(sheet);
            }
            rendered = document;
        }

        public void ShowWithWpf()
        {
            if (rendered == null)
            {
                RenderWithWpf();
            }
            DockPanel content = new DockPanel { Background = Brushes.LightGray };
            if (StiOptions.Viewer.Windows.ShowPrintButton)
            {
                Button print = new Button { Content = "Print", Padding = new Thickness(8, 2, 8, 2) };
                FrameworkElement document = rendered;
                print.Click += (s, e) =>
                {
                    PrintDialog dialog = new PrintDialog();
                    if (dialog.ShowDialog() == true)
                    {
                        // The whole rendered stack goes to PrintVisual as one visual, so it lands
                        // on a single sheet and anything beyond that sheet is cut off;
                        // Stimulsoft's Print puts each report page on its own printed page.
                        dialog.PrintVisual(document, "Report");
                    }
                };
                DockPanel.SetDock(print, Dock.Top);
                content.Children.Add(print);
            }
            content.Children.Add(new ScrollViewer { Content = rendered, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto });
            new Window { Title = "Report", Width = 900, Height = 1000, Content = content }.Show();
        }

        /// <summary>A container's components: those without a ClientRectangle listed one under another,
        /// then those with one placed on a canvas.</summary>
        static FrameworkElement Layout(StiContainer container)
        {
            StackPanel list = new StackPanel();
            Canvas canvas = new Canvas();
            foreach (StiComponent component in container.Components)
            {
                FrameworkElement element = Show(component);
                RectangleD r = component.ClientRectangle;
                if (r.Width > 0 || r.Height > 0)
                {
                    Canvas.SetLeft(element, r.X * PixelsPerUnit);
                    Canvas.SetTop(element, r.Y * PixelsPerUnit);
                    element.Width = r.Width * PixelsPerUnit;
                    element.Height = Math.Max(1, r.Height * PixelsPerUnit);
                    canvas.Children.Add(element);
                    canvas.Width = Math.Max(double.IsNaN(canvas.Width) ? 0 : canvas.Width, (r.X + r.Width) * PixelsPerUnit);
                    canvas.Height = Math.Max(double.IsNaN(canvas.Height) ? 0 : canvas.Height, (r.Y + r.Height) * PixelsPerUnit);
                }
                else
                {
                    list.Children.Add(element);
                }
            }
            if (canvas.Children.Count > 0)
            {
                list.Children.Add(canvas);
            }
            return list;
        }

        static FrameworkElement Show(StiComponent component)
        {
            if (component is StiText text)
            {
                TextBlock block = new TextBlock
                {
                    Text = text.Text,
                    ToolTip = text.Name,
                    TextWrapping = text.WordWrap ? TextWrapping.Wrap : TextWrapping.NoWrap,
                    TextAlignment = text.HorAlignment == StiTextHorAlignment.Center ? TextAlignment.Center
                        : text.HorAlignment == StiTextHorAlignment.Right ? TextAlignment.Right : TextAlignment.Left,
                    VerticalAlignment = text.VertAlignment == StiVertAlignment.Center ? VerticalAlignment.Center
                        : text.VertAlignment == StiVertAlignment.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Top,
                    LayoutTransform = new RotateTransform(-text.Angle)
                };
                // ShrinkFontToFit is not read, so text keeps its font size even when it overflows
                // its rectangle, whereas Stimulsoft reduces the font until the text fits.
                if (text.Font != null)
                {
                    block.FontFamily = new FontFamily(text.Font.FontFamily.Name);
                    block.FontSize = text.Font.SizeInPoints * 96 / 72;
                }
                if (text.TextBrush is StiSolidBrush brush)
                {
                    block.Foreground = new SolidColorBrush(Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B));
                }
                return new Border { Child = block };
            }
            if (component is StiImage image)
            {
                if (image.Image == null)
                {
                    return new TextBlock { Text = "(" + image.Name + ": no image)" };
                }
                return new System.Windows.Controls.Image
                {
                    Source = ToBitmapSource(image.Image),
                    Stretch = !image.Stretch ? Stretch.None : image.AspectRatio ? Stretch.Uniform : Stretch.Fill,
                    MaxWidth = 850,
                    HorizontalAlignment = image.HorAlignment == StiHorAlignment.Right ? HorizontalAlignment.Right
                        : image.HorAlignment == StiHorAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left,
                    VerticalAlignment = image.VertAlignment == StiVertAlignment.Center ? VerticalAlignment.Center
                        : image.VertAlignment == StiVertAlignment.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Top
                };
            }
            if (component is StiChart chart)
            {
                IStiYAxis axis = (chart.Area as StiAxisArea)?.YAxis;
                string range = axis == null || axis.Range.Auto ? "auto" : axis.Range.Minimum + " to " + axis.Range.Maximum;
                return new TextBlock { Text = chart.Name + " (chart; Y axis " + range + ")" };
            }
            if (component is StiHorizontalLinePrimitive)
            {
                return new Border { BorderBrush = Brushes.Black, BorderThickness = new Thickness(0, 1, 0, 0) };
            }
            if (component is StiContainer container)
            {
                return Layout(container);
            }
            return new TextBlock { Text = component.Name };
        }

        static BitmapSource ToBitmapSource(System.Drawing.Image image)
        {
            // A copy is saved: the callers' bitmaps come from streams they have closed since, which GDI+ may read again on Save.
            using (System.Drawing.Bitmap copy = new System.Drawing.Bitmap(image))
            using (MemoryStream stream = new MemoryStream())
            {
                copy.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            }
        }
    }

    public class StiPage : StiContainer
    {
        public StiWatermark Watermark { get; } = new StiWatermark();
    }

    public class StiWatermark
    {
        public string Text { get; set; }

        public float Angle { get; set; }
    }

    /// <summary>Viewer options, process-wide as the code expects.</summary>
    public static class StiOptions
    {
        public static class Viewer
        {
            public static class Windows
            {
                public static bool ShowSaveButton { get; set; } = true;

                public static bool ShowPrintButton { get; set; } = true;

                public static bool ShowSendEMailButton { get; set; } = true;

                public static bool ShowSendEMailDocumentFileButton { get; set; } = true;

                public static bool ShowOpenButton { get; set; } = true;
            }
        }
    }
}
