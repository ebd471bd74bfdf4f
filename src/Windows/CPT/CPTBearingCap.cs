/*
 * Computes CPT bearing capacity for one field test of a project over a range of factors, stores
 * each result as a row in the shared dataset, and shows the rows in a chart and a grid. The
 * calculate handler reads the form inputs and records the selected test. It then clears that
 * test's earlier bearing rows, works out the overburden stress at the chosen depth from the layer
 * rows, and averages qt readings over a check depth that grows with each factor. The report
 * handler reruns the calculation first and builds a report only when it finished, using helpers of
 * the open main window to place the chart picture.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Syncfusion.UI.Xaml.Charts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace Rallafen.Windows.CPT
{
    public partial class CPTBearingCap : Window
    {
        public Dset Dset;
        public int projectId;
        public DataRowView fieldtestData;
        /// <summary>
        /// The overburden lookup treats these as layers in rising Depth order, each with Gamma and
        /// Sigmav values.
        /// </summary>
        public DataRow[] cptrows;
        // Set once a calculation has bound its results, so a report is built only from them.
        bool calculated;
        public CPTBearingCap(DataRow[] cptRows, int id, DataRowView data, Dset dset)
        {

            InitializeComponent();
            projectId = id;
            Dset = dset;
            fieldtestData = data;
            cptrows = cptRows;
        }
        private void CPTtoolBearingCalc_Click(object sender, RoutedEventArgs e)
        {
            var type = fieldtestData["Type"].ToString();
            var fieldTestName = fieldtestData["Name"].ToString();
            int fieldtestnameidentify = 1;
            // The test's recorded depth caps the calculation depth, checked below.
            double maxDepth = (double)fieldtestData["Depth"];
            calculated = false;

            // The selected-test table is cleared first so it holds exactly the one test being
            // calculated.
            Dset.SelectedInsituTest.Clear();
            Dset.SelectedInsituTest.Rows.Add(projectId, type, fieldTestName, fieldtestnameidentify);
            // Other test types change nothing and leave calculated false, so the report handler
            // then shows nothing.
            if (type == "CPT")
            {
                double alphaStart = (double)cptbearingstart.Value;
                double alphaEnd = (double)cptbearingend.Value;
                double alphaStep = (double)cptbearingstep.Value;
                double depth = (double)cptbearingdepth.Value;
                double checkLength = (double)cptbearingcheckdepth.Value;
                double rkvalue = (double)cptbearingrk.Value;
                bool includeSoil = cptbearingincludesoil.IsChecked.Value;
                // A step that is not positive would make the factor loop below never end.
                if (alphaStep <= 0 && alphaStart < alphaEnd)
                {
                    MessageBox.Show("Step must be greater than 0");
                    return;
                }
                if (depth >= maxDepth)
                {
                    MessageBox.Show("Insufficient Data for calculation");
                    return;
                }
                else
                {
                    // Only this test's earlier results are deleted; other tests keep theirs. Rows
                    // are walked from the end because deleting an added row removes it, which
                    // would shift later indices in a forward loop.
                    for (int i = Dset.CPTBearing.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow bearingrow = Dset.CPTBearing.Rows[i];
                        if (bearingrow.RowState != DataRowState.Deleted && (int)bearingrow["ID"] == projectId && bearingrow["Type"].ToString() == type && bearingrow["Fieldtestname"].ToString() == fieldTestName)
                        {
                            bearingrow.Delete();
                        }
                    }

                    double overburden = default;
                    // Overburden is zero at the surface or when soil is excluded.
                    if (depth == 0 || includeSoil == false)
                    {
                        overburden = 0;
                    }
                    else if (cptrows.Count() > 0)
                    {
                        if (depth <= (double)cptrows[0]["Depth"]) // if in first layer
                        {
                            // Within the first layer the stress is unit weight times depth, for
                            // example Gamma 18 at depth 2 gives 36.
                            overburden = (double)cptrows[0]["Gamma"] * depth;
                        }
                        else
                        {
                            // Linear interpolation of Sigmav between the two layers that enclose
                            // depth: layers at 2 with 36 and 5 with 90 give 36 + (1/3) * 54 = 54
                            // at depth 3. A depth past the last layer matches no pair and leaves
                            // overburden at 0.
                            for (int k = 0; k < cptrows.Length - 1; k++)
                            {
                                var a = (double)cptrows[k]["Depth"];
                                var a1 = (double)cptrows[k + 1]["Depth"];
                                var b = (double)cptrows[k]["Sigmav"];
                                var b1 = (double)cptrows[k + 1]["Sigmav"];
                                if (depth >= a && depth <= a1)
                                {
                                    overburden = b + ((depth - a) / (a1 - a) * (b1 - b));
                                    break;
                                }
                            }
                        }
                    }
                    List<double> alphalist = new List<double>();
                    // Factors run from start in steps below end, and end is then appended, so the
                    // end value is always included once. For example, 1 to 2 by 0.5 gives 1, 1.5,
                    // 2. A step that drifts to just below end (0.9999999999999999 for 0 to 1 by
                    // 0.1) counts as end.
                    for (double h = alphaStart; h < alphaEnd - alphaStep * 1e-6; h += alphaStep)
                    {
                        alphalist.Add(h);
                    }
                    alphalist.Add(alphaEnd);
                    foreach (double alpha in alphalist)
                    {
                        // The check window grows with the factor, for example depth 5, factor 1.5
                        // and check length 0.6 give 5.9.
                        double checkdepth = depth + (alpha * checkLength);
                        // The query is deferred, so Any, the loop and Count below each run the
                        // filter over CPTTable again; both ends of the depth window are inclusive.
                        var qtReadings = Dset.CPTTable.AsEnumerable().Where(row => row.RowState != DataRowState.Deleted &&
                        row.Field<int>("ID") == projectId &&
                        row.Field<string>("Type").ToString() == type &&
                        row.Field<string>("Fieldtestname") == fieldTestName &&
                        row.Field<double>("Depth") >= depth
                        && row.Field<double>("Depth") <= checkdepth).Select(row => new
                        {
                            qt = row.Field<double>("qt"),
                        });
                        if (!qtReadings.Any())
                        {
                            // Returning here keeps rows already added for earlier factors, skips
                            // the grid and chart refresh and leaves calculated false.
                            MessageBox.Show("Insufficient Data for calculation");
                            return;
                        }
                        else
                        {
                            double bearingstress = 0;
                            foreach (var reading in qtReadings)
                            {
                                bearingstress += reading.qt;
                            }
                            // Mean qt scaled by 1000, for example readings 10 and 12 give 11000.
                            bearingstress = bearingstress / qtReadings.Count() * 1000;
                            // Capacity is the rk factor times the averaged stress plus overburden.
                            var capacity = rkvalue * bearingstress + overburden;

                            // Values follow the column order of the CPTBearing table.
                            Dset.CPTBearing.Rows.Add(projectId, type, fieldTestName, alpha, depth, checkdepth, bearingstress, rkvalue, overburden, capacity);
                        }
                    }
                }
                var table = new DataTable();
                var results = Dset.CPTBearing.Where(x => x.RowState != DataRowState.Deleted).Where(x => x.ID == projectId).Where(x => x.Type == type).Where(x => x.Fieldtestname == fieldTestName);
                if (results.Any())
                {
                    // CopyToDataTable throws on an empty sequence, hence the Any check and the
                    // empty table as fallback.
                    table = results.CopyToDataTable();

                }
                // Chart and grid show the same copied table, not the live dataset rows.
                CPTBearingchartserie.ItemsSource = table;

                CPTbearingtable.ItemsSource = table;
                calculated = true;
            }
        }

        private void CPTtoolBearingReport_Click(object sender, RoutedEventArgs e)
        {
           // Runs the full calculation so the report always reflects the current inputs.
           CPTtoolBearingCalc_Click(CPTtoolBearingCalc, new RoutedEventArgs());
            // A calculation that stopped with a message has no result to report.
            if (calculated == false)
            {
                return;
            }

            // Each open MainWindow builds and shows its own report.
            foreach (Window window in Application.Current.Windows)
            {
                if (window.GetType() == typeof(MainWindow))
                {
                    StiReport report = (window as MainWindow).reportviewer("Rallafen.Reports.CPTBearing.mrt");
                    // The report's Image2 component receives the chart picture; the as cast yields
                    // null if that component is not an image.
                    StiImage chartImage = report.GetComponents()["Image2"] as StiImage;
                    (window as MainWindow).StiImageprop(chartImage, StiVertAlignment.Center, StiHorAlignment.Right);
                    (window as MainWindow).addimage(CPTBearingchartgrid, 600, 400, chartImage, CPTBearingchart);
                    report.RenderWithWpf();
                    report.ShowWithWpf();
                }
            }
        }

        private void CPTBearingchartmenuitem_Click(object sender, RoutedEventArgs e)
        {
            // Prints only the chart, independent of whether a calculation has run.
            CPTBearingchart.Print();
        }
    }
}
