namespace Rallafen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Dset : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Projects"] != null)) {
                    base.Tables.Add(new ProjectsDataTable(ds.Tables["Projects"]));
                }
                if ((ds.Tables["FieldTests"] != null)) {
                    base.Tables.Add(new FieldTestsDataTable(ds.Tables["FieldTests"]));
                }
                if ((ds.Tables["Soils"] != null)) {
                    base.Tables.Add(new SoilsDataTable(ds.Tables["Soils"]));
                }
                if ((ds.Tables["BHLayers"] != null)) {
                    base.Tables.Add(new BHLayersDataTable(ds.Tables["BHLayers"]));
                }
                if ((ds.Tables["SoilsCat"] != null)) {
                    base.Tables.Add(new SoilsCatDataTable(ds.Tables["SoilsCat"]));
                }
                if ((ds.Tables["SavedSoils"] != null)) {
                    base.Tables.Add(new SavedSoilsDataTable(ds.Tables["SavedSoils"]));
                }
                if ((ds.Tables["FieldSamples"] != null)) {
                    base.Tables.Add(new FieldSamplesDataTable(ds.Tables["FieldSamples"]));
                }
                if ((ds.Tables["BHData"] != null)) {
                    base.Tables.Add(new BHDataDataTable(ds.Tables["BHData"]));
                }
                if ((ds.Tables["BHDrill"] != null)) {
                    base.Tables.Add(new BHDrillDataTable(ds.Tables["BHDrill"]));
                }
                if ((ds.Tables["BHCasing"] != null)) {
                    base.Tables.Add(new BHCasingDataTable(ds.Tables["BHCasing"]));
                }
                if ((ds.Tables["BHAttach"] != null)) {
                    base.Tables.Add(new BHAttachDataTable(ds.Tables["BHAttach"]));
                }
                if ((ds.Tables["SelectedInsituTest"] != null)) {
                    base.Tables.Add(new SelectedInsituTestDataTable(ds.Tables["SelectedInsituTest"]));
                }
                if ((ds.Tables["SPTData"] != null)) {
                    base.Tables.Add(new SPTDataDataTable(ds.Tables["SPTData"]));
                }
                if ((ds.Tables["SPTTable"] != null)) {
                    base.Tables.Add(new SPTTableDataTable(ds.Tables["SPTTable"]));
                }
                if ((ds.Tables["General"] != null)) {
                    base.Tables.Add(new GeneralDataTable(ds.Tables["General"]));
                }
                if ((ds.Tables["Boreholes"] != null)) {
                    base.Tables.Add(new BoreholesDataTable(ds.Tables["Boreholes"]));
                }
                if ((ds.Tables["Layers"] != null)) {
                    base.Tables.Add(new LayersDataTable(ds.Tables["Layers"]));
                }
                if ((ds.Tables["SPT"] != null)) {
                    base.Tables.Add(new SPTDataTable(ds.Tables["SPT"]));
                }
                if ((ds.Tables["Correlations"] != null)) {
                    base.Tables.Add(new CorrelationsDataTable(ds.Tables["Correlations"]));
                }
                if ((ds.Tables["Parameters"] != null)) {
                    base.Tables.Add(new ParametersDataTable(ds.Tables["Parameters"]));
                }
                if ((ds.Tables["DepthCorrelation"] != null)) {
                    base.Tables.Add(new DepthCorrelationDataTable(ds.Tables["DepthCorrelation"]));
                }
                if ((ds.Tables["DepthCorrelationReport"] != null)) {
                    base.Tables.Add(new DepthCorrelationReportDataTable(ds.Tables["DepthCorrelationReport"]));
                }
                if ((ds.Tables["SelectedSPT"] != null)) {
                    base.Tables.Add(new SelectedSPTDataTable(ds.Tables["SelectedSPT"]));
                }
                if ((ds.Tables["CPTTable"] != null)) {
                    base.Tables.Add(new CPTTableDataTable(ds.Tables["CPTTable"]));
                }
                if ((ds.Tables["CPTData"] != null)) {
                    base.Tables.Add(new CPTDataDataTable(ds.Tables["CPTData"]));
                }
                if ((ds.Tables["DCPTable"] != null)) {
                    base.Tables.Add(new DCPTableDataTable(ds.Tables["DCPTable"]));
                }
                if ((ds.Tables["DCPData"] != null)) {
                    base.Tables.Add(new DCPDataDataTable(ds.Tables["DCPData"]));
                }
                if ((ds.Tables["CPTUnitWeight"] != null)) {
                    base.Tables.Add(new CPTUnitWeightDataTable(ds.Tables["CPTUnitWeight"]));
                }
                if ((ds.Tables["CPTBearing"] != null)) {
                    base.Tables.Add(new CPTBearingDataTable(ds.Tables["CPTBearing"]));
                }
                if ((ds.Tables["CPTSettlement"] != null)) {
                    base.Tables.Add(new CPTSettlementDataTable(ds.Tables["CPTSettlement"]));
                }
                if ((ds.Tables["Nc"] != null)) {
                    base.Tables.Add(new NcDataTable(ds.Tables["Nc"]));
                }
                if ((ds.Tables["Nq"] != null)) {
                    base.Tables.Add(new NqDataTable(ds.Tables["Nq"]));
                }
                if ((ds.Tables["Ngamma"] != null)) {
                    base.Tables.Add(new NgammaDataTable(ds.Tables["Ngamma"]));
                }
                if ((ds.Tables["Shape"] != null)) {
                    base.Tables.Add(new ShapeDataTable(ds.Tables["Shape"]));
                }
                if ((ds.Tables["Depth"] != null)) {
                    base.Tables.Add(new DepthDataTable(ds.Tables["Depth"]));
                }
                if ((ds.Tables["stressdepth"] != null)) {
                    base.Tables.Add(new stressdepthDataTable(ds.Tables["stressdepth"]));
                }
                if ((ds.Tables["consolidationstress"] != null)) {
                    base.Tables.Add(new consolidationstressDataTable(ds.Tables["consolidationstress"]));
                }
                if ((ds.Tables["waterrise"] != null)) {
                    base.Tables.Add(new waterriseDataTable(ds.Tables["waterrise"]));
                }
                if ((ds.Tables["elasticsettlemethod"] != null)) {
                    base.Tables.Add(new elasticsettlemethodDataTable(ds.Tables["elasticsettlemethod"]));
                }
                if ((ds.Tables["avgparams"] != null)) {
                    base.Tables.Add(new avgparamsDataTable(ds.Tables["avgparams"]));
                }
                if ((ds.Tables["boussinesq"] != null)) {
                    base.Tables.Add(new boussinesqDataTable(ds.Tables["boussinesq"]));
                }
                if ((ds.Tables["avgwester"] != null)) {
                    base.Tables.Add(new avgwesterDataTable(ds.Tables["avgwester"]));
                }
                if ((ds.Tables["avgslope21"] != null)) {
                    base.Tables.Add(new avgslope21DataTable(ds.Tables["avgslope21"]));
                }
                if ((ds.Tables["Inclination"] != null)) {
                    base.Tables.Add(new InclinationDataTable(ds.Tables["Inclination"]));
                }
                if ((ds.Tables["graphreport"] != null)) {
                    base.Tables.Add(new graphreportDataTable(ds.Tables["graphreport"]));
                }
                if ((ds.Tables["General1"] != null)) {
                    base.Tables.Add(new General1DataTable(ds.Tables["General1"]));
                }
                if ((ds.Tables["info"] != null)) {
                    base.Tables.Add(new infoDataTable(ds.Tables["info"]));
                }
                if ((ds.Tables["layers"] != null)) {
                    base.Tables.Add(new layersDataTable(ds.Tables["layers"]));
                }
                if ((ds.Tables["LabSamples"] != null)) {
                    base.Tables.Add(new LabSamplesDataTable(ds.Tables["LabSamples"]));
                }
                if ((ds.Tables["LabParticleTests"] != null)) {
                    base.Tables.Add(new LabParticleTestsDataTable(ds.Tables["LabParticleTests"]));
                }
                if ((ds.Tables["LabParticleSieves"] != null)) {
                    base.Tables.Add(new LabParticleSievesDataTable(ds.Tables["LabParticleSieves"]));
                }
                if ((ds.Tables["LabParticleHydrometer"] != null)) {
                    base.Tables.Add(new LabParticleHydrometerDataTable(ds.Tables["LabParticleHydrometer"]));
                }
                if ((ds.Tables["LabParticleHydro152h"] != null)) {
                    base.Tables.Add(new LabParticleHydro152hDataTable(ds.Tables["LabParticleHydro152h"]));
                }
                if ((ds.Tables["LabParticleResults"] != null)) {
                    base.Tables.Add(new LabParticleResultsDataTable(ds.Tables["LabParticleResults"]));
                }
                if ((ds.Tables["SelectedLabParticle"] != null)) {
                    base.Tables.Add(new SelectedLabParticleDataTable(ds.Tables["SelectedLabParticle"]));
                }
                if ((ds.Tables["ConsistencyTests"] != null)) {
                    base.Tables.Add(new ConsistencyTestsDataTable(ds.Tables["ConsistencyTests"]));
                }
                if ((ds.Tables["ConsistencyWaterC"] != null)) {
                    base.Tables.Add(new ConsistencyWaterCDataTable(ds.Tables["ConsistencyWaterC"]));
                }
                if ((ds.Tables["ConsistencyPL"] != null)) {
                    base.Tables.Add(new ConsistencyPLDataTable(ds.Tables["ConsistencyPL"]));
                }
                if ((ds.Tables["ConsistencyLL"] != null)) {
                    base.Tables.Add(new ConsistencyLLDataTable(ds.Tables["ConsistencyLL"]));
                }
                if ((ds.Tables["ConsistencyLLFall"] != null)) {
                    base.Tables.Add(new ConsistencyLLFallDataTable(ds.Tables["ConsistencyLLFall"]));
                }
                if ((ds.Tables["LLChart"] != null)) {
                    base.Tables.Add(new LLChartDataTable(ds.Tables["LLChart"]));
                }
                if ((ds.Tables["LLChartPoints"] != null)) {
                    base.Tables.Add(new LLChartPointsDataTable(ds.Tables["LLChartPoints"]));
                }
                if ((ds.Tables["LLChartClass"] != null)) {
                    base.Tables.Add(new LLChartClassDataTable(ds.Tables["LLChartClass"]));
                }
                if ((ds.Tables["CompactionTests"] != null)) {
                    base.Tables.Add(new CompactionTestsDataTable(ds.Tables["CompactionTests"]));
                }
                if ((ds.Tables["CompactionMeasure"] != null)) {
                    base.Tables.Add(new CompactionMeasureDataTable(ds.Tables["CompactionMeasure"]));
                }
                if ((ds.Tables["CompMeasurePoints"] != null)) {
                    base.Tables.Add(new CompMeasurePointsDataTable(ds.Tables["CompMeasurePoints"]));
                }
                if ((ds.Tables["PermeabilityTests"] != null)) {
                    base.Tables.Add(new PermeabilityTestsDataTable(ds.Tables["PermeabilityTests"]));
                }
                if ((ds.Tables["PermeabilityCH"] != null)) {
                    base.Tables.Add(new PermeabilityCHDataTable(ds.Tables["PermeabilityCH"]));
                }
                if ((ds.Tables["PermeabilityFH"] != null)) {
                    base.Tables.Add(new PermeabilityFHDataTable(ds.Tables["PermeabilityFH"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
    }
}
