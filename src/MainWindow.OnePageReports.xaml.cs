/*
 * Adds casing and attachment rows for the field test selected in the main window, and builds
 * one-page Stimulsoft reports for it. The add and delete handlers use TreeSelect to pick the list
 * box or SfDataGrid of the active test kind, and every path needs a project chosen in
 * projectcombo, because that row's "ID" becomes the project id. RepOnePage_Click first stores the
 * chosen test as the only row of Dset.SelectedInsituTest, then loads a report template. For
 * borehole and SPT tests it snapshots the log canvas into a template image and lays out text boxes
 * and divider lines on DataBand2 through reportaddtext and reportaddHLine, scaling each layer's
 * thickness to report height. For CPT and DCP it only fixes the charts' depth axes before
 * rendering and showing.
 */
using Rallafen;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Syncfusion.Windows.Shared;
using System;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Syncfusion.UI.Xaml.Charts;
using Grid = System.Windows.Controls.Grid;
using Path = System.Windows.Shapes.Path;
using Syncfusion.UI.Xaml.Grid;
using Windows.BH;
using ComboBox = System.Windows.Controls.ComboBox;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Appends a casing row for the test selected in listBox, keyed by the project id and the
        /// test's Name and Type, with depths and diameter starting at zero. It reads
        /// projectcombo.SelectedItem without checking it, so callers must make sure a project is
        /// selected first.
        /// </summary>
        public void AddCasing(ListBox listBox)
        {
            // SelectedIndex is -1 when nothing is selected, so return here before the SelectedItem
            // cast below would give null.
            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }

            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView Selecteddatarow = listBox.SelectedItem as DataRowView;

            string name = Selecteddatarow["Name"].ToString();
            string type = Selecteddatarow["Type"].ToString();


            // NewRow builds a row with the BHCasing schema, but the row stays detached until
            // Rows.Add, so a grid bound to the table shows it only after that call.
            DataRow row = Dset.BHCasing.NewRow();
            row["ID"] = projectid;
            row["Type"] = type;
            row["Fieldtestname"] = name;
            row["Depthfrom"] = 0;
            row["Depthto"] = 0;
            row["Diameter"] = 0;


            Dset.BHCasing.Rows.Add(row);
        }

     

        /// <summary>
        /// Only Borehole and SPT have a casing grid; for any other TreeSelect value the click does
        /// nothing.
        /// </summary>
        private void delbhcasing_Click(object sender, RoutedEventArgs e)
        {
            if (TreeSelect == "Borehole")
            {
                TablerowDel(BHCasinggrid);
            }
            else if (TreeSelect == "SPT")
            {
                TablerowDel(SPTCasinggrid);
            }
        }

        /// <summary>
        /// Deletes the grid's current row after a Yes/No confirmation. CurrentItem is cast to
        /// DataRowView, so this works only for grids bound to a DataView; any other item type, or
        /// no current row, leads to the "select a row" message.
        /// </summary>
        public void TablerowDel(SfDataGrid dg)
        {
            DataRowView dataRow = dg.CurrentItem as DataRowView;

            if (dataRow != null)
            {
                MessageBoxResult result = MessageBox.Show("Do you really want to delete selected row?", "Deleting table row", MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // Delete marks the row as Deleted, or removes it at once if it was still
                    // Added; AcceptChanges then drops it from the table. AcceptChanges runs on the
                    // whole Dset, so pending changes in every other table are committed too and
                    // lose their Added or Modified state.
                    dataRow.Row.Delete();
                    Dset.AcceptChanges();
                }
            }
            else
            {
                MessageBox.Show("Please slect a row");
            }
        }

        /// <summary>
        /// Unlike the casing path, this handler checks the project selection itself, which
        /// AddAttach relies on for its project id.
        /// </summary>
        private void addbhattach_Click(object sender, RoutedEventArgs e)
        {
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            // Each test kind has its own list box; an unknown TreeSelect value adds nothing.
            if (TreeSelect == "Borehole")
            {
                AddAttach(boreholetestlist);
            }
            else if (TreeSelect == "SPT")
            {
                AddAttach(spttestlist);
            }
            else if (TreeSelect == "CPT")
            {
                AddAttach(cpttestlist);
            }
            else if (TreeSelect == "DCP")
            {
                AddAttach(dcptestlist);
            }
        }

        /// <summary>
        /// Passes the project id, the selected test row and the shared Dset to the Attachbh dialog.
        /// ShowDialog blocks until the dialog closes, so any rows it adds to Dset are in place when
        /// this method returns.
        /// </summary>
        public void AddAttach(ListBox listBox)
        {
            if (listBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a field test");
                return;
            }
            int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
            DataRowView SelecteddataRow = listBox.SelectedItem as DataRowView;

            Attachbh dialog = new Attachbh(projectid, SelecteddataRow, Dset);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Mirrors addbhattach_Click: picks the attachment grid for the active test kind and lets
        /// TablerowDel confirm and remove the current row.
        /// </summary>
        private void delbhattach_Click(object sender, RoutedEventArgs e)
        {
            if (TreeSelect == "Borehole")
            {
                TablerowDel(BHAttachgrid);
            }
            else if (TreeSelect == "SPT")
            {
                TablerowDel(SPTAttachgrid);
            }
            else if (TreeSelect == "CPT")
            {
                TablerowDel(CPTAttachgrid);
            }
            else if (TreeSelect == "DCP")
            {
                TablerowDel(DCPAttachgrid);
            }
        }

        /// <summary>
        /// Places one centred, word-wrapped text box on dataBand at (startx, starty) with the given
        /// width and height, in the same report units as the layer layout below. angle rotates the
        /// text (90 turns the stratigraphy labels sideways), and fnt is the Times New Roman size.
        /// </summary>
        public void reportaddtext(string txt, double startx, double starty, double width, double height, float angle, float fnt, StiDataBand dataBand)
        {
            StiText text = new StiText();
            text.ClientRectangle = new RectangleD(startx, starty, width, height);
            text.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            text.WordWrap = true;
            // Report components are looked up by name, as GetComponents()["DataBand2"] does below,
            // so each generated box gets a new GUID that keeps it distinct from the template's
            // names and from every other generated box.
            text.Name = System.Guid.NewGuid().ToString();
            text.Text = txt;
            text.Angle = angle;
            text.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            text.Font = new System.Drawing.Font("Times New Roman", fnt);
            // With ShrinkFontToFit, text that doesn't fit a thin layer box is drawn smaller
            // instead of being cut off.
            text.ShrinkFontToFit = true;
            text.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
            text.Parent = dataBand;
            dataBand.Components.Add(text);
        }

        /// <summary>
        /// Adds a horizontal divider of the given width on dataBand at (startx, starty); the height
        /// is a fixed thin value, so it only marks the top edge of a layer box.
        /// </summary>
        public void reportaddHLine(double startx, double starty, double width, StiDataBand dataBand)
        {
            StiHorizontalLinePrimitive hline = new StiHorizontalLinePrimitive();
            hline.ClientRectangle = new RectangleD(startx, starty, width, 0.0254);
            hline.Name = System.Guid.NewGuid().ToString();
            hline.Parent = dataBand;
            dataBand.Components.Add(hline);
        }
        /// <summary>
        /// Builds and shows the one-page report for the test selected under the active tree node.
        /// Every branch checks the project and the test list, replaces Dset.SelectedInsituTest with
        /// one row describing the chosen test, and then loads the template for that test kind.
        /// </summary>
        private void RepOnePage_Click(object sender, RoutedEventArgs e)
        {
            if (projectcombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a project");
                return;
            }

            if (TreeSelect == "Borehole")
            {
                if (boreholetestlist.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a field test");
                    return;
                }
                DataRowView SelecteddataRow = boreholetestlist.SelectedItem as DataRowView;
                int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
                string TestType = SelecteddataRow["Type"].ToString();
                string Fieldtestname = SelecteddataRow["Name"].ToString();
                // 1 marks a borehole-style test; the SPT branch uses the same 1, CPT uses 2 and
                // DCP uses 3.
                int Fieldtestnameidentify = 1;//Borehole

                // Clearing first leaves the table with exactly one row, the current selection,
                // before the report template is loaded.
                Dset.SelectedInsituTest.Clear();
                Dset.SelectedInsituTest.Rows.Add(projectid, TestType, Fieldtestname, Fieldtestnameidentify);

                // TestType comes from the row's Type column, so a test in this list with any other
                // type gets only the SelectedInsituTest update and no report.
                if (TestType == "Borehole")
                {
                    // Layer rows come from the FieldTests_BHLayers relation in the order it
                    // returns them, and the layers are stacked top to bottom in that order.
                    DataRow[] childLayersrows = SelecteddataRow.Row.GetChildRows("FieldTests_BHLayers");
                    // Converts depth to report height so the full test depth spans 16.4 report
                    // units. Example: a Depth of 20 gives a zfactor of 0.82, so a layer 5 thick
                    // becomes a box 4.1 high.
                    double zfactor = 16.4 / (double)SelecteddataRow["Depth"];
                    // Showlog is called here with fixed arguments before the snapshot, and again
                    // after the report is shown with arguments taken from the canvas height.
                    Showlog(boreholelogcanvas, 665, 8, boreholetestlist);
                    // UpdateLayout makes WPF measure and arrange the redrawn canvas now, so the
                    // bitmap taken below shows the new drawing and not the previous layout.
                    boreholelogcanvas.UpdateLayout();
                    StiReport report = reportviewer("Rallafen.Reports.BHOnePage.mrt");
                    // Image3 must exist in the template under this name, or the as-cast gives
                    // null. Stretch with AspectRatio scales the snapshot to fit without
                    // distortion, pinned to the top right.
                    StiImage image3 = report.GetComponents()["Image3"] as StiImage;
                    image3.Stretch = true;
                    image3.AspectRatio = true;
                    image3.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                    image3.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Right;
                    image3.Image = CreateBitmapFromVisual(boreholelogcanvas, 330, 2250);
                    StiDataBand DataBand2 = report.GetComponents()["DataBand2"] as StiDataBand;

                    // Three two-column tables each copy one text field per layer plus its
                    // thickness, so each field can be merged on its own below.
                    DataTable Stratigtable = new DataTable();
                    Stratigtable.Columns.Add("Stratigraphy", typeof(string));
                    Stratigtable.Columns.Add("Thickness", typeof(double));
                    DataTable RQDtable = new DataTable();
                    RQDtable.Columns.Add("RQD", typeof(string));
                    RQDtable.Columns.Add("Thickness", typeof(double));
                    DataTable Notestable = new DataTable();
                    Notestable.Columns.Add("Notes", typeof(string));
                    Notestable.Columns.Add("Thickness", typeof(double));
                    for (int i = 0; i < childLayersrows.Length; i++)
                    {
                        string Stratiglog = childLayersrows[i]["Stratigraphy"].ToString();
                        string RQDlog = childLayersrows[i]["RQD"].ToString();
                        string Noteslog = childLayersrows[i]["Notes"].ToString();
                        double Thicknesslog = (double)childLayersrows[i]["Thickness"];
                        Stratigtable.Rows.Add(Stratiglog, Thicknesslog);
                        RQDtable.Rows.Add(RQDlog, Thicknesslog);
                        Notestable.Rows.Add(Noteslog, Thicknesslog);
                    }


                    //Stratigraphy

                    DataTable mergedTable = Stratigtable.Clone();
                    // Combines runs of consecutive layers with the same stratigraphy text into one
                    // row whose thickness is their sum. After the first import, lastMergedRowIndex
                    // always equals the last index in mergedTable, so each row is compared only
                    // with the previous merged row. Example: A 2, A 3, B 1, A 4 becomes A 5, B 1,
                    // A 4; the later A stays separate because B lies between.
                    int lastMergedRowIndex = 0;

                    for (int i = 0; i < Stratigtable.Rows.Count; i++)
                    {
                        bool isMerged = false;

                        for (int j = lastMergedRowIndex; j < mergedTable.Rows.Count; j++)
                        {
                            // Values are compared as strings with ordinal, case-sensitive
                            // equality, so texts that differ only in case form separate runs.
                            if (Stratigtable.Rows[i][0].ToString() == mergedTable.Rows[j][0].ToString())
                            {
                                // Merge the rows
                                mergedTable.Rows[j][1] = (double)mergedTable.Rows[j][1] + (double)Stratigtable.Rows[i][1];
                                isMerged = true;
                                break;
                            }
                        }

                        if (!isMerged)
                        {
                            // No matching row found, add it to the merged table
                            if (i != 0) { lastMergedRowIndex++; }
                            // The index step just above is skipped at i 0 because the first
                            // imported row already sits at index 0; each later import moves the
                            // index to the row being added.
                            mergedTable.ImportRow(Stratigtable.Rows[i]);
                        }
                    }
                    //RQD
                    DataTable mergedRQDTable = RQDtable.Clone();
                    // The same run merge as for stratigraphy, applied to the RQD text, so equal
                    // RQD values on adjacent layers share one box even where their stratigraphy
                    // differs.
                    int lastMergedRQDIndex = 0;

                    for (int i = 0; i < RQDtable.Rows.Count; i++)
                    {
                        bool isMerged = false;

                        for (int j = lastMergedRQDIndex; j < mergedRQDTable.Rows.Count; j++)
                        {
                            if (RQDtable.Rows[i][0].ToString() == mergedRQDTable.Rows[j][0].ToString())
                            {
                                // Merge the rows
                                mergedRQDTable.Rows[j][1] = (double)mergedRQDTable.Rows[j][1] + (double)RQDtable.Rows[i][1];
                                isMerged = true;
                                break;
                            }
                        }

                        if (!isMerged)
                        {
                            // No matching row found, add it to the merged table
                            if (i != 0) { lastMergedRQDIndex++; }
                            mergedRQDTable.ImportRow(RQDtable.Rows[i]);
                        }
                    }

                    //Notes
                    DataTable mergedNotesTable = Notestable.Clone();
                    // The same run merge again, for the notes column.
                    int lastMergedNotesIndex = 0;

                    for (int i = 0; i < Notestable.Rows.Count; i++)
                    {
                        bool isMerged = false;

                        for (int j = lastMergedNotesIndex; j < mergedNotesTable.Rows.Count; j++)
                        {
                            if (Notestable.Rows[i][0].ToString() == mergedNotesTable.Rows[j][0].ToString())
                            {
                                // Merge the rows
                                mergedNotesTable.Rows[j][1] = (double)mergedNotesTable.Rows[j][1] + (double)Notestable.Rows[i][1];
                                isMerged = true;
                                break;
                            }
                        }

                        if (!isMerged)
                        {
                            // No matching row found, add it to the merged table
                            if (i != 0) { lastMergedNotesIndex++; }
                            mergedNotesTable.ImportRow(Notestable.Rows[i]);
                        }
                    }


                    // level holds the summed thickness of the boxes already placed, so each box
                    // starts at 2 + level * zfactor, where 2 is the top offset of the first box in
                    // DataBand2. With zfactor 0.82 and merged rows A 5, B 1, A 4, the boxes start
                    // at 2, 6.1 and 6.92.
                    double level = 0;
                    for (int i = 0; i < mergedTable.Rows.Count; i++)
                    {
                        // The first box gets no divider on top; every later box gets a line at its
                        // top edge to separate it from the box above.
                        if (i == 0)
                        {
                            string stratigraphy = mergedTable.Rows[i]["Stratigraphy"].ToString();
                            double thickness = (double)mergedTable.Rows[i]["Thickness"];
                            // The stratigraphy column spans x 3 to 3.8, and its text is rotated by
                            // 90 so long names fit the narrow column.
                            reportaddtext(stratigraphy, 3, 2, 0.8, zfactor * thickness, 90, 8, DataBand2);

                            level = level + thickness;
                        }
                        else
                        {
                            string stratigraphy = mergedTable.Rows[i]["Stratigraphy"].ToString();
                            double thickness = (double)mergedTable.Rows[i]["Thickness"];
                            reportaddtext(stratigraphy, 3, 2 + level * zfactor, 0.8, zfactor * thickness, 90, 8, DataBand2);
                            reportaddHLine(3, 2 + level * zfactor, 0.8, DataBand2);

                            level = level + thickness;
                        }
                    }

                    // RQD boxes sit at x 5.2 to 6.0 and use their own running level, because
                    // merged RQD rows don't line up with merged stratigraphy rows.
                    double rqdlevel = 0;
                    for (int i = 0; i < mergedRQDTable.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            string rqdval = mergedRQDTable.Rows[i]["RQD"].ToString();
                            double rqdth = (double)mergedRQDTable.Rows[i]["Thickness"];
                            reportaddtext(rqdval, 5.2, 2, 0.8, zfactor * rqdth, 0, 8, DataBand2);

                            rqdlevel = rqdlevel + rqdth;
                        }
                        else
                        {
                            string rqdval = mergedRQDTable.Rows[i]["RQD"].ToString();
                            double rqdth = (double)mergedRQDTable.Rows[i]["Thickness"];
                            reportaddtext(rqdval, 5.2, 2 + rqdlevel * zfactor, 0.8, zfactor * rqdth, 0, 8, DataBand2);
                            reportaddHLine(5.2, 2 + rqdlevel * zfactor, 0.8, DataBand2);

                            rqdlevel = rqdlevel + rqdth;
                        }
                    }

                    // Notes fill x 16.2 to 18.6, the right-hand column, with their own running
                    // level for the same reason.
                    double noteslevel = 0;
                    for (int i = 0; i < mergedNotesTable.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            string notes = mergedNotesTable.Rows[i]["Notes"].ToString();
                            double thickness = (double)mergedNotesTable.Rows[i]["Thickness"];
                            reportaddtext(notes, 16.2, 2, 2.4, zfactor * thickness, 0, 8, DataBand2);

                            noteslevel = noteslevel + thickness;
                        }
                        else
                        {
                            string notes = mergedNotesTable.Rows[i]["Notes"].ToString();
                            double thickness = (double)mergedNotesTable.Rows[i]["Thickness"];
                            reportaddtext(notes, 16.2, 2 + noteslevel * zfactor, 2.4, zfactor * thickness, 0, 8, DataBand2);
                            reportaddHLine(16.2, 2 + noteslevel * zfactor, 2.4, DataBand2);

                            noteslevel = noteslevel + thickness;
                        }
                    }



                    // The ASTM class, depth and description columns are not merged: there is one
                    // box per layer row, at x 3.8 to 5.2, 6 to 7.8 and 7.8 to 16.2. Together with
                    // the merged columns, the boxes sit edge to edge from x 3 to 18.6.
                    double layerlevel = 0;
                    for (int i = 0; i < childLayersrows.Length; i++)
                    {
                        string ASTMClassificationlog = childLayersrows[i]["ClassASTM"].ToString();
                        string Depthlog = childLayersrows[i]["Depth"].ToString();
                        // The description text joins the layer's SName and LayerDescription with a
                        // colon.
                        string LayerTypeandDescriptionlog = childLayersrows[i]["SName"].ToString() + ": " + childLayersrows[i]["LayerDescription"].ToString();
                        double Thicknesslog = (double)childLayersrows[i]["Thickness"];
                        if (i == 0)
                        {
                            reportaddtext(ASTMClassificationlog, 3.8, 2, 1.4, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddtext(Depthlog, 6, 2, 1.8, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddtext(LayerTypeandDescriptionlog, 7.8, 2, 8.4, zfactor * Thicknesslog, 0, 8, DataBand2);

                            layerlevel = layerlevel + Thicknesslog;
                        }
                        else
                        {
                            reportaddtext(ASTMClassificationlog, 3.8, 2 + layerlevel * zfactor, 1.4, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddtext(Depthlog, 6, 2 + layerlevel * zfactor, 1.8, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddtext(LayerTypeandDescriptionlog, 7.8, 2 + layerlevel * zfactor, 8.4, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddHLine(3.8, 2 + layerlevel * zfactor, 1.4, DataBand2);
                            reportaddHLine(6, 2 + layerlevel * zfactor, 1.8, DataBand2);
                            reportaddHLine(7.8, 2 + layerlevel * zfactor, 8.4, DataBand2);
                            layerlevel = layerlevel + Thicknesslog;
                        }
                    }




                    // Every generated component must be added before RenderWithWpf, since
                    // rendering builds the pages from the report as it stands at that moment.
                    report.RenderWithWpf();
                    report.ShowWithWpf();
                    // Redraws the on-screen log with arguments based on its current ActualHeight,
                    // after the fixed-size drawing used for the snapshot.
                    Showlog(boreholelogcanvas, boreholelogcanvas.ActualHeight - 20, 10, boreholetestlist);
                    
                }
             

            }

            else if (TreeSelect == "SPT")
            {
                if (spttestlist.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a field test");
                    return;
                }
                DataRowView SelecteddataRow = spttestlist.SelectedItem as DataRowView;
                int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
                // TestType is set to a fixed value here, so the check below always passes for any
                // selected SPT test.
                string TestType = "SPT";
                string Fieldtestname = SelecteddataRow["Name"].ToString();
                int Fieldtestnameidentify = 1;//SPT

                Dset.SelectedInsituTest.Clear();
                Dset.SelectedInsituTest.Rows.Add(projectid, TestType, Fieldtestname, Fieldtestnameidentify);

                if (TestType == "SPT")
                {
                    DataRow[] childLayersrows = SelecteddataRow.Row.GetChildRows("FieldTests_BHLayers");
                    // SPT uses 15.8 report units for the full depth, a little shorter than the
                    // borehole page's 16.4.
                    double zfactor = 15.8 / (double)SelecteddataRow["Depth"];
                    Showlog(sptlogcanvas, 665, 8, spttestlist);
                    
                    sptlogcanvas.UpdateLayout();
                    StiReport report = reportviewer("Rallafen.Reports.SPTOnePage.mrt");
                    StiImage image3 = report.GetComponents()["Image3"] as StiImage;
                    image3.Stretch = true;
                    image3.AspectRatio = true;
                    image3.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                    image3.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Right;
                    image3.Image = CreateBitmapFromVisual(sptlogcanvas, 330, 2250);
                    StiImage image5 = report.GetComponents()["Image5"] as StiImage;
                    image5.Stretch = true;
                    image5.AspectRatio = true;
                    image5.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                    image5.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Right;
                    // Image5 gets the SPT chart through addimage, which is passed the chart grid,
                    // a size pair, the target component and the chart itself.
                    addimage(sptchartgrid, 150, 850, image5, sptchart);

                    StiDataBand DataBand2 = report.GetComponents()["DataBand2"] as StiDataBand;

                    // Same per-field tables as in the borehole branch; only the column x offsets
                    // differ on this template.
                    DataTable Stratigtable = new DataTable();
                    Stratigtable.Columns.Add("Stratigraphy", typeof(string));
                    Stratigtable.Columns.Add("Thickness", typeof(double));
                    DataTable RQDtable = new DataTable();
                    RQDtable.Columns.Add("RQD", typeof(string));
                    RQDtable.Columns.Add("Thickness", typeof(double));
                    DataTable Notestable = new DataTable();
                    Notestable.Columns.Add("Notes", typeof(string));
                    Notestable.Columns.Add("Thickness", typeof(double));
                    for (int i = 0; i < childLayersrows.Length; i++)
                    {
                        string Stratiglog = childLayersrows[i]["Stratigraphy"].ToString();
                        string RQDlog = childLayersrows[i]["RQD"].ToString();
                        string Noteslog = childLayersrows[i]["Notes"].ToString();
                        double Thicknesslog = (double)childLayersrows[i]["Thickness"];
                        Stratigtable.Rows.Add(Stratiglog, Thicknesslog);
                        RQDtable.Rows.Add(RQDlog, Thicknesslog);
                        Notestable.Rows.Add(Noteslog, Thicknesslog);
                    }


                    //Stratigraphy

                    DataTable mergedTable = Stratigtable.Clone();
                    // Consecutive equal stratigraphy texts are combined as in the borehole branch,
                    // comparing each row only with the last merged row.
                    int lastMergedRowIndex = 0;

                    for (int i = 0; i < Stratigtable.Rows.Count; i++)
                    {
                        bool isMerged = false;

                        for (int j = lastMergedRowIndex; j < mergedTable.Rows.Count; j++)
                        {
                            if (Stratigtable.Rows[i][0].ToString() == mergedTable.Rows[j][0].ToString())
                            {
                                // Merge the rows
                                mergedTable.Rows[j][1] = (double)mergedTable.Rows[j][1] + (double)Stratigtable.Rows[i][1];
                                isMerged = true;
                                break;
                            }
                        }

                        if (!isMerged)
                        {
                            // No matching row found, add it to the merged table
                            if (i != 0) { lastMergedRowIndex++; }
                            mergedTable.ImportRow(Stratigtable.Rows[i]);
                        }
                    }
                    //RQD
                    DataTable mergedRQDTable = RQDtable.Clone();
                    int lastMergedRQDIndex = 0;

                    for (int i = 0; i < RQDtable.Rows.Count; i++)
                    {
                        bool isMerged = false;

                        for (int j = lastMergedRQDIndex; j < mergedRQDTable.Rows.Count; j++)
                        {
                            if (RQDtable.Rows[i][0].ToString() == mergedRQDTable.Rows[j][0].ToString())
                            {
                                // Merge the rows
                                mergedRQDTable.Rows[j][1] = (double)mergedRQDTable.Rows[j][1] + (double)RQDtable.Rows[i][1];
                                isMerged = true;
                                break;
                            }
                        }

                        if (!isMerged)
                        {
                            // No matching row found, add it to the merged table
                            if (i != 0) { lastMergedRQDIndex++; }
                            mergedRQDTable.ImportRow(RQDtable.Rows[i]);
                        }
                    }

                    //Notes
                    DataTable mergedNotesTable = Notestable.Clone();
                    int lastMergedNotesIndex = 0;

                    for (int i = 0; i < Notestable.Rows.Count; i++)
                    {
                        bool isMerged = false;

                        for (int j = lastMergedNotesIndex; j < mergedNotesTable.Rows.Count; j++)
                        {
                            if (Notestable.Rows[i][0].ToString() == mergedNotesTable.Rows[j][0].ToString())
                            {
                                // Merge the rows
                                mergedNotesTable.Rows[j][1] = (double)mergedNotesTable.Rows[j][1] + (double)Notestable.Rows[i][1];
                                isMerged = true;
                                break;
                            }
                        }

                        if (!isMerged)
                        {
                            // No matching row found, add it to the merged table
                            if (i != 0) { lastMergedNotesIndex++; }
                            mergedNotesTable.ImportRow(Notestable.Rows[i]);
                        }
                    }


                    // SPT column layout: stratigraphy 6.4 to 7.2, ASTM 7.2 to 8.6, RQD 8.6 to 9.4,
                    // depth 9.4 to 11.2, description 11.2 to 16.2 and notes 16.2 to 18.6, so no
                    // generated box starts left of x 6.4.
                    double level = 0;
                    for (int i = 0; i < mergedTable.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            string stratigraphy = mergedTable.Rows[i]["Stratigraphy"].ToString();
                            double thickness = (double)mergedTable.Rows[i]["Thickness"];
                            // The stratigraphy text is rotated by 90 here too, in the narrow
                            // column next to the ASTM boxes.
                            reportaddtext(stratigraphy, 6.4, 2, 0.8, zfactor * thickness, 90, 8, DataBand2);

                            level = level + thickness;
                        }
                        else
                        {
                            string stratigraphy = mergedTable.Rows[i]["Stratigraphy"].ToString();
                            double thickness = (double)mergedTable.Rows[i]["Thickness"];
                            reportaddtext(stratigraphy, 6.4, 2 + level * zfactor, 0.8, zfactor * thickness, 90, 8, DataBand2);
                            reportaddHLine(6.4, 2 + level * zfactor, 0.8, DataBand2);

                            level = level + thickness;
                        }
                    }

                    double rqdlevel = 0;
                    for (int i = 0; i < mergedRQDTable.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            string rqdval = mergedRQDTable.Rows[i]["RQD"].ToString();
                            double rqdth = (double)mergedRQDTable.Rows[i]["Thickness"];
                            reportaddtext(rqdval, 8.6, 2, 0.8, zfactor * rqdth, 0, 8, DataBand2);

                            rqdlevel = rqdlevel + rqdth;
                        }
                        else
                        {
                            string rqdval = mergedRQDTable.Rows[i]["RQD"].ToString();
                            double rqdth = (double)mergedRQDTable.Rows[i]["Thickness"];
                            reportaddtext(rqdval, 8.6, 2 + rqdlevel * zfactor, 0.8, zfactor * rqdth, 0, 8, DataBand2);
                            reportaddHLine(8.6, 2 + rqdlevel * zfactor, 0.8, DataBand2);

                            rqdlevel = rqdlevel + rqdth;
                        }
                    }

                    double noteslevel = 0;
                    for (int i = 0; i < mergedNotesTable.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            string notes = mergedNotesTable.Rows[i]["Notes"].ToString();
                            double thickness = (double)mergedNotesTable.Rows[i]["Thickness"];
                            reportaddtext(notes, 16.2, 2, 2.4, zfactor * thickness, 0, 8, DataBand2);

                            noteslevel = noteslevel + thickness;
                        }
                        else
                        {
                            string notes = mergedNotesTable.Rows[i]["Notes"].ToString();
                            double thickness = (double)mergedNotesTable.Rows[i]["Thickness"];
                            reportaddtext(notes, 16.2, 2 + noteslevel * zfactor, 2.4, zfactor * thickness, 0, 8, DataBand2);
                            reportaddHLine(16.2, 2 + noteslevel * zfactor, 2.4, DataBand2);

                            noteslevel = noteslevel + thickness;
                        }
                    }



                    double layerlevel = 0;
                    for (int i = 0; i < childLayersrows.Length; i++)
                    {
                        string ASTMClassificationlog = childLayersrows[i]["ClassASTM"].ToString();
                        string Depthlog = childLayersrows[i]["Depth"].ToString();
                        string LayerTypeandDescriptionlog = childLayersrows[i]["SName"].ToString() + ": " + childLayersrows[i]["LayerDescription"].ToString();
                        double Thicknesslog = (double)childLayersrows[i]["Thickness"];
                        if (i == 0)
                        {
                            // The description box is 5 wide on this page instead of 8.4, so that
                            // it ends where the notes column begins.
                            reportaddtext(ASTMClassificationlog, 7.2, 2, 1.4, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddtext(Depthlog, 9.4, 2, 1.8, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddtext(LayerTypeandDescriptionlog, 11.2, 2, 5, zfactor * Thicknesslog, 0, 8, DataBand2);

                            layerlevel = layerlevel + Thicknesslog;
                        }
                        else
                        {
                            reportaddtext(ASTMClassificationlog, 7.2, 2 + layerlevel * zfactor, 1.4, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddtext(Depthlog, 9.4, 2 + layerlevel * zfactor, 1.8, zfactor * Thicknesslog, 0, 8, DataBand2);
                            reportaddtext(LayerTypeandDescriptionlog, 11.2, 2 + layerlevel * zfactor, 5, zfactor * Thicknesslog, 0, 8, DataBand2);

                            reportaddHLine(7.2, 2 + layerlevel * zfactor, 1.4, DataBand2);
                            reportaddHLine(9.4, 2 + layerlevel * zfactor, 1.8, DataBand2);
                            reportaddHLine(11.2, 2 + layerlevel * zfactor, 5, DataBand2);
                            layerlevel = layerlevel + Thicknesslog;
                        }
                    }

                    // Renders and shows the report, then redraws the SPT log canvas for the
                    // window, as in the borehole branch.
                    report.RenderWithWpf();
                    report.ShowWithWpf();
                    Showlog(sptlogcanvas, sptlogcanvas.ActualHeight - 20, 10, spttestlist);

                }


            }
            else if (TreeSelect == "CPT")
            {
                if (cpttestlist.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a field test");
                    return;
                }
                DataRowView SelecteddataRow = cpttestlist.SelectedItem as DataRowView;
                int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
                string TestType = "CPT";
                string Fieldtestname = SelecteddataRow["Name"].ToString();
                int Fieldtestnameidentify = 2;//CPT

                Dset.SelectedInsituTest.Clear();
                Dset.SelectedInsituTest.Rows.Add(projectid, TestType, Fieldtestname, Fieldtestnameidentify);
                if (TestType == "CPT")
                {
                    // CPT and DCP add no text boxes; they only fix the depth axes of the
                    // template's charts.
                    StiReport report = reportviewer("Rallafen.Reports.CPTOnePage.mrt");
                    // Here zfactor is the raw test depth, not a scale factor, and it becomes the
                    // upper bound of each chart's Y axis.
                    double zfactor = (double)SelecteddataRow["Depth"];
                    StiChart chart1 = report.GetComponentByName("Chart1") as StiChart;
                    IStiYAxis YAxis1 = ((StiAxisArea)chart1.Area).YAxis;
                    YAxis1.StartFromZero = true;
                    // With Auto off and the range fixed to 0..Depth, all three charts use the same
                    // depth scale whatever data each one plots. Each name must exist in the
                    // template, and its area must be an axis area for the cast to succeed.
                    YAxis1.Range.Auto = false;
                    YAxis1.Range.Minimum = 0;
                    YAxis1.Range.Maximum = zfactor;
                    StiChart chart2 = report.GetComponentByName("Chart2") as StiChart;
                    IStiYAxis YAxis2 = ((StiAxisArea)chart2.Area).YAxis;
                    YAxis2.StartFromZero = true;
                    YAxis2.Range.Auto = false;
                    YAxis2.Range.Minimum = 0;
                    YAxis2.Range.Maximum = zfactor;
                    StiChart chart3 = report.GetComponentByName("Chart3") as StiChart;
                    IStiYAxis YAxis3 = ((StiAxisArea)chart3.Area).YAxis;
                    YAxis3.StartFromZero = true;
                    YAxis3.Range.Auto = false;
                    YAxis3.Range.Minimum = 0;
                    YAxis3.Range.Maximum = zfactor;


                    report.RenderWithWpf();
                    report.ShowWithWpf();
                }
            }
            else if (TreeSelect == "DCP")
            {
                if (dcptestlist.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a field test");
                    return;
                }
                DataRowView SelecteddataRow = dcptestlist.SelectedItem as DataRowView;
                int projectid = Convert.ToInt32((projectcombo.SelectedItem as DataRowView)["ID"]);
                string TestType = "DCP";
                string Fieldtestname = SelecteddataRow["Name"].ToString();
                int Fieldtestnameidentify = 3;//DCP

                Dset.SelectedInsituTest.Clear();
                Dset.SelectedInsituTest.Rows.Add(projectid, TestType, Fieldtestname, Fieldtestnameidentify);
                if (TestType == "DCP")
                {
                    // Same as CPT but with the DCP template, and only Chart1 and Chart3 get the
                    // fixed 0..Depth axis; any other chart in the template keeps its own range
                    // settings.
                    StiReport report = reportviewer("Rallafen.Reports.DCPOnePage.mrt");
                    double zfactor = (double)SelecteddataRow["Depth"];
                    StiChart chart1 = report.GetComponentByName("Chart1") as StiChart;
                    IStiYAxis YAxis1 = ((StiAxisArea)chart1.Area).YAxis;
                    YAxis1.StartFromZero = true;
                    YAxis1.Range.Auto = false;
                    YAxis1.Range.Minimum = 0;
                    YAxis1.Range.Maximum = zfactor;

                    StiChart chart3 = report.GetComponentByName("Chart3") as StiChart;
                    IStiYAxis YAxis3 = ((StiAxisArea)chart3.Area).YAxis;
                    YAxis3.StartFromZero = true;
                    YAxis3.Range.Auto = false;
                    YAxis3.Range.Minimum = 0;
                    YAxis3.Range.Maximum = zfactor;


                    report.RenderWithWpf();
                    report.ShowWithWpf();
                }
            }
        }

    }
}
