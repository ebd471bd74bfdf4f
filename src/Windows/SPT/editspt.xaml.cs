/*
 * Edits one existing SPT row in place. Window_Loaded copies its depth, counts and sample index
 * into the controls, and save_Click writes the control values back through the same DataRowView
 * before closing. fieldrow is the field test row that the main window's list is returned to after
 * saving.
 */
using System.Data;
using System.Windows;

namespace Rallafen.Windows.SPT
{
    /// <summary>
    /// Interaction logic for Editspt.xaml
    /// </summary>
    public partial class Editspt : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView sptData;
        public DataRowView fieldrow;
        public Editspt(int id, DataRowView data, Dset dset, DataRowView fieldrow)
        {
            InitializeComponent();
            this.projectId = id;
            Dset = dset;
            this.sptData = data;
            this.fieldrow = fieldrow;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // These casts expect a double depth, int counts and a string sample index; a DBNull in
            // any of these columns throws when the window loads.
            Depth.Value = (double)sptData["Depth"];
            N1.Value =(int)sptData["N1"];
            N2.Value = (int)sptData["N2"];
            N3.Value = (int)sptData["N3"];

            sampleindex.Text = (string)sptData["Sampleindex"];
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void save_Click(object sender, RoutedEventArgs e)
        {
            sptData["Depth"] = Depth.Value;
            sptData["N1"] = N1.Value;
            sptData["N2"] = N2.Value;
            sptData["N3"] = N3.Value;
            sptData["Sampleindex"] = sampleindex.Text;
            // As in Addspt, clearing and then setting the selection makes the main list pick
            // fieldrow again.
            foreach (var w in Application.Current.Windows)
            {
                if (w.GetType() == typeof(MainWindow))
                {
                    (w as MainWindow).spttestlist.SelectedIndex = -1;
                    (w as MainWindow).spttestlist.SelectedItem = fieldrow;
                }
            }

            this.Close();
        }


    }
}
