namespace Rallafen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Dset")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class Dset : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableProjects = ((ProjectsDataTable)(base.Tables["Projects"]));
            if ((initTable == true)) {
                if ((this.tableProjects != null)) {
                    this.tableProjects.InitVars();
                }
            }
            this.tableFieldTests = ((FieldTestsDataTable)(base.Tables["FieldTests"]));
            if ((initTable == true)) {
                if ((this.tableFieldTests != null)) {
                    this.tableFieldTests.InitVars();
                }
            }
            this.tableSoils = ((SoilsDataTable)(base.Tables["Soils"]));
            if ((initTable == true)) {
                if ((this.tableSoils != null)) {
                    this.tableSoils.InitVars();
                }
            }
            this.tableBHLayers = ((BHLayersDataTable)(base.Tables["BHLayers"]));
            if ((initTable == true)) {
                if ((this.tableBHLayers != null)) {
                    this.tableBHLayers.InitVars();
                }
            }
            this.tableSoilsCat = ((SoilsCatDataTable)(base.Tables["SoilsCat"]));
            if ((initTable == true)) {
                if ((this.tableSoilsCat != null)) {
                    this.tableSoilsCat.InitVars();
                }
            }
            this.tableSavedSoils = ((SavedSoilsDataTable)(base.Tables["SavedSoils"]));
            if ((initTable == true)) {
                if ((this.tableSavedSoils != null)) {
                    this.tableSavedSoils.InitVars();
                }
            }
            this.tableFieldSamples = ((FieldSamplesDataTable)(base.Tables["FieldSamples"]));
            if ((initTable == true)) {
                if ((this.tableFieldSamples != null)) {
                    this.tableFieldSamples.InitVars();
                }
            }
            this.tableBHData = ((BHDataDataTable)(base.Tables["BHData"]));
            if ((initTable == true)) {
                if ((this.tableBHData != null)) {
                    this.tableBHData.InitVars();
                }
            }
            this.tableBHDrill = ((BHDrillDataTable)(base.Tables["BHDrill"]));
            if ((initTable == true)) {
                if ((this.tableBHDrill != null)) {
                    this.tableBHDrill.InitVars();
                }
            }
            this.tableBHCasing = ((BHCasingDataTable)(base.Tables["BHCasing"]));
            if ((initTable == true)) {
                if ((this.tableBHCasing != null)) {
                    this.tableBHCasing.InitVars();
                }
            }
            this.tableBHAttach = ((BHAttachDataTable)(base.Tables["BHAttach"]));
            if ((initTable == true)) {
                if ((this.tableBHAttach != null)) {
                    this.tableBHAttach.InitVars();
                }
            }
            this.tableSelectedInsituTest = ((SelectedInsituTestDataTable)(base.Tables["SelectedInsituTest"]));
            if ((initTable == true)) {
                if ((this.tableSelectedInsituTest != null)) {
                    this.tableSelectedInsituTest.InitVars();
                }
            }
            this.tableSPTData = ((SPTDataDataTable)(base.Tables["SPTData"]));
            if ((initTable == true)) {
                if ((this.tableSPTData != null)) {
                    this.tableSPTData.InitVars();
                }
            }
            this.tableSPTTable = ((SPTTableDataTable)(base.Tables["SPTTable"]));
            if ((initTable == true)) {
                if ((this.tableSPTTable != null)) {
                    this.tableSPTTable.InitVars();
                }
            }
            this.tableGeneral = ((GeneralDataTable)(base.Tables["General"]));
            if ((initTable == true)) {
                if ((this.tableGeneral != null)) {
                    this.tableGeneral.InitVars();
                }
            }
            this.tableBoreholes = ((BoreholesDataTable)(base.Tables["Boreholes"]));
            if ((initTable == true)) {
                if ((this.tableBoreholes != null)) {
                    this.tableBoreholes.InitVars();
                }
            }
            this.tableLayers = ((LayersDataTable)(base.Tables["Layers"]));
            if ((initTable == true)) {
                if ((this.tableLayers != null)) {
                    this.tableLayers.InitVars();
                }
            }
            this.tableSPT = ((SPTDataTable)(base.Tables["SPT"]));
            if ((initTable == true)) {
                if ((this.tableSPT != null)) {
                    this.tableSPT.InitVars();
                }
            }
            this.tableCorrelations = ((CorrelationsDataTable)(base.Tables["Correlations"]));
            if ((initTable == true)) {
                if ((this.tableCorrelations != null)) {
                    this.tableCorrelations.InitVars();
                }
            }
            this.tableParameters = ((ParametersDataTable)(base.Tables["Parameters"]));
            if ((initTable == true)) {
                if ((this.tableParameters != null)) {
                    this.tableParameters.InitVars();
                }
            }
            this.tableDepthCorrelation = ((DepthCorrelationDataTable)(base.Tables["DepthCorrelation"]));
            if ((initTable == true)) {
                if ((this.tableDepthCorrelation != null)) {
                    this.tableDepthCorrelation.InitVars();
                }
            }
            this.tableDepthCorrelationReport = ((DepthCorrelationReportDataTable)(base.Tables["DepthCorrelationReport"]));
            if ((initTable == true)) {
                if ((this.tableDepthCorrelationReport != null)) {
                    this.tableDepthCorrelationReport.InitVars();
                }
            }
            this.tableSelectedSPT = ((SelectedSPTDataTable)(base.Tables["SelectedSPT"]));
            if ((initTable == true)) {
                if ((this.tableSelectedSPT != null)) {
                    this.tableSelectedSPT.InitVars();
                }
            }
            this.tableCPTTable = ((CPTTableDataTable)(base.Tables["CPTTable"]));
            if ((initTable == true)) {
                if ((this.tableCPTTable != null)) {
                    this.tableCPTTable.InitVars();
                }
            }
            this.tableCPTData = ((CPTDataDataTable)(base.Tables["CPTData"]));
            if ((initTable == true)) {
                if ((this.tableCPTData != null)) {
                    this.tableCPTData.InitVars();
                }
            }
            this.tableDCPTable = ((DCPTableDataTable)(base.Tables["DCPTable"]));
            if ((initTable == true)) {
                if ((this.tableDCPTable != null)) {
                    this.tableDCPTable.InitVars();
                }
            }
            this.tableDCPData = ((DCPDataDataTable)(base.Tables["DCPData"]));
            if ((initTable == true)) {
                if ((this.tableDCPData != null)) {
                    this.tableDCPData.InitVars();
                }
            }
            this.tableCPTUnitWeight = ((CPTUnitWeightDataTable)(base.Tables["CPTUnitWeight"]));
            if ((initTable == true)) {
                if ((this.tableCPTUnitWeight != null)) {
                    this.tableCPTUnitWeight.InitVars();
                }
            }
            this.tableCPTBearing = ((CPTBearingDataTable)(base.Tables["CPTBearing"]));
            if ((initTable == true)) {
                if ((this.tableCPTBearing != null)) {
                    this.tableCPTBearing.InitVars();
                }
            }
            this.tableCPTSettlement = ((CPTSettlementDataTable)(base.Tables["CPTSettlement"]));
            if ((initTable == true)) {
                if ((this.tableCPTSettlement != null)) {
                    this.tableCPTSettlement.InitVars();
                }
            }
            this.tableNc = ((NcDataTable)(base.Tables["Nc"]));
            if ((initTable == true)) {
                if ((this.tableNc != null)) {
                    this.tableNc.InitVars();
                }
            }
            this.tableNq = ((NqDataTable)(base.Tables["Nq"]));
            if ((initTable == true)) {
                if ((this.tableNq != null)) {
                    this.tableNq.InitVars();
                }
            }
            this.tableNgamma = ((NgammaDataTable)(base.Tables["Ngamma"]));
            if ((initTable == true)) {
                if ((this.tableNgamma != null)) {
                    this.tableNgamma.InitVars();
                }
            }
            this.tableShape = ((ShapeDataTable)(base.Tables["Shape"]));
            if ((initTable == true)) {
                if ((this.tableShape != null)) {
                    this.tableShape.InitVars();
                }
            }
            this.tableDepth = ((DepthDataTable)(base.Tables["Depth"]));
            if ((initTable == true)) {
                if ((this.tableDepth != null)) {
                    this.tableDepth.InitVars();
                }
            }
            this.tablestressdepth = ((stressdepthDataTable)(base.Tables["stressdepth"]));
            if ((initTable == true)) {
                if ((this.tablestressdepth != null)) {
                    this.tablestressdepth.InitVars();
                }
            }
            this.tableconsolidationstress = ((consolidationstressDataTable)(base.Tables["consolidationstress"]));
            if ((initTable == true)) {
                if ((this.tableconsolidationstress != null)) {
                    this.tableconsolidationstress.InitVars();
                }
            }
            this.tablewaterrise = ((waterriseDataTable)(base.Tables["waterrise"]));
            if ((initTable == true)) {
                if ((this.tablewaterrise != null)) {
                    this.tablewaterrise.InitVars();
                }
            }
            this.tableelasticsettlemethod = ((elasticsettlemethodDataTable)(base.Tables["elasticsettlemethod"]));
            if ((initTable == true)) {
                if ((this.tableelasticsettlemethod != null)) {
                    this.tableelasticsettlemethod.InitVars();
                }
            }
            this.tableavgparams = ((avgparamsDataTable)(base.Tables["avgparams"]));
            if ((initTable == true)) {
                if ((this.tableavgparams != null)) {
                    this.tableavgparams.InitVars();
                }
            }
            this.tableboussinesq = ((boussinesqDataTable)(base.Tables["boussinesq"]));
            if ((initTable == true)) {
                if ((this.tableboussinesq != null)) {
                    this.tableboussinesq.InitVars();
                }
            }
            this.tableavgwester = ((avgwesterDataTable)(base.Tables["avgwester"]));
            if ((initTable == true)) {
                if ((this.tableavgwester != null)) {
                    this.tableavgwester.InitVars();
                }
            }
            this.tableavgslope21 = ((avgslope21DataTable)(base.Tables["avgslope21"]));
            if ((initTable == true)) {
                if ((this.tableavgslope21 != null)) {
                    this.tableavgslope21.InitVars();
                }
            }
            this.tableInclination = ((InclinationDataTable)(base.Tables["Inclination"]));
            if ((initTable == true)) {
                if ((this.tableInclination != null)) {
                    this.tableInclination.InitVars();
                }
            }
            this.tablegraphreport = ((graphreportDataTable)(base.Tables["graphreport"]));
            if ((initTable == true)) {
                if ((this.tablegraphreport != null)) {
                    this.tablegraphreport.InitVars();
                }
            }
            this.tableGeneral1 = ((General1DataTable)(base.Tables["General1"]));
            if ((initTable == true)) {
                if ((this.tableGeneral1 != null)) {
                    this.tableGeneral1.InitVars();
                }
            }
            this.tableinfo = ((infoDataTable)(base.Tables["info"]));
            if ((initTable == true)) {
                if ((this.tableinfo != null)) {
                    this.tableinfo.InitVars();
                }
            }
            this.tablelayers = ((layersDataTable)(base.Tables["layers"]));
            if ((initTable == true)) {
                if ((this.tablelayers != null)) {
                    this.tablelayers.InitVars();
                }
            }
            this.tableLabSamples = ((LabSamplesDataTable)(base.Tables["LabSamples"]));
            if ((initTable == true)) {
                if ((this.tableLabSamples != null)) {
                    this.tableLabSamples.InitVars();
                }
            }
            this.tableLabParticleTests = ((LabParticleTestsDataTable)(base.Tables["LabParticleTests"]));
            if ((initTable == true)) {
                if ((this.tableLabParticleTests != null)) {
                    this.tableLabParticleTests.InitVars();
                }
            }
            this.tableLabParticleSieves = ((LabParticleSievesDataTable)(base.Tables["LabParticleSieves"]));
            if ((initTable == true)) {
                if ((this.tableLabParticleSieves != null)) {
                    this.tableLabParticleSieves.InitVars();
                }
            }
            this.tableLabParticleHydrometer = ((LabParticleHydrometerDataTable)(base.Tables["LabParticleHydrometer"]));
            if ((initTable == true)) {
                if ((this.tableLabParticleHydrometer != null)) {
                    this.tableLabParticleHydrometer.InitVars();
                }
            }
            this.tableLabParticleHydro152h = ((LabParticleHydro152hDataTable)(base.Tables["LabParticleHydro152h"]));
            if ((initTable == true)) {
                if ((this.tableLabParticleHydro152h != null)) {
                    this.tableLabParticleHydro152h.InitVars();
                }
            }
            this.tableLabParticleResults = ((LabParticleResultsDataTable)(base.Tables["LabParticleResults"]));
            if ((initTable == true)) {
                if ((this.tableLabParticleResults != null)) {
                    this.tableLabParticleResults.InitVars();
                }
            }
            this.tableSelectedLabParticle = ((SelectedLabParticleDataTable)(base.Tables["SelectedLabParticle"]));
            if ((initTable == true)) {
                if ((this.tableSelectedLabParticle != null)) {
                    this.tableSelectedLabParticle.InitVars();
                }
            }
            this.tableConsistencyTests = ((ConsistencyTestsDataTable)(base.Tables["ConsistencyTests"]));
            if ((initTable == true)) {
                if ((this.tableConsistencyTests != null)) {
                    this.tableConsistencyTests.InitVars();
                }
            }
            this.tableConsistencyWaterC = ((ConsistencyWaterCDataTable)(base.Tables["ConsistencyWaterC"]));
            if ((initTable == true)) {
                if ((this.tableConsistencyWaterC != null)) {
                    this.tableConsistencyWaterC.InitVars();
                }
            }
            this.tableConsistencyPL = ((ConsistencyPLDataTable)(base.Tables["ConsistencyPL"]));
            if ((initTable == true)) {
                if ((this.tableConsistencyPL != null)) {
                    this.tableConsistencyPL.InitVars();
                }
            }
            this.tableConsistencyLL = ((ConsistencyLLDataTable)(base.Tables["ConsistencyLL"]));
            if ((initTable == true)) {
                if ((this.tableConsistencyLL != null)) {
                    this.tableConsistencyLL.InitVars();
                }
            }
            this.tableConsistencyLLFall = ((ConsistencyLLFallDataTable)(base.Tables["ConsistencyLLFall"]));
            if ((initTable == true)) {
                if ((this.tableConsistencyLLFall != null)) {
                    this.tableConsistencyLLFall.InitVars();
                }
            }
            this.tableLLChart = ((LLChartDataTable)(base.Tables["LLChart"]));
            if ((initTable == true)) {
                if ((this.tableLLChart != null)) {
                    this.tableLLChart.InitVars();
                }
            }
            this.tableLLChartPoints = ((LLChartPointsDataTable)(base.Tables["LLChartPoints"]));
            if ((initTable == true)) {
                if ((this.tableLLChartPoints != null)) {
                    this.tableLLChartPoints.InitVars();
                }
            }
            this.tableLLChartClass = ((LLChartClassDataTable)(base.Tables["LLChartClass"]));
            if ((initTable == true)) {
                if ((this.tableLLChartClass != null)) {
                    this.tableLLChartClass.InitVars();
                }
            }
            this.tableCompactionTests = ((CompactionTestsDataTable)(base.Tables["CompactionTests"]));
            if ((initTable == true)) {
                if ((this.tableCompactionTests != null)) {
                    this.tableCompactionTests.InitVars();
                }
            }
            this.tableCompactionMeasure = ((CompactionMeasureDataTable)(base.Tables["CompactionMeasure"]));
            if ((initTable == true)) {
                if ((this.tableCompactionMeasure != null)) {
                    this.tableCompactionMeasure.InitVars();
                }
            }
            this.tableCompMeasurePoints = ((CompMeasurePointsDataTable)(base.Tables["CompMeasurePoints"]));
            if ((initTable == true)) {
                if ((this.tableCompMeasurePoints != null)) {
                    this.tableCompMeasurePoints.InitVars();
                }
            }
            this.tablePermeabilityTests = ((PermeabilityTestsDataTable)(base.Tables["PermeabilityTests"]));
            if ((initTable == true)) {
                if ((this.tablePermeabilityTests != null)) {
                    this.tablePermeabilityTests.InitVars();
                }
            }
            this.tablePermeabilityCH = ((PermeabilityCHDataTable)(base.Tables["PermeabilityCH"]));
            if ((initTable == true)) {
                if ((this.tablePermeabilityCH != null)) {
                    this.tablePermeabilityCH.InitVars();
                }
            }
            this.tablePermeabilityFH = ((PermeabilityFHDataTable)(base.Tables["PermeabilityFH"]));
            if ((initTable == true)) {
                if ((this.tablePermeabilityFH != null)) {
                    this.tablePermeabilityFH.InitVars();
                }
            }
            this.relationFK_Projects_FieldTests = this.Relations["FK_Projects_FieldTests"];
            this.relationFK_SoilsCat_Soils = this.Relations["FK_SoilsCat_Soils"];
            this.relationFieldTests_BHLayers = this.Relations["FieldTests_BHLayers"];
            this.relationFK_Projects_SavedSoils = this.Relations["FK_Projects_SavedSoils"];
            this.relationFK_Projects_FieldSamples = this.Relations["FK_Projects_FieldSamples"];
            this.relationFK_FieldTests_FieldSamples = this.Relations["FK_FieldTests_FieldSamples"];
            this.relationFK_FieldTests_BHData = this.Relations["FK_FieldTests_BHData"];
            this.relationFK_FieldTests_BHDrill = this.Relations["FK_FieldTests_BHDrill"];
            this.relationFK_FieldTests_BHCasing = this.Relations["FK_FieldTests_BHCasing"];
            this.relationFK_FieldTests_BHAttach = this.Relations["FK_FieldTests_BHAttach"];
            this.relationFK_FieldTests_SPTData = this.Relations["FK_FieldTests_SPTData"];
            this.relationFK_FieldTests_SPTTable = this.Relations["FK_FieldTests_SPTTable"];
            this.relationFK_Projects_General = this.Relations["FK_Projects_General"];
            this.relationFK_General_Boreholes = this.Relations["FK_General_Boreholes"];
            this.relationFK_Projects_Boreholes = this.Relations["FK_Projects_Boreholes"];
            this.relationFK_FieldTests_Boreholes = this.Relations["FK_FieldTests_Boreholes"];
            this.relationFK_Boreholes_Layers = this.Relations["FK_Boreholes_Layers"];
            this.relationFK_Boreholes_SPT = this.Relations["FK_Boreholes_SPT"];
            this.relationFK_Boreholes_Correlations = this.Relations["FK_Boreholes_Correlations"];
            this.relationBoreholes_Parameters = this.Relations["Boreholes_Parameters"];
            this.relationFK_FieldTests_CPTTable = this.Relations["FK_FieldTests_CPTTable"];
            this.relationFK_FieldTests_CPTData = this.Relations["FK_FieldTests_CPTData"];
            this.relationFK_FieldTests_DCPTable = this.Relations["FK_FieldTests_DCPTable"];
            this.relationFK_FieldTests_DCPData = this.Relations["FK_FieldTests_DCPData"];
            this.relationFK_FieldTests_CPTUnitWeight = this.Relations["FK_FieldTests_CPTUnitWeight"];
            this.relationFK_FieldTests_CPTBearing = this.Relations["FK_FieldTests_CPTBearing"];
            this.relationFK_FieldTests_CPTSettlement = this.Relations["FK_FieldTests_CPTSettlement"];
            this.relationGeneral_info = this.Relations["General_info"];
            this.relationFK_info_layers = this.Relations["FK_info_layers"];
            this.relationFK_General_layers = this.Relations["FK_General_layers"];
            this.relationFK_Projects_LabSamples = this.Relations["FK_Projects_LabSamples"];
            this.relationFK_Projects_LabParticleTests = this.Relations["FK_Projects_LabParticleTests"];
            this.relationFK_LabSamples_LabParticleTests = this.Relations["FK_LabSamples_LabParticleTests"];
            this.relationFK_LabSamples_LabParticleSives = this.Relations["FK_LabSamples_LabParticleSives"];
            this.relationFK_LabParticleTests_LabParticleSives = this.Relations["FK_LabParticleTests_LabParticleSives"];
            this.relationFK_Projects_LabParticleSives = this.Relations["FK_Projects_LabParticleSives"];
            this.relationFK_Projects_LabParticleHydrometer = this.Relations["FK_Projects_LabParticleHydrometer"];
            this.relationFK_LabParticleTests_LabParticleHydrometer = this.Relations["FK_LabParticleTests_LabParticleHydrometer"];
            this.relationFK_LabSamples_LabParticleHydrometer = this.Relations["FK_LabSamples_LabParticleHydrometer"];
            this.relationFK_Projects_LabParticleHydro152h = this.Relations["FK_Projects_LabParticleHydro152h"];
            this.relationFK_LabSamples_LabParticleHydro152h = this.Relations["FK_LabSamples_LabParticleHydro152h"];
            this.relationFK_LabParticleTests_LabParticleHydro152h = this.Relations["FK_LabParticleTests_LabParticleHydro152h"];
            this.relationFK_Projects_LabParticleResults = this.Relations["FK_Projects_LabParticleResults"];
            this.relationFK_LabSamples_LabParticleResults = this.Relations["FK_LabSamples_LabParticleResults"];
            this.relationFK_LabParticleTests_LabParticleResults = this.Relations["FK_LabParticleTests_LabParticleResults"];
            this.relationFK_LabSamples_ConsistencyTests = this.Relations["FK_LabSamples_ConsistencyTests"];
            this.relationFK_Projects_ConsistencyTests = this.Relations["FK_Projects_ConsistencyTests"];
            this.relationFK_Projects_ConsistencyWaterC = this.Relations["FK_Projects_ConsistencyWaterC"];
            this.relationFK_LabSamples_ConsistencyWaterC = this.Relations["FK_LabSamples_ConsistencyWaterC"];
            this.relationFK_ConsistencyTests_ConsistencyWaterC = this.Relations["FK_ConsistencyTests_ConsistencyWaterC"];
            this.relationFK_Projects_ConsistencyPL = this.Relations["FK_Projects_ConsistencyPL"];
            this.relationFK_LabSamples_ConsistencyPL = this.Relations["FK_LabSamples_ConsistencyPL"];
            this.relationFK_ConsistencyTests_ConsistencyPL = this.Relations["FK_ConsistencyTests_ConsistencyPL"];
            this.relationFK_ConsistencyTests_ConsistencyLL = this.Relations["FK_ConsistencyTests_ConsistencyLL"];
            this.relationFK_LabSamples_ConsistencyLL = this.Relations["FK_LabSamples_ConsistencyLL"];
            this.relationFK_Projects_ConsistencyLL = this.Relations["FK_Projects_ConsistencyLL"];
            this.relationFK_ConsistencyTests_ConsistencyLLFall = this.Relations["FK_ConsistencyTests_ConsistencyLLFall"];
            this.relationFK_LabSamples_ConsistencyLLFall = this.Relations["FK_LabSamples_ConsistencyLLFall"];
            this.relationFK_Projects_ConsistencyLLFall = this.Relations["FK_Projects_ConsistencyLLFall"];
            this.relationFK_Projects_LLChart = this.Relations["FK_Projects_LLChart"];
            this.relationFK_LabSamples_LLChart = this.Relations["FK_LabSamples_LLChart"];
            this.relationFK_ConsistencyTests_LLChart = this.Relations["FK_ConsistencyTests_LLChart"];
            this.relationFK_Projects_LLChartPoints = this.Relations["FK_Projects_LLChartPoints"];
            this.relationFK_LabSamples_LLChartPoints = this.Relations["FK_LabSamples_LLChartPoints"];
            this.relationFK_ConsistencyTests_LLChartPoints = this.Relations["FK_ConsistencyTests_LLChartPoints"];
            this.relationFK_ConsistencyTests_LLChartClass = this.Relations["FK_ConsistencyTests_LLChartClass"];
            this.relationFK_LabSamples_LLChartClass = this.Relations["FK_LabSamples_LLChartClass"];
            this.relationFK_Projects_LLChartClass = this.Relations["FK_Projects_LLChartClass"];
            this.relationFK_LabSamples_CompactionTests = this.Relations["FK_LabSamples_CompactionTests"];
            this.relationFK_Projects_CompactionTests = this.Relations["FK_Projects_CompactionTests"];
            this.relationFK_CompactionTests_CompactionMeasure = this.Relations["FK_CompactionTests_CompactionMeasure"];
            this.relationFK_LabSamples_CompactionMeasure = this.Relations["FK_LabSamples_CompactionMeasure"];
            this.relationFK_Projects_CompactionMeasure = this.Relations["FK_Projects_CompactionMeasure"];
            this.relationFK_Projects_CompMeasurePoints = this.Relations["FK_Projects_CompMeasurePoints"];
            this.relationFK_LabSamples_CompMeasurePoints = this.Relations["FK_LabSamples_CompMeasurePoints"];
            this.relationFK_CompactionTests_CompMeasurePoints = this.Relations["FK_CompactionTests_CompMeasurePoints"];
            this.relationFK_Projects_PermeabilityTests = this.Relations["FK_Projects_PermeabilityTests"];
            this.relationFK_LabSamples_PermeabilityTests = this.Relations["FK_LabSamples_PermeabilityTests"];
            this.relationFK_PermeabilityTests_PermeabilityCH = this.Relations["FK_PermeabilityTests_PermeabilityCH"];
            this.relationFK_LabSamples_PermeabilityCH = this.Relations["FK_LabSamples_PermeabilityCH"];
            this.relationFK_Projects_PermeabilityCH = this.Relations["FK_Projects_PermeabilityCH"];
            this.relationFK_Projects_PermeabilityFH = this.Relations["FK_Projects_PermeabilityFH"];
            this.relationFK_LabSamples_PermeabilityFH = this.Relations["FK_LabSamples_PermeabilityFH"];
            this.relationFK_PermeabilityTests_PermeabilityFH = this.Relations["FK_PermeabilityTests_PermeabilityFH"];
            this.relationParameters_Correlations = this.Relations["Parameters_Correlations"];
            this.relationSPT_Parameters = this.Relations["SPT_Parameters"];
            this.relationSPT_Correlations = this.Relations["SPT_Correlations"];
            this.relationCPTData_CPTTable = this.Relations["CPTData_CPTTable"];
        }
    }
}
