/*
 * Imports DCP readings from an Excel or CSV file into Dset.DCPTable for one field test.
 * openfile_Click loads the file into importGrid and bounds the row and column pickers by the grid
 * size. importGrid_QueryCellInfo numbers the header row and header column, so the user can read
 * the indices to pick. finish_Click first checks that every chosen cell parses as a number, then
 * appends one DCP row per grid row, updates the field test's Depth, and re-selects it in
 * MainWindow. Finish reads cells by the picked indices, so a file must be loaded first.
 */
namespace Rallafen.Windows.DCP
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Data;
    using Syncfusion.Windows.Tools.Controls;
    using Syncfusion.Windows.Controls;
    using Syncfusion.Windows.Shared;
    using Microsoft.Win32;
    using Syncfusion.Windows.Controls.Grid;

    /// <summary>
    /// Interaction logic for importdcp.xaml
    /// </summary>
    public partial class ImportDCP : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView fieldtestData;

        public ImportDCP(int id, DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            this.Dset = dset;
            this.fieldtestData = data;
        }

        private void openfile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // FilterIndex is 1-based, so 2 preselects the .xlsx entry; the fourth entry is the CSV
            // one.
            openFileDialog.FilterIndex = 2;
            openFileDialog.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx|Table in text format(*.csv)|*.csv";
            bool? result = openFileDialog.ShowDialog();

            // The branch follows the filter chosen in the dialog, not the file's extension. A .csv
            // picked under an Excel filter still goes to ImportFromExcel.
            if (result == true && openFileDialog.FilterIndex != 4)
            {
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();

                // FileShare.ReadWrite lets a file that another program holds open still be read.
                // The bytes are copied to memory so the file is closed before the grid import
                // runs.
                FileStream fileStream = new FileStream(openFileDialog.FileName, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] fileBytes = new byte[fileStream.Length];
                fileStream.Read(fileBytes, 0, (int)fileStream.Length);
                fileStream.Close();

                Syncfusion.Windows.Controls.Grid.Converter.GridModelImportExtensions.ImportFromExcel(importGrid.Model, new MemoryStream(fileBytes));
                int colcount = importGrid.Model.ColumnCount;
                int rowcount = importGrid.Model.RowCount;
                // Row 0 and column 0 are headers, so the last data row is rowcount-1 and the last
                // data column is colcount-1.
                to.MaxValue = rowcount - 1;
                depth.MaxValue = colcount-1;
                N.MaxValue = colcount - 1;
                M.MaxValue = colcount - 1;

                // Only with more than one data row does "to" jump to the last row. For example,
                // RowCount 11 means data rows 1 to 10, and "to" becomes 10.
                if (rowcount > 2)
                {
                    textto.Text = (rowcount - 1).ToString();
                    to.Value = rowcount - 1;                 
                }

                // Column 0 only shows row numbers, so it is kept narrow.
                importGrid.Model.ColumnWidths[0] = 30;
                importGrid.Model.RowHeights.SetRange(0, rowcount - 1, 25);
                importGrid.Model.ColumnWidths.SetRange(1, colcount-1, 80);
            }

            else if (result == true && openFileDialog.FilterIndex == 4)
            {
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();

                // Counting starts at 1 for the header row and column. A file of 10 lines whose
                // widest line has 3 fields gives RowCount 11 and ColumnCount 4, with data in rows
                // 1–10 and columns 1–3.
                int rows = 1;
                int columns = 1;

                // The file is read twice: this pass sizes the grid, and the next one fills it.
                // Cells can only be assigned after RowCount and ColumnCount are set.
                foreach (string line in Functions.ReadLinesShared(openFileDialog.FileName))
                {
                    rows = rows + 1;
                    // The widest line's field count is kept, so every field of every line has a
                    // grid column.
                    columns = Math.Max(columns, line.Split(',').Length);
                }

                importGrid.Model.RowCount = rows;
                importGrid.Model.ColumnCount = columns + 1;

                int row = 1;

                foreach (string line in Functions.ReadLinesShared(openFileDialog.FileName))
                {
                    if (line.Split(',').Length != 0)
                    {
                        for (int i = 0; i < line.Split(',').Length; ++i)
                        {
                            // Field i goes to column i+1 because column 0 is the header. Values
                            // stay strings here and are parsed in finish_Click.
                            importGrid.Model[row, (i + 1)].CellValue = line.Split(',').ElementAt(i);
                        }
                    }
                    row = row + 1;
                }
                
                int colcount = importGrid.Model.ColumnCount;
                int rowcount = importGrid.Model.RowCount;
                to.MaxValue = rowcount - 1;
                depth.MaxValue = colcount - 1;
                N.MaxValue = colcount - 1;
                M.MaxValue = colcount - 1;

                if (rowcount > 2)
                {
                    textto.Text = (rowcount - 1).ToString();
                    to.Value = rowcount - 1;
                }

                importGrid.Model.ColumnWidths[0] = 30;
                importGrid.Model.RowHeights.SetRange(0, rowcount - 1, 25);
                importGrid.Model.ColumnWidths.SetRange(1, colcount - 1, 80);
            }

        }
        /// <summary>
        /// Runs whenever a cell's style is queried. Header row cells show their column index and
        /// header column cells show their row index, matching the numbers the pickers expect. The
        /// corner cell only gets the background.
        /// </summary>
        private void importGrid_QueryCellInfo(object sender, Syncfusion.Windows.Controls.Grid.GridQueryCellInfoEventArgs e)
        {
            if (e.Cell.RowIndex == 0)
            {
                if (e.Cell.ColumnIndex > 0)
                {
                    e.Style.CellValue = e.Cell.ColumnIndex;
                    e.Style.Background = System.Windows.Media.Brushes.LightSkyBlue;
                }
            }
            if (e.Cell.ColumnIndex == 0)
            {
                if (e.Cell.RowIndex > 0)
                {
                    e.Style.CellValue = e.Cell.RowIndex;
                    e.Style.Background = System.Windows.Media.Brushes.LightSkyBlue;
                }
            }

            if (e.Cell.RowIndex == 0)
            {
                if (e.Cell.ColumnIndex == 0)
                {
                    e.Style.Background = System.Windows.Media.Brushes.LightSkyBlue;
                }
            }
        }

        private void finish_Click(object sender, RoutedEventArgs e)
        {
            int rowfrom = (int)from.Value; 
            int rowto = (int)to.Value; 
            int depthcolumn = (int)depth.Value; 
            int ncolumn = (int)N.Value; 
            int mcolumn = (int)M.Value;


            // A reversed range is rejected, while equal from and to imports a single row.
            if (rowfrom > rowto)
            {
                System.Windows.MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }


            // Every chosen cell is validated before any row is added, so one bad cell aborts the
            // import with nothing written. The ?. turns an empty cell into null, and TryParse
            // returns false for null, so blanks are reported too.
            for (int row = rowfrom; row <= rowto; ++row)
            {
                if (!double.TryParse((importGrid.Model[row, depthcolumn].CellValue)?.ToString(), out _))
                {
                    System.Windows.MessageBox.Show("Cell (" + row.ToString() + "," + depthcolumn.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse((importGrid.Model[row, ncolumn].CellValue)?.ToString(), out _))
                {
                    System.Windows.MessageBox.Show("Cell (" + row.ToString() + "," + ncolumn.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse((importGrid.Model[row, mcolumn].CellValue)?.ToString(), out _))
                {
                    System.Windows.MessageBox.Show("Cell (" + row.ToString() + "," + mcolumn.ToString() + ") is not in valid format");
                    return;
                }
            }


            for (int row = rowfrom; row <= rowto; ++row)
            {
                double depthValue = Convert.ToDouble((importGrid.Model[row, depthcolumn].CellValue).ToString());
                double nValue = Convert.ToDouble((importGrid.Model[row, ncolumn].CellValue).ToString());
                double mValue = Convert.ToDouble((importGrid.Model[row, mcolumn].CellValue).ToString());

                string FieldTestName = fieldtestData["Name"].ToString();
                string Type = fieldtestData["Type"].ToString();

                DataRow toAdd = Dset.DCPTable.NewRow();
                toAdd["ID"] = projectId;
                toAdd["Type"] = Type;
                toAdd["Fieldtestname"] = FieldTestName;
                toAdd["Depth"] = depthValue;
                toAdd["N"] = nValue;
                toAdd["M"] = mValue;
                Dset.DCPTable.Rows.Add(toAdd);

                // The maximum is recomputed after each added row, so after the loop it covers all
                // imported rows. For example, an existing maximum of 4 plus imported depths 1, 2
                // and 6 ends at 6.
                var testReadings = from x in Dset.DCPTable
                                   where x.RowState != DataRowState.Deleted && x.ID == projectId && x.Fieldtestname == FieldTestName && x.Type == Type                      
                                   select x;
                fieldtestData["Depth"] = testReadings.Max(x => x.Depth);

                // Re-selection happens once per imported row, with the selection cleared first so
                // each assignment counts as a change.
                foreach (Window window in Application.Current.Windows)
                {
                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).dcptestlist.SelectedIndex = -1;
                        (window as MainWindow).dcptestlist.SelectedItem = fieldtestData;
                    }
                }

            }
            // The window closes only after every row is added. An earlier validation failure
            // returns and leaves it open for correction.
            this.Close();
        }
    }
}
