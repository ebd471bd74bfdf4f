/*
 * Imports liquid-limit readings from an .xls/.xlsx workbook or a comma-separated text file into
 * the ConsistencyLL table. openfile_Click loads the file into importGrid and limits the pickers to
 * the grid's size. The user then picks a row range plus five columns: blows or penetration, cup
 * number, cup weight, cup with wet soil and cup with dry soil. finish_Click parses every chosen
 * cell and only then adds one row per grid row, tagged with the project id and the test's TestID
 * and Sampleindex. Finally it reselects the test in the main window's consistency test list and
 * closes.
 */
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.IO;
using System.Data;
using Microsoft.Win32;
using Syncfusion.Windows.Controls.Grid.Converter;
using Syncfusion.Windows.Controls.Grid;
using Syncfusion.XlsIO.Implementation.XmlSerialization;
using Syncfusion.Windows.Controls.Cells;

namespace Rallafen.Windows.Lab
{
    /// <summary>
    /// Interaction logic for ImportLiquidLimit.xaml
    /// </summary>
    public partial class ImportLiquidLimit : Window
    {
        /// <summary>
        /// Holds the ConsistencyLL table that finish_Click appends to.
        /// </summary>
        public Dset Dset;
        /// <summary>
        /// Stored as ID on each added ConsistencyLL row.
        /// </summary>
        public int projectId;
        /// <summary>
        /// Liquid-limit test the readings belong to. It must contain Sampleindex and an int TestID,
        /// and it is the item reselected in the consistency test list after import.
        /// </summary>
        public DataRowView lltestData;

        public ImportLiquidLimit(int id, DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            this.Dset = dset;
            lltestData = data;
        }

        private void openfile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The filter list is 1-based: 1 is .xls, 2 and 3 are .xlsx, and 4 is .csv. The dialog
            // opens on 2.
            openFileDialog.FilterIndex = 2;
            openFileDialog.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx|Table in text format(*.csv)|*.csv";

            bool? result = openFileDialog.ShowDialog();

            // Only the filter chosen in the dialog decides the reader, so the file extension plays
            // no part in picking the branch.
            if (result == true && openFileDialog.FilterIndex != 4)
            {
                // Resets the grid before loading, so no values or styles survive from an earlier
                // import.
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();

                // The workbook is read fully into a byte array with shared read-write access and
                // the handle is released before parsing, so a file open elsewhere can still be
                // loaded.
                FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                byte[] fileBytes = new byte[fileStream.Length];
                fileStream.Read(fileBytes, 0, (int)fileStream.Length);
                fileStream.Close();
                // ImportFromExcel sets RowCount and ColumnCount, which the picker limits below are
                // taken from.
                importGrid.Model.ImportFromExcel(new MemoryStream(fileBytes));

                int ColumnsCount = importGrid.Model.ColumnCount;
                int RowsCount = importGrid.Model.RowCount;

                // The largest usable index is one less than the count because index 0 is the
                // header row or column drawn by importGrid_QueryCellInfo. For example, ColumnCount
                // 6 lets the pickers reach column 5.
                to.MaxValue = RowsCount - 1;

                Blow.MaxValue = ColumnsCount - 1;
                CupNr.MaxValue = ColumnsCount - 1;
                CupW.MaxValue = ColumnsCount - 1;
                WetsoilCup.MaxValue = ColumnsCount - 1;
                DrysoilCup.MaxValue = ColumnsCount - 1;

                // The end of the range is filled in only when the grid has more than one data row;
                // otherwise "to" keeps its previous value.
                if (RowsCount > 2)
                {
                    textto.Text = (RowsCount - 1).ToString();
                    to.Value = RowsCount - 1;
                }
                // Row heights are set from 0 and column widths from 1, because column 0 gets its
                // own narrower width on the line before.
                importGrid.Model.ColumnWidths[0] = 30;
                importGrid.Model.RowHeights.SetRange(0, (RowsCount - 1), 25);
                importGrid.Model.ColumnWidths.SetRange(1, (ColumnsCount - 1), 80);

            }
            else if (result == true && openFileDialog.FilterIndex == 4)
            {
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();

                // Starting at 1 reserves grid row 0 for the header, so a 7-line file gives
                // RowCount 8.
                int rowCount = 1;
                int colCount = 1;

                // Reads the file once just to find the line count and the widest line.
                foreach (string line in Functions.ReadLinesShared(openFileDialog.FileName))
                {
                    rowCount++;
                    // The column count comes from the widest line, so no field indexes past
                    // ColumnCount.
                    colCount = Math.Max(colCount, line.Split(',').Length);
                }
                importGrid.Model.RowCount = rowCount;
                // The +1 adds header column 0 in front of the data columns.
                importGrid.Model.ColumnCount = colCount + 1;

                int gridrow = 1;

                // Reads the file a second time to fill the now-sized grid. Lines with fewer fields
                // than the widest leave their trailing cells empty, and those cells then fail
                // validation in finish_Click if chosen.
                foreach (string line in Functions.ReadLinesShared(openFileDialog.FileName))
                {
                    if (line.Split(',').Length != 0)
                    {
                        for (int i = 0; i < line.Split(',').Length; i++)
                        {
                            // Field i of a line lands in column i + 1, so the first field sits
                            // under header number 1.
                            importGrid.Model[gridrow, i + 1].CellValue = line.Split(',').ElementAt(i);
                        }
                    }
                    gridrow++;
                }

                int ColumnsCount = importGrid.Model.ColumnCount;
                int RowsCount = importGrid.Model.RowCount;

                to.MaxValue = RowsCount - 1;

                Blow.MaxValue = ColumnsCount - 1;
                CupNr.MaxValue = ColumnsCount - 1;
                CupW.MaxValue = ColumnsCount - 1;
                WetsoilCup.MaxValue = ColumnsCount - 1;
                DrysoilCup.MaxValue = ColumnsCount - 1;

                if (RowsCount > 2)
                {
                    textto.Text = (RowsCount - 1).ToString();
                    to.Value = RowsCount - 1;
                }
                importGrid.Model.ColumnWidths[0] = 30;
                importGrid.Model.RowHeights.SetRange(0, (RowsCount - 1), 25);
                importGrid.Model.ColumnWidths.SetRange(1, (ColumnsCount - 1), 80);
            }
        }
        /// <summary>
        /// Header values are produced on request: row 0 shows each column's index and column 0
        /// shows each row's index. The user reads these numbers to fill the pickers, and the
        /// top-left corner is only coloured.
        /// </summary>
        private void importGrid_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            if (e.Cell.RowIndex == 0)
            {
                if (e.Cell.ColumnIndex > 0)
                {
                    e.Style.CellValue = e.Cell.ColumnIndex;
                    e.Style.Background = Brushes.LightSkyBlue;
                }
            }
            if (e.Cell.ColumnIndex == 0)
            {
                if (e.Cell.RowIndex > 0)
                {
                    e.Style.CellValue = e.Cell.RowIndex;
                    e.Style.Background = Brushes.LightSkyBlue;
                }
            }
            if (e.Cell.RowIndex == 0)
            {
                if (e.Cell.ColumnIndex == 0)
                {
                    e.Style.Background = Brushes.LightSkyBlue;
                }
            }
        }

        /// <summary>
        /// Reads the rows from..to using five chosen columns and adds one ConsistencyLL row per
        /// grid row. The picker boxes never hold null (a cleared box reads 0), so .Value.Value
        /// does not throw.
        /// </summary>
        private void finish_Click(object sender, RoutedEventArgs e)
        {
            // Each picker value is used directly as a grid index, matching the numbers in the
            // headers.
            int RowFrom = (int)from.Value.Value;
            int RowTo = (int)to.Value.Value;
            int ColumnBlow = (int)Blow.Value.Value;
            int ColumnCupNr = (int)CupNr.Value.Value;
            int ColumnCupW = (int)CupW.Value.Value;
            int ColumnWetsoilCup = (int)WetsoilCup.Value.Value;
            int ColumnDrysoilCup = (int)DrysoilCup.Value.Value;


            // A reversed range is rejected with a message and nothing is added; the window stays
            // open.
            if (RowFrom > RowTo)
            {
                MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }

            // Every cell of the five chosen columns in the range must parse as a double, and cup
            // number is checked numerically too. The first failure shows the cell's row and column
            // and ends the method, so either all rows are imported or none.
            for (int i = RowFrom; i <= RowTo; i++)
            {
                if (!double.TryParse(importGrid.Model[i, ColumnBlow].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + ColumnBlow.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse(importGrid.Model[i, ColumnCupNr].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + ColumnCupNr.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse(importGrid.Model[i, ColumnCupW].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + ColumnCupW.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse(importGrid.Model[i, ColumnWetsoilCup].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + ColumnWetsoilCup.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse(importGrid.Model[i, ColumnDrysoilCup].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + ColumnDrysoilCup.ToString() + ") is not in valid format");
                    return;
                }
            }
            // Safe to convert here because the loop above has already parsed each of these cells.
            for (int i = RowFrom; i <= RowTo; i++)
            {
                string BlowText = importGrid.Model[i, ColumnBlow].CellValue.ToString();
                string CupNrText = importGrid.Model[i, ColumnCupNr].CellValue.ToString();
                string CupWText = importGrid.Model[i, ColumnCupW].CellValue.ToString();
                string WetsoilCupText = importGrid.Model[i, ColumnWetsoilCup].CellValue.ToString();
                string DrysoilCupText = importGrid.Model[i, ColumnDrysoilCup].CellValue.ToString();


                double BlowValue = Convert.ToDouble(BlowText);
                // Cup number is stored as a double, like the other readings.
                double CupNrValue = Convert.ToDouble(CupNrText);
                double CupWValue = Convert.ToDouble(CupWText);
                double WetsoilCupValue = Convert.ToDouble(WetsoilCupText);
                double DrysoilCupValue = Convert.ToDouble(DrysoilCupText);

                string IndexSample = lltestData["Sampleindex"].ToString();

                int testid = (int)lltestData["TestID"];


                // The picker names map to table columns: wet soil to CupWetSoil, dry soil to
                // CupDrySoil and blows to BlowOrPene.
                DataRow row = Dset.ConsistencyLL.NewRow();
                row["ID"] = projectId;
                row["TestID"] = testid;
                row["Sampleindex"] = IndexSample;
                row["CupNr"] = CupNrValue;
                row["CupW"] = CupWValue;
                row["CupWetSoil"] = WetsoilCupValue;
                row["CupDrySoil"] = DrysoilCupValue;
                row["BlowOrPene"] = BlowValue;

                // Rows go straight into the in-memory table, one per grid row from RowFrom to
                // RowTo inclusive.
                Dset.ConsistencyLL.Rows.Add(row);

                // Inside the row loop, so the selection reset repeats for each added row. Setting
                // SelectedIndex to -1 before SelectedItem makes the list box register a change
                // even when lltestData was already selected.
                foreach (Window window in Application.Current.Windows)
                {

                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).ConsistencytestsListbox.SelectedIndex = -1;
                        (window as MainWindow).ConsistencytestsListbox.SelectedItem = lltestData;

                    }
                }
            }
            // Only reached when validation passed and all rows were added.
            this.Close();
        }

    }
}
