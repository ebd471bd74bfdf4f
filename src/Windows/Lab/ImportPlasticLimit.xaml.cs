/*
 * Loads a spreadsheet or comma-separated file into importGrid. The user then picks a row range and
 * the grid columns for CupNr, CupW, CupWetSoil and CupDrySoil, and on finish one ConsistencyPL row
 * per grid row is appended to Dset. openfile_Click fills the grid and bounds the selectors, and
 * importGrid_QueryCellInfo numbers the header row and column to match the selector values.
 * finish_Click checks every selected cell before adding any row, and the constructor's project id
 * and test row supply each row's key columns.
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
    /// Interaction logic for ImportPlasticLimit.xaml
    /// </summary>
    public partial class ImportPlasticLimit : Window
    {
        /// <summary>
        /// Dataset whose ConsistencyPL table receives the imported rows.
        /// </summary>
        public Dset Dset;
        /// <summary>
        /// Written to the ID column of every imported row.
        /// </summary>
        public int projectId;
        /// <summary>
        /// Test row whose TestID and Sampleindex go into each imported row; it is also reselected
        /// in the main window's consistency list.
        /// </summary>
        public DataRowView pltestData;

        public ImportPlasticLimit(int id, DataRowView data, Dset dset)
        {
            InitializeComponent();

            projectId = id;
            Dset = dset;
            pltestData = data;
        }

        /// <summary>
        /// The selected filter, not the file's extension, picks the path. Filter 4 reads the file
        /// as comma-separated lines, and any other filter goes through ImportFromExcel. FilterIndex
        /// 2 makes the dialog open on the .xlsx filter.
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
                var fileStream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The whole file is copied into a byte array, so the importer works from a
                // MemoryStream rather than the file.
                var fileBytes = new byte[fileStream.Length];
                fileStream.Read(fileBytes, 0, (int)fileStream.Length);
                fileStream.Close();
                importGrid.Model.ImportFromExcel(new MemoryStream(fileBytes));

                int columnnr = importGrid.Model.ColumnCount;
                int rownr = importGrid.Model.RowCount;
                // Data occupies rows and columns from 1 onward, behind the header row and column,
                // so each selector maximum is the last data index.
                to.MaxValue = rownr - 1;
                CupNr.MaxValue = columnnr - 1;
                CupW.MaxValue = columnnr - 1;
                WetsoilCup.MaxValue = columnnr - 1;
                DrysoilCup.MaxValue = columnnr - 1;

                // Only with two or more data rows does "to" jump to the last one. For example,
                // RowCount 4 sets it to 3, while RowCount 2 leaves it where it was.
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

                // Starting at 1 reserves the header row and column. This first pass sizes the grid
                // before any cell is written. For example, 6 lines with up to 5 fields give
                // RowCount 7 and ColumnCount 6.
                int rowcount = 1;
                int columncount = 1;
                foreach (string ln in Functions.ReadLinesShared(dlg.FileName))
                {
                    rowcount++;
                    // The column count is taken from the widest line.
                    columncount = Math.Max(columncount, ln.Split(',').Length);
                }

                importGrid.Model.RowCount = rowcount;
                importGrid.Model.ColumnCount = columncount + 1;

                int r = 1;
                // Line n lands in row n and field k in column k + 1, stored as the raw string;
                // shorter lines leave trailing cells empty.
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
                CupNr.MaxValue = columnnr1 - 1;
                CupW.MaxValue = columnnr1 - 1;
                WetsoilCup.MaxValue = columnnr1 - 1;
                DrysoilCup.MaxValue = columnnr1 - 1;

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
        /// Style callback that leaves the model data untouched. Header row cells show their column
        /// index, header column cells show their row index, and all header cells are light blue, so
        /// the user can read off the indexes to enter.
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
            // Selector values are used directly as grid indexes, matching the header numbers.
            int rowfrom = (int)from.Value;
            int rowto = (int)to.Value;
            int CupNrt = (int)CupNr.Value;
            int CupWt = (int)CupW.Value;
            int WetsoilCupt = (int)WetsoilCup.Value;
            int DrysoilCupt = (int)DrysoilCup.Value;

            if (rowfrom > rowto)
            {
                MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }

            // All selected rows are checked before any is added, so one empty or non-numeric cell
            // shows a message, keeps the window open and adds nothing. Every column, CupNr
            // included, must parse as a double, and no range is enforced on any value.
            for (int i = rowfrom; i <= rowto; i++)
            {
                if (double.TryParse(importGrid.Model[i, CupNrt].CellValue?.ToString(), out _) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + CupNrt.ToString() + ") is not in valid format");
                    return;
                }

                if (double.TryParse(importGrid.Model[i, CupWt].CellValue?.ToString(), out _) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + CupWt.ToString() + ") is not in valid format");
                    return;
                }

                if (double.TryParse(importGrid.Model[i, WetsoilCupt].CellValue?.ToString(), out _) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + WetsoilCupt.ToString() + ") is not in valid format");
                    return;
                }


                if (double.TryParse(importGrid.Model[i, DrysoilCupt].CellValue?.ToString(), out _) == false)
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + DrysoilCupt.ToString() + ") is not in valid format");
                    return;
                }

            }

            for (int i = rowfrom; i <= rowto; i++)
            {
                string CupNrValue = importGrid.Model[i, CupNrt].CellValue.ToString();
                string CupWValue = importGrid.Model[i, CupWt].CellValue.ToString();
                string WetsoilCupValue = importGrid.Model[i, WetsoilCupt].CellValue.ToString();
                string DrysoilCupValue = importGrid.Model[i, DrysoilCupt].CellValue.ToString();

                double CupNrd = Convert.ToDouble(CupNrValue);
                double CupWd = Convert.ToDouble(CupWValue);
                double WetsoilCupd = Convert.ToDouble(WetsoilCupValue);
                double DrysoilCupd = Convert.ToDouble(DrysoilCupValue);

                // Every added row gets the same TestID and Sampleindex from the test row.
                string sampleindex = pltestData["Sampleindex"].ToString();
                int testid = (int)pltestData["TestID"];

                DataRow row = Dset.ConsistencyPL.NewRow();
                row["ID"] = projectId;
                row["TestID"] = testid;
                row["Sampleindex"] = sampleindex;
                row["CupNr"] = CupNrd;
                row["CupW"] = CupWd;
                row["CupWetSoil"] = WetsoilCupd;
                row["CupDrySoil"] = DrysoilCupd;
                Dset.ConsistencyPL.Rows.Add(row);

                // Resetting SelectedIndex first turns setting SelectedItem to the test row into a
                // real selection change, even if that row was already selected. This repeats for
                // every added row.
                foreach (Window currentWindow in Application.Current.Windows)
                {
                    if (currentWindow.GetType() == typeof(MainWindow))
                    {
                        ((currentWindow as MainWindow).ConsistencytestsListbox).SelectedIndex = -1;
                        ((currentWindow as MainWindow).ConsistencytestsListbox).SelectedItem = pltestData;
                    }
                }
            }

            // Reached only after the whole range has been added.
            Close();
        }
    }
}
