using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Rallafen.Windows.BH
{
    /// <summary>
    /// Interaction logic for Editbhlayer.xaml
    /// </summary>
    public partial class Editbhlayer : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView bhlayerData;
        public DataTable savedsoils;
        public DataRowView fieldrow;

        /// <summary>
        /// Keeps references to the caller's rows, so every assignment in edit_Click writes straight
        /// into the shared DataRowViews with no separate save step. projectId is the project ID used to
        /// filter savedsoils and written back to the layer.
        /// </summary>
        public Editbhlayer(int id, DataRowView data, Dset dset, DataTable savedsoils, DataRowView fieldrow)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            bhlayerData = data;
            this.savedsoils = savedsoils;
            this.fieldrow = fieldrow;

        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Soil patterns of this borehole only, with deleted rows skipped because reading a
            // field of a deleted DataRow throws.
            var projectSoils = savedsoils.AsEnumerable().Where(soil => soil.RowState != DataRowState.Deleted && soil.Field<int>("ID") == projectId);

            this.soilnamecombo.ItemsSource = projectSoils;
            // Throws if Thickness is DBNull, since the unboxing cast has no null check.
            this.thickness.Value = (double)bhlayerData["Thickness"];
            this.layerdescription.Text = bhlayerData["LayerDescription"].ToString();
            this.stratigraphy.Text = bhlayerData["Stratigraphy"].ToString();
            this.classification.Text = bhlayerData["ClassASTM"].ToString();
            this.notes.Text = bhlayerData["Notes"].ToString();
            this.rqd.Text = bhlayerData["RQD"].ToString();

        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the edited values into the layer row, recalculates layer depths for the field
        /// test, and makes the main grid size rows to their content.
        /// </summary>
        private void edit_Click(object sender, RoutedEventArgs e)
        {
            double thicknessValue = (double)this.thickness.Value;
            if (thicknessValue <= 0)
            {
                MessageBox.Show("Thickness must be greater than 0");
                return;
            }


            if (this.soilnamecombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a soil name and pattern");
                return;
            }

                  // The combo index is used as a row position in this copied table, so both lists
                  // must hold the same rows in the same order: like the combo source, this copy
                  // skips deleted rows. CopyToDataTable also throws when no rows match.
                  int selectedsoil=this.soilnamecombo.SelectedIndex;
        DataTable soildatatable=savedsoils.AsEnumerable()
          .Where(soil => soil.RowState != DataRowState.Deleted && soil.Field<int>("ID") == projectId).CopyToDataTable();


            string Soil_BH = soildatatable.Rows[selectedsoil]["Name"].ToString();
            string SCat_BH = soildatatable.Rows[selectedsoil]["Cat"].ToString();
            string SFill_BH = soildatatable.Rows[selectedsoil]["Fill"].ToString();
            string SStrokecolor_BH = soildatatable.Rows[selectedsoil]["Strokecolor"].ToString();
            string SData1_BH = soildatatable.Rows[selectedsoil]["Data1"].ToString();
            string SData2_BH = soildatatable.Rows[selectedsoil]["Data2"].ToString();
            string SData3_BH = soildatatable.Rows[selectedsoil]["Data3"].ToString();
            string SData4_BH = soildatatable.Rows[selectedsoil]["Data4"].ToString();


            bhlayerData["Thickness"] = thicknessValue;
            bhlayerData["LayerDescription"] = this.layerdescription.Text;
            bhlayerData["SName"] = Soil_BH;
            bhlayerData["SCat"] = SCat_BH;
            bhlayerData["SFill"] = SFill_BH;
            bhlayerData["SStrokecolor"] = SStrokecolor_BH;
            bhlayerData["SData1"] = SData1_BH;
            bhlayerData["SData2"] = SData2_BH;
            bhlayerData["SData3"] = SData3_BH;
            bhlayerData["SData4"] = SData4_BH;
            bhlayerData["Stratigraphy"] = this.stratigraphy.Text;
            bhlayerData["ClassASTM"] = this.classification.Text;
            bhlayerData["Notes"] = this.notes.Text;
            bhlayerData["RQD"] = this.rqd.Text;
            bhlayerData["ID"]=projectId;


            //---Update the layers with depthcorrection
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            // Depths come from the thicknesses, so this must run after Thickness is written above.
            mainWindow.DepthcorrectionBHlayer(fieldrow);

            // The handler is static and attached once, so repeated edits and closed dialogs leave
            // no further handlers on the main grid.
            ((MainWindow)Application.Current.MainWindow).BHlayersdatagrid.QueryRowHeight -= new EventHandler<Syncfusion.UI.Xaml.Grid.QueryRowHeightEventArgs>(dataGrid_QueryRowHeight);
            ((MainWindow)Application.Current.MainWindow).BHlayersdatagrid.QueryRowHeight += new EventHandler<Syncfusion.UI.Xaml.Grid.QueryRowHeightEventArgs>(dataGrid_QueryRowHeight);

            // For SPT tests, clearing and then setting the selection again forces the main
            // window's selection-changed handling to run for the same row.
            if (fieldrow["Type"].ToString() == "SPT")
            {
                foreach (Window window in Application.Current.Windows)
                {
                    //find which is the main window
                    if (window.GetType() == typeof(MainWindow))
                    {
                        (window as MainWindow).spttestlist.SelectedIndex = -1;

                        (window as MainWindow).spttestlist.SelectedItem = fieldrow;
                    }
                }
            }

            Close();
        }

        /// <summary>
        /// Grows a row only when its content needs more than 35 units. Shorter rows keep the grid's
        /// default height.
        /// </summary>
        private static void dataGrid_QueryRowHeight(object sender, Syncfusion.UI.Xaml.Grid.QueryRowHeightEventArgs e)
        {
            // Initialize the GridRowSizingOptions.
            Syncfusion.UI.Xaml.Grid.GridRowSizingOptions gridRowSizingOptions = new Syncfusion.UI.Xaml.Grid.GridRowSizingOptions();

            // Get the required height of current row based on the content of the current row. 
            double height = 0;

            if (((MainWindow)Application.Current.MainWindow).BHlayersdatagrid.GridColumnSizer.GetAutoRowHeight(e.RowIndex, gridRowSizingOptions, out height))
            {
                // Check whether the required height is greater than the default row height.
                if (height > 35)
                {
                    // Assign the required height to the Height of the QueryRowHeightEventArgs.
                    e.Height = height;
                    // Handled must be true or the grid ignores the new height.
                    e.Handled = true;
                }
            }
        }
    }
}
