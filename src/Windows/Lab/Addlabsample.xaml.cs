/*
 * Collects one lab sample's type, depth range, index, field test name, description and notes, and
 * appends it as a new row to the shared dataset's LabSamples table under the given project id. The
 * borehole rows passed in fill BHCombo when the window loads. Picking one copies that row's Name
 * into the field test box, which only works because combo positions match array positions. Each
 * click of add validates the inputs and adds its own row.
 */
using Syncfusion.Windows.Tools.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Rallafen.Windows.Lab
{
    /// <summary>
    /// Interaction logic for Addlabsample.xaml
    /// </summary>
    public partial class Addlabsample : Window
    {
        /// <summary>
        /// Shared dataset; rows are added straight into its LabSamples table, so the caller sees
        /// them without any copy-back.
        /// </summary>
        public Dset Dset;
        public int projectId;
        /// <summary>
        /// Combo item i is added from element i, so this array's order must not change while the
        /// window is open.
        /// </summary>
        public System.Data.DataRow[] fieldtestData;
        public Addlabsample(int id, System.Data.DataRow[] data, Dset dset)
        {
            InitializeComponent();
            projectId = id; // Number of the project
            Dset = dset;
            fieldtestData = data; // data of the borehole
        }
        /// <summary>
        /// Adds one lab sample to LabSamples for project projectId. The window stays open, so several
        /// samples can be added in a row.
        /// </summary>
        private void add_Click(object sender, RoutedEventArgs e)
        {
            // Gets new lab sample's data
            if (sampletypecombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select sample type");
                return;
            }
            int sampletypeindex = sampletypecombo.SelectedIndex;
            string sampletype = "";
            // Maps combo position to the stored text, e.g. index 3 gives "rock strength".
            // Editlabsample maps it back the other way, so both lists must follow the same order
            // as the combo items.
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
            // Only rows of this project count, and == is an ordinal, case-sensitive match, so "S1"
            // here does not block "s1", nor "S1" in another project.
            int duplicateCount = (from row in Dset.LabSamples.AsEnumerable()
                           where (row.Sampleindex == newindex && row.ID == projectId)
                           select new
                           {
                               Sampleindex1 = row.Sampleindex
                           }).Count();
           if(duplicateCount>0)
            {
                MessageBox.Show("This Name: "+ newindex+" is already used. Please enter a unique name.");
                return;
            }
            string fieldtestname = samplefieldtest.Text;
            string description = sampledescription.Text;
            string notes = samplenotes.Text;


            // The new row has the table's columns but belongs to the table only after Rows.Add
            // below.
            System.Data.DataRow newrow = Dset.LabSamples.NewRow();

            newrow["ID"] = projectId;
            newrow["Sampleindex"] = newindex;
            newrow["Fieldtest"] = fieldtestname;
            newrow["Depthfrom"] = depthfromvalue;
            newrow["Depthto"] = depthtovalue;
            newrow["Sampletype"] = sampletype;
            newrow["Description"] = description;
            newrow["Notes"] = notes;

            Dset.LabSamples.Rows.Add(newrow);

        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the combo in array order, which BHCombo_SelectionChanged relies on.
            foreach (System.Data.DataRow fieldrow in fieldtestData)
            {
                BHCombo.Items.Add(fieldrow["Name"]);
            }
        }

        private void BHCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared; the name is then read from the
            // array rather than from the combo item.
            if (BHCombo.SelectedIndex != -1)
            {
                samplefieldtest.Text = fieldtestData[BHCombo.SelectedIndex]["Name"].ToString();
            }
        }
    }
}
