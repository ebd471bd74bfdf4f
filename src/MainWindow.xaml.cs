using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Net.Mime;
using System.Reflection;
using System.Reflection.Emit;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Xml.Serialization;
using Microsoft.Win32;
using Spire.Doc;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Syncfusion.Licensing;
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.TreeView;
using Syncfusion.UI.Xaml.TreeView.Engine;
using Syncfusion.Windows.PdfViewer;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools;
using Syncfusion.Windows.Tools.Controls;
using WpfMath;
using ChartSeries = Syncfusion.UI.Xaml.Charts.ChartSeries;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;
using Binding = System.Windows.Data.Binding;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using Color=System.Windows.Media.Color;
using ColorConverter =System.Windows.Media.ColorConverter;
using ComboBox = System.Windows.Controls.ComboBox;
using Grid = System.Windows.Controls.Grid;
using Image = System.Windows.Controls.Image;
using ListBox = System.Windows.Controls.ListBox;
using MenuItem= System.Windows.Controls.MenuItem;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        Dset Dset = new Dset();
        RecentSave RecentSave;
        public bool shmerterr=false;
        public double shmerterrdepth=0;
        public bool istrial = false;
        public MainWindow()
        {
            InitializeComponent();
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
            Stimulsoft.Base.StiLicense.Key = "YOUR_STIMULSOFT_LICENSE_KEY";
            // CREATE A SAVING DIRECTORY
            if (!System.IO.Directory.Exists(Assembly.GetExecutingAssembly().Location.Replace("Rallafen.exe", "")))
            {
                Directory.CreateDirectory((Assembly.GetExecutingAssembly().Location.Replace("Rallafen.exe", "")));
            }
            // Recent.txt sits beside the executable, found by stripping the exe name from the
            // assembly path.
            RecentSave =  Functions.SetRcentfromFile(Assembly.GetExecutingAssembly().Location.Replace("Rallafen.exe", "")+"\\Recent.txt");
            recentlist.ItemsSource = RecentSave.Recent;
            // CGD
            Dicts Cgd= new Dicts("CGD", "WaterlevelMain", "");
            Cgd.Details = Directory.GetCurrentDirectory() + "\\Resources\\Cgd.txt";
             CGD.Rows.Add(newrow: Cgd);
            // Pattern Combo
            IEnumerable<System.Reflection.FieldInfo> props = typeof(Syncfusion.Windows.Tools.Controls.BackStagePatternStyle).GetTypeInfo().DeclaredFields;
            patterncombo.ItemsSource = props;
            Defaultsavedsoils();
            // Protecting Trial Programme from modifying needed Files
            string t1=Functions.Readtext(Directory.GetCurrentDirectory() + "\\Resources\\t1.txt");
            string t2 = Functions.Readtext(Directory.GetCurrentDirectory() + "\\Resources\\t2.txt");
            // Only when the two resource texts fail the MD5 check is the window flagged as trial;
            // otherwise the "Exit" registry value is reset to "0".
            if (t1 != Functions.MD5HASH(t2))
            {
                MessageBox.Show(Rallafen.Resources.Language.Languages.Trialopenerror, Rallafen.Resources.Language.Languages.satu,MessageBoxButton.OK, MessageBoxImage.Information);
                 // Set after the message box returns, so istrial is still false while the dialog
                 // is open.
                 istrial = true;
            }
            else { Functions.Setregvalues("Exit", "0"); }
          
            maintab.SelectedIndex = 0;
            maintab_Copy.SelectedIndex = 2;
            generalapply.IsEnabled = false;
            settingapply.IsEnabled = false;
            
        }
        public void Defaultsavedsoils()
        {
            ObservableCollection<SavedSoils> Save = new ObservableCollection<SavedSoils>();
        // Default soils with fore RGB, back colour and pattern. The graph functions and card views
        // look these up by SoilName.
        Save.Add(new SavedSoils("Silt", 254, 64, 53, 56, 56, "Solid"));
            Save.Add(new SavedSoils("Silty sand", 254, 156, 29, 56, 56, "Mesh"));
            Save.Add(new SavedSoils("Sand", 255, 225, 18, 56, 56, "ForwardDiagonal"));
            Save.Add(new SavedSoils("Sandy clay", 255,232, 140, 56, 56, "Mesh"));
            Save.Add(new SavedSoils("Clayey silt", 213, 0, 244, 56, 56, "ForwardDiagonal"));
            Save.Add(new SavedSoils("Clay", 86, 167, 251, 56, 56, "Vertical"));
            Save.Add(new SavedSoils("Bedrock", 255, 255, 255, 56, 56, "BackwardDiagonal"));
            Save.Add(new SavedSoils("Gravel", 254, 206, 189, 56, 56, "BackwardDiagonal"));
            Datareflection.SaveSoils = Save;
        }
        private void treeview_ItemSelected(object sender, Syncfusion.UI.Xaml.TreeView.ItemSelectedEventArgs e)
        {
            // Each "Details" tag picks a tab. Only the matching block runs, because the tags
            // differ.
            RecentQctivated? selNode = this.treeview.SelectedItem as RecentQctivated;
            if (selNode == null)
                return;
            if (selNode.Details == "General")
            {
                Maintab.SelectedIndex = 8;maintab_Copy.SelectedIndex = 0; FieldtestnameText.Content = selNode.Content; soillistupdatefunc();
                addfieldtestpage.IsEnabled = false; editfieldtest.IsEnabled = false; delfieldtest.IsEnabled = false; fieldteststabletoexcel.IsEnabled = false;
                NewSavedSoilsCardView.IsEnabled = false;delsavedsoil.IsEnabled = false;
            }
            if (selNode.Details == "SavedSoil")
            {
                Maintab.SelectedIndex = 2;
                FieldtestnameText.Content = selNode.Content;
                editfieldtest.IsEnabled = false; delfieldtest.IsEnabled = false; fieldteststabletoexcel.IsEnabled = false;
                NewSavedSoilsCardView.IsEnabled = true;delsavedsoil.IsEnabled = true;
            }
            if (selNode.Details == "Layers")
            {
                Maintab.SelectedIndex = 3;
                FieldtestnameText.Content = "";
                BHlayersdatagrid.ItemsSource = Dset.MinyLayers;
                sampledepthtoreportcombo.Items.Clear();
                updatecombosample();
            }
            if (selNode.Details == "CPT")
            {
                Maintab.SelectedIndex = 5;
                FieldtestnameText.Content = selNode.Content;
                Fieldreflection.CPTNumber = selNode.Ref;
                // CPT data is shown in both the CPT and DCP grids from the same source.
                CPTTable.ItemsSource = DatasourceConvertor.Convert(Datareflection.CPTdata[Fieldreflection.CPTNumber]);
                DCPTable.ItemsSource = DatasourceConvertor.Convert(Datareflection.CPTdata[Fieldreflection.CPTNumber]);
                Initiate0interdatatable();
                Initiate1interdatatable();
                if (Datareflection.WaterlevelList != null)
                {
                    if (Datareflection.WaterlevelList.Rows.Count > 0)
                    {
                        wlevelcptint.ItemsSource = Datareflection.WaterlevelList.Rows;
                        wlevelcptint.DisplayMemberPath = "W_Depth";
                    }
                }
            }
            if (selNode.Details == "SPT")
            {
                Maintab.SelectedIndex = 4;
                FieldtestnameText.Content = selNode.Content;
                Fieldreflection.SPTNumber = selNode.Ref;
                SPTTable.ItemsSource = DatasourceConvertor.Convert(Datareflection.SPTdata[Fieldreflection.SPTNumber]);
                layerlist.ItemsSource = spttablesource(DatasourceConvertor.Convert(Datareflection.SPTdata[Fieldreflection.SPTNumber]));
                korngranularitygrid.Visibility = Visibility.Hidden;
                overConsoltext.Visibility = Visibility.Hidden;
                
                overConsoltext.IsEnabled = false;
                korngranularitylabel.Visibility = Visibility.Hidden;
                if (Datareflection.SPTint!=null )
                {
                    if(Datareflection.SPTint.Rows.Count > 0)
                    {
                        // Items are cleared before ItemsSource is set, because WPF forbids setting
                        // ItemsSource while Items holds entries.
                        overburdencombo.Items.Clear();
                        depthspttoreportcombo.Items.Clear();
                        overburdencombo.ItemsSource = Datareflection.SPTint.Rows;
                        overburdencombo.DisplayMemberPath = "L_Depth";
                        overburdencombo.SelectedIndex = 0;

                        depthspttoreportcombo.ItemsSource = Datareflection.SPTint.Rows;
                        depthspttoreportcombo.DisplayMemberPath = "L_Depth";
                        depthspttoreportcombo.SelectedIndex = 0;
                    
                    }
                }
                if (Datareflection.WaterlevelList!=null)
                {
                    if (Datareflection.WaterlevelList.Rows.Count > 0)
                    {
                        wlevelcombo.ItemsSource = Datareflection.WaterlevelList.Rows;
                        wlevelcombo.DisplayMemberPath = "W_Depth";

                    }
                }
            }
            if (selNode.Details == "Field Tests")
            {
                Maintab.SelectedIndex = 1;
                FieldtestnameText.Content = "";
            }
            if (selNode.Details == "Project")
            {
                Maintab.SelectedIndex = 0; FieldtestnameText.Content = selNode.Content;maintab_Copy.SelectedIndex = 0; NewSavedSoilsCardView.IsEnabled = false; delsavedsoil.IsEnabled = false;
            }
            if (selNode.Details == "Boreholes")
            {
                FieldtestnameText.Content = selNode.Content;
                maintab_Copy.SelectedIndex = 1;
            }
            if (selNode.Details == "BHProperties")
            {
                FieldtestnameText.Content = selNode.Content;maintab_Copy.SelectedIndex = 2;
            }
            
            if (selNode.Details == "Bearing")
            {
                Maintab.SelectedIndex = 6;
                FieldtestnameText.Content = selNode.Content;
            }
            if (selNode.Details == "BearingGeneral")
            {
                Maintab.SelectedIndex = 6;
                FieldtestnameText.Content = selNode.Content; maintab_Copy.SelectedIndex = 0;
            }
            if (selNode.Details == "BearingLayers")
            {
                Maintab.SelectedIndex = 6;
                FieldtestnameText.Content = selNode.Content; maintab_Copy.SelectedIndex = 1;
            }
            if (selNode.Details == "BearingOptionsCalc")
            {
                Maintab.SelectedIndex = 6;
                FieldtestnameText.Content = selNode.Content; maintab_Copy.SelectedIndex = 2;
            }
        }
        // Design
        private void soillistupdatefunc()
        {
            if (Datareflection.SoilNameList == null) { return; }
            if (Datareflection.SoilNameList.Count == 0) { return; }
            // Soil cards are only built when sampling exists and soil names are listed.
            if(Fieldreflection.HasSampling==false) { return; }
            foreach (string i in Datareflection.SoilNameList)
            {
                foreach (SavedSoils j in Datareflection.SaveSoils)
                {
                    if(i== j.SoilName)
                    {
                        BrushConverter conv = new BrushConverter();
                        
                        Rectangle rect = new Rectangle() {Width = 200, Height = 56};
                        

                        // The soil name itself is given to BrushConverter, so only names that
                        // parse as colours get a fill.
                        var converted = conv.ConvertFrom(i);

                        if (converted != null) rect.Fill = (Brush)converted;
                        SoilsCardView.Items.Add(new CardViewItem() { Header = i,Content = rect });
                    }
                }
            }
        }
        //Fileteststables
        private void addfieldtestpage_Click(object sender, RoutedEventArgs e)
        {
            if (fieldteststable.SelectedItem==null) { return; }
           Dset.Fieldtests.Add(new FiledTestSource() {FieldTestNumber = (CalculationFunctions.Calculations.GetFieldID(fieldteststable.SelectedItem).ToString()), FieldTestName = "New Page", FieldTestDepth="0"});
          fieldteststable.ItemsSource = Dset.Fieldtests;
        }

        private void editfieldtest_Click(object sender, RoutedEventArgs e)
        {
            if (fieldteststable.SelectedItem == null) { return; }
           
            FieldtestnameText.Content= CalculationFunctions.Calculations.GetFieldname(fieldteststable.SelectedItem);
          

            if (CalculationFunctions.Calculations.GetFieldID(fieldteststable.SelectedItem)!=null) 
            { 
                Fieldreflection.editfieldname = true;
                Fieldreflection.fieldtestindextochange = int.Parse(CalculationFunctions.Calculations.GetFieldID(fieldteststable.SelectedItem));
            }
        }

        private void fieldteststable_CellValueChanged(object sender, CurrentCellValueChangedEventArgs e)
        {
            // The grid raises this during load, and rebuilding the tree before the window is
            // loaded is skipped.
            if (this.IsLoaded==false ) { return; }
        
            treeview.Nodes.Clear();
            string ftype = Fieldreflection.FirstFieldType;
            // FirstFieldType is set to "General" only while the tree is rebuilt, then restored.
            // Setallnode reads it.
            Fieldreflection.FirstFieldType = "General";
            NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode,treeview, Dset);
            Fieldreflection.FirstFieldType= ftype;
        }

        private void delfieldtest_Click(object sender, RoutedEventArgs e)
        {
            if (fieldteststable.SelectedItem == null) { return; }
           // The first field test (number 0) of an SPT, CPT or Borehole project cannot be deleted.
           if ((Fieldreflection.FirstFieldType == "SPT" || Fieldreflection.FirstFieldType == "CPT" || Fieldreflection.FirstFieldType == "Borehole") && CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem) == 0)
            {
            MessageBox.Show(Rallafen.Resources.Language.Languages.deletebhfieldtest, Rallafen.Resources.Language.Languages.satu, MessageBoxButton.OK, MessageBoxImage.Warning); return;
            }
            
                       
           // Each branch removes the data entry and the grid row, then rebuilds the tree from
           // Dset. The tree is cleared first because Setallnode adds nodes.
           if (CalculationFunctions.Calculations.GetFieldTestType(CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem)) == "CPT") { treeview.Nodes.Clear(); Datareflection.CPTdata.Remove(CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem)); Dset.Fieldtests.Remove(FiedTestIDClasses.Edim(fieldteststable.SelectedItem)); Functions.updateallreflectionfielrtestcpt(Datareflection.CPTdata); fieldteststable.ItemsSource = Dset.Fieldtests; NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode, treeview, Dset); Initiate0interdatatable(); Initiate1interdatatable(); }
            if (CalculationFunctions.Calculations.GetFieldTestType(CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem)) == "SPT") 
                { 
                    treeview.Nodes.Clear();
                Datareflection.SPTdata.Remove(CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem));

                Dset.Fieldtests.Remove(FiedTestIDClasses.Edim(fieldteststable.SelectedItem)); Functions.updateallreflectionfielrtestspt(Datareflection.SPTdata);
                Fieldreflection.FirstFieldType = "General";
                // The depth-correlation rows come from SPT data, so they are cleared when an SPT
                // test is deleted.
                Datareflection.correationdepthdata.Rows.Clear();fieldteststable.ItemsSource = Dset.Fieldtests;  NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode,treeview, Dset); }
            if (CalculationFunctions.Calculations.GetFieldTestType(CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem)) == "DCP")
            { treeview.Nodes.Clear(); Datareflection.DCPdata.Remove(CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem)); Dset.Fieldtests.Remove(FiedTestIDClasses.Edim(fieldteststable.SelectedItem)); Functions.updateallreflectionfielrtestdcp(Datareflection.DCPdata); fieldteststable.ItemsSource = Dset.Fieldtests; NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode, treeview, Dset); }
            if (CalculationFunctions.Calculations.GetFieldTestType(CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem)) == "Borehole")
            {
                treeview.Nodes.Clear(); Datareflection.Boreholejobdata.Remove(CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem)); Dset.Fieldtests.Remove(FiedTestIDClasses.Edim(fieldteststable.SelectedItem));
                // Rows are removed while the loop counts forward, so i is stepped back after each
                // removal. Without that, the row that moves into slot i would be skipped.
                for (int i = 0; i <= Datareflection.WaterlevelList.Rows.Count - 1; i++) { if (Datareflection.WaterlevelList.Rows[i]["B_I"].ToString() == CalculationFunctions.Calculations.GetFieldNumber(fieldteststable.SelectedItem).ToString()) { Datareflection.WaterlevelList.Rows.RemoveAt(i); i = i - 1; } }
                fieldteststable.ItemsSource = Dset.Fieldtests; NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode, treeview, Dset); }
        }

        // SOils
        private void color_MouseEnter(object sender, MouseEventArgs e)
        {
            color.Show(new Point(e.GetPosition(null).X+2, e.GetPosition(null).Y+2));
        }

        private void backcolor_MouseEnter(object sender, MouseEventArgs e)
        {
            backcolor.Show(new Point(e.GetPosition(null).X + 2, e.GetPosition(null).Y + 2));
        }

        private void Addsoil_Click(object sender, RoutedEventArgs e)
        {
            if(string.IsNullOrEmpty(soilnametextbox.Text)){MessageBox.Show(Rallafen.Resources.Language.Languages.Givename, Rallafen.Resources.Language.Languages.satu,MessageBoxButton.OK, MessageBoxImage.Exclamation);return;}
           // Soil names must be unique among the cards. Header is compared with Equals on the
           // text.
           foreach (CardViewItem item in SoilsCardView.Items)
            {if (item.Header.Equals(soilnametextbox.Text)){MessageBox.Show("there is a soil with this name", Rallafen.Resources.Language.Languages.satu, MessageBoxButton.OK, MessageBoxImage.Exclamation);return;}}
            Rectangle rect = new Rectangle() {Width = 200, Height = 56};
            BrushConverter conv = new BrushConverter();
            var converted = conv.ConvertFrom(Functions.trimconverter(color.SelectedBrush.ToString()));
            if (converted != null) rect.Fill = (Brush)converted;
            Datareflection.SoilNameList.Add(soilnametextbox.Text);
            SoilsCardView.Items.Add(new CardViewItem() { Content=rect, Header = soilnametextbox.Text});
            // The fore- and back-colour RGB values and the pattern name are stored with the soil,
            // so layer drawings can recreate the fill.
            Datareflection.SaveSoils.Add(new SavedSoils(soilnametextbox.Text, color.SelectedColor.R, color.SelectedColor.G, color.SelectedColor.B, backcolor.SelectedColor.R, backcolor.SelectedColor.G, backcolor.SelectedColor.B, patterncombo.SelectedItem.ToString()));
            treeview.Nodes.Clear(); NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode, treeview, Dset);
            NewSavedSoilsCardView.IsEnabled = true;
        }

        private void delsavedsoil_Click(object sender, RoutedEventArgs e)
        {
            if (Fieldreflection.FirstFieldType != "SavedSoil") return;
            if (SavedSoilsCardView.SelectedItem is CardViewItem selectedCard)
            {
                SavedSoilsCardView.Items.Remove(selectedCard);
                NewSavedSoilsCardView.IsEnabled = false;delsavedsoil.IsEnabled = false;
            }
            treeview.Nodes.Clear(); NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode,treeview, Dset);
        }

        private void SavedSoilsCardView_SelectionChanged(object sender, CardSelectionChangedEventArgs e)
        {
            if (Fieldreflection.FirstFieldType != "SavedSoil") return;
            delsavedsoil.IsEnabled=true;
        }
        // Layers Bh

            private void newlayerlistrow_Click(object sender, RoutedEventArgs e)
        {
            Dset.BhLayers.Add(new BhLayerIntervals() 
            { 
            FieldTestNumberBH = Fieldreflection.FieldTestNumber.ToString(), DepthS="0",DepthE="0",SoilName="",Colour="Silt",BackColor="Silt",Pattern="Backward" });
            BHlayersdatagrid.ItemsSource = Dset.BhLayers;
        }

        private void dellayertable_Click(object sender, RoutedEventArgs e)
        {
            if (BHlayersdatagrid.SelectedItem is BhLayerIntervals item)
            {
                // ItemsSource is detached before the removal and reattached after it, so the grid
                // picks up the change in the plain collection.
                BHlayersdatagrid.ItemsSource = null;
                Dset.BhLayers.Remove(item);
               
                treeview.Nodes.Clear(); NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode, treeview, Dset);
                BHlayersdatagrid.ItemsSource = Dset.BhLayers;
            }
        }

        private void exportlayerlist_Click(object sender, RoutedEventArgs e)
        {
            if (layerlist.SelectedItem==null) { return; }
            Functions.exporttoexcel(layerlist);
        }

        private void BHlayersdatagrid_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
           
            treeview.Nodes.Clear(); NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode, treeview, Dset);
            
        }

        //Sampling Bh

            private void newsptlistrow_Click(object sender, RoutedEventArgs e)
        {
            if( SPTTable!= null )
            {
               if(SPTTable.ItemsSource== null )
                {
                    Dset.SPT.Add(new SPTtable() {FieldTestNumberBH=Fieldreflection.FieldTestNumber.ToString() ,Depth="0",Blows="0",Energy=60,

                        DrillingMethod="WashBore",CasingDepth="-",WaterStrikeDepth="-",WaterStaticDepth="-",Date = DateTime.Now.ToShortDateString() });
                }
            }
            layerlist.ItemsSource = spttablesource(Dset.SPT);
        }

        private void excelpaste_Click(object sender, RoutedEventArgs e)
        {
            if (spttable.ItemsSource == null) { return; }
        }

        private void delspttable_Click(object sender, RoutedEventArgs e)
        {if (SPTTable.ItemsSource == null) { return; }
            List<SPTtable> _selecteditems = new List<SPTtable>();
           if(Dset.SPT!=null){ 
            for (int i = 0; i < SPTTable.SelectedItems.Count; i++) { if (SPTTable.SelectedItems[i] is SPTtable selectedrow) { _selecteditems.Add(selectedrow); } }
                if (_selecteditems.Count > 0)
                {
                    // RemoveAll with Contains removes every selected row, including duplicates
                    // that refer to the same object.
                    Dset.SPT.RemoveAll(item => _selecteditems.Contains(item));
                }
             
                SPTTable.ItemsSource = null;SPTTable.ItemsSource = Dset.SPT;
            
            }
        }

       
      
        private void layerlist_SizeChanged(object sender, SizeChangedEventArgs e)
        {drillgridupdate(); casinggridupdate(); sampleBHgirdupdate(); }

        //Report
            private void plotsptcorr_Click(object sender, RoutedEventArgs e)
        {
           
            CalculationFunctions.Calculations.layerstospt(Datareflection.WaterlevelList.Rows[0]["L_Depth"].ToString(), Datareflection.WaterlevelList.Rows[0]["W_Depth"].ToString(), Datareflection.WaterlevelList.Rows[0]["W_Den"].ToString(), Datareflection.WaterlevelList.Rows[0]["W_Type"].ToString());
            till();
        }

        private void overburdencombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (overburdencombo.SelectedIndex >= 0) { till(); }
        }

        private void samplercheckbox_Checked(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void samplercheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void Btext_ValueChanged(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void Stext_ValueChanged(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void FStext_ValueChanged(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void bhdiameterchechbox_Checked(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void bhdiameterchechbox_Unchecked(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void bhenergytext_ValueChanged(object sender, RoutedEventArgs e)
        {BHSPTProperties(); till();
        }

        private void energycheckbox_Checked(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void energycheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            till();
        }


        private void SPTcorrreportbutton_Click(object sender, RoutedEventArgs e)
        {
            // This runs before the null check below, and Convert.ToInt32 of a null value gives 0,
            // so row is looked up with level 0 when the field is empty.
            int correctwlevel = Convert.ToInt32(waterlevel.Value);

            int row = Undergrounwaterlevelcorrect(depthspttoreportcombo, correctwlevel);
                        
             // These three flags stay false and are passed to SptCorrections unchanged.
             bool m60correction = false, mcorrection = false, overburdencorrection = false;
             double Eh = 0.70, correctionundergroundwaterlevel = 1,Bh,Sh,FSh,diameter=0,Waterlevelorrection=1, correctedWintheSPTStratum ;
            if(waterlevel.Value==null){MessageBox.Show("Adjust Correction Setting", Rallafen.Resources.Language.Languages.satu, MessageBoxButton.OK, MessageBoxImage.Information); return; }
          
            bool hascorrectoverburden = Overburden(out double overburden);
            if (hascorrectoverburden == false) { MessageBox.Show("Adjust Correction Setting", Rallafen.Resources.Language.Languages.satu, MessageBoxButton.OK, MessageBoxImage.Information); return; }
            // When the field is empty, Bh becomes 1 but the box shows 0. Sh and FSh show their own
            // default of 1.
            if(Btext.Value!=null) { Bh = Convert.ToDouble(Btext.Value); } else {Bh=1; Btext.Value=0; }
            if (Stext.Value != null) { Sh = Convert.ToDouble(Stext.Value); } else { Sh = 1; Stext.Value = 1; }
            if (FStext.Value != null) { FSh = Convert.ToDouble(FStext.Value); } else { FSh = 1; FStext.Value = 1; }
            if(energycheckbox.IsChecked == false) { MessageBox.Show("Adjust Correction Setting", Rallafen.Resources.Language.Languages.satu, MessageBoxButton.OK, MessageBoxImage.Information); return; }
            if (bhenergytext.Value == null) { MessageBox.Show("Adjust Correction Setting", Rallafen.Resources.Language.Languages.satu, MessageBoxButton.OK, MessageBoxImage.Information); return; }
            Eh = Convert.ToDouble(bhenergytext.Value);
                if (bhdiameterchechbox.IsChecked == null) { MessageBox.Show("Adjust Correction Setting", Rallafen.Resources.Language.Languages.satu, MessageBoxButton.OK, MessageBoxImage.Information); return; }
                // Borehole diameter is 6.5 when the box is checked and 2.5 when not. An
                // indeterminate state stops the report above.
                if (bhdiameterchechbox.IsChecked == true) { diameter = 6.5; } else { diameter = 2.5; }
            if(samplercheckbox.IsChecked == false) { MessageBox.Show("Adjust Correction Setting", Rallafen.Resources.Language.Languages.satu, MessageBoxButton.OK, MessageBoxImage.Information); return; }
            
                // Convert.ToInt32 rounds the water level to a whole number before it is stored as
                // a double, so fractional depths are lost here and in correctwlevel.
                double depth = Convert.ToInt32(waterlevel.Value);
                double L = Convert.ToDouble(Datareflection.WaterlevelList.Rows[row]["L_Depth"].ToString());
                // Water-level factor: 0.5 when the sample depth L is at or above the water depth,
                // else 0.5 + 0.5*(L-depth)/10. Example: L=14, depth=4 gives 0.5 + 0.5*10/10 = 1.0.
                // It is not capped, so a gap over 10 m gives a factor above 1.
                if (L - depth > 0) { Waterlevelorrection = 0.5 + 0.5 * (L - depth) / 10; } else { Waterlevelorrection = 0.5; }
            
            if (waterlevel_Copy.Value != null)
            {
                int correctwater = Convert.ToInt32(waterlevel_Copy.Value);
               
               
                   
                        
                        correctedWintheSPTStratum = Convert.ToDouble(Datareflection.WaterlevelList.Rows[row]["W_Den"].ToString());
                        // The W_Den value is replaced by depth - L only when the corrected level
                        // lies between L and depth. With L above depth that difference is
                        // negative, so the factor above goes past 1.25.
                        if (correctwater <= depth && correctwater >= L) { correctedWintheSPTStratum = depth - L; }
                   
                     // Factor from the water thickness in the stratum, capped at 10. Example: 4
                     // gives 1.25 - 0.25*(0.4)^2 = 1.21, and 10 or more gives 1.0.
                     correctionundergroundwaterlevel = 1.25 - 0.25 * Math.Pow(Math.Min(correctedWintheSPTStratum, 10) / 10, 2);
                  
              

            }
            else
            {
                MessageBox.Show("Adjust the porrect water level",Rallafen.Resources.Language.Languages.satu,MessageBoxButton.OK, MessageBoxImage.Error);return;
            }
                // The previous results are cleared so the grid shows only this run. SptCorrections
                // is expected to refill SPTcorrData.
                Datareflection.SPTcorrData.Clear();
            CalculationFunctions.Calculations.SptCorrections(Datareflection.SPTdata[Fieldreflection.SPTNumber], Dset, Datareflection.WaterlevelList, correctwlevel, row, m60correction, mcorrection, overburdencorrection, Eh, correctionundergroundwaterlevel, Bh, Sh, FSh, diameter, overburden);
            SPTcorrGrid.ItemsSource = DatasourceConvertor.Convert(Datareflection.SPTcorrData);

            Tab.SelectedIndex = 4;SPTTabcontrol.SelectedIndex = 2;
        }

        private void plotcorrectionfactorchart_Click(object sender, RoutedEventArgs e) { till(); }

        private void CPTcorrreportbutton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void BHCBEarringbutton_Click(object sender, RoutedEventArgs e)
        {

        }

        private void equationsreport_Click(object sender, RoutedEventArgs e)
        {
           
            reportse("SPT", "SPTcorrformula", "sheet1", "cor01");
           

        }

        private void plotdepthcorrelation_Click(object sender, RoutedEventArgs e)
        {
            
            bhsptcombo.ItemsSource = Datareflection.correationdepthdata.DefaultView;
            bhsptcombo.DisplayMemberPath = "BH_SPT";

            FieldSource[] result = new FieldSource[Datareflection.correationdepthdata.Rows.Count];
            for (int i = 0; i < Convert.ToInt32(Datareflection.correationdepthdata.Rows.Count); i++)
            { result[i] = new FieldSource(); }
            Fieldreflection.correlationdepthchartvalues = new FieldSource[Datareflection.correationdepthdata.Rows.Count];

            for (int i = 0; i < Datareflection.correationdepthdata.Rows.Count; i++)
            {
                result[i].bhtype = Datareflection.correationdepthdata.Rows[i]["BH_SPT"].ToString();
                result[i].i = i;
            }
            depthcordetailedreport.IsEnabled = false; depthcordetailedreport.IsEnabled = false; depthcoronlydatareport.IsEnabled = false; plotdepthcorrelation_print.IsEnabled = false; depthcorrelationreport.IsEnabled = false;
            reportse("DCORR", "DCORRequationFormula", "sheet5", "cor05");
            corelationdepthtable.ItemsSource = DatasourceConvertor.Convert(Datareflection.correationdepthdata) ;
            depthcorchart1.Visibility = Visibility.Hidden; depthcorchart2.Visibility = Visibility.Hidden;
            selecteddepthcombo.Items.Clear();
            foreach (int i in Datareflection.selecteddepthcorrelation) { selecteddepthcombo.Items.Add(i.ToString()); }
            selecteddepthcombo.SelectedIndex = 0;
            Datareflection.equationsgrapharray.Clear(); till();
            
            Tab.SelectedIndex = 4;SPTTabcontrol.SelectedIndex = 3;
        }

        private void plotdepthcorrelation_print_Click(object sender, RoutedEventArgs e)
        {

        }

        private void depthcorrelationreport_Click(object sender, RoutedEventArgs e)
        {
          
            double parpoint =Convert.ToDouble(selecteddepthcombo.SelectedValue);
            
            // Negative means no correlation row is selected. The same guard is used in the
            // standard and data-only reports.
            if (Fieldreflection.selectedrownumbercorrelation < 0) { return; }
            depthcorrelationreport.IsEnabled=true;
         reportse("DCORRreport", "DCORRreport", "sheet6", "cor06");
        }

        private void analysebutton_Click(object sender, RoutedEventArgs e)
        {
            skinfriction(bhcombo, parameter1combo, parameter2combo);
            endbearingicalc(parameter1combo, finecoarselistbox, parameter2combo);
        }
        
        private void plotcpt_Click(object sender, RoutedEventArgs e)
        {
            cptdepthall();
            charttill();
        }
        // CPT Cases
        private void cpttoexcel_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void cptimportfromexcel_Click(object sender, RoutedEventArgs e)
        {
           
        }
        
        // DCP Combos

        private void DCPTable_CellValueChanged(object sender, CurrentCellValueChangedEventArgs e)
        {
            if (e.Record is DycPtern Dycet)
            {
                if (Dycet != null)
                {
                    
                    // Unit and refusal markers are stripped to leave the numeric penetration.
                    // Single "m" and "r" are removed first, so the later "mm", "Refusal" and
                    // similar replaces rarely match anything.
                    Dycet.Pen = Dycet.Blows.Replace(@"m","").Replace(@"-","").Replace("mm", "").Replace("Mm", "").Replace("MM", "").Replace("mM", "").Replace("r", "").Replace("R", "").Replace("Refusal", "").Replace("refusal", "").Replace("ReFuSaL", "");
                    
                }
            }
            till();
        }
        private void DCPTable_CellDoubleTapped(object sender, GridCellDoubleTappedEventArgs e)
        {
            if (DCPTable.SelectedItem is DycPtern Dycet)
            {
                if (Dycet != null && Dycet.Blows != null)
                {
                   

                    // Any refusal marker (Ref, r, ∞, end, ind) is replaced by the configured
                    // refusal blow count before the penetration is derived.
                    if (Dycet.Blows.ToString().Contains("Ref", StringComparison.OrdinalIgnoreCase) || Dycet.Blows.ToString().Contains("r", StringComparison.OrdinalIgnoreCase) || Dycet.Blows.ToString().Contains("∞") || Dycet.Blows.ToString().Contains("end", StringComparison.OrdinalIgnoreCase) || Dycet.Blows.ToString().Contains("ind", StringComparison.OrdinalIgnoreCase)) { Dycet.Blows = Datareflection.DCPrefusalblows.ToString(); }

                    

                    Dycet.Pen=Dycet.Blows.Replace(@"m", "").Replace(@"-", "").Replace("mm", "").Replace("Mm", "").Replace("MM", "").Replace("mM", "").Replace("r", "").Replace("R", "").Replace("Refusal", "").Replace("refusal", "").Replace("ReFuSaL", "");

                }
            }
        }

        private void RepOnePage_Click(object sender, RoutedEventArgs e)
        {
            
        }
        private void BHRep_Click(object sender, RoutedEventArgs e)
        {
          

        }
        private void RepTwoPages_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void dcptoexcel_Click(object sender, RoutedEventArgs e)
        {
            if (DCPTable == null) { return; }
            Functions.exporttoexcel(DCPTable);
        }
        private void dcpmomentmenuitem_Click(object sender, RoutedEventArgs e)
        {
            btnSelectFolder_Click(DCPMomentchart, "DCPMomentFolder", "December", "MomentDCP");
        }

        private void dcpnmenuitem_Click(object sender, RoutedEventArgs e)
        {
            btnSelectFolder_Click(DCPNchart, "DCPNFolder", "January", "nDCP");
        }

        private void correctionfactorschartprintmenu_Click(object sender, RoutedEventArgs e)
        {
            btnSelectFolder_Click(correctionfactorschart, "Holations", "February", "SPTcorrectionfactors");
        }

        private void depthcordetailedreport_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void depthcorstandardreport_Click(object sender, RoutedEventArgs e)
        {
            double parpoint = Convert.ToDouble(selecteddepthcombo.SelectedValue);
           
            if (Fieldreflection.selectedrownumbercorrelation < 0) { return; }
            depthcorrelationreport.IsEnabled = true;
            reportse("DCORRreportstandard", "DCORRreportstandard", "sheet6", "cor06");

              }

        private void depthcoronlydatareport_Click(object sender, RoutedEventArgs e)
        {
            double parpoint = Convert.ToDouble(selecteddepthcombo.SelectedValue);
            
            if (Fieldreflection.selectedrownumbercorrelation < 0) { return; }
            depthcorrelationreport.IsEnabled = true;
            reportse("DCORRreportonlydata", "DCORRreportonlydata", "sheet6", "cor06");
         
        }

        private void addCorrelation_Click(object sender, RoutedEventArgs e)
        {
            if (bhsptcombo.SelectedItem == null || finecoarselistbox.SelectedItem == null) { return; }
            Datareflection.correationdepthdata.Rows.Add(null,
                bhsptcombo.SelectedItem.ToString(), finecoarselistbox.SelectedItem.ToString(), Parametercombo.Text);
            
            int Yindeex = FindAllYmatches();
           
            reportse("DCORR", "DCORRequationFormula", "sheet5", "cor05");
            till();
           

        }

        private void delCorrelation_Click(object sender, RoutedEventArgs e)
        {
            if (Fieldreflection.selectedrownumbercorrelation < 0) { return; }

                // After a removal the selection moves back to row 0, or to -1 when the table is
                // empty. Other handlers return early on -1.
                Datareflection.correationdepthdata.Rows.RemoveAt(Fieldreflection.selectedrownumbercorrelation);
                if (Datareflection.correationdepthdata.Rows.Count > 0)
                {
                    Fieldreflection.selectedrownumbercorrelation = 0;
                }
                else Fieldreflection.selectedrownumbercorrelation = -1;
           
            till();
            updatecombosample();
            
            reportse("DCORR", "DCORRequationFormula", "sheet5", "cor05");

        }

        private void cptdepthcorrold_Click(object sender, RoutedEventArgs e)
        {
           // The file name uses a random number below 100000 so repeated exports do not overwrite
           // each other, although two can still collide.
           string filepath = System.IO.Path.Combine(Functions.Newfolder("CorrelationRawdata"), $"{Random.Shared.Next(100000)}DCORR.txt");
           Functions.writetext(Datareflection.Korrolationlistboxval, filepath);
            bhcombo.ItemsSource = Datareflection.Korrolationlistboxval;
            if (corelationdepthtable.SelectedItem is Correlationdepth corel && corel != null)
            {
                corelationdepthtable.SelectedItem = null;
                CorrelationReflection.datamatches = Functions.findmatch(filepath, CorrelationReflection.sheetth, "cor", CorrelationReflection.excelpath).ToArray();

                Datareflection.ChartPlotData = Functions.Updatedepthcorrelationbulk(CorrelationReflection.datamatches);


                foreach (FieldSource value in Datareflection.correlationdepthchartvalues)
                {
                    Datareflection.ChartPlotData.Add(new ChartPlotData() { BH_SPT = value.bhtype, ParameterA = value.fs + " " + value.qc, ParameterB = "CPT", ParameterWieghting = "0.33", Depth = value.depth, Spt60 = value.sptN });
                }
            }
        }

        private void CPTTable_CellDoubleTapped(object sender, GridCellDoubleTappedEventArgs e)
        {
            // A refusal text in CPT resistance is replaced by the configured refusal value. A
            // plain "r" anywhere also matches.
            if (CPTTable.SelectedItem is CPT cep && cep != null) { if (cep.Resistence.ToString().Contains("Ref", StringComparison.OrdinalIgnoreCase) || cep.Resistence.ToString().Contains(@"∞") || cep.Resistence.ToString().Contains(@"r", StringComparison.OrdinalIgnoreCase) || cep.Resistence.ToString().Contains(@"End", StringComparison.OrdinalIgnoreCase)) { cep.Resistence = CptData.Resistencerefusal.ToString(); } return; }
        }

        private void CPTTable_CellValueChanged(object sender, CurrentCellValueChangedEventArgs e)
        {
            btnSelectFolder_Click(u2chart, "U2cptFolder", "February", "u2cpt");
        }

        private void u2menuitem_Click(object sender, RoutedEventArgs e)
        {
            btnSelectFolder_Click(u2chart, "U2cptFolder", "February", "u2cpt");
        }

        private void fsmenuitem_Click(object sender, RoutedEventArgs e)
        {
            btnSelectFolder_Click(fschart, "Fscptfolder", "February", "fscpt");
        }

        private void qcmenuitem_Click(object sender, RoutedEventArgs e)
        {
            btnSelectFolder_Click(qcchart, "Qcfolder", "February", "qccpt");
        }

        private void ClearTableCPT_Click(object sender, RoutedEventArgs e)
        {
            var selectedvfromlibrary = CPTTable.ItemsSource as IEnumerable<CPT>;
            // The grid is detached and then rebound to the same enumerable after clearing, so it
            // redraws the now-empty data.
            CPTTable.ItemsSource = null;
            DatasourceConvertor.Convert(Datareflection.CPTdata[Fieldreflection.CPTNumber]).Clear();
            CPTTable.ItemsSource = selectedvfromlibrary;
        }

        private void exporttoexcelCPT_Click(object sender, RoutedEventArgs e)
        {
            if (CPTTable.ItemsSource == null) { return; }
            Functions.exporttoexcel(CPTTable);
        }

        private void importfromexcelCPT_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void BHlayersdatagrid1_AddNewRowInitiating(object sender, AddNewRowInitiatingEventArgs e)
        {
           
        }

        private void addbhlayer1_Click(object sender, RoutedEventArgs e)
        {
            Dset.BhLayers.Add(new BhLayerIntervals()
            {
                FieldTestNumberBH = Fieldreflection.FieldTestNumber.ToString(),
                DepthS = "0",
                DepthE = "0",
                SoilName = "",
                Colour = "Silt",
                BackColor = "Silt",
                Pattern = "Backward"
            });
            BHlayersdatagrid1.ItemsSource = Dset.BhLayers;
        }

        private void editbhlayer1_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show(Rallafen.Resources.Language.Languages.bhl);
        }

        private void delbhlayer1_Click(object sender, RoutedEventArgs e)
        {
            if (BHlayersdatagrid1.SelectedItem is BhLayerIntervals item)
            {
                BHlayersdatagrid1.ItemsSource = null;
              
                Dset.BhLayers.Remove(item);
                
                treeview.Nodes.Clear(); NodesCreating.Setallnode(projectnode, soilsnode, fieldtestnode, labtestsnode, Boreholenode, Bearingnode, treeview, Dset);
                BHlayersdatagrid1.ItemsSource = Dset.BhLayers;
            }
        }

        private void addbhsample1_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void editbhsample1_Click(object sender, RoutedEventArgs e)
        {
           MessageBox.Show(Rallafen.Resources.Language.Languages.bhl2);
           
        }

        private void delbhsample1_Click(object sender, RoutedEventArgs e)
        {
            BHsamplesdatagrid.ItemsSource = null;
            if (BHsamplesdatagrid1.SelectedItem is FieldTestBh item)
            {
                Dset.FieldSamplingBh.Remove(item);
                
                BHsamplesdatagrid.ItemsSource = Dset.FieldSamplingBh;
            }
        }

        private void addspt_Click(object sender, RoutedEventArgs e)
        {
            if (SPTTable != null)
            {
                if (SPTTable.ItemsSource == null)
                {
                    Dset.SPT.Add(new SPTtable()
                    {
                        FieldTestNumberBH = Fieldreflection.FieldTestNumber.ToString()
                        ,
                        Depth = "0",
                        Blows = "0",
                        Energy = 60,
                        DrillingMethod = "WashBore",
                        CasingDepth = "-",
                        WaterStrikeDepth = "-",
                        WaterStaticDepth = "-",
                        Date = DateTime.Now.ToShortDateString()

                    });
                }
                else
                {
                    var selectedvfromlibrary = SPTTable.ItemsSource as IEnumerable<SPTtable>;
                    DatasourceConvertor.Convert(Datareflection.SPTdata[Fieldreflection.SPTNumber]).Add(new SPTtable()
                    {
                        FieldTestNumberBH = Fieldreflection.FieldTestNumber.ToString()
                        ,
                        Depth = "0",
                        Blows = "0",
                        Energy = 60,
                        DrillingMethod = "WashBore",
                        CasingDepth = "-",
                        WaterStrikeDepth = "-",
                        WaterStaticDepth = "-",
                        Date = DateTime.Now.ToShortDateString()

                    });
                    SPTTable.ItemsSource = selectedvfromlibrary;
                }
               


            }
            
            layerlist.ItemsSource = spttablesource(DatasourceConvertor.Convert(Datareflection.SPTdata[Fieldreflection.SPTNumber]));
           
        }

        private void editspt_Click(object sender, RoutedEventArgs e)
        {
        }

        private void delspt_Click(object sender, RoutedEventArgs e)
        {
            if (SPTTable.ItemsSource == null) { return; }
            List<SPTtable> _selecteditems = new List<SPTtable>();
            if (Dset.SPT != null)
            {
                // One-based loop that reads SelectedItems[i-1], so every selected item is visited.
                for (int i = 1; i <= SPTTable.SelectedItems.Count; i++) { if (SPTTable.SelectedItems[i - 1] is SPTtable selectedrow) { _selecteditems.Add(selectedrow); } }
                if (_selecteditems.Count > 0)
                {
                    DatasourceConvertor.Convert(Datareflection.SPTdata[Fieldreflection.SPTNumber]).RemoveAll(item => _selecteditems.Contains(item));

                }
                layerlist.ItemsSource = spttablesource(DatasourceConvertor.Convert(Datareflection.SPTdata[Fieldreflection.SPTNumber]));
            }
        }

        private void CleartableSPT_Click(object sender, RoutedEventArgs e)
        {
            var selectedvfromlibrary = SPTTable.ItemsSource as IEnumerable<SPTtable>;
            SPTTable.ItemsSource = null;
            DatasourceConvertor.Convert(Datareflection.SPTdata[Fieldreflection.SPTNumber]).Clear();
            SPTTable.ItemsSource = selectedvfromlibrary;
            layerlist.ItemsSource = spttablesource(DatasourceConvertor.Convert(Datareflection.SPTdata[Fieldreflection.SPTNumber]));
        }

        private void exporttoexcelSPT_Click(object sender, RoutedEventArgs e)
        {
            if (SPTTable.ItemsSource == null) { return; }
            Functions.exporttoexcel(SPTTable);
        }

        private void importfromexcelSPT_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void BHRep1_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void RepOnePage1_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void RepTwoPages1_Click(object sender, RoutedEventArgs e)
        {
        }

        private void addlogo_Click(object sender, RoutedEventArgs e)
        {
          string projectlogo= Functions.openimagedlg();


            if (projectlogo != null)
            {
                if (!System.IO.Directory.Exists(Assembly.GetExecutingAssembly().Location.Replace("Rallafen.exe", "")))
                {
                    Directory.CreateDirectory((Assembly.GetExecutingAssembly().Location.Replace("Rallafen.exe", "")));
                }
                // The logo is always copied to a fixed name under Resources and overwrites any
                // earlier one. BitmapCacheOption.OnLoad reads the file at once, so the file is not
                // kept locked.
                File.Copy(projectlogo, Directory.GetCurrentDirectory() + "\\Resources\\ProjectLogo.png",true);
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.UriSource = new Uri(Directory.GetCurrentDirectory() + "\\Resources\\ProjectLogo.png", UriKind.Absolute);
                bi.CacheOption = BitmapCacheOption.OnLoad;
                bi.EndInit();
            }

        }

        private void delproject_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(Directory.GetCurrentDirectory() + "\\Resources\\ProjectLogo.png"))
            {
                File.Delete(Directory.GetCurrentDirectory() + "\\Resources\\ProjectLogo.png");
            }
            
        }

        private void Venn_Loaded(object sender, RoutedEventArgs e)
        {
            till();
        }

        private void generalapply_Click(object sender, RoutedEventArgs e)
        {
            string company = org.Text;
            string client1 = client.Text;
            string project1 = project.Text;
            string projectno1 = projectno.Text;
            string location1 = location.Text;
            Functions.ProjectInfoWrite(company, client1, project1, projectno1, location1,RecentSave);
            Functions.Setreportinformation(company, client1, project1, projectno1, location1);
            
        }

        private void settingapply_Click(object sender, RoutedEventArgs e)
        {  CalculationModifier.Setsetting(shmerttime); settingapply.IsEnabled = false; }

        private void AddParameter_Click(object sender, RoutedEventArgs e)
        {
            DataRow rootRow;
            rootRow = Datareflection.graphdepthdata.NewRow();
            rootRow["Depthtop"] = "0";
            rootRow["Depthbott"] = "0";
            rootRow["c'"] = "0";
            rootRow["c-undrained"] = "0";
            rootRow["Gamma"] = "0";
            rootRow["Gamma sat"] = "0";
            rootRow["Phi"] = "0";
            rootRow["NC"] = "0";
            rootRow["Nq"] = "0";
            rootRow["NγN"] = "0";
            rootRow["Shape"] = "0";
            rootRow["Depth Factor"] = "0";
            rootRow["Inclination"] = "0";
            rootRow["Ic"] = "0";
            rootRow["Er"] = "0";
            rootRow["Ignorer"] = "0";
            rootRow["const A"] = "0";
            rootRow["Ca"] = "0";
            rootRow["Es"] = "0";
            rootRow["ElasticMethod"] = "0";
            rootRow["const n"] = "0";
            rootRow["const Kz"] = "0";
            rootRow["const Ssetata"] = "0";
            rootRow["const Su"] = "0";
            rootRow["Ts"] = "0";
            Datareflection.graphdepthdata.Rows.Add(rootRow);
        }

        private void shapecombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (shapecombo.SelectedItem is ComboBoxItem item && item != null)
            {
                // For a circular footing the width controls are disabled and L/B shows half of L.
                if (item.Content.ToString().Contains("ircular, Q") ) { Bfrom.IsEnabled = false; Bto.IsEnabled = false; Bintervals.IsEnabled = false; showgraph.IsEnabled = false; LBgraph.Text = (Convert.ToDouble(Ltext.Value) / 2).ToString(); LBgraph.IsEnabled = false; }
                else { showgraph.IsEnabled = true; Bfrom.IsEnabled = true; Bto.IsEnabled = true; Bintervals.IsEnabled = true; LBgraph.IsEnabled = true; }
            }
           
        }

        private void wallfrictiongraphplot_Click(object sender, RoutedEventArgs e)
        {
           // Convert.ToInt32 never gives NaN, so this check never returns.
           if (double.IsNaN(Convert.ToInt32(graphcombo.SelectedValue))) { return; }
            if (Graph.Header != null) { Graph.Header = Rallafen.Resources.Language.Languages.Waller_header; }
            Graph.Series.Clear();
            IntegerTextBox bintervalgraph = new IntegerTextBox();
            // A freshly created box has no value, so the interval is always 1 here. Forcing it to
            // at least 1 keeps the stepping loop from running forever.
            if (bintervalgraph.Value == null) { bintervalgraph.Value = 1; }
            if (bintervalgraph.Value == 0) { bintervalgraph.Value = 1; }
            double qc = Convert.ToDouble(Graph.PrimaryAxis.Maximum);
            double W = Convert.ToDouble(Graph.SecondaryAxis.Maximum);
            double dz1 = Convert.ToDouble(Graph.PrimaryAxis.Interval);
            // Step size: 4*W/10 divided by the axis interval. Example: W=50 and interval 5 gives
            // 4.
            double dz = 4 * W / 10 / dz1;
            double Dz, cu;
            // Number of steps over the axis, plus one for the zero point. Example: maximum 20 and
            // interval 2 gives 11.
            int S = Convert.ToInt32(Convert.ToInt32(Graph.PrimaryAxis.Maximum) / Convert.ToInt32(Graph.SecondaryAxis.Interval)) + 1;
            double[,] RV = new double[S, 2];
            double[,] wallvnet = new double[S + 1, 2];
            for (int i = 0; i <= S - 2; i++)
            {
                Dz = 0;
                for (int j = 1; j <= S - i - 1; j++)
                {
                    cu = -1 * IndexHelper.Cu_index[j + i];
                    if (Datareflection.graphdepthdata.Rows.Count == 0) { cu = -1 * 100; }
                }
            }
            wallvnet[1, 0] = 0;
            Graph.Title = "";
            // The loop reads wallvnet[i,0] up to i=S, which the S+1 row array allows. The title
            // built here is overwritten on the next line.
            for (int i = 0; i <= S; i = i + Convert.ToInt32(bintervalgraph.Value))
            {
                Graph.Title = Graph.Title + $"  {i}:{(int)(wallvnet[i, 0] * 100) / 100}";
            }
            Graph.Title = "Friction Graph";
            ColumnSeries sptffrictiongraph = new ColumnSeries() { Label="Friction"};
            sptffrictiongraph.XBindingPath = "Item1";
            sptffrictiongraph.YBindingPath = "Item2";
            Graph.Series.Add(sptffrictiongraph);
            Fieldreflection.graphskinsptorcpt = "";
        }

        private void graphcombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(double.IsNaN(Convert.ToInt32(graphcombo.SelectedValue))) { return; }

        }

        private void graphanalysisgraph(int i)
        {

            
           // Only the last row's depths remain in the header.
           foreach (DataRow r in Datareflection.graphdepthdata.Rows) { Graph.Header = "Layer: " + r["Depthtop"].ToString() + " - " + r["Depthbott"].ToString(); }
            Graph.Series.Clear();
            // Number of axis intervals. An interval of 0 throws DivideByZeroException.
            int M = Convert.ToInt32(Convert.ToInt32(Graph.PrimaryAxis.Maximum) / Convert.ToInt32(Graph.PrimaryAxis.Interval));
            // Columns are read by position: 1 is c, 4 is Gamma and 6 is Phi, as added by
            // AddParameter. 7 is the column added as "NC" there.
            double Ltext1 = Convert.ToDouble(Ltext.Value), Btext1 = Convert.ToDouble(Btext.Value), c = Convert.ToDouble(Datareflection.graphdepthdata.Rows[i][1]);
            double gamma = Convert.ToDouble(Datareflection.graphdepthdata.Rows[i][4]), ngamma = Convert.ToDouble(Datareflection.graphdepthdata.Rows[i][4]);
            double phi = Convert.ToDouble(Datareflection.graphdepthdata.Rows[i][6]);
            double NC = Convert.ToDouble(Datareflection.graphdepthdata.Rows[i][7]), p0 = 0;
            // An empty water level is set to 10000. Levels below 1000 switch gamma to ngamma,
            // which is read from the same column.
            if (waterlevel.Value == null) { waterlevel.Value = 10000; }
            if (waterlevel.Value != null && Convert.ToDouble(waterlevel.Value) < 1000) { gamma = ngamma; }
            IntegerTextBox bintervalgraph = new IntegerTextBox();
            if (bintervalgraph.Value == null) { bintervalgraph.Value = 1; }
            if (bintervalgraph.Value == 0) { bintervalgraph.Value = 1; }
            double qcb,qul,qur,qll,qlr;
            double qt;
            qcb = Functions.qcb(Convert.ToString(shapecombo.SelectedItem), Convert.ToDouble(Graph.PrimaryAxis.Maximum), Convert.ToDouble(Ltext.Value), bintervalgraph, c, gamma, phi,NC);
            qul = Functions.qul(Convert.ToString(shapecombo.SelectedItem), Convert.ToDouble(Graph.PrimaryAxis.Maximum), Ltext1, Btext1, bintervalgraph, c, gamma, phi,NC);
            qur = Functions.qur(Convert.ToString(shapecombo.SelectedItem), Convert.ToDouble(Graph.PrimaryAxis.Maximum), Ltext1, Btext1, bintervalgraph, c, gamma, phi, NC);
            qll = Functions.qll(Convert.ToString(shapecombo.SelectedItem), Convert.ToDouble(Graph.PrimaryAxis.Maximum), Ltext1, Btext1, bintervalgraph, c, gamma, phi, NC);
            qlr = Functions.qlr(Convert.ToString(shapecombo.SelectedItem), Convert.ToDouble(Graph.PrimaryAxis.Maximum), Ltext1, Btext1, bintervalgraph, c, gamma, phi,NC);
            qt = Functions.qt(Convert.ToString(shapecombo.SelectedItem), Convert.ToDouble(Graph.PrimaryAxis.Maximum), Ltext1, Btext1, bintervalgraph, c, gamma, phi,NC);
            // q0(Plain)--------------------
           
            StackingColumnSeries sptgraphq0 = new StackingColumnSeries() { SegmentSpacing = 0 };
            sptgraphq0.XBindingPath = "Item1";sptgraphq0.Label = Rallafen.Resources.Language.Languages.fl1;
            sptgraphq0.YBindingPath = "Item2";
            Graph.Series.Add(sptgraphq0);
            
           // qcb(Plain)--------------------
      
            StackingColumnSeries sptgraphqcb = new StackingColumnSeries() { SegmentSpacing = 0 };
            sptgraphqcb.XBindingPath = "Item1";sptgraphqcb.Label = Rallafen.Resources.Language.Languages.fl2;
            sptgraphqcb.YBindingPath = "Item2";
            Graph.Series.Add(sptgraphqcb);
            // qc(Rectangular,Square,Circular)
         
            StackingColumnSeries sptgraphqc = new StackingColumnSeries() { SegmentSpacing = 0 };
            sptgraphqc.XBindingPath = "Item1";sptgraphqc.Label = Rallafen.Resources.Language.Languages.fl3;
            sptgraphqc.YBindingPath = "Item2";
            Graph.Series.Add(sptgraphqc);
            // q total
          
            StackingColumnSeries sptgraphqt = new StackingColumnSeries() { SegmentSpacing = 0 };
            sptgraphqt.XBindingPath = "Item1";sptgraphqt.Label = Rallafen.Resources.Language.Languages.fl4;
            sptgraphqt.YBindingPath = "Item2";
            Graph.Series.Add(sptgraphqt);
           // qul(Rectangular,Square,Circular)
          
            StackingColumnSeries sptgraphqul = new StackingColumnSeries() { SegmentSpacing = 0 };
            sptgraphqul.XBindingPath = "Item1";sptgraphqul.Label = Rallafen.Resources.Language.Languages.fl5;
            sptgraphqul.YBindingPath = "Item2";
            Graph.Series.Add(sptgraphqul);
            // qur(Rectangular,Square,Circular)
           
            StackingColumnSeries sptgraphqur = new StackingColumnSeries() { SegmentSpacing = 0 };
            sptgraphqur.XBindingPath = "Item1";sptgraphqur.Label = Rallafen.Resources.Language.Languages.fl6;
            sptgraphqur.YBindingPath = "Item2";
            Graph.Series.Add(sptgraphqur);
            // qll(Rectangular,Square,Circular)
           
                StackingColumnSeries sptgraphqll = new StackingColumnSeries() { SegmentSpacing = 0 };
            sptgraphqll.XBindingPath = "Item1";sptgraphqll.Label = Rallafen.Resources.Language.Languages.fl7;
            sptgraphqll.YBindingPath = "Item2";
            Graph.Series.Add(sptgraphqll);
            // qlr(Rectangular,Square,Circular)
           
            StackingColumnSeries sptgraphqlr = new StackingColumnSeries() { SegmentSpacing = 0 };
            sptgraphqlr.XBindingPath = "Item1";sptgraphqlr.Label = Rallafen.Resources.Language.Languages.fl8;
            sptgraphqlr.YBindingPath = "Item2";
            Graph.Series.Add(sptgraphqlr);
        }

        private void shapecombo_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
        }

        private void rigidorflexiblecombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void BHlayersdatagrid_AddNewRowInitiating(object sender, AddNewRowInitiatingEventArgs e)
        {
           
        }
    }
   
   
}
