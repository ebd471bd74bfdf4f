/*
 * Button handlers of the main window that open dialogs, add lab tests and delete readings for the
 * project chosen in projectcombo. Most handlers go through OpenOnSelected. It checks that a
 * project and a row in the given list are selected, then lets a lambda build the window from the
 * project ID and that row, and shows it modally. Every dialog gets the shared DataSet Dset, so its
 * changes appear in the main window's bound views. Reading deletion goes through DelReading, and
 * new lab test rows through AddLabTest, which numbers them per sample.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Syncfusion.UI.Xaml.Grid;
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
            // No selection is checked here; the new-project dialog needs only the shared DataSet.
            Windows.addnewproject dialog = new Windows.addnewproject(Dset);
            dialog.ShowDialog();
        }

        private void addcpt_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(cpttestlist, "Please select a field test", (id, ft) => new Windows.CPT.Addcpt(id, ft, Dset));
        }

        private void editcpt_Click(object sender, RoutedEventArgs e)
        {
            // The edit window needs both a selected test and a current reading in the grid; with
            // no current row the lambda returns null and nothing opens, with no message shown.
            OpenOnSelected(cpttestlist, "Please select a field test", (id, ft) => CPTTable.CurrentItem is DataRowView row ? new Windows.CPT.Editcpt(id, row, Dset, ft) : null);
        }

        private void delcpt_Click(object sender, RoutedEventArgs e)
        {
            DelReading(CPTTable, cpttestlist, "FK_FieldTests_CPTTable", DepthcorrectionCPT);
        }

        /// <summary>
        /// Deletes the current reading of the test selected in listBox, then keeps the test's Depth
        /// at its deepest remaining reading (0 when none is left, as for a borehole without layers).
        /// </summary>
        public void DelReading(SfDataGrid grid, ListBox listBox, string relation, Action<DataRowView> depthcorrection)
        {
            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            DataRowView selectedft = listBox.SelectedItem as DataRowView;
            // The reading is removed before the child rows are counted. GetChildRows leaves out
            // deleted rows by default, so the count below covers only the readings that remain.
            TablerowDel(grid);
            // The depth correction throws when the test has no reading left.
            if (selectedft.Row.GetChildRows(relation).Length > 0)
            {
                // For example, if the test had readings at 1, 2 and 3 m and the 3 m reading is
                // deleted, the depth correction runs on the two remaining readings.
                depthcorrection(selectedft);
            }
            else
            {
                selectedft["Depth"] = 0.0;
            }
            // Clearing the selection and then setting the same test again makes the list report a
            // selection change, which assigning the already selected item would not do.
            listBox.SelectedIndex = -1;
            listBox.SelectedItem = selectedft;
        }

        private void cptsettlement_Click(object sender, RoutedEventArgs e)
        {
            // The settlement window gets the test's readings sorted by depth, with their
            // interpreted values already filled in.
            OpenOnSelected(cpttestlist, "Please select a field test", (id, ft) => new Windows.CPT.CPTSettlement(InterpretedCPT(ft), id, ft, Dset));
        }

        private void adddcp_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(dcptestlist, "Please select a field test", (id, ft) => new Windows.DCP.Adddcp(id, ft, Dset));
        }

        private void editdcp_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(dcptestlist, "Please select a field test", (id, ft) => DCPTable.CurrentItem is DataRowView row ? new Windows.DCP.Editdcp(id, row, Dset, ft) : null);
        }

        private void deldcp_Click(object sender, RoutedEventArgs e)
        {
            DelReading(DCPTable, dcptestlist, "FK_FieldTests_DCPTable", DepthcorrectionDCP);
        }

        private void importfromexcelDCP_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(dcptestlist, "Please select a field test", (id, ft) => new Windows.DCP.ImportDCP(id, ft, Dset));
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
            // The lab sample dialog receives every field test of the project to choose from; a
            // project without field tests gives an empty array.
            DataRow[] fieldtests = selectedproject.Row.GetChildRows("FK_Projects_FieldTests");
            Windows.Lab.Addlabsample dialog = new Windows.Lab.Addlabsample(projectid, fieldtests, Dset);
            dialog.ShowDialog();
        }

        private void editlabsample_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(LabSamplesListbox, "Please select a lab sample", (id, sample) => new Windows.Lab.Editlabsample(id, Dset, sample));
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
            DataRowView sample = LabSamplesListbox.SelectedItem as DataRowView;
            string sampleindex = sample["Sampleindex"].ToString();
            // The next number is counted only among this project's rows for this sample. For
            // example, existing TestIDs 1 and 3 give 4; none give DefaultIfEmpty(0), so 0 + 1 = 1.
            // Deleted rows are filtered first because reading their fields throws, and the
            // RowState test short-circuits before that.
            int testid = 1 + tests.AsEnumerable()
                .Where(r => r.RowState != DataRowState.Deleted && (int)r["ID"] == projectid && r["Sampleindex"].ToString() == sampleindex)
                .Select(r => (int)r["TestID"]).DefaultIfEmpty(0).Max();

            // The row is added to the table at once, so bound lists pick it up before it is looked
            // up below.
            DataRow row = tests.NewRow();
            row["ID"] = projectid;
            row["Sampleindex"] = sampleindex;
            row["TestID"] = testid;
            tests.Rows.Add(row);

            // The list holds DataRowViews, so the new row is found through its Row. If the list's
            // view does not show it, FirstOrDefault gives null and the selection is cleared.
            listBox.SelectedItem = listBox.Items.OfType<DataRowView>().FirstOrDefault(r => r.Row == row);
        }

        /// <summary>
        /// Opens a window on the row selected in listBox (a field test, a lab sample or a lab test);
        /// open builds the window from the project ID and that row, or gives null when there is
        /// nothing to open.
        /// </summary>
        public void OpenOnSelected(ListBox listBox, string message, Func<int, DataRowView, Window> open)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show(message);
                return;
            }

            // The project's ID is read from the combo's selected row and passed with the list's
            // row to the lambda.
            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedtest = listBox.SelectedItem as DataRowView;
            // The null check lets a lambda decline to open anything, as the edit handlers do when
            // no grid row is current.
            open(projectid, selectedtest)?.ShowDialog();
        }

        /// <summary>
        /// The CPT test's readings ordered by depth, as the bearing and settlement windows walk them,
        /// with the values they read derived from the readings.
        /// </summary>
        DataRow[] InterpretedCPT(DataRowView selectedft)
        {
            // The cast needs Depth to hold a double. Sorting shallow to deep gives the order in
            // which the bearing and settlement windows walk the readings.
            DataRow[] cptrows = selectedft.Row.GetChildRows("FK_FieldTests_CPTTable").OrderBy(r => (double)r["Depth"]).ToArray();
            // A GWT that is not a double, such as DBNull for an empty cell, is passed as NaN
            // rather than throwing.
            CPTInterpretation.Interpret(cptrows, selectedft["GWT"] is double gwt ? gwt : double.NaN);
            return cptrows;
        }

        private void importsieve_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(ParticletestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportSieve(id, test, Dset));
        }

        private void importhydro_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(ParticletestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportHydro(id, test, Dset));
        }

        private void importhydro152h_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(ParticletestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportHydro152h(id, test, Dset));
        }

        private void importliquidlimit_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(ConsistencytestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportLiquidLimit(id, test, Dset));
        }

        private void importliquidlimitfall_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(ConsistencytestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportLiquidLimitFall(id, test, Dset));
        }

        private void importplasticlimit_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(ConsistencytestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportPlasticLimit(id, test, Dset));
        }

        private void importwatercontent_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(ConsistencytestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportWaterContent(id, test, Dset));
        }

        private void importcompaction_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(CompactiontestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportCompaction(id, test, Dset));
        }

        private void importpermeabilitych_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(PermeabilitytestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportPermeabilityCH(id, test, Dset));
        }

        private void importpermeabilityfh_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(PermeabilitytestsListbox, "Please select a test", (id, test) => new Windows.Lab.ImportPermeabilityFH(id, test, Dset));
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
            // With Stretch and AspectRatio both set, the image is scaled to its box without
            // distortion. The two alignments then place it within the space left over on the
            // shorter side.
            img.Stretch = true;
            img.AspectRatio = true;
            img.VertAlignment = v;
            img.HorAlignment = h;
        }
    }
}
