/*
 * Imports hydrometer readings: the user loads an Excel workbook or a comma-separated text file
 * into importGrid, chooses an inclusive row range and six column indexes, and each row in the
 * range becomes one row of the LabParticleHydrometer table in the shared Dset. openfile_Click
 * loads the file and limits the spinners to the grid's size, while importGrid_QueryCellInfo
 * numbers the header row and column so those indexes can be read off the grid. finish_Click checks
 * the range and parses every selected cell before adding anything, then makes the main window's
 * particle test list reselect the test and closes the window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Controls.Grid.Converter;
using Syncfusion.Windows.Tools.Controls;
using Microsoft.Win32;
using Syncfusion.Windows.Controls.Grid;
using System.Windows.Documents;

namespace Rallafen.Windows.Lab
{
    /// <summary>
    /// Interaction logic for ImportHydro.xaml
    /// </summary>
    public partial class ImportHydro
    {
        /// <summary>
        /// the test projekt database
        /// </summary>
        public Dset Dset;
        /// <summary>
        /// importversionID hydrometer
        /// </summary>
        public int projectId;
        //auswahl des veruschsdatensatzes
        public DataRowView hydrotestData;

     
        /// <summary>
        /// The id, the selected test row and the dataset are kept in fields and used by
        /// finish_Click to fill ID, TestID and Sampleindex of each new row.
        /// </summary>
        public ImportHydro(int id, DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            hydrotestData = data;
        }

        private void openfile_Click(object sender, RoutedEventArgs e)
        {

            // Filter indexes count from 1: the dialog opens on entry 2 (.xlsx), and entry 4 (.csv)
            // selects the text-file branch below.
            OpenFileDialog dialog = new OpenFileDialog
            {
                FilterIndex = 2,
                Filter =
                "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx|Table in text format(*.csv)|*.csv"
            };
            var result = dialog.ShowDialog();
            // Both .xlsx entries and the .xls entry share this branch; the chosen filter decides
            // the path, so a .csv file opened under an Excel filter still goes to ImportFromExcel.
            if (result == true && dialog.FilterIndex != 4)
            {
                // The old grid content and styles are cleared before loading, so no cell of an
                // earlier file remains.
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();
                // Reading the file fully into a byte array and closing the stream before the
                // import means the grid parses from memory; FileShare.ReadWrite allows opening a
                // file another program still has open for writing.
                FileStream filestream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] streamData = new byte[filestream.Length];
                filestream.Read(streamData, 0, (int)filestream.Length);
                filestream.Close();
                importGrid.Model.ImportFromExcel(new MemoryStream(streamData));

                // These counts include header row 0 and header column 0, so count minus one is the
                // highest data index a spinner may take.
                int Counter_cols = importGrid.Model.ColumnCount;
                int Counter_rows = importGrid.Model.RowCount;

                // The six column spinners share one cap; example: ColumnCount 8 caps Time, Temp,
                // d, Rd, W and X at column 7.
                to.MaxValue = Counter_rows - 1;
                Time.MaxValue = Counter_cols - 1;
                Temp.MaxValue = Counter_cols - 1;
                d.MaxValue = Counter_cols - 1;
                Rd.MaxValue = Counter_cols - 1;
                W.MaxValue = Counter_cols - 1;
                X.MaxValue = Counter_cols - 1;

                // With RowCount 3 or more, i.e. at least two data rows, the to spinner and its
                // text box are preset to the last row; a one-row file leaves them as they were.
                if (Counter_rows > 2)
                {
                    textto.Text = (Counter_rows - 1).ToString();
                    to.Value = Counter_rows - 1;
                }

                // Header 
                importGrid.Model.ColumnWidths[0] = 30;
                // SetRange covers rows 0 through the last and data columns 1 through the last;
                // column 0 is set separately to the narrow width for row numbers.
                importGrid.Model.RowHeights.SetRange(0, Counter_rows - 1, 25);
                importGrid.Model.ColumnWidths.SetRange(1, Counter_cols - 1, 80);
            }
            else if (result == true && dialog.FilterIndex == 4)
            {

                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();


                //excelwerte vars
                int rows = 1;
                // The first pass only counts; rows starts at 1 to leave room for the header row,
                // so a 10-line file gives a RowCount of 11. The column count is taken from the
                // widest line.
                int colsexcel = 1;

                // This first enumeration only measures the file so that RowCount and ColumnCount
                // are set before the second one writes cells; example: three lines with 4, 6 and 5
                // fields give RowCount 4 and ColumnCount 7.
                foreach (var line in Functions.ReadLinesShared(dialog.FileName))
                {
                    rows++;
                    colsexcel = Math.Max(colsexcel, line.Split(',').Length);
                }

                importGrid.Model.RowCount = rows;
                // One extra column for the header column; the widest line decides, so every field
                // lies inside ColumnCount.
                importGrid.Model.ColumnCount = colsexcel + 1;

                // gridrow starts at 1 and advances for every line, blank ones included, so grid
                // row n holds file line n; field i goes to column i+1 because column 0 holds row
                // numbers.
                int gridrow = 1;
                foreach (var line in Functions.ReadLinesShared(dialog.FileName))
                {
                    if (line.Split(',').Length != 0)
                    {
                        for (int i = 0; i < line.Split(',').Length; i++)
                        {
                            // Values are stored as the raw split strings, spaces or quotes
                            // included; they become doubles only in finish_Click.
                            importGrid.Model[gridrow, i + 1].CellValue = line.Split(',').ElementAt(i);
                        }
                    }

                    gridrow = gridrow + 1;
                }

                // The CSV branch ends with the same spinner limits, range preset and sizing as the
                // Excel branch.
                int Counter_cols = importGrid.Model.ColumnCount;
                int Counter_rows = importGrid.Model.RowCount;

                to.MaxValue = Counter_rows - 1;
                Time.MaxValue = Counter_cols - 1;
                Temp.MaxValue = Counter_cols - 1;
                d.MaxValue = Counter_cols - 1;
                Rd.MaxValue = Counter_cols - 1;
                W.MaxValue = Counter_cols - 1;
                X.MaxValue = Counter_cols - 1;

                if (Counter_rows > 2)
                {
                    textto.Text = (Counter_rows - 1).ToString();
                    to.Value = Counter_rows - 1;
                }

                // Header 
                importGrid.Model.ColumnWidths[0] = 30;
                importGrid.Model.RowHeights.SetRange(0, Counter_rows - 1, 25);
                importGrid.Model.ColumnWidths.SetRange(1, Counter_cols - 1, 80);



            }
        }

        /// <summary>
        /// The grid asks this handler for each cell's style while drawing; header values are
        /// computed here rather than stored, so they always match the current indexes.
        /// </summary>
        private void importGrid_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            if (e.Cell.RowIndex == 0)
            {
                if (e.Cell.ColumnIndex > 0)
                {
                    // Header row cells show their own column index, the value to type into Time,
                    // Temp, d, Rd, W or X.
                    e.Style.CellValue = e.Cell.ColumnIndex;
                    e.Style.Background = System.Windows.Media.Brushes.LightSkyBlue;
                }
            }

            if (e.Cell.ColumnIndex == 0)
            {
                if (e.Cell.RowIndex > 0)
                {
                    // Header column cells show their own row index, the value for from and to.
                    e.Style.CellValue = e.Cell.RowIndex;
                    e.Style.Background = System.Windows.Media.Brushes.LightSkyBlue;
                }
            }

            if (e.Cell.RowIndex == 0)
            {
                if (e.Cell.ColumnIndex == 0)
                {
                    // Cell (0,0) is coloured like the headers but left without a value.
                    e.Style.Background = System.Windows.Media.Brushes.LightSkyBlue;
                }
            }
        }

        /// <summary>
        /// All checks run before the first row is added, so a failed check leaves
        /// LabParticleHydrometer untouched and the window open.
        /// </summary>
        private void finish_Click(object sender, RoutedEventArgs e)
        {
            
            // Spinner values are cast to int to serve as grid indexes; from and to bound an
            // inclusive range.
            int from_get = (int)from.Value.Value;
            int to_get = (int)to.Value.Value;
            int Time_get = (int)Time.Value.Value;
            int Temp_get = (int)Temp.Value.Value;
            int Rd_get = (int)Rd.Value.Value;
            int d_get = (int)d.Value.Value;
            int W_get = (int)W.Value.Value;
            int X_get = (int)X.Value.Value;


            // from equal to to is accepted and imports exactly one row.
            if (from_get > to_get)
            {
                //fehlermeldung "Row to can not be lesser than Row from"
                MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }


            //teste ob die cells eine validy format haben
            for (int y = from_get; y <= to_get; y++)
            {             
                // For each row the six columns are tested in the order Time, Temp, Rd, d, W, X; an
                // empty cell gives a null string through ?. and fails like non-numeric text, and
                // only the first failure is reported before returning.
                if (double.TryParse(importGrid.Model[y, Time_get].CellValue?.ToString(), out _) != true)
                {
                    MessageBox.Show("Cell (" + y + "," + Time_get + ") is not in valid format");
                    return;
                }

                 else if (double.TryParse(importGrid.Model[y, Temp_get].CellValue?.ToString(), out _) != true)
                {
                    MessageBox.Show("Cell (" + y + "," + Temp_get + ") is not in valid format");
                    return;
                }

                else if (double.TryParse(importGrid.Model[y, Rd_get].CellValue?.ToString(), out _) != true)
                {
                    MessageBox.Show("Cell (" + y + "," + Rd_get + ") is not in valid format");
                    return;
                }

                else if (double.TryParse(importGrid.Model[y, d_get].CellValue?.ToString(), out _) != true)
                {
                    MessageBox.Show("Cell (" + y + "," + d_get + ") is not in valid format");
                    return;
                }

                else if (double.TryParse(importGrid.Model[y, W_get].CellValue?.ToString(), out _) != true)
                {
                    MessageBox.Show("Cell (" + y + "," + W_get + ") is not in valid format");
                    return;
                }


                else if (double.TryParse(importGrid.Model[y, X_get].CellValue?.ToString(), out _) != true)
                {
                    MessageBox.Show("Cell (" + y + "," + X_get + ") is not in valid format");
                    return;
                }
            }


            

                //wenn die validy format korrekt helfen
                for (int i = from_get; i <= to_get; i++)
                {

                    // ToString is called without ?. here because every cell in the range parsed in
                    // the loop above, so none is null.
                    string TimeT = importGrid.Model[i, Time_get].CellValue.ToString();
                    string TempT = importGrid.Model[i, Temp_get].CellValue.ToString();
                    string RdT = importGrid.Model[i, Rd_get].CellValue.ToString();
                    string dT = importGrid.Model[i, d_get].CellValue.ToString();
                    string wT = importGrid.Model[i,  W_get].CellValue.ToString();
                    string XT = importGrid.Model[i, X_get].CellValue.ToString();
                   
                    double TimeTconv = Convert.ToDouble(TimeT);
                    double TempTconv = Convert.ToDouble(TempT);
                    double RdTconv = Convert.ToDouble(RdT);
                    double dTconv = Convert.ToDouble(dT);
                    double wTconv = Convert.ToDouble(wT);
                    double XTconv = Convert.ToDouble(XT);


                    // Every row in the range is tagged with the Sampleindex and TestID of the test
                    // passed to the constructor, and with projectId as ID.
                    string sampleindex = hydrotestData["Sampleindex"].ToString();
                    int Testidindex = (int)hydrotestData["TestID"];

                    //tables
                    DataRow LabParticleHydrometerDataRow = Dset.LabParticleHydrometer.NewRow();
                    // Column names must match the LabParticleHydrometer schema in Dset.
                    LabParticleHydrometerDataRow["ID"] = projectId;
                    LabParticleHydrometerDataRow["TestID"] = Testidindex;
                    LabParticleHydrometerDataRow["Sampleindex"] = sampleindex;
                    LabParticleHydrometerDataRow["Time"] = TimeTconv;
                    LabParticleHydrometerDataRow["Temp"] = TempTconv;
                    LabParticleHydrometerDataRow["Rd"] = RdTconv;
                    LabParticleHydrometerDataRow["d"] = dTconv;
                    LabParticleHydrometerDataRow["W"] = wTconv;
                    LabParticleHydrometerDataRow["X"] = XTconv;

                    // Rows go only into the in-memory table; this method does not write the
                    // dataset anywhere else.
                    Dset.LabParticleHydrometer.Rows.Add(LabParticleHydrometerDataRow);

                    //reset, weil immer zurpuck gesetzt wird
                    foreach (Window window in Application.Current.Windows)
                    {
                        // Clearing the selection and then selecting the same test again makes the
                        // list box raise selection changes although the test is unchanged; this
                        // happens once per imported row, because it sits inside the loop.
                        if (window.GetType() == typeof(MainWindow))
                        {
                            (window as MainWindow).ParticletestsListbox.SelectedIndex = -1;
                            (window as MainWindow).ParticletestsListbox.SelectedItem = hydrotestData;
                        }
                    }
                }

                //fenster zumachen
                Close();
            }
        
    }
}
