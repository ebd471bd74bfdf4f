/*
 * Part of the main window's code that manages soil fill patterns, field tests and their layers,
 * all kept in the shared Dset data set. fillsoils rebuilds the Soils and SoilsCat tables with one
 * plain-colour entry and a set of path-based patterns. The two colour pickers then rewrite the
 * fill or stroke of every pattern row, and Addsoil copies the selected pattern into SavedSoils
 * under a typed name and the selected project. The layer buttons read the static TreeSelect string
 * to decide whether they work on the borehole or the SPT list and grid, then open modal dialogs or
 * delete rows. After a layer is deleted, DepthcorrectionBHlayer restacks the remaining layers'
 * depths from their thicknesses, and the CPT and DCP variants set a field test's depth to its
 * deepest reading. Every add and edit handler first requires a project to be selected in
 * projectcombo; the delete handlers do not.
 */
using Rallafen.Windows;
using Rallafen.Windows.BH;
using Stimulsoft.Base;
using Stimulsoft.Report;
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.TreeView;
using Syncfusion.UI.Xaml.TreeView.Engine;
using Syncfusion.Windows.Tools.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static Rallafen.Dset;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds which kind of field test the layer buttons act on. The handlers compare it only
        /// with "Borehole" and "SPT", so any other value, null included, makes add, edit, delete
        /// and show-log do nothing. Because it is static, one value is shared by every MainWindow
        /// instance.
        /// </summary>
        public static string TreeSelect;

        /// <summary>
        /// Rebuilds the pattern catalogue from scratch. Both tables are emptied first, so calling
        /// it again does not duplicate rows, but colours set earlier with the pickers are lost
        /// because every row is added anew. Each Soils row holds eight values in this order: name,
        /// category, fill, stroke colour and up to four WPF path-markup strings, with empty strings
        /// for unused path slots.
        /// </summary>
        public void fillsoils()
        {
            Dset.Soils.Clear();
            Dset.SoilsCat.Clear();
            // Two categories are added, and every Soils row below uses one of these two names as
            // its second value.
            Dset.SoilsCat.Rows.Add(new object[]
            {
              "Full colors"
            });
            Dset.SoilsCat.Rows.Add(new object[1]
            {
        "Rallafen"
            });
            var strokecolor = System.Windows.Media.Colors.Black;
            // The plain-colour entry has an empty first value and puts black in the third slot,
            // which the pattern rows use for fill. It has no stroke colour and no path data.
            Dset.Soils.Rows.Add(new object[8]
            {
        "",
        "Full colors",
                strokecolor,
                "",
        "",
        "",
        "",
        ""
            });
            // Shared by every Rallafen pattern so all of them start transparent with black
            // strokes; the color pickers below later overwrite these per row.
            var fill = System.Windows.Media.Colors.Transparent;
            var strokecolor1 = System.Windows.Media.Colors.Black;
            // The path strings start with F1, the path-markup code for the nonzero fill rule.
            // Their coordinates all lie between 0 and 15 on both axes, so every pattern fits a
            // common 15-by-15 area.
            Dset.Soils.Rows.Add(new object[8]
            {
        "Silt",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0.5,14.5L 14.5,0.5",
        "",
        "",
        ""
            });
            // Compound patterns repeat path strings from simpler rows; here it is Silt's diagonal
            // plus two short strokes. Each row holds its own copy of the literal, so changing the
            // text in one row does not change the others.
            Dset.Soils.Rows.Add(new object[8]
            {
        "Sandy silt",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0.5,14.5L 14.5,0.5",
        "F1 M 5.54167,5.67708L 6.34583,6.32292",
        "F1 M 7.9375,11.8021L 8.47917,13.0521",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Gravelly silt",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0.5,14.5L 14.5,0.5",
        "F1 M 5.64583,4.32292C 6.34769,4.32292 6.91667,4.93386 6.91667,5.6875C 6.91667,6.44114 6.34769,7.05208 5.64583,7.05208C 4.94397,7.05208 4.375,6.44114 4.375,5.6875C 4.375,4.93386 4.94397,4.32292 5.64583,4.32292 Z ",
        "F1 M 7.52083,11.1771C 8.2342,11.1771 8.8125,11.7461 8.8125,12.4479C 8.8125,13.1498 8.2342,13.7188 7.52083,13.7188C 6.80747,13.7188 6.22917,13.1498 6.22917,12.4479C 6.22917,11.7461 6.80747,11.1771 7.52083,11.1771 Z ",
        ""
            });
            // Clay's two offset horizontal strokes are repeated in Sandy clay, Gravelly clay,
            // Fine-grained landfill and Clayey sand.
            Dset.Soils.Rows.Add(new object[8]
            {
        "Clay",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0,10.7188L 7.27083,10.7188",
        "F1 M 7.29167,4.01042L 15,4.01042",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Sandy clay",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0,10.7188L 7.27083,10.7188",
        "F1 M 7.29167,4.01042L 15,4.01042",
        "F1 M 0.75,0.903646L 1.625,0.903646L 1.625,1.76302L 0.75,1.76302L 0.75,0.903646 Z ",
        "F1 M 6.39062,8.38802L 7.14062,8.38802L 7.14062,9.13802L 6.39062,9.13802L 6.39062,8.38802 Z "
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Gravelly clay",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0,10.7188L 7.27083,10.7188",
        "F1 M 7.29167,4.01042L 15,4.01042",
        "F1 M 6.36719,6.6224C 7.22582,6.6224 7.92188,7.27648 7.92188,8.08333C 7.92188,8.89019 7.22582,9.54427 6.36719,9.54427C 5.50856,9.54427 4.8125,8.89019 4.8125,8.08333C 4.8125,7.27648 5.50856,6.6224 6.36719,6.6224 Z ",
        ""
            });
            // The last two strings are the tile's two full diagonals. The same pair is used alone
            // in Landfill and together with two circles in Coarse-grained landfill.
            Dset.Soils.Rows.Add(new object[8]
            {
        "Fine-grained landfill",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0,10.7188L 7.27083,10.7188",
        "F1 M 7.29167,4.01042L 15,4.01042",
        "F1 M 0,0L 15,15",
        "F1 M 15,0L 0,15"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Coarse-grained landfill",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 6.60417,5.38281C 7.54765,5.38281 8.3125,6.17098 8.3125,7.14323C 8.3125,8.11548 7.54765,8.90365 6.60417,8.90365C 5.66068,8.90365 4.89583,8.11548 4.89583,7.14323C 4.89583,6.17098 5.66068,5.38281 6.60417,5.38281 Z ",
        "F1 M 10.9687,11.1745C 11.8605,11.1745 12.5833,11.8974 12.5833,12.7891C 12.5833,13.6808 11.8605,14.4036 10.9687,14.4036C 10.077,14.4036 9.35417,13.6808 9.35417,12.7891C 9.35417,11.8974 10.077,11.1745 10.9687,11.1745 Z ",
        "F1 M 0,0L 15,15",
        "F1 M 15,0L 0,15"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Sand",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 4.52083,2.29948L 4.83333,1.77865",
        "F1 M 11.1458,0.820313L 11.7083,1.52865",
        "F1 M 2.39583,11.5078L 3.75,10.9245",
        "F1 M 12.5,13.0286L 13.2708,12.987"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Silty sand",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 4.52083,2.29948L 4.83333,1.77865",
        "F1 M 11.1458,0.820313L 11.7083,1.52865",
        "F1 M 0.5,14.5L 14.5,0.5",
        "F1 M 12.5,13.0286L 13.2708,12.987"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Clayey sand",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 4.52083,2.29948L 4.83333,1.77865",
        "F1 M 0,10.7188L 7.27083,10.7188",
        "F1 M 7.29167,4.01042L 15,4.01042",
        "F1 M 12.5,13.0286L 13.2708,12.987"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Gravel",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 4.10417,1.54948C 4.85205,1.54948 5.45833,2.13711 5.45833,2.86198C 5.45833,3.58685 4.85205,4.17448 4.10417,4.17448C 3.35628,4.17448 2.75,3.58685 2.75,2.86198C 2.75,2.13711 3.35628,1.54948 4.10417,1.54948 Z ",
        "F1 M 11.0625,10.6016C 11.8104,10.6016 12.4167,11.1892 12.4167,11.9141C 12.4167,12.6389 11.8104,13.2266 11.0625,13.2266C 10.3146,13.2266 9.70833,12.6389 9.70833,11.9141C 9.70833,11.1892 10.3146,10.6016 11.0625,10.6016 Z ",
        "F1 M 10.1667,5.6224C 10.9146,5.6224 11.5208,6.21002 11.5208,6.9349C 11.5208,7.65977 10.9146,8.2474 10.1667,8.2474C 9.41878,8.2474 8.8125,7.65977 8.8125,6.9349C 8.8125,6.21002 9.41878,5.6224 10.1667,5.6224 Z ",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Silty gravel",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 4.10417,1.54948C 4.85205,1.54948 5.45833,2.13711 5.45833,2.86198C 5.45833,3.58685 4.85205,4.17448 4.10417,4.17448C 3.35628,4.17448 2.75,3.58685 2.75,2.86198C 2.75,2.13711 3.35628,1.54948 4.10417,1.54948 Z ",
        "F1 M 11.0625,10.6016C 11.8104,10.6016 12.4167,11.1892 12.4167,11.9141C 12.4167,12.6389 11.8104,13.2266 11.0625,13.2266C 10.3146,13.2266 9.70833,12.6389 9.70833,11.9141C 9.70833,11.1892 10.3146,10.6016 11.0625,10.6016 Z ",
        "F1 M 10.1667,5.6224C 10.9146,5.6224 11.5208,6.21002 11.5208,6.9349C 11.5208,7.65977 10.9146,8.2474 10.1667,8.2474C 9.41878,8.2474 8.8125,7.65977 8.8125,6.9349C 8.8125,6.21002 9.41878,5.6224 10.1667,5.6224 Z ",
        "F1 M 0.5,14.5L 14.5,0.5"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Clayey gravel",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 4.10417,1.54948C 4.85205,1.54948 5.45833,2.13711 5.45833,2.86198C 5.45833,3.58685 4.85205,4.17448 4.10417,4.17448C 3.35628,4.17448 2.75,3.58685 2.75,2.86198C 2.75,2.13711 3.35628,1.54948 4.10417,1.54948 Z ",
        "F1 M 11.0625,10.6016C 11.8104,10.6016 12.4167,11.1892 12.4167,11.9141C 12.4167,12.6389 11.8104,13.2266 11.0625,13.2266C 10.3146,13.2266 9.70833,12.6389 9.70833,11.9141C 9.70833,11.1892 10.3146,10.6016 11.0625,10.6016 Z ",
        "F1 M 10.1667,5.6224C 10.9146,5.6224 11.5208,6.21002 11.5208,6.9349C 11.5208,7.65977 10.9146,8.2474 10.1667,8.2474C 9.41878,8.2474 8.8125,7.65977 8.8125,6.9349C 8.8125,6.21002 9.41878,5.6224 10.1667,5.6224 Z ",
        "F1 M 7.29167,4.01042L 15,4.01042"
            });
            // Landfill leaves the first two path slots empty and fills the last two, so an empty
            // string can appear in any slot, not only at the end.
            Dset.Soils.Rows.Add(new object[8]
            {
        "Landfill",
        "Rallafen",
                fill,
                strokecolor1,
        "",
        "",
        "F1 M 0,0L 15,15",
        "F1 M 15,0L 0,15"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Peat",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 2.58333,3.59896L 9.06771,3.59896L 9.06771,6.59896L 2.58333,6.59896L 2.58333,3.59896 Z ",
        "F1 M 6.12239,6.70052L 12.6068,6.70052L 12.6068,9.70052L 6.12239,9.70052L 6.12239,6.70052 Z ",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Breccia",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 9.5638,4.90755L 9.0638,3.73568L 10.3451,2.36068L 12.3919,3.6263L 11.5794,4.61068L 9.5638,4.90755 Z ",
        "F1 M 3.45443,5.6263L 4.14193,3.90755L 6.09505,3.7513L 6.3138,5.89193L 3.45443,5.6263 Z ",
        "F1 M 2.70443,11.3451L 2.2513,9.72005L 1.79818,9.4388L 4.45443,8.14193L 5.79818,9.64193L 4.72005,10.0638L 4.0638,11.3138L 2.70443,11.3451 Z ",
        "F1 M 11.1263,9.3138L 12.3763,9.34505L 12.7357,8.92318L 14.0638,10.2669L 12.4076,11.6107L 12.1263,10.9388L 11.0326,10.2357L 11.1263,9.3138 Z "
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Phillite",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0.235676,10.5951L 0.860676,9.79818L 2.70443,9.34505L 5.15755,9.72005L 5.8763,10.4857L 7.97005,9.28255",
        "F1 M 6.98951,4.67335L 7.61451,3.87648L 9.45826,3.42335L 11.9114,3.79835L 12.6301,4.56398L 14.7239,3.36085",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Gabro",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 4.0638,6.73568L 4.0638,3.22005L 8.3138,0.938804L 4.0638,3.1888L 0.876301,1.11068",
        "F1 M 10.0678,12.7989L 10.0678,9.28329L 14.3178,7.00204L 10.0678,9.25204L 6.88029,7.17392",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Granulite",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 1.1888,2.17318L 2.54818,1.45443L 4.15755,2.95443L 4.11068,5.64193L 4.23568,0.641927",
        "F1 M 5.15755,0.673177L 5.03255,5.7513L 5.09505,3.20443L 6.39193,4.98568L 7.39193,3.61068",
        "F1 M 6.96124,8.56543L 8.32061,7.84668L 9.92999,9.34668L 9.88311,12.0342L 10.0081,7.03418",
        "F1 M 10.93,7.06543L 10.805,12.1435L 10.8675,9.59668L 12.1644,11.3779L 13.1644,10.0029"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Claystone",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0.735676,1.89193L 7.89193,1.89193",
        "F1 M 0.626301,8.74349L 7.78255,8.74349",
        "F1 M 3.9388,11.5794L 7.48568,11.5794",
        "F1 M 5.9388,4.26693L 11.5326,4.2513L 8.34505,4.28255L 8.34505,4.84505L 13.5794,4.84505"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Siltstone",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 1.14193,2.20443L 13.5169,2.23568",
        "F1 M 1.0013,10.5169L 8.78255,10.5169L 5.70443,10.5169L 5.70443,9.79818L 5.72005,10.5326L 2.90755,10.5482L 2.90755,9.79818",
        "F1 M 5.92244,8.02474L 13.7037,8.02474L 10.6256,8.02474L 10.6256,7.30599L 10.6412,8.04037L 7.82869,8.05599L 7.82869,7.30599",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Sandstone",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 1.84505,8.89193L 7.14193,1.1888",
        "F1 M 9.22005,5.70443L 12.6107,11.1888",
        "F1 M 5.4388,8.23568L 5.89193,7.6888",
        "F1 M 11.9388,2.84505L 12.5638,2.1888"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Trachyte",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 1.89193,1.66797L 4.6263,5.93359L 8.64193,1.93359",
        "F1 M 8.69401,8.60026L 10.6107,13.0794L 12.694,8.72526",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Tuff",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 1.73568,2.32943L 2.06901,4.35026L 4.17318,4.68359L 6.44401,3.85026L 6.71484,1.74609",
        "F1 M 6.46484,9.01693L 6.94401,11.5169L 8.40234,12.3503L 10.3607,12.4336L 12.8815,10.9753L 11.5898,8.82943",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Limestone",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0,3.43359L 15,3.43359L 15,11.0794L 0,11.0794L 0,3.43359 Z ",
        "F1 M 7.5,3.75L 7.5,0",
        "F1 M 7.5,11.25L 7.5,15",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Granite",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 1.55208,4.45573L 7.46875,4.45573",
        "F1 M 4.48958,1.66406L 4.48958,7.01823",
        "F1 M 7.67708,10.8516L 13.5938,10.8516",
        "F1 M 10.6146,8.05989L 10.6146,13.4141"
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Discontinuity fillings",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 3.75,0L 3.75,15",
        "F1 M 11.25,0L 11.25,15",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Ultrabasic rocks",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 1.94792,6.9974L 4.40625,0.997396L 6.17708,6.9974L 0.947917,2.51823L 7.53125,2.4974L 1.94792,6.9974 Z ",
        "F1 M 8.32292,13.7786L 10.7812,7.77865L 12.5521,13.7786L 7.32292,9.29948L 13.9062,9.27865L 8.32292,13.7786 Z ",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Rigid body",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 7.5,0L 7.5,15",
        "F1 M 0,7.5L 15,7.5",
        "",
        ""
            });
            Dset.Soils.Rows.Add(new object[8]
            {
        "Other rock",
        "Rallafen",
                fill,
                strokecolor1,
        "F1 M 0,3.75L 15,3.75",
        "F1 M 0,11.25L 15,11.25",
        "",
        ""
            });
        }

        /// <summary>
        /// Opens the modal add-field-test dialog for the selected project's ID and hands it the
        /// data set.
        /// </summary>
        private void addfieldtestpage_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========

            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            //add fieldtests================
            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);

            Windows.addfieldtest dialog = new Windows.addfieldtest(projectid, Dset);
            // ShowDialog blocks until the dialog closes, and its result is not examined.
            dialog.ShowDialog();
        }

        /// <summary>
        /// Works like adding, but it also needs a row selected in fieldteststable. With no row
        /// selected it returns without any message.
        /// </summary>
        private void editfieldtest_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            //edit fieldtests================
            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = fieldteststable.SelectedItem as DataRowView;
            if (selectedft != null)
            {
                Windows.editfieldtest dialog = new Windows.editfieldtest(projectid, Dset, selectedft);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Applies the stroke picker's colour to every Soils row, the plain-colour entry included,
        /// and stores it as a Color value. Patterns already copied into SavedSoils keep the colour
        /// text they were saved with.
        /// </summary>
        private void color_ColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            foreach (System.Data.DataRow dRow in Dset.Soils.Rows)
            {
                dRow["Strokecolor"] = color.Color;
            }
        }

        /// <summary>
        /// Works like the stroke handler but writes the Fill column of every Soils row.
        /// </summary>
        private void backcolor_ColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            foreach (System.Data.DataRow dRow in Dset.Soils.Rows)
            {
                dRow["Fill"] = backcolor.Color;
            }
        }

        /// <summary>
        /// Saves the pattern selected in SoilsCardView for the selected project, under the name
        /// typed in soilnametextbox.
        /// </summary>
        private void Addsoil_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            string name = soilnametextbox.Text;
            // Only an exactly empty name is rejected, so a name of spaces passes. Nothing stops
            // the same name from being saved twice.
            if (name == "")
            {
                MessageBox.Show("Please enter Name");
                return;
            }
            DataRowView selectedproject = projectcombo.SelectedItem as DataRowView;
            // Direct unboxing requires ID to be stored as an int; a value of any other numeric
            // type throws InvalidCastException.
            int? projectid = (int)selectedproject["ID"];

            DataRowView rowview = SoilsCardView.SelectedItem as DataRowView;
            if (rowview == null)
            {
                MessageBox.Show("Please select a pattern.");
                return;
            }
            // Every value is turned into text, so a Color becomes its hex form, such as #FF000000
            // for black. The saved copy therefore does not follow later colour-picker changes to
            // Soils. The pattern's own first value is not copied, because the typed name takes its
            // place.
            string cat = rowview["Cat"].ToString();
            string fill = rowview["Fill"].ToString();
            string strokecolor = rowview["Strokecolor"].ToString();
            string data1 = rowview["Data1"].ToString();
            string data2 = rowview["Data2"].ToString();
            string data3 = rowview["Data3"].ToString();
            string data4 = rowview["Data4"].ToString();

            // The nine values follow SavedSoils' column order: the typed name, the seven copied
            // pattern values, and finally the project ID.
            Dset.SavedSoils.Rows.Add(new object[]
            {
                name,
                cat,
                fill,
                strokecolor,
                data1,
                data2,
                data3,
                data4,
                projectid

            });
        }

        /// <summary>
        /// Removes the selected saved pattern without asking for confirmation. With nothing
        /// selected it does nothing.
        /// </summary>
        private void delsavedsoil_Click(object sender, RoutedEventArgs e)
        {
            DataRowView rowview = SavedSoilsCardView.SelectedItem as DataRowView;
            if (rowview == null)
            {
                return;
            }
            else
            {
                rowview.Row.Delete();
                // AcceptChanges on the whole data set commits every pending change in all its
                // tables, not only this deletion. It also detaches the deleted row, so the row no
                // longer appears in views.
                Dset.AcceptChanges();
            }
        }

        /// <summary>
        /// The list used depends on TreeSelect, and AddLayer then checks that a field test is
        /// selected in it.
        /// </summary>
        private void addbhlayer_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if(TreeSelect== "Borehole")
            {
                AddLayer(boreholetestlist);
            }
            else if (TreeSelect == "SPT")
            {
                AddLayer(spttestlist);
            }
        }

        /// <summary>
        /// Opens the add-layer dialog for the field test selected in the given list and passes
        /// SavedSoils along. It reads projectcombo without checking it, so the caller must first
        /// make sure a project is selected, as addbhlayer_Click does.
        /// </summary>
        public void AddLayer(ListBox listBox)
        {

            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }           

            DataRowView selectedft = listBox.SelectedItem as DataRowView;

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            Addbhlayer dialog = new Addbhlayer(projectid, selectedft, Dset, Dset.SavedSoils);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Deletes the current layer in the grid that matches TreeSelect. Unlike adding and
        /// editing, it does not require a project.
        /// </summary>
        private void delbhlayer_Click(object sender, RoutedEventArgs e)
        {
            if (TreeSelect == "Borehole")
            {
                DelLayer(BHlayersdatagrid, boreholetestlist);
            }
            else if (TreeSelect == "SPT")
            {
                DelLayer(SPTlayersdatagrid, spttestlist);
                // Clearing and then restoring the SPT list's selection changes it twice, so
                // SelectionChanged handlers and selection bindings run again for the same test
                // after the delete. The borehole branch does not do this. If nothing was selected,
                // both assignments leave the selection empty.
                DataRowView selectedrow = spttestlist.SelectedItem as DataRowView;
                spttestlist.SelectedIndex = -1;
                spttestlist.SelectedItem = selectedrow;
            }
        }

        /// <summary>
        /// Works on the grid's CurrentItem, the row holding the current cell, which can differ from
        /// the highlighted selection. After the user confirms, the row is deleted, the change is
        /// committed and the field test's layer depths are recalculated.
        /// </summary>
        public void DelLayer(SfDataGrid sfDataGrid, ListBox listBox)
        {
            DataRowView selectedrow = sfDataGrid.CurrentItem as DataRowView;
            if (selectedrow != null)
            {
                var result = MessageBox.Show("Do you really want to delete selected row?", "Deleting table row", MessageBoxButton.YesNo);
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        selectedrow.Row.Delete();
                        // Committing before the recalculation detaches the deleted row.
                        // GetChildRows in DepthcorrectionBHlayer then no longer returns it, and
                        // the remaining layers close the gap it leaves.
                        Dset.AcceptChanges();

                        DataRowView selectedft = listBox.SelectedItem as DataRowView;
                        // If no field test is selected, selectedft is null and the recalculation
                        // throws.
                        DepthcorrectionBHlayer(selectedft);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                MessageBox.Show("Please slect a row");
            }
        }

        private void editbhlayer_Click(object sender, RoutedEventArgs e)
        {
            //=========checks=========
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (TreeSelect == "Borehole")
            {
                EditLayer(BHlayersdatagrid, boreholetestlist);
            }
            else if (TreeSelect == "SPT")
            {
                EditLayer(SPTlayersdatagrid, spttestlist);
            }           
        }

        /// <summary>
        /// Opens the edit dialog on the grid's current layer row; with no current row it asks for one.
        /// </summary>
        public void EditLayer(SfDataGrid sfDataGrid, ListBox listBox)
        {
            // The field test is checked before the grid row. The project is read afterwards
            // without a check, so the caller must already have checked it.
            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            DataRowView selectedrow = sfDataGrid.CurrentItem as DataRowView;
            if (selectedrow == null)
            {
                MessageBox.Show("Please select a row");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView selectedft = listBox.SelectedItem as DataRowView;
            Editbhlayer dialog = new Editbhlayer(projectid, selectedrow, Dset, Dset.SavedSoils, selectedft);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Restacks a field test's layers from the top down, in the order GetChildRows returns them
        /// through the FieldTests_BHLayers relation; each layer starts where the previous one
        /// ended. For thicknesses 1.5, 2 and 0.5, Depthfrom becomes 0, 1.5 and 3.5, Depthto becomes
        /// 1.5, 3.5 and 4, and the Depth texts are "0 - 1.5", "1.5 - 3.5" and "3.5 - 4". The field
        /// test's Depth becomes 4. With no layers the loop is skipped and Depth is set to 0.
        /// </summary>
        public void DepthcorrectionBHlayer(DataRowView drow)
        {

            System.Data.DataRow[] lrow = drow.Row.GetChildRows("FieldTests_BHLayers");

            string depth = " - ";
            double depthto = 0;
            for (int i = 0; i < lrow.Length; i++)
            {
                if (i == 0)
                {
                    // The first layer always starts at 0, and its text uses the stored thickness
                    // as it is. All numbers are formatted with the current culture, so the decimal
                    // separator can be a comma.
                    depth = "0 - " + lrow[0]["Thickness"].ToString();
                    lrow[0]["Depth"] = depth;
                    lrow[0]["Depthfrom"] = 0;
                    lrow[0]["Depthto"] = lrow[0]["Thickness"];
                    // Thickness is unboxed as double, so the column must hold doubles; any other
                    // type throws InvalidCastException.
                    depthto += (double)lrow[0]["Thickness"];
                }
                else if (i > 0)
                {
                    // For i > 0, depthto already holds the sum of the earlier thicknesses, which
                    // is this layer's top. Adding this layer's thickness gives its bottom, and
                    // that new sum carries on to the next layer.
                    depth = depthto.ToString() + " - " + (depthto + (double)lrow[i]["Thickness"]).ToString();
                    lrow[i]["Depth"] = depth;
                    lrow[i]["Depthfrom"] = depthto;
                    lrow[i]["Depthto"] = depthto + (double)lrow[i]["Thickness"];
                    depthto += (double)lrow[i]["Thickness"];
                }
            }
            // The field test's total depth is the sum of all layer thicknesses. It is stored as a
            // number, not as the range text the layers get.
            drow["Depth"] = depthto;
        }

        /// <summary>
        /// Sets a CPT field test's depth to the greatest Depth among CPTTable rows whose ID,
        /// Fieldtestname and Type match the test's ID, Name and Type. The RowState test comes first
        /// in the condition, so short-circuiting skips deleted rows before any of their unreadable
        /// values are accessed. The query runs only when Max is called. If no row matches, Max
        /// throws InvalidOperationException and Depth is left unchanged.
        /// </summary>
        public void DepthcorrectionCPT(DataRowView fieldtest)
        {
            int id = (int)fieldtest["ID"];
            string name = fieldtest["Name"].ToString();
            string type = fieldtest["Type"].ToString();

            IEnumerable<double> depths = from x in Dset.CPTTable.Where(x => x.RowState != DataRowState.Deleted && x.ID == id && x.Fieldtestname == name && x.Type == type)
                                     select x.Depth;
            double maxval = depths.Max();

            fieldtest["Depth"] = maxval;

        }

        /// <summary>
        /// Applies the same rule as DepthcorrectionCPT to DCPTable. For readings at 1.2, 3.0 and
        /// 2.4, the test's Depth becomes 3.0, and with no matching rows Max throws.
        /// </summary>
        public void DepthcorrectionDCP(DataRowView fieldtest)
        {
            int id = (int)fieldtest["ID"];
            string name = fieldtest["Name"].ToString();
            string type = fieldtest["Type"].ToString();

            IEnumerable<double> depths = from x in Dset.DCPTable.Where(x => x.RowState != DataRowState.Deleted && x.ID == id && x.Fieldtestname == name && x.Type == type)
                                     select x.Depth;
            double maxval = depths.Max();

            fieldtest["Depth"] = maxval;
        }

        /// <summary>
        /// Draws the log for the test selected in the list that matches TreeSelect onto that tab's
        /// canvas. It passes the canvas's rendered height less 20 and the value 10. ActualHeight
        /// stays 0 until the canvas has been laid out.
        /// </summary>
        private void showlog_Click(object sender, RoutedEventArgs e)
        {
            if (TreeSelect == "Borehole")
            {
                Showlog(boreholelogcanvas, boreholelogcanvas.ActualHeight - 20, 10, boreholetestlist);
            }
            else if (TreeSelect == "SPT")
            {
                Showlog(sptlogcanvas, sptlogcanvas.ActualHeight - 20, 10, spttestlist);
            }
        }
    }
}
