/*
 * Lets the user append field samples to one field test. Each add needs a sample type and maps the
 * combo's position to a fixed label. It stores a start depth and, only when the checkbox is
 * ticked, an end depth. It takes the field test's Name and Type from its row. The dialog stays
 * open, so several samples can be added in turn.
 */
using System;
using System.Data;
using System.Windows;

namespace Rallafen.Windows.BH
{
    public partial class Addsample : Window
    {
        /// <summary>
        /// Data set that receives the new FieldSamples rows.
        /// </summary>
        public Dset Dset;
        public int projectId;
        /// <summary>
        /// Field test whose Name and Type are copied into each sample.
        /// </summary>
        public DataRowView fieldtestData;
        public Addsample(int id, DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            fieldtestData = data;
        }
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void add_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection no row is added.
            if (sampletypecombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select sample type");
                return;
            }
            // The label depends only on the item's position, so the combo's items must stay in
            // this order; an index above 6 leaves sampleType empty.
            int selectedindexSampleType = sampletypecombo.SelectedIndex;
            string sampleType = "";
            if (selectedindexSampleType == 0)
            {
                sampleType = "undisturbed";
            }
            else if (selectedindexSampleType == 1)
            {
                sampleType = "disturbed";
            }
            else if (selectedindexSampleType == 2)
            {
                sampleType = "technological";
            }
            else if (selectedindexSampleType == 3)
            {
                sampleType = "rock strength";
            }
            else if (selectedindexSampleType == 4)
            {
                sampleType = "leachate";
            }
            else if (selectedindexSampleType == 5)
            {
                sampleType = "sample of water";
            }
            else if (selectedindexSampleType == 6)
            {
                sampleType = "other";
            }
            string fieldTestName = fieldtestData["Name"].ToString();
            string Type = fieldtestData["Type"].ToString();
            DataRow newrow = Dset.FieldSamples.NewRow();
            //Build the new row;
            newrow["ID"] = projectId;
            newrow["Type"] = Type;
            newrow["Fieldtestname"] = fieldTestName;
            newrow["Depthfrom"] = (double)depthfrom.Value;
            // IsChecked is nullable, so only an explicit true stores an end depth; otherwise
            // Depthto is DBNull and the sample is recorded at a single depth.
            if (depthtobool.IsChecked == true) // Use depth to
            {
                newrow["Depthto"] = (double)depthto.Value;
            }
            else
            {
                newrow["Depthto"] = DBNull.Value;
            }
            newrow["Sampletype"] = sampleType;
            newrow["Sampleindex"] = sampleindex.Text;
            // The checkbox state is stored as well, so it records whether Depthto was entered.
            newrow["Depthtobool"] = depthtobool.IsChecked;
            Dset.FieldSamples.Rows.Add(newrow);
        }
    }
}
