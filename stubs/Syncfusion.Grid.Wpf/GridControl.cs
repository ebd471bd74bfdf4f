// Stand-in for the vendor's GridControl: a scrollable drawing of the model's cells that raises QueryCellInfo for each cell it draws.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Syncfusion.Windows.Controls.Grid
{
    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);

    public class GridCellPosition
    {
        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }
    }

    public class GridQueryCellInfoEventArgs : EventArgs
    {
        public GridCellPosition Cell { get; set; }

        public GridStyleInfo Style { get; set; }
    }

    /// <summary>
    /// The control only draws, so cells cannot be selected or edited, unlike Syncfusion's
    /// GridControl.
    /// </summary>
    public class GridControl : ScrollViewer
    {
        private readonly CellsView view;

        public event GridQueryCellInfoEventHandler QueryCellInfo;

        public GridControl()
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            view = new CellsView(this);
            Content = view;
        }

        public GridModel Model { get; } = new GridModel();

        public void InvalidateCells()
        {
            view.InvalidateMeasure();
            view.InvalidateVisual();
        }

        private sealed class CellsView : FrameworkElement
        {
            private readonly GridControl owner;

            public CellsView(GridControl owner)
            {
                this.owner = owner;
            }

            protected override Size MeasureOverride(Size availableSize)
            {
                GridModel m = owner.Model;
                double w = 0, h = 0;
                for (int c = 0; c < m.ColumnCount; c++) w += m.ColumnWidths[c];
                for (int r = 0; r < m.RowCount; r++) h += m.RowHeights[r];
                return new Size(w, h);
            }

            protected override void OnRender(DrawingContext dc)
            {
                GridModel m = owner.Model;
                var pen = new Pen(System.Windows.Media.Brushes.LightGray, 1);
                var typeface = new Typeface("Segoe UI");
                double dip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
                double y = 0;
                for (int r = 0; r < m.RowCount; r++)
                {
                    double x = 0, rh = m.RowHeights[r];
                    for (int c = 0; c < m.ColumnCount; c++)
                    {
                        double cw = m.ColumnWidths[c];
                        m.Data.TryGetValue((r, c), out GridStyleInfo stored);
                        var style = new GridStyleInfo { CellValue = stored?.CellValue, Background = stored?.Background };
                        owner.QueryCellInfo?.Invoke(owner, new GridQueryCellInfoEventArgs { Cell = new GridCellPosition { RowIndex = r, ColumnIndex = c }, Style = style });
                        var rect = new Rect(x, y, cw, rh);
                        dc.DrawRectangle(style.Background ?? System.Windows.Media.Brushes.White, pen, rect);
                        string text = Convert.ToString(style.CellValue, CultureInfo.CurrentCulture);
                        if (!string.IsNullOrEmpty(text))
                        {
                            // Text is always drawn in Segoe UI at size 12 in black, since the
                            // stub's style has no font or text colour; in Syncfusion's grid these
                            // come from each cell's style.
                            var ft = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, 12, System.Windows.Media.Brushes.Black, dip)
                            {
                                MaxTextWidth = Math.Max(1, cw - 4),
                                MaxTextHeight = Math.Max(1, rh - 2),
                                Trimming = TextTrimming.CharacterEllipsis
                            };
                            dc.DrawText(ft, new Point(x + 2, y + 2));
                        }
                        x += cw;
                    }
                    y += rh;
                }
            }
        }
    }
}
