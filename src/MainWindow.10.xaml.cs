using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private void addnewproject_Click(object sender, RoutedEventArgs e)
        {
            Windows.addnewproject x = new Windows.addnewproject(Dset);
            x.ShowDialog();
        }

        private void addcpt_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (fieldtestnamecombo2.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = fieldtestnamecombo2.SelectedItem as DataRowView;
            Windows.CPT.Addcpt x = new Windows.CPT.Addcpt(projectid, selectedft, Dset);
            x.ShowDialog();
        }

        private void editcpt_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (fieldtestnamecombo2.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = fieldtestnamecombo2.SelectedItem as DataRowView;
            DataRowView selectedrow = CPTTable.CurrentItem as DataRowView;
            if (selectedrow != null)
            {
                Windows.CPT.Editcpt x = new Windows.CPT.Editcpt(projectid, selectedrow, Dset, selectedft);
                x.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes the current reading, then keeps the test's Depth at its deepest remaining
        /// reading (0 when none is left, as for a borehole without layers).
        /// </summary>
        private void delcpt_Click(object sender, RoutedEventArgs e)
        {
            if (fieldtestnamecombo2.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            DataRowView selectedft = fieldtestnamecombo2.SelectedItem as DataRowView;
            TablerowDel(CPTTable);
            // DepthcorrectionCPT throws when the test has no reading left.
            if (selectedft.Row.GetChildRows("FK_FieldTests_CPTTable").Length > 0)
            {
                DepthcorrectionCPT(selectedft);
            }
            else
            {
                selectedft["Depth"] = 0.0;
            }
            fieldtestnamecombo2.SelectedIndex = -1;
            fieldtestnamecombo2.SelectedItem = selectedft;
        }

        private void cptsettlement_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (fieldtestnamecombo2.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = fieldtestnamecombo2.SelectedItem as DataRowView;
            // The settlement walks adjacent readings, so they are passed ordered by depth.
            DataRow[] cptrows = selectedft.Row.GetChildRows("FK_FieldTests_CPTTable").OrderBy(r => (double)r["Depth"]).ToArray();
            CPTInterpretation.Interpret(cptrows, selectedft["GWT"] is double gwt ? gwt : double.NaN);
            Windows.CPT.CPTSettlement x = new Windows.CPT.CPTSettlement(cptrows, projectid, selectedft, Dset);
            x.ShowDialog();
        }

        private void adddcp_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (fieldtestnamecombo3.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = fieldtestnamecombo3.SelectedItem as DataRowView;
            Windows.DCP.Adddcp x = new Windows.DCP.Adddcp(projectid, selectedft, Dset);
            x.ShowDialog();
        }

        private void editdcp_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (fieldtestnamecombo3.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = fieldtestnamecombo3.SelectedItem as DataRowView;
            DataRowView selectedrow = DCPTable.CurrentItem as DataRowView;
            if (selectedrow != null)
            {
                Windows.DCP.Editdcp x = new Windows.DCP.Editdcp(projectid, selectedrow, Dset, selectedft);
                x.ShowDialog();
            }
        }

        /// <summary>
        /// Same as delcpt_Click for the DCP readings.
        /// </summary>
        private void deldcp_Click(object sender, RoutedEventArgs e)
        {
            if (fieldtestnamecombo3.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            DataRowView selectedft = fieldtestnamecombo3.SelectedItem as DataRowView;
            TablerowDel(DCPTable);
            // DepthcorrectionDCP throws when the test has no reading left.
            if (selectedft.Row.GetChildRows("FK_FieldTests_DCPTable").Length > 0)
            {
                DepthcorrectionDCP(selectedft);
            }
            else
            {
                selectedft["Depth"] = 0.0;
            }
            fieldtestnamecombo3.SelectedIndex = -1;
            fieldtestnamecombo3.SelectedItem = selectedft;
        }

        private void importfromexcelDCP_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (fieldtestnamecombo3.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = fieldtestnamecombo3.SelectedItem as DataRowView;
            Windows.DCP.ImportDCP x = new Windows.DCP.ImportDCP(projectid, selectedft, Dset);
            x.ShowDialog();
        }

        private void addlabsample_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            DataRowView selectedproject = projectcombo.SelectedItem as DataRowView;
            int projectid = Convert.ToInt32(selectedproject["ID"]);
            DataRow[] fieldtests = selectedproject.Row.GetChildRows("FK_Projects_FieldTests");
            Windows.Lab.Addlabsample x = new Windows.Lab.Addlabsample(projectid, fieldtests, Dset);
            x.ShowDialog();
        }

        private void editlabsample_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (LabSamplesListbox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a lab sample");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedsample = LabSamplesListbox.SelectedItem as DataRowView;
            Windows.Lab.Editlabsample x = new Windows.Lab.Editlabsample(projectid, Dset, selectedsample);
            x.ShowDialog();
        }

        private void addparticletest_Click(object sender, RoutedEventArgs e)
        {
            AddLabTest(Dset.Tables["LabParticleTests"], ParticletestsListbox);
        }

        private void addconsistencytest_Click(object sender, RoutedEventArgs e)
        {
            AddLabTest(Dset.Tables["ConsistencyTests"], ConsistencytestsListbox);
        }

        private void addcompactiontest_Click(object sender, RoutedEventArgs e)
        {
            AddLabTest(Dset.Tables["CompactionTests"], CompactiontestsListbox);
        }

        private void addpermeabilitytest_Click(object sender, RoutedEventArgs e)
        {
            AddLabTest(Dset.Tables["PermeabilityTests"], PermeabilitytestsListbox);
        }

        /// <summary>
        /// Adds a test to the selected lab sample in the given tests table, numbered one above the
        /// sample's highest TestID there (1 for its first), and selects it in the list.
        /// </summary>
        public void AddLabTest(DataTable tests, ListBox listBox)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (LabSamplesListbox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a lab sample");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            string sampleindex = (LabSamplesListbox.SelectedItem as DataRowView)["Sampleindex"].ToString();
            int testid = 1 + tests.AsEnumerable()
                .Where(r => r.RowState != DataRowState.Deleted && (int)r["ID"] == projectid && r["Sampleindex"].ToString() == sampleindex)
                .Select(r => (int)r["TestID"]).DefaultIfEmpty(0).Max();

            DataRow row = tests.NewRow();
            row["ID"] = projectid;
            row["Sampleindex"] = sampleindex;
            row["TestID"] = testid;
            tests.Rows.Add(row);

            listBox.SelectedItem = listBox.Items.OfType<DataRowView>().FirstOrDefault(r => r.Row == row);
        }

        /// <summary>
        /// Opens a lab import window on the test selected in listBox; open builds the window from
        /// the project ID and that test.
        /// </summary>
        public void ImportLabTest(ListBox listBox, Func<int, DataRowView, Window> open)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a test");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedtest = listBox.SelectedItem as DataRowView;
            open(projectid, selectedtest).ShowDialog();
        }

        private void importsieve_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(ParticletestsListbox, (id, test) => new Windows.Lab.ImportSieve(id, test, Dset));
        }

        private void importhydro_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(ParticletestsListbox, (id, test) => new Windows.Lab.ImportHydro(id, test, Dset));
        }

        private void importhydro152h_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(ParticletestsListbox, (id, test) => new Windows.Lab.ImportHydro152h(id, test, Dset));
        }

        private void importliquidlimit_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(ConsistencytestsListbox, (id, test) => new Windows.Lab.ImportLiquidLimit(id, test, Dset));
        }

        private void importliquidlimitfall_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(ConsistencytestsListbox, (id, test) => new Windows.Lab.ImportLiquidLimitFall(id, test, Dset));
        }

        private void importplasticlimit_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(ConsistencytestsListbox, (id, test) => new Windows.Lab.ImportPlasticLimit(id, test, Dset));
        }

        private void importwatercontent_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(ConsistencytestsListbox, (id, test) => new Windows.Lab.ImportWaterContent(id, test, Dset));
        }

        private void importcompaction_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(CompactiontestsListbox, (id, test) => new Windows.Lab.ImportCompaction(id, test, Dset));
        }

        private void importpermeabilitych_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(PermeabilitytestsListbox, (id, test) => new Windows.Lab.ImportPermeabilityCH(id, test, Dset));
        }

        private void importpermeabilityfh_Click(object sender, RoutedEventArgs e)
        {
            ImportLabTest(PermeabilitytestsListbox, (id, test) => new Windows.Lab.ImportPermeabilityFH(id, test, Dset));
        }

        private void licmanager_Click(object sender, RoutedEventArgs e)
        {
            new Windows.LicManager().ShowDialog();
        }

        private void reg_Click(object sender, RoutedEventArgs e)
        {
            new Windows.reg().ShowDialog();
        }

        /// <summary>
        /// Scales a report image to fit its box, keeping its aspect ratio, and aligns it.
        /// </summary>
        public void StiImageprop(StiImage img, StiVertAlignment v, StiHorAlignment h)
        {
            img.Stretch = true;
            img.AspectRatio = true;
            img.VertAlignment = v;
            img.HorAlignment = h;
        }
    }
}
