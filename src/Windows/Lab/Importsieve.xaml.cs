/*
 * Loads an Excel workbook or CSV file into importGrid, then copies a chosen row range of two
 * columns, sieve opening and retained weight, into Dset.LabParticleSieves under the sieve test
 * passed in. openfile_Click fills and sizes the grid and bounds the row and column spinners.
 * importGrid_QueryCellInfo shows the row and column numbers those spinners refer to. finish_Click
 * validates the whole range, adds one row per grid row, re-selects the test in the main window's
 * particle list and closes.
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
    public partial class ImportSieve : Window
    {
        public Dset Dset;
        public int projectId;
        /// <summary>
        /// Sieve test row whose TestID and Sampleindex are copied into every imported row.
        /// </summary>
        public System.Data.DataRowView sievetestData;
        public ImportSieve(int id, System.Data.DataRowView data, Dset dset)
        {
            InitializeComponent();
            this.projectId = id;
            this.Dset = dset;
            this.sievetestData = data;
        }

        /// <summary>
        /// The parser is chosen by the filter the user ended on in the dialog, not by the file's
        /// extension: filter 4 reads text, and the other three go through ImportFromExcel.
        /// </summary>
        private void openfile_Click(object sender, RoutedEventArgs e)
        {


            Microsoft.Win32.OpenFileDialog opendialog = new Microsoft.Win32.OpenFileDialog();
            opendialog.FilterIndex = 2;
            opendialog.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx|Table in text format(*.csv)|*.csv";
            if (opendialog.ShowDialog() == true)
            {
                if (opendialog.FilterIndex != 4)
                {
                    importGrid.Model.VolatileCellStyles.Clear();
                    importGrid.Model.Data.Clear();
                    importGrid.InvalidateCells();

                    // Reading into a buffer and closing the stream before import means the grid
                    // works from memory and the file handle is released right away.
                    FileStream FS = new FileStream(opendialog.FileName, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] buffer = new byte[FS.Length];
                    FS.Read(buffer, 0, (int)FS.Length);
                    FS.Close();
                    importGrid.Model.ImportFromExcel(new System.IO.MemoryStream(buffer));

                    // Row 0 and column 0 are header cells drawn in importGrid_QueryCellInfo, so
                    // data runs from 1 to Count-1; the spinner limits below use that range.
                    int columncount = importGrid.Model.ColumnCount;
                    int rowcount = importGrid.Model.RowCount;
                    to.MaxValue = rowcount-1;
                    Sieve.MaxValue = columncount-1;
                    Retained.MaxValue=columncount-1;
                     // With fewer than two data rows the row-to spinner keeps its previous value;
                     // otherwise it jumps to the last row, so RowCount 10 gives 9.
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
                    // Starting at 1 leaves room for header row 0, so RowCount ends as the line
                    // count plus one.
                    int itemrow = 1;
                    int itemcol = 1;

                    foreach (string line in Functions.ReadLinesShared(opendialog.FileName))
                    {

                        ++itemrow;
                        // The largest field count is kept, so the column count follows the
                        // widest line; a file whose widest line is "a,b" gets ColumnCount 3
                        // (header column plus 2).
                        itemcol = Math.Max(itemcol, line.Split(',').Length);
                    }
                    importGrid.Model.RowCount = itemrow;
                    importGrid.Model.ColumnCount = itemcol + 1;

                    int gridrow;
                    gridrow = 1;
                    // The file is read a second time because the grid must be sized before cells
                    // are written; gridrow starts at 1 to skip the header row.
                    foreach (string line in Functions.ReadLinesShared(opendialog.FileName))
                    {
                        // Lines are split on commas only, so quoted fields containing commas are
                        // split as well. An empty line leaves one empty cell in column 1.
                        if (line.Split(',').Length != 0)
                        {
                            for (int k = 0; k < line.Split(',').Length; k++)
                            {
                                importGrid.Model[gridrow, k + 1].CellValue = line.Split(',').ElementAt(k);
                            }

                        }
                        gridrow++;
                    }

                    int columncount = importGrid.Model.ColumnCount;
                    int rowcount = importGrid.Model.RowCount;
                    to.MaxValue = rowcount-1;
                    Sieve.MaxValue = columncount-1;
                    Retained.MaxValue=columncount-1;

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
        /// Header cells get their number and colour each time they are queried for display, not
        /// from stored data; the corner cell is only coloured.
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
        /// Copies rows rowfrom..rowto of the chosen sieve and retained columns into LabParticleSieves,
        /// tagged with this window's ID and the test's TestID and Sampleindex.
        /// </summary>
        private void finish_Click(object sender, RoutedEventArgs e)
        {
            // Spinner values are grid indexes as shown in the headers; from must not exceed to,
            // which is checked next.
            int rowfrom = Convert.ToInt32(from.Value.Value);
            int rowto = Convert.ToInt32(to.Value.Value);
            int sievecolumn = Convert.ToInt32(Sieve.Value.Value);
            int retainedcolumn = Convert.ToInt32(Retained.Value.Value);
             if (rowfrom>rowto)
            { System.Windows.MessageBox.Show("Row to can not be lesser than Row from");
                return;}
            
            // Both columns of every row in range are validated before any row is added. One bad
            // cell aborts the whole import, including a null cell, which Convert.ToString turns
            // into empty text.
            for (int i=rowfrom;i<=rowto;i++)
            {
                if (!double.TryParse(Convert.ToString(importGrid.Model[i, sievecolumn].CellValue), out _))
                { System.Windows.MessageBox.Show("Cell ("+i.ToString()+","+sievecolumn.ToString()+") is not in valid format"); return;}
                if (!double.TryParse(Convert.ToString(importGrid.Model[i, retainedcolumn].CellValue), out _))
                { System.Windows.MessageBox.Show("Cell ("+i.ToString()+","+retainedcolumn.ToString()+") is not in valid format"); return;}
            }

            for (int i = rowfrom; i <= rowto; i++)
            {
                string sievetext= importGrid.Model[i, sievecolumn].CellValue.ToString();
                string retainedtext = importGrid.Model[i, retainedcolumn].CellValue.ToString();
                double sievevalue = Convert.ToDouble(sievetext);
                double retainedvalue = Convert.ToDouble(retainedtext);
                // TestID and Sampleindex come from the same test row on every pass, so all
                // imported rows share them.
                string sampleindex = sievetestData["Sampleindex"].ToString();
                int testid = (int)sievetestData["TestID"];
                System.Data.DataRow row = this.Dset.LabParticleSieves.NewRow();
                {
                    row["ID"] = projectId;
                    row["TestID"] = testid;
                    row["Sampleindex"] = sampleindex;
                    row["SieveO"] = sievevalue;
                    row["RetainedW"] = retainedvalue;

                }
                this.Dset.LabParticleSieves.Rows.Add(row);


                // The particle list is cleared and re-selected to the test after each row,
                // producing a new selection of the same item.
                foreach (Window window in System.Windows.Application.Current.Windows)

                {
                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).ParticletestsListbox.SelectedIndex = -1;
                        (window as MainWindow).ParticletestsListbox.SelectedItem = sievetestData;
                    }
                }

            }
            // Close is reached only when the whole range was added; earlier returns leave the
            // window open.
            Close();
        }
    }
}
