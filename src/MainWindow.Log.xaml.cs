/*
 * Draws a borehole log for the selected field test onto a WPF Canvas and handles the buttons that
 * add, edit or delete samples, drill runs and casing. Showlog reads the selected DataRowView and
 * gets its layer and sample child rows through two DataSet relations. It turns depths into pixels
 * with one scale and then adds shapes in a fixed order: sample brackets, sample symbols and
 * labels, the groundwater mark, depth ticks, solid layer fills, then patterned layers with
 * numbers. The click handlers check for a selected project and use TreeSelect to choose the
 * Borehole or SPT controls. They then open a dialog, add a row to Dset or delete a grid row.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Window = System.Windows.Window;
using StackPanel=System.Windows.Controls.StackPanel;
using Color = System.Windows.Media.Color;
using Syncfusion.UI.Xaml.Grid;
using Rallafen.Windows.BH;

namespace Rallafen
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Redraws the whole borehole log for the field test selected in listBox. canvasheight
        /// is the canvas height in pixels and slide widens the layer column and shifts the sample
        /// and groundwater columns right by the same amount. Only Borehole and SPT tests get drawn,
        /// apart from the top "0" tick.
        /// </summary>
        public void Showlog(Canvas canvas, double canvasheight, double slide, ListBox listBox)
        {
            // Clearing first means each call rebuilds the log instead of stacking new shapes on
            // the old ones, so Showlog can be called again whenever the selection or size changes.
            canvas.Children.Clear();
            // With no selected test the canvas is left empty, because the clear has already run.
            if (listBox.SelectedIndex < 0)
            {
                return;
            }
            // The "0" label is added before the type check, so any selected test shows it, even
            // one that is not drawn further.
            TextBlock toplabel = new TextBlock();
            toplabel.Text = "0" + "  -";//顶部层位深度
            toplabel.FontSize = 10;
            Canvas.SetLeft(toplabel, 5);
            Canvas.SetTop(toplabel, 0);
            canvas.Children.Add(toplabel);
            // Borehole and SPT logs
            DataRowView fieldtest = listBox.SelectedItem as DataRowView;
            // Type is compared as an exact, case-sensitive string. A test of any other type keeps
            // only the top label.
            if (fieldtest["Type"].ToString() == "Borehole" || fieldtest["Type"].ToString()=="SPT")
            {
                // The selected item must be a DataRowView, because its underlying row is needed to
                // follow the relations. Layer rows keep the order GetChildRows returns, and the
                // layer numbers drawn later follow that order.
                DataRow fieldtestrow = fieldtest.Row;
                DataRow[] layerrows = fieldtestrow.GetChildRows("FieldTests_BHLayers");
                // A test with no depth yet has nothing to scale, so only the top label shows.
                if (Convert.ToDouble(fieldtest["Depth"]) == 0)
                {
                    return;
                }
                // Pixels per metre. 20 px is held back so the bottom label still fits. For
                // example, canvasheight 420 and Depth 10 give (420-20)/10 = 40 px per metre.
                double scale = (canvasheight - 20) / Convert.ToDouble(fieldtest["Depth"]);//比例尺
                // Sample rows are read twice below. The first pass draws depth brackets and the
                // second draws symbols and index labels.
                DataRow[] samplerows = fieldtestrow.GetChildRows("FK_FieldTests_FieldSamples");

                for (int i = 0; i < samplerows.Length; i++)
                {
                    // These stay empty for a point sample, one whose Depthto is DBNull.
                    string toptick = "";
                    string bracketline = "";
                    string bottomtick = "";
                    double from = Convert.ToDouble(samplerows[i]["Depthfrom"]);
                    // Starting "to" at "from" makes a sample with no Depthto a zero-length point
                    // sample at its top depth.
                    double to = from;
                    if (samplerows[i]["Depthto"] != DBNull.Value)
                    {
                        to = Convert.ToDouble(samplerows[i]["Depthto"]);
                        // The three paths form a bracket 5 px wide: a top tick along y 0, a
                        // vertical line at x 5, and a bottom tick at the bracket length. For
                        // example, from 2, to 3.5 and scale 40 give a length of 60, so bracketline
                        // becomes "F1 M 5,0L 5,60".
                        toptick = "F1 M 0,0L 5,0";
                        double length = (to - from) * scale;
                        // The path strings are built with the invariant culture, the one
                        // Geometry.Parse reads, whatever the user's decimal separator.
                        bracketline = "F1 M 5,0L 5," + length.ToString(CultureInfo.InvariantCulture);
                        bottomtick = "F1 M 0," + length.ToString(CultureInfo.InvariantCulture) + "L 5," + length.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        toptick = "F1 M 0,0L 5,0";
                    }
                    // Samples ending more than 0.1 m below the test depth are skipped, so they
                    // cannot spill past the bottom tick. The 0.1 gives room for rounding at the
                    // bottom. A sample ending above its start has no bracket height and is
                    // skipped too.
                    if (to >= from && to <= Convert.ToDouble(fieldtest["Depth"]) + 0.1)
                    {
                        // Each part gets a transparent fill and its own brown pen, so only the
                        // strokes show.
                        GeometryDrawing gd1 = new GeometryDrawing();
                        gd1.Geometry = Geometry.Parse(toptick);
                        gd1.Brush = new SolidColorBrush(Colors.Transparent);
                        GeometryDrawing gd2 = new GeometryDrawing();
                        // For a point sample bracketline and bottomtick stay empty, and an empty path
                        // string parses to an empty geometry, so only the top tick appears.
                        gd2.Geometry = Geometry.Parse(bracketline);
                        gd2.Brush = new SolidColorBrush(Colors.Transparent);
                        GeometryDrawing gd3 = new GeometryDrawing();
                        gd3.Geometry = Geometry.Parse(bottomtick);
                        gd3.Brush = new SolidColorBrush(Colors.Transparent);
                        DrawingGroup dg = new DrawingGroup();
                        dg.Children.Add(gd1);
                        dg.Children.Add(gd2);
                        dg.Children.Add(gd3);
                        Pen pen = new Pen();
                        pen.Thickness = 1;
                        pen.LineJoin = PenLineJoin.Round;
                        pen.EndLineCap = PenLineCap.Round;
                        pen.Brush = new SolidColorBrush(Colors.Brown);
                        Pen pen2 = new Pen();
                        pen2.Thickness = 1;
                        pen2.LineJoin = PenLineJoin.Round;
                        pen2.EndLineCap = PenLineCap.Round;
                        pen2.Brush = new SolidColorBrush(Colors.Brown);
                        Pen pen3 = new Pen();
                        pen3.Thickness = 1;
                        pen3.LineJoin = PenLineJoin.Round;
                        pen3.EndLineCap = PenLineCap.Round;
                        pen3.Brush = new SolidColorBrush(Colors.Brown);
                        gd1.Pen = pen;
                        gd2.Pen = pen2;
                        gd3.Pen = pen3;
                        // Viewbox and Viewport are equal and absolute, so the drawing maps one
                        // pixel to one pixel onto the rectangle instead of being stretched to fit.
                        // The extra 1 px of height keeps the bottom tick at y = length inside the
                        // box, and a point sample gets a box 1 px high.
                        DrawingBrush db = new DrawingBrush();
                        db.ViewboxUnits = BrushMappingMode.Absolute;
                        db.ViewportUnits = BrushMappingMode.Absolute;
                        db.Viewport = new Rect(0, 0, 5, (to - from) * scale + 1);
                        db.Viewbox = new Rect(0, 0, 5, (to - from) * scale + 1);
                        db.Drawing = dg;
                        Rectangle rectangle = new Rectangle();
                        rectangle.Width = 5;
                        rectangle.Height = (to - from) * scale + 1;
                        rectangle.Fill = db;
                        // x 65 + slide is the right edge of the layer column (left 25 plus width
                        // 40 + slide), so the bracket sits against the layers. The +9 top offset
                        // is the same one the layer rectangles use, so bracket ends line up with
                        // layer depths.
                        Canvas.SetLeft(rectangle, 65 + slide);
                        Canvas.SetTop(rectangle, from * scale + 9);
                        canvas.Children.Add(rectangle);
                    }
                }
                //样品样式
                for (int i = 0; i < samplerows.Length; i++)
                {
                    string stroke = "";
                    string stroke1 = "";
                    string stroke2 = "";
                    double tick = 0;
                    double from = Convert.ToDouble(samplerows[i]["Depthfrom"]);
                    double to = from;
                    if (samplerows[i]["Depthto"] != DBNull.Value)
                    {
                        to = Convert.ToDouble(samplerows[i]["Depthto"]);
                        tick = (to + from) / 2;
                    }
                    else
                    {
                        tick = from;
                    }
                    // Sampletype picks the marks drawn inside a 15 px square: the outline box plus
                    // up to two inner strokes. A type that matches none of these strings leaves
                    // all three paths empty, so no symbol is visible, but the index label is still
                    // added.
                    if (samplerows[i]["Sampletype"].ToString() == "disturbed")
                    {
                        stroke = "F1 M 0,2.51042L 15,2.51042L 15,12.5104L 0,12.5104L 0,2.51042 Z ";
                        stroke1 = "F1 M 0,12.4271L 15,2.59375";
                    }
                    else if (samplerows[i]["Sampletype"].ToString() == "undisturbed")
                    {
                        stroke = "F1 M 0,2.51042L 15,2.51042L 15,12.5104L 0,12.5104L 0,2.51042 Z ";
                        stroke1 = "F1 M 0.291667,7.55208L 7.5,2.57292L 15,7.51042L 7.5,12.3229L 0.291667,7.55208 Z ";
                    }
                    else if (samplerows[i]["Sampletype"].ToString() == "technological")
                    {
                        stroke = "F1 M 0,2.51042L 15,2.51042L 15,12.5104L 0,12.5104L 0,2.51042 Z ";
                        stroke1 = "F1 M 0,12.4271L 15,2.59375";
                        stroke2 = "F1 M 0,2.82292L 15,12.3438";
                    }
                    else if (samplerows[i]["Sampletype"].ToString() == "leachate")
                    {
                        stroke = "F1 M 0,2.51042L 15,2.51042L 15,12.5104L 0,12.5104L 0,2.51042 Z ";
                        stroke1 = "F1 M 0.250001,9.11458L 15,9.11458";
                        stroke2 = "F1 M 0,5.67708L 14.6875,5.67708";
                    }
                    else if (samplerows[i]["Sampletype"].ToString() == "sample of water")
                    {
                        stroke = "F1 M 0,2.51042L 15,2.51042L 15,12.5104L 0,12.5104L 0,2.51042 Z ";
                        stroke1 = "F1 M 7.48958,2.96875C 11.3728,2.96875 14.5208,5.00212 14.5208,7.51042C 14.5208,10.0187 11.3728,12.0521 7.48958,12.0521C 3.60633,12.0521 0.458333,10.0187 0.458333,7.51042C 0.458333,5.00212 3.60633,2.96875 7.48958,2.96875 Z ";
                    }
                    else if (samplerows[i]["Sampletype"].ToString() == "rock strength")
                    {
                        stroke = "F1 M 0,2.51042L 15,2.51042L 15,12.5104L 0,12.5104L 0,2.51042 Z ";
                        stroke1 = "F1 M 0.250001,7.51042L 15,7.51042";
                        stroke2 = "F1 M 7.5,2.53125L 7.5,12.4063";
                    }
                    else if (samplerows[i]["Sampletype"].ToString() == "other")
                    {
                        stroke = "F1 M 0,2.51042L 15,2.51042L 15,12.5104L 0,12.5104L 0,2.51042 Z ";
                    }

                    // This pass checks only the lower limit on "to". The index label further down
                    // is added whether or not this test passes.
                    if (to <= Convert.ToDouble(fieldtest["Depth"]) + 0.1)
                    {
                        GeometryDrawing gd1 = new GeometryDrawing();
                        gd1.Geometry = Geometry.Parse(stroke);
                        gd1.Brush = new SolidColorBrush(Colors.Transparent);
                        GeometryDrawing gd2 = new GeometryDrawing();
                        gd2.Geometry = Geometry.Parse(stroke1);
                        gd2.Brush = new SolidColorBrush(Colors.Transparent);
                        GeometryDrawing gd3 = new GeometryDrawing();
                        gd3.Geometry = Geometry.Parse(stroke2);
                        gd3.Brush = new SolidColorBrush(Colors.Transparent);
                        DrawingGroup dg = new DrawingGroup();
                        dg.Children.Add(gd1);
                        dg.Children.Add(gd2);
                        dg.Children.Add(gd3);
                        Pen pen = new Pen();
                        pen.Thickness = 1;
                        pen.LineJoin = PenLineJoin.Round;
                        pen.EndLineCap = PenLineCap.Round;
                        pen.Brush = new SolidColorBrush(Colors.Brown);
                        Pen pen2 = new Pen();
                        pen2.Thickness = 1;
                        pen2.LineJoin = PenLineJoin.Round;
                        pen2.EndLineCap = PenLineCap.Round;
                        pen2.Brush = new SolidColorBrush(Colors.Brown);
                        Pen pen3 = new Pen();
                        pen3.Thickness = 1;
                        pen3.LineJoin = PenLineJoin.Round;
                        pen3.EndLineCap = PenLineCap.Round;
                        pen3.Brush = new SolidColorBrush(Colors.Brown);
                        gd1.Pen = pen;
                        gd2.Pen = pen2;
                        gd3.Pen = pen3;
                        DrawingBrush db = new DrawingBrush();
                        db.ViewboxUnits = BrushMappingMode.Absolute;
                        db.ViewportUnits = BrushMappingMode.Absolute;
                        // The 15 by 15 viewbox matches the coordinate range of the symbol paths
                        // above, so they draw at their own size.
                        db.Viewport = new Rect(0, 0, 15, 15);
                        db.Viewbox = new Rect(0, 0, 15, 15);
                        db.Drawing = dg;
                        Rectangle rectangle = new Rectangle();
                        rectangle.Width = 15;
                        rectangle.Height = 15;
                        rectangle.Fill = db;
                        Canvas.SetLeft(rectangle, 70 + slide);
                        Canvas.SetTop(rectangle, tick * scale + 2);
                        canvas.Children.Add(rectangle);
                    }
                    TextBlock indexlabel = new TextBlock();
                    // Sampleindex must hold a string, because the direct cast throws when the
                    // column is DBNull or of another type.
                    indexlabel.Text = (string)samplerows[i]["Sampleindex"];//名字
                    indexlabel.Foreground = new SolidColorBrush(Colors.Brown);

                    indexlabel.FontSize = 8;
                    Canvas.SetLeft(indexlabel, 70 + slide);
                    // The label sits 10 px lower than the symbol top, in the same column, so it
                    // reads under the symbol.
                    Canvas.SetTop(indexlabel, tick * scale + 12);
                    canvas.Children.Add(indexlabel);

                }
                // Groundwater mark
                if (fieldtest["GWT"] != DBNull.Value)
                {
                    // The mark is skipped when GWT is DBNull or lies below the test depth.
                    double gwl = Convert.ToDouble(fieldtest["GWT"]);
                    if (gwl <= Convert.ToDouble(fieldtest["Depth"]))
                    {
                        // The mark is a horizontal blue line with a filled blue triangle whose
                        // lower point touches it. In the 15 px tile the line is at y ≈ 7.5, so it
                        // shows about 7.5 px below gwl*scale.
                        GeometryDrawing gd1 = new GeometryDrawing();
                        gd1.Geometry = Geometry.Parse("F1 M 0,7.46875L 10.4167,7.46875");
                        gd1.Brush = new SolidColorBrush(Colors.Blue);
                        GeometryDrawing gd2 = new GeometryDrawing();
                        gd2.Geometry = Geometry.Parse("F1 M 10.4583,7.51042L 13.5796,2.10417L 7.33703,2.10417L 10.4583,7.51042 Z ");
                        gd2.Brush = new SolidColorBrush(Colors.Blue);
                        DrawingGroup dg = new DrawingGroup();
                        dg.Children.Add(gd1);
                        dg.Children.Add(gd2);
                        Pen pen = new Pen();
                        pen.Thickness = 1;
                        pen.LineJoin = PenLineJoin.Round;
                        pen.EndLineCap = PenLineCap.Round;
                        pen.Brush = new SolidColorBrush(Colors.Blue);
                        Pen pen2 = new Pen();
                        pen2.Thickness = 1;
                        pen2.LineJoin = PenLineJoin.Round;
                        pen2.EndLineCap = PenLineCap.Round;
                        pen2.Brush = new SolidColorBrush(Colors.Blue);
                        gd1.Pen = pen;
                        gd2.Pen = pen2;
                        DrawingBrush db = new DrawingBrush();
                        db.ViewboxUnits = BrushMappingMode.Absolute;
                        db.ViewportUnits = BrushMappingMode.Absolute;
                        db.Viewport = new Rect(0, 0, 15, 15);
                        db.Viewbox = new Rect(0, 0, 15, 15);
                        db.Drawing = dg;
                        Rectangle rectangle = new Rectangle();
                        rectangle.Width = 15;
                        rectangle.Height = 15;
                        rectangle.Fill = db;
                        Canvas.SetLeft(rectangle, 65 + slide);
                        Canvas.SetTop(rectangle, gwl * scale);
                        canvas.Children.Add(rectangle);
                    }
                }
                // Whole-metre ticks are drawn strictly between 0 and Depth, so both ends are left
                // to their own labels. Depth 10 gives ticks 1 to 9, and Depth 10.5 gives 1 to 10.
                for (int i = 1; i < Convert.ToDouble(fieldtest["Depth"]); i++)//绘制中间刻度
                {
                    TextBlock ticklabel = new TextBlock();
                    ticklabel.Text = i + "  -";
                    ticklabel.FontSize = 10;
                    Canvas.SetLeft(ticklabel, 5);
                    Canvas.SetTop(ticklabel, i * scale);
                    canvas.Children.Add(ticklabel);
                }
                TextBlock bottomlabel = new TextBlock();
                // The bottom label shows the stored Depth value as text, so it can show decimals
                // that the integer ticks do not.
                bottomlabel.Text = fieldtest["Depth"] + "  -";//底部层位深度
                bottomlabel.FontSize = 10;
                Canvas.SetLeft(bottomlabel, 5);
                Canvas.SetTop(bottomlabel, Convert.ToDouble(fieldtest["Depth"]) * scale);
                canvas.Children.Add(bottomlabel);
                // Layer column
                for (int i = 0; i < layerrows.Length; i++)
                {
                    // SFill is parsed by BrushConverter, which accepts named colours and hex
                    // strings. Any other text makes ConvertFromString throw.
                    string bgcolor = layerrows[i]["SFill"].ToString();
                    double from = Convert.ToDouble(layerrows[i]["Depthfrom"]);
                    double to = Convert.ToDouble(layerrows[i]["Depthto"]);


                    Rectangle rectangle = new Rectangle();
                    // The layer column starts at x 25 and gets wider with slide. It ends at 65 +
                    // slide, where the sample brackets begin.
                    rectangle.Width = 40+slide;
                    rectangle.Height = (to - from) * scale;
                    rectangle.Fill =new BrushConverter().ConvertFromString(bgcolor) as SolidColorBrush;
                    Canvas.SetLeft(rectangle, 25);
                    Canvas.SetTop(rectangle, from * scale+9);
                    canvas.Children.Add(rectangle);

                }
                // Patterns are drawn in a separate loop after every solid fill. This puts each
                // patterned rectangle above all the solid ones, so the fill of one layer cannot
                // cover the pattern or border of another.
                for (int i = 0; i < layerrows.Length; i++)
                {
                    string name = layerrows[i]["SName"].ToString();
                    string bgcolor = layerrows[i]["SFill"].ToString();
                    string strokecolor = layerrows[i]["SStrokecolor"].ToString();
                    string line1 = layerrows[i]["SData1"].ToString();
                    string line2 = layerrows[i]["SData2"].ToString();
                    string line3 = layerrows[i]["SData3"].ToString();
                    string line4 = layerrows[i]["SData4"].ToString();

                    double from = Convert.ToDouble(layerrows[i]["Depthfrom"]);
                    double to = Convert.ToDouble(layerrows[i]["Depthto"]);
                    double thickness = Convert.ToDouble(layerrows[i]["Thickness"]);


                    GeometryDrawing gd1 = new GeometryDrawing();
                    // SData1 to SData4 must be path mini-language strings. Geometry.Parse throws
                    // on malformed text.
                    gd1.Geometry = Geometry.Parse(line1);
                    // Each pattern shape is filled with the layer's own background colour, so
                    // closed shapes blend into the solid fill beneath and only their strokes stand
                    // out.
                    gd1.Brush = new BrushConverter().ConvertFromString(bgcolor) as SolidColorBrush;
                    GeometryDrawing gd2 = new GeometryDrawing();
                    gd2.Geometry = Geometry.Parse(line2);
                    gd2.Brush = new BrushConverter().ConvertFromString(bgcolor) as SolidColorBrush;
                    GeometryDrawing gd3 = new GeometryDrawing();
                    gd3.Geometry = Geometry.Parse(line3);
                    gd3.Brush = new BrushConverter().ConvertFromString(bgcolor) as SolidColorBrush;
                    GeometryDrawing gd4 = new GeometryDrawing();
                    gd4.Geometry = Geometry.Parse(line4);
                    gd4.Brush = new BrushConverter().ConvertFromString(bgcolor) as SolidColorBrush;
                    DrawingGroup dg = new DrawingGroup();
                    dg.Children.Add(gd1);
                    dg.Children.Add(gd2);
                    dg.Children.Add(gd3);
                    dg.Children.Add(gd4);
                    Pen pen = new Pen();
                    pen.Thickness = 1;
                    pen.LineJoin = PenLineJoin.Round;
                    pen.EndLineCap = PenLineCap.Round;
                    // An empty SStrokecolor leaves the pen without a brush, and a pen with no
                    // brush draws nothing. The pattern then shows only as fills.
                    if (strokecolor != "")
                    {
                        pen.Brush = new BrushConverter().ConvertFromString(strokecolor) as SolidColorBrush;
                    }
                    Pen pen2 = new Pen();
                    pen2.Thickness = 1;
                    pen2.LineJoin = PenLineJoin.Round;
                    pen2.EndLineCap = PenLineCap.Round;
                    if (strokecolor != "")
                    {
                        pen2.Brush = new BrushConverter().ConvertFromString(strokecolor) as SolidColorBrush;
                    }
                    Pen pen3 = new Pen();
                    pen3.Thickness = 1;
                    pen3.LineJoin = PenLineJoin.Round;
                    pen3.EndLineCap = PenLineCap.Round;
                    if (strokecolor != "")
                    {
                        pen3.Brush = new BrushConverter().ConvertFromString(strokecolor) as SolidColorBrush;
                    }
                    Pen pen4 = new Pen();
                    pen4.Thickness = 1;
                    pen4.LineJoin = PenLineJoin.Round;
                    pen4.EndLineCap = PenLineCap.Round;
                    if (strokecolor != "")
                    {
                        pen4.Brush = new BrushConverter().ConvertFromString(strokecolor) as SolidColorBrush;
                    }
                    gd1.Pen = pen;
                    gd2.Pen = pen2;
                    gd3.Pen = pen3;
                    gd4.Pen = pen4;
                    DrawingBrush db = new DrawingBrush();
                    // Tile mode repeats the 15 px tile across the whole rectangle. For example, a
                    // layer 40 px wide and 60 px tall shows about 2.7 tiles across and 4 tiles
                    // down.
                    db.TileMode = TileMode.Tile;
                    db.ViewboxUnits = BrushMappingMode.Absolute;
                    db.ViewportUnits = BrushMappingMode.Absolute;
                    db.Viewport = new Rect(0, 0, 15, 15);
                    db.Viewbox = new Rect(0, 0, 15, 15);
                    db.Drawing = dg;
                    Rectangle rectangle = new Rectangle();
                    rectangle.Width = 40+ slide;
                    rectangle.Height = (to - from) * scale;
                    // The black stroke outlines each layer, which marks its boundaries even when
                    // the pattern strokes are invisible.
                    rectangle.Stroke = new SolidColorBrush(Colors.Black);
                    rectangle.Fill = db;
                    Canvas.SetLeft(rectangle, 25);
                    Canvas.SetTop(rectangle, from * scale+9);
                    canvas.Children.Add(rectangle);
                    TextBlock numberlabel = new TextBlock();
                    numberlabel.Opacity = 0.7;
                    numberlabel.Width = 55;
                    numberlabel.VerticalAlignment = VerticalAlignment.Center;
                    numberlabel.HorizontalAlignment = HorizontalAlignment.Right;
                    // Layers are numbered from 1 in the order of their child rows, not by depth.
                    numberlabel.Text = (i + 1).ToString();
                    numberlabel.FontSize = 14;
                    numberlabel.FontWeight = FontWeights.Bold;
                    numberlabel.Foreground = System.Windows.Media.Brushes.Purple;
                    // This is the vertical position of the number, 1 px below the layer top.
                    double top = from * scale+10;
                    double height = (to - from) * scale;
                    numberlabel.Height = 20;
                    Canvas.SetLeft(numberlabel, 30);
                    Canvas.SetTop(numberlabel, top);
                    // The number is added only when the layer is taller than the 20 px label. At
                    // scale 40 a 0.4 m layer (16 px) gets no number, while a 1 m layer (40 px)
                    // does.
                    if (height > 20)
                    {
                        canvas.Children.Add(numberlabel);
                    }

                }
            }
        }

        #region Samples
        //增加样品
        private void addbhsample_Click(object sender, RoutedEventArgs e)
        {
            // Every add handler needs a selected project because the new record takes its ID from
            // projectcombo. If TreeSelect is neither "Borehole" nor "SPT", the click does nothing.
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }
            if (TreeSelect == "Borehole")
            {
                AddSample(boreholetestlist);
            }else if (TreeSelect == "SPT")
            {
                AddSample(spttestlist);
            }    
                
        }
        /// <summary>
        /// Unlike the click handler, this public method does not check projectcombo, so callers
        /// must ensure a project is selected before the project ID is read. ShowDialog blocks until
        /// the Addsample window closes, and that window receives Dset and the selected test row to
        /// work on.
        /// </summary>
        public void AddSample(ListBox listBox)
        {
            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }
            DataRowView selectedft = listBox.SelectedItem as DataRowView;
            Addsample addsample = new Addsample(Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]), selectedft, Dset);
            addsample.ShowDialog();
        }
        //编辑样品
        private void editbhsample_Click(object sender, RoutedEventArgs e)
        {
            // Editing needs a selected project as well, because the dialog receives the project
            // ID.
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }
            if (TreeSelect == "Borehole")
            {
                EditSample(BHsamplesdatagrid,boreholetestlist);
            }
            else if (TreeSelect == "SPT")
            {
                EditSample(SPTsamplesdatagrid, spttestlist);
            }
        }
        /// <summary>
        /// The grid and list passed in must belong to the same test type, so the sample being
        /// edited belongs to the selected field test.
        /// </summary>
        public void EditSample(SfDataGrid sfDataGrid, ListBox listBox)
        {
            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }
            // The sample passed in is the grid's current item. It is null when no row is current,
            // and the dialog would then have no sample to load.
            DataRowView selectedsample = sfDataGrid.CurrentItem as DataRowView;
            if (selectedsample == null)
            {
                MessageBox.Show("Please select a row");
                return;
            }
            // This reads the selected project's ID, so projectcombo must have a selection here as
            // well.
            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = listBox.SelectedItem as DataRowView;
            // Editsample receives the sample row view itself, together with Dset and the test row,
            // and ShowDialog waits until that window is closed.
            Editsample editsample = new Editsample(projectid, selectedsample, Dset, selectedft);
            editsample.ShowDialog();
        }
        //删除样品
        private void delbhsample_Click(object sender, RoutedEventArgs e)
        {
            // Deleting needs no project check. TablerowDel works on the grid for the current tree
            // selection.
            if (TreeSelect == "Borehole")
            {
                TablerowDel(BHsamplesdatagrid);
            }
            else if (TreeSelect == "SPT")
            {
                TablerowDel(SPTsamplesdatagrid);
            }
        }
        #endregion
        #region Drill runs
        //增加钻孔
        private void addbhdrill_Click(object sender, RoutedEventArgs e)
        {
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }
            if (TreeSelect == "Borehole")
            {
                AddDrill(boreholetestlist);
            }
            else if (TreeSelect == "SPT")
            {
                AddDrill(spttestlist);
            }
        }
        /// <summary>
        /// A drill run is added straight to the BHDrill table with no dialog, so editing it is left
        /// to the grid bound to that table.
        /// </summary>
        public void AddDrill(ListBox listBox)
        {
            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }
            // The project ID is read from projectcombo, so the same precondition as in AddSample
            // applies.
            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = listBox.SelectedItem as DataRowView;
            string name = selectedft["Name"].ToString();
            string type = selectedft["Type"].ToString();
            DataRow row = Dset.BHDrill.NewRow();
            // The row's ID column holds the project ID, and Type and Fieldtestname are copied from
            // the selected test. These three values tie the drill run to its project and test.
            row["ID"] = projectid;
            row["Type"] = type;
            row["Fieldtestname"] = name;
            // Depths and diameter start at zero so the new row has numbers in those columns until
            // the user edits them.
            row["Depthfrom"] = 0;
            row["Depthto"] = 0;
            row["Diameter"] = 0;

            // Adding the row to Dset.BHDrill makes any view bound to that table show it at once.
            // Dset is not saved here.
            Dset.BHDrill.Rows.Add(row);
        }
        //删除钻孔
        private void delbhdrill_Click(object sender, RoutedEventArgs e)
        {
            // Deletion works like the sample handler: the tree selection chooses which drill grid
            // TablerowDel acts on.
            if (TreeSelect == "Borehole")
            {
                TablerowDel(BHDrillgrid);
            }
            else if (TreeSelect == "SPT")
            {
                TablerowDel(SPTDrillgrid);
            }
        }
        #endregion
        #region Casing
        //增加套管
        private void addbhcasing_Click(object sender, RoutedEventArgs e)
        {
            // Adding casing follows the same project check and Borehole/SPT routing as samples and
            // drill runs, and AddCasing receives the matching test list.
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }
            if (TreeSelect == "Borehole")
            {
                AddCasing(boreholetestlist);
            }
            else if (TreeSelect == "SPT")
            {
                AddCasing(spttestlist);
            }
        }
        #endregion
    }
}
