/*
 * Computes an allowable bearing pressure for a footing of width B and length L, and returns it
 * with the two limits it comes from and the settlement parts. Soil parameters come either from the
 * layers table, averaged over a band below the base, or as single values from info row 0. They are
 * then adjusted for the water level and put into a bearing equation built from the selected
 * Ngamma, depth, inclination and shape factors, on a reduced area when the load is eccentric. A
 * coarse search, then a fine one, finds the pressure at which settlement first passes the allowed
 * value, and the smaller of the two pressures governs. The schmerterr and schmerterrdepth members
 * report a Schmertmann depth shortfall, which ends the call early.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace Rallafen
{
    public partial class MainWindow
    {
        public List<double> Qu(double B, double L)
        {
            // Accepting it before to calculate
            Dset.info.AcceptChanges();
            Dset.layers.AcceptChanges();
            // result is filled either at the end or at a Schmertmann early return, and both paths
            // add exactly seven values in the same order, so it can be read by position.
            List<double> result = new List<double>();
            // All start at 0. A part that no branch below sets is returned as 0, for example the
            // consolidation parts when no Sc row has a nonzero Scp.
            double qshear = 0, qsettle = 0, qallow = 0, elasticsettle = 0, primarysettle = 0, secondarysettle = 0, totalsettle = 0;
            // The method choices are copied from the combo boxes into info row 0 and read back as
            // text. The Ngamma, depth and shape blocks below compare these strings with exact
            // labels such as "Vesic (1973)", and a label with no match leaves that factor at its
            // starting value.
            Dset.info.Rows[0]["nc"] = Nccombo.Text;
            Dset.info.Rows[0]["nq"] = Nqcombo.Text;
            Dset.info.Rows[0]["ngamma"] = ngammacombo.Text;
            Dset.info.Rows[0]["shape"] = shapecombo.Text;
            Dset.info.Rows[0]["depth"] = depthcombo.Text;
            Dset.info.Rows[0]["strinclination"] = Inccombo.Text;
            string Nc = Dset.info.Rows[0]["nc"].ToString();
            string Nq = Dset.info.Rows[0]["nq"].ToString();
            string Ngamma = Dset.info.Rows[0]["ngamma"].ToString();
            string Shape = Dset.info.Rows[0]["shape"].ToString();
            string Depth = Dset.info.Rows[0]["depth"].ToString();
            string Inc = Dset.info.Rows[0]["strinclination"].ToString();
            // The cast needs the plainstrain column to hold a boolean; DBNull or another type
            // makes it throw.
            bool plainstrain = (bool)Dset.info.Rows[0]["plainstrain"];
            // Each checkbox must be checked or unchecked; a null IsChecked makes the cast to bool
            // throw.
            bool autoparam = (bool)autoparamcheckbox.IsChecked;
            bool ignoreelastic = (bool)ignoreelasticcheckbox.IsChecked;
            bool threedimension = (bool)scpthreedimensioncheckbox.IsChecked;
            bool secondary = (bool)secondaryconscheckbox.IsChecked;
            double Df = Convert.ToDouble(Dset.info.Rows[0]["df"].ToString());
            double load = Convert.ToDouble(verticalload.Text);
            // The eccentricities are entered as a percentage of each side and turned into lengths
            // here; for example, 10 in eccbgraph with B 2 gives eccb 0.2.
            double eccb = Convert.ToDouble(eccbgraph.Text) * B / 100;
            double eccl = Convert.ToDouble(ecclgraph.Text) * L / 100;
            // inc is in degrees: the inclination factors divide it by 90 and by phi.
            double inc = Convert.ToDouble(incgraph.Text);
            double dw = Convert.ToDouble(Dset.info.Rows[0]["dw"].ToString());
            double fs = Convert.ToDouble(Dset.info.Rows[0]["fs"].ToString());
            double a = Convert.ToDouble(consa.Text);
            double ir = Convert.ToDouble(Ir.Text);
            // With the first entry of rigidorflexiblecombo selected, the Ir text is ignored and ir
            // becomes 1, so settlement is not scaled.
            if (rigidorflexiblecombo.SelectedIndex == 0)
            {
                ir = 1;
            }
            // allowedsettle is compared directly with the settlement sums, so it has to be in the
            // unit that janbu, theoryelasticity, schmertmann and Sc return.
            double allowedsettle = Convert.ToDouble(allS.Text);
            if (autoparamcheckbox.IsChecked == true)
            {
                double altcalc = Convert.ToDouble(Dset.info.Rows[0]["totallayersthickness"].ToString());
            }
            // eccentriccase selects the effective-area case: 0 for no positive eccentricity, 1 for width
            // only, 2 for length only, 3 for both. A zero or negative eccentricity on both sides
            // falls into case 0, which uses the full B and L.
            int eccentriccase = 0;
            // A negative eccentricity on either side fails every test here, so such a footing is
            // treated as centred and uses the full B and L.
            if ((eccb > 0) & (eccl == 0))
            {
                eccentriccase = 1;
            }
            else if ((eccb == 0) & (eccl > 0))
            {
                eccentriccase = 2;
            }
            else if ((eccb > 0) & (eccl > 0))
            {
                eccentriccase = 3;
            }
            // phi is in degrees throughout; every trigonometric call below multiplies it by π/180.
            double phi = 0, c = 0, gamma = 0;
            // With autoparam checked, phi, c and gamma are averaged from the layers table over the
            // band below the base; otherwise they are read from info row 0 as single values.
            if (autoparamcheckbox.IsChecked == true)
            {
                if (plainstrain == true)
                {
                    // Each layer's phi is scaled by 1.1 - 0.1·B/L and stored in phiplain, which
                    // has to happen before AverageValue reads that column. For example, phi 30
                    // with B 2 and L 4 gives 30 × 1.05 = 31.5, while a square footing keeps phi
                    // unchanged.
                    foreach (DataRow soilrow in Dset.layers.Rows)
                    {
                        double rowphi = (double)soilrow["phi"];
                        soilrow["phiplain"] = rowphi * (1.1 - 0.1 * B / L);
                    }
                    for (int i = 0; i < Dset.layers.Rows.Count; i++)
                    {
                        double ss = Convert.ToDouble(Dset.layers.Rows[i]["phiplain"]);
                        double dd = Convert.ToDouble(Dset.layers.Rows[i]["phi"]);
                    }
                    if (Df > 0)
                    {
                        // Average over the zone from depth df to df + B below the base. It is
                        // taken as the depth-weighted average to df + B, minus the part above df.
                        // For example, with df 1, B 2, an average of 28 to depth 3 and 25 to depth
                        // 1, the result is (28 × 3 - 25 × 1) / 2 = 29.5.
                        // The subtraction leaves a residue such as -1.8e-15 for a band wholly in phi = 0
                        // soil, so it is rounded to 9 decimals for the phi = 0 tests below.
                        phi = Math.Round((AverageValue(B + Df, "phiplain") * (B + Df) - AverageValue(Df, "phiplain") * Df) / (B), 9);
                    }
                    else
                    {
                        // With Df zero or negative there is no upper part to subtract, so the
                        // average runs from the top of the layers down to depth B.
                        phi = AverageValue(B, "phiplain");
                    }
                    // c and gamma use the same band average as phi but are not rounded, since only
                    // phi is tested against 0 below.
                    if (Df > 0)
                    {
                        c = (AverageValue(B + Df, "c") * (B + Df) - AverageValue(Df, "c") * Df) / (B);
                    }
                    else
                    {
                        c = AverageValue(B, "c");
                    }
                    if (Df > 0)
                    {
                        gamma = (AverageValue(B + Df, "gamma") * (B + Df) - AverageValue(Df, "gamma") * Df) / (B);
                    }
                    else
                    {
                        gamma = AverageValue(B, "gamma");
                    }
                }
                else
                {
                    // Same band averages as the plain-strain branch, but reading the layer phi
                    // column directly.
                    if (Df > 0)
                    {
                        // The subtraction leaves a residue such as -1.8e-15 for a band wholly in phi = 0
                        // soil, so it is rounded to 9 decimals for the phi = 0 tests below.
                        phi = Math.Round((AverageValue(B + Df, "phi") * (B + Df) - AverageValue(Df, "phi") * Df) / (B), 9);
                    }
                    else
                    {
                        phi = AverageValue(B, "phi");
                    }
                    if (Df > 0)
                    {
                        c = (AverageValue(B + Df, "c") * (B + Df) - AverageValue(Df, "c") * Df) / (B);
                    }
                    else
                    {
                        c = AverageValue(B, "c");
                    }
                    if (Df > 0)
                    {
                        gamma = (AverageValue(B + Df, "gamma") * (B + Df) - AverageValue(Df, "gamma") * Df) / (B);
                    }
                    else
                    {
                        gamma = AverageValue(B, "gamma");
                    }
                }
            }
            else
            {
                if (plainstrain == true)
                {
                    // we decided to not do auto for this
                    double rowphi = (double)Dset.info.Rows[0]["phi"];
                    // The single info-row phi is scaled by the same 1.1 - 0.1·B/L factor and
                    // stored in phiplain before being read back into phi.
                    Dset.info.Rows[0]["phiplain"] = rowphi * (1.1 - 0.1 * B / L);
                    phi = (double)Dset.info.Rows[0]["phiplain"];
                    gamma = (double)Dset.info.Rows[0]["gamma"];
                    c = (double)Dset.info.Rows[0]["c"];
                }
                else
                {
                    // These unboxing casts need the info columns to hold doubles; an integer or
                    // DBNull value throws.
                    phi = (double)Dset.info.Rows[0]["phi"];
                    gamma = (double)Dset.info.Rows[0]["gamma"];
                    c = (double)Dset.info.Rows[0]["c"];
                }
            }
            // df could be negative or zero or positive
            double gammasatabovebase, gammasatbelowbase, submergeddepth, surcharge;
            // Water level from 0 down to the base: soil above dw keeps gamma, the part from dw to
            // Df uses gammasat - 9.8, and the soil below the base takes that reduced weight. For
            // example, Df 2, dw 1, gamma 18 and gammasat 20 give surcharge 18 + 10.2 = 28.2 and
            // gamma 10.2.
            if ((dw >= 0) & (dw <= Df))
            {
                // In auto mode the averaged gamma stands in for gammasat, so the surcharge becomes
                // dw·gamma + (Df - dw)·(gamma - 9.8).
                if (autoparamcheckbox.IsChecked == false)
                {
                    gammasatabovebase = (double)Dset.info.Rows[0]["gammasat"];
                }
                else
                {
                    gammasatabovebase = gamma;
                }
                submergeddepth = Df - dw;
                surcharge = dw * gamma + submergeddepth * (gammasatabovebase - 9.8);
                // gamma is overwritten only after the surcharge line, which still needs the
                // unreduced value.
                gamma = gammasatabovebase - 9.8;
            }
            else if ((dw > Df) & (dw <= (Df + B)))
            {
                // In auto mode the averaged gamma serves as gammasat, so the interpolation below
                // runs from gamma - 9.8 at the base to gamma at Df + B.
                if (autoparamcheckbox.IsChecked == false)
                {
                    gammasatbelowbase = (double)Dset.info.Rows[0]["gammasat"];
                }
                else
                {
                    gammasatbelowbase = gamma;
                }
                // The water is below the base here, so the surcharge uses the full gamma.
                surcharge = gamma * Df;
                // gamma is interpolated linearly from gammasat - 9.8 at dw = Df to the unreduced
                // gamma at dw = Df + B. For example, gamma 18, gammasat 20, B 2 and dw = Df + 1
                // give 10.2 + 0.5 × 7.8 = 14.1.
                gamma = gammasatbelowbase - 9.8 + (dw - Df) / B * (9.8 + gamma - gammasatbelowbase);
            }
            else
            {
                // Any other water level, such as one deeper than Df + B, leaves gamma unreduced
                // and the surcharge at gamma·Df.
                surcharge = gamma * Df;
            }

            double NQ, NC, NGAMMA;
            // KP, used as NQ, is tan²(45° + phi/2)·e^(π·tan phi). For example, phi 30 gives 3.0 ×
            // 6.13 ≈ 18.40, and phi 0 gives exactly 1.
            double KP = Math.Pow(Math.Tan(Math.PI / 4 + (phi / 2) * (Math.PI / 180)), 2) * Math.Pow(Math.E, Math.PI * Math.Tan(phi * (Math.PI / 180)));
            // The general NC divides by tan phi, which is 0 at phi 0, so that case takes the
            // limiting value π + 2, about 5.14. For phi 30 the general form gives 17.40 × 1.732 ≈
            // 30.14.
            if (phi == 0)
            {
                NC = Math.PI + 2;
            }
            else
            {
                NC = (KP - 1) * (1 / Math.Tan(phi * (Math.PI / 180)));
            }
            NQ = KP;
            // NY keeps 0 when the Ngamma label matches none of the names below, which removes the
            // weight term from qshear.
            double NY = 0;
            // Ngamma
            if (Ngamma == "Meyerhof (1963)")
            {
                // Each branch is a closed form in phi. At phi 30 the Meyerhof form gives 17.40 ×
                // tan 42° ≈ 15.67, Hansen gives 1.5 × 17.40 × 0.577 ≈ 15.07 and Vesic gives 2 ×
                // 19.40 × 0.577 ≈ 22.40.
                NY = (KP - 1) * Math.Tan(1.4 * phi * (Math.PI / 180));
            }
            else if (Ngamma == "Hansen (1970)")
            {
                NY = 1.5 * (KP - 1) * Math.Tan(phi * (Math.PI / 180));
            }
            else if (Ngamma == "Vesic (1973)")
            {
                NY = 2 * (KP + 1) * Math.Tan(phi * (Math.PI / 180));
            }
            else if (Ngamma == "Biarez (1961)")
            {
                NY = 1.8 * (KP - 1) * Math.Tan(phi * (Math.PI / 180));
            }
            else if (Ngamma == "Booker (1969)")
            {
                // This form has no tan phi factor, so it gives 0.1045 rather than 0 at phi 0.
                NY = 0.1045 * Math.Pow(Math.E, 9.6 * phi * (Math.PI / 180));
            }
            else if (Ngamma == "Michalowski (1997)")
            {
                NY = Math.Tan(phi * (Math.PI / 180)) * Math.Pow(Math.E, (0.66 + 5.1 * Math.Tan(phi * (Math.PI / 180))));
            }
            else if (Ngamma == "Hijaj et al. (2005)")
            {
                NY = Math.Pow(Math.Tan(phi * (Math.PI / 180)), 0.4 * Math.PI) * Math.Pow(Math.E, (Math.PI / 6 + Math.PI * Math.PI / 2 * Math.Tan(phi * (Math.PI / 180))));
            }
            else if (Ngamma == "Martin (2005)")
            {
                NY = (KP - 1) * Math.Tan(1.32 * phi * (Math.PI / 180));
            }
            // Depth Factors
            double DC = 0, DQ = 0, DGAMMA = 0;
            // DC, DQ and DGAMMA start at 0, so a depth label that matches none of these names
            // zeroes every term of qshear.
            if (Depth == "Hansen (1970)")
            {
                // The depth ratio k is Df/B up to 1 and atan(Df/B) in radians beyond it, so k
                // grows slowly and stays below π/2; Df/B 2 gives k ≈ 1.107.
                if (Df / B <= 1)
                {
                    if (phi == 0)
                    {
                        // With phi 0 only the cohesion term gets a depth factor; DQ and DGAMMA
                        // stay 1.
                        DC = 1 + 0.4 * (Df / B);
                        DQ = 1;
                        DGAMMA = 1;
                    }
                    else
                    {
                        // For example, phi 30, Df 1 and B 2 give k 0.5 and DQ = 1 + 2 × 0.577 ×
                        // 0.25 × 0.5 ≈ 1.144.
                        DQ = 1 + 2 * Math.Tan(phi * (Math.PI / 180)) * Math.Pow(1 - Math.Sin(phi * (Math.PI / 180)), 2) * (Df / B);
                        // DC is derived from DQ. With the numbers above, NC·tan phi is about
                        // 17.40, so DC ≈ 1.144 + 0.144 / 17.40 ≈ 1.153.
                        DC = DQ - (1 - DQ) / (NC * Math.Tan(phi * (Math.PI / 180)));
                        DGAMMA = 1;
                    }
                }
                else
                {
                    if (phi == 0)
                    {
                        DC = 1 + 0.4 * Math.Atan(Df / B);
                        DQ = 1;
                        DGAMMA = 1;
                    }
                    else
                    {
                        DQ = 1 + 2 * Math.Tan(phi * (Math.PI / 180)) * Math.Pow(1 - Math.Sin(phi * (Math.PI / 180)), 2) * (Math.Atan(Df / B));
                        DC = DQ - (1 - DQ) / (NC * Math.Tan(phi * (Math.PI / 180)));
                        DGAMMA = 1;
                    }
                }
            }
            else if (Depth == "Vesic (1975)")
            {
                // This branch uses the same formulas as the Hansen branch above.
                if (Df / B <= 1)
                {
                    if (phi == 0)
                    {
                        DC = 1 + 0.4 * (Df / B);
                        DQ = 1;
                        DGAMMA = 1;
                    }
                    else
                    {
                        DQ = 1 + 2 * Math.Tan(phi * (Math.PI / 180)) * Math.Pow(1 - Math.Sin(phi * (Math.PI / 180)), 2) * (Df / B);
                        DC = DQ - (1 - DQ) / (NC * Math.Tan(phi * (Math.PI / 180)));
                        DGAMMA = 1;
                    }
                }
                else
                {
                    if (phi == 0)
                    {
                        DC = 1 + 0.4 * Math.Atan(Df / B);
                        DQ = 1;
                        DGAMMA = 1;
                    }
                    else
                    {
                        DQ = 1 + 2 * Math.Tan(phi * (Math.PI / 180)) * Math.Pow(1 - Math.Sin(phi * (Math.PI / 180)), 2) * (Math.Atan(Df / B));
                        DC = DQ - (1 - DQ) / (NC * Math.Tan(phi * (Math.PI / 180)));
                        DGAMMA = 1;
                    }
                }
            }
            else if (Depth == "Meyerhof (1963)")
            {
                // This set applies Df/B linearly, with no cap at any depth ratio.
                if (phi == 0)
                {
                    DC = 1 + 0.2 * (Df / B);
                    DQ = 1;
                    DGAMMA = 1;
                }
                else
                {
                    // tan(45° + phi/2) is the square root of the tan² term in KP; at phi 30 it is
                    // about 1.732, so Df/B 0.5 gives DQ ≈ 1.087 and DC ≈ 1.173.
                    DQ = 1 + 0.1 * (Df / B) * Math.Tan((45 + phi / 2) * (Math.PI / 180));
                    DC = 1 + 0.2 * (Df / B) * Math.Tan((45 + phi / 2) * (Math.PI / 180));
                    // Only this set, with phi above 0, lets DGAMMA differ from 1.
                    DGAMMA = DQ;
                }
            }
            // Inclination
            double IC = 1, IQ = 1, IGAMMA = 1;
            // With inc 0 or negative the three factors keep 1, and the load is treated as
            // vertical.
            if (inc > 0)
            {
                if (phi == 0)
                {
                    // For example, inc 10 gives (1 - 10/90)² ≈ 0.790. With phi 0, IGAMMA is set to
                    // 0 instead of using inc/phi, which would divide by zero.
                    IC = Math.Pow(1 - inc / 90, 2);
                    IQ = IC;
                    IGAMMA = 0;
                }
                else
                {
                    IC = Math.Pow(1 - inc / 90, 2);
                    IQ = Math.Pow(1 - inc / 90, 2);
                    // For example, inc 10 with phi 30 gives (1 - 1/3)², about 0.444. An inclination
                    // at or above phi gives 0, not a factor that grows again.
                    IGAMMA = Math.Pow(Math.Max(0, 1 - inc / phi), 2);
                }
            }
            // Shape Factors
            double SC = 0, SQ = 0, SGAMMA = 0;
            // SC, SQ and SGAMMA start at 0, so a shape label matching none of the names zeroes
            // qshear, as with the depth factors. This case uses the full B and L.
            if (eccentriccase == 0)
            {
                double Beff = B;
                double Leff = L;
                if (Shape == "Meyerhof (1963)")
                {
                    if (phi == 0)
                    {
                        // With phi 0 only SC depends on B/L; SQ and SGAMMA are 1.
                        SC = 1 + 0.2 * (Beff / Leff);
                        SQ = 1;
                        SGAMMA = 1;
                    }
                    else
                    {
                        // The squared tangent equals the first factor of KP; at phi 30 it is 3.0,
                        // so B/L 0.5 gives SQ 1.15 and SC 1.3.
                        SQ = 1 + 0.1 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phi / 2) * (Math.PI / 180)), 2);
                        SC = 1 + 0.2 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phi / 2) * (Math.PI / 180)), 2);
                        SGAMMA = SQ;
                    }
                }
                else if (Shape == "DeBeer (1970)")
                {
                    // At phi 0, NQ is 1, so NQ/NC is 1/(π + 2), about 0.195.
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Tan(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Hansen (1970)")
                {
                    // Hansen and Vesic share SC and SGAMMA and differ only in SQ, which uses sin
                    // phi here and tan phi in the Vesic branch.
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Sin(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (B / L);
                }
                else if (Shape == "Vesic (1975)")
                {
                    // For example, phi 30 and B/L 0.5 give SC = 1 + 0.5 × 18.40/30.14 ≈ 1.305, SQ
                    // = 1 + 0.5 × 0.577 ≈ 1.289 and SGAMMA 0.8.
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Tan(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (B / L);
                }
                else if (Shape == "Michalowski (2005)")
                {
                    // The cohesion and surcharge factors grow with the square root of B/L; with
                    // tan phi 0.577 and B/L 0.5, SQ = 1 + 1.9 × 0.333 × 0.707 ≈ 1.448.
                    SC = 1 + (1.8 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) + 0.1) * Math.Pow(Beff / Leff, 0.5);
                    SQ = 1 + 1.9 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) * Math.Pow(Beff / Leff, 0.5);
                    // SGAMMA switches form at phi 30. Up to 30 it varies linearly with B/L; above
                    // 30 it uses (L/B)^1.5·e^(-L/B), which tends to 0 as L/B grows, so SGAMMA
                    // tends to 1.
                    if (phi <= 30)
                    {
                        SGAMMA = 1 + (0.6 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) - 0.25) * (Beff / Leff);
                    }
                    else
                    {
                        SGAMMA = 1 + (1.3 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) - 0.5) * Math.Pow(Leff / Beff, 1.5) * Math.Pow(Math.E, -(Leff / Beff));
                    }
                }
                // The three-term bearing equation (cohesion, surcharge, weight), divided by the
                // safety factor fs, so qshear is already an allowable value.
                qshear = (c * NC * SC * DC * IC + surcharge * NQ * SQ * DQ * IQ + 0.5 * gamma * B * NY * SGAMMA * DGAMMA * IGAMMA) / fs;
            }
            else if (eccentriccase == 1)
            {
                // Only the width is reduced, by twice the eccentricity: B 2 with eccb 0.2 gives
                // Beff 1.6, while Leff stays L.
                double Beff = B - 2 * eccb;
                double Leff = L;
                if (Shape == "Meyerhof (1963)")
                {
                    if (phi == 0)
                    {
                        SC = 1 + 0.2 * (Beff / Leff);
                        SQ = 1;
                        SGAMMA = 1;
                    }
                    else
                    {
                        SQ = 1 + 0.1 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phi / 2) * (Math.PI / 180)), 2);
                        SC = 1 + 0.2 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phi / 2) * (Math.PI / 180)), 2);
                        SGAMMA = SQ;
                    }
                }
                else if (Shape == "DeBeer (1970)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Tan(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Hansen (1970)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Sin(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Vesic (1975)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Tan(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Michalowski (2005)")
                {
                    SC = 1 + (1.8 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) + 0.1) * Math.Pow(Beff / Leff, 0.5);
                    SQ = 1 + 1.9 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) * Math.Pow(Beff / Leff, 0.5);
                    if (phi <= 30)
                    {
                        SGAMMA = 1 + (0.6 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) - 0.25) * (Beff / Leff);
                    }
                    else
                    {
                        SGAMMA = 1 + (1.3 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) - 0.5) * Math.Pow(Leff / Beff, 1.5) * Math.Pow(Math.E, -(Leff / Beff));
                    }
                }
                // The weight term uses Beff instead of B. For example, B 2, L 3 and eccb 0.2 give
                // Beff 1.6, and the spreading below multiplies by 1.6 × 3 / 6 = 0.8.
                qshear = (c * NC * SC * DC * IC + surcharge * NQ * SQ * DQ * IQ + 0.5 * gamma * Beff * NY * SGAMMA * DGAMMA * IGAMMA) / fs;
                // That capacity acts on the effective area B'·L'. The settlement search, the choice
                // of the smaller pressure and the graph's allowable load (pressure × B·L) all take a
                // pressure on the whole footing, so it is spread over B·L.
                qshear = qshear * Beff * Leff / (B * L);
            }
            else if (eccentriccase == 2)
            {
                double Beff, Leff;
                // The reduced length may end up shorter than B. The two are swapped so that Beff
                // is always the smaller side. For example, with B 2, L 3 and eccl 0.6, the reduced
                // length is 1.8, so Beff is 1.8 and Leff is 2.
                if (L - 2 * eccl > B)
                {
                    Beff = B;
                    Leff = L - 2 * eccl;
                }
                else
                {
                    Beff = L - 2 * eccl;
                    Leff = B;
                }
                if (Shape == "Meyerhof (1963)")
                {
                    if (phi == 0)
                    {
                        SC = 1 + 0.2 * (Beff / Leff);
                        SQ = 1;
                        SGAMMA = 1;
                    }
                    else
                    {
                        SQ = 1 + 0.1 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phi / 2) * (Math.PI / 180)), 2);
                        SC = 1 + 0.2 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phi / 2) * (Math.PI / 180)), 2);
                        SGAMMA = SQ;
                    }
                }
                else if (Shape == "DeBeer (1970)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Tan(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Hansen (1970)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Sin(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Vesic (1975)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Tan(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Michalowski (2005)")
                {
                    SC = 1 + (1.8 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) + 0.1) * Math.Pow(Beff / Leff, 0.5);
                    SQ = 1 + 1.9 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) * Math.Pow(Beff / Leff, 0.5);
                    if (phi <= 30)
                    {
                        SGAMMA = 1 + (0.6 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) - 0.25) * (Beff / Leff);
                    }
                    else
                    {
                        SGAMMA = 1 + (1.3 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) - 0.5) * Math.Pow(Leff / Beff, 1.5) * Math.Pow(Math.E, -(Leff / Beff));
                    }
                }
                // The weight term uses the smaller side, which is the reduced length when the swap
                // above took place.
                qshear = (c * NC * SC * DC * IC + surcharge * NQ * SQ * DQ * IQ + 0.5 * gamma * Beff * NY * SGAMMA * DGAMMA * IGAMMA) / fs;
                // Spread over B·L, as in the width case.
                qshear = qshear * Beff * Leff / (B * L);
            }
            else if (eccentriccase == 3)
            {
                double Beff, Leff;
                // Both sides are reduced, and the smaller reduced side becomes Beff.
                if ((L - 2 * eccl) > (B - 2 * eccb))
                {
                    // For example, B 2, L 3, eccb 0.2 and eccl 0.3 reduce to 1.6 and 2.4, so Beff
                    // is 1.6, Leff is 2.4, and qshear is later scaled by 3.84 / 6 = 0.64.
                    Beff = B - 2 * eccb;
                    Leff = L - 2 * eccl;
                }
                else
                {
                    // Equal reduced sides also take this branch, which gives Beff equal to Leff.
                    Beff = L - 2 * eccl;
                    Leff = B - 2 * eccb;
                }
                if (Shape == "Meyerhof (1963)")
                {
                    if (phi == 0)
                    {
                        SC = 1 + 0.2 * (Beff / Leff);
                        SQ = 1;
                        SGAMMA = 1;
                    }
                    else
                    {
                        SQ = 1 + 0.1 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phi / 2) * (Math.PI / 180)), 2);
                        SC = 1 + 0.2 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phi / 2) * (Math.PI / 180)), 2);
                        SGAMMA = SQ;
                    }
                }
                else if (Shape == "DeBeer (1970)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Tan(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Hansen (1970)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Sin(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Vesic (1975)")
                {
                    SC = 1 + Beff / Leff * (NQ / NC);
                    SQ = 1 + Beff / Leff * Math.Tan(phi * (Math.PI / 180));
                    SGAMMA = 1 - 0.4 * (Beff / Leff);
                }
                else if (Shape == "Michalowski (2005)")
                {
                    SC = 1 + (1.8 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) + 0.1) * Math.Pow(Beff / Leff, 0.5);
                    SQ = 1 + 1.9 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) * Math.Pow(Beff / Leff, 0.5);
                    if (phi <= 30)
                    {
                        SGAMMA = 1 + (0.6 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) - 0.25) * (Beff / Leff);
                    }
                    else
                    {
                        SGAMMA = 1 + (1.3 * Math.Pow(Math.Tan(phi * (Math.PI / 180)), 2) - 0.5) * Math.Pow(Leff / Beff, 1.5) * Math.Pow(Math.E, -(Leff / Beff));
                    }
                }
                qshear = (c * NC * SC * DC * IC + surcharge * NQ * SQ * DQ * IQ + 0.5 * gamma * Beff * NY * SGAMMA * DGAMMA * IGAMMA) / fs;
                // Spread over B·L, as in the width case.
                qshear = qshear * Beff * Leff / (B * L);
            }

            // schmerterr is reset on each call and set true, together with schmerterrdepth, only
            // on the Schmertmann early returns below, so after a call it tells whether the result
            // came from one of them.
            schmerterr = false;
            // Both bounds staying 0 marks that the coarse search found no pressure whose
            // settlement exceeds allowedsettle.
            double searchhigh = 0, searchlow = 0;
            // Coarse search for the pressure at which total settlement first exceeds the allowed
            // value. It starts at 0.1 and steps by 20, so it tries 0.1, 20.1, 40.1 and so on, up
            // to 100000 kPa, far past any soil's bearing capacity. It ends at the break below, at
            // one of the Schmertmann early returns, or at that bound.
            double searchbound = 100000;
            for (double bc = 0.1; bc <= searchbound; bc += 20)
            {
                // The three parts are reset for each trial pressure, so a step's settlement never
                // includes an earlier step's values.
                double elastq = 0, secondaryq = 0, primaryq = 0;
                double trialsettle;
                // With ignoreelastic off, settlement is the selected elastic method plus the Sc
                // consolidation sums. The elastic method is picked by elasticmethod's index 0, 1
                // or 2; any other index leaves the elastic part at 0.
                if (ignoreelastic == false)
                {
                    if (elasticmethod.SelectedIndex == 0)
                    {
                        // janbu and theoryelasticity return lists whose first entry is taken as
                        // the elastic part at pressure bc.
                        elastq = janbu(bc, B, L)[0];
                    }
                    else if (elasticmethod.SelectedIndex == 1)
                    {
                        elastq = theoryelasticity(bc, B, L)[0];
                    }
                    else if (elasticmethod.SelectedIndex == 2)
                    {
                        // The Schmertmann branch requires the total thickness of the layers to
                        // reach z1 + Df, with z1 read from the first row that schmertmann returns
                        // for this pressure.
                        double totalthickness = (double)Dset.info[0]["totallayersthickness"];
                        double z1 = (double)schmertmann(bc, B, L).Rows[0]["z1"];
                        if (totalthickness < (z1 + Df))
                        {
                            // On a shortfall the call returns qshear followed by six zeros,
                            // keeping the seven-entry layout, and schmerterrdepth records the
                            // depth the layers would have to reach.
                            schmerterr = true;
                            schmerterrdepth = z1 + Df;
                            result.Add(qshear);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            return result;
                        }
                        // schmertmann is called again for the same pressure to read Se from its
                        // first row as the elastic part.
                        elastq = (double)schmertmann(bc, B, L).Rows[0]["Se"];
                    }
                    // The eccentric lengths are turned back into percentages for Sc; eccb 0.2 with
                    // B 2 passes 10, the value entered in eccbgraph.
                    DataTable sctable = Sc(bc, B, L, (eccb / B) * 100, (eccl / L) * 100);
                    foreach (DataRow row in sctable.Rows)
                    {
                        // Only rows with a nonzero Scp add to the sums, so a row with Scp 0 adds
                        // no secondary part even if its Scs is nonzero.
                        if ((double)row["Scp"] != 0)
                        {
                            primaryq = primaryq + (double)row["Scp"];
                            if ((double)row["Scs"] != 0)
                            {
                                secondaryq = secondaryq + (double)row["Scs"];
                            }
                        }
                    }
                }
                else if (ignoreelastic == true)
                {
                    // With ignoreelastic on, the method depends on the layers: if any layer row
                    // has consolidation set, only the Sc sums are used and the elastic part stays
                    // 0; if none has, only the elastic method is used.
                    bool anyconsolidation = false;
                    foreach (DataRow layerrow in Dset.layers.Rows)
                    {
                        if ((bool)layerrow["consolidation"] == true)
                        {
                            anyconsolidation = true;
                            break;
                        }
                    }
                    if (anyconsolidation == false)
                    {
                        if (elasticmethod.SelectedIndex == 0)
                        {
                            elastq = janbu(bc, B, L)[0];
                        }
                        else if (elasticmethod.SelectedIndex == 1)
                        {
                            elastq = theoryelasticity(bc, B, L)[0];
                        }
                        else if (elasticmethod.SelectedIndex == 2)
                        {
                            double totalthickness = (double)Dset.info[0]["totallayersthickness"];
                            double z1 = (double)schmertmann(bc, B, L).Rows[0]["z1"];
                            if (totalthickness < (z1 + Df))
                            {
                                schmerterr = true;
                                schmerterrdepth = z1 + Df;
                                result.Add(qshear);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                return result;
                            }
                            elastq = (double)schmertmann(bc, B, L).Rows[0]["Se"];
                        }
                    }
                    else
                    {
                        DataTable sctable = Sc(bc, B, L, (eccb / B) * 100, (eccl / L) * 100);
                        foreach (DataRow row in sctable.Rows)
                        {
                            if ((double)row["Scp"] != 0)
                            {
                                primaryq = primaryq + (double)row["Scp"];
                                if ((double)row["Scs"] != 0)
                                {
                                    secondaryq = secondaryq + (double)row["Scs"];
                                }
                            }
                        }
                    }
                }
                // Total settlement is ir × (elastic + a × (primary + secondary)). For
                // example, with ir 0.8, elastic 10, a 0.7 and consolidation 20, the result
                // is 0.8 × (10 + 14) = 19.2.
                trialsettle = ir * (elastq + a * (primaryq + secondaryq));
                // The first trial pressure is never compared, so the earliest bracket is 0.1 to
                // 20.1 and searchlow does not fall below 0.1. For example, a first excess at 60.1
                // gives the bracket 40.1 to 60.1.
                if (!(bc == 0.1))
                {
                    if (trialsettle > allowedsettle)
                    {
                        searchhigh = bc;
                        searchlow = bc - 20;
                        // break leaves the bracket on the first excess, so the fine search only
                        // has to cover that last step of 20.
                        break;
                    }
                }
            }
            // A settlement that stays within the allowed value up to the bound does not limit the
            // pressure, so the bound is taken as the settlement-limited pressure.
            if (searchhigh == 0)
            {
                qsettle = searchbound;
            }
            // Fine search inside the bracket in steps of 0.5. If the coarse loop never sets the
            // bracket, both ends stay 0, the loop tests only 0, and qsettle keeps the bound
            // unless settlement at 0 already exceeds the limit.
            for (double bc = searchlow; bc <= searchhigh; bc += 0.5)
            {
                double elastqr = 0, secondaryqr = 0, primaryqr = 0;
                // Each fine step repeats the coarse step's settlement calculation at pressure bc,
                // with the same method choice and the same early return.
                if (ignoreelastic == false)
                {
                    if (elasticmethod.SelectedIndex == 0)
                    {
                        elastqr = janbu(bc, B, L)[0];
                    }
                    else if (elasticmethod.SelectedIndex == 1)
                    {
                        elastqr = theoryelasticity(bc, B, L)[0];
                    }
                    else if (elasticmethod.SelectedIndex == 2)
                    {
                        double totalthickness = (double)Dset.info[0]["totallayersthickness"];
                        double z1 = (double)schmertmann(bc, B, L).Rows[0]["z1"];
                        if (totalthickness < (z1 + Df))
                        {
                            schmerterr = true;
                            schmerterrdepth = z1 + Df;
                            result.Add(qshear);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            return result;
                        }
                        elastqr = (double)schmertmann(bc, B, L).Rows[0]["Se"];
                    }
                    DataTable sctable = Sc(bc, B, L, (eccb / B) * 100, (eccl / L) * 100);
                    foreach (DataRow row in sctable.Rows)
                    {
                        if ((double)row["Scp"] != 0)
                        {
                            primaryqr = primaryqr + (double)row["Scp"];
                            if ((double)row["Scs"] != 0)
                            {
                                secondaryqr = secondaryqr + (double)row["Scs"];
                            }
                        }
                    }
                }
                else if (ignoreelastic == true)
                {
                    bool anyconsolidation = false;
                    foreach (DataRow layerrow in Dset.layers.Rows)
                    {
                        if ((bool)layerrow["consolidation"] == true)
                        {
                            anyconsolidation = true;
                            break;
                        }
                    }
                    if (anyconsolidation == false)
                    {
                        if (elasticmethod.SelectedIndex == 0)
                        {
                            elastqr = janbu(bc, B, L)[0];
                        }
                        else if (elasticmethod.SelectedIndex == 1)
                        {
                            elastqr = theoryelasticity(bc, B, L)[0];
                        }
                        else if (elasticmethod.SelectedIndex == 2)
                        {
                            double totalthickness = (double)Dset.info[0]["totallayersthickness"];
                            double z1 = (double)schmertmann(bc, B, L).Rows[0]["z1"];
                            if (totalthickness < (z1 + Df))
                            {
                                schmerterr = true;
                                schmerterrdepth = z1 + Df;
                                result.Add(qshear);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                return result;
                            }
                            elastqr = (double)schmertmann(bc, B, L).Rows[0]["Se"];
                        }
                    }
                    else
                    {
                        DataTable sctable = Sc(bc, B, L, (eccb / B) * 100, (eccl / L) * 100);
                        foreach (DataRow row in sctable.Rows)
                        {
                            if ((double)row["Scp"] != 0)
                            {
                                primaryqr = primaryqr + (double)row["Scp"];
                                if ((double)row["Scs"] != 0)
                                {
                                    secondaryqr = secondaryqr + (double)row["Scs"];
                                }
                            }
                        }
                    }
                }
                // The first fine step whose settlement exceeds the limit ends the search, and the
                // pressure half a step lower becomes qsettle. For example, a first excess at 52.6
                // gives qsettle 52.1.
                if ((ir * (elastqr + a * (primaryqr + secondaryqr))) > allowedsettle)
                {
                    // The parts are recomputed at bc - 0.5, so the reported settlements belong to
                    // qsettle and not to the step that exceeded the limit.
                    if (ignoreelastic == false)
                    {
                        if (elasticmethod.SelectedIndex == 0)
                        {
                            elasticsettle = janbu(bc - 0.5, B, L)[0];
                        }
                        else if (elasticmethod.SelectedIndex == 1)
                        {
                            elasticsettle = theoryelasticity(bc - 0.5, B, L)[0];
                        }
                        else if (elasticmethod.SelectedIndex == 2)
                        {
                            double totalthickness = (double)Dset.info[0]["totallayersthickness"];
                            double z1 = (double)schmertmann(bc - 0.5, B, L).Rows[0]["z1"];
                            if (totalthickness < (z1 + Df))
                            {
                                schmerterr = true;
                                schmerterrdepth = z1 + Df;
                                result.Add(qshear);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                return result;
                            }
                            elasticsettle = (double)schmertmann(bc - 0.5, B, L).Rows[0]["Se"];
                        }
                        // Here Scs is added for every row with a nonzero Scp, including zero
                        // values, which gives the same sums as in the search loops.
                        DataTable sctable = Sc(bc - 0.5, B, L, (eccb / B) * 100, (eccl / L) * 100);
                        foreach (DataRow row in sctable.Rows)
                        {
                            if ((double)row["Scp"] != 0)
                            {
                                // elasticsettle, primarysettle and secondarysettle are only zeroed at their declaration. They
                                // are filled once here because of the break, so they hold the
                                // values for bc - 0.5 alone.
                                primarysettle = primarysettle + (double)row["Scp"];
                                secondarysettle = secondarysettle + (double)row["Scs"];
                            }
                        }
                    }
                    else if (ignoreelastic == true)
                    {
                        bool anyconsolidation = false;
                        foreach (DataRow layerrow in Dset.layers.Rows)
                        {
                            if ((bool)layerrow["consolidation"] == true)
                            {
                                anyconsolidation = true;
                                break;
                            }
                        }
                        if (anyconsolidation == false)
                        {
                            if (elasticmethod.SelectedIndex == 0)
                            {
                                elasticsettle = janbu(bc - 0.5, B, L)[0];
                            }
                            else if (elasticmethod.SelectedIndex == 1)
                            {
                                elasticsettle = theoryelasticity(bc - 0.5, B, L)[0];
                            }
                            else if (elasticmethod.SelectedIndex == 2)
                            {
                                double totalthickness = (double)Dset.info[0]["totallayersthickness"];
                                double z1 = (double)schmertmann(bc - 0.5, B, L).Rows[0]["z1"];
                                if (totalthickness < (z1 + Df))
                                {
                                    schmerterr = true;
                                    schmerterrdepth = z1 + Df;
                                    result.Add(qshear);
                                    result.Add(0);
                                    result.Add(0);
                                    result.Add(0);
                                    result.Add(0);
                                    result.Add(0);
                                    result.Add(0);
                                    return result;
                                }
                                elasticsettle = (double)schmertmann(bc - 0.5, B, L).Rows[0]["Se"];
                            }
                        }
                        else
                        {
                            DataTable sctable = Sc(bc - 0.5, B, L, (eccb / B) * 100, (eccl / L) * 100);
                            foreach (DataRow row in sctable.Rows)
                            {
                                if ((double)row["Scp"] != 0)
                                {
                                    primarysettle = primarysettle + (double)row["Scp"];
                                    secondarysettle = secondarysettle + (double)row["Scs"];
                                }
                            }
                        }
                    }
                    // totalsettle is the settlement at qsettle, combining ir and a as the trial
                    // formula does.
                    totalsettle = ir * (elasticsettle + a * (primarysettle + secondarysettle));
                    // qsettle is set only here or to searchbound above, so a fine loop that ends
                    // without an excess leaves it at that earlier value.
                    qsettle = bc - 0.5;
                    break;
                }
            }
            // The smaller pressure governs. When qshear is at most qsettle, bearing governs and
            // the settlement is recomputed at qallow; a tie goes to qshear.
            if (qshear <= qsettle)
            {
                qallow = qshear;
                // The parts are zeroed first because the fine search may have filled them at
                // qsettle, and the sums below add onto them.
                elasticsettle = 0;
                primarysettle = 0;
                secondarysettle = 0;
                if (ignoreelastic == false)
                {
                    if (elasticmethod.SelectedIndex == 0)
                    {
                        elasticsettle = janbu(qallow, B, L)[0];
                    }
                    else if (elasticmethod.SelectedIndex == 1)
                    {
                        elasticsettle = theoryelasticity(qallow, B, L)[0];
                    }
                    else if (elasticmethod.SelectedIndex == 2)
                    {
                        double totalthickness = (double)Dset.info[0]["totallayersthickness"];
                        double z1 = (double)schmertmann(qallow, B, L).Rows[0]["z1"];
                        if (totalthickness < (z1 + Df))
                        {
                            schmerterr = true;
                            schmerterrdepth = z1 + Df;
                            result.Add(qshear);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            result.Add(0);
                            return result;
                        }
                        elasticsettle = (double)schmertmann(qallow, B, L).Rows[0]["Se"];
                    }
                    // Same per-row consolidation sums as in the search, now at the governing
                    // pressure qallow.
                    DataTable sctable = Sc(qallow, B, L, (eccb / B) * 100, (eccl / L) * 100);
                    foreach (DataRow row in sctable.Rows)
                    {
                        if ((double)row["Scp"] != 0)
                        {
                            primarysettle = primarysettle + (double)row["Scp"];
                            secondarysettle = secondarysettle + (double)row["Scs"];
                        }
                    }
                }
                else if (ignoreelastic == true)
                {
                    // Same layer test as in the search: consolidation set on any layer row selects
                    // the Sc sums alone.
                    bool anyconsolidation = false;
                    foreach (DataRow layerrow in Dset.layers.Rows)
                    {
                        if ((bool)layerrow["consolidation"] == true)
                        {
                            anyconsolidation = true;
                            break;
                        }
                    }
                    if (anyconsolidation == false)
                    {
                        if (elasticmethod.SelectedIndex == 0)
                        {
                            elasticsettle = janbu(qallow, B, L)[0];
                        }
                        else if (elasticmethod.SelectedIndex == 1)
                        {
                            elasticsettle = theoryelasticity(qallow, B, L)[0];
                        }
                        else if (elasticmethod.SelectedIndex == 2)
                        {
                            double totalthickness = (double)Dset.info[0]["totallayersthickness"];
                            double z1 = (double)schmertmann(qallow, B, L).Rows[0]["z1"];
                            if (totalthickness < (z1 + Df))
                            {
                                schmerterr = true;
                                schmerterrdepth = z1 + Df;
                                result.Add(qshear);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                result.Add(0);
                                return result;
                            }
                            elasticsettle = (double)schmertmann(qallow, B, L).Rows[0]["Se"];
                        }
                    }
                    else
                    {
                        DataTable sctable = Sc(qallow, B, L, (eccb / B) * 100, (eccl / L) * 100);
                        foreach (DataRow row in sctable.Rows)
                        {
                            if ((double)row["Scp"] != 0)
                            {
                                primarysettle = primarysettle + (double)row["Scp"];
                                secondarysettle = secondarysettle + (double)row["Scs"];
                            }
                        }
                    }
                }
                // totalsettle is replaced by the settlement at qallow, dropping the value the fine
                // search stored for qsettle.
                totalsettle = ir * (elasticsettle + a * (primarysettle + secondarysettle));
            }
            else
            {
                // Settlement governs here. The parts and totalsettle already hold the values computed at
                // qsettle in the fine search.
                qallow = qsettle;
            }
            // The result order is fixed: bearing capacity / fs (a pressure on B·L),
            // settlement-limited pressure, governing allowable pressure, elastic settlement, summed
            // primary consolidation, summed secondary consolidation, and total settlement after
            // applying ir and a.
            result.Add(qshear);
            result.Add(qsettle);
            result.Add(qallow);
            result.Add(elasticsettle);
            result.Add(primarysettle);
            result.Add(secondarysettle);
            result.Add(totalsettle);
            return result;
        }
    }
}
