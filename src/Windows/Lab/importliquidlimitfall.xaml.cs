/*
 * Loads a liquid-limit fall test worksheet or CSV file into importGrid and copies the rows and
 * columns the user picks into the ConsistencyLLFall table of the shared Dset, for one test row.
 * openfile_Click fills the grid and sets the upper limits of the row and column selectors from its
 * size. importGrid_QueryCellInfo numbers the header row and header column so the user can read off
 * the indices to enter. finish_Click reads whatever importGrid holds, checks that every selected
 * cell is numeric, adds one table row per grid row and then closes the window.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Controls.Grid;
using Syncfusion.Windows.Controls.Grid.Converter;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;
using System.Windows.Controls.Primitives;

namespace Rallafen.Windows.Lab
{
    public partial class ImportLiquidLimitFall : Window
    {
        /// <summary>
        /// Dataset from the caller; finish_Click adds rows straight into its ConsistencyLLFall
        /// table rather than returning them.
        /// </summary>
        public Dset Dset;
        /// <summary>
        /// Written into the ID column of every imported row.
        /// </summary>
        public int projectId;
        /// <summary>
        /// Test row the readings belong to. Its Sampleindex and TestID are copied into each
        /// imported row, and it is reselected in MainWindow's consistency test list.
        /// </summary>
        public DataRowView lltestData;
        /// <summary>
        /// Only stores its arguments. Nothing is read from data until finish_Click runs.
        /// </summary>
        public ImportLiquidLimitFall(int id, DataRowView data, Dset dset)
        {
            this.InitializeComponent();

            this.projectId = id;
            Dset = dset;
            this.lltestData = data;
        }

        private void openfile_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog();
            // FilterIndex is one-based, so 2 preselects the first .xlsx entry. The filter the user
            // leaves selected, not the file's extension, decides between the Excel and CSV paths
            // below.
            dialog.FilterIndex = 2;
            dialog.Filter =
                "Excel 97 to 2003 Files(*.xls)|*.xls|" +
                "Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|" +
                "Excel 2013 File(*.xlsx)|*.xlsx|" +
                "Table in text format(*.csv)|*.csv";
            if (dialog.ShowDialog() == true)
            {

                // Filters 1 to 3 all take the Excel path; only the fourth is parsed by hand as
                // CSV. A .csv file opened under an Excel filter still goes to ImportFromExcel.
                if (dialog.FilterIndex != 4)
                {
                    // Styles and data from an earlier import are cleared and the cells redrawn, so
                    // a second file does not mix with the first.
                    importGrid.Model.VolatileCellStyles.Clear();

                    importGrid.Model.Data.Clear();

                    importGrid.InvalidateCells();

                    // FileShare.ReadWrite lets the file open while another program still has it
                    // open for writing. The bytes are copied into memory and the stream is closed
                    // before ImportFromExcel parses the MemoryStream.
                    using (FileStream filestream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] data = new byte[filestream.Length];
                        filestream.Read(data, 0, (int)filestream.Length);
                        filestream.Close();

                        GridModelImportExtensions.ImportFromExcel(importGrid.Model, new MemoryStream(data));
                    }
                    // Row 0 and column 0 are headers, so the last usable index is count - 1. That
                    // value becomes the limit of the to selector and of each column selector; for
                    // example, RowCount 11 allows rows up to 10.
                    int columncount = importGrid.Model.ColumnCount;
                    int rowcount = importGrid.Model.RowCount;
                    to.MaxValue = rowcount - 1;
                    Blow.MaxValue = columncount - 1;
                    CupNr.MaxValue = columncount - 1;
                    CupW.MaxValue = columncount - 1;
                    WetsoilCup.MaxValue = columncount - 1;
                    DrysoilCup.MaxValue = columncount - 1;
                    // With more than two rows, textto and to both jump to the last data row;
                    // otherwise they keep their previous values.
                    if (rowcount > 2)
                    {
                        textto.Text = (rowcount - 1).ToString();
                        to.Value = rowcount - 1;
                    }
                    // Column 0 only holds the row numbers drawn by importGrid_QueryCellInfo, so it
                    // is narrow. Rows get height 25 and data columns width 80.
                    importGrid.Model.ColumnWidths[0] = 30;
                    importGrid.Model.RowHeights.SetRange(0, rowcount - 1, 25);
                    importGrid.Model.ColumnWidths.SetRange(1, columncount - 1, 80);
                }
                else if (dialog.FilterIndex == 4)
                {
                    importGrid.Model.VolatileCellStyles.Clear();

                    importGrid.Model.Data.Clear();

                    importGrid.InvalidateCells();
                    // rowno starts at 1 for the header row and gains one per line, so it ends as
                    // the line count + 1; columncount also gets + 1 below for the header column.
                    // For example, 3 lines with at most 4 fields give RowCount 4 and ColumnCount
                    // 5.
                    int rowno = 1;
                    int columncount = 1;
                    // The file is read twice. This first pass only sizes the grid, so the grid has
                    // its full size before any cell is written.
                    foreach (string line in Functions.ReadLinesShared(dialog.FileName))
                    {
                        rowno += 1;
                        // Column count is taken from the widest line, so no line writes past
                        // ColumnCount.
                        columncount = Math.Max(columncount, line.Split(',').Length);
                    }
                    importGrid.Model.RowCount = rowno;
                    importGrid.Model.ColumnCount = columncount + 1;

                    // Lines fill rows from 1 and fields fill columns from 1, which leaves row 0
                    // and column 0 for the headers. Fields are split on every comma and stored as
                    // strings; finish_Click parses them later.
                    int irow = 1;

                    foreach (string line in Functions.ReadLinesShared(dialog.FileName))
                    {
                        var items = line.Split(',').Length;
                        if (items != 0)
                        {
                            for (int index = 0; index < items; index++)
                            {
                                importGrid.Model[irow, (index + 1)].CellValue = line.Split(',').ElementAt(index);
                            }
                        }
                        irow += 1;
                    }
                    // Same limit and size setup as the Excel path, using the sizes set above.
                    int columncount1 = importGrid.Model.ColumnCount;
                    int rowcount1 = importGrid.Model.RowCount;
                    to.MaxValue = rowcount1 - 1;
                    Blow.MaxValue = columncount1 - 1;
                    CupNr.MaxValue = columncount1 - 1;
                    CupW.MaxValue = columncount1 - 1;
                    WetsoilCup.MaxValue = columncount1 - 1;
                    DrysoilCup.MaxValue = columncount1 - 1;
                    if (rowcount1 > 2)
                    {
                        textto.Text = (rowcount1 - 1).ToString();
                        to.Value = rowcount1 - 1;
                    }
                    importGrid.Model.ColumnWidths[0] = 30;
                    importGrid.Model.RowHeights.SetRange(0, rowcount1 - 1, 25);
                    importGrid.Model.ColumnWidths.SetRange(1, columncount1 - 1, 80);

                }

            }

        }

        /// <summary>
        /// Supplies header content when cells are drawn. Row 0 shows each column's index and column
        /// 0 shows each row's index, both on light sky blue. These are the indices the user types
        /// into from, to and the column selectors.
        /// </summary>
        private void importGrid_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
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

            // The corner cell gets only the background and no number.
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
            // Each column index picks a grid column as numbered in the header row. The selectors'
            // maximums were set by openfile_Click.
            int rowfrom = (int)from.Value;
            int rowto = (int)to.Value;
            int blowcolumn = (int)Blow.Value;
            int cupnrcolumn = (int)CupNr.Value;
            int cupwcolumn = (int)CupW.Value;
            int wetcolumn = (int)WetsoilCup.Value;
            int drycolumn = (int)DrysoilCup.Value;
            // A reversed range is refused before any cell is read. A single row, where from equals
            // to, is allowed.
            if (rowfrom > rowto)
            {
                MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }

            // Validation pass: all five selected cells in every row of the range must parse as
            // doubles before anything is added, so one bad cell stops the import and leaves the
            // table unchanged. Convert.ToString turns a null cell into an empty string, which
            // fails the parse, so blank cells are reported too.
            for (int row = rowfrom; row <= rowto; row++)
            {

                if (!double.TryParse(Convert.ToString(importGrid.Model[row, blowcolumn].CellValue), out _))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + blowcolumn.ToString() + ") is not in valid format");
                    return;
                }

                if (!double.TryParse(Convert.ToString(importGrid.Model[row, cupnrcolumn].CellValue), out _))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + cupnrcolumn.ToString() + ") is not in valid format");
                    return;
                }

                if (!double.TryParse(Convert.ToString(importGrid.Model[row, cupwcolumn].CellValue), out _))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + cupwcolumn.ToString() + ") is not in valid format");
                    return;
                }

                if (!double.TryParse(Convert.ToString(importGrid.Model[row, wetcolumn].CellValue), out _))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + wetcolumn.ToString() + ") is not in valid format");
                    return;
                }

                if (!double.TryParse(Convert.ToString(importGrid.Model[row, drycolumn].CellValue), out _))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + drycolumn.ToString() + ") is not in valid format");
                    return;
                }

            }
            for (int row = rowfrom; row <= rowto; row++)
            {
                string blowtext = importGrid.Model[row, blowcolumn].CellValue.ToString();
                string cupnrtext = importGrid.Model[row, cupnrcolumn].CellValue.ToString();
                string cupwtext = importGrid.Model[row, cupwcolumn].CellValue.ToString();
                string wettext = importGrid.Model[row, wetcolumn].CellValue.ToString();
                string drytext = importGrid.Model[row, drycolumn].CellValue.ToString();

                double blowvalue=Convert.ToDouble(blowtext);
                double cupnrvalue= Convert.ToDouble(cupnrtext);
                double cupwvalue = Convert.ToDouble(cupwtext);
                double wetvalue = Convert.ToDouble(wettext);
                double dryvalue = Convert.ToDouble(drytext);

                // The same test row supplies these values for every grid row. The (int) unboxing
                // needs TestID to hold an Int32.
                string sampleindex = lltestData["Sampleindex"].ToString();
                int TestID = (int)lltestData["TestID"];

                // Each grid row becomes one new ConsistencyLLFall row. Rows.Add puts it in the
                // shared table immediately, so rows added before an exception would stay.
                DataRow dr = Dset.ConsistencyLLFall.NewRow();

                dr["ID"] = projectId;
                dr["TestID"] = TestID;
                dr["Sampleindex"] = sampleindex;
                dr["CupNr"] = cupnrvalue;
                dr["CupW"] = cupwvalue;
                dr["CupWetSoil"] = wetvalue;
                dr["CupDrySoil"] = dryvalue;
                dr["BlowOrPene"] = blowvalue;

                Dset.ConsistencyLLFall.Rows.Add(dr);


                // Runs once for each imported row. Setting SelectedIndex to -1 first makes the
                // SelectedItem assignment a real change even when this test was already selected.
                foreach (Window window in Application.Current.Windows)
                {
                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).ConsistencytestsListbox.SelectedIndex = -1;
                        (window as MainWindow).ConsistencytestsListbox.SelectedItem = lltestData;
                    }
                }

            }

            // Reached only after every row in the range is added. A validation failure returns
            // earlier and leaves the window open.
            this.Close();

        }
    }
}
