/*
 * Edits one CPT reading in a dialog and keeps its field test up to date. Loading shows the
 * reading's depth, qc, fs and u2. OK writes the values back, sets the test's depth to the deepest
 * live reading, and makes the main window's test list select the test again.
 */
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Binding = System.Windows.Data.Binding;

namespace Rallafen.Windows.CPT
{
    /// <summary>
    /// Interaction logic for editcpt.xaml
    /// </summary>
    public partial class Editcpt : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView cptData;
        public DataRowView fieldrow;
        public Editcpt(int id,DataRowView data, Dset dset,DataRowView fieldrow)
        {
            InitializeComponent();
            projectId = id;
            this.Dset = dset;
            cptData = data;
            this.fieldrow = fieldrow;
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // The values go straight into the shared reading row; cancel closes without writing,
            // so the row stays as it was.
            cptData["Depth"]= Depth.Value;
            cptData["qc"] = qc.Value;
            cptData["fs"]=fs.Value;
            cptData["u2"]=u2.Value;
            string FieldTestName = fieldrow["Name"].ToString();
            string Type = fieldrow["Type"].ToString();
            // The test's depth follows its deepest live reading, so moving that reading deeper or
            // shallower changes the depth limit used by the settlement calculation.
            fieldrow["Depth"] = Dset.CPTTable.Where(x => x.RowState != DataRowState.Deleted && x.ID == projectId & x.Fieldtestname ==FieldTestName & x.Type ==Type).Max(x => x.Depth);
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (window.GetType() == typeof(MainWindow))
                {
                    (window as MainWindow).cpttestlist.SelectedIndex = -1;
                    (window as MainWindow).cpttestlist.SelectedItem =fieldrow;
                }
            }
            Close();
        }

        
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();    
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Each field is unboxed directly, so all four must hold a number.
            Depth.Value = (double)cptData["Depth"];
            qc.Value = (double)cptData["qc"];
            fs.Value = (double)cptData["fs"];
            u2.Value = (double)cptData["u2"];
        }
    }
}
