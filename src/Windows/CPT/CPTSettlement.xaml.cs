/*
 * Computes the settlement of a rectangular footing from the readings of one CPT test and fills a
 * result grid, charts and a report with the result. The calculation handler first rebuilds the
 * shared CPTSettlement table of the data set, with one row for each layer between two consecutive
 * readings below the footing base. It then adds running totals from the deepest layer upward and
 * binds filtered copies of that table and of the test's readings to the grid and series. The
 * report handler runs the calculation again, then copies the chart images, the footing inputs and
 * the totals from the first live row into the report template of the main window.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report;
using Syncfusion.Windows.Tools.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Syncfusion.Windows.Shared;
using System.IO;
using System.Data.Common;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.Windows.PdfViewer;
using Binding = System.Windows.Data.Binding;
using MessageBox = System.Windows.MessageBox;
using Syncfusion.UI.Xaml.Charts;
using System.Windows.Shapes;
using Path = System.IO.Path;

namespace Rallafen.Windows.CPT
{
    /// <summary>
    /// Interaction logic for CPTSettlement.xaml
    /// </summary>
    public partial class CPTSettlement : System.Windows.Window
    {
        /// <summary>
        /// Shared data set owned by the caller; the calculation clears and refills its
        /// CPTSettlement and SelectedInsituTest tables.
        /// </summary>
        public Dset Dset;
        public int projectId;
        /// <summary>
        /// Row of the field test being shown; its Type, Name and Depth choose the readings and
        /// limit the footing depth.
        /// </summary>
        public DataRowView fieldtestData;
        public DataRow[] cptrows;

        /// <summary>
        /// cptRows must be the readings of one test ordered by depth. Every reading needs Depth,
        /// Sigmav, M, Sigmaprimev and SBTn filled, because they are unboxed directly.
        /// </summary>
        public CPTSettlement(DataRow[] cptRows,int id,DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            this.Dset = dset;
            fieldtestData = data;
            cptrows=cptRows;
        }
        private void CPTtoolSettleCalc_Click(object sender, RoutedEventArgs e)
        {
            string type = fieldtestData["Type"].ToString();
            string fieldtestname = fieldtestData["Name"].ToString();
            int fieldtestnameidentify = 1;
            double depth = (double)fieldtestData["Depth"];
            // SelectedInsituTest is reset to a single row that names the current test, with the
            // identify column fixed at 1.
            Dset.SelectedInsituTest.Clear();
            Dset.SelectedInsituTest.Rows.Add(projectId, type, fieldtestname, fieldtestnameidentify);
            if (type == "CPT")
            {
                // A cleared number box holds 0, so Value is never null here.
                double footwidth = footingWidth.Value.Value;
                double footlength = footingLength.Value.Value;
                double footpress = footingPressure.Value.Value;
                double footdepth = footingDepth.Value.Value;
                double footTp = footingtp.Value.Value;
                double foottime = footingtime.Value.Value;
                // The casts need the check boxes to hold true or false; an undecided (null) state
                // would make the cast throw.
                bool isrigid = (bool)footingisrigid.IsChecked;
                bool creepcheck = (bool)footingcreepcalc.IsChecked;
                // The footing base must lie above the deepest reading, or no layer could lie below
                // it.
                if(footdepth >= depth)
                {
                    MessageBox.Show("Insufficient Data for calculation");
                    return;
                }
                // Delete removes rows that were only added and marks older rows as deleted, which
                // shifts indices, so the loop runs from the end.
                for (int i = this.Dset.CPTSettlement.Rows.Count - 1; i >= 0; i--)
                {
                    this.Dset.CPTSettlement.Rows[i].Delete();
                }
                // Each layer spans two consecutive readings, so n readings give at most n - 1
                // layers, and fewer than two readings give none.
                for (int j = 0; j < cptrows.Length - 1; j++)
                {
                    double startdepth = (double)cptrows[j]["Depth"];
                    double enddepth = (double)cptrows[j + 1]["Depth"];
                    double startsigv = (double)cptrows[j]["Sigmav"];
                    double endsigv = (double)cptrows[j + 1]["Sigmav"];
                    double startM = (double)cptrows[j]["M"];
                    double endM = (double)cptrows[j + 1]["M"];
                    double startsigvdash = (double)cptrows[j]["Sigmaprimev"];
                    double endsigvdash = (double)cptrows[j + 1]["Sigmaprimev"];
                    int startSBTn = (int)cptrows[j]["SBTn"];
                    // A layer counts only if its top is at or below the footing base; a layer cut
                    // by the base is left out, e.g. footing at 1.0 with readings at 0.8 and 1.2.
                    if (footdepth <= startdepth)
                    {
                        double thickness=enddepth-startdepth;
                        // Depth of the layer's midpoint below the footing base, e.g. a layer from
                        // 2.0 to 2.5 under a footing at 1.0 gives 1.25.
                        double relativedepth = (startdepth + enddepth) / 2 - footdepth;
                        double meanM = (startM + endM) / 2;
                        // Stress ratio from spreading the footing area by the depth in both
                        // directions, e.g. B = 2, L = 3, z = 1 gives 6 / (3 * 4) = 0.5.
                        double Iz = footwidth*footlength/((footwidth + relativedepth) *(footlength + relativedepth));
                        double deltap=footpress*Iz;
                        double meansigvdash = (startsigvdash + endsigvdash) / 2;
                        double elasticsettle = 0;
                        if (isrigid)
                        {
                            // The two factors of 1000 cancel, so this is thickness * deltap / M
                            // scaled by 0.93 for a rigid footing, e.g. 0.5 * 50 / 10000 * 0.93 =
                            // 0.002325.
                            elasticsettle = 0.93*thickness * 1000 * deltap / (1000 * meanM);
                        }
                        else
                        {
                            elasticsettle = thickness * 1000 * deltap / (1000 * meanM);
                        }
                        double creep = 0;
                        if (creepcheck)
                        {
                            // Creep is added only for layers whose SBTn at the top reading is 1,
                            // 2, 3, 4 or 9; every other layer keeps a creep of 0.
                            if(startSBTn == 1 || startSBTn == 2 || startSBTn == 3 || startSBTn == 4 || startSBTn == 9)
                            {
                                if (isrigid)
                                {
                                    // Creep grows with log10 of time over tp times 0.1 * sigma'v /
                                    // M, e.g. t / tp = 10 gives thickness * 1 * 0.1 * sigma'v / M,
                                    // with the same 0.93 factor for rigid footings.
                                    creep = thickness * System.Math.Log10(foottime / footTp) * 1000 *0.93* 0.1 * meansigvdash / (1000 * meanM);
                                }
                                else
                                {
                                    creep = thickness * Math.Log10(foottime / footTp) * 1000 * 0.1 * meansigvdash / (1000 * meanM);
                                }
                            }
                        }
                        double overallsettle = elasticsettle + creep;   
                        DataRow dataRow = Dset.CPTSettlement.NewRow();
                        dataRow["ID"] = projectId;
                        dataRow["Type"] = type;
                        dataRow["Fieldtestname"] = fieldtestname;
                        dataRow["Startdepth"] = startdepth;
                        dataRow["Enddepth"] = enddepth;
                        dataRow["Thickness"] = thickness;
                        dataRow["Relativedepth"] = relativedepth;
                        dataRow["DeltaP"] =deltap;
                        dataRow["M"]= meanM;
                        dataRow["Iz"] = Iz;
                        dataRow["ElasticSet"] = elasticsettle;
                        dataRow["CreepSet"] = creep;
                        dataRow["OverallSet"] = overallsettle;

                        Dset.CPTSettlement.Rows.Add(dataRow);
                    }
                }
                double totalsetp = 0;
                double totalsetc = 0;
                double totalsetoverall = 0;
                // Layers were added from shallow to deep, so walking backward gives each row the
                // sum of its own layer and all deeper layers; the shallowest layer ends up with
                // the whole total.
                for (int k = this.Dset.CPTSettlement.Rows.Count - 1; k >= 0; k--)
                {
                    // Values of a row marked deleted cannot be read, so rows left over from the
                    // earlier run are skipped.
                    if (Dset.CPTSettlement.Rows[k].RowState != DataRowState.Deleted)
                    {
                        double setp = (double)Dset.CPTSettlement[k]["ElasticSet"];
                        double setc = (double)Dset.CPTSettlement[k]["CreepSet"];
                        double setoverall = (double)Dset.CPTSettlement[k]["OverallSet"];
                        totalsetp = totalsetp + setp;
                        totalsetc = totalsetc+setc;
                        totalsetoverall=totalsetoverall+setoverall;
                        Dset.CPTSettlement[k]["TotalSetPrimary"] = totalsetp;
                        Dset.CPTSettlement[k]["TotalSetCreep"] = totalsetc;
                        Dset.CPTSettlement[k]["TotalSetOvearall"] = totalsetoverall;
                    }
                }
                DataTable settlementTable = new DataTable();
                // Only live rows of this project and test are copied into a separate table, which
                // stays empty when no layer lay below the footing.
                var settlementRows = Dset.CPTSettlement.Where(x => x.RowState != DataRowState.Deleted).Where(x => x.ID == projectId).Where(x => x.Type == type).Where(x => x.Fieldtestname == fieldtestname);
                if (settlementRows.Any())
                {
                    settlementTable = settlementRows.CopyToDataTable();
                }

                CPTsettlementtable.ItemsSource = settlementTable;
                // The creep series shows this run's creep when creep is on, and nothing when it is
                // off, so no earlier run's creep stays on the chart or in the report.
                if (creepcheck)
                {
                    settlementserie.ItemsSource = settlementTable;
                }
                else
                {
                    settlementserie.ItemsSource = null;
                }
                // The overall series and the grid always show this run's layers, whatever the
                // creep setting.
                settlementserieoverall.ItemsSource = settlementTable;
                DataTable readingTable = new DataTable();
                // The qt and M charts show the test's stored readings, picked with the same
                // project, type and name filter.
                var readingRows = Dset.CPTTable.Where(x => x.RowState != DataRowState.Deleted).Where(x => x.ID == projectId).Where(x => x.Type == type).Where(x => x.Fieldtestname == fieldtestname);
                if (readingRows.Any())
                {
                    readingTable = readingRows.CopyToDataTable();
                }
                qtserie.ItemsSource = readingTable;
                Mserie.ItemsSource = readingTable;
            }
        }

        private void CPTtoolSettleReport_Click(object sender, RoutedEventArgs e)
        {
            // Running the calculation first makes the charts and the totals match the inputs now
            // on screen.
            CPTtoolSettleCalc_Click(CPTtoolSettleCalc, new RoutedEventArgs());
            // The inputs are read again after the calculation, with the same values it used, to
            // fill the report texts.
            double footwidth = footingWidth.Value.Value;
            double footlength = footingLength.Value.Value;
            double footpress = footingPressure.Value.Value;
            double footdepth = footingDepth.Value.Value;
            double footTp = footingtp.Value.Value;
            double foottime = footingtime.Value.Value;
            bool isrigid = (bool)footingisrigid.IsChecked;
            bool creepcheck = (bool)footingcreepcalc.IsChecked;
            // The calculation stops early for a test that is not a CPT or a footing at or below
            // the test depth; there is then no result to report.
            if (fieldtestData["Type"].ToString() != "CPT" || footdepth >= (double)fieldtestData["Depth"])
            {
                return;
            }
            // The report is built once for each open main window, through that window's report and
            // image helpers.
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (window.GetType() == typeof(MainWindow))
                {
                    // Each image component is found by its name in the template, given its
                    // alignment, and filled from the matching on-screen chart.
                    StiReport report = (window as MainWindow).reportviewer("Rallafen.Reports.CPTSettlement.mrt");
                    StiImage imageqt = report.GetComponents()["qtimage"] as StiImage;
                    (window as MainWindow).StiImageprop(imageqt, StiVertAlignment.Top, StiHorAlignment.Right);
                    (window as MainWindow).addimage(qtgrid, 200, 800, imageqt, qtchart);

                    StiImage imageM = report.GetComponents()["Mimage"] as StiImage;
                    (window as MainWindow).StiImageprop(imageM, StiVertAlignment.Top, StiHorAlignment.Right);
                    (window as MainWindow).addimage(Mgrid, 200, 800, imageM, Mchart);

                    StiImage imageset = report.GetComponents()["Settlementimage"] as StiImage;
                    (window as MainWindow).StiImageprop(imageset, StiVertAlignment.Top, StiHorAlignment.Right);
                    (window as MainWindow).addimage(settlgrid, 200, 800, imageset, Settlementchart);

                    StiText Btext = report.GetComponents()["Btext"] as StiText;
                    Btext.Text = footwidth.ToString();

                    StiText Ltext = report.GetComponents()["Ltext"] as StiText;
                    Ltext.Text = footlength.ToString();

                    StiText Ptext = report.GetComponents()["Ptext"] as StiText;
                    Ptext.Text = footpress.ToString();

                    StiText Dftext = report.GetComponents()["Dftext"] as StiText;
                    Dftext.Text = footdepth.ToString();

                    StiText Rigidtext = report.GetComponents()["Rigidtext"] as StiText;
                    if (isrigid)
                    {
                        Rigidtext.Text = "Yes";
                    }
                    else
                    {
                        Rigidtext.Text = "No";
                    }

                    StiText Creeptext = report.GetComponents()["Creeptext"] as StiText;
                    if (creepcheck)
                    {
                        Creeptext.Text = "Yes";
                        // Time and tp are written only when creep is on; otherwise those fields
                        // keep what the template holds.
                        StiText TPtext = report.GetComponents()["tptext"] as StiText;
                        TPtext.Text = footTp.ToString();
                        StiText Ttext = report.GetComponents()["ttext"] as StiText;
                        Ttext.Text = foottime.ToString();
                    }
                    else
                    {
                        Creeptext.Text = "No";
                    }

                    // Rows left over from a previous run and marked deleted come first once the
                    // data set has accepted its changes, so the totals are read from the first
                    // live row, the shallowest layer of this run, which holds the whole sum.
                    DataRow totalsrow = Dset.CPTSettlement.FirstOrDefault(x => x.RowState != DataRowState.Deleted);
                    if (totalsrow != null)
                    {
                        StiText totalp = report.GetComponents()["totalp"] as StiText;
                        totalp.Text = totalsrow["TotalSetPrimary"].ToString();

                        StiText totals = report.GetComponents()["totals"] as StiText;
                        totals.Text = totalsrow["TotalSetCreep"].ToString();

                        StiText total = report.GetComponents()["total"] as StiText;
                        total.Text = totalsrow["TotalSetOvearall"].ToString();
                    }
                    report.RenderWithWpf();
                    report.ShowWithWpf();
                }
            }
        }
    }

}
