/*
 * Code-behind for the main window, built around one shared Dset that serves as the window's
 * DataContext. The constructor seeds that data, registers licenses for the chart and report
 * libraries, loads the recent-projects list and runs a file check that sets trial mode. The tree
 * view and project combo box together choose which field tests (Borehole, SPT, CPT or DCP) fill
 * the matching list, filtered by project ID. Click handlers act on the selected field test: they
 * open add, edit, import and bearing-capacity windows, clear child readings, plot CPT data, and
 * export grids or chart images to files.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Net.Mime;
using System.Reflection;
using System.Reflection.Emit;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Xml.Serialization;
using Microsoft.Win32;
using Spire.Doc;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Syncfusion.Licensing;
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.TreeView;
using Syncfusion.UI.Xaml.TreeView.Engine;
using Syncfusion.Windows.PdfViewer;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools;
using Syncfusion.Windows.Tools.Controls;
using WpfMath;
using ChartSeries = Syncfusion.UI.Xaml.Charts.ChartSeries;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;
using Binding = System.Windows.Data.Binding;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using Color=System.Windows.Media.Color;
using ColorConverter =System.Windows.Media.ColorConverter;
using ComboBox = System.Windows.Controls.ComboBox;
using Grid = System.Windows.Controls.Grid;
using Image = System.Windows.Controls.Image;
using ListBox = System.Windows.Controls.ListBox;
using MenuItem= System.Windows.Controls.MenuItem;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Single dataset shared by every handler here and handed to each child window, so their
        /// edits land in the same tables.
        /// </summary>
        Dset Dset = new Dset();
        RecentSave RecentSave;
        public bool schmerterr=false;
        public double schmerterrdepth=0;
        /// <summary>
        /// Set to true by the constructor when the resource file check fails.
        /// </summary>
        public bool istrial = false;
        public MainWindow()
        {
            InitializeComponent();
            // Adds one empty row to General1 and to info, so controls bound to those tables have a
            // row to show and edit.
            Dset.General1.Rows.Add(Dset.General1.NewRow());
            Dset.info.Rows.Add(Dset.info.NewRow());
            DataContext = Dset;
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
            Stimulsoft.Base.StiLicense.Key = "YOUR_STIMULSOFT_LICENSE_KEY";
            // CREATE A SAVING DIRECTORY
            if (!System.IO.Directory.Exists(AppContext.BaseDirectory))
            {
                Directory.CreateDirectory((AppContext.BaseDirectory));
            }
            // Recent.txt sits beside the executable, in the application's base folder.
            RecentSave =  Functions.LoadRecentFromFile(AppContext.BaseDirectory+"\\Recent.txt");
            recentlist.ItemsSource = RecentSave.Recent;
            fillsoils();
            // Protecting Trial Programme from modifying needed Files
            string t1=Functions.Readtext(Directory.GetCurrentDirectory() + "\\Resources\\t1.txt");
            string t2 = Functions.Readtext(Directory.GetCurrentDirectory() + "\\Resources\\t2.txt");
            // Trial mode is chosen when either file cannot be read (null) or when t1 differs from
            // the MD5 hash computed from t2's text; only a match writes "0" under "Exit" through
            // Functions.Setregvalues.
            if (t1 == null || t2 == null || t1 != Functions.MD5HASH(t2))
            {
                MessageBox.Show(Rallafen.Resources.Language.Languages.Trialopenerror, Rallafen.Resources.Language.Languages.satu,MessageBoxButton.OK, MessageBoxImage.Information);
                 istrial = true;
            }
            else { Functions.Setregvalues("Exit", "0"); }
          
            maintab.SelectedIndex = 0;
            // Opens the bearing tab control on its third tab (index 2).
            bearingtab.SelectedIndex = 2;
            
        }
        /// <summary>
        /// Also called from projectcombo_SelectionChanged with null event args, which is harmless
        /// because e is never read.
        /// </summary>
        private void treeview_ItemSelected(object sender, Syncfusion.UI.Xaml.TreeView.ItemSelectedEventArgs e)
        {
            var selNode = treeview.SelectedItem as TreeViewNode;
            if (selNode == null) return;
            // A node with null content gives an empty string, so no list is chosen and only a tab
            // named "page" is looked up.
            string nodetext = selNode.Content?.ToString() ?? "";
            ListBox list = null;
            if (nodetext == "Borehole")
            {
                list = boreholetestlist;
            }
            else if (nodetext == "SPT")
            {
                list = spttestlist;
            }
            else if (nodetext == "CPT")
            {
                list = cpttestlist;
            }
            else if (nodetext == "DCP")
            {
                list = dcptestlist;
            }
            if (list != null)
            {
                TreeSelect = nodetext;
                DataRowView selectedproject = projectcombo.SelectedItem as DataRowView;
                // The row filter joins the project ID and the node text; for project ID 3 and node
                // "SPT" it reads "ID = 3 AND Type = 'SPT'". With no project selected, the list is
                // emptied.
                list.ItemsSource = selectedproject == null ? null : new DataView(Dset.FieldTests, "ID = " + Convert.ToInt32(selectedproject["ID"]) + " AND Type = '" + nodetext + "'", "", DataViewRowState.CurrentRows);
            }
            // Tab names are the node text without spaces plus "page", so "Borehole" looks for a
            // TabItem named "Boreholepage"; when no tab has that name, the current tab stays.
            TabItem page = FindName(nodetext.Replace(" ", "") + "page") as TabItem;
            if (page != null) maintab.SelectedItem = page;
        }

        // The field test list of the selected tree page follows the project.
        private void projectcombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            treeview_ItemSelected(sender, null);
        }
        // Field tests
        private void delfieldtest_Click(object sender, RoutedEventArgs e)
        {
            TablerowDel(fieldteststable);
        }

        private void cptbearing_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(cpttestlist, "Please select a field test", (id, ft) => new Windows.CPT.CPTBearingCap(InterpretedCPT(ft), id, ft, Dset));
        }

        private void plotcpt_Click(object sender, RoutedEventArgs e)
        {
            // Gives the CPT readings related to the selected test, or null when nothing is
            // selected, which clears all three charts.
            var readings = (cpttestlist.SelectedItem as DataRowView)?.CreateChildView("FK_FieldTests_CPTTable");
            // Only the first series of each chart is bound; the qc, fs and u2 charts all share the
            // same view.
            foreach (var chart in new[] { qcchart, fschart, u2chart }) chart.Series[0].ItemsSource = readings;
        }
        // DCP export and the charts' "Save image" menu items

        private void dcptoexcel_Click(object sender, RoutedEventArgs e)
        {
            if (DCPTable == null) { return; }
            Functions.exporttoexcel(DCPTable);
        }
        private void dcpmomentmenuitem_Click(object sender, RoutedEventArgs e)
        {
            SaveChartImage(DCPMomentchart, "DCPMomentFolder", "December", "MomentDCP");
        }

        private void dcpnmenuitem_Click(object sender, RoutedEventArgs e)
        {
            SaveChartImage(DCPNchart, "DCPNFolder", "January", "nDCP");
        }

        private void correctionfactorsmenuitem_Click(object sender, RoutedEventArgs e)
        {
            SaveChartImage(correctionfactorschart, "Holations", "February", "SPTcorrectionfactors");
        }

        private void u2menuitem_Click(object sender, RoutedEventArgs e)
        {
            SaveChartImage(u2chart, "U2cptFolder", "February", "u2cpt");
        }

        private void fsmenuitem_Click(object sender, RoutedEventArgs e)
        {
            SaveChartImage(fschart, "Fscptfolder", "February", "fscpt");
        }

        private void qcmenuitem_Click(object sender, RoutedEventArgs e)
        {
            SaveChartImage(qcchart, "Qcfolder", "February", "qccpt");
        }

        /// <summary>
        /// The user can cancel the save dialog, and then nothing is written; otherwise the file is
        /// created or overwritten and the chart is encoded as PNG.
        /// </summary>
        void SaveChartImage(SfChart chart, string folderKey, string month, string fileName)
        {
            SaveFileDialog dlg = new SaveFileDialog() { Filter = "PNG image|*.png", FileName = fileName };
            if (dlg.ShowDialog() != true) return;
            using (FileStream fs = File.Create(dlg.FileName))
            {
                chart.Save(fs, new PngBitmapEncoder());
            }
        }

        private void ClearTableCPT_Click(object sender, RoutedEventArgs e)
        {
            if (cpttestlist.SelectedItem is not DataRowView ft) return;
            // Deletes every CPT reading of the selected test through the FK_FieldTests_CPTTable
            // relation.
            foreach (DataRow r in ft.Row.GetChildRows("FK_FieldTests_CPTTable")) r.Delete();
            ft["Depth"] = 0.0;
            // AcceptChanges on the whole dataset commits the deletions and every other pending
            // change in all tables, so those rows can no longer be rolled back.
            Dset.AcceptChanges();
            // Clearing and then restoring the selection makes the list raise selection changes
            // again for the same test.
            cpttestlist.SelectedIndex = -1; cpttestlist.SelectedItem = ft;
        }

        private void exporttoexcelCPT_Click(object sender, RoutedEventArgs e)
        {
            // Export is skipped when the CPT grid has no bound data.
            if (CPTTable.ItemsSource == null) { return; }
            Functions.exporttoexcel(CPTTable);
        }

        private void importfromexcelCPT_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(cpttestlist, "Please select a field test", (id, ft) => new Windows.CPT.ImportCPT(id, ft, Dset));
        }

        private void addspt_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(spttestlist, "Please select a field test", (id, ft) => new Windows.SPT.Addspt(id, ft, Dset));
        }

        private void editspt_Click(object sender, RoutedEventArgs e)
        {
            // The window factory yields null when the SPT grid has no current DataRowView row.
            OpenOnSelected(spttestlist, "Please select a field test", (id, ft) => SPTTable.CurrentItem is DataRowView row ? new Windows.SPT.Editspt(id, row, Dset, ft) : null);
        }

        private void delspt_Click(object sender, RoutedEventArgs e)
        {
            TablerowDel(SPTTable);
        }

        private void CleartableSPT_Click(object sender, RoutedEventArgs e)
        {
            if (spttestlist.SelectedItem is not DataRowView ft) return;
            // Same as the CPT clear, but over FK_FieldTests_SPTTable, and without resetting Depth.
            foreach (DataRow r in ft.Row.GetChildRows("FK_FieldTests_SPTTable")) r.Delete();
            Dset.AcceptChanges();
            spttestlist.SelectedIndex = -1; spttestlist.SelectedItem = ft;
        }

        private void exporttoexcelSPT_Click(object sender, RoutedEventArgs e)
        {
            if (SPTTable.ItemsSource == null) { return; }
            Functions.exporttoexcel(SPTTable);
        }

        private void importfromexcelSPT_Click(object sender, RoutedEventArgs e)
        {
            OpenOnSelected(spttestlist, "Please select a field test", (id, ft) => new Windows.SPT.Import(id, ft, Dset));
        }

        private void addlogo_Click(object sender, RoutedEventArgs e)
        {
          string projectlogo= Functions.openimagedlg();


            if (projectlogo != null)
            {
                if (!System.IO.Directory.Exists(AppContext.BaseDirectory))
                {
                    Directory.CreateDirectory((AppContext.BaseDirectory));
                }
                // The logo goes under the current directory's Resources folder, which is not
                // always the base directory checked just above.
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Resources");
                // Overwrites any logo already copied there, whatever the chosen file's name or
                // format.
                File.Copy(projectlogo, Directory.GetCurrentDirectory() + "\\Resources\\ProjectLogo.png",true);
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.UriSource = new Uri(Directory.GetCurrentDirectory() + "\\Resources\\ProjectLogo.png", UriKind.Absolute);
                // OnLoad reads the whole file at EndInit, so the image keeps no lock on the file.
                bi.CacheOption = BitmapCacheOption.OnLoad;
                bi.EndInit();
            }

        }

        private void dellogo_Click(object sender, RoutedEventArgs e)
        {
            // Deletes nothing when no logo has been copied.
            if (File.Exists(Directory.GetCurrentDirectory() + "\\Resources\\ProjectLogo.png"))
            {
                File.Delete(Directory.GetCurrentDirectory() + "\\Resources\\ProjectLogo.png");
            }
            
        }

        private void generalapply_Click(object sender, RoutedEventArgs e)
        {
            string company = org.Text;
            string clientname = client.Text;
            string projectname = project.Text;
            string projectnumber = projectno.Text;
            string locationname = location.Text;
            // Uses the first General1 row, adding a default row if the table is empty, so the
            // assignments below always have a row to fill.
            DataRow g = Dset.General1.Rows.Count > 0 ? Dset.General1.Rows[0] : Dset.General1.Rows.Add();
            g["labpartnersorganizations"] = company; g["client"] = clientname; g["project"] = projectname; g["projectno"] = projectnumber; g["location"] = locationname;
            // Passes the same five values, with the recent list, on to Functions.ProjectInfoWrite.
            Functions.ProjectInfoWrite(company, clientname, projectname, projectnumber, locationname,RecentSave);
        }
    }
   
   
}
