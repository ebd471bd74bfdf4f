/*
 * Renders a chart off-screen to a PNG and stores the bytes in a data row, and reacts to a new "BH"
 * selection by redrawing the charts and recording the choice. addimagereport takes the chart out
 * of its host grid, places it in a sized white container, and renders the container at 300 DPI. It
 * then writes the PNG bytes into the given column and puts the chart back in the host grid.
 * bhcombo_SelectionChanged rebuilds the charts through Sptchart and updates the button label. It
 * also stores the chosen value on the General row whose ID matches the selected project.
 */
using Spire.Doc;
using Spire.Doc.Fields;
using Spire.Pdf;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Dictionary;
using Syncfusion.Data.Extensions;
using Syncfusion.XlsIO;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace Rallafen
{
    using System.Drawing;
    using System.Windows.Media.Imaging;
    using Syncfusion.UI.Xaml.Grid;
    using Syncfusion.UI.Xaml.Grid.Converter;
    using Syncfusion.UI.Xaml.Grid.Helpers;
    using Syncfusion.UI.Xaml.Charts;
    using Syncfusion.Windows.Shared;
    using SpireChart = Spire.Doc.Documents.Chart;
    using Image = Stimulsoft.Report.Components.Image;

    public partial class MainWindow : System.Windows.Window
    {
        public void addimagereport(System.Data.DataRow row, System.Windows.Controls.Grid hostgrid, double width, double height, string samplechartcolumnname, SfChart chart)
        {
            var dpivalue = 300;
            // Scale from WPF's 96 units per inch to 300 DPI: 300 / 96.0 = 3.125, so a width of 400
            // gives a 1250-pixel bitmap.
            var pixelsPerInch = dpivalue / 96.0;

            // A WPF element can have only one parent, so the chart must leave the host grid before
            // it can join the container.
            hostgrid.Children.Remove(chart);
            SolidColorBrush whitebrush = new SolidColorBrush(Colors.White);


            var container = new System.Windows.Controls.Grid()
            {
                Background = whitebrush,
                Height = height,
                Width = width
            };

            // Series take their colors from these ten brushes, and the legend is docked outside
            // the chart below it.
            ChartLegend legend = new ChartLegend();
            chart.Palette = Syncfusion.UI.Xaml.Charts.ChartColorPalette.Custom;
            ChartColorModel colorModel = new ChartColorModel();
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.Purple));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.Red));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.Brown));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.DarkGreen));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.Yellow));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.DarkOrchid));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.DarkGoldenrod));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.Orange));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.DarkSalmon));
            colorModel.CustomBrushes.Add(new SolidColorBrush(Colors.DarkCyan));
            chart.ColorModel = colorModel;
            legend.DockPosition = ChartDock.Bottom;
            legend.LegendPosition = Syncfusion.UI.Xaml.Charts.LegendPosition.Outside;
            legend.Orientation = Syncfusion.UI.Xaml.Charts.ChartOrientation.Vertical;
            chart.Legend = legend;

            container.Children.Add(chart);
            // The container is not in the visual tree, so layout must be forced by hand before
            // rendering, or the bitmap would come out empty or unsized.
            container.Measure(new System.Windows.Size(container.Width, container.Height));
            container.Arrange(new System.Windows.Rect(0, 0, container.Width, container.Height));
            container.UpdateLayout();
            var renderTarget = new RenderTargetBitmap((int)(width * pixelsPerInch), (int)(height * pixelsPerInch), dpivalue, dpivalue, PixelFormats.Pbgra32);
            renderTarget.Render(container);
            byte[] imagedata;
            MemoryStream stream = new MemoryStream();
            using (stream)
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(renderTarget));
                // The encoder holds only the rendered frame, so the PNG written here is the
                // off-screen render at 300 DPI, not the on-screen chart.
                encoder.Save(stream);
            }
            // MemoryStream.ToArray still returns the written bytes after the stream has been
            // disposed.
            imagedata = stream.ToArray();
            stream.Dispose();

            // The named column must exist in the row's table and accept a byte array.
            row[samplechartcolumnname] = imagedata;

            // This reverses the reparenting at the start, so the chart is shown in its host grid
            // again.
            container.Children.Remove(chart);
            hostgrid.Children.Add(chart);
        }
        private void bhcombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var bhvalue = "";
            var row = bhcombo.SelectedItem as DataRowView;
            // A cleared selection empties both charts and leaves the project's stored value
            // unchanged.
            if (row == null)
            {
                sptchart1.Series.Clear();
                correctionfactorschart.Series.Clear();
                return;
            }

            bhvalue = row["BH"].ToString();
            Sptchart();
            analysebutton.Label = "Analyze " + bhvalue;

            var projectrow = projectcombo.SelectedItem as DataRowView;
            // With no project selected, the charts and label still update but the selection is not
            // saved.
            if (projectrow == null)
                return;
            var projectid = (int)projectrow["ID"];
            // Only the first row with a matching ID is updated, and if none matches, nothing is
            // stored.
            for (int i = 0; i < Dset.General.Rows.Count; i++)
            {
                if ((int)Dset.General.Rows[i]["ID"] == projectid)
                {
                    Dset.General.Rows[i]["selectedbh"] = bhvalue;
                    break;
                }
            }
        }
    }
}
