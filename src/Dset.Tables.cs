// The members of the typed DataSet Dset that its three Designer files use but do not hold: the constructor,
// the table and relation fields, the table properties, and the nested table and row classes, with only the
// columns and typed members that the program reads or writes.
namespace Rallafen {
    using System;
    using System.Data;
    using System.Globalization;

    public partial class Dset : DataSet {
        /// <summary>
        /// The table fields are private and hold each DataTable for the life of the Dset. Tables
        /// with a public property below are read through it. The rest, such as Layers, Nc, Shape
        /// and the lab Tests tables, are reached only by code inside Dset. No field is created
        /// lazily, so each one stays null until it is assigned.
        /// </summary>
        private ProjectsDataTable tableProjects;
        private FieldTestsDataTable tableFieldTests;
        private SoilsDataTable tableSoils;
        private BHLayersDataTable tableBHLayers;
        private SoilsCatDataTable tableSoilsCat;
        private SavedSoilsDataTable tableSavedSoils;
        private FieldSamplesDataTable tableFieldSamples;
        private BHDataDataTable tableBHData;
        private BHDrillDataTable tableBHDrill;
        private BHCasingDataTable tableBHCasing;
        private BHAttachDataTable tableBHAttach;
        private SelectedInsituTestDataTable tableSelectedInsituTest;
        private SPTDataDataTable tableSPTData;
        private SPTTableDataTable tableSPTTable;
        private GeneralDataTable tableGeneral;
        private BoreholesDataTable tableBoreholes;
        private LayersDataTable tableLayers;
        private SPTDataTable tableSPT;
        private CorrelationsDataTable tableCorrelations;
        private ParametersDataTable tableParameters;
        private DepthCorrelationDataTable tableDepthCorrelation;
        private DepthCorrelationReportDataTable tableDepthCorrelationReport;
        private SelectedSPTDataTable tableSelectedSPT;
        private CPTTableDataTable tableCPTTable;
        private CPTDataDataTable tableCPTData;
        private DCPTableDataTable tableDCPTable;
        private DCPDataDataTable tableDCPData;
        private CPTUnitWeightDataTable tableCPTUnitWeight;
        private CPTBearingDataTable tableCPTBearing;
        private CPTSettlementDataTable tableCPTSettlement;
        private NcDataTable tableNc;
        private NqDataTable tableNq;
        private NgammaDataTable tableNgamma;
        private ShapeDataTable tableShape;
        private DepthDataTable tableDepth;
        private stressdepthDataTable tablestressdepth;
        private consolidationstressDataTable tableconsolidationstress;
        private waterriseDataTable tablewaterrise;
        private elasticsettlemethodDataTable tableelasticsettlemethod;
        private avgparamsDataTable tableavgparams;
        private boussinesqDataTable tableboussinesq;
        private avgwesterDataTable tableavgwester;
        private avgslope21DataTable tableavgslope21;
        private InclinationDataTable tableInclination;
        private graphreportDataTable tablegraphreport;
        private General1DataTable tableGeneral1;
        private infoDataTable tableinfo;
        private layersDataTable tablelayers;
        private LabSamplesDataTable tableLabSamples;
        private LabParticleTestsDataTable tableLabParticleTests;
        private LabParticleSievesDataTable tableLabParticleSieves;
        private LabParticleHydrometerDataTable tableLabParticleHydrometer;
        private LabParticleHydro152hDataTable tableLabParticleHydro152h;
        private LabParticleResultsDataTable tableLabParticleResults;
        private SelectedLabParticleDataTable tableSelectedLabParticle;
        private ConsistencyTestsDataTable tableConsistencyTests;
        private ConsistencyWaterCDataTable tableConsistencyWaterC;
        private ConsistencyPLDataTable tableConsistencyPL;
        private ConsistencyLLDataTable tableConsistencyLL;
        private ConsistencyLLFallDataTable tableConsistencyLLFall;
        private LLChartDataTable tableLLChart;
        private LLChartPointsDataTable tableLLChartPoints;
        private LLChartClassDataTable tableLLChartClass;
        private CompactionTestsDataTable tableCompactionTests;
        private CompactionMeasureDataTable tableCompactionMeasure;
        private CompMeasurePointsDataTable tableCompMeasurePoints;
        private PermeabilityTestsDataTable tablePermeabilityTests;
        private PermeabilityCHDataTable tablePermeabilityCH;
        private PermeabilityFHDataTable tablePermeabilityFH;

        /// <summary>
        /// The relation fields are declared here but never used in the code shown. The
        /// InitExpressions method finds its relation by the string name FK_info_layers rather than
        /// through a field. A relation with exactly that name must therefore be in the DataSet when
        /// the expression is set. The compiler cannot check that name, so a rename breaks the
        /// totallayersthickness column only at run time.
        /// </summary>
        private DataRelation relationFK_Projects_FieldTests;
        private DataRelation relationFK_SoilsCat_Soils;
        private DataRelation relationFieldTests_BHLayers;
        private DataRelation relationFK_Projects_SavedSoils;
        private DataRelation relationFK_Projects_FieldSamples;
        private DataRelation relationFK_FieldTests_FieldSamples;
        private DataRelation relationFK_FieldTests_BHData;
        private DataRelation relationFK_FieldTests_BHDrill;
        private DataRelation relationFK_FieldTests_BHCasing;
        private DataRelation relationFK_FieldTests_BHAttach;
        private DataRelation relationFK_FieldTests_SPTData;
        private DataRelation relationFK_FieldTests_SPTTable;
        private DataRelation relationFK_Projects_General;
        private DataRelation relationFK_General_Boreholes;
        private DataRelation relationFK_Projects_Boreholes;
        private DataRelation relationFK_FieldTests_Boreholes;
        private DataRelation relationFK_Boreholes_Layers;
        private DataRelation relationFK_Boreholes_SPT;
        private DataRelation relationFK_Boreholes_Correlations;
        private DataRelation relationBoreholes_Parameters;
        private DataRelation relationFK_FieldTests_CPTTable;
        private DataRelation relationFK_FieldTests_CPTData;
        private DataRelation relationFK_FieldTests_DCPTable;
        private DataRelation relationFK_FieldTests_DCPData;
        private DataRelation relationFK_FieldTests_CPTUnitWeight;
        private DataRelation relationFK_FieldTests_CPTBearing;
        private DataRelation relationFK_FieldTests_CPTSettlement;
        private DataRelation relationGeneral_info;
        private DataRelation relationFK_info_layers;
        private DataRelation relationFK_General_layers;
        private DataRelation relationFK_Projects_LabSamples;
        private DataRelation relationFK_Projects_LabParticleTests;
        private DataRelation relationFK_LabSamples_LabParticleTests;
        private DataRelation relationFK_LabSamples_LabParticleSives;
        private DataRelation relationFK_LabParticleTests_LabParticleSives;
        private DataRelation relationFK_Projects_LabParticleSives;
        private DataRelation relationFK_Projects_LabParticleHydrometer;
        private DataRelation relationFK_LabParticleTests_LabParticleHydrometer;
        private DataRelation relationFK_LabSamples_LabParticleHydrometer;
        private DataRelation relationFK_Projects_LabParticleHydro152h;
        private DataRelation relationFK_LabSamples_LabParticleHydro152h;
        private DataRelation relationFK_LabParticleTests_LabParticleHydro152h;
        private DataRelation relationFK_Projects_LabParticleResults;
        private DataRelation relationFK_LabSamples_LabParticleResults;
        private DataRelation relationFK_LabParticleTests_LabParticleResults;
        private DataRelation relationFK_LabSamples_ConsistencyTests;
        private DataRelation relationFK_Projects_ConsistencyTests;
        private DataRelation relationFK_Projects_ConsistencyWaterC;
        private DataRelation relationFK_LabSamples_ConsistencyWaterC;
        private DataRelation relationFK_ConsistencyTests_ConsistencyWaterC;
        private DataRelation relationFK_Projects_ConsistencyPL;
        private DataRelation relationFK_LabSamples_ConsistencyPL;
        private DataRelation relationFK_ConsistencyTests_ConsistencyPL;
        private DataRelation relationFK_ConsistencyTests_ConsistencyLL;
        private DataRelation relationFK_LabSamples_ConsistencyLL;
        private DataRelation relationFK_Projects_ConsistencyLL;
        private DataRelation relationFK_ConsistencyTests_ConsistencyLLFall;
        private DataRelation relationFK_LabSamples_ConsistencyLLFall;
        private DataRelation relationFK_Projects_ConsistencyLLFall;
        private DataRelation relationFK_Projects_LLChart;
        private DataRelation relationFK_LabSamples_LLChart;
        private DataRelation relationFK_ConsistencyTests_LLChart;
        private DataRelation relationFK_Projects_LLChartPoints;
        private DataRelation relationFK_LabSamples_LLChartPoints;
        private DataRelation relationFK_ConsistencyTests_LLChartPoints;
        private DataRelation relationFK_ConsistencyTests_LLChartClass;
        private DataRelation relationFK_LabSamples_LLChartClass;
        private DataRelation relationFK_Projects_LLChartClass;
        private DataRelation relationFK_LabSamples_CompactionTests;
        private DataRelation relationFK_Projects_CompactionTests;
        private DataRelation relationFK_CompactionTests_CompactionMeasure;
        private DataRelation relationFK_LabSamples_CompactionMeasure;
        private DataRelation relationFK_Projects_CompactionMeasure;
        private DataRelation relationFK_Projects_CompMeasurePoints;
        private DataRelation relationFK_LabSamples_CompMeasurePoints;
        private DataRelation relationFK_CompactionTests_CompMeasurePoints;
        private DataRelation relationFK_Projects_PermeabilityTests;
        private DataRelation relationFK_LabSamples_PermeabilityTests;
        private DataRelation relationFK_PermeabilityTests_PermeabilityCH;
        private DataRelation relationFK_LabSamples_PermeabilityCH;
        private DataRelation relationFK_Projects_PermeabilityCH;
        private DataRelation relationFK_Projects_PermeabilityFH;
        private DataRelation relationFK_LabSamples_PermeabilityFH;
        private DataRelation relationFK_PermeabilityTests_PermeabilityFH;
        private DataRelation relationParameters_Correlations;
        private DataRelation relationSPT_Parameters;
        private DataRelation relationSPT_Correlations;
        private DataRelation relationCPTData_CPTTable;

        /// <summary>
        /// The order of these calls matters. BeginInit and EndInit bracket InitClass as the
        /// DataSet's initialization phase. InitExpressions runs last because its two expressions go
        /// through the info and SPTTable properties and the FK_info_layers relation. If it ran
        /// first, those properties would still return null fields and the column lookup would throw
        /// NullReferenceException.
        /// </summary>
        public Dset() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
            this.InitExpressions();
        }

        /// <summary>
        /// Each property returns its table field as it stands and never builds a table. Read before
        /// the constructor's setup has assigned the field, it gives null. InitExpressions reaches
        /// info and SPTTable through these properties. The table named Layers and the table named
        /// layers are separate tables, and only the lowercase one has a property here.
        /// </summary>
        public ProjectsDataTable Projects => this.tableProjects;
        public FieldTestsDataTable FieldTests => this.tableFieldTests;
        public SoilsDataTable Soils => this.tableSoils;
        public BHLayersDataTable BHLayers => this.tableBHLayers;
        public SoilsCatDataTable SoilsCat => this.tableSoilsCat;
        public SavedSoilsDataTable SavedSoils => this.tableSavedSoils;
        public FieldSamplesDataTable FieldSamples => this.tableFieldSamples;
        public BHDataDataTable BHData => this.tableBHData;
        public BHDrillDataTable BHDrill => this.tableBHDrill;
        public BHCasingDataTable BHCasing => this.tableBHCasing;
        public BHAttachDataTable BHAttach => this.tableBHAttach;
        public SelectedInsituTestDataTable SelectedInsituTest => this.tableSelectedInsituTest;
        public SPTDataDataTable SPTData => this.tableSPTData;
        public SPTTableDataTable SPTTable => this.tableSPTTable;
        public GeneralDataTable General => this.tableGeneral;
        public BoreholesDataTable Boreholes => this.tableBoreholes;
        public SPTDataTable SPT => this.tableSPT;
        public CorrelationsDataTable Correlations => this.tableCorrelations;
        public ParametersDataTable Parameters => this.tableParameters;
        public CPTTableDataTable CPTTable => this.tableCPTTable;
        public CPTDataDataTable CPTData => this.tableCPTData;
        public DCPTableDataTable DCPTable => this.tableDCPTable;
        public DCPDataDataTable DCPData => this.tableDCPData;
        public CPTUnitWeightDataTable CPTUnitWeight => this.tableCPTUnitWeight;
        public CPTBearingDataTable CPTBearing => this.tableCPTBearing;
        public CPTSettlementDataTable CPTSettlement => this.tableCPTSettlement;
        public graphreportDataTable graphreport => this.tablegraphreport;
        public General1DataTable General1 => this.tableGeneral1;
        public infoDataTable info => this.tableinfo;
        public layersDataTable layers => this.tablelayers;
        public LabSamplesDataTable LabSamples => this.tableLabSamples;
        public LabParticleSievesDataTable LabParticleSieves => this.tableLabParticleSieves;
        public LabParticleHydrometerDataTable LabParticleHydrometer => this.tableLabParticleHydrometer;
        public LabParticleHydro152hDataTable LabParticleHydro152h => this.tableLabParticleHydro152h;
        public ConsistencyWaterCDataTable ConsistencyWaterC => this.tableConsistencyWaterC;
        public ConsistencyPLDataTable ConsistencyPL => this.tableConsistencyPL;
        public ConsistencyLLDataTable ConsistencyLL => this.tableConsistencyLL;
        public ConsistencyLLFallDataTable ConsistencyLLFall => this.tableConsistencyLLFall;
        public CompactionMeasureDataTable CompactionMeasure => this.tableCompactionMeasure;
        public PermeabilityCHDataTable PermeabilityCH => this.tablePermeabilityCH;
        public PermeabilityFHDataTable PermeabilityFH => this.tablePermeabilityFH;

        // The total thickness of the footing's soil layers: every layers row belongs to the info row through
        // Help (both default to 1), so the sum follows the layers grid. An SPT reading's N is its last two blow counts.
        private void InitExpressions() {
            // Sum over the info row's children through FK_info_layers gives DBNull when the row
            // has no children, and IsNull turns that into 0. For example, layers rows with
            // thickness 2.5, 1.5 and a new row left at its default 0 give 4.0. Once Expression is
            // set the column is computed and read-only. It recalculates whenever a child thickness
            // changes, so code must not write to it.
            this.info.Columns["totallayersthickness"].Expression = "IsNull(Sum(Child(FK_info_layers).thickness), 0)";
            // N2 and N3 are int columns and N is declared int, so N is their integer sum. For
            // example, N1 6, N2 12 and N3 15 give N 27. In a DataColumn expression a DBNull
            // operand makes the whole result DBNull, so N stays empty until both N2 and N3 hold
            // values. Like totallayersthickness, N becomes read-only here.
            this.SPTTable.Columns["N"].Expression = "N2 + N3";
        }

        // Adds the columns of a table from a list of "name[:type][=default]" entries; the type is string when omitted.
        private static void InitTable(DataTable table, string name, string columns) {
            // The name is set before any column is added. Other code and both expressions in
            // InitExpressions refer to tables by these names, for example info, SPTTable and
            // CPTTable. Two tables here are named Layers and layers, differing only in case. With
            // both present, a DataSet.Tables lookup by name has to use the exact case.
            table.TableName = name;
            table.BeginInit();
            // Entries are split on every comma, trimmed, and empty ones dropped. An empty list
            // such as the one given for Nc yields a named table with no columns. A default can
            // therefore never contain a comma. Spaces inside an entry are not trimmed: "x :
            // double" would give a column named "x " of type string. Repeating a column name makes
            // Columns.Add throw DuplicateNameException.
            foreach (string entry in columns.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)) {
                // The entry splits into at most two parts at the first '=', so anything after it,
                // including further '=' signs, is the default text. For example, "B:double=0.5"
                // gives "B:double" and "0.5", and "Name" gives a single part with no default.
                string[] parts = entry.Split('=', 2);
                // Only nameType[0] is used as the column name and nameType[1] as the type. Any
                // further ':' parts are ignored.
                string[] nameType = parts[0].Split(':');
                // With no suffix the column is string, and an unrecognised suffix also falls back
                // to string instead of failing. For example, "Image:bytes" becomes a byte[]
                // column, while "Depth" and "Depth:text" both become string columns. Only the six
                // spellings int, double, bool, DateTime, bytes and string produce those types.
                Type type = nameType.Length == 1 ? typeof(string) : nameType[1] switch {
                    "int" => typeof(int), "double" => typeof(double), "bool" => typeof(bool),
                    "DateTime" => typeof(DateTime), "bytes" => typeof(byte[]), _ => typeof(string) };
                // The column is created with the name and the type chosen above.
                DataColumn column = new DataColumn(nameType[0], type);
                if (parts.Length == 2) {
                    // The default text is parsed with the invariant culture, so "0.5" means one
                    // half whatever the machine's locale. "false" becomes the bool false, and
                    // "Meyerhof (1963)" stays a string. Text that cannot convert to the column
                    // type, such as "abc" for an int column, makes ChangeType throw here. Columns
                    // without '=' keep a DBNull default, so new rows leave them empty.
                    column.DefaultValue = Convert.ChangeType(parts[1], type, CultureInfo.InvariantCulture);
                }
                // Columns are added in list order, which fixes each column's ordinal position in
                // the table.
                table.Columns.Add(column);
            }
            table.EndInit();
        }

        // The generator's copy constructor: the table's settings, not its columns or rows.
        private static void CopyTable(DataTable to, DataTable from) {
            // Only table-level settings move across; the new table gets none of the source's
            // columns or rows.
            to.TableName = from.TableName;
            // CaseSensitive, Locale and Namespace are each copied only when the source table
            // overrides its DataSet's value. Otherwise the new table keeps inheriting the value
            // from whatever DataSet it joins. The source table must belong to a DataSet, because
            // from.DataSet is dereferenced here. A table outside a DataSet would throw
            // NullReferenceException.
            if (from.CaseSensitive != from.DataSet.CaseSensitive) {
                to.CaseSensitive = from.CaseSensitive;
            }
            // Cultures are compared by their ToString names, so two CultureInfo objects with the
            // same name count as equal here.
            if (from.Locale.ToString() != from.DataSet.Locale.ToString()) {
                to.Locale = from.Locale;
            }
            if (from.Namespace != from.DataSet.Namespace) {
                to.Namespace = from.Namespace;
            }
            // Prefix and MinimumCapacity are always copied, whatever the DataSet holds.
            to.Prefix = from.Prefix;
            to.MinimumCapacity = from.MinimumCapacity;
        }

        public partial class ProjectsDataTable : DataTable {
            private DataColumn columnID;
            /// <summary>
            /// InitTable has to run before the ID column is looked up. After it, the ID column is
            /// turned into a generated key, and InitVars runs last so it caches columns that
            /// already exist.
            /// </summary>
            public ProjectsDataTable() {
                InitTable(this, "Projects", "ID:int, Date:DateTime, Company, Client, Name, Number, Location");
                // The lookup is by name, so it depends on the "ID:int" entry in the list above.
                DataColumn id = this.Columns["ID"];
                // With seed 1 and step 1 this table numbers its new rows 1, 2, 3 and onward.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                id.AutoIncrementStep = 1;
                // A row with an empty ID, or one already used in this table, is refused with an
                // exception when the row is added.
                id.AllowDBNull = false;
                id.Unique = true;
                this.InitVars();
            }
            /// <summary>
            /// This constructor copies only settings through CopyTable and does not call InitVars.
            /// A table built this way therefore has no columns, and IDColumn returns null until
            /// columns are added and InitVars runs.
            /// </summary>
            internal ProjectsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            /// <summary>
            /// InitVars caches the column objects by name. The DataColumnCollection string indexer
            /// returns null for an unknown name, so a misspelt name here gives a null column
            /// property rather than an exception.
            /// </summary>
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
            }
        }

        public partial class FieldTestsDataTable : TypedTableBase<FieldTestsRow> {
            private DataColumn columnID, columnType, columnName;
            /// <summary>
            /// Depth is the only column with a default, 0. GWT, x, y and z start as DBNull.
            /// CPTInterpretation.Interpret takes the water depth as a number, NaN when none, so a
            /// DBNull GWT has to be turned into NaN first. With NaN, Interpret's test depth &gt;
            /// gwt is false for every row, so it takes no pore pressure and effective stress equals
            /// total stress.
            /// </summary>
            public FieldTestsDataTable() { InitTable(this, "FieldTests", "ID:int, Name, Type, log:bool, x:double, y:double, z:double, GWT:double, Depth:double=0"); this.InitVars(); }
            internal FieldTestsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn NameColumn => this.columnName;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnName = base.Columns["Name"];
            }
            /// <summary>
            /// This override makes NewRow and loaded rows FieldTestsRow objects, so any row of this
            /// table can be cast to FieldTestsRow. GetRowType reports the same type to DataTable.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FieldTestsRow(builder);
            protected override Type GetRowType() => typeof(FieldTestsRow);
        }

        public partial class FieldTestsRow : DataRow {
            internal FieldTestsRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Casting DBNull to int or string throws InvalidCastException. ID and Name can
            /// therefore be read only from rows where those columns are filled.
            /// </summary>
            public int ID => (int)this["ID"];
            public string Name => (string)this["Name"];
        }

        public partial class SoilsDataTable : DataTable {
            private DataColumn columnCat;
            /// <summary>
            /// All eight columns are strings with no defaults. Cat shares its name with the single
            /// column of SoilsCat.
            /// </summary>
            public SoilsDataTable() { InitTable(this, "Soils", "Name, Cat, Fill, Strokecolor, Data1, Data2, Data3, Data4"); this.InitVars(); }
            internal SoilsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn CatColumn => this.columnCat;
            internal void InitVars() {
                this.columnCat = base.Columns["Cat"];
            }
        }

        public partial class BHLayersDataTable : TypedTableBase<BHLayersRow> {
            private DataColumn columnID, columnType, columnName;
            /// <summary>
            /// Depth has no type suffix and holds text, while Thickness, Depthfrom and Depthto are
            /// doubles. The S-prefixed columns repeat the Soils column names.
            /// </summary>
            public BHLayersDataTable() { InitTable(this, "BHLayers", "Type, Name, Thickness:double, Depth, LayerDescription, SName, SCat, SFill, SStrokecolor, SData1, SData2, SData3, SData4, Stratigraphy, ClassASTM, Notes, RQD, ID:int, Depthfrom:double, Depthto:double"); this.InitVars(); }
            internal BHLayersDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn NameColumn => this.columnName;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnName = base.Columns["Name"];
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new BHLayersRow(builder);
            protected override Type GetRowType() => typeof(BHLayersRow);
        }

        public partial class BHLayersRow : DataRow {
            internal BHLayersRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Like the other typed row properties here, ID, Name, Type and Thickness throw
            /// InvalidCastException when their column holds DBNull.
            /// </summary>
            public int ID => (int)this["ID"];
            public string Name => (string)this["Name"];
            public string Type => (string)this["Type"];
            public double Thickness => (double)this["Thickness"];
        }

        public partial class SoilsCatDataTable : DataTable {
            private DataColumn columnCat;
            /// <summary>
            /// The table holds a single string column, Cat.
            /// </summary>
            public SoilsCatDataTable() { InitTable(this, "SoilsCat", "Cat"); this.InitVars(); }
            internal SoilsCatDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn CatColumn => this.columnCat;
            internal void InitVars() {
                this.columnCat = base.Columns["Cat"];
            }
        }

        public partial class SavedSoilsDataTable : DataTable {
            private DataColumn columnID;
            /// <summary>
            /// The columns are Soils' eight string columns plus an int ID at the end.
            /// </summary>
            public SavedSoilsDataTable() { InitTable(this, "SavedSoils", "Name, Cat, Fill, Strokecolor, Data1, Data2, Data3, Data4, ID:int"); this.InitVars(); }
            internal SavedSoilsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
            }
        }

        public partial class FieldSamplesDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Depthtobool is a bool column without a default, so it is DBNull, neither true nor
            /// false, until it is set.
            /// </summary>
            public FieldSamplesDataTable() { InitTable(this, "FieldSamples", "ID:int, Type, Fieldtestname, Depthfrom:double, Depthto:double, Sampletype, Sampleindex, Depthtobool:bool"); this.InitVars(); }
            internal FieldSamplesDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class BHDataDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Only the three key columns ID, Type and Fieldtestname exist here. BHDrill and
            /// BHCasing add the same three depth and diameter doubles.
            /// </summary>
            public BHDataDataTable() { InitTable(this, "BHData", "ID:int, Type, Fieldtestname"); this.InitVars(); }
            internal BHDataDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class BHDrillDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// The column list is identical to BHCasing's: depth range and Diameter as doubles.
            /// </summary>
            public BHDrillDataTable() { InitTable(this, "BHDrill", "ID:int, Type, Fieldtestname, Depthfrom:double, Depthto:double, Diameter:double"); this.InitVars(); }
            internal BHDrillDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class BHCasingDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// The column list is identical to BHDrill's.
            /// </summary>
            public BHCasingDataTable() { InitTable(this, "BHCasing", "ID:int, Type, Fieldtestname, Depthfrom:double, Depthto:double, Diameter:double"); this.InitVars(); }
            internal BHCasingDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class BHAttachDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Page is an int and Image a byte[] column; neither has a default.
            /// </summary>
            public BHAttachDataTable() { InitTable(this, "BHAttach", "ID:int, Type, Fieldtestname, Name, Page:int, Image:bytes"); this.InitVars(); }
            internal BHAttachDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class SelectedInsituTestDataTable : DataTable {
            /// <summary>
            /// No column is cached, so InitVars is empty and columns are reached by name only.
            /// </summary>
            public SelectedInsituTestDataTable() { InitTable(this, "SelectedInsituTest", "ID:int, Type, Fieldtestname, Fieldtestnameidentify:int"); this.InitVars(); }
            internal SelectedInsituTestDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class SPTDataDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Only the three key columns shared by the in-situ test tables exist here.
            /// </summary>
            public SPTDataDataTable() { InitTable(this, "SPTData", "ID:int, Type, Fieldtestname"); this.InitVars(); }
            internal SPTDataDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class SPTTableDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// N is declared int, so the "N2 + N3" expression set later stores an integer. Depth is
            /// a double, while Sampleindex is text.
            /// </summary>
            public SPTTableDataTable(bool initExpressions) { InitTable(this, "SPTTable", "ID:int, Type, Fieldtestname, Depth:double, N1:int, N2:int, N3:int, Sampleindex, N:int"); this.InitVars(); }
            internal SPTTableDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class GeneralDataTable : DataTable {
            private DataColumn columnID;
            /// <summary>
            /// Every column but ID is text, including selectedbh.
            /// </summary>
            public GeneralDataTable() { InitTable(this, "General", "ID:int, jobno, project, location, client, selectedbh"); this.InitVars(); }
            internal GeneralDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
            }
        }

        public partial class BoreholesDataTable : DataTable {
            private DataColumn columnID, columnType, columnBH;
            /// <summary>
            /// A new row starts with Type "SPT", B 0.5, waterlevel 0, FS 3, S 25, bhenergy 60 as an
            /// int and rodlengthabove 0. BH and ID have no default and stay DBNull.
            /// </summary>
            public BoreholesDataTable(bool initExpressions) { InitTable(this, "Boreholes", "ID:int, BH, Type=SPT, B:double=0.5, waterlevel:double=0, FS:double=3, S:double=25, bhenergy:int=60, rodlengthabove:double=0"); this.InitVars(); }
            internal BoreholesDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn BHColumn => this.columnBH;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnBH = base.Columns["BH"];
            }
        }

        public partial class LayersDataTable : DataTable {
            private DataColumn columnID, columnBH;
            /// <summary>
            /// This table has only ID and BH. It is distinct from the layers table, whose name
            /// differs only in case.
            /// </summary>
            public LayersDataTable() { InitTable(this, "Layers", "ID:int, BH"); this.InitVars(); }
            internal LayersDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn BHColumn => this.columnBH;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnBH = base.Columns["BH"];
            }
        }

        public partial class SPTDataTable : TypedTableBase<SPTRow> {
            private DataColumn columnID, columnBH, columndepth;
            /// <summary>
            /// The lowercase type column is text, sigmav, depth, ocr and cu are doubles, and spt,
            /// N60 and N160 are ints.
            /// </summary>
            public SPTDataTable(bool initExpressions) { InitTable(this, "SPT", "ID:int, BH, depth:double, type, sigmav:double, spt:int, N60:int, N160:int, ocr:double, cu:double"); this.InitVars(); }
            internal SPTDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn BHColumn => this.columnBH;
            public DataColumn depthColumn => this.columndepth;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnBH = base.Columns["BH"];
                this.columndepth = base.Columns["depth"];
            }
            /// <summary>
            /// This makes each SPT row an SPTRow, which SPTRow's typed properties rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SPTRow(builder);
            protected override Type GetRowType() => typeof(SPTRow);
        }

        public partial class SPTRow : DataRow {
            internal SPTRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// BH and depth throw InvalidCastException on DBNull, and so do spt, N60 and N160. Each
            /// has to be filled before it is read.
            /// </summary>
            public string BH => (string)this["BH"];
            public double depth => (double)this["depth"];
            public int N60 => (int)this["N60"];
            public int spt => (int)this["spt"];
            public int N160 => (int)this["N160"];
        }

        public partial class CorrelationsDataTable : DataTable {
            private DataColumn columnID, columnBH, columnparameter, columndepth;
            /// <summary>
            /// ID is the last column here. Formulapic is a byte[] column, and value, depth, Column8
            /// and Column9 are doubles.
            /// </summary>
            public CorrelationsDataTable(bool initExpressions) { InitTable(this, "Correlations", "BH, depth:double, parameter, note, reference, formula, value:double, Formulapic:bytes, Column8:double, Column9:double, ID:int"); this.InitVars(); }
            internal CorrelationsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn BHColumn => this.columnBH;
            public DataColumn parameterColumn => this.columnparameter;
            public DataColumn depthColumn => this.columndepth;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnBH = base.Columns["BH"];
                this.columnparameter = base.Columns["parameter"];
                this.columndepth = base.Columns["depth"];
            }
        }

        public partial class ParametersDataTable : DataTable {
            private DataColumn columnID, columnBH, columnparameter, columndepth;
            /// <summary>
            /// The layout matches Correlations' keys. parameter is text and Column3 to Column8 are
            /// doubles, with ID last.
            /// </summary>
            public ParametersDataTable(bool initExpressions) { InitTable(this, "Parameters", "BH, parameter, depth:double, Column3:double, Column4:double, Column5:double, Column6:double, Column7:double, Column8:double, ID:int"); this.InitVars(); }
            internal ParametersDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn BHColumn => this.columnBH;
            public DataColumn parameterColumn => this.columnparameter;
            public DataColumn depthColumn => this.columndepth;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnBH = base.Columns["BH"];
                this.columnparameter = base.Columns["parameter"];
                this.columndepth = base.Columns["depth"];
            }
        }

        public partial class DepthCorrelationDataTable : DataTable {
            /// <summary>
            /// An empty column list gives a named table with no columns. DepthCorrelationReport and
            /// SelectedSPT are built the same way.
            /// </summary>
            public DepthCorrelationDataTable() { InitTable(this, "DepthCorrelation", ""); this.InitVars(); }
            internal DepthCorrelationDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class DepthCorrelationReportDataTable : DataTable {
            public DepthCorrelationReportDataTable() { InitTable(this, "DepthCorrelationReport", ""); this.InitVars(); }
            internal DepthCorrelationReportDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class SelectedSPTDataTable : DataTable {
            public SelectedSPTDataTable() { InitTable(this, "SelectedSPT", ""); this.InitVars(); }
            internal SelectedSPTDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class CPTTableDataTable : TypedTableBase<CPTTableRow> {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Depth, qc, fs and u2 are the inputs that CPTInterpretation.Interpret casts to
            /// double, so each must be filled before it runs. qt, Gamma, Sigmav, Sigmaprimev, SBTn
            /// and M are the outputs it writes back. SBTn is an int column matching the zone number
            /// 2 to 7 that Interpret stores.
            /// </summary>
            public CPTTableDataTable(bool initExpressions) { InitTable(this, "CPTTable", "ID:int, Type, Fieldtestname, Depth:double, qc:double, fs:double, u2:double, qt:double, Sigmav:double, Gamma:double, M:double, Sigmaprimev:double, SBTn:int"); this.InitVars(); }
            internal CPTTableDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
            /// <summary>
            /// This makes every row a CPTTableRow, so rows from this table can be cast to that
            /// type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CPTTableRow(builder);
            protected override Type GetRowType() => typeof(CPTTableRow);
        }

        public partial class CPTTableRow : DataRow {
            internal CPTTableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// These typed properties throw InvalidCastException when the column is DBNull. Depth
            /// in particular must be set, just as Interpret requires.
            /// </summary>
            public int ID => (int)this["ID"];
            public string Fieldtestname => (string)this["Fieldtestname"];
            public string Type => (string)this["Type"];
            public double Depth => (double)this["Depth"];
        }

        public partial class CPTDataDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            public CPTDataDataTable() { InitTable(this, "CPTData", "ID:int, Type, Fieldtestname"); this.InitVars(); }
            internal CPTDataDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class DCPTableDataTable : TypedTableBase<DCPTableRow> {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// N and M are doubles here, whereas N in SPTTable is an int.
            /// </summary>
            public DCPTableDataTable() { InitTable(this, "DCPTable", "ID:int, Type, Fieldtestname, Depth:double, N:double, M:double"); this.InitVars(); }
            internal DCPTableDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
            /// <summary>
            /// This makes every row a DCPTableRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DCPTableRow(builder);
            protected override Type GetRowType() => typeof(DCPTableRow);
        }

        public partial class DCPTableRow : DataRow {
            internal DCPTableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// ID, Fieldtestname, Type and Depth throw on DBNull like the other typed properties.
            /// </summary>
            public int ID => (int)this["ID"];
            public string Fieldtestname => (string)this["Fieldtestname"];
            public string Type => (string)this["Type"];
            public double Depth => (double)this["Depth"];
        }

        public partial class DCPDataDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Only the three key columns exist here.
            /// </summary>
            public DCPDataDataTable() { InitTable(this, "DCPData", "ID:int, Type, Fieldtestname"); this.InitVars(); }
            internal DCPDataDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class CPTUnitWeightDataTable : DataTable {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Only the three key columns are defined here. Any unit-weight values have no column
            /// of their own.
            /// </summary>
            public CPTUnitWeightDataTable() { InitTable(this, "CPTUnitWeight", "ID:int, Type, Fieldtestname"); this.InitVars(); }
            internal CPTUnitWeightDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
        }

        public partial class CPTBearingDataTable : TypedTableBase<CPTBearingRow> {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Alpha, Depth, Checkdepth, Bearingstress, Rk, Overburden and Capacity are doubles,
            /// none with a default.
            /// </summary>
            public CPTBearingDataTable() { InitTable(this, "CPTBearing", "ID:int, Type, Fieldtestname, Alpha:double, Depth:double, Checkdepth:double, Bearingstress:double, Rk:double, Overburden:double, Capacity:double"); this.InitVars(); }
            internal CPTBearingDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
            /// <summary>
            /// This makes every row a CPTBearingRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CPTBearingRow(builder);
            protected override Type GetRowType() => typeof(CPTBearingRow);
        }

        public partial class CPTBearingRow : DataRow {
            internal CPTBearingRow(DataRowBuilder builder) : base(builder) { }
            public int ID => (int)this["ID"];
            public string Type => (string)this["Type"];
            public string Fieldtestname => (string)this["Fieldtestname"];
        }

        public partial class CPTSettlementDataTable : TypedTableBase<CPTSettlementRow> {
            private DataColumn columnID, columnType, columnFieldtestname;
            /// <summary>
            /// Every column after the three keys is a double. M takes the constrained modulus in
            /// MPa, in the same unit CPTInterpretation writes to CPTTable.M. The total columns'
            /// names must be spelled exactly as listed when they are looked up by name.
            /// </summary>
            public CPTSettlementDataTable() { InitTable(this, "CPTSettlement", "ID:int, Type, Fieldtestname, Startdepth:double, Enddepth:double, Thickness:double, Relativedepth:double, DeltaP:double, M:double, Iz:double, ElasticSet:double, CreepSet:double, OverallSet:double, TotalSetPrimary:double, TotalSetCreep:double, TotalSetOvearall:double"); this.InitVars(); }
            internal CPTSettlementDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn TypeColumn => this.columnType;
            public DataColumn FieldtestnameColumn => this.columnFieldtestname;
            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row a CPTSettlementRow. An
            /// index outside 0 to Rows.Count − 1 throws IndexOutOfRangeException from
            /// DataRowCollection.
            /// </summary>
            public CPTSettlementRow this[int index] => (CPTSettlementRow)this.Rows[index];
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnType = base.Columns["Type"];
                this.columnFieldtestname = base.Columns["Fieldtestname"];
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CPTSettlementRow(builder);
            protected override Type GetRowType() => typeof(CPTSettlementRow);
        }

        public partial class CPTSettlementRow : DataRow {
            internal CPTSettlementRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// ID, Type and Fieldtestname throw InvalidCastException when their column holds
            /// DBNull.
            /// </summary>
            public int ID => (int)this["ID"];
            public string Type => (string)this["Type"];
            public string Fieldtestname => (string)this["Fieldtestname"];
        }

        public partial class NcDataTable : DataTable {
            /// <summary>
            /// Nc, Nq and Ngamma are each built as a named table with no columns.
            /// </summary>
            public NcDataTable() { InitTable(this, "Nc", ""); this.InitVars(); }
            internal NcDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class NqDataTable : DataTable {
            public NqDataTable() { InitTable(this, "Nq", ""); this.InitVars(); }
            internal NqDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class NgammaDataTable : DataTable {
            public NgammaDataTable() { InitTable(this, "Ngamma", ""); this.InitVars(); }
            internal NgammaDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class ShapeDataTable : DataTable {
            /// <summary>
            /// Shape, Depth and the stress, settlement and inclination tables below are built as
            /// named tables with no columns.
            /// </summary>
            public ShapeDataTable() { InitTable(this, "Shape", ""); this.InitVars(); }
            internal ShapeDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class DepthDataTable : DataTable {
            public DepthDataTable() { InitTable(this, "Depth", ""); this.InitVars(); }
            internal DepthDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class stressdepthDataTable : DataTable {
            public stressdepthDataTable() { InitTable(this, "stressdepth", ""); this.InitVars(); }
            internal stressdepthDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class consolidationstressDataTable : DataTable {
            public consolidationstressDataTable() { InitTable(this, "consolidationstress", ""); this.InitVars(); }
            internal consolidationstressDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class waterriseDataTable : DataTable {
            public waterriseDataTable() { InitTable(this, "waterrise", ""); this.InitVars(); }
            internal waterriseDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class elasticsettlemethodDataTable : DataTable {
            public elasticsettlemethodDataTable() { InitTable(this, "elasticsettlemethod", ""); this.InitVars(); }
            internal elasticsettlemethodDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class avgparamsDataTable : DataTable {
            public avgparamsDataTable() { InitTable(this, "avgparams", ""); this.InitVars(); }
            internal avgparamsDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class boussinesqDataTable : DataTable {
            public boussinesqDataTable() { InitTable(this, "boussinesq", ""); this.InitVars(); }
            internal boussinesqDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class avgwesterDataTable : DataTable {
            public avgwesterDataTable() { InitTable(this, "avgwester", ""); this.InitVars(); }
            internal avgwesterDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class avgslope21DataTable : DataTable {
            public avgslope21DataTable() { InitTable(this, "avgslope21", ""); this.InitVars(); }
            internal avgslope21DataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class InclinationDataTable : DataTable {
            public InclinationDataTable() { InitTable(this, "Inclination", ""); this.InitVars(); }
            internal InclinationDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class graphreportDataTable : DataTable {
            /// <summary>
            /// No column is cached, so B, L, the stress and settlement doubles and the imgqu and
            /// imgsettle byte[] columns are reached by name only.
            /// </summary>
            public graphreportDataTable() { InitTable(this, "graphreport", "B:double, L:double, Area:double, qshear:double, qsettle:double, qall:double, allowableload:double, elasticsettle:double, primarysettle:double, secondarysettle:double, totalsettle:double, imgqu:bytes, imgsettle:bytes"); this.InitVars(); }
            internal graphreportDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class General1DataTable : DataTable {
            private DataColumn columnproject;
            /// <summary>
            /// All five columns are text with no defaults.
            /// </summary>
            public General1DataTable() { InitTable(this, "General1", "project, labpartnersorganizations, client, projectno, location"); this.InitVars(); }
            internal General1DataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn projectColumn => this.columnproject;
            internal void InitVars() {
                this.columnproject = base.Columns["project"];
            }
        }

        public partial class infoDataTable : DataTable {
            private DataColumn columnproject, columnHelp;
            /// <summary>
            /// New rows start with Help 1, and nc, nq, ngamma, shape, depth and strinclination all
            /// set to the text "Meyerhof (1963)". That default has no comma, so it survives the
            /// comma split in InitTable. plainstrain starts false, df and dw at 0, fs 3, phi 30,
            /// gamma 18, c 0, gammasat 20 and phiplain 0. totallayersthickness gets no default
            /// because InitExpressions turns it into a computed column.
            /// </summary>
            public infoDataTable(bool initExpressions) { InitTable(this, "info", "project, Help:int=1, nc=Meyerhof (1963), nq=Meyerhof (1963), ngamma=Meyerhof (1963), shape=Meyerhof (1963), depth=Meyerhof (1963), strinclination=Meyerhof (1963), plainstrain:bool=false, df:double=0, dw:double=0, fs:double=3, phi:double=30, gamma:double=18, c:double=0, gammasat:double=20, phiplain:double=0, totallayersthickness:double"); this.InitVars(); }
            internal infoDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn projectColumn => this.columnproject;
            public DataColumn HelpColumn => this.columnHelp;
            /// <summary>
            /// The indexer returns an untyped DataRow, so values are read by column name and need a
            /// cast. For example, on a new row (double)info[0]["phi"] is 30.
            /// </summary>
            public DataRow this[int index] => this.Rows[index];
            internal void InitVars() {
                this.columnproject = base.Columns["project"];
                this.columnHelp = base.Columns["Help"];
            }
        }

        public partial class layersDataTable : DataTable {
            private DataColumn columnHelp, columnproject;
            /// <summary>
            /// Every numeric column defaults to 0, consolidation to false and Help to 1. A freshly
            /// added layer therefore adds 0 to the info row's totallayersthickness until its
            /// thickness is entered.
            /// </summary>
            public layersDataTable() { InitTable(this, "layers", "project, Help:int=1, thickness:double=0, gamma:double=0, phi:double=0, c:double=0, description, es:double=0, cc:double=0, cs:double=0, pc:double=0, e0:double=0, consolidation:bool=false, phiplain:double=0"); this.InitVars(); }
            internal layersDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn HelpColumn => this.columnHelp;
            public DataColumn projectColumn => this.columnproject;
            internal void InitVars() {
                this.columnHelp = base.Columns["Help"];
                this.columnproject = base.Columns["project"];
            }
        }

        public partial class LabSamplesDataTable : TypedTableBase<LabSamplesRow> {
            private DataColumn columnID, columnSampleindex;
            /// <summary>
            /// Sampleindex and the other descriptive columns are text, and Depthfrom and Depthto
            /// are doubles.
            /// </summary>
            public LabSamplesDataTable() { InitTable(this, "LabSamples", "ID:int, Sampleindex, Fieldtest, Depthfrom:double, Depthto:double, Sampletype, Description, Notes"); this.InitVars(); }
            internal LabSamplesDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
            }
            /// <summary>
            /// This makes every row a LabSamplesRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LabSamplesRow(builder);
            protected override Type GetRowType() => typeof(LabSamplesRow);
        }

        public partial class LabSamplesRow : DataRow {
            internal LabSamplesRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// ID and Sampleindex throw InvalidCastException on DBNull, so they can be read only
            /// once set.
            /// </summary>
            public int ID => (int)this["ID"];
            public string Sampleindex => (string)this["Sampleindex"];
        }

        public partial class LabParticleTestsDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Every lab test table below starts with the same three columns: an int ID, a text
            /// Sampleindex and an int TestID. The measurement tables then append their own doubles.
            /// </summary>
            public LabParticleTestsDataTable(bool initExpressions) { InitTable(this, "LabParticleTests", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal LabParticleTestsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class LabParticleSievesDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// SieveO and RetainedW are the per-row measurement doubles.
            /// </summary>
            public LabParticleSievesDataTable(bool initExpressions) { InitTable(this, "LabParticleSieves", "ID:int, Sampleindex, TestID:int, SieveO:double, RetainedW:double"); this.InitVars(); }
            internal LabParticleSievesDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class LabParticleHydrometerDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Time, Temp, Rd, d, W and X are doubles, none with a default.
            /// </summary>
            public LabParticleHydrometerDataTable() { InitTable(this, "LabParticleHydrometer", "ID:int, Sampleindex, TestID:int, Time:double, Temp:double, Rd:double, d:double, W:double, X:double"); this.InitVars(); }
            internal LabParticleHydrometerDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class LabParticleHydro152hDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Time, R, T and Ft are doubles.
            /// </summary>
            public LabParticleHydro152hDataTable(bool initExpressions) { InitTable(this, "LabParticleHydro152h", "ID:int, Sampleindex, TestID:int, Time:double, R:double, T:double, Ft:double"); this.InitVars(); }
            internal LabParticleHydro152hDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class LabParticleResultsDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Only the three shared key columns exist here.
            /// </summary>
            public LabParticleResultsDataTable() { InitTable(this, "LabParticleResults", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal LabParticleResultsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class SelectedLabParticleDataTable : DataTable {
            public SelectedLabParticleDataTable() { InitTable(this, "SelectedLabParticle", ""); this.InitVars(); }
            internal SelectedLabParticleDataTable(DataTable table) { CopyTable(this, table); }
            internal void InitVars() { }
        }

        public partial class ConsistencyTestsDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Only the three shared key columns exist here.
            /// </summary>
            public ConsistencyTestsDataTable(bool initExpressions) { InitTable(this, "ConsistencyTests", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal ConsistencyTestsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class ConsistencyWaterCDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// CupNr is a double like the three weight columns, not an int.
            /// </summary>
            public ConsistencyWaterCDataTable(bool initExpressions) { InitTable(this, "ConsistencyWaterC", "ID:int, Sampleindex, TestID:int, CupNr:double, CupW:double, CupWetSoil:double, CupDrySoil:double"); this.InitVars(); }
            internal ConsistencyWaterCDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class ConsistencyPLDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// The column list is identical to ConsistencyWaterC's.
            /// </summary>
            public ConsistencyPLDataTable(bool initExpressions) { InitTable(this, "ConsistencyPL", "ID:int, Sampleindex, TestID:int, CupNr:double, CupW:double, CupWetSoil:double, CupDrySoil:double"); this.InitVars(); }
            internal ConsistencyPLDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class ConsistencyLLDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// This table has ConsistencyWaterC's columns plus BlowOrPene, a double.
            /// </summary>
            public ConsistencyLLDataTable(bool initExpressions) { InitTable(this, "ConsistencyLL", "ID:int, Sampleindex, TestID:int, CupNr:double, CupW:double, CupWetSoil:double, CupDrySoil:double, BlowOrPene:double"); this.InitVars(); }
            internal ConsistencyLLDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class ConsistencyLLFallDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// The column list is identical to ConsistencyLL's, including BlowOrPene.
            /// </summary>
            public ConsistencyLLFallDataTable(bool initExpressions) { InitTable(this, "ConsistencyLLFall", "ID:int, Sampleindex, TestID:int, CupNr:double, CupW:double, CupWetSoil:double, CupDrySoil:double, BlowOrPene:double"); this.InitVars(); }
            internal ConsistencyLLFallDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class LLChartDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Only the three shared key columns exist here.
            /// </summary>
            public LLChartDataTable() { InitTable(this, "LLChart", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal LLChartDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class LLChartPointsDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Only the three shared key columns exist here.
            /// </summary>
            public LLChartPointsDataTable() { InitTable(this, "LLChartPoints", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal LLChartPointsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class LLChartClassDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Only the three shared key columns exist here.
            /// </summary>
            public LLChartClassDataTable() { InitTable(this, "LLChartClass", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal LLChartClassDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class CompactionTestsDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Only the three shared key columns exist here.
            /// </summary>
            public CompactionTestsDataTable(bool initExpressions) { InitTable(this, "CompactionTests", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal CompactionTestsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class CompactionMeasureDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// MoldSoilW and the three cup weights are doubles.
            /// </summary>
            public CompactionMeasureDataTable(bool initExpressions) { InitTable(this, "CompactionMeasure", "ID:int, Sampleindex, TestID:int, MoldSoilW:double, CupW:double, CupWetSoil:double, CupDrySoil:double"); this.InitVars(); }
            internal CompactionMeasureDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class CompMeasurePointsDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Only the three shared key columns exist here.
            /// </summary>
            public CompMeasurePointsDataTable() { InitTable(this, "CompMeasurePoints", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal CompMeasurePointsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class PermeabilityTestsDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// Only the three shared key columns exist here.
            /// </summary>
            public PermeabilityTestsDataTable(bool initExpressions) { InitTable(this, "PermeabilityTests", "ID:int, Sampleindex, TestID:int"); this.InitVars(); }
            internal PermeabilityTestsDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class PermeabilityCHDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// h, Q, Time and Temp are doubles, none with a default.
            /// </summary>
            public PermeabilityCHDataTable(bool initExpressions) { InitTable(this, "PermeabilityCH", "ID:int, Sampleindex, TestID:int, h:double, Q:double, Time:double, Temp:double"); this.InitVars(); }
            internal PermeabilityCHDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }

        public partial class PermeabilityFHDataTable : DataTable {
            private DataColumn columnID, columnSampleindex, columnTestID;
            /// <summary>
            /// h1, h2, Vw, Time and Temp are doubles, none with a default.
            /// </summary>
            public PermeabilityFHDataTable(bool initExpressions) { InitTable(this, "PermeabilityFH", "ID:int, Sampleindex, TestID:int, h1:double, h2:double, Vw:double, Time:double, Temp:double"); this.InitVars(); }
            internal PermeabilityFHDataTable(DataTable table) { CopyTable(this, table); }
            public DataColumn IDColumn => this.columnID;
            public DataColumn SampleindexColumn => this.columnSampleindex;
            public DataColumn TestIDColumn => this.columnTestID;
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSampleindex = base.Columns["Sampleindex"];
                this.columnTestID = base.Columns["TestID"];
            }
        }
    }
}
