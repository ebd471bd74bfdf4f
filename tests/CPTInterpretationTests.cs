using System;
using System.Data;
using System.Linq;
using Rallafen;
using Xunit;

namespace Rallafen.Tests
{
    // The derived CPT columns that CPTBearingCap and CPTSettlement read, checked against hand
    // calculations of the Robertson relations.
    public class CPTInterpretationTests
    {
        private readonly Dset dset = new Dset();

        // A project with one CPT test and its readings {Depth, qc, fs, u2}, as Addcpt enters them,
        // interpreted as the openers do.
        private DataRow[] Interpret(double gwt, params double[][] readings)
        {
            DataRow project = dset.Projects.NewRow();
            dset.Projects.Rows.Add(project);
            int id = (int)project["ID"];
            DataRow test = dset.FieldTests.NewRow();
            test["ID"] = id;
            test["Type"] = "CPT";
            test["Name"] = "CPT1";
            dset.FieldTests.Rows.Add(test);
            foreach (double[] r in readings)
                dset.CPTTable.Rows.Add(id, "CPT", "CPT1", r[0], r[1], r[2], r[3]);
            DataRow[] rows = test.GetChildRows("FK_FieldTests_CPTTable").OrderBy(r => (double)r["Depth"]).ToArray();
            CPTInterpretation.Interpret(rows, gwt);
            return rows;
        }

        [Fact]
        public void StressesAboveAndBelowTheWaterLevel()
        {
            // qt = qc + u2*0.2/1000 = 1 and 10 MPa; Rf = 1 %, so Gamma = 9.81*(0.36*log10(qt*1000/100) + 1.236).
            DataRow[] rows = Interpret(1.5, new[] { 1, 0.98, 10, 100.0 }, new[] { 2, 9.98, 100, 100.0 }, new[] { 3, 0.98, 10, 100.0 });

            Assert.Equal(new[] { 1.0, 10.0, 1.0 }, rows.Select(r => Math.Round((double)r["qt"], 9)));
            Assert.Equal(new[] { 15.65676, 19.18836, 15.65676 }, rows.Select(r => Math.Round((double)r["Gamma"], 9)));
            // Sigmav = 15.65676*1, + 19.18836*1, + 15.65676*1.
            Assert.Equal(new[] { 15.65676, 34.84512, 50.50188 }, rows.Select(r => Math.Round((double)r["Sigmav"], 9)));
            // u0 = 0 above 1.5 m, then 9.81*0.5 and 9.81*1.5.
            Assert.Equal(new[] { 15.65676, 29.94012, 35.78688 }, rows.Select(r => Math.Round((double)r["Sigmaprimev"], 9)));
        }

        [Fact]
        public void ZoneAndModulusOnBothSidesOfIc22()
        {
            DataRow[] rows = Interpret(1.5, new[] { 1, 0.98, 10, 100.0 }, new[] { 2, 9.98, 100, 100.0 }, new[] { 3, 0.98, 10, 100.0 });

            // 2 m: Qt1 = (10000 - 34.84512)/29.94012 = 332.836, Fr = 100/9965.155*100 = 1.00350,
            // Ic = sqrt((3.47 - 2.52223)^2 + (0.00152 + 1.22)^2) = 1.54608 -> zone 6,
            // alphaM = 0.0188*10^(0.55*1.54608 + 1.68) = 6.37533, M = 6.37533*9965.155/1000 MPa.
            Assert.Equal(6, (int)rows[1]["SBTn"]);
            Assert.Equal(63.531157, (double)rows[1]["M"], 5);
            // 3 m: Qt1 = (1000 - 50.50188)/35.78688 = 26.532, Fr = 10/949.498*100 = 1.05319,
            // Ic = sqrt((3.47 - 1.42376)^2 + (0.02251 + 1.22)^2) = 2.39393 -> zone 5,
            // alphaM = min(26.532, 14) = 14, M = 14*949.49812/1000 MPa.
            Assert.Equal(5, (int)rows[2]["SBTn"]);
            Assert.Equal(13.29297368, (double)rows[2]["M"], 7);
            // Without water at 2 m in a soft clay (Rf = 5 %): Ic = 3.04388 -> zone 3,
            // alphaM = Qt1 = (500 - 34.31356)/34.31356 = 13.5715 < 14.
            rows = Interpret(double.NaN, new[] { 1, 5, 40, 0.0 }, new[] { 2, 0.5, 25, 0.0 });
            Assert.Equal(3, (int)rows[1]["SBTn"]);
            Assert.Equal(13.57149832 * (500 - 34.31356123) / 1000, (double)rows[1]["M"], 6);
        }
    }
}
