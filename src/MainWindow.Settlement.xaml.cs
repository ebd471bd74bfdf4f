using System;
using System.Collections.Generic;
using System.Data;
using Syncfusion.UI.Xaml.Charts;

namespace Rallafen
{
    /// <summary>
    /// Settlement helpers of the shallow footing (report and qu-vs-B graph). Depths are in m from the
    /// ground surface unless named z (then from the footing base), stresses in kPa, settlements in mm.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// The footing report kept after it is built; an empty document until the first report, so
        /// SaveFootingReport_Click can test its Count.
        /// </summary>
        public Spire.Doc.Document documentfinecalc = new Spire.Doc.Document();

        /// <summary>
        /// Thickness-weighted mean of a layers column from the surface down to depth. The deepest
        /// layer is taken to go on below the stack, so mean × depth is the integral to that depth.
        /// </summary>
        public double AverageValue(double depth, string column)
        {
            if (Dset.layers.Rows.Count == 0)
            {
                return 0;
            }
            if (depth <= 0)
            {
                return Convert.ToDouble(Dset.layers.Rows[0][column]);
            }
            double top = 0, sum = 0;
            for (int i = 0; i < Dset.layers.Rows.Count && top < depth; i++)
            {
                double bottom = top + Convert.ToDouble(Dset.layers.Rows[i]["thickness"]);
                if (i == Dset.layers.Rows.Count - 1 || bottom > depth)
                {
                    bottom = depth;
                }
                sum += (bottom - top) * Convert.ToDouble(Dset.layers.Rows[i][column]);
                top = bottom;
            }
            return sum / depth;
        }

        public double AverageEs(double depth)
        {
            return AverageValue(depth, "es");
        }

        /// <summary>
        /// Depth of the compressible stratum below the footing base: B × stratumtimeb, or the
        /// stratumdepth typed in metres (settlestratummethod 1).
        /// </summary>
        public double stratumdepthmeter(double q0, double B, double L)
        {
            if (settlestratummethod.SelectedIndex == 1)
            {
                return Convert.ToDouble(stratumdepth.Text);
            }
            return B * Convert.ToDouble(stratumtimeb.Text);
        }

        /// <summary>
        /// Average settlement of a flexible footing on a layer of depth H (Janbu et al. 1956, factors
        /// of Christian and Carrier 1978): Se = A1·A2·q0·B/Es. A1 (μ1) from H/B and L/B, A2 (μ0)
        /// from Df/B, read from the charts. Returns [0] Se (mm), [1] A1, [2] A2.
        /// </summary>
        public List<double> janbu(double q0, double B, double L)
        {
            double Df = Convert.ToDouble(Dset.info.Rows[0]["df"].ToString());
            double H = stratumdepthmeter(q0, B, L);
            double Es = Convert.ToDouble(janbuEs.Text);
            // μ0 against Df/B.
            double[] dfb = { 0, 0.5, 1, 2, 4, 6, 8, 10, 15, 20 };
            double[] mu0 = { 1.0, 0.96, 0.93, 0.90, 0.87, 0.85, 0.84, 0.82, 0.80, 0.78 };
            // μ1 against H/B, one row per B/L: strip (0), L/B = 10, 5, 2 and square (1).
            double[] hb = { 0, 0.5, 1, 2, 4, 10, 20, 50, 100, 1000 };
            double[] bl = { 0, 0.1, 0.2, 0.5, 1 };
            double[][] mu1 =
            {
                new double[] { 0, 0.30, 0.58, 0.82, 1.10, 1.45, 1.70, 2.00, 2.25, 3.00 },
                new double[] { 0, 0.28, 0.55, 0.78, 1.03, 1.32, 1.47, 1.58, 1.63, 1.69 },
                new double[] { 0, 0.27, 0.52, 0.73, 0.95, 1.17, 1.27, 1.33, 1.35, 1.37 },
                new double[] { 0, 0.25, 0.45, 0.62, 0.76, 0.88, 0.93, 0.96, 0.97, 0.98 },
                new double[] { 0, 0.22, 0.40, 0.52, 0.61, 0.67, 0.69, 0.70, 0.71, 0.71 },
            };
            double A1 = interpolate(hb, bl, mu1, H / B, B / L);
            double A2 = interpolate(dfb, mu0, Df / B);
            double Se = A1 * A2 * q0 * B / Es * 1000;
            return new List<double>() { Se, A1, A2 };
        }

        /// <summary>
        /// Elastic settlement under the centre of a flexible footing: four corners of B/2 × L/2 over a
        /// rigid base at H = stratum depth + Df, Steinbrenner's Is = F1 + (1 − 2μ)/(1 − μ)·F2, Fox's
        /// embedment factor If read from the chart, Se = q0·(4·B/2)·(1 − μ²)·Is·If/Es with Es averaged
        /// over the stratum below the base. Returns [0] Se (mm), [1] Is, [2] If, [3] F1, [4] F2.
        /// </summary>
        public List<double> theoryelasticity(double q0, double B, double L)
        {
            double Df = Convert.ToDouble(Dset.info.Rows[0]["df"].ToString());
            double mu = Convert.ToDouble(elastictheorynu.Text);
            double H = stratumdepthmeter(q0, B, L);
            double Es = Df > 0 ? (AverageEs(H + Df) * (H + Df) - AverageEs(Df) * Df) / H : AverageEs(H);

            double m = L / B;
            double n = 2 * (H + Df) / B;
            double A0 = m * Math.Log((1 + Math.Sqrt(m * m + 1)) * Math.Sqrt(m * m + n * n) / (m * (1 + Math.Sqrt(m * m + n * n + 1))));
            double A1 = Math.Log((m + Math.Sqrt(m * m + 1)) * Math.Sqrt(1 + n * n) / (m + Math.Sqrt(m * m + n * n + 1)));
            double A2 = m / (n * Math.Sqrt(m * m + n * n + 1));
            double F1 = (A0 + A1) / Math.PI;
            double F2 = n / (2 * Math.PI) * Math.Atan(A2);
            double Is = F1 + (1 - 2 * mu) / (1 - mu) * F2;

            // Fox (1948): If against Df/B, one row per B/L (L/B = 5, 2, 1), one table per μ (0.3, 0.4, 0.5).
            double[] dfb = { 0, 0.2, 0.4, 0.6, 0.8, 1.0, 2.0 };
            double[] bl = { 0.2, 0.5, 1 };
            double[][][] fox =
            {
                new double[][]
                {
                    new double[] { 1, 0.94, 0.89, 0.85, 0.82, 0.80, 0.74 },
                    new double[] { 1, 0.92, 0.86, 0.81, 0.78, 0.75, 0.68 },
                    new double[] { 1, 0.90, 0.83, 0.78, 0.74, 0.71, 0.64 },
                },
                new double[][]
                {
                    new double[] { 1, 0.95, 0.90, 0.87, 0.84, 0.82, 0.77 },
                    new double[] { 1, 0.93, 0.87, 0.83, 0.80, 0.77, 0.71 },
                    new double[] { 1, 0.91, 0.84, 0.79, 0.76, 0.73, 0.66 },
                },
                new double[][]
                {
                    new double[] { 1, 0.96, 0.92, 0.89, 0.87, 0.85, 0.80 },
                    new double[] { 1, 0.94, 0.89, 0.85, 0.82, 0.80, 0.74 },
                    new double[] { 1, 0.92, 0.86, 0.81, 0.78, 0.76, 0.70 },
                },
            };
            double[] foxmu = { 0.3, 0.4, 0.5 };
            double[] ifmu = new double[3];
            for (int k = 0; k < 3; k++)
            {
                ifmu[k] = interpolate(dfb, bl, fox[k], Df / B, B / L);
            }
            double If = interpolate(foxmu, ifmu, mu);

            double Se = q0 * (4 * B / 2) * (1 - mu * mu) * Is * If / Es * 1000;
            return new List<double>() { Se, Is, If, F1, F2 };
        }

        /// <summary>
        /// Schmertmann et al. (1978) strain influence factor, with Salgado's (2008) z1, z2 and Iz at the
        /// base for rectangles: Se = C1·C2·(q0 − q)·Σ(Iz/Es)Δz. Rows[0]: Se (mm), z1, z2 (m below the
        /// base), C1, C2, Iz0, Izm, q (effective stress at the base), qz1 (at z1 below it).
        /// </summary>
        public DataTable schmertmann(double q0, double B, double L)
        {
            double[] p = schmertmannprofile(q0, B, L);
            double q = p[4];
            double net = Math.Max(q0 - q, 0);
            // Schmertmann's embedment factor is not taken below 0.5.
            double C1 = net > 0 ? Math.Max(0.5, 1 - 0.5 * (q / net)) : 0.5;
            double C2 = 1 + 0.2 * Math.Log10(Convert.ToDouble(schmerttime.Text) / 0.1);
            double sum = 0;
            foreach (DataRow dr in schmertmanntable(q0, B, L).Rows)
            {
                if (dr["Error"].ToString() == "")
                {
                    sum += (double)dr["izesdeltaz"];
                }
            }
            DataTable dt = new DataTable();
            foreach (string name in new[] { "Se", "z1", "z2", "C1", "C2", "Iz0", "Izm", "q", "qz1" })
            {
                dt.Columns.Add(name, typeof(double));
            }
            dt.Rows.Add(C1 * C2 * net * sum * 1000, p[0], p[1], C1, C2, p[2], p[3], q, p[5]);
            return dt;
        }

        /// <summary>
        /// The sublayers of the Schmertmann sum: each layer cut to the zone from the base to z2 below it,
        /// and at z1 where Iz peaks, so Iz at the middle of a sublayer is its mean. The deepest layer is
        /// taken to go on below the stack. Rows outside the zone carry an Error text; inside it a
        /// sublayer counts as Iz·Δz/Es, so an Es of 0 gives an infinite settlement, as in janbu.
        /// </summary>
        public DataTable schmertmanntable(double q0, double B, double L)
        {
            double Df = Convert.ToDouble(Dset.info.Rows[0]["df"].ToString());
            double[] p = schmertmannprofile(q0, B, L);
            double z1 = p[0], z2 = p[1], iz0 = p[2], izm = p[3];
            DataTable dt = new DataTable();
            dt.Columns.Add("Error", typeof(string));
            foreach (string name in new[] { "deltaz", "es", "iz", "izesdeltaz" })
            {
                dt.Columns.Add(name, typeof(double));
            }
            double top = 0;
            for (int i = 0; i < Dset.layers.Rows.Count; i++)
            {
                double bottom = top + Convert.ToDouble(Dset.layers.Rows[i]["thickness"]);
                if (i == Dset.layers.Rows.Count - 1)
                {
                    bottom = Math.Max(bottom, Df + z2);
                }
                double es = Convert.ToDouble(Dset.layers.Rows[i]["es"]);
                double za = Math.Max(top - Df, 0), zb = Math.Min(bottom - Df, z2);
                top = bottom;
                if (zb <= za)
                {
                    dt.Rows.Add("outside the influence zone", 0, es, 0, 0);
                    continue;
                }
                foreach (double[] part in new[] { new[] { za, Math.Min(zb, z1) }, new[] { Math.Max(za, z1), zb } })
                {
                    if (part[1] <= part[0])
                    {
                        continue;
                    }
                    double zm = (part[0] + part[1]) / 2;
                    double iz = zm <= z1 ? iz0 + (izm - iz0) * zm / z1 : izm * (z2 - zm) / (z2 - z1);
                    double deltaz = part[1] - part[0];
                    dt.Rows.Add("", deltaz, es, iz, iz / es * deltaz);
                }
            }
            return dt;
        }

        /// <summary>
        /// Consolidation settlement of each layer (one row per layer, zeros where the layer does not
        /// consolidate or lies above the base): Δσ at the top, middle and bottom of the clay below the
        /// base by Boussinesq (scpstressmethod 0) or 2:1, averaged 1-4-1; primary settlement by the case
        /// of σ0, Pc and σ0 + Δσ; Leonards' (1976) Kcir when the three-dimensional option is set;
        /// secondary settlement C'a·Hc·log(t2/t1) when that option is set. Eccentricities in % of B, L.
        /// </summary>
        public DataTable Sc(double q0, double B, double L, double eccBpct, double eccLpct)
        {
            double Df = Convert.ToDouble(Dset.info.Rows[0]["df"].ToString());
            bool threedimension = (bool)scpthreedimensioncheckbox.IsChecked;
            bool secondary = (bool)secondaryconscheckbox.IsChecked;
            DataTable dt = new DataTable();
            foreach (string name in new[] { "Scp", "Scs", "depth", "hc", "beq", "Kcir", "ocr", "avgstress", "pc", "cc", "cs", "stress", "e0", "ep", "deltae", "caprime" })
            {
                dt.Columns.Add(name, typeof(double));
            }
            dt.Columns.Add("calcmethod", typeof(string));
            dt.Columns.Add("threedimension", typeof(bool));
            dt.Columns.Add("Errors", typeof(string));

            // Leonards (1976): Kcir against OCR (1 to 16), one row per Beq/Hc (0.2, 1, 4).
            double[] ocrs = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
            double[] ratios = { 0.2, 1, 4 };
            double[][] kcirs =
            {
                new double[] { 1, 0.929, 0.842, 0.771, 0.707, 0.643, 0.586, 0.529, 0.493, 0.457, 0.429, 0.414, 0.400, 0.386, 0.371, 0.357 },
                new double[] { 1, 0.957, 0.914, 0.871, 0.829, 0.800, 0.757, 0.729, 0.700, 0.671, 0.643, 0.629, 0.614, 0.607, 0.600, 0.600 },
                new double[] { 1, 0.986, 0.972, 0.964, 0.950, 0.943, 0.929, 0.914, 0.900, 0.886, 0.871, 0.864, 0.857, 0.850, 0.843, 0.843 },
            };

            double top = 0;
            foreach (DataRow layer in Dset.layers.Rows)
            {
                double bottom = top + Convert.ToDouble(layer["thickness"]);
                double ztop = Math.Max(top, Df);
                top = bottom;
                double cc = Convert.ToDouble(layer["cc"]), cs = Convert.ToDouble(layer["cs"]);
                double pc = Convert.ToDouble(layer["pc"]), e0 = Convert.ToDouble(layer["e0"]);
                if (!(bool)layer["consolidation"] || bottom <= ztop)
                {
                    dt.Rows.Add(0, 0, 0, 0, 0, 1, 0, 0, pc, cc, cs, 0, e0, 0, 0, 0, "", false, "");
                    continue;
                }
                double hc = bottom - ztop;
                double depth = ztop + hc / 2;
                double zt = ztop - Df, zm = depth - Df, zb = bottom - Df;
                double dst, dsm, dsb;
                if (scpstressmethod.SelectedIndex == 1)
                {
                    dst = slope21dsigma(q0, B, L, zt);
                    dsm = slope21dsigma(q0, B, L, zm);
                    dsb = slope21dsigma(q0, B, L, zb);
                }
                else
                {
                    dst = boussinesqdsigma(q0, B, L, zt, eccBpct, eccLpct)[0];
                    dsm = boussinesqdsigma(q0, B, L, zm, eccBpct, eccLpct)[0];
                    dsb = boussinesqdsigma(q0, B, L, zb, eccBpct, eccLpct)[0];
                }
                double ds = (dst + 4 * dsm + dsb) / 6;
                double s0 = effectivestress(depth);
                double ocr = pc / s0;
                string calcmethod;
                double scp;
                if (pc <= s0)
                {
                    calcmethod = "σ0 = Pc";
                    scp = cc * hc / (1 + e0) * Math.Log10((s0 + ds) / s0);
                }
                else if (s0 + ds <= pc)
                {
                    calcmethod = "σ0 + Δσ < Pc";
                    scp = cs * hc / (1 + e0) * Math.Log10((s0 + ds) / s0);
                }
                else
                {
                    calcmethod = "σ0 < Pc < σ0 + Δσ";
                    scp = cs * hc / (1 + e0) * Math.Log10(pc / s0) + cc * hc / (1 + e0) * Math.Log10((s0 + ds) / pc);
                }

                double beq = 0, kcir = 1;
                string errors = "";
                if (threedimension)
                {
                    // Area under the top of the clay by the 2:1 spread.
                    beq = Math.Sqrt(4 * (B + zt) * (L + zt) / Math.PI);
                    if (ocr < 1 || ocr > 16 || beq / hc < 0.2 || beq / hc > 4)
                    {
                        errors = "OCR or Beq/Hc outside the Leonards (1976) chart";
                    }
                    else
                    {
                        kcir = interpolate(ocrs, ratios, kcirs, ocr, beq / hc);
                    }
                }
                scp = kcir * scp * 1000;

                double deltae = 0, ep = 0, caprime = 0, scs = 0;
                if (secondary)
                {
                    deltae = cc * Math.Log10((s0 + ds) / s0);
                    ep = e0 - deltae;
                    caprime = Convert.ToDouble(sconsCa.Text) / (1 + ep);
                    scs = caprime * hc * Math.Log10(Convert.ToDouble(sconst2.Text) / Convert.ToDouble(sconst1.Text)) * 1000;
                }
                dt.Rows.Add(scp, scs, depth, hc, beq, kcir, ocr, ds, pc, cc, cs, s0, e0, ep, deltae, caprime, calcmethod, threedimension, errors);
            }
            return dt;
        }

        /// <summary>
        /// Appends a table to the section: a header row of the column names on headerBack, then one
        /// row per data row.
        /// </summary>
        public void doctable(DataTable dt, Spire.Doc.Section s, System.Drawing.Color headerBack)
        {
            Spire.Doc.Table table = s.AddTable(true);
            table.ResetCells(dt.Rows.Count + 1, dt.Columns.Count);
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                table.Rows[0].Cells[j].CellFormat.BackColor = headerBack;
                table.Rows[0].Cells[j].AddParagraph().AppendText(dt.Columns[j].ColumnName);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    table.Rows[i + 1].Cells[j].AddParagraph().AppendText(dt.Rows[i][j].ToString());
                }
            }
        }

        /// <summary>
        /// Captures the chart as a PNG into the given column of the first graphreport row, the table
        /// the qu-vs-B plot fills (addimagereport does the capture).
        /// </summary>
        public void reportaddimage(string column, System.Windows.Controls.Grid host, int width, int height, SfChart chart)
        {
            addimagereport(Dset.graphreport.Rows[0], host, width, height, column, chart);
        }

        /// <summary>
        /// Effective vertical stress at a depth from the layers: γ above the water depth dw, γ − 9.8
        /// below it (γ is taken as the saturated weight there, as the bearing code does; without the
        /// automatic parameters γ and γsat of info); the deepest layer goes on below the stack.
        /// </summary>
        double effectivestress(double depth)
        {
            double dw = Convert.ToDouble(Dset.info.Rows[0]["dw"].ToString());
            double top = 0, sigma = 0;
            for (int i = 0; i < Dset.layers.Rows.Count && top < depth; i++)
            {
                double bottom = top + Convert.ToDouble(Dset.layers.Rows[i]["thickness"]);
                if (i == Dset.layers.Rows.Count - 1 || bottom > depth)
                {
                    bottom = depth;
                }
                // Without the automatic parameters the soil weights are the footing's own (info), as in the bearing code.
                bool auto = autoparamcheckbox.IsChecked == true;
                double gamma = auto ? Convert.ToDouble(Dset.layers.Rows[i]["gamma"]) : (double)Dset.info.Rows[0]["gamma"];
                double gammasat = auto ? gamma : (double)Dset.info.Rows[0]["gammasat"];
                double dry = Math.Max(Math.Min(bottom, dw) - top, 0);
                sigma += dry * gamma + (bottom - top - dry) * (gammasat - 9.8);
                top = bottom;
            }
            return sigma;
        }

        /// <summary>
        /// z1, z2, Iz at the base, Izm, q and qz1 of the Schmertmann profile (see schmertmann).
        /// </summary>
        double[] schmertmannprofile(double q0, double B, double L)
        {
            double Df = Convert.ToDouble(Dset.info.Rows[0]["df"].ToString());
            double z1 = Math.Min(0.5 * B + 0.0555 * (L - B), B);
            double z2 = Math.Min(2 * B + 0.222 * (L - B), 4 * B);
            double iz0 = Math.Min(0.1 + 0.0111 * (L / B - 1), 0.2);
            double q = effectivestress(Df);
            double qz1 = effectivestress(Df + z1);
            double izm = 0.5 + 0.1 * Math.Sqrt(Math.Max(q0 - q, 0) / qz1);
            return new[] { z1, z2, iz0, izm, q, qz1 };
        }

        /// <summary>
        /// Linear interpolation in a chart line; x outside the line takes the end value.
        /// </summary>
        static double interpolate(double[] xs, double[] ys, double x)
        {
            if (x <= xs[0])
            {
                return ys[0];
            }
            for (int i = 1; i < xs.Length; i++)
            {
                if (x <= xs[i])
                {
                    return ys[i - 1] + (ys[i] - ys[i - 1]) * (x - xs[i - 1]) / (xs[i] - xs[i - 1]);
                }
            }
            return ys[ys.Length - 1];
        }

        /// <summary>
        /// Linear interpolation in a chart of lines: table[k] is the line for y = ys[k] over xs.
        /// </summary>
        static double interpolate(double[] xs, double[] ys, double[][] table, double x, double y)
        {
            double[] line = new double[ys.Length];
            for (int k = 0; k < ys.Length; k++)
            {
                line[k] = interpolate(xs, table[k], x);
            }
            return interpolate(ys, line, y);
        }
    }
}
