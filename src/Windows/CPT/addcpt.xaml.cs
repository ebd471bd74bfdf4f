/*
 * Adds one CPT reading (depth, qc, fs, u2) typed into the window to Dset.CPTTable under the
 * project id and the field test's name and type. It then sets that field test row's Depth to the
 * deepest reading the test now has, and re-selects the row in each open MainWindow's cpttestlist.
 * Adding does not close the window, so several readings can be entered in turn; only cancel closes
 * it.
 */
namespace Rallafen.Windows.CPT 
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Syncfusion.Windows.Tools.Controls;
    using System.Data;
    using Syncfusion.Windows.Shared;

    /// <summary>
    /// Interaction logic for addcpt.xaml
    /// </summary>
    public partial class Addcpt : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView fieldtestData;

        public Addcpt(int id, DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            this.Dset = dset;
            this.fieldtestData = data;
        }

        private void add_Click(object sender, RoutedEventArgs e)
        {
            string FieldTestName = fieldtestData["Name"].ToString();
            string Type = fieldtestData["Type"].ToString();
            double depth = (double)this.Depth.Value;
            double qc = (double)this.qc.Value;
            double fs = (double)this.fs.Value;
            double u2 = (double)this.u2.Value;

            DataRow toAdd = Dset.CPTTable.NewRow();
            toAdd["ID"] = projectId;
            toAdd["Type"] = Type;
            toAdd["Fieldtestname"] = FieldTestName;
            toAdd["Depth"] = depth;
            toAdd["qc"] = qc;
            toAdd["fs"] = fs;
            toAdd["u2"] = u2;
            Dset.CPTTable.Rows.Add(toAdd);

            // Deleted rows are filtered out first because reading fields of a deleted DataRow
            // throws. The row just added always matches, so Max has at least one element.
            var testReadings = from x in Dset.CPTTable
                               where x.RowState != DataRowState.Deleted && x.ID == projectId && x.Fieldtestname == FieldTestName && x.Type == Type
                               select x;
            // The field test's Depth becomes the greatest reading depth. For example, existing
            // readings at 2 and 5 plus a new one at 7 give 7, while a new one at 3 leaves 5.
            fieldtestData["Depth"] = testReadings.Max(x => x.Depth);

            // Clearing the selection first makes assigning fieldtestData a real change even when
            // it was already selected, so selection-change handlers run again.
            foreach (Window window in Application.Current.Windows)
            {
                if (window.GetType() == typeof(MainWindow))
                {
                    (window as MainWindow).cpttestlist.SelectedIndex = -1;
                    (window as MainWindow).cpttestlist.SelectedItem = fieldtestData;
                }
            }

        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
