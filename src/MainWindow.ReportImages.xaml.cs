/*
 * Renders Syncfusion charts offscreen into 300-DPI PNG images for Stimulsoft image components, and
 * builds a report from an embedded template bound to a copy of the window's Dset data. Each chart
 * method puts the chart (or a XAML clone holding its series) into a white Grid of the target size,
 * then measures and arranges it. It then drains the dispatcher down to Render priority so drawing
 * finishes, renders to a RenderTargetBitmap, PNG-encodes it, wraps the bytes in a System.Drawing
 * bitmap and returns the chart or series to where they were. The methods touch WPF elements and
 * push dispatcher frames, so they must run on the thread that owns the chart. ReadFully supplies
 * reportviewer with the embedded template bytes.
 */
#pragma warning disable CA1416
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Syncfusion.UI.Xaml.Charts;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml;
using Colors = System.Windows.Media.Colors;
using Bitmap = System.Drawing.Bitmap;
using Image = System.Drawing.Image;
namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// A WPF element can have only one parent, so the chart leaves hostgrid for the capture and
        /// is appended back to hostgrid's Children at the end.
        /// </summary>
        public void addimage(Grid hostgrid, int width, int height, StiImage stiImage, Syncfusion.UI.Xaml.Charts.SfChart chart)
        {
            double dpi = 300;
            // 300 / 96 = 3.125 pixels per device-independent unit, so a width of 400 gives a
            // 1250-pixel-wide bitmap.
            double pixelsPerPoint = dpi / 96.0d;
            hostgrid.Children.Remove(chart);
            var tempgrid = new Grid
            {
                Background = new SolidColorBrush(Colors.White),
                Height = height,
                Width = width
            };
            tempgrid.Children.Add(chart);
            // Measure and Arrange at the fixed size lay the chart out at the target size even
            // though tempgrid is never shown in a window.
            tempgrid.Measure(new Size(tempgrid.Width, tempgrid.Height));
            tempgrid.Arrange(new Rect(0, 0, tempgrid.Width, tempgrid.Height));
            var frame = new DispatcherFrame();
            // A Render-priority invoke with a callback that clears frame.Continue is the usual WPF
            // way to let pending layout and rendering run before going on, so the capture does not
            // catch a half-drawn chart.
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Render,
                            new DispatcherOperationCallback(parameter => { frame.Continue = false; return null; }), null);
            Dispatcher.PushFrame(frame);
            chart.UpdateLayout();
            tempgrid.UpdateLayout();
            // The cast truncates: a height of 300 gives 937.5 and becomes 937 pixels. At 300 DPI
            // the bitmap still covers width × height units.
            RenderTargetBitmap rtb = new RenderTargetBitmap((int)(width * pixelsPerPoint), (int)(height * pixelsPerPoint), dpi, dpi, PixelFormats.Pbgra32);
            // Rendering tempgrid rather than the chart puts the white background behind any
            // transparent parts of the chart.
            rtb.Render(tempgrid);
            MemoryStream stream = new System.IO.MemoryStream();
            using (stream)
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(rtb));
                encoder.Save(stream);
                // A bitmap reads from its stream for as long as it lives, so it gets its own copy
                // of the bytes, which outlives this block.
                var image = new Bitmap(new MemoryStream(stream.ToArray()));

                stiImage.Image = image;
            }
            stream.Dispose();
            tempgrid.Children.Remove(chart);
            hostgrid.Children.Add(chart);
            hostgrid.UpdateLayout();
            chart.UpdateLayout();
        }
        /// <summary>
        /// The original chart stays in hostgrid. A XAML round-trip clone is rendered instead, and
        /// the series are lent to it for the capture only.
        /// </summary>
        public void addimagewithlabels(Grid hostgrid, int width, int height, StiImage stiImage, Syncfusion.UI.Xaml.Charts.SfChart chart)
        {
            double dpi = 300;
            double pixelsPerPoint = dpi / 96.0d;

            Syncfusion.UI.Xaml.Charts.SfChart renderTarget;
            renderTarget = (Syncfusion.UI.Xaml.Charts.SfChart)XamlReader.Load(XmlReader.Create(new StringReader(XamlWriter.Save(chart))));
            // Walking backward moves the series in reverse order. [A,B,C] becomes [C,B,A] on the
            // clone, and the loop after the capture reverses it again, so the chart gets back
            // [A,B,C].
            for (int i = (chart.Series.Count) - 1; i >= 0; i--)
            {
                ChartSeries s = chart.Series[i];
                chart.Series.Remove(s);
                renderTarget.Series.Add(s);
            }
            var tempgrid = new Grid
            {
                Background = new SolidColorBrush(Colors.White),
                Height = height,
                Width = width
            };
            tempgrid.Children.Add(renderTarget);
            tempgrid.Measure(new Size(tempgrid.Width, tempgrid.Height));
            tempgrid.Arrange(new Rect(0, 0, tempgrid.Width, tempgrid.Height));
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Render,
                            new DispatcherOperationCallback(parameter => { frame.Continue = false; return null; }), null);
            Dispatcher.PushFrame(frame);
            renderTarget.UpdateLayout();
            tempgrid.UpdateLayout();
            RenderTargetBitmap rtb = new RenderTargetBitmap((int)(width * pixelsPerPoint), (int)(height * pixelsPerPoint), dpi, dpi, PixelFormats.Pbgra32);
            rtb.Render(tempgrid);
            MemoryStream stream = new System.IO.MemoryStream();
            using (stream)
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(rtb));
                encoder.Save(stream);
                var image = new Bitmap(new MemoryStream(stream.ToArray()));

                stiImage.Image = image;
            }
            stream.Dispose();
            // Returns every series to the original chart so it shows its data again once the
            // capture is done.
            for (int i = (renderTarget.Series.Count) - 1; i >= 0; i--)
            {
                ChartSeries s = renderTarget.Series[i];
                renderTarget.Series.Remove(s);
                chart.Series.Add(s);

            }
            tempgrid.Children.Remove(renderTarget);
            hostgrid.UpdateLayout();
            chart.UpdateLayout();
        }

        /// <summary>
        /// rectstartx, rectstarty, w and h are pixels of the 300-DPI bitmap, not layout units. A
        /// point 100 units from the left lies at pixel 312.
        /// </summary>
        public void addimagecropped(Grid hostgrid, double width, double height, StiImage stiImage, Syncfusion.UI.Xaml.Charts.SfChart chart, int rectstartx, int rectstarty, int w, int h)
        {
            double dpi = 300;
            double pixelsPerPoint = dpi / 96.0d;
            hostgrid.Children.Remove(chart);
            var tempgrid = new Grid
            {
                Background = new SolidColorBrush(Colors.White),
                Height = height,
                Width = width
            };
            tempgrid.Children.Add(chart);
            tempgrid.Measure(new Size(tempgrid.Width, tempgrid.Height));
            tempgrid.Arrange(new Rect(0, 0, tempgrid.Width, tempgrid.Height));
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Render,
                            new DispatcherOperationCallback(parameter => { frame.Continue = false; return null; }), null);
            Dispatcher.PushFrame(frame);
            // Indexing Series[0] needs the chart to hold at least one series.
            chart.Series[0].UpdateLayout();
            tempgrid.UpdateLayout();
            chart.UpdateLayout();
            RenderTargetBitmap rtb = new RenderTargetBitmap((int)(width * pixelsPerPoint), (int)(height * pixelsPerPoint), dpi, dpi, PixelFormats.Pbgra32);

            rtb.Render(tempgrid);
            // cropping image
            CroppedBitmap bmp = new CroppedBitmap(rtb, new Int32Rect(rectstartx, rectstarty, w, h));

            MemoryStream stream = new System.IO.MemoryStream();
            using (stream)
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bmp));
                
                encoder.Save(stream);
                var image = new Bitmap(new MemoryStream(stream.ToArray()));
                stiImage.Image = image;
            }
            stream.Dispose();
            tempgrid.Children.Remove(chart);
            hostgrid.Children.Add(chart);
        }
        /// <summary>
        /// The file has a fixed name in the user's temp folder, and each reportviewer call
        /// overwrites it.
        /// </summary>
        string filename = Path.Combine(Path.GetTempPath(), "Rallafen.xml");
        /// <summary>
        /// reportname must be a manifest resource name in this assembly. Dset is written to XML,
        /// then read back into a fresh DataSet after the embedded Dset.xsd schema is loaded, so
        /// column types come from the schema and not from inference.
        /// </summary>
        public StiReport reportviewer(String reportname)
        {
            XmlTextWriter w = new XmlTextWriter(new FileStream(filename, FileMode.Create), Encoding.Unicode);
            Dset.WriteXml(w);
            w.Close();
            Assembly _assembly = Assembly.GetExecutingAssembly();
            byte[] template = ReadFully(_assembly.GetManifestResourceStream(reportname));
            StiReport report = new StiReport();
            report.Load(template);
            // Clearing the template's own database definitions leaves the data registered below
            // under "Rallafen" as the report's source.
            report.Dictionary.Databases.Clear();
            DataSet reportdata = new DataSet();
            using (Stream schema = _assembly.GetManifestResourceStream("Rallafen.Dset.xsd"))
            {
                reportdata.ReadXmlSchema(schema);
            }
            reportdata.ReadXml(filename);
            report.RegData("Rallafen", reportdata);

            // StiOptions settings are static and reach every viewer in the process. Nothing here
            // sets these buttons back to true.
            if (istrial)
            {
                StiOptions.Viewer.Windows.ShowSaveButton = false;
                StiOptions.Viewer.Windows.ShowPrintButton = false;
                StiOptions.Viewer.Windows.ShowSendEMailButton = false;
                StiOptions.Viewer.Windows.ShowSendEMailDocumentFileButton = false;
                // Each page of the template gets the same diagonal watermark.
                for (int i = 0; i < report.Pages.Count; i++)
                {
                    report.Pages[i].Watermark.Angle = 45;

                    report.Pages[i].Watermark.Text = "   Trial Period\nPrint Disabled";
                }
            }
            // The Open button is hidden whether or not the trial is active.
            StiOptions.Viewer.Windows.ShowOpenButton = false;
            return report;
        }


        /// <summary>
        /// width and height are pixel sizes. The two DPI values differ, so horizontal and vertical
        /// scaling are not the same.
        /// </summary>
        public Image CreateBitmapFromVisual(System.Windows.Media.Visual target, int width, int height)
        {
            RenderTargetBitmap rtb = new RenderTargetBitmap(width, height, 302, 327, PixelFormats.Default);

            rtb.Render(target);
            BitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(rtb));

            using (MemoryStream s = new MemoryStream())
            {
                encoder.Save(s);
                // The bitmap gets its own copy of the bytes, so disposing s when the using block
                // ends leaves the returned image intact.
                return new Bitmap(new MemoryStream(s.ToArray()));
            }
        }
        /// <summary>
        /// Same as CreateBitmapFromVisual but with other DPI values, and only the pixel rectangle
        /// at startx, starty of size w × h is kept.
        /// </summary>
        public Image CreateBitmapFromVisualRect(System.Windows.Media.Visual target, int width, int height, int startx, int starty, int w, int h)
        {
            RenderTargetBitmap rtb = new RenderTargetBitmap(width, height, 302, 290, PixelFormats.Default);

            rtb.Render(target);

            CroppedBitmap bmp = new CroppedBitmap(rtb, new Int32Rect(startx, starty, w, h));
            BitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bmp));
            using (MemoryStream s = new MemoryStream())
            {
                encoder.Save(s);
                return new Bitmap(new MemoryStream(s.ToArray()));
            }
        }

        /// <summary>
        /// Copies the stream in 16 KB chunks until Read returns 0. A 40 KB stream is read as 16, 16
        /// and 8 KB, then 0. input itself is left open.
        /// </summary>
        public static byte[] ReadFully(System.IO.Stream input)
        {
            Byte[] buffer = new Byte[16 * 1024];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }


}
#pragma warning restore CA1416
