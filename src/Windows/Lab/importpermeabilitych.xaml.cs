/*
 * Loads a permeability worksheet or CSV file into importGrid and copies the rows and columns the
 * user picks into the PermeabilityCH table of the shared Dset, for one test row. openfile_Click
 * fills the grid and limits the row selector and the h, q, time and temp column selectors to its
 * size. importGrid_QueryCellInfo draws index numbers in the header row and header column so those
 * selectors can be read off the screen. finish_Click validates the chosen cells, including a
 * rounded temperature range, then adds one table row per grid row and closes.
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
    public partial class ImportPermeabilityCH : Window
    {
        /// <summary>
        /// Dataset from the caller; finish_Click adds rows straight into its PermeabilityCH table.
        /// </summary>
        public Dset Dset;
        /// <summary>
        /// Written into the ID column of every imported row.
        /// </summary>
        public int projectId;
        /// <summary>
        /// Test row the readings belong to. It supplies Sampleindex and TestID and is reselected in
        /// MainWindow's permeability test list.
        /// </summary>
        public DataRowView permchtestData;
        /// <summary>
        /// Only stores its arguments. The test row is read when finish_Click runs.
        /// </summary>
        public ImportPermeabilityCH(int id, DataRowView data, Dset dset)
        {
            this.InitializeComponent();

            this.projectId = id;
            Dset = dset;
            this.permchtestData = data;
        }

        private void openfile_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog();
            // FilterIndex is one-based, so 2 preselects the first .xlsx entry. The selected
            // filter, not the file's extension, later picks the parsing path.
            dialog.FilterIndex = 2;
            dialog.Filter =
                "Excel 97 to 2003 Files(*.xls)|*.xls|" +
                "Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|" +
                "Excel 2013 File(*.xlsx)|*.xlsx|" +
                "Table in text format(*.csv)|*.csv";
            if (dialog.ShowDialog() == true)
            {

                // Filters 1 to 3 use ImportFromExcel; only filter 4 is read as comma-separated
                // text.
                if (dialog.FilterIndex != 4)
                {
                    // Clearing styles and data and redrawing keeps an earlier import from showing
                    // through the new one.
                    importGrid.Model.VolatileCellStyles.Clear();

                    importGrid.Model.Data.Clear();

                    importGrid.InvalidateCells();

                    // FileShare.ReadWrite allows opening a file that another program holds open.
                    // The contents are copied into memory and the stream is closed before parsing.
                    using (FileStream filestream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] data = new byte[filestream.Length];
                        filestream.Read(data, 0, (int)filestream.Length);
                        filestream.Close();

                        GridModelImportExtensions.ImportFromExcel(importGrid.Model, new MemoryStream(data));
                    }
                    // Row 0 and column 0 are headers, so count - 1 is the last usable index. For
                    // example, ColumnCount 6 lets each column selector go up to 5.
                    int columncount = importGrid.Model.ColumnCount;
                    int rowcount = importGrid.Model.RowCount;
                    to.MaxValue = rowcount - 1;
                    h.MaxValue = columncount - 1;
                    q.MaxValue = columncount - 1;
                    time.MaxValue = columncount - 1;
                    temp.MaxValue = columncount - 1;
                    // Only with more than two rows do textto and to move to the last data row.
                    if (rowcount > 2)
                    {
                        textto.Text = (rowcount - 1).ToString();
                        to.Value = rowcount - 1;
                    }
                    // Narrow header column for row numbers, then height 25 for rows and width 80
                    // for data columns.
                    importGrid.Model.ColumnWidths[0] = 30;
                    importGrid.Model.RowHeights.SetRange(0, rowcount - 1, 25);
                    importGrid.Model.ColumnWidths.SetRange(1, columncount - 1, 80);
                }
                else if (dialog.FilterIndex == 4)
                {
                    importGrid.Model.VolatileCellStyles.Clear();
                    importGrid.Model.Data.Clear();
                    importGrid.InvalidateCells();
                    // Both counters include the header: 5 lines whose widest has 3 fields give
                    // RowCount 6 and ColumnCount 4.
                    int rowno = 1;
                    int columncount = 1;
                    // This first read only sizes the grid. The second read writes the cells after
                    // the size is set.
                    foreach (string line in Functions.ReadLinesShared(dialog.FileName))
                    {
                        rowno += 1;
                        // The widest line sets the column count, so every line's fields fit
                        // within ColumnCount.
                        columncount = Math.Max(columncount, line.Split(',').Length);
                    }
                    importGrid.Model.RowCount = rowno;
                    importGrid.Model.ColumnCount = columncount + 1;

                    // Rows and columns are filled from 1, so row 0 and column 0 stay free for the
                    // headers. Fields are stored as strings split on every comma.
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
                    // Same limit and size setup as the Excel path, using the sizes just set.
                    int columncount1 = importGrid.Model.ColumnCount;
                    int rowcount1 = importGrid.Model.RowCount;
                    to.MaxValue = rowcount1 - 1;
                    h.MaxValue = columncount1 - 1;
                    q.MaxValue = columncount1 - 1;
                    time.MaxValue = columncount1 - 1;
                    temp.MaxValue = columncount1 - 1;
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
        /// Supplies header content when cells are drawn. Row 0 shows column indices and column 0
        /// shows row indices on light sky blue. These match the numbers entered into the selectors.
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

            // The corner cell is only coloured and gets no number.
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
            // maximums come from openfile_Click.
            int rowfrom = (int)from.Value;
            int rowto = (int)to.Value;
            int hcolumn = (int)h.Value;
            int qcolumn = (int)q.Value;
            int timecolumn = (int)time.Value;
            int tempcolumn = (int)temp.Value;
            // A reversed range is refused before any cell is read. A single row, where from equals
            // to, is allowed.
            if (rowfrom > rowto)
            {
                MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }

            // This pass checks that every selected cell is numeric, and every temperature in
            // range, before any row is added; a failure aborts with nothing imported.
            for (int row = rowfrom; row <= rowto; row++)
            {

                // A null cell becomes an empty string through Convert.ToString and fails the
                // parse, so blank cells are reported like malformed ones.
                if (!double.TryParse(Convert.ToString(importGrid.Model[row, hcolumn].CellValue), out _))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + hcolumn.ToString() + ") is not in valid format");
                    return;
                }

                if (!double.TryParse(Convert.ToString(importGrid.Model[row, qcolumn].CellValue), out _))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + qcolumn.ToString() + ") is not in valid format");
                    return;
                }

                if (!double.TryParse(Convert.ToString(importGrid.Model[row, timecolumn].CellValue), out _))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + timecolumn.ToString() + ") is not in valid format");
                    return;
                }

                // Kept from the parse so the range check below uses the same number without
                // parsing again.
                double temperature;
                if (!double.TryParse(Convert.ToString(importGrid.Model[row, tempcolumn].CellValue), out temperature))
                {
                    MessageBox.Show("Cell (" + row.ToString() + "," + tempcolumn.ToString() + ") is not in valid format");
                    return;
                }

                // The temperature is checked rounded, as the adding loop stores it.
                if (Math.Round(temperature) < 15 || Math.Round(temperature) > 30)
                {
                    // For example, 14.4 rounds to 14 and is rejected here, while 30.4 rounds to 30
                    // and passes.
                    MessageBox.Show("Temperature at Cell (" + row.ToString() + "," + tempcolumn.ToString() + ") should be between 15 and 30");
                    return;
                }


            }
            for (int row = rowfrom; row <= rowto; row++)
            {
                string htext = importGrid.Model[row, hcolumn].CellValue.ToString();
                string qtext = importGrid.Model[row, qcolumn].CellValue.ToString();
                string timetext = importGrid.Model[row, timecolumn].CellValue.ToString();
                string temptext = importGrid.Model[row, tempcolumn].CellValue.ToString();

                double hvalue = Convert.ToDouble(htext);
                double qvalue = Convert.ToDouble(qtext);
                double timevalue = Convert.ToDouble(timetext);
                // The temperature is stored rounded, as the range check in the validation loop
                // rounds it. For example, 14.6 becomes 15 and passes, while 30.5 becomes 30 under
                // banker's rounding.
                double tempvalue = Math.Round(Convert.ToDouble(temptext));

                // Same values for every grid row. The (int) unboxing needs TestID to hold an
                // Int32.
                string sampleindex = permchtestData["Sampleindex"].ToString();
                int TestID = (int)permchtestData["TestID"];

                // One new PermeabilityCH row per grid row. Rows.Add puts it in the shared table
                // immediately, so rows added before an exception would stay.
                DataRow dr = Dset.PermeabilityCH.NewRow();

                dr["ID"] = projectId;
                dr["TestID"] = TestID;
                dr["Sampleindex"] = sampleindex;
                dr["h"] = hvalue;
                dr["Q"] = qvalue;
                dr["Time"] = timevalue;
                dr["Temp"] = tempvalue;

                Dset.PermeabilityCH.Rows.Add(dr);


                // Runs once for each imported row. Clearing to -1 first makes setting SelectedItem
                // a real change even when this test was already selected.
                foreach (Window window in Application.Current.Windows)
                {
                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).PermeabilitytestsListbox.SelectedIndex = -1;
                        (window as MainWindow).PermeabilitytestsListbox.SelectedItem = permchtestData;
                    }
                }

            }

            // Reached only after the whole range is added. Any validation failure returns earlier
            // and leaves the window open.
            this.Close();

        }
    }
}
