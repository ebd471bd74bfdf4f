/*
 * Tests the typed Dset data set the dialogs work on, through small helpers that add rows as the
 * dialogs do. A project row gets its ID from the table when it is added, and the General, field
 * test, layer and reading rows then carry that ID. The field test's ID, Type and Name act as a key
 * that deletes and renames pass down to the layers and readings, and that a second matching field
 * test breaks. The last test checks two computed columns.
 */
using System.Data;
using Rallafen;
using Xunit;

namespace Rallafen.Tests
{
    // The rules of the typed data set that the dialogs rely on: the project ID filled by the table,
    // the cascading keys on delete and rename, and the unique field test key.
    public class DsetTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test starts on an empty Dset; the
        /// zero counts and Rows[0] rely on that.
        /// </summary>
        private readonly Dset dset = new Dset();

        // A project as addnewproject creates it (Projects and General rows), with one field test.
        private int AddProjectWithTest(string type, string name)
        {
            // The ID is read only after Rows.Add, because the table fills it in when the row is
            // added.
            DataRow project = dset.Projects.NewRow();
            dset.Projects.Rows.Add(project);
            int id = (int)project["ID"];
            DataRow general = dset.General.NewRow();
            general["ID"] = id;
            dset.General.Rows.Add(general);
            AddFieldTest(id, type, name);
            return id;
        }

        /// <summary>
        /// Returns the row so a test can change it; a row whose ID, Type and Name match an existing
        /// one throws ConstraintException.
        /// </summary>
        private DataRow AddFieldTest(int id, string type, string name)
        {
            DataRow test = dset.FieldTests.NewRow();
            test["ID"] = id;
            test["Type"] = type;
            test["Name"] = name;
            dset.FieldTests.Rows.Add(test);
            return test;
        }

        /// <summary>
        /// The layer carries its field test's ID, Type and Name, which lets the rename and delete
        /// tests see it follow that test.
        /// </summary>
        private DataRow AddLayer(int id, string type, string name)
        {
            DataRow layer = dset.BHLayers.NewRow();
            layer["ID"] = id;
            layer["Type"] = type;
            layer["Name"] = name;
            dset.BHLayers.Rows.Add(layer);
            return layer;
        }

        [Fact]
        public void AddingProjectsFillsDistinctIDs()
        {
            int first = AddProjectWithTest("Borehole", "BH1");
            int second = AddProjectWithTest("Borehole", "BH1");

            // The two projects have the same test name but still get distinct IDs; the second is
            // exactly one above the first.
            Assert.Equal(first + 1, second);
        }

        [Fact]
        public void DeletingAProjectRemovesItsFieldTestsAndTheirRows()
        {
            int id = AddProjectWithTest("Borehole", "BH1");
            AddLayer(id, "Borehole", "BH1");
            AddFieldTest(id, "CPT", "CPT1");
            // Values are given by position (ID, Type, test name, Depth), and the remaining columns
            // keep their defaults.
            dset.CPTTable.Rows.Add(id, "CPT", "CPT1", 1.5);

            // Only the project row is deleted, so the four zero counts come from deletes cascading
            // through the field test.
            dset.Projects.Rows[0].Delete();

            Assert.Equal(0, dset.FieldTests.Rows.Count);
            Assert.Equal(0, dset.General.Rows.Count);
            Assert.Equal(0, dset.BHLayers.Rows.Count);
            Assert.Equal(0, dset.CPTTable.Rows.Count);
        }

        [Fact]
        public void RenamingAFieldTestCarriesItsLayersAndReadings()
        {
            int id = AddProjectWithTest("SPT", "S1");
            DataRow layer = AddLayer(id, "SPT", "S1");
            dset.SPTTable.Rows.Add(id, "SPT", "S1", 1.5, 2, 3, 4, "");

            // Only the field test's Name is set; the layer and the SPT reading must take on S2
            // through the keys.
            dset.FieldTests.Rows[0]["Name"] = "S2";

            Assert.Equal("S2", layer["Name"]);
            Assert.Equal("S2", dset.SPTTable.Rows[0]["Fieldtestname"]);
        }

        [Fact]
        public void ASecondFieldTestWithTheSameIdTypeAndNameIsRefused()
        {
            int id = AddProjectWithTest("CPT", "C1");

            // Same ID, Type and Name as the test that AddProjectWithTest just added.
            Assert.Throws<ConstraintException>(() => AddFieldTest(id, "CPT", "C1"));
        }

        [Fact]
        public void DeletingAnSptTestRemovesItsBoreholeAndResults()
        {
            int id = AddProjectWithTest("SPT", "S1");
            // addfieldtest writes only ID and BH; the key to the field test needs the Type default.
            DataRow borehole = dset.Boreholes.NewRow();
            borehole["ID"] = id;
            borehole["BH"] = "S1";
            dset.Boreholes.Rows.Add(borehole);
            DataRow spt = dset.SPT.NewRow();
            spt["ID"] = id; spt["BH"] = "S1"; spt["depth"] = 1.5;
            dset.SPT.Rows.Add(spt);
            // Both rows are filled by position, with the test name S1 first and the project ID
            // last.
            dset.Parameters.Rows.Add("S1", "Cn", 1.5, null, null, null, null, null, null, id);
            dset.Correlations.Rows.Add("S1", 1.5, "Cn", "", "", "", 1.0, null, null, null, id);

            dset.FieldTests.Rows[0].Delete();

            Assert.Equal(0, dset.Boreholes.Rows.Count);
            Assert.Equal(0, dset.SPT.Rows.Count);
            Assert.Equal(0, dset.Parameters.Rows.Count);
            Assert.Equal(0, dset.Correlations.Rows.Count);
        }

        [Fact]
        public void DerivedColumnsFollowTheirRows()
        {
            // The footing code reads the layers' total thickness from the one info row; the SPT
            // chart plots N, the last two blow counts of a reading.
            dset.General1.Rows.Add(dset.General1.NewRow());
            dset.info.Rows.Add(dset.info.NewRow());
            foreach (double thickness in new[] { 1.5, 2.0 })
            {
                DataRow layer = dset.layers.NewRow();
                layer["thickness"] = thickness;
                dset.layers.Rows.Add(layer);
            }
            int id = AddProjectWithTest("SPT", "S1");
            dset.SPTTable.Rows.Add(id, "SPT", "S1", 1.5, 2, 3, 4, "");

            // The two layers give 1.5 + 2.0 = 3.5; the blow counts 2, 3, 4 give N = 3 + 4 = 7.
            Assert.Equal(3.5, (double)dset.info[0]["totallayersthickness"]);
            Assert.Equal(7, (int)dset.SPTTable.Rows[0]["N"]);
        }
    }
}
