/*
 * Runs the SPT correlation analysis for the borehole picked in bhcombo when the analyse button is
 * clicked. The borehole's earlier Correlations and Parameters child rows are deleted first. Then,
 * for each of its SPT rows that has an N160 value, the effective stress is converted to other
 * units, placeholder Parameters rows are added, and many Correlations rows are written: overburden
 * factors and allowable bearing capacities for any soil type, density, friction angle, modulus and
 * wave velocity rows for "Coarse", and strength, modulus and velocity rows for "Fine". The bearing
 * capacity rows average blow counts over depth windows and pass them to the BC and SBC methods.
 * Afterwards every non-deleted Correlations row gets its TeX formula rendered to PNG bytes,
 * Sptchart runs, and the borehole settings are written back to the row and the text boxes.
 */
using Spire.Doc.Documents;
using Spire.Doc;
using Spire.Doc.Fields;
using Spire.Pdf;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Controls.Grid;
using Syncfusion.Windows.Controls;
using Syncfusion.Licensing;
using Syncfusion.Windows.Tools.Controls;
using System.IO;
using System.Windows.Controls.Primitives;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using System.Windows.Media.Imaging;
using Syncfusion.Windows.PdfViewer;
using Syncfusion.Windows.GridConverter.Xaml;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.TreeView.Engine;
using System.Windows.Input;
using MenuItem = Syncfusion.Windows.Controls.MenuItem;
using Style = System.Windows.Style;
using XamlMath;
using WpfMath.Parsers;
using WpfMath.Rendering;
using System.Diagnostics.Metrics;
using System.Linq.Expressions;
using Point = System.Windows.Point;
using Border = System.Windows.Controls.Border;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        #region Analysis

        /// <summary>
        /// Click handler that rebuilds every analysis row for one borehole. It works on the shared
        /// Dset tables: the borehole row from the combo box gives the footing width B, the water
        /// level, the safety factor FS, the allowable settlement S, the hammer energy and the rod
        /// length. Its SPT child rows drive one block of correlation rows per test depth. The work
        /// runs on the UI thread, which is why the wait cursor is set around it.
        /// </summary>
        private void analysebutton_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor stays in place until one of the two resets in this method runs. One
            // reset is on the early return when nothing is selected, and the other comes after the
            // formula images are built. An exception anywhere between them leaves the wait cursor
            // showing.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            // spt() is called before the selection is checked, so it runs on every click, even
            // when no borehole is picked and the handler returns early below.
            spt();
            double B, waterlevel, FS, S, Rodlengthabove;
            B = 0.5;
            waterlevel = 0;
            FS = 3;
            S = 25;
            Rodlengthabove = 0;
            int BHenergy = 60;

            // The combo box items are rows of a DataView, so SelectedItem is a DataRowView. The as
            // cast gives null when nothing is selected or when the item is of another type, and
            // both cases return before any table is touched.
            var drv = bhcombo.SelectedItem as DataRowView;

            if (drv == null)
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
                return;
            }
            string BH = drv["BH"].ToString();
            B = Convert.ToDouble(drv["B"]);
            waterlevel = Convert.ToDouble(drv["waterlevel"]);
            FS = (double)drv["FS"];
            S = (double)drv["S"];
            BHenergy = (int)drv["bhenergy"];
            Rodlengthabove = Convert.ToDouble(drv["rodlengthabove"]);
            // BHid is stamped on every new Parameters and Correlations row, and the depth-window
            // queries on Dset.SPT also match on it. It is what ties the new rows back to this
            // borehole through the relations used below.
            int BHid = (int)drv["ID"];

            DataRow boreholerow = drv.Row;
            // GetChildRows follows the named DataRelation from the borehole row. It returns an
            // array that is filled once, so later changes to the SPT table do not alter the rows
            // this loop walks over.
            DataRow[] sptrows = boreholerow.GetChildRows("FK_Boreholes_SPT");

            // Both child sets are cleared before anything is added, so a second click on the same
            // borehole replaces its results instead of adding a second copy of each row.
            DataRow[] correlationrows = boreholerow.GetChildRows("FK_Boreholes_Correlations");
            // Delete removes a row at once if it was added since the last AcceptChanges, and
            // otherwise marks it Deleted until changes are accepted. Walking the array snapshot
            // from the end is fine in both cases, because the array does not shrink when rows
            // leave the table.
            for (int i = correlationrows.Length - 1; i >= 0; i--)
            {
                correlationrows[i].Delete();
            }
            // The Parameters relation is named without the FK_ prefix the other two relations use.
            // GetChildRows throws ArgumentException if no relation with this exact name exists in
            // the dataset.
            DataRow[] parameterrows = boreholerow.GetChildRows("Boreholes_Parameters");
            for (int i = parameterrows.Length - 1; i >= 0; i--)
            {
                parameterrows[i].Delete();
            }
            // Only SPT rows with a non-null N160 produce output. A row without it gets no
            // Parameters rows and no Correlations rows at all, so that depth is missing from the
            // results.
            foreach (DataRow dr in sptrows)
            {
                if (dr["N160"] != DBNull.Value)
                {
                    double depth = Convert.ToDouble(dr["depth"]);
                    double sigmav = Convert.ToDouble(dr["sigmav"]);
                    string soiltype = dr["type"].ToString();
                    // sigmav is taken to be in kPa, as the notes further down print it in kPa. The
                    // three factors give psi, ksf and kg/cm2. For example, 100 kPa becomes 14.50
                    // psi, 2.09 ksf and 1.02 kg/cm2, and each correlation below picks the unit its
                    // formula expects.
                    double sigmavpsi = sigmav * 0.145037738;
                    double sigmavksf = sigmav * 0.0208854922;
                    double sigmavkgcm2 = sigmav * 0.0101972;
                    double OCR = Convert.ToDouble(dr["ocr"]);
                    double cu = Convert.ToDouble(dr["cu"]);
                    // These are unboxing casts, so the spt, N60 and N160 columns must hold Int32
                    // values. Only N160 is checked for DBNull above. A null spt or N60 here throws
                    // InvalidCastException, which ends the handler partway through.
                    double spt = (int)dr["spt"];
                    double N60 = (int)dr["N60"];
                    double N160 = (int)dr["N160"];

                    // Each SPT depth gets one Parameters row for each parameter heading that this
                    // depth will have correlations for. The Cn row and the bearing capacity row
                    // are added for any soil type, and the soil-specific headings follow below.
                    var drcn = Dset.Parameters.NewRow();
                    drcn["BH"] = BH; drcn["parameter"] = "Overburden correction factor (Cn)"; drcn["depth"] = Convert.ToDouble(dr["depth"]); drcn["ID"] = (int)drv["ID"];
                    Dset.Parameters.Rows.Add(drcn);

                    // These rows set only BH, parameter, depth and ID. Every other column stays at
                    // its default, so the row acts as a heading that the Correlations rows of the
                    // same parameter and depth sit under.
                    var drabc = Dset.Parameters.NewRow();
                    drabc["BH"] = BH; drabc["parameter"] = "Allowable Bearing Capacity (kPa)"; drabc["depth"] = Convert.ToDouble(dr["depth"]); drabc["ID"] = (int)drv["ID"];
                    Dset.Parameters.Rows.Add(drabc);

                    // The soil type test is an exact, case-sensitive string match. Any other
                    // value, including an empty one, gets only the overburden and bearing capacity
                    // rows and none of the soil-specific parameters.
                    if (soiltype == "Coarse")
                    {
                        // This positional Add depends on the Parameters column order: BH,
                        // parameter, depth, six columns left null, then the borehole ID. Adding or
                        // reordering columns in the table changes which value lands where.
                        Dset.Parameters.Rows.Add(BH, "Relative Density (Dr) (%)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                        Dset.Parameters.Rows.Add(BH, "Friction Angle (Phi) (deg)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                        Dset.Parameters.Rows.Add(BH, "Elastic Modulus (Es) (MPa)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                        Dset.Parameters.Rows.Add(BH, "Shear Wave Velocity (Vs) (m/s)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                        Dset.Parameters.Rows.Add(BH, "Shear Modulus (Gmax) (MPa)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                    }
                    else if (soiltype == "Fine")
                    {
                        // These are the Fine headings. The fourth one is labelled "Elastic Modulus
                        // (Vs) (m/s)", and the Fine shear-velocity correlations further down use
                        // that same text, so they line up with this heading.
                        Dset.Parameters.Rows.Add(BH, "Undrained Shear Strength (su) (kPa)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                        Dset.Parameters.Rows.Add(BH, "Unconfined Compressive Strength (qu) (kPa)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                        Dset.Parameters.Rows.Add(BH, "Pressuremeter Modulus (Ep) (kg/cm2)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                        Dset.Parameters.Rows.Add(BH, "Elastic Modulus (Vs) (m/s)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                        Dset.Parameters.Rows.Add(BH, "Shear Modulus (Gmax) (MPa)", Convert.ToDouble(dr["depth"]), null, null, null, null, null, null, BHid);
                    }

                    #region Overburden correction factor (Cn)
                    // Each overburden correction factor row follows the same steps. It sets the
                    // keys and labels, converts the stress to the unit named in its note, computes
                    // Cn, clamps Cn to the range 0.4 to 1.7, and adds the row. The eight Cn rows
                    // differ only in the formula and the stress unit.
                    var drGibbsHoltz = Dset.Correlations.NewRow();
                    drGibbsHoltz["ID"] = BHid;
                    drGibbsHoltz["BH"] = BH;
                    drGibbsHoltz["depth"] = depth;
                    drGibbsHoltz["parameter"] = "Overburden correction factor (Cn)";
                    drGibbsHoltz["note"] = "Unit of effective stress psi\nEffective stress (psi) = " + sigmavpsi.ToString("N2");
                    drGibbsHoltz["reference"] = "Gibbs & Holtz (1959)";
                    // The formula text is TeX written as a C# string, so each backslash is
                    // doubled. The loop near the end of the method parses this text into an image,
                    // so the string must stay valid for that parser.
                    drGibbsHoltz["formula"] = "Cn = \\frac{50}{(10+{\\sigma }'_{V0})}";
                    // With the stress in psi, 14.5 psi gives 50/24.5 = 2.04, which is clamped to
                    // 1.7. At 40 psi the result is exactly 1.0, and at 90 psi it is 0.5. Zero
                    // stress gives 5, which is also stored as 1.7.
                    var outputvalue = 50 / (10 + sigmavpsi);
                    // Only one bound can apply to a value, so an if/else pair is enough. A NaN
                    // result fails both comparisons and is stored unchanged, and the same holds
                    // for every clamp in this method.
                    if (outputvalue < 0.4)
                    {
                        outputvalue = 0.4;
                    }
                    else if (outputvalue > 1.7)
                    {
                        outputvalue = 1.7;
                    }
                    drGibbsHoltz["value"] = outputvalue;
                    Dset.Correlations.Rows.Add(drGibbsHoltz);


                    // The Bazaraa row reuses outputvalue from the Gibbs & Holtz row. It is
                    // overwritten in whichever branch runs below, so no value carries over from
                    // one row to the next.
                    var drBazaraa = Dset.Correlations.NewRow();
                    drBazaraa["ID"] = BHid;
                    drBazaraa["BH"] = BH;
                    drBazaraa["depth"] = depth;
                    drBazaraa["parameter"] = "Overburden correction factor (Cn)";
                    drBazaraa["note"] = "Unit of effective stress in ksf\nEffective stress (ksf) = " + sigmavksf.ToString("N2");
                    drBazaraa["reference"] = "Bazaraa (1967)";
                    drBazaraa["formula"] = "({\\sigma }'_{V0} \\leq 1.5)\\Rightarrow Cn=(\\frac{4}{1+2{\\sigma }'_{V0}})\\\\({\\sigma }'_{V0} >  1.5)\\Rightarrow Cn= (\\frac{4}{3.25+0.5{\\sigma }'_{V0}})";
                    // The Bazaraa expression switches at 1.5 ksf. Both branches give 1.0 at
                    // exactly 1.5 ksf: 4/(1+3) and 4/(3.25+0.75). As sigmavksf is a plain number,
                    // one of the two branches always runs unless it is NaN, in which case value
                    // stays unset.
                    if (sigmavksf <= 1.5)
                    {
                        // For the lower branch, 1.0 ksf gives 4/3 = 1.33 and 0 ksf gives 4, which
                        // is clamped to 1.7. For the upper branch, 4 ksf gives 4/(3.25+2) = 0.76.
                        outputvalue = 4 / (1 + 2 * sigmavksf);
                        if (outputvalue < 0.4)
                        {
                            outputvalue = 0.4;
                        }
                        else if (outputvalue > 1.7)
                        {
                            outputvalue = 1.7;
                        }
                        drBazaraa["value"] = outputvalue;
                    }
                    else if (sigmavksf > 1.5)
                    {
                        outputvalue = 4 / (3.25 + 0.5 * sigmavksf);
                        if (outputvalue < 0.4)
                        {
                            outputvalue = 0.4;
                        }
                        else if (outputvalue > 1.7)
                        {
                            outputvalue = 1.7;
                        }
                        drBazaraa["value"] = outputvalue;
                    }
                    Dset.Correlations.Rows.Add(drBazaraa);


                    var drPeck = Dset.Correlations.NewRow();
                    drPeck["ID"] = BHid;
                    drPeck["BH"] = BH;
                    drPeck["depth"] = depth;
                    drPeck["parameter"] = "Overburden correction factor (Cn)";
                    drPeck["note"] = "Unit of effective stress in kg/cm2\nEffective stress (kg/cm2) = " + sigmavkgcm2.ToString("N2");
                    drPeck["reference"] = "Peck et al. (1974)";
                    drPeck["formula"] = "Cn = 0.77 log_{10}\\left ( \\frac{20}{{\\sigma }'_{V0}} \\right )";
                    // At 1 kg/cm2 the result is 0.77 × log10(20) = 1.00, and at 4 kg/cm2 it is
                    // 0.77 × log10(5) = 0.54. At zero stress, 20/0 is +Infinity and its log is
                    // +Infinity, so the value is clamped to 1.7.
                    outputvalue = 0.77 * Math.Log10(20 / sigmavkgcm2);
                    if (outputvalue < 0.4)
                    {
                        outputvalue = 0.4;
                    }
                    else if (outputvalue > 1.7)
                    {
                        outputvalue = 1.7;
                    }
                    drPeck["value"] = outputvalue;
                    Dset.Correlations.Rows.Add(drPeck);


                    var drSeed = Dset.Correlations.NewRow();
                    drSeed["ID"] = BHid;
                    drSeed["BH"] = BH;
                    drSeed["depth"] = depth;
                    drSeed["parameter"] = "Overburden correction factor (Cn)";
                    drSeed["note"] = "Unit of effective stress in kg/cm2\nEffective stress (kg/cm2) = " + sigmavkgcm2.ToString("N2");
                    drSeed["reference"] = "Seed (1976)";
                    drSeed["formula"] = "Cn = 1-1.25 log_{10}({\\sigma }'_{V0})";
                    // When sigmavkgcm2 is 0, Log10 gives -Infinity and Cn clamps to 1.7. At 1 kg/cm2
                    // the Seed value is exactly 1.0.
                    outputvalue = 1 - 1.25 * Math.Log10(sigmavkgcm2);
                    if (outputvalue < 0.4)
                    {
                        outputvalue = 0.4;
                    }
                    else if (outputvalue > 1.7)
                    {
                        outputvalue = 1.7;
                    }
                    drSeed["value"] = outputvalue;
                    Dset.Correlations.Rows.Add(drSeed);


                    var drTokimatsuYoshimi = Dset.Correlations.NewRow();
                    drTokimatsuYoshimi["ID"] = BHid;
                    drTokimatsuYoshimi["BH"] = BH;
                    drTokimatsuYoshimi["depth"] = depth;
                    drTokimatsuYoshimi["parameter"] = "Overburden correction factor (Cn)";
                    drTokimatsuYoshimi["note"] = "Unit of effective stress in kg/cm2\nEffective stress (kg/cm2) = " + sigmavkgcm2.ToString("N2");
                    drTokimatsuYoshimi["reference"] = "Tokimatsu &Yoshimi (1983)";
                    drTokimatsuYoshimi["formula"] = "Cn = \\frac{1.7}{(0.7+{\\sigma }'_{V0})}";
                    // At 1 kg/cm2 the result is 1.7/1.7 = 1.0, and at 0 kg/cm2 it is 2.43, which
                    // is clamped to 1.7. The Skempton OC fine sands row below uses the same
                    // expression, so those two rows always hold equal values.
                    outputvalue = 1.7 / (0.7 + sigmavkgcm2);
                    if (outputvalue < 0.4)
                    {
                        outputvalue = 0.4;
                    }
                    else if (outputvalue > 1.7)
                    {
                        outputvalue = 1.7;
                    }
                    drTokimatsuYoshimi["value"] = outputvalue;
                    Dset.Correlations.Rows.Add(drTokimatsuYoshimi);


                    var drLiaoWhitman = Dset.Correlations.NewRow();
                    drLiaoWhitman["ID"] = BHid;
                    drLiaoWhitman["BH"] = BH;
                    drLiaoWhitman["depth"] = depth;
                    drLiaoWhitman["parameter"] = "Overburden correction factor (Cn)";
                    drLiaoWhitman["note"] = "Unit of effective stress in kg/cm2\nEffective stress (kg/cm2) = " + sigmavkgcm2.ToString("N2");
                    drLiaoWhitman["reference"] = "Liao & Whitman (1986)";
                    drLiaoWhitman["formula"] = "Cn = (\\frac{1}{{\\sigma }'_{V0}})^{0.5}";
                    // When sigmavkgcm2 is 0 the result is +Infinity, which is stored as 1.7. At 1
                    // kg/cm2 the result is 1.0.
                    outputvalue = Math.Pow(1 / sigmavkgcm2, 0.5);
                    if (outputvalue < 0.4)
                    {
                        outputvalue = 0.4;
                    }
                    else if (outputvalue > 1.7)
                    {
                        outputvalue = 1.7;
                    }
                    drLiaoWhitman["value"] = outputvalue;
                    Dset.Correlations.Rows.Add(drLiaoWhitman);


                    var drSkemptonNCfine = Dset.Correlations.NewRow();
                    drSkemptonNCfine["ID"] = BHid;
                    drSkemptonNCfine["BH"] = BH;
                    drSkemptonNCfine["depth"] = depth;
                    drSkemptonNCfine["parameter"] = "Overburden correction factor (Cn)";
                    drSkemptonNCfine["note"] = "Unit of effective stress in kg/cm2\nEffective stress (kg/cm2) = " + sigmavkgcm2.ToString("N2");
                    drSkemptonNCfine["reference"] = "Skempton (1986)";
                    drSkemptonNCfine["formula"] = "Cn = (\\frac{2}{1+{\\sigma }'_{V0}})(NC Medium Loose Fine Sands)";
                    // The Skempton normally consolidated fine sand factor is 1.0 at 1 kg/cm2 and
                    // 0.67 at 2 kg/cm2. At zero stress it is 2, which is clamped to 1.7.
                    outputvalue = 2 / (1 + sigmavkgcm2);
                    if (outputvalue < 0.4)
                    {
                        outputvalue = 0.4;
                    }
                    else if (outputvalue > 1.7)
                    {
                        outputvalue = 1.7;
                    }
                    drSkemptonNCfine["value"] = outputvalue;
                    Dset.Correlations.Rows.Add(drSkemptonNCfine);


                    var drSkemptonNCcoarse = Dset.Correlations.NewRow();
                    drSkemptonNCcoarse["ID"] = BHid;
                    drSkemptonNCcoarse["BH"] = BH;
                    drSkemptonNCcoarse["depth"] = depth;
                    drSkemptonNCcoarse["parameter"] = "Overburden correction factor (Cn)";
                    drSkemptonNCcoarse["note"] = "Unit of effective stress in kg/cm2\nEffective stress (kg/cm2) = " + sigmavkgcm2.ToString("N2");
                    drSkemptonNCcoarse["reference"] = "Skempton (1986)";
                    drSkemptonNCcoarse["formula"] = "Cn = (\\frac{3}{2+{\\sigma }'_{V0}})(NC Dense Coarse Sand)";
                    // The coarse sand variant falls more slowly with stress: 1.0 at 1 kg/cm2 and
                    // 0.75 at 2 kg/cm2. Its largest value, at zero stress, is 1.5, so the upper
                    // clamp never applies to it.
                    outputvalue = 3 / (2 + sigmavkgcm2);
                    if (outputvalue < 0.4)
                    {
                        outputvalue = 0.4;
                    }
                    else if (outputvalue > 1.7)
                    {
                        outputvalue = 1.7;
                    }
                    drSkemptonNCcoarse["value"] = outputvalue;
                    Dset.Correlations.Rows.Add(drSkemptonNCcoarse);


                    var drSkemptonOCfine = Dset.Correlations.NewRow();
                    drSkemptonOCfine["ID"] = BHid;
                    drSkemptonOCfine["BH"] = BH;
                    drSkemptonOCfine["depth"] = depth;
                    drSkemptonOCfine["parameter"] = "Overburden correction factor (Cn)";
                    drSkemptonOCfine["note"] = "Unit of effective stress in kg/cm2\nEffective stress (kg/cm2) = " + sigmavkgcm2.ToString("N2");
                    drSkemptonOCfine["reference"] = "Skempton (1986)";
                    drSkemptonOCfine["formula"] = "Cn = (\\frac{1.7}{0.7+{\\sigma }'_{V0}})(OC Fine Sands)";
                    outputvalue = 1.7 / (0.7 + sigmavkgcm2);
                    if (outputvalue < 0.4)
                    {
                        outputvalue = 0.4;
                    }
                    else if (outputvalue > 1.7)
                    {
                        outputvalue = 1.7;
                    }
                    drSkemptonOCfine["value"] = outputvalue;
                    Dset.Correlations.Rows.Add(drSkemptonOCfine);
                    #endregion Overburden correction factor (Cn)

                    #region Allowable Bearing Capacity (kPa)
                    #region Comparison

                    // tengcn is declared outside the loop because the loop and the fallback branch
                    // below both assign it before they use it.
                    double tengcn;
                    #region Teng (1969)

                    var drTeng = Dset.Correlations.NewRow();
                    drTeng["ID"] = BHid;

                    drTeng["BH"] = BH;
                    drTeng["depth"] = depth;
                    drTeng["parameter"] = "Allowable Bearing Capacity (kPa)";
                    drTeng["reference"] = "Teng (1969)";
                    drTeng["formula"] = "Qa(kPa) = 0.1570464(2N^{2}BR_{w}+6(100+N^{2})D_{f}R'_{w})/FS";
                    // Teng's N is the average of N60 times a Cn of 350/(sigmav+70) over SPT rows
                    // from the footing depth down to depth+B, in the same borehole of the same
                    // project: another project's borehole of the same name has its own rows. BH is
                    // compared as text. Deleted rows are excluded, because reading a deleted typed
                    // row throws.
                    IEnumerable<int> tengNs = Dset.SPT.AsEnumerable().Where(r1 => r1.RowState != DataRowState.Deleted && r1.BH.ToString() == BH && (int)r1["ID"] == BHid && r1["N60"] != DBNull.Value && r1.depth >= depth && r1.depth <= depth + B).Select(r1 => r1.N60);
                    // The windowed averages in this method share one pattern: a LINQ query over
                    // the whole SPT table, a loop that sums and counts the values, and a fallback
                    // to the current row's own blow count when the window holds no rows.
                    double tengsum = 0;
                    int tengcount = 0;
                    foreach (var p in tengNs)
                    {
                        tengcount++;
                        // The factor is taken from the current row's sigmav and not from each
                        // averaged row, so every N60 in the window is scaled by the same Cn. For
                        // example, sigmav 100 kPa gives 350/170 = 2.06, clamped to 1.7, while 280
                        // kPa gives exactly 1.0.
                        tengcn = 350 / (sigmav + 70);
                        if (tengcn < 0.4)
                        {
                            tengcn = 0.4;
                        }
                        else if (tengcn > 1.7)
                        {
                            tengcn = 1.7;
                        }
                        tengsum += p * tengcn;
                    }
                    int tengN;
                    // A zero count means no SPT row with N60 lies between depth and depth+B for
                    // this borehole. The value then comes from the current row alone, which also
                    // avoids dividing by zero below.
                    if (tengcount == 0)
                    {
                        tengcn = 350 / (sigmav + 70);
                        if (tengcn < 0.4)
                        {
                            tengcn = 0.4;
                        }
                        else if (tengcn > 1.7)
                        {
                            tengcn = 1.7;
                        }
                        // Convert.ToInt32 on a double rounds to the nearest integer and sends
                        // halves to the even neighbour. With N60 15 and a Cn of 1.7, the product
                        // 25.5 becomes 26.
                        tengN = Convert.ToInt32(N60 * tengcn);
                    }
                    else
                    {
                        // For example, with N60 values 10, 12 and 15 and a Cn of 1.7, the sum is
                        // 62.9 and the mean is 20.97, which rounds to 21. Since tengN is an int,
                        // BCTeng receives a whole blow count.
                        tengN = Convert.ToInt32(tengsum / tengcount);
                    }

                    // The list returned by BCTeng is read by position here. Index 0 is the
                    // allowable pressure stored as the row value, and indexes 2 and 3 are the Rw
                    // and R'w factors printed in the note. Index 1 is not read.
                    List<double> BCteng_lst = BCTeng(FS, B, tengN, waterlevel, depth);
                    // FS.ToString uses the current culture and no format, so the safety factor is
                    // printed in full precision, while B, Rw and R'w are rounded to two decimals
                    // by N2.
                    drTeng["note"] = "Based on shear failure criteria (FS = " + FS.ToString() + " ) \nN = Average corrected spt blow count (Gibbz and Holtz 1948) to 1B depth below footing \nB(m) = " + B.ToString("N2") + "\nN = " + tengN.ToString() + "\nRw = " + BCteng_lst[2].ToString("N2") + "\nR'w = " + BCteng_lst[3].ToString("N2");
                    drTeng["value"] = BCteng_lst[0];
                    Dset.Correlations.Rows.Add(drTeng);

                    #endregion

                    #region Meyerhof Method

                    var drMeyerhof = Dset.Correlations.NewRow();
                    drMeyerhof["ID"] = BHid;
                    drMeyerhof["BH"] = BH;
                    drMeyerhof["depth"] = depth;
                    drMeyerhof["parameter"] = "Allowable Bearing Capacity (kPa)";
                    drMeyerhof["reference"] = "Meyerhof Method";
                    drMeyerhof["formula"] = "Qa(kPa) = 314.0928(NB/10(C_{w1}+C_{w2}D_{f}/B))/FS";
                    // The Meyerhof window reaches 1.5B below the footing and averages raw spt
                    // values. For example, at 2 m depth with B = 1 m, it takes every SPT row from
                    // 2.0 to 3.5 m of this borehole. There is no N60 filter, so rows without N60
                    // still count here.
                    IEnumerable<int> meyerhofNs = Dset.SPT.AsEnumerable().Where(r1 => r1.RowState != DataRowState.Deleted && r1.BH.ToString() == BH && (int)r1["ID"] == BHid && r1.depth >= depth && r1.depth <= depth + 1.5 * B).Select(r1 => r1.spt);
                    double meyerhofsum = 0;
                    int meyerhofcount = 0;
                    foreach (var p in meyerhofNs)
                    {
                        meyerhofcount++;
                        meyerhofsum += p;
                    }
                    int meyerhofN;
                    // When nothing falls in the window, the current row's uncorrected spt is used
                    // directly. This keeps the fallback in the same uncorrected basis as the
                    // average.
                    if (meyerhofcount == 0)
                    {
                        meyerhofN = Convert.ToInt32(spt);
                    }
                    else
                    {
                        // Two rows with spt 9 and 12 average 10.5, which becomes 10 because ties
                        // round to the even integer.
                        meyerhofN = Convert.ToInt32(meyerhofsum / meyerhofcount);
                    }

                    // BCMeyerhof returns the allowable pressure at index 0 and the two water
                    // factors CW1 and CW2 at indexes 1 and 2. All three are printed or stored
                    // below.
                    List<double> BCM_lst = BCMeyerhof(FS, B, meyerhofN, waterlevel, depth);
                    drMeyerhof["note"] = "Based on shear failure criteria (FS = " + FS.ToString() + " ) \nB(m) = " + B.ToString("N2") + "\nN = Average uncorrected spt blow count to 1.5B depth below footing \nN = " + meyerhofN.ToString() + "\nCW1 = " + BCM_lst[1].ToString("N2") + "\nCW2 = " + BCM_lst[2].ToString("N2");
                    drMeyerhof["value"] = BCM_lst[0];
                    Dset.Correlations.Rows.Add(drMeyerhof);

                    #endregion

                    #region General Terzaghi formula

                    // The general Terzaghi row is the only bearing capacity row that uses the
                    // current row's N160 directly, with no averaging over depth.
                    var drTerzaghi = Dset.Correlations.NewRow();
                    drTerzaghi["ID"] = BHid;
                    drTerzaghi["BH"] = BH;
                    drTerzaghi["depth"] = depth;
                    drTerzaghi["parameter"] = "Allowable Bearing Capacity (kPa)";
                    drTerzaghi["note"] = "Based on shear failure criteria (FS = " + FS.ToString() + ")";
                    drTerzaghi["reference"] = "General Terzaghi formula";
                    drTerzaghi["formula"] = "Qa(kPa) = (\\overline{q}N_{q}+0.5B \\gamma N_{\\gamma})/FS";
                    // The fifth argument is an average unit weight, sigmav/depth, in kPa per
                    // metre. For example, 90 kPa at 5 m gives 18. A row at depth 0 divides by zero
                    // and gives Infinity or NaN, which then goes into BCTerzaghi. N160 is rounded
                    // to an int on the way in.
                    List<double> BCterzaghi_lst = BCTerzaghi(FS, B, Convert.ToInt32(N160), sigmav, sigmav / depth);
                    // This replaces the note assigned a few lines up. The new text adds B and the
                    // friction angle, Nq and Nγ that BCTerzaghi returns at indexes 1, 2 and 3,
                    // while index 0 is stored as the row value.
                    drTerzaghi["note"] = "Based on shear failure criteria (FS = " + FS.ToString() + " ) \nB(m) = " + B.ToString("N2") + "\nFriction angle (Hatanaka and Uchida 1996) = " + BCterzaghi_lst[1].ToString("N2") + "\nNq (Bowels 1986) = " + BCterzaghi_lst[2].ToString("N2") + "\nNγ (Hansen 1970) = " + BCterzaghi_lst[3].ToString("N2");
                    drTerzaghi["value"] = BCterzaghi_lst[0];
                    Dset.Correlations.Rows.Add(drTerzaghi);

                    #endregion

                    #region Terzaghi and Peck (1948)

                    var drTerzaghiPeck = Dset.Correlations.NewRow();
                    drTerzaghiPeck["ID"] = BHid;
                    drTerzaghiPeck["BH"] = BH;
                    drTerzaghiPeck["depth"] = depth;
                    drTerzaghiPeck["parameter"] = "Allowable Bearing Capacity (kPa)";
                    drTerzaghiPeck["reference"] = "Terzaghi and Peck (1948)";
                    drTerzaghiPeck["formula"] = "(B <= 1.22)\\Rightarrow Qa(kPa) = 0.4713 \\frac{NS_{e}}{C_{w}C_{d}} \\\\ (B > 1.22)\\Rightarrow Qa(kPa) = 0.3142 \\frac{NS_{e}}{C_{w}C_{d}}\\left( \\frac{3.28B+1}{3.28B} \\right)^{2}";
                    // peckN averages uncorrected spt from depth to depth+B. Both Terzaghi & Peck
                    // and Anagnostopoulos reuse it, so changing this window changes both results.
                    IEnumerable<int> peckNs = Dset.SPT.AsEnumerable().Where(r1 => r1.RowState != DataRowState.Deleted && r1.BH.ToString() == BH && (int)r1["ID"] == BHid && r1.depth >= depth && r1.depth <= depth + B).Select(r1 => r1.spt);
                    // This averages raw spt over the window from depth to depth+B, with no filter
                    // on N60. The result is used both for the Terzaghi & Peck row and for the
                    // Anagnostopoulos row.
                    double pecksum = 0;
                    int peckcount = 0;
                    foreach (var p in peckNs)
                    {
                        peckcount++;
                        pecksum += p;
                    }
                    // With no rows in the window, peckN falls back to the current row's spt, so
                    // both rows that use peckN still get a value.
                    int peckN;
                    if (peckcount == 0)
                    {
                        peckN = Convert.ToInt32(spt);
                    }
                    else
                    {
                        peckN = Convert.ToInt32(pecksum / peckcount);
                    }

                    // bowlesN60 averages N60 from 0.5B above the footing to 2B below it. For
                    // example, at 3 m depth with B = 1 m the window is 2.5 to 5 m. Only the
                    // Modified Meyerhof result uses it.
                    IEnumerable<int> bowlesNs = Dset.SPT.AsEnumerable().Where(r1 => r1.RowState != DataRowState.Deleted && r1.BH.ToString() == BH && (int)r1["ID"] == BHid && r1["N60"] != DBNull.Value && r1.depth >= depth - 0.5 * B && r1.depth <= depth + 2 * B).Select(r1 => r1.N60);
                    // The loop is the same as the ones above, but over the wider window from 0.5B
                    // above the footing to 2B below it. It counts only rows whose N60 is not null.
                    double bowlessum = 0;
                    int bowlescount = 0;
                    foreach (var p in bowlesNs)
                    {
                        bowlescount++;
                        bowlessum += p;
                    }
                    int bowlesN60;
                    if (bowlescount == 0)
                    {
                        bowlesN60 = Convert.ToInt32(N60);
                    }
                    else
                    {
                        bowlesN60 = Convert.ToInt32(bowlessum / bowlescount);
                    }

                    // BCTerzaghiPeck gets the allowable settlement S, which the note prints in mm,
                    // along with B, the averaged N, the water level and the depth. Index 0 of the
                    // result is the allowable pressure, and indexes 1 and 2 are the Cw and Cd
                    // factors printed in the note.
                    List<double> BCTerzaghiPeck_lst = BCTerzaghiPeck(S, B, peckN, waterlevel, depth);
                    drTerzaghiPeck["note"] = "Based on allowable settlement (" + S.ToString("N2") + "mm) \nB(m) = " + B.ToString("N2") + "\nN = Average uncorrected spt blow count to 1B depth below footing \nN = " + peckN.ToString() + "\nCw = " + BCTerzaghiPeck_lst[1].ToString("N2") + "\nCd = " + BCTerzaghiPeck_lst[2].ToString("N2");
                    drTerzaghiPeck["value"] = BCTerzaghiPeck_lst[0];
                    Dset.Correlations.Rows.Add(drTerzaghiPeck);

                    #endregion

                    #region Modified Meyerhof By Bowles (1976)
                    var drModifiedMeyerhof = Dset.Correlations.NewRow();
                    drModifiedMeyerhof["ID"] = BHid;
                    drModifiedMeyerhof["BH"] = BH;
                    drModifiedMeyerhof["depth"] = depth;
                    drModifiedMeyerhof["parameter"] = "Allowable Bearing Capacity (kPa)";
                    drModifiedMeyerhof["reference"] = "Modified Meyerhof By Bowles (1976)";
                    drModifiedMeyerhof["formula"] = "(B <= 1.22)\\Rightarrow Qa(kPa) = \\frac{60}{25.4*0.05*55} S_{e}N_{60}K_{d} \\\\ (B > 1.22)\\Rightarrow Qa(kPa) = \\frac{60}{25.4*0.08*55} S_{e}N_{60}\\left( \\frac{B+0.3}{B} \\right)^{2}K_{d}";
                    // SBCModifiedMeyerhof takes the settlement, the width, the wide-window N60
                    // average and the depth. Index 0 of its result is stored as the value, and
                    // index 1 is the depth factor Kd printed in the note.
                    List<double> SBCModMeyerhof_lst = SBCModifiedMeyerhof(S, B, bowlesN60, depth);
                    drModifiedMeyerhof["note"] = "Based on allowable settlement (" + S.ToString("N2") + "mm) \nB(m) = " + B.ToString("N2") + "\nN60 = Average corrected spt blow count from 0.5B above to 2B depth below footing \nN60 = " + bowlesN60.ToString() + "\nKd = " + SBCModMeyerhof_lst[1].ToString("N2");
                    drModifiedMeyerhof["value"] = SBCModMeyerhof_lst[0];
                    Dset.Correlations.Rows.Add(drModifiedMeyerhof);
                    #endregion

                    #region Anagnostopoulos et al. (1991)
                    var drAnagnostopoulos = Dset.Correlations.NewRow();
                    drAnagnostopoulos["ID"] = BHid;
                    drAnagnostopoulos["BH"] = BH;
                    drAnagnostopoulos["depth"] = depth;
                    drAnagnostopoulos["parameter"] = "Allowable Bearing Capacity (kPa)";
                    drAnagnostopoulos["reference"] = "Anagnostopoulos et al. (1991)";
                    drAnagnostopoulos["formula"] = "Qa(kPa) = \\left( \\frac{SN^{1.2}}{2.37B^{0.7}} \\right)^{1/0.87}";
                    drAnagnostopoulos["note"] = "Based on allowable settlement (" + S.ToString("N2") + "mm) \nB(m) = " + B.ToString("N2") + "\nN = Average uncorrected spt blow count to 1B depth below footing \nN = " + peckN.ToString();
                    // SBCAnagnostopoulos returns one number and not a list, so its result is
                    // stored straight into the value column. It reuses the peckN average.
                    drAnagnostopoulos["value"] = SBCAnagnostopoulos(S, B, peckN);
                    Dset.Correlations.Rows.Add(drAnagnostopoulos);
                    #endregion

                    #region Burland and Burbidge (1985)
                    var drBurland = Dset.Correlations.NewRow();
                    drBurland["ID"] = BHid;
                    drBurland["BH"] = BH;
                    drBurland["depth"] = depth;
                    drBurland["parameter"] = "Allowable Bearing Capacity (kPa)";
                    drBurland["reference"] = "Burland and Burbidge (1985)";
                    drBurland["formula"] = "Qa(kPa) = \\frac{SN^{1.4}}{1.706B^{0.7}}";
                    // This is the depth of influence, 1.4 × Br × (B/Br)^0.75 with Br = 0.3 m. B =
                    // 0.3 m gives 0.42 m, and B = 1 m gives 1.4 × 3.33^0.75 × 0.3, about 1.04 m.
                    // Wider footings therefore average over deeper SPT rows.
                    double burlandBr = 1.4 * Math.Pow(B / 0.3, 0.75) * 0.3;

                    // Unlike the other windows, this one averages N160 and keeps only rows where
                    // N160 is not null, from the footing depth down to depth + burlandBr.
                    IEnumerable<int> burlandNs = Dset.SPT.AsEnumerable().Where(r1 => r1.RowState != DataRowState.Deleted && r1.BH.ToString() == BH && (int)r1["ID"] == BHid && r1["N160"] != DBNull.Value && r1.depth >= depth && r1.depth <= depth + burlandBr).Select(r1 => r1.N160);
                    double burlandsum = 0;
                    int burlandcount = 0;
                    foreach (var p in burlandNs)
                    {
                        burlandcount++;
                        burlandsum += p;
                    }
                    int burlandN;
                    if (burlandcount == 0)
                    {
                        // The fallback uses the current row's uncorrected spt, while the windowed
                        // average uses N160. Which basis burlandN has therefore depends on whether
                        // any row fell in the window.
                        burlandN = Convert.ToInt32(spt);
                    }
                    else
                    {
                        burlandN = Convert.ToInt32(burlandsum / burlandcount);
                    }

                    drBurland["note"] = "Based on allowable settlement (" + S.ToString("N2") + "mm) \nB(m) = " + B.ToString("N2") + "\nN = Average corrected spt blow count to 1.4*Br*(B/Br)^0.75 depth below footing \nBr = 0.3m\nN = " + burlandN.ToString();
                    // SBCburland gets the allowable settlement, the width and the averaged N, and
                    // its single result becomes the row value.
                    drBurland["value"] = SBCburland(S, B, burlandN);
                    Dset.Correlations.Rows.Add(drBurland);
                    #endregion
                    #endregion Comparison

                    #endregion Allowable Bearing Capacity (kPa)

                    #region Relative Density (Dr) (%)

                    // This Coarse branch holds both the relative density rows and the friction
                    // angle rows. The region marker for the friction angles sits inside it, and
                    // the branch closes after the last Terzaghi, Peck and Mesri row.
                    if (soiltype == "Coarse")
                    {
                        // For example, with spt 20, OCR 1 and 14.5 psi, the term inside the root
                        // is (20 + 10.4 − 3.2 − 3.48)/0.0045 = 5271. Its root is 72.6, so Dr = 8.6
                        // + 0.83 × 72.6 = 68.9%. A negative term makes Math.Pow return NaN, which
                        // both clamps let through.
                        double relativedensity11 = 8.6 + 0.83 * Math.Pow((spt + 10.4 - 3.2 * OCR - 0.24 * sigmavpsi) / 0.0045, 0.5);
                        if (relativedensity11 < 0)
                        {
                            relativedensity11 = 0;
                        }
                        else if (relativedensity11 > 100)
                        {
                            relativedensity11 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Fine sand \neffective stress in psi = " + sigmavpsi.ToString("N2") + "\nOCR = " + OCR.ToString("N2"), "Marcuson & Beiganousky (1977a)", "Dr = 8.6+0.83\\left ( (N+10.4-3.2OCR-0.24{\\sigma }'_{V0})/0.0045 \\right )^{0.5}", relativedensity11, null, null, null, BHid);



                        // The −50·cu² term means a large cu can make the root's argument negative.
                        // Math.Pow then gives NaN, and because neither clamp comparison is true
                        // for NaN, the NaN is stored as the value.
                        double relativedensity12 = 12.2 + 0.75 * Math.Pow(222 * spt + 2311 - 711 * OCR - 53 * sigmavpsi - 50 * cu * cu, 0.5);
                        if (relativedensity12 < 0)
                        {
                            relativedensity12 = 0;
                        }
                        else if (relativedensity12 > 100)
                        {
                            relativedensity12 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Coarse sand \neffective stress in psi = " + sigmavpsi.ToString("N2") + "\nOCR = " + OCR.ToString("N2") + "Cu = " + cu.ToString("N2"), "Marcuson & Beiganousky (1977b)", "Dr=12.2+0.75(222N+2311-711OCR-53{\\sigma }'_{V0}-50Cu^{2})^{0.5}", relativedensity12, null, null, null, BHid);



                        // This uses the same terms as the row above, but without the OCR term and
                        // with 1600 as the constant, so it suits normally consolidated sand.
                        double relativedensity13 = 11.7 + 0.76 * Math.Pow(222 * spt + 1600 - 53 * sigmavpsi - 50 * cu * cu, 0.5);
                        if (relativedensity13 < 0)
                        {
                            relativedensity13 = 0;
                        }
                        else if (relativedensity13 > 100)
                        {
                            relativedensity13 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "NC\neffective stress in psi = " + sigmavpsi.ToString("N2") + "\nCu = " + cu.ToString("N2"), "Marcuson (1978)", "Dr=11.7+0.76(222N+1600-53{\\sigma }'_{V0}-50Cu^{2})^{0.5}", relativedensity13, null, null, null, BHid);



                        // spt 10 gives 11.8 + 44.1 × 1 = 55.9%, and spt 100 gives 100%. An spt of
                        // 0 makes Log10 return −Infinity, which the lower clamp turns into 0.
                        double relativedensity14 = 11.8 + 44.1 * Math.Log10(spt);
                        if (relativedensity14 < 0)
                        {
                            relativedensity14 = 0;
                        }
                        else if (relativedensity14 > 100)
                        {
                            relativedensity14 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "", "Borowczyk & Frankowski (1981)", "Dr=100(0.118+0.44logN)", relativedensity14, null, null, null, BHid);



                        // The effective stress is converted to t/m2 as 10·sigmavkgcm2, since 1 kg/cm2
                        // is 10 t/m2. The same value is shown in the note.
                        double relativedensity15 = 100 * Math.Pow(spt, 0.5) / (4.188 + 0.639 * Math.Pow(10 * sigmavkgcm2, 0.606));
                        if (relativedensity15 < 0)
                        {
                            relativedensity15 = 0;
                        }
                        else if (relativedensity15 > 100)
                        {
                            relativedensity15 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Effective stress in tons/m2 = " + (10 * sigmavkgcm2).ToString("N2"), "Borowczyk & Frankowski (1981)", "Dr=100 \\frac{(N)^{0.5}}{4.188+0.639({\\sigma }'_{V0})^{0.606}}", relativedensity15, null, null, null, BHid);



                        // This folds the Tokimatsu–Yoshimi Cn into N before taking the root. With
                        // spt 10 at 1 kg/cm2, 1.7 × 10/1.7 = 10, and 16 × √10 = 50.6%.
                        double relativedensity16 = 16 * Math.Pow(1.7 * spt / (0.7 + sigmavkgcm2), 0.5);
                        if (relativedensity16 < 0)
                        {
                            relativedensity16 = 0;
                        }
                        else if (relativedensity16 > 100)
                        {
                            relativedensity16 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Clean sands\nEffective stress in kg/cm2 = " + sigmavkgcm2.ToString("N2"), "Tokimatsu & Yoshimi (1983)", "Dr=16(N_{1})^{0.5}, Cn = \\frac{1.7}{0.7+{\\sigma }'_{V0}}", relativedensity16, null, null, null, BHid);



                        // N160 is a double, so N160 / 60 is not integer division. N160 15 gives
                        // 100 × √0.25 = 50%. N160 7 gives 34.2%, which this row raises to its
                        // lower bound of 35.
                        double relativedensity17 = 100 * Math.Pow(N160 / 60, 0.5);
                        if (relativedensity17 < 35)
                        {
                            relativedensity17 = 35;
                        }
                        else if (relativedensity17 > 100)
                        {
                            relativedensity17 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Dr > 35", "Skempton (1986)", "Dr=100((N_{1})60/60)^{0.5}", relativedensity17, null, null, null, BHid);



                        // sigmavclamped is the stress in kg/cm2 clamped to the range 0.5 to 1.5, and
                        // the formula uses the clamped value. The result is then clamped to the
                        // range 40 to 90.
                        double sigmavclamped = sigmavkgcm2;
                        if (sigmavclamped < 0.5)
                        {
                            sigmavclamped = 0.5;
                        }
                        else if (sigmavclamped > 1.5)
                        {
                            sigmavclamped = 1.5;
                        }
                        // With spt 20 and a clamped stress of 1 kg/cm2, the result is 100 ×
                        // √(20/39) = 71.6%. Because the stress is clamped first, rows shallower
                        // than 0.5 kg/cm2 are all computed as if they were at 0.5.
                        double relativedensity19 = 100 * Math.Pow(spt / (17 + 22 * sigmavclamped), 0.5);
                        if (relativedensity19 < 40)
                        {
                            relativedensity19 = 40;
                        }
                        else if (relativedensity19 > 90)
                        {
                            relativedensity19 = 90;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "0.5< Effective stress <1.5 kg/cm2, 40<Dr<90" + "Effective stress in kg/cm2 = " + sigmavclamped.ToString("N2"), "Skempton (1986)", "Dr=100(N/(17+22{\\sigma }'_{V0}))^{0.5}", relativedensity19, null, null, null, BHid);



                        // The stress is in kPa here. spt 20 at 100 kPa gives 22 × 20^0.57 ×
                        // 100^−0.14, which is 22 × 5.52 × 0.525 = 63.7%. Zero stress makes the
                        // negative power +Infinity, which is clamped to 100 when spt is above 0.
                        double relativedensity20 = 22 * Math.Pow(spt, 0.57) * Math.Pow(sigmav, -0.14);
                        if (relativedensity20 < 0)
                        {
                            relativedensity20 = 0;
                        }
                        else if (relativedensity20 > 100)
                        {
                            relativedensity20 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Fine Sand\nEffective stress in kPa = " + sigmav.ToString("N2"), "Yoshida et al. (1988)", "Dr=22(N)^{0.57}*({\\sigma }'_{V0})^{-0.14}", relativedensity20, null, null, null, BHid);



                        // This has the same exponents as the fine sand row with 18 in place of 22.
                        // Before clamping, it is always 18/22 of that row's value.
                        double relativedensity21 = 18 * Math.Pow(spt, 0.57) * Math.Pow(sigmav, -0.14);
                        if (relativedensity21 < 0)
                        {
                            relativedensity21 = 0;
                        }
                        else if (relativedensity21 > 100)
                        {
                            relativedensity21 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Gravel Content 25%\nEffective stress in kPa = " + sigmav.ToString("N2"), "Yoshida et al. (1988)", "Dr=18(N)^{0.57}*({\\sigma }'_{V0})^{-0.14}", relativedensity21, null, null, null, BHid);



                        double relativedensity22 = 25 * Math.Pow(spt, 0.44) * Math.Pow(sigmav, -0.13);
                        if (relativedensity22 < 0)
                        {
                            relativedensity22 = 0;
                        }
                        else if (relativedensity22 > 100)
                        {
                            relativedensity22 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Gravel Content 50%\nEffective stress in kPa = " + sigmav.ToString("N2"), "Yoshida et al. (1988)", "Dr=25(N)^{0.44}*({\\sigma }'_{V0})^{-0.13}", relativedensity22, null, null, null, BHid);



                        double relativedensity23 = 25 * Math.Pow(spt, 0.46) * Math.Pow(sigmav, -0.12);
                        if (relativedensity23 < 0)
                        {
                            relativedensity23 = 0;
                        }
                        else if (relativedensity23 > 100)
                        {
                            relativedensity23 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "All soils\nEffective stress in kPa = " + sigmav.ToString("N2"), "Yoshida et al. (1988)", "Dr=25(N)^{0.46}*({\\sigma }'_{V0})^{-0.12}", relativedensity23, null, null, null, BHid);



                        // relativedensity25 is the same expression as relativedensity17 but clamped at 0 instead
                        // of 35. The three Duncan friction angle rows below use this one, so its
                        // clamp bounds carry through to them.
                        double relativedensity25 = 100 * Math.Pow(N160 / 60, 0.5);
                        if (relativedensity25 < 0)
                        {
                            relativedensity25 = 0;
                        }
                        else if (relativedensity25 > 100)
                        {
                            relativedensity25 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "Normally consolidated, unaged sands", "Kulhawy & Mayne (1990)", "Dr=100((N_{1})60/60)^{0.5}", relativedensity25, null, null, null, BHid);



                        // relativedensity26 starts at 0 so that it stays 0 when N1 is NaN or
                        // negative, which happens when sigmav is negative. In that case neither
                        // branch below assigns it.
                        double relativedensity26 = 0;
                        // N1 normalises spt to a stress of 98 kPa. At 49 kPa, spt 10 becomes 10 ×
                        // √2 = 14.1, and at 98 kPa it stays at 10.
                        double N1 = spt * Math.Pow(98 / sigmav, 0.5);
                        // The single & on bools evaluates both sides, which gives the same result
                        // as && here. N1 14.1 gives 1.55 × 14.1 + 40 = 61.9%, and N1 30 gives 0.84
                        // × 30 + 57.8 = 83.0%. At N1 25 the two lines meet at about 78.8.
                        if (N1 >= 0 & N1 <= 25)
                        {
                            relativedensity26 = 1.55 * N1 + 40;
                        }
                        else if (N1 > 25)
                        {
                            relativedensity26 = 0.84 * N1 + 57.8;
                        }

                        if (relativedensity26 < 0)
                        {
                            relativedensity26 = 0;
                        }
                        else if (relativedensity26 > 100)
                        {
                            relativedensity26 = 100;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Relative Density (Dr) (%)", "N1 = N(98/σ')0.5 ,σ' in kPa = " + sigmav.ToString("N2"), "Hatanaka & Feng (2006)", "0\\leq N1\\leq 25\\Rightarrow Dr=1.55N1+40 \\\\ 25< N1< 50\\Rightarrow Dr=0.84N1+57.8", relativedensity26, null, null, null, BHid);
                    #endregion

                    #region Friction Angle (Phi) (deg)
                        // Every friction angle row is clamped to the range 0 to 45 degrees. For
                        // example, spt 35 gives 10 + 27 = 37°, and spt 70 gives 47°, which is
                        // stored as 45.
                        double frictionangle10 = 10 * spt / 35 + 27;
                        if (frictionangle10 < 0)
                        {
                            frictionangle10 = 0;
                        }
                        else if (frictionangle10 > 45)
                        {
                            frictionangle10 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "", "Meyerhof (1956)", "{\\phi }' = (10N)/35+27^{\\circ}", frictionangle10, null, null, null, BHid);


                        // spt 20 gives √400 + 15 = 35°, and spt 45 gives 30 + 15 = 45°, which sits
                        // exactly on the upper bound.
                        double frictionangle11 = Math.Pow(20 * spt, 0.5) + 15;
                        if (frictionangle11 < 0)
                        {
                            frictionangle11 = 0;
                        }
                        else if (frictionangle11 > 45)
                        {
                            frictionangle11 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "", "Kishida (1967)", "{\\phi }' = (20N)^{0.5}+15^{\\circ}", frictionangle11, null, null, null, BHid);


                        double frictionangle12 = 3.5 * Math.Pow(spt, 0.5) + 20;

                        if (frictionangle12 < 0)
                        {
                            frictionangle12 = 0;
                        }
                        else if (frictionangle12 > 45)
                        {
                            frictionangle12 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "", "Muromachi et al. (1974)", "{\\phi }' = 3.5(N)^{0.5}+20^{\\circ}", frictionangle12, null, null, null, BHid);


                        // sigmav is in kPa, and 1000/sigmav turns N over the stress into N over
                        // the stress in MN/m2. spt 10 at 100 kPa gives √100 + 26.9 = 36.9°. Zero
                        // stress makes the value infinite, which is clamped to 45.
                        double frictionangle13 = Math.Pow(spt * (1000 / sigmav), 0.5) + 26.9;
                        if (frictionangle13 < 0)
                        {
                            frictionangle13 = 0;
                        }
                        else if (frictionangle13 > 45)
                        {
                            frictionangle13 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Effective stress in MN/m2 = " + (sigmav / 1000).ToString("N2"), "Muromachi et al. (1974)", "{\\phi }' = (N / {\\sigma }'_{V0})^{0.5}+26.9^{\\circ}", frictionangle13, null, null, null, BHid);


                        double frictionangle14 = Math.Pow(spt * 15, 0.5) + 15;

                        if (frictionangle14 < 0)
                        {
                            frictionangle14 = 0;
                        }
                        else if (frictionangle14 > 45)
                        {
                            frictionangle14 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "", "Shioi & Fukui (1982)", "{\\phi }' = (15N)^{0.5}+15^{\\circ}", frictionangle14, null, null, null, BHid);


                        // N160 15 gives √231 + 20 = 35.2°. This row and the Hatanaka & Uchida row
                        // below are the only friction angle rows that use N160.
                        double frictionangle15 = Math.Pow(N160 * 15.4, 0.5) + 20;
                        if (frictionangle15 < 0)
                        {
                            frictionangle15 = 0;
                        }
                        else if (frictionangle15 > 45)
                        {
                            frictionangle15 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "", "Kulhawy & Mayne (1990)", "{\\phi }' = (15.4(N_{1})_{60})^{0.5}+20^{\\circ}", frictionangle15, null, null, null, BHid);


                        double frictionangle16 = Math.Pow(spt * 12, 0.5) + 23.7;
                        if (frictionangle16 < 0)
                        {
                            frictionangle16 = 0;
                        }
                        else if (frictionangle16 > 45)
                        {
                            frictionangle16 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "", "Bergado et al. (1993)", "{\\phi }' = (12N)^{0.5}+23.7^{\\circ}", frictionangle16, null, null, null, BHid);


                        double frictionangle17 = 3.5 * Math.Pow(N160, 0.5) + 22.3;
                        if (frictionangle17 < 0)
                        {
                            frictionangle17 = 0;
                        }
                        else if (frictionangle17 > 45)
                        {
                            frictionangle17 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "", "Hatanaka & Uchida (1996)", "{\\phi }' = 3.5((N_{1})_{60})^{0.5}+22.3^{\\circ}", frictionangle17, null, null, null, BHid);


                        // The three Duncan rows share relativedensity25, in percent, and log10 of
                        // stress over 100 kPa. At 100 kPa the log term is zero, so Dr 50 gives 44
                        // + 5 = 49°, which is stored as 45.
                        double frictionangle18 = 44 + relativedensity25 / 10 - (7 + relativedensity25 / 50) * Math.Log10(sigmav / 100);
                        if (frictionangle18 < 0)
                        {
                            frictionangle18 = 0;
                        }
                        else if (frictionangle18 > 45)
                        {
                            frictionangle18 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Gravel, Cu>4\nDr based on Kulhawy & Mayne(1990) = " + relativedensity25.ToString("N2") + "\nEffective stress in kPa = " + sigmav.ToString("N2"), "Duncan (2004)", "{\\phi }' = 44+(10Dr)/100-(7+2Dr/100)*Log({\\sigma }'_{V0}/100)", frictionangle18, null, null, null, BHid);


                        // With Dr 50 at 200 kPa, the result is 34 + 5 − (3 + 1) × 0.301 = 37.8°.
                        // Higher stress lowers this angle through the log term.
                        double frictionangle19 = 34 + relativedensity25 / 10 - (3 + relativedensity25 / 50) * Math.Log10(sigmav / 100);
                        if (frictionangle19 < 0)
                        {
                            frictionangle19 = 0;
                        }
                        else if (frictionangle19 > 45)
                        {
                            frictionangle19 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Sand, Cu<6\nDr based on Kulhawy & Mayne(1990) = " + relativedensity25.ToString("N2") + "\nEffective stress in kPa = " + sigmav.ToString("N2"), "Duncan (2004)", "{\\phi }' = 34+(10Dr)/100-(3+2Dr/100)*Log({\\sigma }'_{V0}/100)", frictionangle19, null, null, null, BHid);


                        double frictionangle20 = 39 + relativedensity25 / 10 - (3 + relativedensity25 / 50) * Math.Log10(sigmav / 100);
                        if (frictionangle20 < 0)
                        {
                            frictionangle20 = 0;
                        }
                        else if (frictionangle20 > 45)
                        {
                            frictionangle20 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Sand, Cu>6\nDr based on Kulhawy & Mayne(1990) = " + relativedensity25.ToString("N2") + "\nEffective stress in kPa = " + sigmav.ToString("N2"), "Duncan (2004)", "{\\phi }' = 39+(10Dr)/100-(3+2Dr/100)*Log({\\sigma }'_{V0}/100)", frictionangle20, null, null, null, BHid);


                        // 20·N60/sigmav is the formula's 0.2·N60 divided by sigmav/100. Math.Atan
                        // returns radians, so 180/π turns them into degrees before the factor
                        // 0.383 applies. N60 10 at 100 kPa gives atan(1.32) = 52.9°, and × 0.383 =
                        // 20.2°.
                        double frictionangle21 = 0.383 * Math.Atan(20 * N60 / sigmav - 0.68) * 180 / Math.PI;
                        if (frictionangle21 < 0)
                        {
                            frictionangle21 = 0;
                        }
                        else if (frictionangle21 > 45)
                        {
                            frictionangle21 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Loose sand\nEffective stress in kPa = " + sigmav.ToString("N2"), "Hettiarachchi & Brown (2009)", "{\\phi }' = 0.383tan^{-1}((0.2N60)/({\\sigma }'_{V0}/100)-0.68)*180/\\pi ", frictionangle21, null, null, null, BHid);


                        // 40·N60/sigmav and 0.17 are the dense-sand terms of the formula text,
                        // where 0.2·N60/(0.5·sigmav/100) is 40·N60/sigmav and 0.68 × 0.25 is 0.17.
                        double frictionangle22 = 0.383 * Math.Atan(40 * N60 / sigmav - 0.17) * 180 / Math.PI;
                        if (frictionangle22 < 0)
                        {
                            frictionangle22 = 0;
                        }
                        else if (frictionangle22 > 45)
                        {
                            frictionangle22 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Dense sand\nEffective stress in kPa = " + sigmav.ToString("N2"), "Hettiarachchi & Brown (2009)", "{\\phi }' = 0.383tan^{-1}((0.2N60)/((0.5{\\sigma }'_{V0})/100)-0.68*0.25)*180/\\pi", frictionangle22, null, null, null, BHid);

                        // N60 20 at 100 kPa gives 20/32.5 = 0.615, then 0.615^0.34 = 0.848, then
                        // atan(0.848) = 0.703 radians, which is 40.3°.
                        double frictionangle23 = Math.Atan(Math.Pow((N60 / (12.2 + 20.3 * sigmav / 100)), 0.34)) * 180 / Math.PI;
                        if (frictionangle23 < 0)
                        {
                            frictionangle23 = 0;
                        }
                        else if (frictionangle23 > 45)
                        {
                            frictionangle23 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Effective stress in kPa = " + sigmav.ToString("N2"), "Schmertmann (1975)", "{\\phi }' =tan^{-1}(N_{60}/(12.2+\\frac{20.3*{\\sigma }'_{v0}}{100}))^{0.34}*180/\\pi", frictionangle23, null, null, null, BHid);

                        // Blow counts fall as the hammer energy rises, so N60·6/7 rescales N60 to an
                        // N70 basis. For example, N60 35 gives N70 30.
                        double frictionangle25 = 20 + 0.45 * N60 * 6 / 7;
                        if (frictionangle25 < 0)
                        {
                            frictionangle25 = 0;
                        }
                        else if (frictionangle25 > 45)
                        {
                            frictionangle25 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "General case", "Shioi and Fukui (1954)", "{\\phi }' =20+0.45*N_{70}", frictionangle25, null, null, null, BHid);

                        // This uses the same N70 rescaling. N60 35 gives N70 30, so the result is
                        // 15 + √540 = 38.2°.
                        double frictionangle26 = 15 + Math.Pow(18 * N60 * 6 / 7, 0.5);
                        if (frictionangle26 < 0)
                        {
                            frictionangle26 = 0;
                        }
                        else if (frictionangle26 > 45)
                        {
                            frictionangle26 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "For roads and bridges", "Shioi and Fukui (1954)", "{\\phi }' = 15+(18 * N_{70})^{0.5}", frictionangle26, null, null, null, BHid);

                        double frictionangle27 = 27 + 0.36 * N60 * 6 / 7;
                        if (frictionangle27 < 0)
                        {
                            frictionangle27 = 0;
                        }
                        else if (frictionangle27 > 45)
                        {
                            frictionangle27 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "For buildings", "Shioi and Fukui (1954)", "{\\phi }' =27+0.36*N_{70}", frictionangle27, null, null, null, BHid);
                        // N60 is a double, so N60/3 keeps its fraction. N60 10 gives 23.33°, and
                        // N60 75 gives 45°, which is exactly the bound.
                        double frictionangle28 = 20 + N60 / 3;
                        if (frictionangle28 < 0)
                        {
                            frictionangle28 = 0;
                        }
                        else if (frictionangle28 > 45)
                        {
                            frictionangle28 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Fine-grained sands", "Terzaghi, Peck and Mesri (1996)", "{\\phi }' =20+N_{60}/3", frictionangle28, null, null, null, BHid);
                        double frictionangle29 = 20 + N60 / 4;
                        if (frictionangle29 < 0)
                        {
                            frictionangle29 = 0;
                        }
                        else if (frictionangle29 > 45)
                        {
                            frictionangle29 = 45;
                        }
                        Dset.Correlations.Rows.Add(BH, depth, "Friction Angle (Phi) (deg)", "Coarse-grained sands", "Terzaghi, Peck and Mesri (1996)", "{\\phi }' =20+N_{60}/4", frictionangle29, null, null, null, BHid);
                    }
                    #endregion

                    #region Elastic Modulus (Es) (MPa)

                    // Elastic modulus rows are Coarse only and are not clamped, so the stored
                    // values follow the formulas directly, including any negative or NaN result.
                    if (soiltype == "Coarse")
                    {
                        // 0.5362589005 is the formula's 0.1072517801 × 5, folded into one
                        // constant. spt 10 gives 0.536 × 25 = 13.4 MPa.
                        double elasticmodulus = 0.5362589005 * (spt + 15);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sand", "Webb (1969)", "E_{s}(MPa) = 0.1072517801 * 5(N+15)", elasticmodulus, null, null, null, BHid);

                        // 0.357505933... is 0.1072517801 × 10/3, as the formula text writes it.
                        // spt 10 gives 0.3575 × 15 = 5.36 MPa.
                        double elasticmodulus1 = 0.35750593366666666 * (spt + 5);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Clayey sand", "Webb (1969)", "E_{s}(MPa) = 0.1072517801 * 10/3(N+5)", elasticmodulus1, null, null, null, BHid);


                        double elasticmodulus2 = 7 * Math.Pow(spt, 0.5);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sand", "Denver (1982)", "E_{s}(MPa) = 7*(N)^{0.5}", elasticmodulus2, null, null, null, BHid);

                        double elasticmodulus3 = 2.22 * Math.Pow(spt, 0.888);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Partially saturated gravels", "Wrench & Nowatzki (1986)", "E_{s}(MPa) = 2.22 N^{0.888}", elasticmodulus3, null, null, null, BHid);

                        double elasticmodulus4 = 1.2 * (spt + 6);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Gravelly sand and gravel", "Bowles (1988)", "E_{s}(MPa) = 1.2(N+6)", elasticmodulus4, null, null, null, BHid);

                        double elasticmodulus5 = 0.32 * (spt + 15);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Clayey sand", "Bowles (1988)", "E_{s}(MPa) = 0.32(N+15)", elasticmodulus5, null, null, null, BHid);

                        double elasticmodulus6 = 0.3 * (spt + 6);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Silty sand", "Bowles (1988)", "E_{s}(MPa) = 0.3(N+6)", elasticmodulus6, null, null, null, BHid);

                        double elasticmodulus7 = 1.6 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Residual", "Jones & Rust (1989)", "E_{s}(MPa) = 1.6N", elasticmodulus7, null, null, null, BHid);

                        double elasticmodulus8 = 7.5 + 0.8 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sand", "Papadopoulos (1992)", "E_{s}(MPa) = 7.5+0.8N", elasticmodulus8, null, null, null, BHid);

                        // From here the rows switch between N60 and N160 as their formula text
                        // names them. Changing which input a row reads must keep the stored
                        // formula text matching.
                        double elasticmodulus9 = 2.5 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Saprolite", "Decourt (1994)", "E_{s}(MPa) = 2.5N_{60}", elasticmodulus9, null, null, null, BHid);

                        double elasticmodulus10 = 0.7 * N160;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Clean fine to medium sands and slightly silty sands", "AASHTO (1996)", "E_{s}(MPa) = 700/1000N1_{60}", elasticmodulus10, null, null, null, BHid);

                        double elasticmodulus11 = N160;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Coarse sands and sands with little gravel", "AASHTO (1996)", "E_{s}(MPa) = 1000/1000N1_{60}", elasticmodulus11, null, null, null, BHid);

                        double elasticmodulus12 = 1.2 * N160;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sandy gravels", "AASHTO (1996)", "E_{s}(MPa) = 1200/1000N1_{60}", elasticmodulus12, null, null, null, BHid);

                        // The factor 95.76/1000 comes straight from the stored formula. N60 10
                        // gives 440^0.75 = 96.2, times 0.09576, which is 9.2 MPa.
                        double elasticmodulus13 = Math.Pow(44 * N60, 0.75) * 95.76 / 1000;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sand", "Chaplin (1963)", "E_{s}(MPa) =(44N_{60})^{0.75}*95.76/1000", elasticmodulus13, null, null, null, BHid);

                        // N160 20 gives 0.1 × (220 + 220) = 44 MPa. The 0.1 is the formula's
                        // ×100/1000.
                        double elasticmodulus14 = 0.1 * (220 + 11 * N160);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sand (normally consolidated)", "D'Appolonia et al (1970)", "E_{s}(MPa) =(220+11N1_{60})*100/1000", elasticmodulus14, null, null, null, BHid);

                        double elasticmodulus15 = 7.5 * 8 / 9 * N60 * 95.76 / 1000;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "", "Farrent (1963)", "E_{s}(MPa) =(7.5*8/9*N_{60}*95.76)/1000", elasticmodulus15, null, null, null, BHid);

                        double elasticmodulus16 = 5 * N60 * 100 / 1000;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sands with fines", "Kulhawy and Mayne (1990)", "E_{s}(MPa) =(5*100*N_{60})/1000", elasticmodulus16, null, null, null, BHid);

                        double elasticmodulus17 = 10 * N60 * 100 / 1000;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Clean sands (normally consolidated)", "Kulhawy and Mayne (1990)", "E_{s}(MPa) =(10*100*N_{60})/1000", elasticmodulus17, null, null, null, BHid);

                        double elasticmodulus18 = 15 * N60 * 100 / 1000;
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Clean sands (over consolidated)", "Kulhawy and Mayne (1990)", "E_{s}(MPa) =(15*100*N_{60})/1000", elasticmodulus18, null, null, null, BHid);

                        double elasticmodulus19 = 0.1 * (52 + 3.3 * N60);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Fine-grained sand (above water level)", "Mezenbach (1961)", "E_{s}(MPa) =100(52+3.3N_{60})/1000", elasticmodulus19, null, null, null, BHid);

                        double elasticmodulus20 = 0.1 * (71 + 4.9 * N60);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Fine-grained sand (below water level)", "Mezenbach (1961)", "E_{s}(MPa) =100(71+4.9N_{60})/1000", elasticmodulus20, null, null, null, BHid);

                        double elasticmodulus21 = 0.1 * (39 + 4.5 * N60);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sand (medium)", "Mezenbach (1961)", "E_{s}(MPa) =100(39+4.5N_{60})/1000", elasticmodulus21, null, null, null, BHid);

                        double elasticmodulus22 = 0.1 * (38 + 10.5 * N60);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Coarse-grained sand", "Mezenbach (1961)", "E_{s}(MPa) =100(38+10.5N_{60})/1000", elasticmodulus22, null, null, null, BHid);

                        double elasticmodulus23 = 0.1 * (43 + 11.8 * N60);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sand and gravel", "Mezenbach (1961)", "E_{s}(MPa) =100(43+11.8N_{60})/1000", elasticmodulus23, null, null, null, BHid);

                        double elasticmodulus24 = 0.1 * (21 + 5.3 * N60);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Silty sand", "Mezenbach (1961)", "E_{s}(MPa) =100(21+5.3N_{60})/1000", elasticmodulus24, null, null, null, BHid);

                        // This is a cubic in N160, scaled by 0.1. N160 10 gives 2.32 − 48.92 +
                        // 346.19 + 2.79 = 302.4, and × 0.1 = 30.2 MPa.
                        double elasticmodulus25 = 0.1 * (0.00231839 * N160 * N160 * N160 - 0.489236 * N160 * N160 + 34.619 * N160 + 2.78904);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Es) (MPa)", "Sand", "Schultze and Muhs (1967)", "E_{s}(MPa) = 0.1*(0.00231839(N1_{60})^{3}-0.489236(N1_{60})^{2}+34.619(N1_{60})+2.78904)", elasticmodulus25, null, null, null, BHid);
                    }
                    #endregion

                    #region Shear Wave Velocity (Vs) (m/s)

                    // The shear wave velocity rows are Coarse only and are not clamped. A blow
                    // count of 0 gives 0 m/s for the pure power laws, because Math.Pow(0, p) is 0
                    // for any positive p.
                    if (soiltype == "Coarse")
                    {
                        double shearvelocity1 = 80.6 * Math.Pow(spt, 0.331);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Alluvial sand", "Imai (1977)", "Vs(m/s) = 80.6(N)^{0.331}", shearvelocity1, null, null, null, BHid);


                        double shearvelocity2 = 97.2 * Math.Pow(spt, 0.323);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Dilluvial sand", "Imai (1977)", "Vs(m/s) = 97.2(N)^{0.323}", shearvelocity2, null, null, null, BHid);

                        double shearvelocity3 = 91 * Math.Pow(spt, 0.337);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "All", "Imai (1977)", "Vs(m/s) = 91(N)^{0.337}", shearvelocity3, null, null, null, BHid);

                        // This is the only linear Coarse velocity row, so it grows far faster than
                        // the power laws. spt 20 gives 300 m/s, while Imai's all-soils row gives
                        // about 248.
                        double shearvelocity4 = 15 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Fine sands above water table", "Schmertmann (1978)", "Vs(m/s) = 15(N)", shearvelocity4, null, null, null, BHid);

                        double shearvelocity5 = 85 * Math.Pow(spt, 0.341);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "All", "Ohta & Goto (1978)", "Vs(m/s) = 85(N)^{0.341}", shearvelocity5, null, null, null, BHid);

                        double shearvelocity6 = 88 * Math.Pow(spt, 0.340);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sands", "Ohta & Goto (1978)", "Vs(m/s) = 88(N)^{0.340}", shearvelocity6, null, null, null, BHid);


                        double shearvelocity7 = 75.3 * Math.Pow(spt, 0.351);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Gravels", "Ohta & Goto (1978)", "Vs(m/s) = 75.3(N)^{0.351}", shearvelocity7, null, null, null, BHid);


                        double shearvelocity8 = 87 * Math.Pow(spt, 0.333);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Clays", "Ohta & Goto (1978)", "Vs(m/s) = 87(N)^{0.333}", shearvelocity8, null, null, null, BHid);


                        double shearvelocity9 = 97 * Math.Pow(spt, 0.314);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "All", "Imai & Tonouchi (1982)", "Vs(m/s) = 97(N)^{0.314}", shearvelocity9, null, null, null, BHid);


                        double shearvelocity10 = 56 * Math.Pow(spt, 0.5);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sands", "Seed et al. (1983)", "Vs(m/s) = 56(N)^{0.5}", shearvelocity10, null, null, null, BHid);

                        double shearvelocity11 = 107 * Math.Pow(spt, 0.29);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Granular", "Sykora & Stokoe (1983)", "Vs(m/s) = 107(N)^{0.29}", shearvelocity11, null, null, null, BHid);

                        double shearvelocity12 = 61 * Math.Pow(N160, 0.5);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sands & silty sands", "Seed et al. (1985)", "Vs(m/s) = 61(N1)^{0.5}", shearvelocity12, null, null, null, BHid);

                        double shearvelocity13 = 80 * Math.Pow(spt, 0.33);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Alluvial sand", "Towhata & Ronteix (1988)", "Vs(m/s) = 80(N)^{0.33}", shearvelocity13, null, null, null, BHid);



                        // In the Jamiolkowski rows the first factor in brackets is fa, for age,
                        // and the second is fG, for grain size, as the formula text states. N60 10
                        // at 5 m gives 53.5 × 1.479 × 1.364 × 1.09 = 117.6 m/s. Depth 0 makes
                        // Math.Pow(depth, 0.193) zero.
                        double shearvelocity14 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1) * (1.09);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Holocene fine sand", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1)(f_{G}=1.09)", shearvelocity14, null, null, null, BHid);

                        double shearvelocity15 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1) * (1.07);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Holocene Medium sand", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1)(f_{G}=1.07)", shearvelocity15, null, null, null, BHid);

                        double shearvelocity16 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1) * (1.14);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Holocene coarse sand", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1)(f_{G}=1.14)", shearvelocity16, null, null, null, BHid);

                        double shearvelocity17 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1) * (1.45);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Holocene sand and gravel", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1)(f_{G}=1.45)", shearvelocity17, null, null, null, BHid);

                        // Gravel uses the same fa and fG as sand and gravel, so this row always
                        // equals the one above. The same holds for the two Pleistocene rows below.
                        double shearvelocity18 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1) * (1.45);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Holocene gravel", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1)(f_{G}=1.45)", shearvelocity18, null, null, null, BHid);

                        double shearvelocity19 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1.3) * (1.09);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Pleistocene fine sand", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1.3)(f_{G}=1.09)", shearvelocity19, null, null, null, BHid);

                        double shearvelocity20 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1.3) * (1.07);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Pleistocene Medium sand", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1.3)(f_{G}=1.07)", shearvelocity20, null, null, null, BHid);

                        double shearvelocity21 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1.3) * (1.14);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Pleistocene cene coarse sand", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1.3)(f_{G}=1.14)", shearvelocity21, null, null, null, BHid);

                        double shearvelocity22 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1.3) * (1.45);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Pleistocene sand and gravel", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1.3)(f_{G}=1.45)", shearvelocity22, null, null, null, BHid);

                        double shearvelocity23 = 53.5 * Math.Pow(N60, 0.17) * Math.Pow(depth, 0.193) * (1.3) * (1.45);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Pleistocene gravel", "Jamiolkowski et al. (1988)", "Vs(m/s) = 53.5(N60)^{0.17}(Z)^{0.193} f_{a}f_{G}\\\\(f_{a}=1.3)(f_{G}=1.45)", shearvelocity23, null, null, null, BHid);

                        // The four Yoshida velocity rows differ only in their leading constant.
                        // Zero stress makes the −0.14 power infinite, so these rows become
                        // +Infinity, or NaN when N160 is also 0.
                        double shearvelocity24 = 49 * Math.Pow(N160, 0.25) * Math.Pow(sigmav, -0.14);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Fine sand\nEffective stress in kPa = " + sigmav.ToString("N2"), "Yoshida et al. (1988)", "Vs(m/s) = 49(N_{1})^{0.25}({\\sigma }'_{V0})^{-0.14}", shearvelocity24, null, null, null, BHid);

                        double shearvelocity25 = 56 * Math.Pow(N160, 0.25) * Math.Pow(sigmav, -0.14);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Gravel content 25%\nEffective stress in kPa = " + sigmav.ToString("N2"), "Yoshida et al. (1988)", "Vs(m/s) = 56(N_{1})^{0.25}({\\sigma }'_{V0})^{-0.14}", shearvelocity25, null, null, null, BHid);

                        double shearvelocity26 = 60 * Math.Pow(N160, 0.25) * Math.Pow(sigmav, -0.14);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Gravel content 35%\nEffective stress in kPa = " + sigmav.ToString("N2"), "Yoshida et al. (1988)", "Vs(m/s) = 60(N_{1})^{0.25}({\\sigma }'_{V0})^{-0.14}", shearvelocity26, null, null, null, BHid);

                        double shearvelocity27 = 55 * Math.Pow(N160, 0.25) * Math.Pow(sigmav, -0.14);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "All\nEffective stress in kPa = " + sigmav.ToString("N2"), "Yoshida et al. (1988)", "Vs(m/s) = 55(N_{1})^{0.25}({\\sigma }'_{V0})^{-0.14}", shearvelocity27, null, null, null, BHid);

                        double shearvelocity28 = 104.7 * Math.Pow(spt, 0.296);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sandy soils", "Lee (1992)", "Vs(m/s) = 104.7(N)^{0.296}", shearvelocity28, null, null, null, BHid);

                        double shearvelocity29 = 49.1 * Math.Pow(spt, 0.501);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Noncohesive Greece", "Kalteziotis et al. (1992)", "Vs(m/s) = 49.1(N)^{0.501}", shearvelocity29, null, null, null, BHid);

                        double shearvelocity30 = 90 * Math.Pow(spt, 0.34);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Misc. soils from Singapore", "Veijayaratnam et al. (1993)", "Vs(m/s) = 90(N)^{0.34}", shearvelocity30, null, null, null, BHid);

                        double shearvelocity31 = 123 * Math.Pow(N60, 0.286);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Loose sands and silts", "Raptakis et al. (1994)", "Vs(m/s) = 123(N_{60})^{0.286}", shearvelocity31, null, null, null, BHid);

                        double shearvelocity32 = 100 * Math.Pow(N60, 0.237);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Medium and dense Sands", "Raptakis et al. (1994)", "Vs(m/s) = 100(N_{60})^{0.237}", shearvelocity32, null, null, null, BHid);

                        double shearvelocity33 = 192 * Math.Pow(N60, 0.131);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Gravelly soil mixtures", "Raptakis et al. (1994)", "Vs(m/s) = 192(N_{60})^{0.131}", shearvelocity33, null, null, null, BHid);

                        double shearvelocity34 = 85.3 * Math.Pow(spt, 0.42);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Gravelly soils", "Athanasopoulos (1994)", "Vs(m/s) = 85.3(N)^{0.42}", shearvelocity34, null, null, null, BHid);

                        double shearvelocity35 = 55.6 * Math.Pow(spt, 0.5);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sand and rock", "Akino & Sahara (1994)", "Vs(m/s) = 55.6(N)^{0.5}", shearvelocity35, null, null, null, BHid);

                        double shearvelocity36 = 145 * Math.Pow(N60, 0.178);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Silts and sands", "Pitilakis et al. (1998)", "Vs(m/s) = 145(N_{60})^{0.178}", shearvelocity36, null, null, null, BHid);

                        double shearvelocity37 = 63 * Math.Pow(N60, 0.43);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Holocene gravels", "Rollins et al. (1998)", "Vs(m/s) = 63(N_{60})^{0.43}", shearvelocity37, null, null, null, BHid);

                        double shearvelocity38 = 132 * Math.Pow(N60, 0.32);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Pleistocene gravels", "Rollins et al. (1998)", "Vs(m/s) = 132(N_{60})^{0.32}", shearvelocity38, null, null, null, BHid);

                        // Unlike the Yoshida rows, the Rollins stress exponents are positive, so
                        // velocity rises with sigmav, and zero stress gives 0 m/s.
                        double shearvelocity39 = 53 * Math.Pow(N60, 0.19) * Math.Pow(sigmav, 0.18);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Holocene gravels\nEffective stress in kPa = " + sigmav.ToString("N2"), "Rollins et al. (1998)", "Vs(m/s) = 53(N_{60})^{0.19}({\\sigma }'_{V0})^{0.18}", shearvelocity39, null, null, null, BHid);

                        double shearvelocity40 = 115 * Math.Pow(N60, 0.17) * Math.Pow(sigmav, 0.12);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Pleistocene gravels\nEffective stress in kPa = " + sigmav.ToString("N2"), "Rollins et al. (1998)", "Vs(m/s) = 115(N_{60})^{0.17}({\\sigma }'_{V0})^{0.12}", shearvelocity40, null, null, null, BHid);

                        double shearvelocity41 = 131 * Math.Pow(N60, 0.205);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sands", "Hasancebi & Ulusay (2007)", "Vs(m/s) = 131(N_{60})^{0.205}", shearvelocity41, null, null, null, BHid);

                        double shearvelocity42 = 73 * Math.Pow(spt, 0.33);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sands", "Dikmen (2009)", "Vs(m/s) = 73(N)^{0.330}", shearvelocity42, null, null, null, BHid);

                        double shearvelocity43 = 100.5 * Math.Pow(spt, 0.265);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sands", "Uma Maheswari et al. (2010)", "Vs(m/s) = 100.5(N)^{0.265}", shearvelocity43, null, null, null, BHid);

                        double shearvelocity44 = 107.2 * Math.Pow(spt, 0.34);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sands", "Esfehanizadeh et al. (2015)", "Vs(m/s) = 107.2(N)^{0.34}", shearvelocity44, null, null, null, BHid);

                        double shearvelocity45 = 77.1 * Math.Pow(spt, 0.355);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sands", "Fatehnia et al. (2015)", "Vs(m/s) = 77.1(N)^{0.355}", shearvelocity45, null, null, null, BHid);

                        double shearvelocity46 = 100.3 * Math.Pow(spt, 0.338);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sandy", "Kirar et al. (2016)", "Vs(m/s) = 100.3(N)^{0.338}", shearvelocity46, null, null, null, BHid);

                        double shearvelocity47 = 78.7 * Math.Pow(spt, 0.352);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Wave Velocity (Vs) (m/s)", "Sand", "Gautam (2017)", "Vs(m/s) = 78.7(N)^{0.352}", shearvelocity47, null, null, null, BHid);
                    }
                    #endregion

                    #region Shear Modulus (Gmax) (MPa)
                    // The Fine branch further down is the else of this Coarse test. The region
                    // markers between them are directives and do not split the if/else.
                    if (soiltype == "Coarse")
                    {
                        double shearmodulus1 = 11.5 * Math.Pow(spt, 0.78);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "All", "Ohsaki & Iwasaki (1973)", "Gmax(MPa) = 11.5(N)^{0.78}", shearmodulus1, null, null, null, BHid);


                        double shearmodulus2 = 6.1 * Math.Pow(spt, 0.94);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Cohesionless", "Ohsaki & Iwasaki (1973)", "Gmax(MPa) = 6.1(N)^{0.94}", shearmodulus2, null, null, null, BHid);

                        double shearmodulus3 = 9.4 * Math.Pow(spt, 0.715);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Alluvial sand", "Imai (1977)", "Gmax(MPa) = 9.4(N)^{0.715}", shearmodulus3, null, null, null, BHid);

                        double shearmodulus4 = 17 * Math.Pow(spt, 0.65);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Diluvial sand", "Imai (1977)", "Gmax(MPa) = 17(N)^{0.650}", shearmodulus4, null, null, null, BHid);

                        double shearmodulus5 = 12 * Math.Pow(spt, 0.737);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "All", "Imai (1977)", "Gmax(MPa) = 12(N)^{0.737}", shearmodulus5, null, null, null, BHid);

                        double shearmodulus6 = 14 * Math.Pow(spt, 0.68);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "All", "Imai & Tonouchi (1982)", "Gmax(MPa) = 14(N)^{0.68}", shearmodulus6, null, null, null, BHid);

                        double shearmodulus7 = 6.2 * Math.Pow(spt, 1);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Sands", "Seed et al. (1983)", "Gmax(MPa) = 6.2(N)", shearmodulus7, null, null, null, BHid);

                        double shearmodulus8 = 7 * Math.Pow(spt, 1);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Data from Imai & Tonouchi(1982)", "Stroud (1989)", "Gmax(MPa) = 7(N)", shearmodulus8, null, null, null, BHid);

                        double shearmodulus9 = 47.5 * Math.Pow(spt, 0.72);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Lateritic soils", "Decourt (1994)", "Gmax(MPa) = 47.5(N)^{0.72}", shearmodulus9, null, null, null, BHid);

                        double shearmodulus10 = 5 * Math.Pow(spt, 1);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Misc. soils", "Hirayama (1994)", "Gmax(MPa) = 5(N)", shearmodulus10, null, null, null, BHid);

                        double shearmodulus11 = 62.8 * Math.Pow(spt, 0.3);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Gneissic residual soil", "Pinto & Abramento (1997)", "Gmax(MPa) = 62.8(N)^{0.30}", shearmodulus11, null, null, null, BHid);

                        double shearmodulus12 = 55.2 * Math.Pow(spt, 0.665);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Lateritic soils", "Barros & Pinto (1997)", "Gmax(MPa) = 55.2(N)^{0.665}", shearmodulus12, null, null, null, BHid);

                        double shearmodulus13 = 56 + 2.3 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Saprolitic soils", "Barros & Pinto (1997)", "Gmax(MPa) = 56+2.3(N)", shearmodulus13, null, null, null, BHid);

                        double shearmodulus14 = 43.8 * Math.Pow(spt, 0.419);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "", "Barros & Pinto (1997)", "Gmax(MPa) = 43.8(N)^{0.419}", shearmodulus14, null, null, null, BHid);

                        double shearmodulus15 = 94 + 2.3 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "", "Barros & Pinto (1997)", "Gmax(MPa) = 94+2.3(N)", shearmodulus15, null, null, null, BHid);

                        double shearmodulus16 = 98 + 0.42 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Granitic saprolite", "Viana da Fonseca et al. (1998)", "Gmax(MPa) = 98+0.42(N_{60})", shearmodulus16, null, null, null, BHid);

                        double shearmodulus17 = 57 * Math.Pow(spt, 0.2);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "", "Viana da Fonseca et al. (1998)", "Gmax(MPa) = 57(N)^{0.20}", shearmodulus17, null, null, null, BHid);

                        double shearmodulus18 = 24.3 * Math.Pow(spt, 0.55);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Mixed soils", "Anbazhagan & Sitharam (2010)", "Gmax(MPa) = 24.3(N)^{0.55}", shearmodulus18, null, null, null, BHid);

                        double shearmodulus19 = 29.2 * Math.Pow(N160, 0.57);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "", "Anbazhagan & Sitharam (2010)", "Gmax(MPa) = 29.2(N_{1})_{60}^{0.57}", shearmodulus19, null, null, null, BHid);

                        double shearmodulus20 = 15.1 * Math.Pow(N160, 0.74);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "All soils", "Anbazhagan et al. (2012)", "Gmax(MPa) = 15.1(N_{1})_{60}^{0.74}", shearmodulus20, null, null, null, BHid);
                    }
                    #endregion

                    #region Undrained Shear Strength (su) (kPa)
                    else if (soiltype == "Fine")
                    {
                        // This Fine branch covers undrained strength, unconfined strength,
                        // pressuremeter modulus, shear wave velocity and Gmax, none of them
                        // clamped. spt 10 gives 29 × 10^0.72 = 152 kPa for this first row.
                        double undrainedshear = 29 * Math.Pow(spt, 0.72);
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Japanese cohesive soils", "Hara et al. (1974)", "Su(kPa) = 29(N)^{0.72}", undrainedshear, null, null, null, BHid);

                        double undrainedshear1 = (spt / 15) * 95.76;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Stiff clays in Houston", "Reese et al. (1976)", "Su(kPa) =(N/15)*95.76", undrainedshear1, null, null, null, BHid);

                        // The Tavares factor steps down as spt rises, and the bands are closed at
                        // their lower end. spt 9 gives 8 × 9 = 72 kPa, spt 10 gives 7 × 10 = 70
                        // kPa, and any spt of 30 or more uses 5.
                        double tavaresfactor = 0;
                        string tavaresformula = "";
                        // tavaresformula is picked in the same branch as the factor, so the stored
                        // formula text always names the band that was used.
                        if (spt < 10)
                        {
                            tavaresfactor = 8;
                            tavaresformula = "Su(kPa) = 8N, N<10";
                        }
                        else if (spt >= 10 & spt < 20)
                        {
                            tavaresfactor = 7;
                            tavaresformula = "Su(kPa) = 7N, N>10 and N<20";
                        }
                        else if (spt >= 20 & spt < 30)
                        {
                            tavaresfactor = 6;
                            tavaresformula = "Su(kPa) = 6N, N>20 and N<30";
                        }
                        else
                        {
                            tavaresfactor = 5;
                            tavaresformula = "Su(kPa) = 5N, N>30 and N<40";
                        }
                        // For example, spt 25 falls in the 20 to 30 band and gives 6 × 25 = 150
                        // kPa.
                        double undrainedshear2 = tavaresfactor * spt;


                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Guabirotuba clay", "Tavares (1988)", tavaresformula, undrainedshear2, null, null, null, BHid);

                        double undrainedshear3 = 1.39 * spt + 74.2;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Tropical soil", "Ajayi & Balogun (1988)", "Su(kPa) =1.39N+74.2", undrainedshear3, null, null, null, BHid);

                        double undrainedshear4 = 12.5 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Sao paulo Over-consolidated clay", "Decourt (1989)", "Su(kPa) =12.5N", undrainedshear4, null, null, null, BHid);

                        double undrainedshear5 = 15 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Sao paulo Over-consolidated clay", "Decourt (1989)", "Su(kPa) =15N_{60}", undrainedshear5, null, null, null, BHid);

                        double undrainedshear6 = (0.059 * spt + 0.2) * 107.25;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Clay and soft shale", "Nevels & Laguros (1993)", @"Su(kPa) = (0.059 * N + 0.2) * 107.25", undrainedshear6, null, null, null, BHid);

                        double undrainedshear7 = 7.8 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Clays – Turkey (CH)", "Sivrikaya & Togrol (2006)", "Su(kPa) =7.8N_{60}", undrainedshear7, null, null, null, BHid);

                        double undrainedshear8 = 5.35 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Clays – Turkey (CL)", "Sivrikaya & Togrol (2006)", "Su(kPa) =5.35N_{60}", undrainedshear8, null, null, null, BHid);

                        double undrainedshear9 = 2.1 * N60 + 17.6;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Iran clay", "Nassaji & Kalantari (2011)", "Su(kPa) =2.1N_{60}+17.6", undrainedshear9, null, null, null, BHid);

                        // The factor 6/7 rescales N60 to the N70 named in the formula. N60 35
                        // becomes N70 30, so Su = 6.932 × 30 = 208 kPa.
                        double undrainedshear10 = 6.932 * N60 * 6 / 7;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Silty clays – Turkey", "Cangir & Dipova (2017)", "Su(kPa) =6.932N_{70}", undrainedshear10, null, null, null, BHid);

                        double undrainedshear11 = 8.32 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "Stiff glacial till in Canada ", "Balachandran et al. (2017)", "Su(kPa) =8.32N_{60}", undrainedshear11, null, null, null, BHid);

                        double undrainedshear12 = 5.7 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Undrained Shear Strength (su) (kPa)", "London Clay", "White et al. (2019)", "Su(kPa) =5.7N", undrainedshear12, null, null, null, BHid);




                        // The unconfined compressive strength rows reuse the same inputs and are
                        // stored under the qu heading added to Parameters for Fine soils.
                        double unconfcompstrength = 12.5 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Fine-grained", "Terzaghi & Peck (1967)", "q_{u}(kPa) =12.5N", unconfcompstrength, null, null, null, BHid);

                        double unconfcompstrength1 = (spt / 8) * 107.25;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Clay", "Golder (1961)", "q_{u}(kPa) =(N/8)*107.25", unconfcompstrength1, null, null, null, BHid);

                        double unconfcompstrength2 = 25 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Clay", "Sanglerat (1972)", "q_{u}(kPa) =25N", unconfcompstrength2, null, null, null, BHid);

                        double unconfcompstrength3 = 20 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Silty clay", "Sanglerat (1972)", "q_{u}(kPa) =20N", unconfcompstrength3, null, null, null, BHid);

                        double unconfcompstrength4 = 25 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Highly plastic clay", "Sowers (1979)", "q_{u}(kPa) =25N", unconfcompstrength4, null, null, null, BHid);

                        double unconfcompstrength5 = 15 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Medium plastic clay", "Sowers (1979)", "q_{u}(kPa) =15N", unconfcompstrength5, null, null, null, BHid);

                        double unconfcompstrength6 = 7.5 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Low plasticity clay", "Sowers (1979)", "q_{u}(kPa) =7.5N", unconfcompstrength6, null, null, null, BHid);

                        double unconfcompstrength7 = 24 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Clay", "Nixon (1982)", "q_{u}(kPa) =24N", unconfcompstrength7, null, null, null, BHid);

                        // There is no lower clamp, so spt below 3.4 gives a negative strength. For
                        // example, spt 2 gives 62.5 × (−1.4) = −87.5 kPa.
                        double unconfcompstrength8 = 62.5 * (spt - 3.4);
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Clay", "Sarac & Popovic (1982)", "q_{u}(kPa) =62.5(N-3.4)", unconfcompstrength8, null, null, null, BHid);

                        // The 9.81 multiplier appears in the stored formula as well. spt 10 gives
                        // 13.7 × 9.81 = 134.4 kPa.
                        double unconfcompstrength9 = (1.37 * spt) * 9.81;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "CH Bangkok clay", "Sambhandharaksa & Pitupakorn (1985)", "q_{u}(kPa) =(1.37N)*9.81", unconfcompstrength9, null, null, null, BHid);

                        double unconfcompstrength10 = (1.04 * spt) * 9.81;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "CL Bangkok clay", "Sambhandharaksa & Pitupakorn (1985)", "q_{u}(kPa) =(1.04N)*9.81", unconfcompstrength10, null, null, null, BHid);

                        double unconfcompstrength11 = 15 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "CL and CL-ML", "Behpoor & Ghahramani (1989)", "q_{u}(kPa) =15N", unconfcompstrength11, null, null, null, BHid);

                        double unconfcompstrength12 = 58 * Math.Pow(spt, 0.72);
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Fine-grained", "Kulhawy & Mayne (1990)", "q_{u}(kPa) =58N^{0.72}", unconfcompstrength12, null, null, null, BHid);

                        double unconfcompstrength13 = 14.3 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Bangladesh clays (LL<=35)", "Serajuddin & Chowdhury (1996)", "q_{u}(kPa) =14.3N", unconfcompstrength13, null, null, null, BHid);

                        double unconfcompstrength14 = 16.9 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Bangladesh clays (36<LL<50)", "Serajuddin & Chowdhury (1996)", "q_{u}(kPa) =16.9N", unconfcompstrength14, null, null, null, BHid);

                        double unconfcompstrength15 = 17.8 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Bangladesh clays (LL>50)", "Serajuddin & Chowdhury (1996)", "q_{u}(kPa) =17.8N", unconfcompstrength15, null, null, null, BHid);

                        double unconfcompstrength16 = 13.6 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "CH", "Sivrikaya & Togrol (2002)", "q_{u}(kPa) =13.6N_{60}", unconfcompstrength16, null, null, null, BHid);

                        double unconfcompstrength17 = 9.8 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "CL", "Sivrikaya & Togrol (2002)", "q_{u}(kPa) =9.8N_{60}", unconfcompstrength17, null, null, null, BHid);

                        double unconfcompstrength18 = 8.6 * N60;
                        Dset.Correlations.Rows.Add(BH, depth, "Unconfined Compressive Strength (qu) (kPa)", "Fine-grained", "Sivrikaya & Togrol (2002)", "q_{u}(kPa) =8.6N_{60}", unconfcompstrength18, null, null, null, BHid);

                        // The Pressuremeter Modulus rows are computed in the pressuremetermodulus variables,
                        // and they are stored under the Ep parameter text.
                        double pressuremetermodulus = 7.7 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Pressuremeter Modulus (Ep) (kg/cm2)", "Clay", "Nayak (1979)", "E_{p}(kg/cm2) =7.7N", pressuremetermodulus, null, null, null, BHid);

                        double pressuremetermodulus1 = 15 * spt;
                        Dset.Correlations.Rows.Add(BH, depth, "Pressuremeter Modulus (Ep) (kg/cm2)", "Clayey soil", "Ohya et al. (1982)", "E_{p}(kg/cm2) =15N", pressuremetermodulus1, null, null, null, BHid);

                        // 10.197 turns MPa into kg/cm2, so this row applies the Jones & Rust 1.6N
                        // in MPa and stores it in kg/cm2. spt 10 gives 163 kg/cm2.
                        double pressuremetermodulus2 = 1.6 * spt * 10.197;
                        Dset.Correlations.Rows.Add(BH, depth, "Pressuremeter Modulus (Ep) (kg/cm2)", "Residual soil", "Jones & Rust (1989)", "E_{p}(kg/cm2) =(1.6N)*10.197", pressuremetermodulus2, null, null, null, BHid);


                        // 0.0101972 is the same kPa to kg/cm2 factor used for sigmavkgcm2 above.
                        // N60 10 gives (3887 + 4554) × 0.0102 = 86.1 kg/cm2.
                        double pressuremetermodulus3 = (388.7 * N60 + 4554) * 0.0101972;
                        Dset.Correlations.Rows.Add(BH, depth, "Pressuremeter Modulus (Ep) (kg/cm2)", "Sandy silty clay", "Yagiz et al. (2008)", "E_{p}(kg/cm2) =(388.7N+4554)*0.010197", pressuremetermodulus3, null, null, null, BHid);

                        double pressuremetermodulus4 = 1.61 * Math.Pow(N60, 0.71) * 10.197;
                        Dset.Correlations.Rows.Add(BH, depth, "Pressuremeter Modulus (Ep) (kg/cm2)", "Clayey soils – Istanbul", "Bozbey & Togrol (2010)", "E_{p}(kg/cm2) =(1.61(N_{60})^{0.71})*10.197", pressuremetermodulus4, null, null, null, BHid);

                        double pressuremetermodulus5 = 0.285 * Math.Pow(N60, 1.4) * 10.197;
                        Dset.Correlations.Rows.Add(BH, depth, "Pressuremeter Modulus (Ep) (kg/cm2)", "Clayey soils – Turkey", "Kayabasi (2012)", "E_{p}(kg/cm2) =(0.285(N_{60})^{1.4})*10.197", pressuremetermodulus5, null, null, null, BHid);

                        double pressuremetermodulus6 = (2.22 + 0.0029 * Math.Pow(N60, 2.5)) * 10.197;
                        Dset.Correlations.Rows.Add(BH, depth, "Pressuremeter Modulus (Ep) (kg/cm2)", "Clayey soils – Turkey", "Agan & Algin (2014)", "E_{p}(kg/cm2) =(2.22 + 0.0029(N_{60})^{2.5})*10.197", pressuremetermodulus6, null, null, null, BHid);

                        // The Fine velocity rows are stored under the "Elastic Modulus (Vs) (m/s)"
                        // text, which is the heading added to Parameters for Fine soils, so they
                        // group under it.
                        double shearvelocity = 121 * Math.Pow(spt + 0.27, 0.22);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Shanghai", "Jinan (1985)", "V_{s}(m/s) =121(N+0.27)^{0.22}", shearvelocity, null, null, null, BHid);

                        // The depth + 1 term keeps the depth factor at 1 for a test at the
                        // surface, instead of 0.
                        double shearvelocity1 = 84.5 * Math.Pow(spt, 0.118) * Math.Pow(depth + 1, 0.246);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Taipei basin (D = depth in meters)", "Lee (1992)", "V_{s}(m/s) =84.5(N)^{0.22}(D+1)^{0.246}", shearvelocity1, null, null, null, BHid);

                        double shearvelocity2 = 76.5 * Math.Pow(spt, 0.445);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Cohesive Greece", "Kalteziotis et al. (1992)", "V_{s}(m/s) =76.5(N)^{0.445}", shearvelocity2, null, null, null, BHid);

                        double shearvelocity3 = 145 * Math.Pow(spt, 0.178);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Silts", "Pitilakis et al. (1999)", "V_{s}(m/s) =145(N)^{0.178}", shearvelocity3, null, null, null, BHid);

                        double shearvelocity4 = 132 * Math.Pow(spt, 0.271);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Clays", "Pitilakis et al. (1999)", "V_{s}(m/s) =132(N)^{0.271}", shearvelocity4, null, null, null, BHid);

                        double shearvelocity5 = 22 * Math.Pow(spt, 0.77);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Silts", "Jafari et al. (2002)", "V_{s}(m/s) =22(N)^{0.770}", shearvelocity5, null, null, null, BHid);

                        double shearvelocity6 = 27 * Math.Pow(spt, 0.73);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Clays", "Jafari et al. (2002)", "V_{s}(m/s) =27(N)^{0.730}", shearvelocity6, null, null, null, BHid);

                        double shearvelocity7 = 107.6 * Math.Pow(N60, 0.237);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Clays", "Hasancebi & Ulusay (2007)", "V_{s}(m/s) =107.69(N_{60})^{0.237}", shearvelocity7, null, null, null, BHid);

                        double shearvelocity8 = 44 * Math.Pow(spt, 0.48);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Clay", "Dikmen (2009)", "V_{s}(m/s) =44(N)^{0.480}", shearvelocity8, null, null, null, BHid);

                        double shearvelocity9 = 60 * Math.Pow(spt, 0.36);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Silt", "Dikmen (2009)", "V_{s}(m/s) =60(N)^{0.360}", shearvelocity9, null, null, null, BHid);

                        double shearvelocity10 = 89.3 * Math.Pow(spt, 0.358);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Clay", "Uma Maheswari et al. (2010)", "V_{s}(m/s) =89.3(N)^{0.358}", shearvelocity10, null, null, null, BHid);

                        double shearvelocity11 = 112.2 * Math.Pow(N60, 0.324);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Clay", "Tsiambaos & Sabatakakis (2011)", "V_{s}(m/s) =112.2(N_{60})^{0.324}", shearvelocity11, null, null, null, BHid);

                        double shearvelocity12 = 88.8 * Math.Pow(N60, 0.37);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Silt", "Tsiambaos & Sabatakakis (2011)", "V_{s}(m/s) =88.8(N_{60})^{0.370}", shearvelocity12, null, null, null, BHid);

                        double shearvelocity13 = 77.1 * Math.Pow(spt, 0.355);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Clay", "Fatehnia et al. (2015)", "V_{s}(m/s) =77.1(N)^{0.355}", shearvelocity13, null, null, null, BHid);

                        double shearvelocity14 = 94.4 * Math.Pow(spt, 0.379);
                        Dset.Correlations.Rows.Add(BH, depth, "Elastic Modulus (Vs) (m/s)", "Clay", "Kirar et al. (2016)", "V_{s}(m/s) =94.4(N)^{0.379}", shearvelocity14, null, null, null, BHid);


                        // The Fine Gmax rows use the same parameter text as the Coarse ones, so a
                        // Gmax heading collects whichever branch ran for that depth.
                        double shearmodulus = 14 * Math.Pow(spt, 0.722);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Clay", "Ohsaki & Iwasaki (1973)", "G_{max}(MPa) =14(N)^{0.722}", shearmodulus, null, null, null, BHid);


                        double shearmodulus1 = 15.8 * Math.Pow(spt, 0.668);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Clay", "Hara et al. (1974)", "G_{max}(MPa) =15.8(N)^{0.668}", shearmodulus1, null, null, null, BHid);

                        double shearmodulus2 = 11.96 * Math.Pow(spt, 0.62);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Alluvial sand and clay", "Ohba and Toriumi (1970)", "G_{max}(MPa) =13.73(N)^{0.71}", shearmodulus2, null, null, null, BHid);

                        double shearmodulus3 = 24.61 * Math.Pow(spt, 0.555);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Diluvial clay", "Imai and Tonouchi (1982)", "G_{max}(MPa) =24.61(N)^{0.555}", shearmodulus3, null, null, null, BHid);

                        double shearmodulus4 = 17.26 * Math.Pow(spt, 0.607);
                        Dset.Correlations.Rows.Add(BH, depth, "Shear Modulus (Gmax) (MPa)", "Alluvial clay", "Imai and Tonouchi (1982)", "G_{max}(MPa) =17.26(N)^{0.607}", shearmodulus4, null, null, null, BHid);

                    }
                    #endregion
                }
            }

            // This walks the whole Correlations table, not just the rows added above. Every
            // borehole's formulas are rendered again on each click, so the time grows with the
            // table size.
            foreach (DataRow dr in Dset.Correlations.Rows)
            {
                // Reading a field of a Deleted row throws DeletedRowInaccessibleException. The
                // rows of this borehole deleted at the start are still in the table, so they must
                // be skipped here.
                if (dr.RowState != DataRowState.Deleted)
                {
                    string bhFormula = dr["formula"].ToString();
                    // The TeX formula text from each row is parsed here. Text that the parser
                    // cannot read throws at this point, and the exception leaves the wait cursor
                    // set, since the reset comes after this loop.
                    var formula = WpfMath.Parsers.WpfTeXFormulaParser.Instance.Parse(bhFormula, null);
                    var environment = WpfMath.Rendering.WpfTeXEnvironment.Create(XamlMath.TexStyle.Text, 14, "Arial", null, null);
                    // The numeric arguments fix the scale, the offset and the resolution (10 × 16
                    // = 160). They are the same for every row, so all formula images share one
                    // rendering setup.
                    var formulaImage = formula.RenderToBitmap(environment, 14, 70, 25, 10 * 16);
                    // PNG keeps the rendered bitmap lossless. The encoder gets one frame, built
                    // from the rendered BitmapSource.
                    PngBitmapEncoder pngEnc = new PngBitmapEncoder();
                    pngEnc.Frames.Add(BitmapFrame.Create(formulaImage));

                    byte[] formulapic;

                    // The encoder writes into an in-memory stream. ToArray copies the bytes out
                    // before the using block disposes the stream.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pngEnc.Save(ms);
                        formulapic = ms.ToArray();
                    }
                    // The PNG bytes go into the Formulapic column of each row.
                    dr["Formulapic"] = formulapic;
                }
            }


            // The cursor is reset before Sptchart runs, so the chart redraw happens with the
            // normal arrow cursor.
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
            // Sptchart is called only after the new rows and their images are in place.
            Sptchart();
            // The values read at the start are written back to the selected borehole row through
            // the DataRowView. They are the same values, now stored as the doubles and int that
            // this method used.
            drv["B"] = B;
            drv["waterlevel"] = waterlevel;
            drv["FS"] = FS;
            drv["S"] = S;
            drv["rodlengthabove"] = Rodlengthabove;
            drv["bhenergy"] = BHenergy;
            // The text boxes are filled from the same values, using ToString with the current
            // culture and no format. For example, B 0.5 shows as "0.5", or as "0,5" in cultures
            // that use a comma decimal separator.
            Btext.Text = B.ToString();
            Stext.Text = S.ToString();
            FStext.Text = FS.ToString();
            bhenergytext.Text = BHenergy.ToString();
            // The local double waterlevel hides the member of the same name, so this.waterlevel is
            // needed to reach the text box and set its Text.
            this.waterlevel.Text = waterlevel.ToString();
            rodlengthabovetext.Text = Rodlengthabove.ToString();
        }
    }
    #endregion
}
