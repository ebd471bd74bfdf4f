// Stand-in for the vendor's grid model: cells by (row, column), row and column counts and sizes. Row 0 and column 0 are the headers.
using System.Collections.Generic;
using System.Windows.Media;

namespace Syncfusion.Windows.Controls.Grid
{
    public class GridModel
    {
        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public Dictionary<(int Row, int Column), GridStyleInfo> Data { get; } = new Dictionary<(int Row, int Column), GridStyleInfo>();

        public Dictionary<(int Row, int Column), GridStyleInfo> VolatileCellStyles { get; } = new Dictionary<(int Row, int Column), GridStyleInfo>();

        public GridSizes ColumnWidths { get; } = new GridSizes(65);

        public GridSizes RowHeights { get; } = new GridSizes(22);

        public GridStyleInfo this[int row, int column]
        {
            get
            {
                if (!Data.TryGetValue((row, column), out GridStyleInfo style))
                {
                    style = new GridStyleInfo();
                    Data[(row, column)] = style;
                }
                return style;
            }
        }
    }

    public class GridStyleInfo
    {
        public object CellValue { get; set; }

        public Brush Background { get; set; }
    }

    public class GridSizes
    {
        private readonly Dictionary<int, double> sizes = new Dictionary<int, double>();
        private readonly double defaultSize;

        public GridSizes(double defaultSize)
        {
            this.defaultSize = defaultSize;
        }

        public double this[int index]
        {
            get { return sizes.TryGetValue(index, out double size) ? size : defaultSize; }
            set { sizes[index] = value; }
        }

        public void SetRange(int from, int to, double size)
        {
            for (int i = from; i <= to; i++) sizes[i] = size;
        }
    }
}
