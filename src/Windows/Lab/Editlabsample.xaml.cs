/*
 * Edits one existing lab sample in place through the DataRowView handed in. Loading copies its
 * columns into the controls and turns the stored type text back into a combo position. OK
 * re-checks the type and index uniqueness, then writes every field back into the same row. Cancel
 * closes without writing, so the row keeps its old values.
 */
using Syncfusion.Windows.Tools.Controls;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Rallafen.Windows.Lab
{
    public partial class Editlabsample : Window
    {
        /// <summary>
        /// Used only for the uniqueness check across LabSamples.
        /// </summary>
        public Dset Dset;
        public int projectId;
        /// <summary>
        /// The row being edited; writes go into it directly, not into a copy.
        /// </summary>
        public System.Data.DataRowView labsampleData;
        public Editlabsample(int id, Dset dset, System.Data.DataRowView labsample)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            labsampleData = labsample;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Unboxing casts need these columns to hold a double or a string; a DBNull in any of
            // them, e.g. empty Notes, makes the cast throw.
            depthfrom.Value = (double)(labsampleData["Depthfrom"]);
            depthto.Value = (double)(labsampleData["Depthto"]);
           sampleindex.Text = (string)(labsampleData["Sampleindex"]);
            samplefieldtest.Text = (string)(labsampleData["Fieldtest"]);
            sampledescription.Text= (string)(labsampleData["Description"]);
            samplenotes.Text = (string)(labsampleData["Notes"]);
            // Starts at 0, so type text that matches none of the seven values shows as
            // "undisturbed", and saving then stores "undisturbed" in its place.
            int sampletypeindex = 0;
            string sampletype = (string)(labsampleData["Sampletype"]);
            if (sampletype == "undisturbed")
                sampletypeindex = 0;
            else if (sampletype == "disturbed")
                sampletypeindex = 1;
            else if (sampletype == "technological")
                sampletypeindex = 2;
            else if (sampletype == "rock strength")
                sampletypeindex = 3;
            else if (sampletype == "leachate")
                sampletypeindex = 4;
            else if (sampletype == "sample of water")
                sampletypeindex = 5;
            else if (sampletype == "other")
                sampletypeindex = 6;

            sampletypecombo.SelectedIndex = sampletypeindex;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Retrieves sample data

            if (sampletypecombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select sample type");
                return;
            }
            // Same position-to-text mapping as in Addlabsample and the reverse of the one in
            // Window_Loaded; all three must change together if the combo items change.
            int sampletypeindex = sampletypecombo.SelectedIndex;
            string sampletype = "";
            if (sampletypeindex == 0)
                sampletype = "undisturbed";
            else if (sampletypeindex == 1)
                sampletype = "disturbed";
            else if (sampletypeindex == 2)
                sampletype = "technological";
            else if (sampletypeindex == 3)
                sampletype = "rock strength";
            else if (sampletypeindex == 4)
                sampletype = "leachate";
            else if (sampletypeindex == 5)
                sampletype = "sample of water";
            else if (sampletypeindex == 6)
                sampletype = "other";
            double depthfromvalue = (double)depthfrom.Value;
            double depthtovalue = (double)depthto.Value;
            string newindex = sampleindex.Text;
            // The index must stay unique under this ID, as the add dialog checks; the sample being
            // edited does not count against itself.
            int duplicateCount = (from row in Dset.LabSamples.AsEnumerable()
                           where (row.Sampleindex == newindex && row.ID == projectId && row != labsampleData.Row)
                           select row).Count();
            if (duplicateCount > 0)
            {
                MessageBox.Show("This Name: " + newindex + " is already used. Please enter a unique name.");
                return;
            }
            string fieldtestname = samplefieldtest.Text;
            string description = sampledescription.Text;
            string notes = samplenotes.Text;
           

            // Writes projectId back as well, so the row ends up under the project this window was
            // opened for.
            labsampleData["ID"] = projectId;
            labsampleData["Sampleindex"] = newindex;
            labsampleData["Fieldtest"] = fieldtestname;
            labsampleData["Depthfrom"] = depthfromvalue;
            labsampleData["Depthto"] = depthtovalue;
            labsampleData["Sampletype"] = sampletype;
            labsampleData["Description"] = description;
            labsampleData["Notes"] = notes;

            // Reached only when both checks pass; any failed check returns earlier, leaves the
            // window open and leaves the row untouched.
            Close();
        }
    }
}
