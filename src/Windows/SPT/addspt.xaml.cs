/*
 * Collects one SPT reading for a chosen field test and appends it as a new row of the shared
 * Dset.SPTTable. The constructor stores the project id, the field test row and the data set that
 * add_Click later uses. The window stays open after each add.
 */
using System;
using System.Data;
using System.Windows;

namespace Rallafen.Windows.SPT
{
    /// <summary>
    /// Interaction logic for Addspt.xaml
    /// </summary>
    public partial class Addspt : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView fieldtestData;
        public Addspt(int id,DataRowView data, Dset dset)
        {
            InitializeComponent();
            this.projectId = id;
            Dset = dset;
            this.fieldtestData = data;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void add_Click(object sender, RoutedEventArgs e)
        {
            // Name and Type are copied from the field test row, so each SPT row carries its test's
            // identity alongside the project id.
            var fieldtestname = fieldtestData["Name"].ToString();
            string type = fieldtestData["Type"].ToString();
            // A cleared number box holds 0, so every Value here is set.
            double depth = (double)Depth.Value;
            int n1 = (int)N1.Value;
            int n2 = (int)N2.Value;
            int n3 = (int)N3.Value;

            DataRow row = Dset.SPTTable.NewRow();
            row["ID"] = projectId;
            row["Type"] = type;
            row["Fieldtestname"] = fieldtestname;
            row["Depth"] = depth;
            row["N1"] = n1;
            row["N2"] = n2;
            row["N3"] = n3;
            row["Sampleindex"] = sampleindex.Text;
           
            Dset.SPTTable.Rows.Add(row);

            // Selection is cleared before the field test row is set again, so the main window's
            // SPT list reselects it even when it was already selected.
            foreach (var w in Application.Current.Windows)
            {
                if (w.GetType() == typeof(MainWindow))
                {
                    (w as MainWindow).spttestlist.SelectedIndex = -1;
                    (w as MainWindow).spttestlist.SelectedItem = fieldtestData;
                }
            }
        }
    }
}
