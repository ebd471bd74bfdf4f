/*
 * Loads a spreadsheet or CSV file into importGrid, lets the user pick a row range and four columns
 * by their displayed numbers, and copies those cells as water-content rows into
 * Dset.ConsistencyWaterC for the given test. openfile_Click fills the grid and sets the upper
 * limits of the row and column spinners. importGrid_QueryCellInfo paints the row and column
 * numbers the user picks by. finish_Click checks that every chosen cell is numeric before adding
 * any row, then adds one row per grid row, re-selects the test in the main window and closes.
 */
using Syncfusion.Windows.Controls.Grid;
using Syncfusion.Windows.Controls.Grid.Converter;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Rallafen.Windows.Lab
{
    public partial class ImportWaterContent : Window
    {
        /// <summary>
        /// Dataset passed in by the caller; imported rows are added to its ConsistencyWaterC table.
        /// </summary>
        public Dset Dset;
        public int projectId;
        /// <summary>
        /// Test row whose TestID and Sampleindex tag every imported row; it is also re-selected in
        /// the main window after each added row.
        /// </summary>
        public System.Data.DataRowView wctestData;
        public ImportWaterContent(int id, System.Data.DataRowView data, Dset dset)
        {
            InitializeComponent();
            this.projectId = id;
            this.Dset = dset;
            this.wctestData = data;
        }

        private void openfile_Click(object sender, RoutedEventArgs e)
        {


            Microsoft.Win32.OpenFileDialog opendialog = new Microsoft.Win32.OpenFileDialog();
            // FilterIndex is 1-based, so 2 preselects the first xlsx entry. The index read back
            // after ShowDialog is the filter the user ended on, and 4 (csv) is the only one parsed
            // as text.
            opendialog.FilterIndex = 2;
            opendialog.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx|Table in text format(*.csv)|*.csv";
            if (opendialog.ShowDialog() == true)
            {
                if (opendialog.FilterIndex != 4)
                {
                    // Earlier contents and cell styles are cleared first, so a second import
                    // starts from an empty grid.
                    importGrid.Model.VolatileCellStyles.Clear();
                    importGrid.Model.Data.Clear();
                    importGrid.InvalidateCells();

                    // The whole file is read into memory with FileShare.ReadWrite, so a workbook
                    // still open in another program can usually be read. The grid then imports
                    // from the in-memory copy.
                    FileStream FS = new FileStream(opendialog.FileName, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] buffer = new byte[FS.Length];
                    FS.Read(buffer, 0, (int)FS.Length);
                    FS.Close();
                    importGrid.Model.ImportFromExcel(new System.IO.MemoryStream(buffer));

                    int columncount = importGrid.Model.ColumnCount;
                    int rowcount = importGrid.Model.RowCount;
                    // Spinner limits follow the grid size: data sits in rows 1..RowCount-1 and
                    // columns 1..ColumnCount-1, with row 0 and column 0 being the number headers.
                    to.MaxValue = rowcount-1;
                    CupNr.MaxValue = columncount-1;
                    CupW.MaxValue=columncount-1;
                    WetsoilCup.MaxValue=columncount-1;
                    DrysoilCup.MaxValue=columncount-1;


                     // The row-to spinner moves to the last data row only when there are at least
                     // two data rows. With RowCount 5 it becomes 4; with RowCount 2 it keeps its
                     // previous value.
                     if (rowcount>2)
                    {
                        textto.Text = (rowcount-1).ToString();
                      to.Value = (rowcount-1);
                    }
                    
                   
                    importGrid.Model.ColumnWidths[0] = 30;
                    importGrid.Model.RowHeights.SetRange(0, rowcount-1, 25);
                    importGrid.Model.ColumnWidths.SetRange(1, columncount-1, 80);
                }
                else if (opendialog.FilterIndex == 4)
                {

                    importGrid.Model.VolatileCellStyles.Clear();
                    importGrid.Model.Data.Clear();
                    importGrid.InvalidateCells();
                    // itemrow starts at 1 for the header row and gains one per line, so a 3-line
                    // file gives RowCount 4 with data in rows 1 to 3.
                    int itemrow = 1;
                    int itemcol = 1;

                    foreach (string line in Functions.ReadLinesShared(opendialog.FileName))
                    {

                        ++itemrow;
                        // The column count is taken from the widest line; a widest line "1,2,3,4"
                        // gives ColumnCount 5 including header column 0.
                        itemcol = Math.Max(itemcol, line.Split(',').Length);
                    }
                    importGrid.Model.RowCount = itemrow;
                    importGrid.Model.ColumnCount = itemcol + 1;

                    int gridrow;
                    gridrow = 1;
                    // Second pass over the file, after sizing; gridrow starts at 1 so line n lands in
                    // grid row n.
                    foreach (string line in Functions.ReadLinesShared(opendialog.FileName))
                    {
                        if (line.Split(',').Length != 0)
                        {
                            for (int k = 0; k < line.Split(',').Length; k++)
                            {
                                // Each field is stored as the raw string; numeric checks happen
                                // only in finish_Click.
                                importGrid.Model[gridrow, k + 1].CellValue = line.Split(',').ElementAt(k);
                            }

                        }
                        gridrow++;
                    }

                    int columncount = importGrid.Model.ColumnCount;
                    int rowcount = importGrid.Model.RowCount;
                    to.MaxValue = rowcount-1;
                     CupNr.MaxValue = columncount-1;
                    CupW.MaxValue=columncount-1;
                    WetsoilCup.MaxValue=columncount-1;
                    DrysoilCup.MaxValue=columncount-1;



                     if (rowcount>2)
                    {
                        textto.Text = (rowcount-1).ToString();
                      to.Value = (rowcount-1);
                    }

                    importGrid.Model.ColumnWidths[0] = 30;
                    importGrid.Model.RowHeights.SetRange(0, rowcount-1, 25);
                    importGrid.Model.ColumnWidths.SetRange(1, columncount-1, 80);

                }
            }
        }

        /// <summary>
        /// Draws the headers on demand. Row 0 shows each column's index and column 0 each row's
        /// index, which are the numbers the spinners refer to; the corner cell is only coloured.
        /// </summary>
        private void importGrid_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            if (e.Cell.RowIndex == 0)
                if (e.Cell.ColumnIndex > 0)
                { e.Style.CellValue = (e.Cell.ColumnIndex); e.Style.Background = Brushes.LightSkyBlue; };
            if (e.Cell.ColumnIndex == 0)
                if (e.Cell.RowIndex > 0)
                { e.Style.CellValue = (e.Cell.RowIndex); e.Style.Background = Brushes.LightSkyBlue; };
            if (e.Cell.RowIndex == 0)
                if (e.Cell.ColumnIndex == 0)
                { e.Style.Background = Brushes.LightSkyBlue; };
        }

        /// <summary>
        /// Copies rows rowfrom..rowto of four chosen columns into ConsistencyWaterC, with this window's ID
        /// and the test's TestID and Sampleindex.
        /// </summary>
        private void finish_Click(object sender, RoutedEventArgs e)
        {
            // All six spinner values are grid indexes that match the numbers shown in the headers.
            int rowfrom = Convert.ToInt32(from.Value.Value);
            int rowto = Convert.ToInt32(to.Value.Value);
            int cupnrcolumn = Convert.ToInt32(CupNr.Value.Value);
            int cupwcolumn = Convert.ToInt32(CupW.Value.Value);
            int wetsoilcolumn = Convert.ToInt32(WetsoilCup.Value.Value);
            int drysoilcolumn = Convert.ToInt32(DrysoilCup.Value.Value);


            
             if (rowfrom>rowto)
            { System.Windows.MessageBox.Show("Row to can not be lesser than Row from");
                return;}
            
            // A first pass checks every chosen cell before anything is added, so a bad cell stops
            // the import with nothing written. Convert.ToString turns a null cell into an empty
            // string, which fails TryParse here instead of reaching the ToString call in the
            // second pass.
            for (int i=rowfrom;i<=rowto;i++)
            {
                if (!double.TryParse(Convert.ToString(importGrid.Model[i, cupnrcolumn].CellValue), out _))
                { System.Windows.MessageBox.Show("Cell ("+i.ToString()+","+cupnrcolumn.ToString()+") is not in valid format"); return;}
                if (!double.TryParse(Convert.ToString(importGrid.Model[i, cupwcolumn].CellValue), out _))
                { System.Windows.MessageBox.Show("Cell ("+i.ToString()+","+cupwcolumn.ToString()+") is not in valid format"); return;}
                if (!double.TryParse(Convert.ToString(importGrid.Model[i, wetsoilcolumn].CellValue), out _))
                { System.Windows.MessageBox.Show("Cell ("+i.ToString()+","+wetsoilcolumn.ToString()+") is not in valid format"); return;}
                if (!double.TryParse(Convert.ToString(importGrid.Model[i, drysoilcolumn].CellValue), out _))
                { System.Windows.MessageBox.Show("Cell ("+i.ToString()+","+drysoilcolumn.ToString()+") is not in valid format"); return;}
               
            }

            for (int i = rowfrom; i <= rowto; i++)
            {
                string cupnrtext= importGrid.Model[i, cupnrcolumn].CellValue.ToString();
                string cupwtext = importGrid.Model[i, cupwcolumn].CellValue.ToString();
                 string wetsoiltext = importGrid.Model[i, wetsoilcolumn].CellValue.ToString();
                string drysoiltext = importGrid.Model[i, drysoilcolumn].CellValue.ToString();
                double cupnrvalue = Convert.ToDouble(cupnrtext);
                double cupwvalue = Convert.ToDouble(cupwtext);
                double wetsoilvalue = Convert.ToDouble(wetsoiltext);
                double drysoilvalue = Convert.ToDouble(drysoiltext);
                 string sampleindex = wctestData["Sampleindex"].ToString();
                int testid = (int)wctestData["TestID"];
                System.Data.DataRow row = this.Dset.ConsistencyWaterC.NewRow();
                {
                    row["ID"] = projectId;
                    row["TestID"] = testid;
                    row["Sampleindex"] = sampleindex;
                    row["CupNr"] = cupnrvalue;
                    row["CupW"] = cupwvalue;
                    row["CupWetSoil"] = wetsoilvalue;
                    row["CupDrySoil"] = drysoilvalue;
                }
                this.Dset.ConsistencyWaterC.Rows.Add(row);

                // The main window's consistency list is cleared and set back to the test after
                // each added row, forcing a new selection of the same item.
                foreach (Window window in System.Windows.Application.Current.Windows)

                {
                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).ConsistencytestsListbox.SelectedIndex = -1;
                        (window as MainWindow).ConsistencytestsListbox.SelectedItem = wctestData;
                    }
                }

            }
            // Close is reached only after all rows were added; a range or format error returns
            // earlier and leaves the window open for correction.
            Close();
        }
    }
}
