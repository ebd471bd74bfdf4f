/*
 * Loads a spreadsheet or comma-separated file into importGrid. The user then picks a row range and
 * one grid column each for h1, h2, Vw, time and temperature, and on finish one PermeabilityFH row
 * per grid row is appended to Dset. openfile_Click fills the grid and sets the upper bounds of the
 * row and column selectors. importGrid_QueryCellInfo numbers the header row and column so that the
 * selector values match what is shown. finish_Click validates the whole range before it adds
 * anything, and the constructor's project id and test row supply the key columns of every added
 * row.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;

using Syncfusion.Windows.Controls.Grid.Converter;

namespace Rallafen.Windows.Lab
{
    /// <summary>
    /// Interaction logic for ImportPermeabilityFH.xaml
    /// </summary>
    public partial class ImportPermeabilityFH : Window
    {
        /// <summary>
        /// Dataset whose PermeabilityFH table receives the imported rows.
        /// </summary>
        public Dset Dset;
        /// <summary>
        /// Written to the ID column of every imported row.
        /// </summary>
        public int projectId;
        /// <summary>
        /// Test row whose TestID and Sampleindex are copied into each imported row; it is also
        /// reselected in the main window's permeability list.
        /// </summary>
        public DataRowView permfhtestData;

        public ImportPermeabilityFH(int id, DataRowView data, Dset dset)
        {
            InitializeComponent();

            projectId = id;
            Dset = dset;
            permfhtestData = data;
        }

        /// <summary>
        /// The branch depends on the filter selected in the dialog, not on the file's extension.
        /// Filter 4 takes the CSV path and filters 1 to 3 go through ImportFromExcel. FilterIndex
        /// starts at 2, so the dialog opens on the .xlsx filter.
        /// </summary>
        private void openfile_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog();

            dlg.FilterIndex = 2;
            dlg.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx|" +
               "Table in text format(*.csv)|*.csv";


            // Show open file dialog box
            var result = dlg.ShowDialog();

            if (result == true && dlg.FilterIndex != 4)
            {
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();

                // Open document
                using (var fileStream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The whole file is copied into memory before ImportFromExcel runs on a
                    // MemoryStream. FileShare.ReadWrite does not deny other processes read or
                    // write access while the file is open.
                    var fileBytes = new byte[fileStream.Length];
                    fileStream.Read(fileBytes, 0, (int)fileStream.Length);
                    fileStream.Close();
                    importGrid.Model.ImportFromExcel(new MemoryStream(fileBytes));
                }

                int columnnr = importGrid.Model.ColumnCount;
                int rownr = importGrid.Model.RowCount;
                // Row 0 and column 0 are header cells, so data sits in rows 1 to RowCount - 1 and
                // columns 1 to ColumnCount - 1, and those last indexes become the selector maxima.
                to.MaxValue = rownr - 1;
                h1.MaxValue = columnnr - 1;
                h2.MaxValue = columnnr - 1;
                v.MaxValue = columnnr - 1;
                time.MaxValue = columnnr - 1;
                temp.MaxValue = columnnr - 1;

                // The "to" selector moves to the last data row only when there are at least two
                // data rows. For example, RowCount 3 sets it to 2, while RowCount 2 leaves it
                // unchanged.
                if (rownr > 2)
                {
                    textto.Text = (rownr - 1).ToString();
                    to.Value = rownr - 1;
                }

                importGrid.Model.ColumnWidths[0] = 30;
                importGrid.Model.RowHeights.SetRange(0, rownr - 1, 25);
                importGrid.Model.ColumnWidths.SetRange(1, columnnr - 1, 80);
            }
            else if (result == true && dlg.FilterIndex == 4)
            {
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();

                // Both counters start at 1 to reserve the header row and column. This first pass
                // only sizes the grid, which must be done before cells are written. For example, a
                // 10-line file with at most 4 fields per line gives RowCount 11 and ColumnCount 5.
                int rowcount = 1;
                int columncount = 1;
                foreach (string ln in Functions.ReadLinesShared(dlg.FileName))
                {
                    rowcount++;
                    // The column count comes from the widest line, so a file whose lines have
                    // different field counts is sized by its longest line.
                    columncount = Math.Max(columncount, ln.Split(',').Length);
                }

                importGrid.Model.RowCount = rowcount;
                importGrid.Model.ColumnCount = columncount + 1;

                int r = 1;
                // Line n of the file goes to grid row n, and field k (counting from 0) goes to
                // column k + 1 as the raw string. Shorter lines leave their trailing cells empty.
                foreach (string ln in Functions.ReadLinesShared(dlg.FileName))
                {
                    if (ln.Split(',').Length != 0)
                    {
                        for (int i = 0; i < ln.Split(',').Length; i++)
                        {
                            importGrid.Model[r, i + 1].CellValue = ln.Split(',').ElementAt(i);
                        }
                    }
                    r = r + 1;
                }

                int columnnr1 = importGrid.Model.ColumnCount;
                int rownr1 = importGrid.Model.RowCount;

                to.MaxValue = rownr1 - 1;
                h1.MaxValue = columnnr1 - 1;
                h2.MaxValue = columnnr1 - 1;
                v.MaxValue = columnnr1 - 1;
                time.MaxValue = columnnr1 - 1;
                temp.MaxValue = columnnr1 - 1;

                if (rownr1 > 2)
                {
                    textto.Text = (rownr1 - 1).ToString();
                    to.Value = rownr1 - 1;
                }

                importGrid.Model.ColumnWidths[0] = 30;
                importGrid.Model.RowHeights.SetRange(0, rownr1 - 1, 25);
                importGrid.Model.ColumnWidths.SetRange(1, columnnr1 - 1, 80);
            }
        }

        #region "setup the header cells of the table to show column number and row number"
        /// <summary>
        /// Runs as the grid asks for each cell's style and writes only into that style, not into
        /// the model data. Header row cells show their column index, header column cells show their
        /// row index, and every header cell, the corner included, is light blue. These numbers are
        /// what the user enters in the selectors.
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
        #endregion

        private void finish_Click(object sender, RoutedEventArgs e)
        {
            // Selector values are cast to int and used directly as grid row and column indexes.
            int rowfrom = (int)from.Value;
            int rowto = (int)to.Value;
            int h1t = (int)h1.Value;
            int h2t = (int)h2.Value;
            int vt = (int)v.Value;
            int timet = (int)time.Value;
            int tempt = (int)temp.Value;

            if (rowfrom > rowto)
            {
                MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }

            // Every selected row is checked before any row is added. The first bad cell shows a
            // message and returns with the window still open, leaving PermeabilityFH unchanged. An
            // empty cell yields a null string, which double.TryParse rejects.
            for (int i = rowfrom; i <= rowto; i++)
            {
                if (double.TryParse(importGrid.Model[i, h1t].CellValue?.ToString(), out _) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + h1t.ToString() + ") is not in valid format");
                    return;
                }

                if (double.TryParse(importGrid.Model[i, h2t].CellValue?.ToString(), out _) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + h2t.ToString() + ") is not in valid format");
                    return;
                }

                if (double.TryParse(importGrid.Model[i, vt].CellValue?.ToString(), out _) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + vt.ToString() + ") is not in valid format");
                    return;
                }


                if (double.TryParse(importGrid.Model[i, timet].CellValue?.ToString(), out _) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + timet.ToString() + ") is not in valid format");
                    return;
                }


                if (double.TryParse(importGrid.Model[i, tempt].CellValue?.ToString(), out double tempValue) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + tempt.ToString() + ") is not in valid format");
                    return;
                }

                // The temperature is range checked here, rounded as the adding loop stores it, so
                // an out-of-range row anywhere adds nothing.
                if (Math.Round(tempValue) < 15 || Math.Round(tempValue) > 30)
                {
                    MessageBox.Show("Temperature at Cell (" + i.ToString() + "," + tempt.ToString() + ") should be between 15 and 30");
                    return;
                }

            }

            for (int i = rowfrom; i <= rowto; i++)
            {
                string h1Value = importGrid.Model[i, h1t].CellValue.ToString();
                string h2Value = importGrid.Model[i, h2t].CellValue.ToString();
                string vValue = importGrid.Model[i, vt].CellValue.ToString();
                string timeValue = importGrid.Model[i, timet].CellValue.ToString();
                string tempValue = importGrid.Model[i, tempt].CellValue.ToString();

                double h1d = Convert.ToDouble(h1Value);
                double h2d = Convert.ToDouble(h2Value);
                double vd = Convert.ToDouble(vValue);
                double timed = Convert.ToDouble(timeValue);
                // Temperature is rounded to a whole degree before it is stored, as the range check
                // in the first loop rounds it. For example, 14.6 becomes 15 and is accepted, while
                // 30.5 becomes 30 under banker's rounding and is also accepted.
                double tempd = Math.Round(Convert.ToDouble(tempValue));

                // Reread on each pass, so all added rows share the same TestID and Sampleindex.
                string sampleindex = permfhtestData["Sampleindex"].ToString();
                int testid = (int)permfhtestData["TestID"];

                DataRow row = Dset.PermeabilityFH.NewRow();
                row["ID"] = projectId;
                row["TestID"] = testid;
                row["Sampleindex"] = sampleindex;
                row["h1"] = h1d;
                row["h2"] = h2d;
                row["Vw"] = vd;
                row["Time"] = timed;
                row["Temp"] = tempd;
                Dset.PermeabilityFH.Rows.Add(row);

                // Clearing the selection first makes setting SelectedItem back to the test row a
                // real selection change, even when that row was already selected. This runs once
                // for every added row.
                foreach (Window currentWindow in Application.Current.Windows)
                {
                    if (currentWindow.GetType() == typeof(MainWindow))
                    {
                        ((currentWindow as MainWindow).PermeabilitytestsListbox).SelectedIndex = -1;
                        ((currentWindow as MainWindow).PermeabilitytestsListbox).SelectedItem = permfhtestData;
                    }
                }
            }

            // Reached only after every row in the range has been added.
            Close();
        }
    }
}
