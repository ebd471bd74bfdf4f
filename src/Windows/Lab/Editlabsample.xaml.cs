using Syncfusion.Windows.Tools.Controls;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Rallafen.Windows.Lab
{
    public partial class Editlabsample : Window
    {
        public Dset Dset;
        public int projectId;
        public System.Data.DataRowView bhsampleData;
        /// <summary>
        /// Edits an existing LabSamples row in place through its DataRowView.
        /// </summary>
        public Editlabsample(int id, Dset dset, System.Data.DataRowView fieldrow)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            bhsampleData = fieldrow;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // These direct casts expect every column to hold a value of that type. A DBNull in any
            // of them throws here.
            depthfrom.Value = (double)(bhsampleData["Depthfrom"]);
            depthto.Value = (double)(bhsampleData["Depthto"]);
           samlpeindex.Text = (string)(bhsampleData["Sampleindex"]);
            samplefieldtest.Text = (string)(bhsampleData["Fieldtest"]);
            sampledescription.Text= (string)(bhsampleData["Description"]);
            samplenotes.Text = (string)(bhsampleData["Notes"]);
            // A stored type that matches none of the texts falls back to index 0, "undisturbed".
            int sampletype1 = 0;
            string sampletype = (string)(bhsampleData["Sampletype"]);
            // This text-to-index mapping must stay the inverse of the one in Ok_Click and match
            // the combo's XAML order.
            if (sampletype == "undisturbed")
                sampletype1 = 0;
            else if (sampletype == "disturbed")
                sampletype1 = 1;
            else if (sampletype == "technological")
                sampletype1 = 2;
            else if (sampletype == "rock strength")
                sampletype1 = 3;
            else if (sampletype == "leachate")
                sampletype1 = 4;
            else if (sampletype == "sample of water")
                sampletype1 = 5;
            else if (sampletype == "other")
                sampletype1 = 6;

            sampletypecombo.SelectedIndex = sampletype1;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the form back into the same row. Changes apply as soon as each field is assigned,
        /// and Cancel only closes the window without touching the row.
        /// </summary>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Retrieves sample data

            if (sampletypecombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select sample type");
                return;
            }
            int sampletype1 = sampletypecombo.SelectedIndex;
            string sampletype = "";
            if (sampletype1 == 0)
                sampletype = "undisturbed";
            else if (sampletype1 == 1)
                sampletype = "disturbed";
            else if (sampletype1 == 2)
                sampletype = "technological";
            else if (sampletype1 == 3)
                sampletype = "rock strength";
            else if (sampletype1 == 4)
                sampletype = "leachate";
            else if (sampletype1 == 5)
                sampletype = "sample of water";
            else if (sampletype1 == 6)
                sampletype = "other";
            double depthfrom1 = (double)depthfrom.Value;
            double depthto1 = (double)depthto.Value;
            string sampleindex = samlpeindex.Text.ToString();
            // The index must stay unique under this ID, as the add dialog checks; the sample being
            // edited does not count against itself.
            int myCount = (from row in Dset.LabSamples.AsEnumerable()
                           where (row.Sampleindex.ToString() == sampleindex && row.ID == projectId && row != bhsampleData.Row)
                           select row).Count();
            if (myCount > 0)
            {
                MessageBox.Show("This Name: " + sampleindex + " is already used. Please enter a unique name.");
                return;
            }
            string fieldtesttype = samplefieldtest.Text.ToString();
            string description = sampledescription.Text.ToString();
            string notes = samplenotes.Text.ToString();
           

            // ID is rewritten with the value passed to the constructor. That can move the sample
            // to another borehole if the caller passes a different ID.
            bhsampleData["ID"] = projectId;
            bhsampleData["Sampleindex"] = sampleindex;
            bhsampleData["Fieldtest"] = fieldtesttype;
            bhsampleData["Depthfrom"] = depthfrom1;
            bhsampleData["Depthto"] = depthto1;
            bhsampleData["Sampletype"] = sampletype;
            bhsampleData["Description"] = description;
            bhsampleData["Notes"] = notes;

            Close();
        }
    }
}
