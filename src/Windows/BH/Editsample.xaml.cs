/*
 * Edits one borehole sample row in place. Window_Loaded copies the row's depths, depth-to flag,
 * index and sample type into the controls, turning the type text into a combo position. Edit_Click
 * turns that position back into text and writes the controls, plus the owning field test's name
 * and type, into the same row before closing. Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;

namespace Rallafen.Windows.BH
{
    /// <summary>
    /// Interaction logic for Editsample.xaml
    /// </summary>
    public partial class Editsample : Window
    {
        public Dset Dset;
        public int projectId;
        /// <summary>
        /// The caller's row view; assignments through its indexer change the underlying row
        /// directly, with no separate save step.
        /// </summary>
        public DataRowView bhsampleData;
        public DataRowView fieldrow;

        /// <summary>
        /// id is written to the sample's ID column on edit, and fieldrow supplies its Type and
        /// Fieldtestname.
        /// </summary>
        public Editsample(int id, DataRowView data, Dset dset, DataRowView fieldrow)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            bhsampleData = data;
            this.fieldrow = fieldrow;
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            this.depthfrom.Value = (double)bhsampleData["Depthfrom"];
            // Depthto can hold DBNull, because Edit_Click stores DBNull when the flag is
            // unchecked; in that case the control keeps its default.
            if (bhsampleData["Depthto"] != DBNull.Value)
            {
                this.depthto.Value = (double)bhsampleData["Depthto"];
            }

            this.depthtobool.IsChecked = (bool)bhsampleData["Depthtobool"];
            this.sampleindex.Text = (string)bhsampleData["Sampleindex"];

            // Text that matches none of the branches leaves index 0, so it shows as "undisturbed".
            int selectedindex = 0;
            string sampletype=(string)bhsampleData["Sampletype"];

            // These seven strings must stay in the same order as the combo items and the mapping
            // in Edit_Click, for example "leachate" to 4.
            if (sampletype == "undisturbed")
            {
                selectedindex = 0;
            }
            else if (sampletype == "disturbed")
            {
                selectedindex = 1;
            }
            else if (sampletype == "technological")
            {
                selectedindex = 2;
            }
            else if (sampletype == "rock strength")
            {
                selectedindex = 3;
            }
            else if (sampletype == "leachate")
            {
                selectedindex = 4;
            }
            else if (sampletype == "sample of water")
            {
                selectedindex = 5;
            }
            else if (sampletype == "other")
            {
                selectedindex = 6;
            }

            this.sampletypecombo.SelectedIndex = selectedindex;


        }


        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            if (this.sampletypecombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select sample type");
                return;
            }
            int idx = this.sampletypecombo.SelectedIndex;

            string sampletypevalue="";

            // This is the reverse of the mapping in Window_Loaded; changing one without the other
            // corrupts the sample types.
            if (idx == 0)
            {
                sampletypevalue = "undisturbed";
            }
            else if (idx == 1)
            {
                sampletypevalue = "disturbed";
            }
            else if (idx == 2)
            {
                sampletypevalue = "technological";
            }
            else if (idx == 3)
            {
                sampletypevalue = "rock strength";
            }
            else if (idx == 4)
            {
                sampletypevalue = "leachate";
            }
            else if (idx == 5)
            {
                sampletypevalue = "sample of water";
            }
            else if (idx == 6)
            {
                sampletypevalue = "other";
            }

            string Fieldtestname = fieldrow["Name"].ToString();
            string type = fieldrow["Type"].ToString();

            double depthFromValue = (double)this.depthfrom.Value;

            bhsampleData["ID"] = this.projectId;
            bhsampleData["Type"] = type;
            bhsampleData["Fieldtestname"] = Fieldtestname;
            bhsampleData["Depthfrom"] = depthFromValue;
            // GetValueOrDefault treats an indeterminate (null) check state as unchecked, so
            // Depthto becomes DBNull.
            if(this.depthtobool.IsChecked.GetValueOrDefault())
            {
                bhsampleData["Depthto"] = ((double)this.depthto.Value);
            }
            else
            {
                bhsampleData["Depthto"] = DBNull.Value;
            }
            bhsampleData["Sampletype"] = sampletypevalue;
            bhsampleData["Sampleindex"] = this.sampleindex.Text;
            bhsampleData["Depthtobool"] = this.depthtobool.IsChecked;

            // The row has already been changed at this point, so closing the dialog keeps the
            // edit.
            Close();
        }
    }
}
