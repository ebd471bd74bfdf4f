/*
 * Edits one existing DCP reading. Window_Loaded copies the row's Depth, N and M into the inputs.
 * edit_Click writes them back into that row view, then recomputes the owning field test's Depth as
 * the largest depth among non-deleted DCP readings with the same project id, name and type. It
 * then re-selects the field test in each open MainWindow's dcptestlist and closes. Cancel closes
 * without writing anything.
 */
namespace Rallafen.Windows.DCP
{
    using System;
    using System.Linq;
    using Syncfusion.Windows.Tools.Controls;
    using System.Windows;
    using System.Windows.Controls;
    using System.Data;
    using System.Windows.Controls.Primitives;
    using Syncfusion.UI.Xaml.Grid;
    using Syncfusion.Windows.Shared;
    using Microsoft.Win32;

    /// <summary>
    /// Interaction logic for editdcp.xaml
    /// </summary>
    public partial class Editdcp : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView dcpData;
        public DataRowView fieldrow;

        public Editdcp(int id, DataRowView data, Dset dset, DataRowView fieldrow)
        {
            InitializeComponent();
            projectId = id;
            this.Dset = dset;
            this.dcpData = data;
            this.fieldrow = fieldrow;
        }

        private void edit_Click(object sender, RoutedEventArgs e)
        {
            // The new values are written before the maximum is taken, so the result reflects the
            // edit. For example, with readings at 3, 5 and 8, editing 8 down to 4 lowers the field
            // test's Depth to 5.
            dcpData["Depth"] = this.Depth.Value;
            dcpData["N"] = N.Value;
            dcpData["M"] = M.Value;

            string FieldTestName = fieldrow["Name"].ToString();
            string Type = fieldrow["Type"].ToString();

            var testReadings = from x in Dset.DCPTable
                               where x.RowState != DataRowState.Deleted && x.ID == projectId && x.Fieldtestname == FieldTestName && x.Type == Type                        
                               select x;
            // Max throws on an empty sequence, but the row just edited keeps it non-empty as long
            // as it matches projectId, name and type.
            fieldrow["Depth"] = testReadings.Max(x => x.Depth);

            foreach (Window window in Application.Current.Windows)
            {
                // Resetting to -1 first makes re-selecting the same row count as a selection
                // change.
                if (window.GetType() == typeof(MainWindow))
                {
                    (window as MainWindow).dcptestlist.SelectedIndex = -1;
                    (window as MainWindow).dcptestlist.SelectedItem = fieldrow;
                }
            }
            this.Close();
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // These unboxing casts throw if a cell holds DBNull or a boxed type other than double,
            // so the three columns must hold doubles.
            Depth.Value = (double)dcpData["Depth"];
            N.Value = (double)dcpData["N"];
            M.Value = (double)dcpData["M"];
        }
    }
}
