/*
 * Builds the footing report and the width-sweep charts, and computes the vertical stress increase
 * under a loaded rectangle. The imagepar, latexpar and simplepar helpers each append one paragraph
 * to a Spire.Doc section. SaveFootingReport_Click writes the documentfinecalc document to Docx or
 * PDF. GraphPlot_Click validates the inputs and builds a list of widths B. It calls Qu(B, L) once
 * per width and copies the seven returned values into per-curve tables and into Dset.graphreport,
 * which back the Graph and SettGraph charts. The stress routines give 2:1, Boussinesq
 * corner-superposition and Westergaard increases, and avgstressincbouss averages three Boussinesq
 * depths over one layer.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using Spire.Doc;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Doc.Fields.OMath;
using Spire.Doc.Interface;
using Spire.Doc.Collections;
using System.Windows.Ink;
using System.Data;
using System.Reflection;
using Syncfusion;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.Converter;
using System.Windows.Markup;
using Syncfusion.Windows.Shared;
using System.Windows.Threading;
using System.Drawing.Printing;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.UI.Xaml.Charts;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Loads an image compiled into the executing assembly through a pack URI, so uri is a path
        /// relative to the project root. The image is re-encoded as PNG into a memory stream
        /// because AppendPicture takes a System.Drawing.Bitmap, not a WPF BitmapImage.
        /// </summary>
        public void imagepar(string uri, int height, int width, Section section, Document document)
        {
            string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            Spire.Doc.Documents.Paragraph paragraph = new Spire.Doc.Documents.Paragraph(document);
            var image = new BitmapImage(new Uri(@"pack://application:,,,/" + assemblyName + ";component/" + uri, UriKind.Absolute));
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            encoder.Save(ms);
            ms.Flush();
            // The encoder leaves the stream positioned at its end, so it is rewound before the
            // Bitmap reads it from the start.
            ms.Position = 0;
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(ms);
            DocPicture picture = paragraph.AppendPicture(img);
            picture.Height = height;
            picture.Width = width;
            section.Paragraphs.Add(paragraph);
            // Alignment is set after the paragraph is added, which still takes effect because the
            // section holds this same paragraph object.
            paragraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
        }

        /// <summary>
        /// The three strings are joined into one LaTeX source before conversion, so parameter and
        /// unit must be valid LaTeX fragments that continue the expression in latex.
        /// </summary>
        public void latexpar(int beforespace, int afterspace, string latex, string parameter, string unit, Section section, Document document)
        {
            Spire.Doc.Documents.Paragraph paragraph = new Spire.Doc.Documents.Paragraph(document);
            paragraph.Format.BeforeSpacing = beforespace;
            paragraph.Format.AfterSpacing = afterspace;
            OfficeMath officeMath = new OfficeMath(document);
            officeMath.FromLatexMathCode(latex + parameter + unit);
            paragraph.Items.Add(officeMath);
            section.Paragraphs.Add(paragraph);
            paragraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
        }
        /// <summary>
        /// Font size and bold apply only to the single text range appended here, while the spacing
        /// and left alignment apply to the whole paragraph.
        /// </summary>
        public void simplepar(int beforespace, int afterspace, int fontsize,bool bold, string text, Section section, Document document)
        {
            Spire.Doc.Documents.Paragraph paragraph = new Spire.Doc.Documents.Paragraph(document);
            paragraph.Format.BeforeSpacing = beforespace;
            paragraph.Format.AfterSpacing = afterspace;
            Spire.Doc.Fields.TextRange textrange = paragraph.AppendText(text);
            textrange.CharacterFormat.FontSize = fontsize;
            textrange.CharacterFormat.Bold = bold;
            section.Paragraphs.Add(paragraph);
            paragraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
        }

        private void SaveFootingReport_Click(object sender, RoutedEventArgs e)
        {
            // A Count of zero means nothing has been generated into the report yet, so the user is
            // asked to generate it before saving.
            if (documentfinecalc.Count == 0)
            {
                System.Windows.MessageBox.Show("Please generate report, then print it");
                return;
            }
            var saveFileDialog = new SaveFileDialog();

            saveFileDialog.FileName = "Fine calculations";
            saveFileDialog.Filter = "Docx documents (.Docx)|*.Docx|PDF documents (.Pdf)|*.Pdf";
            if (saveFileDialog.ShowDialog() == true)
            {
                try
                {
                    // FilterIndex is 1-based and follows the order of the Filter string: 1 is Docx
                    // and 2 is PDF.
                    if (saveFileDialog.FilterIndex == 1)
                    {
                        documentfinecalc.SaveToFile(saveFileDialog.FileName, FileFormat.Docx);
                    }
                    else if (saveFileDialog.FilterIndex == 2)
                    {
                        documentfinecalc.SaveToFile(saveFileDialog.FileName, FileFormat.PDF);
                    }
                }
                catch (Exception ex)
                {
                    // Any save failure, such as a file open in another program, is shown as a
                    // message instead of propagating out of the click handler.
                    System.Windows.MessageBox.Show(ex.Message, "Error");

                }
            }
        }

        /// <summary>
        /// While automatic parameters are on, the four manual parameter inputs are disabled.
        /// GraphPlot_Click then checks each layer's thickness, gamma, ϕ and c before plotting.
        /// </summary>
        private void autoparamcheckbox_Checked(object sender, RoutedEventArgs e)
        {
            autoc.IsEnabled = false;
            autogamma.IsEnabled = false;
            autogammasat.IsEnabled = false;
            autophi.IsEnabled = false;
            // AcceptChanges commits any pending edits in the info table so later reads see the
            // current values.
            Dset.info.AcceptChanges();
        }

        private void autoparamcheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking re-enables the manual inputs. The per-layer checks in GraphPlot_Click are
            // then skipped.
            autoc.IsEnabled = true;
            autogamma.IsEnabled = true;
            autogammasat.IsEnabled = true;
            autophi.IsEnabled = true;
            Dset.info.AcceptChanges();
        }

        private void GraphPlot_Click(object sender, RoutedEventArgs e)
        {
            // Pending grid edits are committed first so that the info and layers rows read below
            // hold what the user last typed.
            this.Dset.info.AcceptChanges();
            this.Dset.layers.AcceptChanges();
            double bfrom, bto, Bstep, LoverB, inclination;
            // An empty or non-numeric box is reported instead of throwing, here or in Qu, which
            // reads the load, eccentricity, Ir, a and settlement boxes for every width.
            if (!double.TryParse(Bfrom.Text, out bfrom) || !double.TryParse(Bto.Text, out bto) || !double.TryParse(Bintervals.Text, out Bstep) || !double.TryParse(LBgraph.Text, out LoverB) || !double.TryParse(incgraph.Text, out inclination)
                || !double.TryParse(verticalload.Text, out _) || !double.TryParse(eccbgraph.Text, out _) || !double.TryParse(ecclgraph.Text, out _) || !double.TryParse(consa.Text, out _) || !double.TryParse(Ir.Text, out _) || !double.TryParse(allS.Text, out _))
            {
                System.Windows.MessageBox.Show("Please enter valid numbers for B, L/B, the inclination, the eccentricities, the load, Ir, a and the allowed settlement.");
                return;
            }
            double totlayerheight = (double)Dset.info[0]["totallayersthickness"];
            // Zero width would give zero area and divide by zero in the stress routines, and a
            // negative width has no meaning, so both are rejected here.
            if (bfrom <= 0)
            {
                System.Windows.MessageBox.Show("B must be greater than 0");
                return;
            }

            // Equal values are allowed and produce a single width.
            if (bfrom > bto)
            {
                System.Windows.MessageBox.Show("Please enter valid B from and B to.");
                return;
            }

            if (Bstep <= 0)
            {
                System.Windows.MessageBox.Show("B intervals must be greater than 0");
                return;
            }
            // Qu takes B as the shorter side, as the footing report does, so L/B is at least 1.
            if (LoverB < 1)
            {
                System.Windows.MessageBox.Show("L must be greater or equal to B");
                return;
            }
            if (this.Dset.layers.Rows.Count == 0)
            {
                System.Windows.MessageBox.Show("Please enter at least one soil layer");
                return;
            }
            // The six factor-method combos are only checked here for having a selection. An empty
            // Text means the user picked nothing.
            string Nc = Nccombo.Text;
            string Nq = Nqcombo.Text;
            string Ngamma = ngammacombo.Text;
            string shape = shapecombo.Text;
            string depth = depthcombo.Text;
            string inc = Inccombo.Text;
            if (Nc == "")
            {
                System.Windows.MessageBox.Show("Please select Nc method");
                return;
            }
            if (Nq == "")
            {
                System.Windows.MessageBox.Show("Please select Nq method");
                return;
            }
            if (Ngamma == "")
            {
                System.Windows.MessageBox.Show("Please select Nγ method");
                return;
            }
            if (shape == "")
            {
                System.Windows.MessageBox.Show("Please select shape factor method");
                return;
            }
            if (depth == "")
            {
                System.Windows.MessageBox.Show("Please select depth factor method");
                return;
            }
            if (inc == "")
            {
                System.Windows.MessageBox.Show("Please select inclination factor method");
                return;
            }

            // Layer values are validated only in automatic-parameter mode. Messages report the row
            // 1-based, so the first row is "row 1".
            if (autoparamcheckbox.IsChecked == true)
            {
                for (int i = 0; i < Dset.layers.Rows.Count; i++)
                {
                    this.Dset.info.AcceptChanges();
                    double h = Convert.ToDouble(Dset.layers.Rows[i]["thickness"]);
                    double gamma = Convert.ToDouble(Dset.layers.Rows[i]["gamma"]);
                    double phi = Convert.ToDouble(Dset.layers.Rows[i]["phi"]);
                    double cu = Convert.ToDouble(Dset.layers.Rows[i]["c"]);
                    if (h <= 0)
                    {
                        System.Windows.MessageBox.Show("thickness must be greater than zero (row " + (i + 1).ToString("0") + ")");
                        return;
                    }
                    if (gamma <= 0)
                    {
                        System.Windows.MessageBox.Show("gamma must be greater than zero (row " + (i + 1).ToString("0") + ")");
                        return;
                    }
                    if (phi < 0)
                    {
                        System.Windows.MessageBox.Show("ϕ must be equal to or greater than zero (row " + (i + 1).ToString("0") + ")");
                        return;
                    }
                    if (cu < 0)
                    {
                        System.Windows.MessageBox.Show("c must be equal to or greater than zero (row " + (i + 1).ToString("0") + ")");
                        return;
                    }
                }
            }

            // Each curve gets its own two-column table, with x holding B and y the result. The
            // chart series bind to these tables by the column names "x" and "y".
            DataTable qsheartable = new DataTable();
            qsheartable.Columns.Add("x", typeof(double));
            qsheartable.Columns.Add("y", typeof(double));
            DataTable qsettletable = new DataTable();
            qsettletable.Columns.Add("x", typeof(double));
            qsettletable.Columns.Add("y", typeof(double));
            DataTable qalltable = new DataTable();
            qalltable.Columns.Add("x", typeof(double));
            qalltable.Columns.Add("y", typeof(double));
            DataTable elastictable = new DataTable();
            elastictable.Columns.Add("x", typeof(double));
            elastictable.Columns.Add("y", typeof(double));
            DataTable primarytable = new DataTable();
            primarytable.Columns.Add("x", typeof(double));
            primarytable.Columns.Add("y", typeof(double));
            DataTable secondarytable = new DataTable();
            secondarytable.Columns.Add("x", typeof(double));
            secondarytable.Columns.Add("y", typeof(double));
            DataTable totaltable = new DataTable();
            totaltable.Columns.Add("x", typeof(double));
            totaltable.Columns.Add("y", typeof(double));

            List<double> listB = new List<double>();
            // The step is accumulated in floating point, so bto is reached by this loop only when
            // the running sum lands on it. For example, 1 to 2 step 0.5 gives 1, 1.5 and 2.
            for (double j = bfrom; j <= bto; j = j + Bstep)
            {
                listB.Add(j);
            }
            // Bto is appended when the steps don't land on it (within drift), so the last requested
            // width is plotted once. For example, 1 to 2.5 step 1 gives 1, 2, 2.5.
            if (bto - listB[listB.Count - 1] > Bstep * 1e-6) listB.Add(bto);
            // The report table is cleared so that each plot replaces the rows from the previous
            // plot instead of adding to them.
            this.Dset.graphreport.Clear();
            foreach (double B in listB)
            {
                double L = LoverB * B;
                double Area = L * B;
                // Qu returns at least seven values in a fixed order: shear capacity,
                // settlement-based capacity, allowable capacity, then elastic, primary, secondary
                // and total settlement.
                List<double> solvedata = Qu(B, L);
                double qshear = solvedata[0];
                double qsettle = solvedata[1];
                double qall = solvedata[2];
                double elasticsettle = solvedata[3];
                double primarysettle = solvedata[4];
                double secondarysettle = solvedata[5];
                double totalsettle = solvedata[6];
                // The allowable load is the allowable pressure times the plan area. For example,
                // qall 200 with B 2 and L/B 1.5 gives L 3, area 6 and load 1200.
                double allowableload = qall * (Area);

                qsheartable.Rows.Add(B, qshear);
                qsettletable.Rows.Add(B, qsettle);
                qalltable.Rows.Add(B, qall);
                elastictable.Rows.Add(B, elasticsettle);
                primarytable.Rows.Add(B, primarysettle);
                secondarytable.Rows.Add(B, secondarysettle);
                totaltable.Rows.Add(B, totalsettle);
                // Values are passed by position, so this order must match the column order of
                // graphreport: B, L, Area, three capacities, the allowable load, then four
                // settlements.
                this.Dset.graphreport.Rows.Add(B, L, Area, qshear, qsettle, qall, allowableload, elasticsettle, primarysettle, secondarysettle, totalsettle);
            }
            // Each result is drawn twice from the same table: a ScatterSeries marks the computed
            // widths, and a SplineSeries draws the curve through them. Only the spline carries a
            // label.
            Graph.Series.Clear();
            Graph.Header = "";
            Graph.Series.Add(new ScatterSeries()
            {

                ListenPropertyChange = true,
                ScatterHeight = 5,
                ScatterWidth = 5,
                ItemsSource = qsheartable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            Graph.Series.Add(new SplineSeries()
            {
                ListenPropertyChange = true,
                Label = "Shear Failure",
                ItemsSource = qsheartable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            Graph.Series.Add(new ScatterSeries()
            {
                ListenPropertyChange = true,
                ScatterHeight = 5,
                ScatterWidth = 5,
                ItemsSource = qsettletable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            Graph.Series.Add(new SplineSeries()
            {
                Label = "Settlement Failure",
                ListenPropertyChange = true,
                ItemsSource = qsettletable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            Graph.Series.Add(new ScatterSeries()
            {

                ListenPropertyChange = true,
                ScatterHeight = 5,
                ScatterWidth = 5,
                ItemsSource = qalltable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            Graph.Series.Add(new SplineSeries()
            {
                Label = "Allowable Bearing Capacity",
                ListenPropertyChange = true,
                ItemsSource = qalltable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            // Df, groundwater depth and FS are read from the first info row only to build the
            // chart title.
            double Df = Convert.ToDouble(Dset.info.Rows[0]["df"].ToString());
            double Dw = Convert.ToDouble(Dset.info.Rows[0]["dw"].ToString());
            double FS = Convert.ToDouble(Dset.info.Rows[0]["fs"].ToString());

            string graphtitle = "L/B=" + LoverB.ToString("0.00") + ", Df=" + Df.ToString("0.00") + "(m), GW=" + Dw.ToString("0.00") + "(m), FS=" + FS.ToString("0.00");
            Graph.Header = graphtitle;


            SettGraph.Series.Clear();
            SettGraph.Header = "";
            SettGraph.Series.Add(new ScatterSeries()
            {

                ListenPropertyChange = true,
                ScatterHeight = 5,
                ScatterWidth = 5,
                ItemsSource = elastictable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            SettGraph.Series.Add(new SplineSeries()
            {
                ListenPropertyChange = true,
                Label = "Elastic",
                ItemsSource = elastictable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            SettGraph.Series.Add(new ScatterSeries()
            {

                ListenPropertyChange = true,
                ScatterHeight = 5,
                ScatterWidth = 5,
                ItemsSource = primarytable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            SettGraph.Series.Add(new SplineSeries()
            {
                ListenPropertyChange = true,
                Label = "Primary Consolidation",
                ItemsSource = primarytable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            SettGraph.Series.Add(new ScatterSeries()
            {

                ListenPropertyChange = true,
                ScatterHeight = 5,
                ScatterWidth = 5,
                ItemsSource = secondarytable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            SettGraph.Series.Add(new SplineSeries()
            {
                ListenPropertyChange = true,
                Label = "Secondary Consolidation",
                ItemsSource = secondarytable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            SettGraph.Series.Add(new ScatterSeries()
            {

                ListenPropertyChange = true,
                ScatterHeight = 5,
                ScatterWidth = 5,
                ItemsSource = totaltable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            SettGraph.Series.Add(new SplineSeries()
            {
                ListenPropertyChange = true,
                Label = "Total Settlement",
                ItemsSource = totaltable,
                XBindingPath = "x",
                YBindingPath = "y",
            });
            double consta = Convert.ToDouble(consa.Text);
            double rigidity = Convert.ToDouble(Ir.Text);
            // With the first item of rigidorflexiblecombo selected, the title shows Ir as 1
            // whatever the Ir box holds. Here rigidity is used only in this title.
            if (rigidorflexiblecombo.SelectedIndex == 0)
            {
                rigidity = 1;
            }
            string settgraphtitle = "L/B=" + LoverB.ToString("0.00") + ", Df=" + Df.ToString("0.00") + "(m), GW=" + Dw.ToString("0.00") + ", a=" + consta.ToString() + ", Ir= " + rigidity.ToString();
            SettGraph.Header = settgraphtitle;

            reportaddimage("imgqu", qugrid, 690, 319, Graph);
            reportaddimage("imgsettle", settlegrid, 690, 273, SettGraph);
            // schmerterr is set during the Qu calls above. The warning is shown once after
            // plotting, not once per width.
            if (schmerterr) { System.Windows.MessageBox.Show("please enter soil layers to minimum total height of " + schmerterrdepth.ToString()); }
        }

        /// <summary>
        /// Prints only the bearing-capacity chart. SettGraph is not printed by this handler.
        /// </summary>
        private void Graphexport_Click(object sender, RoutedEventArgs e)
        {
            Graph.Print();
        }



        private void tableDel_Click(object sender, RoutedEventArgs e)
        {
            // CurrentCell.Item is not a DataRowView when no data row is current, so the cast
            // yields null and nothing is deleted.
            DataRowView row = table.CurrentCell.Item as DataRowView;
            if (row != null) { row.Row.Delete(); };
            // AcceptChanges on the whole dataset finalizes the deletion, so the row leaves the
            // table instead of staying there marked Deleted.
            this.Dset.AcceptChanges();
        }

        private void clearlayertable_Click(object sender, RoutedEventArgs e)
        {
            // Rows are deleted from last to first. Deleting an Added row removes it from the
            // collection at once, which would shift the indices of a forward loop.
            for (int i = Dset.layers.Rows.Count - 1; i >= 0; i--)
            {
                Dset.layers.Rows[i].Delete();
            }
            Graph.Series.Clear();
            Graph.Header = "";
            this.Dset.AcceptChanges();
        }

        /// <summary>
        /// 2:1 spread, where the load stress·B·L is spread over a rectangle that grows by Z in each
        /// direction. For example, stress 100, B 2, L 3 and Z 1 give 100·6/(3·4) = 50. With Z 0 the
        /// result equals stress.
        /// </summary>
        public double slope21dsigma(double stress, double B, double L,
            double Z //depth from surface to middle of layer
            )
        {
            return (stress * B * L) / ((B + Z) * (L + Z));
        }
        /// <summary>
        /// Splits the rectangle at the loaded point (x0, y0) into four sub-rectangles that share
        /// that point as a corner. It sums their corner influence factors and multiplies the sum by
        /// stress. Eccentricities are percentages of B and L measured from the center, so 0 and 0
        /// put the point at the center. For example, Eccbper 10 with B 2 gives x0 1.2 and x0prime
        /// 0.8.
        /// </summary>
        public List<double> boussinesqdsigma(double stress, double B, double L,//load size
            double Z, //depth from surface to middle of layer
            double Eccbper, //B from center percentage
            double Ecclper //L from middle percentage
            )
        {

            double x0 = (B / 2) + ((Eccbper / 100) * B);
            double y0 = (L / 2) + ((Ecclper / 100) * L);
            double x0prime = B - x0;
            double y0prime = L - y0;

            double mto = x0 / Z;
            double nto = y0 / Z;
            // i1 is m²+n²+1 and i2 is m²n², so i1+1 is m²+n²+2 in the corner-factor formula.
            double i1to = (mto * mto) + (nto * nto) + 1;
            double i2to = (mto * mto) * (nto * nto);
            double Ito;
            // When i1 is less than i2 the arctangent argument is negative, and π is added so the
            // angle stays in the correct range. When i1 equals i2 the argument is +∞ and Atan
            // returns π/2. The other three quarters below follow the same pattern.
            if (i1to >= i2to)
            {
                // Worked example for a center point under a 2 by 2 square at Z 1: m = n = 1, i1 =
                // 3 and i2 = 1. The first term is 1.155 and the arctangent term is π/3, or 1.047.
                // So the factor is 2.202/(4π) = 0.175, and the four quarters give 0.70.
                Ito = (0.25 / Math.PI) * ((2 * mto * nto * Math.Pow(i1to, 0.5) * (i1to + 1)) / (i1to * (i1to + i2to)) + Math.Atan(2 * mto * nto * Math.Pow(i1to, 0.5) / (i1to - i2to)));
            }
            else
            {
                Ito = (0.25 / Math.PI) * ((2 * mto * nto * Math.Pow(i1to, 0.5) * (i1to + 1)) / (i1to * (i1to + i2to)) + Math.Atan(2 * mto * nto * Math.Pow(i1to, 0.5) / (i1to - i2to)) + Math.PI);
            }
            double mbo = x0 / Z;
            double nbo = y0prime / Z;
            double i1bo = (mbo * mbo) + (nbo * nbo) + 1;
            double i2bo = (mbo * mbo) * (nbo * nbo);
            double Ibo;
            if (i1bo >= i2bo)
            {
                Ibo = (0.25 / Math.PI) * ((2 * mbo * nbo * Math.Pow(i1bo, 0.5) * (i1bo + 1)) / (i1bo * (i1bo + i2bo)) + Math.Atan(2 * mbo * nbo * Math.Pow(i1bo, 0.5) / (i1bo - i2bo)));
            }
            else
            {
                Ibo = (0.25 / Math.PI) * ((2 * mbo * nbo * Math.Pow(i1bo, 0.5) * (i1bo + 1)) / (i1bo * (i1bo + i2bo)) + Math.Atan(2 * mbo * nbo * Math.Pow(i1bo, 0.5) / (i1bo - i2bo)) + Math.PI);
            }

            double mbb = x0prime / Z;
            double nbb = y0prime / Z;
            double i1bb = (mbb * mbb) + (nbb * nbb) + 1;
            double i2bb = (mbb * mbb) * (nbb * nbb);
            double Ibb;
            if (i1bb >= i2bb)
            {
                Ibb = (0.25 / Math.PI) * ((2 * mbb * nbb * Math.Pow(i1bb, 0.5) * (i1bb + 1)) / (i1bb * (i1bb + i2bb)) + Math.Atan(2 * mbb * nbb * Math.Pow(i1bb, 0.5) / (i1bb - i2bb)));
            }
            else
            {
                Ibb = (0.25 / Math.PI) * ((2 * mbb * nbb * Math.Pow(i1bb, 0.5) * (i1bb + 1)) / (i1bb * (i1bb + i2bb)) + Math.Atan(2 * mbb * nbb * Math.Pow(i1bb, 0.5) / (i1bb - i2bb)) + Math.PI);
            }
            double mbt = x0prime / Z;
            double nbt = y0 / Z;
            double i1bt = (mbt * mbt) + (nbt * nbt) + 1;
            double i2bt = (mbt * mbt) * (nbt * nbt);
            double Ibt;
            if (i1bt >= i2bt)
            {
                Ibt = (0.25 / Math.PI) * ((2 * mbt * nbt * Math.Pow(i1bt, 0.5) * (i1bt + 1)) / (i1bt * (i1bt + i2bt)) + Math.Atan(2 * mbt * nbt * Math.Pow(i1bt, 0.5) / (i1bt - i2bt)));
            }
            else
            {
                Ibt = (0.25 / Math.PI) * ((2 * mbt * nbt * Math.Pow(i1bt, 0.5) * (i1bt + 1)) / (i1bt * (i1bt + i2bt)) + Math.Atan(2 * mbt * nbt * Math.Pow(i1bt, 0.5) / (i1bt - i2bt)) + Math.PI);
            }
            List<double> dsigmalist = new List<double>() { };
            // At Z 0 the m and n ratios divide by zero, so the values computed above are
            // discarded. The full surface stress is returned instead, with each quarter's factor
            // taken as 0.25.
            if (Z != 0)
            {
                // Index 0 is the stress increase and indexes 1 to 4 are the four factors. Note
                // that the order is top-left, bottom-left, top-right, bottom-right, which differs
                // from the order they are computed in.
                dsigmalist.Add(stress * (Ito + Ibo + Ibb + Ibt));
                dsigmalist.Add(Ito);
                dsigmalist.Add(Ibo);
                dsigmalist.Add(Ibt);
                dsigmalist.Add(Ibb);
            }

            else if (Z == 0)
            {
                dsigmalist.Add(stress);
                dsigmalist.Add(0.25);
                dsigmalist.Add(0.25);
                dsigmalist.Add(0.25);
                dsigmalist.Add(0.25);
            }
            return dsigmalist;
        }
        /// <summary>
        /// Westergaard increase under the center of the rectangle, computed as four times the
        /// corner factor of one B/2 by L/2 quarter. It returns the stress increase and that single
        /// corner factor. At Z 0 both 1/m² and 1/n² become 0, the arctangent reaches π/2, q is 0.25
        /// and the result equals stress.
        /// </summary>
        public List<double> westergaarddsigma(double stress, double B, double L,
            double Z, //depth from surface to middle of layer,
            double nu)
        {
            var m = (B) / (2 * Z);
            var n = (L) / (2 * Z);
            // The Poisson ratio nu must be below 0.5 to keep this root real and non-zero. At
            // exactly 0.5, p is 0.
            var p = Math.Pow((1 - 2 * nu) / (2 - 2 * (nu)), 0.5);
            var a = (1 / (m * m)) + (1 / (n * n));
            var b = (1 / (m * m)) * (1 / (n * n));
            // Worked example with nu 0, B = L = 2 and Z 1: p² is 0.5, a is 2 and b is 1, so the
            // root is √1.25 = 1.118. Then q = atan(0.894)/(2π) = 0.116, and 4q gives 0.465 of the
            // stress.
            var q = (0.5 / Math.PI) * Math.Atan(1 / Math.Pow((p * p) * a + (p * p) * (p * p) * b, 0.5));
            return new List<double>() { stress * 4 * q, q };
        }
        /// <summary>
        /// Averages the Boussinesq increase over a layer with Simpson's rule on its top, middle and
        /// bottom values, weighted 1, 4 and 1 over 6. For example, 100, 70 and 40 give (100 + 280 +
        /// 40)/6 = 70. With H1 0 the top value is the full stress, from the Z 0 branch of
        /// boussinesqdsigma.
        /// </summary>
        public double avgstressincbouss(double stress, double B, double L,
            double H1, //distance from surface to top of layer
            double H2,//distance from surface to bottom of layer
            double Eccbper,//B from center percentage
            double Ecclper //L from middle percentage
            )
        {
            var sigmatop = boussinesqdsigma(stress, B, L, H1, Eccbper, Ecclper)[0];
            var sigmamid = boussinesqdsigma(stress, B, L, (H1 + H2) / 2, Eccbper, Ecclper)[0];
            var sigmalower = boussinesqdsigma(stress, B, L, H2, Eccbper, Ecclper)[0];
            return ((sigmatop + (4 * sigmamid) + sigmalower) / 6);

        }
    }
}
