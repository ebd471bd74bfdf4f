/*
 * Imports cone penetration test readings for one field test from an Excel or CSV file. The file is
 * first loaded into a preview grid whose row 0 and column 0 show index numbers. The user picks a
 * row range and the columns holding depth, qc, fs and u2 by those numbers. On finish every chosen
 * cell is checked as a number before any CPTTable row is added. After each added row the field
 * test's Depth is reset to its deepest reading and the main window's CPT list is re-selected.
 */
using Microsoft.Win32;
using Syncfusion.Windows.Controls.Grid.Converter;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;


namespace Rallafen.Windows.CPT
{
    public partial class ImportCPT : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView fieldtestData;
        public ImportCPT(int id, DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            fieldtestData = data;
        }
        private void openfile_Click(object sender, RoutedEventArgs e)
        {
            // Entries 1 to 3 are Excel formats and entry 4 is CSV; FilterIndex 2 preselects .xlsx,
            // and the chosen index picks the branch below.
            OpenFileDialog dlg = new()
            {
                FilterIndex = 2,
                Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx|Table in text format(*.csv)|*.csv"
            };

            bool? result = dlg.ShowDialog();
            if (result == true && dlg.FilterIndex != 4)
            {
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();
                // FileShare.ReadWrite lets a file that is still open elsewhere be read; its bytes
                // are loaded into memory and the grid parses them from a MemoryStream.
                FileStream fileStream = new(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] fileBytes = new byte[fileStream.Length];
                fileStream.Read(fileBytes, 0, (int)fileStream.Length);
                fileStream.Close();
                importGrid.Model.ImportFromExcel(new MemoryStream(fileBytes));
                // Row 0 and column 0 hold the index labels, so data occupies indices 1 to count-1
                // and the pickers are capped there.
                int colcount = importGrid.Model.ColumnCount;
                int rowcount = importGrid.Model.RowCount;
                to.MaxValue = rowcount - 1;
                depth.MaxValue = colcount - 1;
                qc.MaxValue = colcount - 1;
                fs.MaxValue = colcount - 1;
                u2.MaxValue = colcount - 1;
                // With 11 grid rows, the last data row is 10, so "to" defaults to 10.
                if (rowcount > 2)
                {
                    textto.Text = (rowcount - 1).ToString();
                    to.Value = rowcount - 1;
                }

                // Narrow header column, 25-unit rows and 80-unit data columns.
                importGrid.Model.ColumnWidths[0] = 30;
                importGrid.Model.RowHeights.SetRange(0, rowcount - 1, 25);
                importGrid.Model.ColumnWidths.SetRange(1, colcount - 1, 80);
            }
            else if (result == true && dlg.FilterIndex == 4)
            {
                importGrid.Model.VolatileCellStyles.Clear();
                importGrid.Model.Data.Clear();
                importGrid.InvalidateCells();
                // Both counts start at 1 to allow for the header row and column.
                int row = 1;
                int col = 1;
                // The file is read twice: once to size the grid, once to fill it.
                foreach (var line in Functions.ReadLinesShared(dlg.FileName))
                {
                    row++;
                    // The widest line's field count sets the column count, so every field of
                    // every line has a grid column.
                    col = Math.Max(col, line.Split(',').Length);
                }
                importGrid.Model.RowCount = row;
                // Three lines whose widest has 4 fields give RowCount 4 and ColumnCount 5, that is
                // rows 0 to 3 and columns 0 to 4.
                importGrid.Model.ColumnCount = col + 1;
                // Line k of the file goes into grid row k, and field j into column j+1, splitting
                // on every comma.
                int i = 1;
                foreach (var line in Functions.ReadLinesShared(dlg.FileName))
                {
                    if (line.Split(',').Length > 0)
                    {
                        for (int j = 0; j < line.Split(',').Length; j++)
                        {
                            importGrid.Model[i, j + 1].CellValue = line.Split(',').ElementAt(j);
                        }
                    }
                    i++;
                }
                // From here the sizing and defaults match the Excel branch.
                int colcount = importGrid.Model.ColumnCount;
                int rowcount = importGrid.Model.RowCount;
                to.MaxValue = rowcount - 1;
                depth.MaxValue = colcount - 1;
                qc.MaxValue = colcount - 1;
                fs.MaxValue = colcount - 1;
                u2.MaxValue = colcount - 1;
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
        /// Row 0 shows each column's number and column 0 each row's number, with the corner shaded
        /// too; these are the numbers the user types into the row and column pickers.
        /// </summary>
        private void importGrid_QueryCellInfo(object sender, Syncfusion.Windows.Controls.Grid.GridQueryCellInfoEventArgs e)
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
        private void finish_Click(object sender, RoutedEventArgs e)
        {
            int rowfrom = (int)from.Value;
            int rowto = (int)to.Value;
            int depthcolumn = (int)depth.Value;
            int qccolumn = (int)qc.Value;
            int fscolumn = (int)fs.Value;
            int u2column = (int)u2.Value;
            // Equal values are allowed and import a single row.
            if (rowfrom > rowto)
            {
                MessageBox.Show("Row to can not be lesser than Row from");
                return;
            }

            // Validation runs over the whole range before anything is added, so one bad cell
            // aborts the import with no rows written. An empty cell gives a null string, which
            // TryParse rejects.
            for (int i = rowfrom; i <= rowto; i++)
            {
                if (!double.TryParse(importGrid.Model[i, depthcolumn].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + depthcolumn.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse(importGrid.Model[i, qccolumn].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + qccolumn.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse(importGrid.Model[i, fscolumn].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + fscolumn.ToString() + ") is not in valid format");
                    return;
                }
                if (!double.TryParse(importGrid.Model[i, u2column].CellValue?.ToString(), out _))
                {
                    MessageBox.Show("Cell (" + i.ToString() + "," + u2column.ToString() + ") is not in valid format");
                    return;
                }
            }

            for (int i = rowfrom; i <= rowto; i++)
            {
                double depthValue = Convert.ToDouble(importGrid.Model[i, depthcolumn].CellValue.ToString());
                double qcValue = Convert.ToDouble(importGrid.Model[i, qccolumn].CellValue.ToString());
                double fsValue = Convert.ToDouble(importGrid.Model[i, fscolumn].CellValue.ToString());
                double u2Value = Convert.ToDouble(importGrid.Model[i, u2column].CellValue.ToString());
                string FieldTestName = fieldtestData["Name"].ToString();
                string Type = fieldtestData["Type"].ToString();
                DataRow newrow = Dset.CPTTable.NewRow();
                newrow["ID"] = projectId;
                newrow["Type"] = Type;
                newrow["Fieldtestname"] = FieldTestName;
                newrow["Depth"] = depthValue;
                newrow["qc"] = qcValue;
                newrow["fs"] = fsValue;
                newrow["u2"] = u2Value;
                Dset.CPTTable.Rows.Add(newrow);
                // Recomputed after each row over all non-deleted CPT rows of this test, including
                // earlier imports: an existing maximum of 12 and an imported reading at 15.4 give
                // 15.4.
                fieldtestData["Depth"] = Dset.CPTTable.Where(x => x.RowState != DataRowState.Deleted && x.ID == projectId & x.Fieldtestname == FieldTestName & x.Type == Type).Max(x => x.Depth);
                // Runs once per imported row, so the main list is re-selected for each row added.
                foreach (Window window in Application.Current.Windows)
                {
                    // Find Main Window
                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).cpttestlist.SelectedIndex = -1;
                        (window as MainWindow).cpttestlist.SelectedItem = fieldtestData;
                    }
                }
            }
            // Reached only when all rows were added; each validation failure returns earlier and
            // leaves the dialog open.
            Close();
        }
    }
}
