using System;
using System.Data;

namespace Rallafen
{
    // Derived CPT columns (qt, Gamma, Sigmav, Sigmaprimev, SBTn, M) from the readings, after the
    // Robertson relations (Robertson & Cabal, Guide to CPT).
    public static class CPTInterpretation
    {
        // rows: one test's CPTTable readings ordered by depth; gwt: ground-water depth in m (NaN
        // when none). Units: Depth m, qc, qt and M MPa, fs, u2 and stresses kPa, Gamma kN/m³.
        public static void Interpret(DataRow[] rows, double gwt)
        {
            const double a = 0.8, pa = 100, gw = 9.81;
            double sigmav = 0, lastdepth = 0;
            foreach (DataRow row in rows)
            {
                double depth = (double)row["Depth"], qc = (double)row["qc"], fs = (double)row["fs"], u2 = (double)row["u2"];
                // Cone resistance corrected for pore pressure on the shoulder.
                double qt = qc + u2 * (1 - a) / 1000;
                double qtk = qt * 1000;
                // Friction ratio in %; floored so its log stays defined when fs is zero.
                double rf = Math.Max(fs / qtk * 100, 0.1);
                double gamma = gw * (0.27 * Math.Log10(rf) + 0.36 * Math.Log10(qtk / pa) + 1.236);
                // Total stress summed layer by layer from the surface.
                sigmav += gamma * (depth - lastdepth);
                lastdepth = depth;
                double u0 = depth > gwt ? gw * (depth - gwt) : 0;
                double sigmaprimev = sigmav - u0;
                // Normalized tip resistance and friction ratio, soil behaviour type index.
                double qt1 = (qtk - sigmav) / sigmaprimev;
                double fr = fs / (qtk - sigmav) * 100;
                double ic = Math.Sqrt(Math.Pow(3.47 - Math.Log10(qt1), 2) + Math.Pow(Math.Log10(fr) + 1.22, 2));
                int sbtn = ic < 1.31 ? 7 : ic < 2.05 ? 6 : ic < 2.60 ? 5 : ic < 2.95 ? 4 : ic < 3.60 ? 3 : 2;
                // Constrained modulus M = alphaM * (qt - sigmav), in MPa as CPTSettlement reads it.
                double alpham = ic > 2.2 ? Math.Min(qt1, 14) : 0.0188 * Math.Pow(10, 0.55 * ic + 1.68);
                row["qt"] = qt;
                row["Gamma"] = gamma;
                row["Sigmav"] = sigmav;
                row["Sigmaprimev"] = sigmaprimev;
                row["SBTn"] = sbtn;
                row["M"] = alpham * (qtk - sigmav) / 1000;
            }
        }
    }
}
