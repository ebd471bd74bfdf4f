/*
 * Loads an Excel sheet or a comma-separated text file into a grid, then turns chosen grid rows
 * into SPT rows for one field test. The grid's header row and column show plain column and row
 * numbers. The user types those numbers into the row range and the depth, N1, N2 and N3 column
 * boxes. Finish checks every chosen cell first and only then adds rows to SPTTable, each tagged
 * with the project id and the field test's Name and Type. After each row is added it resets the
 * selection of the main window's SPT list.
 */
using Microsoft.Win32;
using Syncfusion.Windows.Controls.Grid.Converter;
using Syncfusion.Windows.PdfViewer;
using Syncfusion.XlsIO;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Rallafen.Windows.SPT
{
    /// <summary>
    /// Interaction logic for Import.xaml
    /// </summary>
    public partial class Import : Window
    {
        public Dset Dset;
        public int projectId;
        /// <summary>
        /// The field test record whose Name and Type are copied into every imported row; it is also
        /// reselected in the main window's list.
        /// </summary>
        public System.Data.DataRowView  fieldtestData;
        public Import(int id, System.Data.DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            fieldtestData = data;
        }



        private void openfile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog opf = new OpenFileDialog();
            // FilterIndex is 1-based, so 2 preselects the .xlsx filter. After the dialog it holds
            // the filter the user left selected, and that, not the file's extension, picks the
            // branch below: 4 means CSV.
            opf.FilterIndex = 2;

            opf.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx|Table in text format(*.csv)|*.csv";
            Nullable<bool> result = opf.ShowDialog();

            if (result == true && opf.FilterIndex != 4)
            {
                // Clears styles and data from any earlier import so old cells don't show through
                // the new file.
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();

                // FileShare.ReadWrite lets a file still open in another program be read. The bytes
                // are copied to memory so the file handle is closed before the grid parses them.
                FileStream fileStream = new FileStream(opf.FileName, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] fileBytes = new byte[fileStream.Length];
                fileStream.Read(fileBytes, 0, (int)fileStream.Length);
                fileStream.Close();
                importGrid.Model.ImportFromExcel(new MemoryStream(fileBytes));




                // Row 0 and column 0 are headers, so the limits below are the last data row and
                // the last data column.
                int colcount = importGrid.Model.ColumnCount;
                int rowcount = importGrid.Model.RowCount;
                to.MaxValue = rowcount - 1;
                depth.MaxValue = colcount - 1;
                N1.MaxValue = colcount - 1;
                N2.MaxValue = colcount - 1;
                N3.MaxValue = colcount - 1;
                // With only one data row the to box keeps its earlier value.
                if (rowcount > 2)
                {
                    textto.Text = (rowcount - 1).ToString();
                    to.Value = rowcount - 1;
                }

                importGrid.Model.ColumnWidths[0] = 30;

                // Sets every row, header included, to height 25 and every data column to width 80.
                importGrid.Model.RowHeights.SetRange(0, rowcount - 1, 25);
                importGrid.Model.ColumnWidths.SetRange(1, colcount - 1, 80);
                return;
            }
            else if (result == true && opf.FilterIndex == 4)
            {
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();
                // First pass sizes the grid. rows starts at 1 for the header row, so 3 lines give
                // RowCount 4. columns ends as the field count of the widest line, and one column is
                // added for the row header: "a,b,c" gives ColumnCount 4.
                int rows = 1;
                // Both counters start at 1: rows for the header row, columns so an empty file
                // still gets one data column.
                int columns = 1;

                foreach (string line in Functions.ReadLinesShared(opf.FileName))
                {
                    rows = rows + 1;
                    columns = Math.Max(columns, line.Split(',').Length);
                }
                importGrid.Model.RowCount = rows;
                importGrid.Model.ColumnCount = columns + 1;
                // Data starts at row 1, below the header row.
                int row = 1;
                foreach (string line in Functions.ReadLinesShared(opf.FileName))
                {
                    
                    // Split always returns at least one field, so an empty line writes an empty
                    // value into column 1.
                    if (line.Split(',').Length > 0)
                    {
                        for (int i = 0; i < line.Split(',').Length; i++)
                        {
                            
                            importGrid.Model[row, i+1].CellValue = line.Split(',').ElementAt(i);
                        }
                    }

                    row = row + 1;
                }


                // For a 3-line file whose widest line is "a,b,c", rowcount is 4 and colcount is 4.
                // That gives to.MaxValue 3, to.Value 3, and column limits of 3.
                int colcount = importGrid.Model.ColumnCount;
                int rowcount = importGrid.Model.RowCount;
                to.MaxValue = rowcount - 1;
                depth.MaxValue = colcount - 1;
                N1.MaxValue = colcount - 1;
                N2.MaxValue = colcount - 1;
                N3.MaxValue = colcount - 1;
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
        /// The grid asks for each cell's style as it draws. Row 0 shows column numbers and column 0
        /// shows row numbers, which are exactly the values the user enters in the boxes; the corner
        /// cell gets only the color.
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
            // All six values are grid indexes as shown in the headers, not positions in the source
            // file.
            int rowfrom = (int)from.Value;
            int rowto = (int)to.Value;
            int depthcolumn = (int)depth.Value;
            int n1column = (int)N1.Value;
            int n2column = (int)N2.Value;
            int n3column = (int)N3.Value;
            // Equal from and to is allowed and imports a single row.
            if (rowfrom > rowto)
            {
                MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }
            else
            {
                // First pass only checks: every chosen cell must parse before any row is added, so
                // one bad cell stops the import with nothing added. An empty cell gives a null
                // CellValue, and the ?. turns that into a failed parse rather than an exception.
                for (int i = rowfrom; i <= rowto; i++)
                {
                    double depthValue;
                    bool depthValid = double.TryParse(importGrid.Model[i, depthcolumn].CellValue?.ToString(), out depthValue);
                    if (depthValid == false)
                    {
                        MessageBox.Show("Cell (" + i.ToString() + "," + depthcolumn.ToString() + ") is not in valid format");
                        return;
                    }
                    int n1Value;
                    bool n1Valid = int.TryParse(importGrid.Model[i, n1column].CellValue?.ToString(), out n1Value);
                    if (n1Valid == false)
                    {
                        MessageBox.Show("Cell (" + i.ToString() + "," + n1column.ToString() + ") is not in valid format");
                        return;
                    }
                    int n2Value;
                    bool n2Valid = int.TryParse(importGrid.Model[i, n2column].CellValue?.ToString(), out n2Value);
                    if (n2Valid == false)
                    {
                        MessageBox.Show("Cell (" + i.ToString() + "," + n2column.ToString() + ") is not in valid format");
                        return;
                    }
                    int n3Value;
                    bool n3Valid = int.TryParse(importGrid.Model[i, n3column].CellValue?.ToString(), out n3Value);
                    if (n3Valid == false)
                    {
                        MessageBox.Show("Cell (" + i.ToString() + "," + n3column.ToString() + ") is not in valid format");
                        return;
                    }

                }

                // Second pass adds the rows. Convert uses the same current-culture number parsing
                // as the TryParse calls above, so values that passed there parse the same here.
                for (int i = rowfrom; i <= rowto; i++)
                {
                    double depthValue = Convert.ToDouble(importGrid.Model[i, depthcolumn].CellValue.ToString());
                    int n1Value = Convert.ToInt32(importGrid.Model[i, n1column].CellValue.ToString());
                    int n2Value = Convert.ToInt32(importGrid.Model[i, n2column].CellValue.ToString());
                    int n3Value = Convert.ToInt32(importGrid.Model[i, n3column].CellValue.ToString());
                    string fieldtestname = fieldtestData["Name"].ToString();
                    string type = fieldtestData["Type"].ToString();
                    System.Data.DataRow newrow = Dset.SPTTable.NewRow();
                    newrow["ID"] = projectId;
                    newrow["Type"] = type;
                    newrow["Fieldtestname"] = fieldtestname;
                    newrow["Depth"] = depthValue;
                    newrow["N1"] = n1Value;
                    newrow["N2"] = n2Value;
                    newrow["N3"] = n3Value;
                    // Stored as an empty string rather than left null.
                    newrow["Sampleindex"] = "";

                    Dset.SPTTable.Rows.Add(newrow);

                    // Runs once per imported row. Clearing the index first makes setting
                    // SelectedItem a real change even when this field test was already selected,
                    // so the list raises SelectionChanged.
                    foreach (Window item in System.Windows.Application.Current.Windows)
                    {
                        if (item.GetType() == typeof(Rallafen.MainWindow))
                        {
                            ((Rallafen.MainWindow)item).spttestlist.SelectedIndex = -1;
                            ((Rallafen.MainWindow)item).spttestlist.SelectedItem = fieldtestData;
                        }
                    }
                }
                // Reached only after every row is added; a failed check returned earlier and left
                // the window open.
                Close();
            }
        }
    }


}
