// Stand-in for the vendor's grid Excel converter: reads the first sheet of an .xls or .xlsx stream (through ExcelDataReader) into the grid model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ExcelDataReader;

namespace Syncfusion.Windows.Controls.Grid.Converter
{
    public static class GridModelImportExtensions
    {
        /// <summary>
        /// Puts cell A1 of the first sheet at model[1, 1] and the last used row and column at
        /// model[RowCount - 1, ColumnCount - 1]; row 0 and column 0 stay for the headers.
        /// </summary>
        public static void ImportFromExcel(this GridModel model, Stream stream)
        {
            // .xls files keep their text in code pages that .NET only knows once this provider is registered.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var rows = new List<object[]>();
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    for (int c = 0; c < values.Length; c++) values[c] = reader.GetValue(c);
                    rows.Add(values);
                }
            }

            int rowCount = 0, columnCount = 0;
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (!IsEmpty(rows[r][c]))
                    {
                        rowCount = Math.Max(rowCount, r + 1);
                        columnCount = Math.Max(columnCount, c + 1);
                    }
                }
            }

            model.Data.Clear();
            model.RowCount = rowCount + 1;
            model.ColumnCount = columnCount + 1;
            for (int r = 0; r < rowCount; r++)
            {
                for (int c = 0; c < columnCount && c < rows[r].Length; c++)
                {
                    if (!IsEmpty(rows[r][c])) model[r + 1, c + 1].CellValue = rows[r][c];
                }
            }
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value is DBNull || (value is string s && s.Length == 0);
        }
    }
}
