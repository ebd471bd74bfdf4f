/*
 * Lets the user append borehole layers to one field test, stacking each new layer directly below
 * the ones already recorded for it. On load the soil combo is bound to the project's saved soils.
 * Each add validates the input and totals the thickness of the field test's existing layers to get
 * the new depth range. It copies the chosen soil's attributes into a new BHLayers row and writes
 * the new bottom depth back into the field test row. For SPT tests it then re-selects the field
 * test in the main window's list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.UI.Xaml.Grid;


namespace Rallafen.Windows.BH
{
    public partial class Addbhlayer : Window
    {
        /// <summary>
        /// Data set that receives the new BHLayers rows.
        /// </summary>
        public Dset Dset;
        /// <summary>
        /// Filters both the offered soils and the existing layers, and is written into the new
        /// row's ID.
        /// </summary>
        public int projectId;
        /// <summary>
        /// Field test the layers belong to; its Name and Type key the layers, and its Depth is
        /// overwritten after every add.
        /// </summary>
        public DataRowView fieldtestData;
        /// <summary>
        /// Soil definitions; only rows whose ID equals projectId are offered.
        /// </summary>
        public DataTable savedsoils;
        public Addbhlayer(int id, DataRowView data, Dset dset, DataTable savedsoils)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            fieldtestData = data;
            this.savedsoils = savedsoils;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The query is deferred, so the combo reflects savedsoils as it is when enumerated.
            // Deleted rows are excluded so that the combo indexes line up with soils below.
            var projectSoils = from soil in savedsoils.AsEnumerable()
                               where soil.RowState != DataRowState.Deleted && soil.Field<int>("ID") == projectId
                               select soil;
            soilnamecombo.ItemsSource = projectSoils;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void add_Click(object sender, RoutedEventArgs e)
        {
            double thicknessValue = (double)thickness.Value;
            // A zero or negative thickness is rejected.
            if (thicknessValue <= 0)
            {
                MessageBox.Show("Thickness must be greater than 0");
                return;
            }
            if (soilnamecombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a soil name and pattern");
                return;
            }
            // Existing layers match this field test only when project ID, Name and Type all agree.
            string FieldTestName = fieldtestData["Name"].ToString();
            string Type = fieldtestData["Type"].ToString();
            double depthFrom = 0;
            double depthTo = 0;
            // Deferred query: both Count() calls and the foreach below rescan BHLayers.
            var result = Dset.BHLayers.AsEnumerable()
                    .Where(row => row.ID == projectId & row.Name == FieldTestName & row.Type == Type)
                    .Select(row => new
                    {
                        thickn = row.Thickness
                    });
            // Depth is stored as text of the form "from - to", alongside the numeric Depthfrom and
            // Depthto columns.
            string depth = " - ";
            // The first layer starts at the surface: thickness 2.5 gives "0 - 2.5" and a field
            // test Depth of 2.5.
            if (result.Count() == 0)
            {
                depth = 0.ToString() + " - " + thicknessValue.ToString();
                fieldtestData["Depth"] = thicknessValue;
                depthTo = thicknessValue;
            }
            else if (result.Count() > 0)
            {
                // Existing layers of 1.5 and 2 with a new thickness of 0.5 give sum 3.5, the text
                // "3.5 - 4", Depthfrom 3.5, Depthto 4 and a field test Depth of 4.
                double sum = 0;
                foreach (var item in result)
                {
                    sum = sum + item.thickn;
                }
                depth = sum.ToString() + " - " + (sum + thicknessValue).ToString();
                fieldtestData["Depth"] = sum + thicknessValue;
                depthFrom = sum;
                depthTo = sum + thicknessValue;
            }
            int selectedindex = soilnamecombo.SelectedIndex;
            // Uses the same predicate as the combo's query, and CopyToDataTable keeps source
            // order, so SelectedIndex addresses the same soil here.
            var soils = savedsoils.AsEnumerable().Where(soil => soil.RowState != DataRowState.Deleted && soil.Field<int>("ID") == projectId).CopyToDataTable();
            DataRow newrow = Dset.BHLayers.NewRow();
            //Build the new row;
            newrow["Type"] = Type;
            newrow["Name"] = FieldTestName;
            newrow["Thickness"] = thicknessValue;
            newrow["Depth"] = depth;
            newrow["LayerDescription"] = layerdescription.Text;
            // The soil's name, category, fill, stroke colour and data fields are copied as
            // strings, so the layer keeps its own values even if savedsoils changes later.
            newrow["SName"] = soils.Rows[selectedindex]["Name"].ToString();
            newrow["SCat"] = soils.Rows[selectedindex]["Cat"].ToString();
            newrow["SFill"] = soils.Rows[selectedindex]["Fill"].ToString();
            newrow["SStrokecolor"] = soils.Rows[selectedindex]["Strokecolor"].ToString();
            newrow["SData1"] = soils.Rows[selectedindex]["Data1"].ToString();
            newrow["SData2"] = soils.Rows[selectedindex]["Data2"].ToString();
            newrow["SData3"] = soils.Rows[selectedindex]["Data3"].ToString();
            newrow["SData4"] = soils.Rows[selectedindex]["Data4"].ToString();
            newrow["Stratigraphy"] = stratigraphy.Text;
            newrow["ClassASTM"] = classification.Text;
            newrow["Notes"] = notes.Text;
            newrow["RQD"] = rqd.Text;
            newrow["ID"] = projectId;
            newrow["Depthfrom"] = depthFrom;
            newrow["Depthto"] = depthTo;
            // The dialog stays open after an add, so the next add stacks below this layer because
            // it is now part of the thickness sum.
            Dset.BHLayers.Rows.Add(newrow);
            // The handler is static and attached once, so repeated adds and closed dialogs leave
            // no further handlers on the main grid.
            (System.Windows.Application.Current.MainWindow as MainWindow).BHlayersdatagrid.QueryRowHeight -= dataGrid_QueryRowHeight;
            (System.Windows.Application.Current.MainWindow as MainWindow).BHlayersdatagrid.QueryRowHeight += dataGrid_QueryRowHeight;

            // Clearing the selection and then setting it back to the same field test makes the
            // selection change, so the main window reacts to the updated Depth.
            if (Type == "SPT")
            {
                // Refresh the combobox
                foreach (Window window in Application.Current.Windows)
                {
                    // Find Main Window
                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).spttestlist.SelectedIndex = -1;
                        (window as MainWindow).spttestlist.SelectedItem = fieldtestData;
                    }
                }
            }
        }

        /// <summary>
        /// Asks the main grid for the row's content-fitting height and applies it only when it
        /// exceeds 35. A row needing 60 gets 60; a row needing 20 keeps the grid's default height.
        /// </summary>
        private static void dataGrid_QueryRowHeight(object sender, QueryRowHeightEventArgs e)
        {
            var options = new GridRowSizingOptions();
            if ((System.Windows.Application.Current.MainWindow as MainWindow).BHlayersdatagrid.GridColumnSizer.GetAutoRowHeight(e.RowIndex, options, out var height))
            {
                if (height > 35)
                {
                    e.Height = height;
                    e.Handled = true;
                }
            }
        }
    }
}
