using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Syncfusion.UI.Xaml.Charts;

namespace Rallafen
{
    public partial class MainWindow : Window
    {
        #region SPT corrections

        /// <summary>
        /// Rebuilds the SPT rows of the borehole selected in bhcombo from the readings of its SPT
        /// test: N = N2 + N3, N60 = N·(energy/60)·CR, N160 = N60·Cn, the effective vertical stress,
        /// the soil type of the layer at the reading depth, OCR and Cu.
        /// </summary>
        public void spt()
        {
            var drv = bhcombo.SelectedItem as DataRowView;
            if (drv == null)
                return;
            int id = (int)drv["ID"];
            string bh = drv["BH"].ToString();
            double waterlevel = Convert.ToDouble(drv["waterlevel"]);
            double energy = Convert.ToDouble(drv["bhenergy"]);
            double rodlengthabove = Convert.ToDouble(drv["rodlengthabove"]);

            // The old rows go first, so a second run replaces them instead of adding to them.
            DataRow[] oldrows = drv.Row.GetChildRows("FK_Boreholes_SPT");
            for (int i = oldrows.Length - 1; i >= 0; i--)
            {
                oldrows[i].Delete();
            }

            // The layers and readings of the SPT test whose name is the borehole's BH.
            var layers = Dset.BHLayers.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted && (int)r["ID"] == id && r["Type"].ToString() == "SPT" && r["Name"].ToString() == bh && r["Depthfrom"] != DBNull.Value).OrderBy(r => Convert.ToDouble(r["Depthfrom"])).ToList();
            var readings = Dset.SPTTable.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted && (int)r["ID"] == id && r["Type"].ToString() == "SPT" && r["Fieldtestname"].ToString() == bh);

            foreach (DataRow reading in readings)
            {
                // A reading without a depth or without the last two blow counts gives no row.
                if (reading["Depth"] == DBNull.Value || reading["N2"] == DBNull.Value || reading["N3"] == DBNull.Value)
                    continue;
                double depth = Convert.ToDouble(reading["Depth"]);
                int N = Convert.ToInt32(reading["N2"]) + Convert.ToInt32(reading["N3"]);
                double N60 = N * (energy / 60) * SptCR(depth + rodlengthabove);
                // No unit weight is recorded anywhere: 18 kN/m3 is taken above the water level and
                // 20 kN/m3 (saturated) less 9.81 for the water below it, so sigmav is in kPa.
                double sigmav = 18 * Math.Min(depth, waterlevel) + (20 - 9.81) * Math.Max(0, depth - waterlevel);
                double N160 = N60 * SptCN(sigmav);

                // The deepest layer that starts at or above the reading holds it.
                DataRow layer = layers.LastOrDefault(l => Convert.ToDouble(l["Depthfrom"]) <= depth);

                DataRow row = Dset.SPT.NewRow();
                row["ID"] = id;
                row["BH"] = bh;
                row["depth"] = depth;
                row["type"] = SptSoilType(layer);
                row["sigmav"] = sigmav;
                row["spt"] = N;
                row["N60"] = Convert.ToInt32(N60);
                row["N160"] = Convert.ToInt32(N160);
                // The analysis reads ocr and cu only in the Marcuson Dr rows of coarse soil, as the
                // OCR and the uniformity coefficient Cu; no stress history or grading is recorded
                // for the readings, so a normally consolidated (OCR 1), uniform (Cu 1) sand is taken.
                row["ocr"] = 1.0;
                row["cu"] = 1.0;
                Dset.SPT.Rows.Add(row);
            }
        }

        /// <summary>
        /// Rod length correction CR for the rod length in metres (depth plus the rod above ground).
        /// </summary>
        private static double SptCR(double rodlength)
        {
            if (rodlength < 4)
                return 0.75;
            if (rodlength < 6)
                return 0.85;
            if (rodlength < 10)
                return 0.95;
            return 1.0;
        }

        /// <summary>
        /// Overburden correction Cn = (100/σ'v)^0.5 with σ'v in kPa (Liao &amp; Whitman 1986),
        /// clamped to 0.4 to 1.7 like every Cn row of the analysis.
        /// </summary>
        private static double SptCN(double sigmav)
        {
            double cn = Math.Pow(100 / sigmav, 0.5);
            if (cn < 0.4)
            {
                cn = 0.4;
            }
            else if (cn > 1.7)
            {
                cn = 1.7;
            }
            return cn;
        }

        /// <summary>
        /// "Coarse" or "Fine" from the layer's USCS group symbol (ClassASTM), else from the main
        /// word of its soil name; "" when neither tells (rock, landfill, no layer).
        /// </summary>
        private static string SptSoilType(DataRow layer)
        {
            if (layer == null)
                return "";
            string cls = layer["ClassASTM"].ToString().Trim().ToUpperInvariant();
            if (Regex.IsMatch(cls, "^(GW|GP|GM|GC|SW|SP|SM|SC)\\b"))
                return "Coarse";
            if (Regex.IsMatch(cls, "^(ML|CL|OL|MH|CH|OH|PT)\\b"))
                return "Fine";
            string name = layer["SName"].ToString().Trim().ToLowerInvariant();
            if (name.StartsWith("coarse") || name.EndsWith("sand") || name.EndsWith("gravel"))
                return "Coarse";
            if (name.StartsWith("fine") || name.EndsWith("silt") || name.EndsWith("clay") || name == "peat")
                return "Fine";
            return "";
        }

        /// <summary>
        /// Draws N, N60 and N160 against depth into sptchart1 and the correction factors CN, CE and
        /// CR against depth into correctionfactorschart, for the borehole selected in bhcombo.
        /// </summary>
        public void Sptchart()
        {
            sptchart1.Series.Clear();
            correctionfactorschart.Series.Clear();
            var drv = bhcombo.SelectedItem as DataRowView;
            if (drv == null)
                return;
            // The SPT rows are rebuilt first, so the charts show the current readings and inputs.
            spt();
            double energy = Convert.ToDouble(drv["bhenergy"]);
            double rodlengthabove = Convert.ToDouble(drv["rodlengthabove"]);

            DataTable ndt = new DataTable();
            ndt.Columns.Add("depth", typeof(double));
            ndt.Columns.Add("N", typeof(double));
            ndt.Columns.Add("N60", typeof(double));
            ndt.Columns.Add("N160", typeof(double));
            DataTable cdt = new DataTable();
            cdt.Columns.Add("depth", typeof(double));
            cdt.Columns.Add("CN", typeof(double));
            cdt.Columns.Add("CE", typeof(double));
            cdt.Columns.Add("CR", typeof(double));
            foreach (DataRow dr in drv.Row.GetChildRows("FK_Boreholes_SPT").OrderBy(r => Convert.ToDouble(r["depth"])))
            {
                double depth = Convert.ToDouble(dr["depth"]);
                ndt.Rows.Add(depth, Convert.ToDouble(dr["spt"]), Convert.ToDouble(dr["N60"]), Convert.ToDouble(dr["N160"]));
                cdt.Rows.Add(depth, SptCN(Convert.ToDouble(dr["sigmav"])), energy / 60, SptCR(depth + rodlengthabove));
            }

            foreach (string column in new[] { "N", "N60", "N160" })
            {
                sptchart1.Series.Add(new LineSeries()
                {
                    Label = column,
                    ItemsSource = ndt,
                    XBindingPath = "depth",
                    YBindingPath = column,
                });
            }
            foreach (string column in new[] { "CN", "CE", "CR" })
            {
                correctionfactorschart.Series.Add(new LineSeries()
                {
                    Label = column,
                    ItemsSource = cdt,
                    XBindingPath = "depth",
                    YBindingPath = column,
                });
            }
        }

        #endregion

        #region SPT allowable bearing capacity

        /// <summary>
        /// Teng (1969): Qa(kPa) = 0.1570464(2N²B·Rw + 6(100+N²)Df·R'w)/FS with B and Df in metres.
        /// Returns [0] Qa, [1] the ultimate value (Qa·FS), [2] Rw, [3] R'w.
        /// </summary>
        public List<double> BCTeng(double FS, double B, int N, double waterlevel, double depth)
        {
            // R'w acts on the soil above the footing base: 0.5 with the water at the surface, 1 with
            // the water at or below the base. Rw acts on the soil below the base: 0.5 with the water
            // at or above the base, 1 with the water B or more below it. Linear in between.
            double Rwprime = waterlevel >= depth ? 1 : 0.5 * (1 + waterlevel / depth);
            double Rw = 0.5 * (1 + Math.Min(Math.Max(waterlevel - depth, 0) / B, 1));
            double qult = 0.1570464 * (2 * N * N * B * Rw + 6 * (100 + N * N) * depth * Rwprime);
            return new List<double> { qult / FS, qult, Rw, Rwprime };
        }

        /// <summary>
        /// Meyerhof: Qa(kPa) = 314.0928(NB/10·(Cw1 + Cw2·Df/B))/FS with B in metres.
        /// Returns [0] Qa, [1] Cw1, [2] Cw2.
        /// </summary>
        public List<double> BCMeyerhof(double FS, double B, int N, double waterlevel, double depth)
        {
            // Cw2 acts on the soil above the base, Cw1 on the soil below it: both 0.5 with the water
            // at the surface, Cw2 = 1 with the water at the base, both 1 with the water at Df + B or
            // deeper. Linear in between.
            double Cw2 = waterlevel >= depth ? 1 : 0.5 * (1 + waterlevel / depth);
            double Cw1 = 0.5 * (1 + Math.Min(Math.Max(waterlevel - depth, 0) / B, 1));
            double qa = 314.0928 * (N * B / 10 * (Cw1 + Cw2 * depth / B)) / FS;
            return new List<double> { qa, Cw1, Cw2 };
        }

        /// <summary>
        /// General Terzaghi formula: Qa(kPa) = (q·Nq + 0.5·B·γ·Nγ)/FS with q = sigmav (kPa) and γ
        /// (kN/m3), φ = (20·N160)^0.5 + 20 (Hatanaka and Uchida 1996), Nq = tan²(45 + φ/2)·e^(π tanφ)
        /// (Bowles 1986), Nγ = 1.5(Nq − 1)tanφ (Hansen 1970).
        /// Returns [0] Qa, [1] φ (deg), [2] Nq, [3] Nγ.
        /// </summary>
        public List<double> BCTerzaghi(double FS, double B, int N160, double sigmav, double gamma)
        {
            double phi = Math.Pow(20.0 * N160, 0.5) + 20;
            double tanphi = Math.Tan(phi * Math.PI / 180);
            double Nq = Math.Pow(Math.Tan((45 + phi / 2) * Math.PI / 180), 2) * Math.Exp(Math.PI * tanphi);
            double Ngamma = 1.5 * (Nq - 1) * tanphi;
            double qa = (sigmav * Nq + 0.5 * B * gamma * Ngamma) / FS;
            return new List<double> { qa, phi, Nq, Ngamma };
        }

        /// <summary>
        /// Terzaghi and Peck (1948): B ≤ 1.22 m: Qa(kPa) = 0.4713·N·Se/(Cw·Cd); B > 1.22 m:
        /// Qa(kPa) = 0.3142·N·Se/(Cw·Cd)·((3.28B + 1)/(3.28B))², Se = S in mm.
        /// Returns [0] Qa, [1] Cw, [2] Cd.
        /// </summary>
        public List<double> BCTerzaghiPeck(double S, double B, int N, double waterlevel, double depth)
        {
            // Cw: 2 with the water within B below the base (or above it), 1 with it 2B or more below
            // the base, linear in between. Cd = 1 − Df/(4B), not below 0.75 (Df = B).
            double dw = waterlevel - depth;
            double Cw = 2 - Math.Min(Math.Max(dw - B, 0) / B, 1);
            double Cd = Math.Max(1 - depth / (4 * B), 0.75);
            double qa;
            if (B <= 1.22)
            {
                qa = 0.4713 * N * S / (Cw * Cd);
            }
            else
            {
                qa = 0.3142 * N * S / (Cw * Cd) * Math.Pow((3.28 * B + 1) / (3.28 * B), 2);
            }
            return new List<double> { qa, Cw, Cd };
        }

        /// <summary>
        /// Modified Meyerhof by Bowles (1976): B ≤ 1.22 m: Qa(kPa) = 60/(25.4·0.05·55)·Se·N60·Kd;
        /// B > 1.22 m: Qa(kPa) = 60/(25.4·0.08·55)·Se·N60·((B + 0.3)/B)²·Kd, with
        /// Kd = 1 + 0.33·Df/B ≤ 1.33. Returns [0] Qa, [1] Kd.
        /// </summary>
        public List<double> SBCModifiedMeyerhof(double S, double B, int N60, double depth)
        {
            double Kd = Math.Min(1 + 0.33 * depth / B, 1.33);
            double qa;
            if (B <= 1.22)
            {
                qa = 60 / (25.4 * 0.05 * 55) * S * N60 * Kd;
            }
            else
            {
                qa = 60 / (25.4 * 0.08 * 55) * S * N60 * Math.Pow((B + 0.3) / B, 2) * Kd;
            }
            return new List<double> { qa, Kd };
        }

        /// <summary>
        /// Anagnostopoulos et al. (1991): Qa(kPa) = (S·N^1.2/(2.37·B^0.7))^(1/0.87), S in mm, B in m.
        /// </summary>
        public double SBCAnagnostopoulos(double S, double B, int N)
        {
            return Math.Pow(S * Math.Pow(N, 1.2) / (2.37 * Math.Pow(B, 0.7)), 1 / 0.87);
        }

        /// <summary>
        /// Burland and Burbidge (1985): Qa(kPa) = S·N^1.4/(1.706·B^0.7), S in mm, B in m.
        /// </summary>
        public double SBCburland(double S, double B, int N)
        {
            return S * Math.Pow(N, 1.4) / (1.706 * Math.Pow(B, 0.7));
        }

        #endregion
    }
}
