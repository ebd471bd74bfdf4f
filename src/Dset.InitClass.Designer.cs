namespace Rallafen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Dset : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Dset";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Dset.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableProjects = new ProjectsDataTable();
            base.Tables.Add(this.tableProjects);
            this.tableFieldTests = new FieldTestsDataTable();
            base.Tables.Add(this.tableFieldTests);
            this.tableSoils = new SoilsDataTable();
            base.Tables.Add(this.tableSoils);
            this.tableBHLayers = new BHLayersDataTable();
            base.Tables.Add(this.tableBHLayers);
            this.tableSoilsCat = new SoilsCatDataTable();
            base.Tables.Add(this.tableSoilsCat);
            this.tableSavedSoils = new SavedSoilsDataTable();
            base.Tables.Add(this.tableSavedSoils);
            this.tableFieldSamples = new FieldSamplesDataTable();
            base.Tables.Add(this.tableFieldSamples);
            this.tableBHData = new BHDataDataTable();
            base.Tables.Add(this.tableBHData);
            this.tableBHDrill = new BHDrillDataTable();
            base.Tables.Add(this.tableBHDrill);
            this.tableBHCasing = new BHCasingDataTable();
            base.Tables.Add(this.tableBHCasing);
            this.tableBHAttach = new BHAttachDataTable();
            base.Tables.Add(this.tableBHAttach);
            this.tableSelectedInsituTest = new SelectedInsituTestDataTable();
            base.Tables.Add(this.tableSelectedInsituTest);
            this.tableSPTData = new SPTDataDataTable();
            base.Tables.Add(this.tableSPTData);
            this.tableSPTTable = new SPTTableDataTable(false);
            base.Tables.Add(this.tableSPTTable);
            this.tableGeneral = new GeneralDataTable();
            base.Tables.Add(this.tableGeneral);
            this.tableBoreholes = new BoreholesDataTable(false);
            base.Tables.Add(this.tableBoreholes);
            this.tableLayers = new LayersDataTable();
            base.Tables.Add(this.tableLayers);
            this.tableSPT = new SPTDataTable(false);
            base.Tables.Add(this.tableSPT);
            this.tableCorrelations = new CorrelationsDataTable(false);
            base.Tables.Add(this.tableCorrelations);
            this.tableParameters = new ParametersDataTable(false);
            base.Tables.Add(this.tableParameters);
            this.tableDepthCorrelation = new DepthCorrelationDataTable();
            base.Tables.Add(this.tableDepthCorrelation);
            this.tableDepthCorrelationReport = new DepthCorrelationReportDataTable();
            base.Tables.Add(this.tableDepthCorrelationReport);
            this.tableSelectedSPT = new SelectedSPTDataTable();
            base.Tables.Add(this.tableSelectedSPT);
            this.tableCPTTable = new CPTTableDataTable(false);
            base.Tables.Add(this.tableCPTTable);
            this.tableCPTData = new CPTDataDataTable();
            base.Tables.Add(this.tableCPTData);
            this.tableDCPTable = new DCPTableDataTable();
            base.Tables.Add(this.tableDCPTable);
            this.tableDCPData = new DCPDataDataTable();
            base.Tables.Add(this.tableDCPData);
            this.tableCPTUnitWeight = new CPTUnitWeightDataTable();
            base.Tables.Add(this.tableCPTUnitWeight);
            this.tableCPTBearing = new CPTBearingDataTable();
            base.Tables.Add(this.tableCPTBearing);
            this.tableCPTSettlement = new CPTSettlementDataTable();
            base.Tables.Add(this.tableCPTSettlement);
            this.tableNc = new NcDataTable();
            base.Tables.Add(this.tableNc);
            this.tableNq = new NqDataTable();
            base.Tables.Add(this.tableNq);
            this.tableNgamma = new NgammaDataTable();
            base.Tables.Add(this.tableNgamma);
            this.tableShape = new ShapeDataTable();
            base.Tables.Add(this.tableShape);
            this.tableDepth = new DepthDataTable();
            base.Tables.Add(this.tableDepth);
            this.tablestressdepth = new stressdepthDataTable();
            base.Tables.Add(this.tablestressdepth);
            this.tableconsolidationstress = new consolidationstressDataTable();
            base.Tables.Add(this.tableconsolidationstress);
            this.tablewaterrise = new waterriseDataTable();
            base.Tables.Add(this.tablewaterrise);
            this.tableelasticsettlemethod = new elasticsettlemethodDataTable();
            base.Tables.Add(this.tableelasticsettlemethod);
            this.tableavgparams = new avgparamsDataTable();
            base.Tables.Add(this.tableavgparams);
            this.tableboussinesq = new boussinesqDataTable();
            base.Tables.Add(this.tableboussinesq);
            this.tableavgwester = new avgwesterDataTable();
            base.Tables.Add(this.tableavgwester);
            this.tableavgslope21 = new avgslope21DataTable();
            base.Tables.Add(this.tableavgslope21);
            this.tableInclination = new InclinationDataTable();
            base.Tables.Add(this.tableInclination);
            this.tablegraphreport = new graphreportDataTable();
            base.Tables.Add(this.tablegraphreport);
            this.tableGeneral1 = new General1DataTable();
            base.Tables.Add(this.tableGeneral1);
            this.tableinfo = new infoDataTable(false);
            base.Tables.Add(this.tableinfo);
            this.tablelayers = new layersDataTable();
            base.Tables.Add(this.tablelayers);
            this.tableLabSamples = new LabSamplesDataTable();
            base.Tables.Add(this.tableLabSamples);
            this.tableLabParticleTests = new LabParticleTestsDataTable(false);
            base.Tables.Add(this.tableLabParticleTests);
            this.tableLabParticleSieves = new LabParticleSievesDataTable(false);
            base.Tables.Add(this.tableLabParticleSieves);
            this.tableLabParticleHydrometer = new LabParticleHydrometerDataTable();
            base.Tables.Add(this.tableLabParticleHydrometer);
            this.tableLabParticleHydro152h = new LabParticleHydro152hDataTable(false);
            base.Tables.Add(this.tableLabParticleHydro152h);
            this.tableLabParticleResults = new LabParticleResultsDataTable();
            base.Tables.Add(this.tableLabParticleResults);
            this.tableSelectedLabParticle = new SelectedLabParticleDataTable();
            base.Tables.Add(this.tableSelectedLabParticle);
            this.tableConsistencyTests = new ConsistencyTestsDataTable(false);
            base.Tables.Add(this.tableConsistencyTests);
            this.tableConsistencyWaterC = new ConsistencyWaterCDataTable(false);
            base.Tables.Add(this.tableConsistencyWaterC);
            this.tableConsistencyPL = new ConsistencyPLDataTable(false);
            base.Tables.Add(this.tableConsistencyPL);
            this.tableConsistencyLL = new ConsistencyLLDataTable(false);
            base.Tables.Add(this.tableConsistencyLL);
            this.tableConsistencyLLFall = new ConsistencyLLFallDataTable(false);
            base.Tables.Add(this.tableConsistencyLLFall);
            this.tableLLChart = new LLChartDataTable();
            base.Tables.Add(this.tableLLChart);
            this.tableLLChartPoints = new LLChartPointsDataTable();
            base.Tables.Add(this.tableLLChartPoints);
            this.tableLLChartClass = new LLChartClassDataTable();
            base.Tables.Add(this.tableLLChartClass);
            this.tableCompactionTests = new CompactionTestsDataTable(false);
            base.Tables.Add(this.tableCompactionTests);
            this.tableCompactionMeasure = new CompactionMeasureDataTable(false);
            base.Tables.Add(this.tableCompactionMeasure);
            this.tableCompMeasurePoints = new CompMeasurePointsDataTable();
            base.Tables.Add(this.tableCompMeasurePoints);
            this.tablePermeabilityTests = new PermeabilityTestsDataTable(false);
            base.Tables.Add(this.tablePermeabilityTests);
            this.tablePermeabilityCH = new PermeabilityCHDataTable(false);
            base.Tables.Add(this.tablePermeabilityCH);
            this.tablePermeabilityFH = new PermeabilityFHDataTable(false);
            base.Tables.Add(this.tablePermeabilityFH);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_FieldTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn});
            this.tableFieldTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SoilsCat_Soils", new global::System.Data.DataColumn[] {
                        this.tableSoilsCat.CatColumn}, new global::System.Data.DataColumn[] {
                        this.tableSoils.CatColumn});
            this.tableSoils.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FieldTests_BHLayers", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHLayers.IDColumn,
                        this.tableBHLayers.TypeColumn,
                        this.tableBHLayers.NameColumn});
            this.tableBHLayers.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_SavedSoils", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSavedSoils.IDColumn});
            this.tableSavedSoils.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_FieldSamples", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldSamples.IDColumn});
            this.tableFieldSamples.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_FieldSamples", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldSamples.IDColumn,
                        this.tableFieldSamples.TypeColumn,
                        this.tableFieldSamples.FieldtestnameColumn});
            this.tableFieldSamples.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_BHData", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHData.IDColumn,
                        this.tableBHData.TypeColumn,
                        this.tableBHData.FieldtestnameColumn});
            this.tableBHData.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_BHDrill", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHDrill.IDColumn,
                        this.tableBHDrill.TypeColumn,
                        this.tableBHDrill.FieldtestnameColumn});
            this.tableBHDrill.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_BHCasing", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHCasing.IDColumn,
                        this.tableBHCasing.TypeColumn,
                        this.tableBHCasing.FieldtestnameColumn});
            this.tableBHCasing.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_BHAttach", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHAttach.IDColumn,
                        this.tableBHAttach.TypeColumn,
                        this.tableBHAttach.FieldtestnameColumn});
            this.tableBHAttach.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_SPTData", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableSPTData.IDColumn,
                        this.tableSPTData.TypeColumn,
                        this.tableSPTData.FieldtestnameColumn});
            this.tableSPTData.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_SPTTable", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableSPTTable.IDColumn,
                        this.tableSPTTable.TypeColumn,
                        this.tableSPTTable.FieldtestnameColumn});
            this.tableSPTTable.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_General", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGeneral.IDColumn});
            this.tableGeneral.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_General_Boreholes", new global::System.Data.DataColumn[] {
                        this.tableGeneral.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn});
            this.tableBoreholes.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_Boreholes", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn});
            this.tableBoreholes.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_Boreholes", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.TypeColumn,
                        this.tableBoreholes.BHColumn});
            this.tableBoreholes.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Boreholes_Layers", new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.BHColumn}, new global::System.Data.DataColumn[] {
                        this.tableLayers.IDColumn,
                        this.tableLayers.BHColumn});
            this.tableLayers.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Boreholes_SPT", new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.BHColumn}, new global::System.Data.DataColumn[] {
                        this.tableSPT.IDColumn,
                        this.tableSPT.BHColumn});
            this.tableSPT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Boreholes_Correlations", new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.BHColumn}, new global::System.Data.DataColumn[] {
                        this.tableCorrelations.IDColumn,
                        this.tableCorrelations.BHColumn});
            this.tableCorrelations.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Boreholes_Parameters", new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.BHColumn}, new global::System.Data.DataColumn[] {
                        this.tableParameters.IDColumn,
                        this.tableParameters.BHColumn});
            this.tableParameters.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_CPTTable", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTTable.IDColumn,
                        this.tableCPTTable.TypeColumn,
                        this.tableCPTTable.FieldtestnameColumn});
            this.tableCPTTable.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_CPTData", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTData.IDColumn,
                        this.tableCPTData.TypeColumn,
                        this.tableCPTData.FieldtestnameColumn});
            this.tableCPTData.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_DCPTable", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDCPTable.IDColumn,
                        this.tableDCPTable.TypeColumn,
                        this.tableDCPTable.FieldtestnameColumn});
            this.tableDCPTable.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_DCPData", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDCPData.IDColumn,
                        this.tableDCPData.TypeColumn,
                        this.tableDCPData.FieldtestnameColumn});
            this.tableDCPData.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_CPTUnitWeight", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTUnitWeight.IDColumn,
                        this.tableCPTUnitWeight.TypeColumn,
                        this.tableCPTUnitWeight.FieldtestnameColumn});
            this.tableCPTUnitWeight.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_CPTBearing", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTBearing.IDColumn,
                        this.tableCPTBearing.TypeColumn,
                        this.tableCPTBearing.FieldtestnameColumn});
            this.tableCPTBearing.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_FieldTests_CPTSettlement", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTSettlement.IDColumn,
                        this.tableCPTSettlement.TypeColumn,
                        this.tableCPTSettlement.FieldtestnameColumn});
            this.tableCPTSettlement.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("General_info", new global::System.Data.DataColumn[] {
                        this.tableGeneral1.projectColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfo.projectColumn});
            this.tableinfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_info_layers", new global::System.Data.DataColumn[] {
                        this.tableinfo.HelpColumn}, new global::System.Data.DataColumn[] {
                        this.tablelayers.HelpColumn});
            this.tablelayers.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_General_layers", new global::System.Data.DataColumn[] {
                        this.tableGeneral1.projectColumn}, new global::System.Data.DataColumn[] {
                        this.tablelayers.projectColumn});
            this.tablelayers.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LabSamples", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn});
            this.tableLabSamples.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LabParticleTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn});
            this.tableLabParticleTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_LabParticleTests", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn});
            this.tableLabParticleTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_LabParticleSives", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleSieves.IDColumn,
                        this.tableLabParticleSieves.SampleindexColumn});
            this.tableLabParticleSieves.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabParticleTests_LabParticleSives", new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn,
                        this.tableLabParticleTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleSieves.IDColumn,
                        this.tableLabParticleSieves.SampleindexColumn,
                        this.tableLabParticleSieves.TestIDColumn});
            this.tableLabParticleSieves.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LabParticleSives", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleSieves.IDColumn});
            this.tableLabParticleSieves.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LabParticleHydrometer", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydrometer.IDColumn});
            this.tableLabParticleHydrometer.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabParticleTests_LabParticleHydrometer", new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn,
                        this.tableLabParticleTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydrometer.IDColumn,
                        this.tableLabParticleHydrometer.SampleindexColumn,
                        this.tableLabParticleHydrometer.TestIDColumn});
            this.tableLabParticleHydrometer.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_LabParticleHydrometer", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydrometer.IDColumn,
                        this.tableLabParticleHydrometer.SampleindexColumn});
            this.tableLabParticleHydrometer.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LabParticleHydro152h", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydro152h.IDColumn});
            this.tableLabParticleHydro152h.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_LabParticleHydro152h", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydro152h.IDColumn,
                        this.tableLabParticleHydro152h.SampleindexColumn});
            this.tableLabParticleHydro152h.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabParticleTests_LabParticleHydro152h", new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn,
                        this.tableLabParticleTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydro152h.IDColumn,
                        this.tableLabParticleHydro152h.SampleindexColumn,
                        this.tableLabParticleHydro152h.TestIDColumn});
            this.tableLabParticleHydro152h.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LabParticleResults", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleResults.IDColumn});
            this.tableLabParticleResults.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_LabParticleResults", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleResults.IDColumn,
                        this.tableLabParticleResults.SampleindexColumn});
            this.tableLabParticleResults.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabParticleTests_LabParticleResults", new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn,
                        this.tableLabParticleTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleResults.IDColumn,
                        this.tableLabParticleResults.SampleindexColumn,
                        this.tableLabParticleResults.TestIDColumn});
            this.tableLabParticleResults.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_ConsistencyTests", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn});
            this.tableConsistencyTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_ConsistencyTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn});
            this.tableConsistencyTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_ConsistencyWaterC", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyWaterC.IDColumn});
            this.tableConsistencyWaterC.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_ConsistencyWaterC", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyWaterC.IDColumn,
                        this.tableConsistencyWaterC.SampleindexColumn});
            this.tableConsistencyWaterC.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ConsistencyTests_ConsistencyWaterC", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyWaterC.IDColumn,
                        this.tableConsistencyWaterC.SampleindexColumn,
                        this.tableConsistencyWaterC.TestIDColumn});
            this.tableConsistencyWaterC.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_ConsistencyPL", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyPL.IDColumn});
            this.tableConsistencyPL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_ConsistencyPL", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyPL.IDColumn,
                        this.tableConsistencyPL.SampleindexColumn});
            this.tableConsistencyPL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ConsistencyTests_ConsistencyPL", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyPL.IDColumn,
                        this.tableConsistencyPL.SampleindexColumn,
                        this.tableConsistencyPL.TestIDColumn});
            this.tableConsistencyPL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ConsistencyTests_ConsistencyLL", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLL.IDColumn,
                        this.tableConsistencyLL.SampleindexColumn,
                        this.tableConsistencyLL.TestIDColumn});
            this.tableConsistencyLL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_ConsistencyLL", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLL.IDColumn,
                        this.tableConsistencyLL.SampleindexColumn});
            this.tableConsistencyLL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_ConsistencyLL", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLL.IDColumn});
            this.tableConsistencyLL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ConsistencyTests_ConsistencyLLFall", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLLFall.IDColumn,
                        this.tableConsistencyLLFall.SampleindexColumn,
                        this.tableConsistencyLLFall.TestIDColumn});
            this.tableConsistencyLLFall.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_ConsistencyLLFall", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLLFall.IDColumn,
                        this.tableConsistencyLLFall.SampleindexColumn});
            this.tableConsistencyLLFall.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_ConsistencyLLFall", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLLFall.IDColumn});
            this.tableConsistencyLLFall.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LLChart", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChart.IDColumn});
            this.tableLLChart.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_LLChart", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChart.IDColumn,
                        this.tableLLChart.SampleindexColumn});
            this.tableLLChart.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ConsistencyTests_LLChart", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChart.IDColumn,
                        this.tableLLChart.SampleindexColumn,
                        this.tableLLChart.TestIDColumn});
            this.tableLLChart.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LLChartPoints", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartPoints.IDColumn});
            this.tableLLChartPoints.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_LLChartPoints", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartPoints.IDColumn,
                        this.tableLLChartPoints.SampleindexColumn});
            this.tableLLChartPoints.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ConsistencyTests_LLChartPoints", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartPoints.IDColumn,
                        this.tableLLChartPoints.SampleindexColumn,
                        this.tableLLChartPoints.TestIDColumn});
            this.tableLLChartPoints.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ConsistencyTests_LLChartClass", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartClass.IDColumn,
                        this.tableLLChartClass.SampleindexColumn,
                        this.tableLLChartClass.TestIDColumn});
            this.tableLLChartClass.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_LLChartClass", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartClass.IDColumn,
                        this.tableLLChartClass.SampleindexColumn});
            this.tableLLChartClass.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_LLChartClass", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartClass.IDColumn});
            this.tableLLChartClass.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_CompactionTests", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionTests.IDColumn,
                        this.tableCompactionTests.SampleindexColumn});
            this.tableCompactionTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_CompactionTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionTests.IDColumn});
            this.tableCompactionTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_CompactionTests_CompactionMeasure", new global::System.Data.DataColumn[] {
                        this.tableCompactionTests.IDColumn,
                        this.tableCompactionTests.SampleindexColumn,
                        this.tableCompactionTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionMeasure.IDColumn,
                        this.tableCompactionMeasure.SampleindexColumn,
                        this.tableCompactionMeasure.TestIDColumn});
            this.tableCompactionMeasure.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_CompactionMeasure", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionMeasure.IDColumn,
                        this.tableCompactionMeasure.SampleindexColumn});
            this.tableCompactionMeasure.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_CompactionMeasure", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionMeasure.IDColumn});
            this.tableCompactionMeasure.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_CompMeasurePoints", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompMeasurePoints.IDColumn});
            this.tableCompMeasurePoints.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_CompMeasurePoints", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompMeasurePoints.IDColumn,
                        this.tableCompMeasurePoints.SampleindexColumn});
            this.tableCompMeasurePoints.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_CompactionTests_CompMeasurePoints", new global::System.Data.DataColumn[] {
                        this.tableCompactionTests.IDColumn,
                        this.tableCompactionTests.SampleindexColumn,
                        this.tableCompactionTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompMeasurePoints.IDColumn,
                        this.tableCompMeasurePoints.SampleindexColumn,
                        this.tableCompMeasurePoints.TestIDColumn});
            this.tableCompMeasurePoints.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_PermeabilityTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityTests.IDColumn});
            this.tablePermeabilityTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_PermeabilityTests", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityTests.IDColumn,
                        this.tablePermeabilityTests.SampleindexColumn});
            this.tablePermeabilityTests.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_PermeabilityTests_PermeabilityCH", new global::System.Data.DataColumn[] {
                        this.tablePermeabilityTests.IDColumn,
                        this.tablePermeabilityTests.SampleindexColumn,
                        this.tablePermeabilityTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityCH.IDColumn,
                        this.tablePermeabilityCH.SampleindexColumn,
                        this.tablePermeabilityCH.TestIDColumn});
            this.tablePermeabilityCH.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_PermeabilityCH", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityCH.IDColumn,
                        this.tablePermeabilityCH.SampleindexColumn});
            this.tablePermeabilityCH.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_PermeabilityCH", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityCH.IDColumn});
            this.tablePermeabilityCH.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Projects_PermeabilityFH", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityFH.IDColumn});
            this.tablePermeabilityFH.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LabSamples_PermeabilityFH", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityFH.IDColumn,
                        this.tablePermeabilityFH.SampleindexColumn});
            this.tablePermeabilityFH.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_PermeabilityTests_PermeabilityFH", new global::System.Data.DataColumn[] {
                        this.tablePermeabilityTests.IDColumn,
                        this.tablePermeabilityTests.SampleindexColumn,
                        this.tablePermeabilityTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityFH.IDColumn,
                        this.tablePermeabilityFH.SampleindexColumn,
                        this.tablePermeabilityFH.TestIDColumn});
            this.tablePermeabilityFH.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFK_Projects_FieldTests = new global::System.Data.DataRelation("FK_Projects_FieldTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_FieldTests);
            this.relationFK_SoilsCat_Soils = new global::System.Data.DataRelation("FK_SoilsCat_Soils", new global::System.Data.DataColumn[] {
                        this.tableSoilsCat.CatColumn}, new global::System.Data.DataColumn[] {
                        this.tableSoils.CatColumn}, false);
            base.Relations.Add(this.relationFK_SoilsCat_Soils);
            this.relationFieldTests_BHLayers = new global::System.Data.DataRelation("FieldTests_BHLayers", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHLayers.IDColumn,
                        this.tableBHLayers.TypeColumn,
                        this.tableBHLayers.NameColumn}, false);
            base.Relations.Add(this.relationFieldTests_BHLayers);
            this.relationFK_Projects_SavedSoils = new global::System.Data.DataRelation("FK_Projects_SavedSoils", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSavedSoils.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_SavedSoils);
            this.relationFK_Projects_FieldSamples = new global::System.Data.DataRelation("FK_Projects_FieldSamples", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldSamples.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_FieldSamples);
            this.relationFK_FieldTests_FieldSamples = new global::System.Data.DataRelation("FK_FieldTests_FieldSamples", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldSamples.IDColumn,
                        this.tableFieldSamples.TypeColumn,
                        this.tableFieldSamples.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_FieldSamples);
            this.relationFK_FieldTests_BHData = new global::System.Data.DataRelation("FK_FieldTests_BHData", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHData.IDColumn,
                        this.tableBHData.TypeColumn,
                        this.tableBHData.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_BHData);
            this.relationFK_FieldTests_BHDrill = new global::System.Data.DataRelation("FK_FieldTests_BHDrill", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHDrill.IDColumn,
                        this.tableBHDrill.TypeColumn,
                        this.tableBHDrill.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_BHDrill);
            this.relationFK_FieldTests_BHCasing = new global::System.Data.DataRelation("FK_FieldTests_BHCasing", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHCasing.IDColumn,
                        this.tableBHCasing.TypeColumn,
                        this.tableBHCasing.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_BHCasing);
            this.relationFK_FieldTests_BHAttach = new global::System.Data.DataRelation("FK_FieldTests_BHAttach", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBHAttach.IDColumn,
                        this.tableBHAttach.TypeColumn,
                        this.tableBHAttach.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_BHAttach);
            this.relationFK_FieldTests_SPTData = new global::System.Data.DataRelation("FK_FieldTests_SPTData", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableSPTData.IDColumn,
                        this.tableSPTData.TypeColumn,
                        this.tableSPTData.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_SPTData);
            this.relationFK_FieldTests_SPTTable = new global::System.Data.DataRelation("FK_FieldTests_SPTTable", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableSPTTable.IDColumn,
                        this.tableSPTTable.TypeColumn,
                        this.tableSPTTable.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_SPTTable);
            this.relationFK_Projects_General = new global::System.Data.DataRelation("FK_Projects_General", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGeneral.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_General);
            this.relationFK_General_Boreholes = new global::System.Data.DataRelation("FK_General_Boreholes", new global::System.Data.DataColumn[] {
                        this.tableGeneral.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn}, false);
            base.Relations.Add(this.relationFK_General_Boreholes);
            this.relationFK_Projects_Boreholes = new global::System.Data.DataRelation("FK_Projects_Boreholes", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_Boreholes);
            this.relationFK_FieldTests_Boreholes = new global::System.Data.DataRelation("FK_FieldTests_Boreholes", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.TypeColumn,
                        this.tableBoreholes.BHColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_Boreholes);
            this.relationFK_Boreholes_Layers = new global::System.Data.DataRelation("FK_Boreholes_Layers", new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.BHColumn}, new global::System.Data.DataColumn[] {
                        this.tableLayers.IDColumn,
                        this.tableLayers.BHColumn}, false);
            base.Relations.Add(this.relationFK_Boreholes_Layers);
            this.relationFK_Boreholes_SPT = new global::System.Data.DataRelation("FK_Boreholes_SPT", new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.BHColumn}, new global::System.Data.DataColumn[] {
                        this.tableSPT.IDColumn,
                        this.tableSPT.BHColumn}, false);
            base.Relations.Add(this.relationFK_Boreholes_SPT);
            this.relationFK_Boreholes_Correlations = new global::System.Data.DataRelation("FK_Boreholes_Correlations", new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.BHColumn}, new global::System.Data.DataColumn[] {
                        this.tableCorrelations.IDColumn,
                        this.tableCorrelations.BHColumn}, false);
            base.Relations.Add(this.relationFK_Boreholes_Correlations);
            this.relationBoreholes_Parameters = new global::System.Data.DataRelation("Boreholes_Parameters", new global::System.Data.DataColumn[] {
                        this.tableBoreholes.IDColumn,
                        this.tableBoreholes.BHColumn}, new global::System.Data.DataColumn[] {
                        this.tableParameters.IDColumn,
                        this.tableParameters.BHColumn}, false);
            base.Relations.Add(this.relationBoreholes_Parameters);
            this.relationFK_FieldTests_CPTTable = new global::System.Data.DataRelation("FK_FieldTests_CPTTable", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTTable.IDColumn,
                        this.tableCPTTable.TypeColumn,
                        this.tableCPTTable.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_CPTTable);
            this.relationFK_FieldTests_CPTData = new global::System.Data.DataRelation("FK_FieldTests_CPTData", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTData.IDColumn,
                        this.tableCPTData.TypeColumn,
                        this.tableCPTData.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_CPTData);
            this.relationFK_FieldTests_DCPTable = new global::System.Data.DataRelation("FK_FieldTests_DCPTable", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDCPTable.IDColumn,
                        this.tableDCPTable.TypeColumn,
                        this.tableDCPTable.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_DCPTable);
            this.relationFK_FieldTests_DCPData = new global::System.Data.DataRelation("FK_FieldTests_DCPData", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDCPData.IDColumn,
                        this.tableDCPData.TypeColumn,
                        this.tableDCPData.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_DCPData);
            this.relationFK_FieldTests_CPTUnitWeight = new global::System.Data.DataRelation("FK_FieldTests_CPTUnitWeight", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTUnitWeight.IDColumn,
                        this.tableCPTUnitWeight.TypeColumn,
                        this.tableCPTUnitWeight.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_CPTUnitWeight);
            this.relationFK_FieldTests_CPTBearing = new global::System.Data.DataRelation("FK_FieldTests_CPTBearing", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTBearing.IDColumn,
                        this.tableCPTBearing.TypeColumn,
                        this.tableCPTBearing.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_CPTBearing);
            this.relationFK_FieldTests_CPTSettlement = new global::System.Data.DataRelation("FK_FieldTests_CPTSettlement", new global::System.Data.DataColumn[] {
                        this.tableFieldTests.IDColumn,
                        this.tableFieldTests.TypeColumn,
                        this.tableFieldTests.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTSettlement.IDColumn,
                        this.tableCPTSettlement.TypeColumn,
                        this.tableCPTSettlement.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationFK_FieldTests_CPTSettlement);
            this.relationGeneral_info = new global::System.Data.DataRelation("General_info", new global::System.Data.DataColumn[] {
                        this.tableGeneral1.projectColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfo.projectColumn}, false);
            base.Relations.Add(this.relationGeneral_info);
            this.relationFK_info_layers = new global::System.Data.DataRelation("FK_info_layers", new global::System.Data.DataColumn[] {
                        this.tableinfo.HelpColumn}, new global::System.Data.DataColumn[] {
                        this.tablelayers.HelpColumn}, false);
            base.Relations.Add(this.relationFK_info_layers);
            this.relationFK_General_layers = new global::System.Data.DataRelation("FK_General_layers", new global::System.Data.DataColumn[] {
                        this.tableGeneral1.projectColumn}, new global::System.Data.DataColumn[] {
                        this.tablelayers.projectColumn}, false);
            base.Relations.Add(this.relationFK_General_layers);
            this.relationFK_Projects_LabSamples = new global::System.Data.DataRelation("FK_Projects_LabSamples", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LabSamples);
            this.relationFK_Projects_LabParticleTests = new global::System.Data.DataRelation("FK_Projects_LabParticleTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LabParticleTests);
            this.relationFK_LabSamples_LabParticleTests = new global::System.Data.DataRelation("FK_LabSamples_LabParticleTests", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_LabParticleTests);
            this.relationFK_LabSamples_LabParticleSives = new global::System.Data.DataRelation("FK_LabSamples_LabParticleSives", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleSieves.IDColumn,
                        this.tableLabParticleSieves.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_LabParticleSives);
            this.relationFK_LabParticleTests_LabParticleSives = new global::System.Data.DataRelation("FK_LabParticleTests_LabParticleSives", new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn,
                        this.tableLabParticleTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleSieves.IDColumn,
                        this.tableLabParticleSieves.SampleindexColumn,
                        this.tableLabParticleSieves.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_LabParticleTests_LabParticleSives);
            this.relationFK_Projects_LabParticleSives = new global::System.Data.DataRelation("FK_Projects_LabParticleSives", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleSieves.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LabParticleSives);
            this.relationFK_Projects_LabParticleHydrometer = new global::System.Data.DataRelation("FK_Projects_LabParticleHydrometer", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydrometer.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LabParticleHydrometer);
            this.relationFK_LabParticleTests_LabParticleHydrometer = new global::System.Data.DataRelation("FK_LabParticleTests_LabParticleHydrometer", new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn,
                        this.tableLabParticleTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydrometer.IDColumn,
                        this.tableLabParticleHydrometer.SampleindexColumn,
                        this.tableLabParticleHydrometer.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_LabParticleTests_LabParticleHydrometer);
            this.relationFK_LabSamples_LabParticleHydrometer = new global::System.Data.DataRelation("FK_LabSamples_LabParticleHydrometer", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydrometer.IDColumn,
                        this.tableLabParticleHydrometer.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_LabParticleHydrometer);
            this.relationFK_Projects_LabParticleHydro152h = new global::System.Data.DataRelation("FK_Projects_LabParticleHydro152h", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydro152h.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LabParticleHydro152h);
            this.relationFK_LabSamples_LabParticleHydro152h = new global::System.Data.DataRelation("FK_LabSamples_LabParticleHydro152h", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydro152h.IDColumn,
                        this.tableLabParticleHydro152h.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_LabParticleHydro152h);
            this.relationFK_LabParticleTests_LabParticleHydro152h = new global::System.Data.DataRelation("FK_LabParticleTests_LabParticleHydro152h", new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn,
                        this.tableLabParticleTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleHydro152h.IDColumn,
                        this.tableLabParticleHydro152h.SampleindexColumn,
                        this.tableLabParticleHydro152h.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_LabParticleTests_LabParticleHydro152h);
            this.relationFK_Projects_LabParticleResults = new global::System.Data.DataRelation("FK_Projects_LabParticleResults", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleResults.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LabParticleResults);
            this.relationFK_LabSamples_LabParticleResults = new global::System.Data.DataRelation("FK_LabSamples_LabParticleResults", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleResults.IDColumn,
                        this.tableLabParticleResults.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_LabParticleResults);
            this.relationFK_LabParticleTests_LabParticleResults = new global::System.Data.DataRelation("FK_LabParticleTests_LabParticleResults", new global::System.Data.DataColumn[] {
                        this.tableLabParticleTests.IDColumn,
                        this.tableLabParticleTests.SampleindexColumn,
                        this.tableLabParticleTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLabParticleResults.IDColumn,
                        this.tableLabParticleResults.SampleindexColumn,
                        this.tableLabParticleResults.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_LabParticleTests_LabParticleResults);
            this.relationFK_LabSamples_ConsistencyTests = new global::System.Data.DataRelation("FK_LabSamples_ConsistencyTests", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_ConsistencyTests);
            this.relationFK_Projects_ConsistencyTests = new global::System.Data.DataRelation("FK_Projects_ConsistencyTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_ConsistencyTests);
            this.relationFK_Projects_ConsistencyWaterC = new global::System.Data.DataRelation("FK_Projects_ConsistencyWaterC", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyWaterC.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_ConsistencyWaterC);
            this.relationFK_LabSamples_ConsistencyWaterC = new global::System.Data.DataRelation("FK_LabSamples_ConsistencyWaterC", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyWaterC.IDColumn,
                        this.tableConsistencyWaterC.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_ConsistencyWaterC);
            this.relationFK_ConsistencyTests_ConsistencyWaterC = new global::System.Data.DataRelation("FK_ConsistencyTests_ConsistencyWaterC", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyWaterC.IDColumn,
                        this.tableConsistencyWaterC.SampleindexColumn,
                        this.tableConsistencyWaterC.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_ConsistencyTests_ConsistencyWaterC);
            this.relationFK_Projects_ConsistencyPL = new global::System.Data.DataRelation("FK_Projects_ConsistencyPL", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyPL.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_ConsistencyPL);
            this.relationFK_LabSamples_ConsistencyPL = new global::System.Data.DataRelation("FK_LabSamples_ConsistencyPL", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyPL.IDColumn,
                        this.tableConsistencyPL.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_ConsistencyPL);
            this.relationFK_ConsistencyTests_ConsistencyPL = new global::System.Data.DataRelation("FK_ConsistencyTests_ConsistencyPL", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyPL.IDColumn,
                        this.tableConsistencyPL.SampleindexColumn,
                        this.tableConsistencyPL.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_ConsistencyTests_ConsistencyPL);
            this.relationFK_ConsistencyTests_ConsistencyLL = new global::System.Data.DataRelation("FK_ConsistencyTests_ConsistencyLL", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLL.IDColumn,
                        this.tableConsistencyLL.SampleindexColumn,
                        this.tableConsistencyLL.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_ConsistencyTests_ConsistencyLL);
            this.relationFK_LabSamples_ConsistencyLL = new global::System.Data.DataRelation("FK_LabSamples_ConsistencyLL", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLL.IDColumn,
                        this.tableConsistencyLL.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_ConsistencyLL);
            this.relationFK_Projects_ConsistencyLL = new global::System.Data.DataRelation("FK_Projects_ConsistencyLL", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLL.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_ConsistencyLL);
            this.relationFK_ConsistencyTests_ConsistencyLLFall = new global::System.Data.DataRelation("FK_ConsistencyTests_ConsistencyLLFall", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLLFall.IDColumn,
                        this.tableConsistencyLLFall.SampleindexColumn,
                        this.tableConsistencyLLFall.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_ConsistencyTests_ConsistencyLLFall);
            this.relationFK_LabSamples_ConsistencyLLFall = new global::System.Data.DataRelation("FK_LabSamples_ConsistencyLLFall", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLLFall.IDColumn,
                        this.tableConsistencyLLFall.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_ConsistencyLLFall);
            this.relationFK_Projects_ConsistencyLLFall = new global::System.Data.DataRelation("FK_Projects_ConsistencyLLFall", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableConsistencyLLFall.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_ConsistencyLLFall);
            this.relationFK_Projects_LLChart = new global::System.Data.DataRelation("FK_Projects_LLChart", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChart.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LLChart);
            this.relationFK_LabSamples_LLChart = new global::System.Data.DataRelation("FK_LabSamples_LLChart", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChart.IDColumn,
                        this.tableLLChart.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_LLChart);
            this.relationFK_ConsistencyTests_LLChart = new global::System.Data.DataRelation("FK_ConsistencyTests_LLChart", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChart.IDColumn,
                        this.tableLLChart.SampleindexColumn,
                        this.tableLLChart.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_ConsistencyTests_LLChart);
            this.relationFK_Projects_LLChartPoints = new global::System.Data.DataRelation("FK_Projects_LLChartPoints", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartPoints.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LLChartPoints);
            this.relationFK_LabSamples_LLChartPoints = new global::System.Data.DataRelation("FK_LabSamples_LLChartPoints", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartPoints.IDColumn,
                        this.tableLLChartPoints.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_LLChartPoints);
            this.relationFK_ConsistencyTests_LLChartPoints = new global::System.Data.DataRelation("FK_ConsistencyTests_LLChartPoints", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartPoints.IDColumn,
                        this.tableLLChartPoints.SampleindexColumn,
                        this.tableLLChartPoints.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_ConsistencyTests_LLChartPoints);
            this.relationFK_ConsistencyTests_LLChartClass = new global::System.Data.DataRelation("FK_ConsistencyTests_LLChartClass", new global::System.Data.DataColumn[] {
                        this.tableConsistencyTests.IDColumn,
                        this.tableConsistencyTests.SampleindexColumn,
                        this.tableConsistencyTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartClass.IDColumn,
                        this.tableLLChartClass.SampleindexColumn,
                        this.tableLLChartClass.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_ConsistencyTests_LLChartClass);
            this.relationFK_LabSamples_LLChartClass = new global::System.Data.DataRelation("FK_LabSamples_LLChartClass", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartClass.IDColumn,
                        this.tableLLChartClass.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_LLChartClass);
            this.relationFK_Projects_LLChartClass = new global::System.Data.DataRelation("FK_Projects_LLChartClass", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLLChartClass.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_LLChartClass);
            this.relationFK_LabSamples_CompactionTests = new global::System.Data.DataRelation("FK_LabSamples_CompactionTests", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionTests.IDColumn,
                        this.tableCompactionTests.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_CompactionTests);
            this.relationFK_Projects_CompactionTests = new global::System.Data.DataRelation("FK_Projects_CompactionTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionTests.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_CompactionTests);
            this.relationFK_CompactionTests_CompactionMeasure = new global::System.Data.DataRelation("FK_CompactionTests_CompactionMeasure", new global::System.Data.DataColumn[] {
                        this.tableCompactionTests.IDColumn,
                        this.tableCompactionTests.SampleindexColumn,
                        this.tableCompactionTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionMeasure.IDColumn,
                        this.tableCompactionMeasure.SampleindexColumn,
                        this.tableCompactionMeasure.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_CompactionTests_CompactionMeasure);
            this.relationFK_LabSamples_CompactionMeasure = new global::System.Data.DataRelation("FK_LabSamples_CompactionMeasure", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionMeasure.IDColumn,
                        this.tableCompactionMeasure.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_CompactionMeasure);
            this.relationFK_Projects_CompactionMeasure = new global::System.Data.DataRelation("FK_Projects_CompactionMeasure", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompactionMeasure.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_CompactionMeasure);
            this.relationFK_Projects_CompMeasurePoints = new global::System.Data.DataRelation("FK_Projects_CompMeasurePoints", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompMeasurePoints.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_CompMeasurePoints);
            this.relationFK_LabSamples_CompMeasurePoints = new global::System.Data.DataRelation("FK_LabSamples_CompMeasurePoints", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompMeasurePoints.IDColumn,
                        this.tableCompMeasurePoints.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_CompMeasurePoints);
            this.relationFK_CompactionTests_CompMeasurePoints = new global::System.Data.DataRelation("FK_CompactionTests_CompMeasurePoints", new global::System.Data.DataColumn[] {
                        this.tableCompactionTests.IDColumn,
                        this.tableCompactionTests.SampleindexColumn,
                        this.tableCompactionTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCompMeasurePoints.IDColumn,
                        this.tableCompMeasurePoints.SampleindexColumn,
                        this.tableCompMeasurePoints.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_CompactionTests_CompMeasurePoints);
            this.relationFK_Projects_PermeabilityTests = new global::System.Data.DataRelation("FK_Projects_PermeabilityTests", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityTests.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_PermeabilityTests);
            this.relationFK_LabSamples_PermeabilityTests = new global::System.Data.DataRelation("FK_LabSamples_PermeabilityTests", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityTests.IDColumn,
                        this.tablePermeabilityTests.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_PermeabilityTests);
            this.relationFK_PermeabilityTests_PermeabilityCH = new global::System.Data.DataRelation("FK_PermeabilityTests_PermeabilityCH", new global::System.Data.DataColumn[] {
                        this.tablePermeabilityTests.IDColumn,
                        this.tablePermeabilityTests.SampleindexColumn,
                        this.tablePermeabilityTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityCH.IDColumn,
                        this.tablePermeabilityCH.SampleindexColumn,
                        this.tablePermeabilityCH.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_PermeabilityTests_PermeabilityCH);
            this.relationFK_LabSamples_PermeabilityCH = new global::System.Data.DataRelation("FK_LabSamples_PermeabilityCH", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityCH.IDColumn,
                        this.tablePermeabilityCH.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_PermeabilityCH);
            this.relationFK_Projects_PermeabilityCH = new global::System.Data.DataRelation("FK_Projects_PermeabilityCH", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityCH.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_PermeabilityCH);
            this.relationFK_Projects_PermeabilityFH = new global::System.Data.DataRelation("FK_Projects_PermeabilityFH", new global::System.Data.DataColumn[] {
                        this.tableProjects.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityFH.IDColumn}, false);
            base.Relations.Add(this.relationFK_Projects_PermeabilityFH);
            this.relationFK_LabSamples_PermeabilityFH = new global::System.Data.DataRelation("FK_LabSamples_PermeabilityFH", new global::System.Data.DataColumn[] {
                        this.tableLabSamples.IDColumn,
                        this.tableLabSamples.SampleindexColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityFH.IDColumn,
                        this.tablePermeabilityFH.SampleindexColumn}, false);
            base.Relations.Add(this.relationFK_LabSamples_PermeabilityFH);
            this.relationFK_PermeabilityTests_PermeabilityFH = new global::System.Data.DataRelation("FK_PermeabilityTests_PermeabilityFH", new global::System.Data.DataColumn[] {
                        this.tablePermeabilityTests.IDColumn,
                        this.tablePermeabilityTests.SampleindexColumn,
                        this.tablePermeabilityTests.TestIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePermeabilityFH.IDColumn,
                        this.tablePermeabilityFH.SampleindexColumn,
                        this.tablePermeabilityFH.TestIDColumn}, false);
            base.Relations.Add(this.relationFK_PermeabilityTests_PermeabilityFH);
            this.relationParameters_Correlations = new global::System.Data.DataRelation("Parameters_Correlations", new global::System.Data.DataColumn[] {
                        this.tableParameters.BHColumn,
                        this.tableParameters.parameterColumn,
                        this.tableParameters.depthColumn,
                        this.tableParameters.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCorrelations.BHColumn,
                        this.tableCorrelations.parameterColumn,
                        this.tableCorrelations.depthColumn,
                        this.tableCorrelations.IDColumn}, false);
            base.Relations.Add(this.relationParameters_Correlations);
            this.relationSPT_Parameters = new global::System.Data.DataRelation("SPT_Parameters", new global::System.Data.DataColumn[] {
                        this.tableSPT.BHColumn,
                        this.tableSPT.depthColumn,
                        this.tableSPT.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableParameters.BHColumn,
                        this.tableParameters.depthColumn,
                        this.tableParameters.IDColumn}, false);
            base.Relations.Add(this.relationSPT_Parameters);
            this.relationSPT_Correlations = new global::System.Data.DataRelation("SPT_Correlations", new global::System.Data.DataColumn[] {
                        this.tableSPT.BHColumn,
                        this.tableSPT.depthColumn,
                        this.tableSPT.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCorrelations.BHColumn,
                        this.tableCorrelations.depthColumn,
                        this.tableCorrelations.IDColumn}, false);
            base.Relations.Add(this.relationSPT_Correlations);
            this.relationCPTData_CPTTable = new global::System.Data.DataRelation("CPTData_CPTTable", new global::System.Data.DataColumn[] {
                        this.tableCPTData.IDColumn,
                        this.tableCPTData.TypeColumn,
                        this.tableCPTData.FieldtestnameColumn}, new global::System.Data.DataColumn[] {
                        this.tableCPTTable.IDColumn,
                        this.tableCPTTable.TypeColumn,
                        this.tableCPTTable.FieldtestnameColumn}, false);
            base.Relations.Add(this.relationCPTData_CPTTable);
        }
    }
}
