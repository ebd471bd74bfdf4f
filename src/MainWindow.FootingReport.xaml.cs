/*
 * Builds a design report for a rectangular footing when the report button is clicked. It first
 * checks the form fields and the Dset tables, then stores the chosen method labels in the first
 * info row. It then writes a Spire.Doc document with three sections in order: an input summary, a
 * shear check and a settlement check. The shear check averages soil parameters, adjusts them for
 * the water table and combines bearing capacity, depth, inclination and shape factors into an
 * allowable pressure. The settlement check sums elastic, primary and secondary consolidation
 * settlement from the settlement helpers, with the plane-strain correction written back into Dset
 * rows before the averaging reads them. A failed check shows a message box and returns before
 * anything is saved; otherwise the document is kept in documentfinecalc, saved as PDF to a fixed
 * path and loaded into docview.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Media.Imaging;
using Spire.Doc;
using Spire.Doc.Documents;
using Color = System.Drawing.Color;
using Document = Spire.Doc.Document;
using HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment;
using Path = System.IO.Path;
using Section = Spire.Doc.Section;
using Table = Spire.Doc.Table;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        #region Design for footing
        void reportgenerate_Click(object sender, RoutedEventArgs e)
        {

            // AcceptChanges ends any row still in edit mode and commits it. Values typed into
            // bound grids are then the current row values that the reads below see, rather than
            // pending proposals.
            Dset.info.AcceptChanges();
            Dset.layers.AcceptChanges();

            // Only an exact zero is rejected here. B must not be zero because it divides many
            // later ratios, such as Df / B, B / L and load / (B * L).
            if (Convert.ToDouble(finecB.Text) == 0)
            {
                // Each failed check shows its message and returns at once, so only the first
                // problem found is reported per click.
                MessageBox.Show("B must be greater than 0");
                return;
            }

            // L is rejected at zero for the same reason, since B / L, L / B and the contact
            // pressure all divide by it.
            if (Convert.ToDouble(finecL.Text) == 0)
            {
                MessageBox.Show("L must be greater than 0");
                return;
            }
            // Requiring L >= B keeps B / L at or below 1, the range that the shape factors and the
            // plane-strain correction 1.1 − 0.1·B/L work with. Example: B = 2 and L = 3 give B/L =
            // 0.67, while B = 3 and L = 2 stop here.
            if (Convert.ToDouble(finecB.Text) > Convert.ToDouble(finecL.Text))
            {
                MessageBox.Show("L must be greater or equal to B");
                return;
            }


            // The middle-third rule: an eccentricity e passes only when 6e <= B, that is e <= B/6.
            // For B = 2 the largest accepted e is 0.333 m. The effective width B − 2e then stays
            // at least 2B/3, here 1.33 m, so the effective-area method later never reaches a zero
            // or negative width.
            if (6 * Convert.ToDouble(eccb.Text) > Convert.ToDouble(finecB.Text))
            {
                MessageBox.Show("B direction eccentricity exceeds allowed value");
                // The tooltip is set only when the check fails and is not cleared by a later run
                // that passes. It shows B/6 with two decimals, 0.33 for B = 2.
                eccb.ToolTip = "Maximum = " + (Convert.ToDouble(finecB.Text) / 6).ToString("0.00") + " (m)";
                return;
            }

            // The same middle-third rule along L. For L = 3 the limit is 0.5 m, so L − 2e stays at
            // least 2 m.
            if (6 * Convert.ToDouble(eccl.Text) > Convert.ToDouble(finecL.Text))
            {

                MessageBox.Show("L direction eccentricity exceeds allowed value");
                eccl.ToolTip = "Maximum = " + (Convert.ToDouble(finecL.Text) / 6).ToString("0.00") + " (m)";
                return;
            }
            // At least one layer row is needed: the soil summary table, the averaging of c, γ and
            // ϕ and the consolidation loop all work from these rows.
            if (Dset.layers.Rows.Count == 0)
            {
                MessageBox.Show("Please enter at least one soil layer");
                return;
            }


            // ComboBox.Text is empty when nothing has been chosen, and the six checks below turn
            // that into a message and an early return.
            string ncmethod = Nccombo.Text;
            string nqmethod = Nqcombo.Text;
            string ngammamethod = ngammacombo.Text;
            string shape = shapecombo.Text;
            string depth = depthcombo.Text;
            string inclination = Inccombo.Text;

            if (ncmethod == "")
            {
                MessageBox.Show("Please select Nc method");
                return;
            }
            if (nqmethod == "")
            {
                MessageBox.Show("Please select Nq method");
                return;
            }
            if (ngammamethod == "")
            {
                MessageBox.Show("Please select Nγ method");
                return;
            }
            if (shape == "")
            {
                MessageBox.Show("Please select shape factor method");
                return;
            }
            if (depth == "")
            {
                MessageBox.Show("Please select depth factor method");
                return;
            }
            if (inclination == "")
            {
                MessageBox.Show("Please select inclination factor method");
                return;
            }
            // The six labels are written into the first info row and read back from it below. The
            // row must exist, since Rows[0] throws on an empty table.
            Dset.info.Rows[0]["nc"] = ncmethod;
            Dset.info.Rows[0]["nq"] = nqmethod;
            Dset.info.Rows[0]["ngamma"] = ngammamethod;
            Dset.info.Rows[0]["shape"] = shape;
            Dset.info.Rows[0]["depth"] = depth;
            Dset.info.Rows[0]["strinclination"] = inclination;



            // Layer values are range-checked only when they are to be averaged automatically. With
            // manual parameters the layer rows still appear in the summary table but are not
            // checked here.
            if (autoparamcheckbox.IsChecked == true)
            {

                for (var i = 0; i < Dset.layers.Rows.Count; i++)
                {
                    Dset.info.AcceptChanges();
                    double thick = Convert.ToDouble(Dset.layers.Rows[i]["thickness"]);
                    double gam = Convert.ToDouble(Dset.layers.Rows[i]["gamma"]);
                    double phi = Convert.ToDouble(Dset.layers.Rows[i]["phi"]);
                    double c = Convert.ToDouble(Dset.layers.Rows[i]["c"]);

                    // Thickness and unit weight must be strictly positive, while ϕ and c may be
                    // zero, so purely cohesive and cohesionless layers are both accepted. Messages
                    // give row numbers counted from 1.
                    if (thick <= 0)
                    {
                        MessageBox.Show("thickness must be greater than zero (row " + (i + 1).ToString("0") + ")");
                        return;
                    }
                    if (gam <= 0)
                    {
                        MessageBox.Show("gamma must be greater than zero (row " + (i + 1).ToString("0") + ")");
                        return;
                    }
                    if (phi < 0)
                    {
                        MessageBox.Show("ϕ must be equal to or greater than zero (row " + (i + 1).ToString("0") + ")");
                        return;
                    }
                    if (c < 0)
                    {
                        MessageBox.Show("c must be equal to or greater than zero (row " + (i + 1).ToString("0") + ")");
                        return;
                    }
                }
            }

            // The labels are read back from the info row just written, so they equal the combo
            // texts. NGAMMA, SHAPE and DEPTH then pick formulas below by exact string match.
            string NC = Dset.info.Rows[0]["nc"].ToString();
            string NQ = Dset.info.Rows[0]["nq"].ToString();
            string NGAMMA = Dset.info.Rows[0]["ngamma"].ToString();
            string SHAPE = Dset.info.Rows[0]["shape"].ToString();
            string DEPTH = Dset.info.Rows[0]["depth"].ToString();
            string INCLINATION = Dset.info.Rows[0]["strinclination"].ToString();
            // The plane-strain flag comes from the info row, not from a checkbox like the other
            // options. The (bool) unboxing needs that column to hold a bool value.
            bool planestrain = (bool)Dset.info.Rows[0]["plainstrain"];
            // The (bool) casts turn each checkbox's nullable IsChecked into a plain flag for the
            // rest of the method.
            bool autoparam = (bool)autoparamcheckbox.IsChecked;
            bool ignoreelastic = (bool)ignoreelasticcheckbox.IsChecked;
            bool threedimension = (bool)scpthreedimensioncheckbox.IsChecked;
            bool secondary = (bool)this.secondaryconscheckbox.IsChecked;
            // Geometry, load and eccentricities are parsed again from the same text boxes checked
            // above, so they agree with the values that passed.
            double L = Convert.ToDouble(finecL.Text);
            double B = Convert.ToDouble(finecB.Text);
            double Df = Convert.ToDouble(Dset.info.Rows[0]["df"].ToString());
            double load = Convert.ToDouble(verticalload.Text);
            double ecc_b = Convert.ToDouble(eccb.Text);
            double ecc_l = Convert.ToDouble(eccl.Text);
            // this.inc is the text box and the local inc is the load inclination in degrees. It is
            // tested against zero below and divided by 90 and by ϕ in the inclination factors.
            double inc = Convert.ToDouble(this.inc.Text);
            double dw = Convert.ToDouble(Dset.info.Rows[0]["dw"].ToString());
            double fs = Convert.ToDouble(Dset.info.Rows[0]["fs"].ToString());
            // a multiplies the consolidation settlements in the final total S = Ir·(Se + a·(Scp +
            // Scs)).
            double a = Convert.ToDouble(consa.Text);
            double ir = double.Parse(Ir.Text);
            // Index 0 is the flexible choice. It forces Ir to 1 whatever the Ir box holds, so only
            // the rigid choice uses the typed value. Example: a typed Ir of 0.8 with flexible
            // selected still gives Ir = 1.
            if (rigidorflexiblecombo.SelectedIndex == 0)
            {
                ir = 1;
            }
            // The allowable settlement is in millimetres and is compared at the very end with the
            // computed total.
            double totalallowedsettle = double.Parse(allS.Text);
            double janbuEs = double.Parse(this.janbuEs.Text);
            double poissonratio = double.Parse(elastictheorynu.Text);
            // time, Ca, t1 and t2 are read here but appear only as text in the report lines for
            // Schmertmann's creep term and for secondary consolidation.
            double time = double.Parse(schmerttime.Text);
            double Ca = double.Parse(sconsCa.Text);
            double t1 = double.Parse(sconst1.Text);
            double t2 = double.Parse(sconst2.Text);
            // effectivedepthmethod is only summary text: "B *" followed by the multiplier for
            // index 0, or the depth text for index 1. With neither index selected it stays empty.
            string effectivedepthmethod = "";

            if (settlestratummethod.SelectedIndex == 0)
            {
                effectivedepthmethod = "B *" + stratumtimeb.Text;
            }
            else if (settlestratummethod.SelectedIndex == 1)
            {
                effectivedepthmethod = stratumdepth.Text;
            }


            // rigidOrflexible likewise only labels the summary. The numeric effect of the choice
            // comes from ir set above.
            string rigidOrflexible = "";
            if (rigidorflexiblecombo.SelectedIndex == 0)
            {
                rigidOrflexible = "Flexible";
            }
            else if (rigidorflexiblecombo.SelectedIndex == 1)
            {
                rigidOrflexible = "Rigid (Ir = " + Ir.Text + ")";
            }
            // H is the total layer thickness when layers are averaged. Otherwise it is positive
            // infinity, for which a comparison H < Df is always false.
            var H = 0d;
            if ((bool)autoparamcheckbox.IsChecked)
            {
                H = Convert.ToDouble(Dset.info.Rows[0]["totallayersthickness"].ToString());
            }
            else
            {
                H = Double.PositiveInfinity;
            }

            int eccentriccase = 0;
            // eccentriccase codes the eccentricity case: 0 means none, 1 means B only, 2 means L
            // only, 3 means both. Only strictly positive values count, so negative eccentricities
            // fall into case 0 and are treated as a centred load.
            if (ecc_b > 0 & ecc_l == 0)
            {
                eccentriccase = 1;
            }
            else if (ecc_b == 0 & ecc_l > 0)
            {
                eccentriccase = 2;
            }
            else if (ecc_b > 0 & ecc_l > 0)
            {

                eccentriccase = 3;
            }

            #region Input summary
            // One Document collects the three sections in order. Nothing is saved until the end,
            // so any early return below discards the partly built document and leaves the saved
            // file and the viewer as they were.
            Document document = new Document();

            Section section = document.AddSection();
            // The summary section is landscape so that the twelve-column soil table fits across
            // the page.
            section.PageSetup.Orientation = PageOrientation.Landscape;

            // layercount sizes the soil table here and the plane-strain table later: one header
            // row plus one row per layer.
            int layercount = Dset.layers.Rows.Count;
            // Small one-row DataTables like this are passed to doctable with the section and
            // Color.Gray, the same gray that the hand-built tables give their header rows. Columns
            // added by name alone hold strings, so numbers added to them are stored as text.
            System.Data.DataTable projecttable = new System.Data.DataTable();
            projecttable.Columns.Add("Company");
            projecttable.Columns.Add("Client");
            projecttable.Columns.Add("Project Name");
            projecttable.Columns.Add("Project No.");
            projecttable.Columns.Add("Location");


            // Reads the first row of General1, which must exist. Its five values fill the five
            // columns above, in order.
            projecttable.Rows.Add(Dset.General1.Rows[0]["labpartnersorganizations"],
                        Dset.General1.Rows[0]["client"],
                        Dset.General1.Rows[0]["project"],
                        Dset.General1.Rows[0]["projectno"],
                        Dset.General1.Rows[0]["location"]
                       );

            // The project table goes first, before any heading, at the top of the summary section.
            doctable(projecttable, section, Color.Gray);

            simplepar(5, 0, 11, false, "Soil Layers", section, document);
            // The soil table is built cell by cell because some of its cells depend on the
            // consolidation flag. ResetCells creates layercount + 1 rows of 12 cells: row 0 is the
            // header and row i + 1 holds layer i.
            Spire.Doc.Table tablesoil = section.AddTable(true);
            tablesoil.ResetCells(layercount + 1, 12);

            tablesoil.Rows[0].Cells[0].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[2].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[1].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[3].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[4].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[5].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[6].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[7].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[8].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[9].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[10].CellFormat.BackColor = Color.Gray;
            tablesoil.Rows[0].Cells[11].CellFormat.BackColor = Color.Gray;

            tablesoil.Rows[0].Cells[0].AddParagraph().AppendText("No.");
            tablesoil.Rows[0].Cells[1].AddParagraph().AppendText("Description");
            tablesoil.Rows[0].Cells[2].AddParagraph().AppendText("Thickness(m)");
            tablesoil.Rows[0].Cells[3].AddParagraph().AppendText("γ(kN/m^3)");
            tablesoil.Rows[0].Cells[4].AddParagraph().AppendText("ϕ(deg)");
            tablesoil.Rows[0].Cells[5].AddParagraph().AppendText("c(kPa)");
            tablesoil.Rows[0].Cells[6].AddParagraph().AppendText("Es(kPa)");
            tablesoil.Rows[0].Cells[7].AddParagraph().AppendText("Consolidation");
            tablesoil.Rows[0].Cells[8].AddParagraph().AppendText("Cc");
            tablesoil.Rows[0].Cells[9].AddParagraph().AppendText("Cs");
            tablesoil.Rows[0].Cells[10].AddParagraph().AppendText("Pc(kPa)");
            tablesoil.Rows[0].Cells[11].AddParagraph().AppendText("e0");
            for (int layer = 0; layer < Dset.layers.Rows.Count; layer++)
            {
                // Every numeric column, including cc, cs, pc and e0, is converted before the
                // consolidation flag is tested. Even a layer without consolidation therefore needs
                // numbers in those four columns.
                double thick = Convert.ToDouble(Dset.layers.Rows[layer]["thickness"]);
                double gam = Convert.ToDouble(Dset.layers.Rows[layer]["gamma"]);
                double phi = Convert.ToDouble(Dset.layers.Rows[layer]["phi"]);
                double c = Convert.ToDouble(Dset.layers.Rows[layer]["c"]);
                string des = Dset.layers.Rows[layer]["description"].ToString();
                double es = Convert.ToDouble(Dset.layers.Rows[layer]["es"]);
                double cc = Convert.ToDouble(Dset.layers.Rows[layer]["cc"]);
                double cs = Convert.ToDouble(Dset.layers.Rows[layer]["cs"]);
                double pc = Convert.ToDouble(Dset.layers.Rows[layer]["pc"]);
                double e0 = Convert.ToDouble(Dset.layers.Rows[layer]["e0"]);
                string CC = "";
                string CS = "";
                string PC = "";
                string E0 = "";
                string CONSOL = "";
                // Consolidation parameters are printed only for layers flagged for consolidation.
                // The others show "_" in those four cells, while their other columns are filled as
                // usual.
                if ((bool)Dset.layers.Rows[layer]["consolidation"])
                {
                    CONSOL = "Yes";
                    CC = cc.ToString();
                    CS = cs.ToString();
                    PC = pc.ToString();
                    E0 = e0.ToString();
                }
                else
                {
                    CONSOL = "No";
                    CC = "_";
                    CS = "_";
                    PC = "_";
                    E0 = "_";
                }

                // Values use plain ToString with no fixed decimals, so the summary repeats the
                // numbers as they are held in the table. Only the layer number is formatted, as a
                // whole number counted from 1.
                tablesoil.Rows[layer + 1].Cells[0].AddParagraph().AppendText((layer + 1).ToString("0"));
                tablesoil.Rows[layer + 1].Cells[1].AddParagraph().AppendText(des);
                tablesoil.Rows[layer + 1].Cells[2].AddParagraph().AppendText(thick.ToString());
                tablesoil.Rows[layer + 1].Cells[3].AddParagraph().AppendText(gam.ToString());
                tablesoil.Rows[layer + 1].Cells[4].AddParagraph().AppendText(phi.ToString());
                tablesoil.Rows[layer + 1].Cells[5].AddParagraph().AppendText(c.ToString());
                tablesoil.Rows[layer + 1].Cells[6].AddParagraph().AppendText(es.ToString());
                tablesoil.Rows[layer + 1].Cells[7].AddParagraph().AppendText(CONSOL);
                tablesoil.Rows[layer + 1].Cells[8].AddParagraph().AppendText(CC);
                tablesoil.Rows[layer + 1].Cells[9].AddParagraph().AppendText(CS);
                tablesoil.Rows[layer + 1].Cells[10].AddParagraph().AppendText(PC);
                tablesoil.Rows[layer + 1].Cells[11].AddParagraph().AppendText(E0);
            }

            simplepar(5, 0, 11, false, "Parameters", section, document);

            System.Data.DataTable parameterstable = new System.Data.DataTable();

            parameterstable.Columns.Add("Gw(m)");
            parameterstable.Columns.Add("Fs");
            parameterstable.Columns.Add("Df(m)");


            // Gw, FS and Df go into one row. The columns are untyped, so these doubles are stored
            // as their string form.
            parameterstable.Rows.Add(dw, fs, Df);

            doctable(parameterstable, section, Color.Gray);


            simplepar(5, 0, 11, false, "Eccentricity and Inclination", section, document);

            System.Data.DataTable eccentricitytable = new System.Data.DataTable();

            eccentricitytable.Columns.Add("Ecc. (B Direction)(m)");
            eccentricitytable.Columns.Add("Ecc. (L Direction)(m)");
            eccentricitytable.Columns.Add("Inclination (deg.)");


            // Both eccentricities and the inclination are shown as parsed, including zero or
            // negative values.
            eccentricitytable.Rows.Add(ecc_b, ecc_l, inc);

            doctable(eccentricitytable, section, Color.Gray);

            simplepar(5, 0, 11, false, "Qu", section, document);



            // The six method choices go into one header row and one value row. Nγ sits in cell 1
            // and Nq in cell 2 in both rows, so each label stays above its own value.
            Spire.Doc.Table table = section.AddTable(true);
            table.ResetCells(2, 6);





            table.Rows[0].Cells[0].CellFormat.BackColor = Color.Gray;
            table.Rows[0].Cells[1].CellFormat.BackColor = Color.Gray;
            table.Rows[0].Cells[2].CellFormat.BackColor = Color.Gray;
            table.Rows[0].Cells[3].CellFormat.BackColor = Color.Gray;
            table.Rows[0].Cells[4].CellFormat.BackColor = Color.Gray;
            table.Rows[0].Cells[5].CellFormat.BackColor = Color.Gray;


            table.Rows[0].Cells[0].AddParagraph().AppendText("Nc");
            table.Rows[0].Cells[2].AddParagraph().AppendText("Nq");
            table.Rows[0].Cells[1].AddParagraph().AppendText("Nγ");
            table.Rows[0].Cells[3].AddParagraph().AppendText("Shape Factor");
            table.Rows[0].Cells[4].AddParagraph().AppendText("Depth Factor");
            table.Rows[0].Cells[5].AddParagraph().AppendText("Inclination Factor");

            // The values come from the info row that was just filled from the combo boxes.
            table.Rows[1].Cells[0].AddParagraph().AppendText(Dset.info.Rows[0]["nc"].ToString());
            table.Rows[1].Cells[2].AddParagraph().AppendText(Dset.info.Rows[0]["nq"].ToString());
            table.Rows[1].Cells[1].AddParagraph().AppendText(Dset.info.Rows[0]["ngamma"].ToString());
            table.Rows[1].Cells[3].AddParagraph().AppendText(Dset.info.Rows[0]["shape"].ToString());
            table.Rows[1].Cells[4].AddParagraph().AppendText(Dset.info.Rows[0]["depth"].ToString());
            table.Rows[1].Cells[5].AddParagraph().AppendText(Dset.info.Rows[0]["strinclination"].ToString());






            simplepar(5, 0, 11, false, "Settlement Basic Parameters", section, document);


            System.Data.DataTable settlementtable = new System.Data.DataTable();

            settlementtable.Columns.Add("Allowable Settlement (mm)");
            settlementtable.Columns.Add("Effective Stratum Depth");
            settlementtable.Columns.Add("Rigidity");
            settlementtable.Columns.Add("a");

            // The allowable settlement and a go in as text. The depth and rigidity cells hold the
            // label strings built earlier.
            settlementtable.Rows.Add(totalallowedsettle.ToString(), effectivedepthmethod, rigidOrflexible, a.ToString());

            doctable(settlementtable, section, Color.Gray);
            simplepar(5, 0, 11, false, "", section, document);

            System.Data.DataTable optionstable = new System.Data.DataTable();

            optionstable.Columns.Add("Auto calculate c, γ, ϕ");
            optionstable.Columns.Add("Plane-Strain Correction of Friction Angle");
            optionstable.Columns.Add("Ignore elastic settlement when consolidation settlement is calculated");
            optionstable.Columns.Add("Three-dimensional Effect for consolidation settlement");
            optionstable.Columns.Add("Secondary Consolidation Sc(s)");

            // bool.ToString gives "True" or "False" for each of the five options.
            optionstable.Rows.Add(autoparam.ToString(), planestrain.ToString(), ignoreelastic.ToString(), threedimension.ToString(), secondary.ToString());

            doctable(optionstable, section, Color.Gray);

            // Only indexes 0, 1 and 2 print a method line. The settlement section uses the same
            // indexes to choose the elastic computation, so another index prints nothing and adds
            // no elastic settlement.
            if (elasticmethod.SelectedIndex == 0)
            {
                simplepar(5, 0, 11, false, "Elastic Settlement Method: Janbu et al. (Es(kPa) = " + this.janbuEs.Text + ")", section, document);
            }
            else if (elasticmethod.SelectedIndex == 1)
            {
                simplepar(5, 0, 11, false, "Elastic Settlement Method: Theory of Elasticity (Poisson Ratio = " + elastictheorynu.Text + ")", section, document);
            }
            else if (elasticmethod.SelectedIndex == 2)
            {
                simplepar(5, 0, 11, false, "Elastic Settlement Method: Schmertmann et al.(1978) (Time(years) = " + schmerttime.Text + ")", section, document);
            }

            // Index 0 is Boussinesq and index 1 the 2:1 slope. The settlement section uses the
            // same index to decide whether each clay layer gets a table of influence factors.
            if (scpstressmethod.SelectedIndex == 0)
            {
                simplepar(5, 0, 11, false, "Stress Distribution Method: Boussinesq", section, document);
            }
            else if (scpstressmethod.SelectedIndex == 1)
            {
                simplepar(5, 0, 11, false, "Stress Distribution Method: 2:1 Slope", section, document);
            }

            // q0 is the mean contact pressure, load / (B·L). Example: a load of 600 kN on B = 2 m
            // and L = 3 m gives 100.00 kPa.
            simplepar(5, 0, 11, false, "B(m)= " + B.ToString() + ", L(m)= " + L.ToString() + ", q0(kPa)= " + (load / (B * L)).ToString("0.00"), section, document);

            #endregion Input summary

            #region Shear failure criterion
            // The shear check starts a new section in portrait, with a thick black page border set
            // 20 in from each edge.
            Section section1 = document.AddSection();
            section1.PageSetup.Orientation = PageOrientation.Portrait;

            section1.PageSetup.Borders.BorderType = BorderStyle.Thick;
            section1.PageSetup.Borders.Left.Space = 20;
            section1.PageSetup.Borders.Right.Space = 20;
            section1.PageSetup.Borders.Top.Space = 20;
            section1.PageSetup.Borders.Bottom.Space = 20;
            section1.PageSetup.Borders.Color = Color.Black;


            simplepar(0, 15, 14, true, "1_ Shear failure criterion (qall_sh)", section1, document);
            simplepar(0, 15, 11, false, "Parameters for shear failure calculations are computed:", section1, document);


            // These values are filled by one of four branches: automatic or manual parameters,
            // each with or without the plane-strain correction. The water-table step then adjusts
            // them. qlocal is the overburden q used in the Nq term.
            double phiall = 0;
            double call = 0;
            double gammaball = 0;
            double qlocal = 0;
            double qultShwaterTable = 0;
            double qallShwater = 0;
            if (autoparam)
            {
                // This return happens after the summary section has been built. Nothing has been
                // saved at this point, so the earlier report file stays in place and the viewer is
                // not reloaded.
                if (H < Df)
                {
                    MessageBox.Show("Please insert layers so that total depth is greater than Df");
                    return;
                }
                // The correction is written into each layer's phiplain column, and AverageValue
                // reads that column below, so this loop must run first. Example: ϕ = 30 with B = 2
                // and L = 3 gives 30·(1.1 − 0.0667) = 31.0. A square footing, B = L, leaves ϕ
                // unchanged because the factor is exactly 1.0.
                if (planestrain)
                {
                    foreach (DataRow dr in Dset.layers.Rows)
                    {
                        // The (double) unboxing needs the phi column to hold doubles; a value of
                        // another numeric type would throw here.
                        double ph = (double)dr["phi"];
                        dr["phiplain"] = ph * (1.1 - 0.1 * (B / L));
                    }
                    // This heading paragraph is built directly rather than through simplepar. It
                    // is added to section1 before the formula line so that the two appear in that
                    // order.
                    Spire.Doc.Documents.Paragraph pc = new Spire.Doc.Documents.Paragraph(document);
                    pc.AppendText("Using Meyerhof (1963) formula; plain strain correction of friction angle is applied:").CharacterFormat.FontSize = 11;
                    pc.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;

                    section1.Paragraphs.Add(pc);
                    latexpar(5, 5, "\\phi ^{'} rectangle = \\phi ^{'} triaxial\\left (1.1-0.1 \\frac{B}{L} \\right){\\rightarrow}", "", "", section1, document);
                    // A table with uncorrected and corrected angles side by side, one row per
                    // layer, sized from layercount.
                    Spire.Doc.Table phitable = section1.AddTable(true);
                    phitable.ResetCells(layercount + 1, 3);
                    phitable.Rows[0].Cells[0].CellFormat.BackColor = Color.Gray;
                    phitable.Rows[0].Cells[1].CellFormat.BackColor = Color.Gray;
                    phitable.Rows[0].Cells[2].CellFormat.BackColor = Color.Gray;
                    phitable.Rows[0].Cells[0].AddParagraph().AppendText("Layer No.");
                    phitable.Rows[0].Cells[1].AddParagraph().AppendText("Uncorrected ϕ(deg)");
                    phitable.Rows[0].Cells[2].AddParagraph().AppendText("Corrected ϕ(deg)");

                    for (int layer = 0; layer < Dset.layers.Rows.Count; layer++)
                    {
                        double phiplain = Convert.ToDouble(Dset.layers.Rows[layer]["phiplain"]);
                        double phi = Convert.ToDouble(Dset.layers.Rows[layer]["phi"]);
                        phitable.Rows[layer + 1].Cells[0].AddParagraph().AppendText((layer + 1).ToString("0"));
                        phitable.Rows[layer + 1].Cells[1].AddParagraph().AppendText(phi.ToString("0.00"));
                        phitable.Rows[layer + 1].Cells[2].AddParagraph().AppendText(phiplain.ToString("0.00"));
                        // Only the corrected column of each layer row is shaded green, marking the
                        // values used in the averaging below.
                        phitable.Rows[layer + 1].Cells[2].CellFormat.BackColor = Color.Green;
                    }

                    // The averaging band runs from the footing base at depth Df down to Df + B, as
                    // the text says; the branches below realise it.
                    simplepar(15, 15, 11, false, "weighted average values based on the relative thicknesses of each stratum in the zone between the bottom of the footing and a depth B below the bottom is calculated:", section1, document);
                    if (Df > 0)
                    {
                        // This turns two averages taken from the surface into an average over the
                        // band from Df to Df + B, the zone the report text describes. Example: Df
                        // = 1 m, B = 2 m, layer 1 is 2 m thick with ϕ = 30 and layer 2 has ϕ = 20.
                        // The average to 3 m is (2·30 + 1·20)/3 = 26.67, and 26.67·3 = 80. The
                        // average to 1 m is 30, and 30·1 = 30. The result is (80 − 30)/2 = 25. The
                        // division by B needs B > 0, which the check on finecB guarantees.
                        // The subtraction leaves a residue such as -1.8e-15 for a band wholly in
                        // ϕ = 0 soil, so it is rounded to 9 decimals for the ϕ = 0 tests below.
                        phiall = Math.Round((AverageValue(B + Df, "phiplain") * (B + Df) - AverageValue(Df, "phiplain") * Df) / B, 9);
                    }
                    else
                    {
                        // With the footing on the surface the band starts at depth zero, so a
                        // plain average down to B is already the band average.
                        phiall = AverageValue(B, "phiplain");
                    }

                    if (Df > 0)
                    {
                        // The same band averaging as for ϕ, applied to cohesion. It is not
                        // rounded, because c is never tested for zero.
                        call = (AverageValue(B + Df, "c") * (B + Df) - AverageValue(Df, "c") * Df) / B;
                    }
                    else
                    {
                        call = AverageValue(B, "c");
                    }

                    if (Df > 0)
                    {
                        // The same band averaging for unit weight. If the water table is shallow,
                        // the water-table step further down replaces gammaball with a submerged or
                        // interpolated value.
                        gammaball = (AverageValue(B + Df, "gamma") * (B + Df) - AverageValue(Df, "gamma") * Df) / B;
                    }
                    else
                    {
                        gammaball = AverageValue(B, "gamma");
                    }

                    // The three averaged values are printed with two decimals, while the unrounded
                    // values go on into the bearing capacity formulas.
                    latexpar(5, 5, "\\phi ^{'} =\\frac{\\sum Hi \\phi ^{'} i}{\\sum Hi}= ", phiall.ToString("0.00"), "(deg.)", section1, document);
                    latexpar(5, 5, "c = \\frac{\\sum Hici}{\\sum Hi}= ", call.ToString("0.00"), "kPa", section1, document);
                    latexpar(5, 5, "\\gamma c = \\frac{\\sum Hi\\gamma i}{\\sum Hi}= ", gammaball.ToString("0.00"), "kN/m^3", section1, document);

                }
                else
                {
                    // Without the correction, the same band averaging reads the raw phi column,
                    // and phiplain is neither written nor read on this path.
                    simplepar(15, 15, 11, false, "weighted average values based on the relative thicknesses of each stratum in the zone between the bottom of the footing and a depth B below the bottom is calculated:", section1, document);
                    if (Df > 0)
                    {
                        // The subtraction leaves a residue such as -1.8e-15 for a band wholly in
                        // ϕ = 0 soil, so it is rounded to 9 decimals for the ϕ = 0 tests below.
                        phiall = Math.Round((AverageValue(B + Df, "phi") * (B + Df) - AverageValue(Df, "phi") * Df) / B, 9);
                    }
                    else
                    {
                        // A surface footing again averages from zero depth down to B.
                        phiall = AverageValue(B, "phi");
                    }

                    if (Df > 0)
                    {
                        call = (AverageValue(B + Df, "c") * (B + Df) - AverageValue(Df, "c") * Df) / B;
                    }
                    else
                    {
                        call = AverageValue(B, "c");
                    }

                    if (Df > 0)
                    {
                        gammaball = (AverageValue(B + Df, "gamma") * (B + Df) - AverageValue(Df, "gamma") * Df) / B;
                    }
                    else
                    {
                        gammaball = AverageValue(B, "gamma");
                    }

                    latexpar(5, 5, "\\phi ^{'} =\\frac{\\sum Hi \\phi ^{'} i}{\\sum Hi}= ", phiall.ToString("0.00"), "(deg.)", section1, document);
                    latexpar(5, 5, "c = \\frac{\\sum Hici}{\\sum Hi}= ", call.ToString("0.00"), "kPa", section1, document);
                    latexpar(5, 5, "\\gamma c = \\frac{\\sum Hi\\gamma i}{\\sum Hi}= ", gammaball.ToString("0.00"), "kN/m^3", section1, document);
                }

            }
            else
            {
                if (planestrain)
                {
                    // On the manual path the single values come from the first info row. The
                    // corrected angle is written into that row's phiplain column and then read
                    // back as phiall.
                    double ph = (double)Dset.info.Rows[0]["phi"];
                    Dset.info.Rows[0]["phiplain"] = ph * (1.1 - 0.1 * (B / L));
                    simplepar(5, 5, 11, false, "Using Meyerhof (1963) formula; plain strain correction of friction angle is applied:", section1, document);
                    latexpar(5, 5, "\\phi ^{'} rectangle = \\phi ^{'} triaxial\\left (1.1-0.1 \\frac{B}{L} \\right)= ", (ph * (1.1 - 0.1 * (B / L))).ToString("0.00"), "(deg.)", section1, document);
                    phiall = (double)Dset.info.Rows[0]["phiplain"];
                    gammaball = (double)Dset.info.Rows[0]["gamma"];
                    call = (double)Dset.info.Rows[0]["c"];
                    Spire.Doc.Documents.Paragraph pc = new Spire.Doc.Documents.Paragraph(document);
                    // The three values go into one paragraph separated by \n. Only ϕ has fixed
                    // decimals on this path.
                    pc.AppendText("c = " + call.ToString() + "(kPa) \nγ = " + gammaball.ToString() + "(kN/m^3) \nϕ = " + phiall.ToString("0.00") + "(deg)").CharacterFormat.FontSize = 11;
                    section1.Paragraphs.Add(pc);

                }
                else
                {
                    // Without the correction, phi, gamma and c from the info row are used as they
                    // are.
                    phiall = (double)Dset.info.Rows[0]["phi"];
                    gammaball = (double)Dset.info.Rows[0]["gamma"];
                    call = (double)Dset.info.Rows[0]["c"];
                    Spire.Doc.Documents.Paragraph pc = new Spire.Doc.Documents.Paragraph(document);
                    pc.AppendText("c = " + call.ToString() + "(kPa) \nγ = " + gammaball.ToString() + "(kN/m^3) \nϕ = " + phiall.ToString() + "(deg)").CharacterFormat.FontSize = 11;
                    section1.Paragraphs.Add(pc);
                }
            }

            // The water-table step below takes gammaball, which already holds either the averaged
            // or the manual unit weight.
            simplepar(15, 10, 11, true, "Modification of Bearing Capacity Equations for Water Table using Das method:", section1, document);

            var waterparagraph = new Spire.Doc.Documents.Paragraph(document);
            // The figure is loaded as a WPF resource through a pack URI built from the running
            // assembly's name. It is re-encoded as PNG into a memory stream and turned into a
            // System.Drawing.Bitmap for AppendPicture.
            BitmapImage waterimage = new BitmapImage(new Uri("pack://application:,,,/" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ";component/resources/watermodify.PNG", UriKind.Absolute));
            PngBitmapEncoder waterencoder = new PngBitmapEncoder();
            waterencoder.Frames.Add(BitmapFrame.Create(waterimage));

            var waterstream = new System.IO.MemoryStream();
            waterencoder.Save(waterstream);
            waterstream.Flush();
            // The bitmap reads from the stream's position, which the save left at the end.
            waterstream.Position = 0;
            var waterbitmap = new System.Drawing.Bitmap(waterstream);

            var waterpicture = waterparagraph.AppendPicture(waterbitmap);
            // The picture is scaled to a width of 150 and a height of 110, then centred once its
            // paragraph is in the section.
            waterpicture.Height = 110;
            waterpicture.Width = 150;

            section1.Paragraphs.Add(waterparagraph);
            waterparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;


            // One paragraph receives the text of whichever water case applies. It starts with a
            // before-spacing of 10 and is added to section1 inside each case.
            var watercaseparagraph = new Spire.Doc.Documents.Paragraph(document);
            watercaseparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
            watercaseparagraph.Format.BeforeSpacing = 10;


            // Case I: water at or above the footing base. q adds dry weight above the water and
            // submerged weight below it, and γ becomes the submerged weight. 9.8 is the unit
            // weight of water in kN/m³. Example: Df = 1.5, dw = 1, γ = 18, γsat = 20 give q = 1·18
            // + 0.5·10.2 = 23.10 and γ = 10.20. The & operator evaluates both sides, which gives
            // the same result as && here.
            if (dw >= 0 & dw <= Df)
            {
                double gammasat = 0;

                // With manual parameters the saturated weight comes from the info row. With
                // automatic parameters gammasat is the averaged γ itself, so the step only
                // subtracts the water weight.
                if ((bool)autoparamcheckbox.IsChecked == false)
                {
                    gammasat = (double)Dset.info.Rows[0]["gammasat"];
                }
                else
                {
                    gammasat = gammaball;
                }

                // qlocal must be computed before gammaball is overwritten on the following lines,
                // because it uses the weight above the water, which is not submerged.
                double D2 = Df - dw;
                qlocal = dw * gammaball + D2 * (gammasat - 9.8);

                gammaball = gammasat - 9.8;
                watercaseparagraph.AppendText("Case I. the water table is located so that 0 <= D1 <= Df, the factor q in the bearing capacity equations takes the form: \nq = D1*γ + D2*(γsat-γw) = " + qlocal.ToString("0.00") + "kN/m^2\nalso γ used in bearing capacity equation is:\nγsat - γw = " + gammaball.ToString("0.00")).CharacterFormat.FontSize = 11;
                section1.Paragraphs.Add(watercaseparagraph);


            }
            else if (dw > Df & dw <= Df + B)
            {
                // Case II: water below the base but no deeper than B below it. q stays γ·Df, and γ
                // is interpolated linearly from γsat − 9.8 at d = 0 to γ at d = B, where d = dw −
                // Df. Example: γ = 18, γsat = 20, B = 2, Df = 1, dw = 2 give d/B = 0.5 and γ =
                // 10.2 + 0.5·7.8 = 14.10.
                double gammasat = 0;

                if ((bool)autoparamcheckbox.IsChecked == false)
                {
                    gammasat = (double)Dset.info.Rows[0]["gammasat"];
                }
                else
                {
                    gammasat = gammaball;
                }

                // qlocal is taken from the weight before the interpolation below, so these two
                // assignments must stay in this order.
                qlocal = gammaball * Df;

                // The right side reads the old gammaball before the new value is assigned. At d =
                // B the result equals the old γ; for example, 10.2 + 1·7.8 = 18.
                gammaball = gammasat - 9.8 + (dw - Df) / B * (9.8 + gammaball - gammasat);

                watercaseparagraph.AppendText("Case II. the water table is located so that 0 <= d <= B, the factor q in the bearing capacity equations takes the form: \n q = γ*Df = " + qlocal.ToString("0.00") + " kN/m^2\nalso γ used in bearing capacity equation is:\n(γsat - γw) + d/B * (γ - γsat + γw) = " + gammaball.ToString("0.00")).CharacterFormat.FontSize = 11;
                section1.Paragraphs.Add(watercaseparagraph);

            }
            else
            {
                // Case III covers water deeper than Df + B, and also any negative dw, because
                // neither earlier test accepts a negative depth. γ is left as it was.
                qlocal = gammaball * Df;

                watercaseparagraph.AppendText("Case III. the water table is located so that d >= B, the water will have no effect on the ultimate bearing capacity").CharacterFormat.FontSize = 11;
                section1.Paragraphs.Add(watercaseparagraph);
            }

            // Nq with ϕ converted from degrees to radians. Example: ϕ = 30 gives tan²60° = 3.0 and
            // e^(π·0.577) = 6.13, so Nq = 18.40. ϕ = 0 gives Nq = 1.
            double nq = Math.Pow(Math.Tan(Math.PI / 4 + (phiall / 2) * (Math.PI / 180)), 2) * (Math.Pow(Math.E, Math.PI * Math.Tan(phiall * Math.PI / 180)));

            latexpar(15, 5, "Nq= \\tan ^{2}\\left ( 45+\\frac{\\phi ^{'}}{2} \\right )e^{\\pi \\tan \\phi ^{'} }= ", nq.ToString("0.00"), "", section1, document);

            double nc = 0;

            // An exact test on a double, which is why phiall was rounded to nine decimals earlier.
            // At ϕ = 0 the cot formula would divide by tan 0, so Nc is set to π + 2 instead.
            if (phiall == 0)
            {
                nc = 5.14159265358979;
                latexpar(5, 5, "Nc= ", "5.14", "", section1, document);
            }
            else
            {
                // Example: ϕ = 30 gives (18.40 − 1)/0.577 = 30.14.
                nc = (nq - 1) * (1 / Math.Tan(phiall * Math.PI / 180));
                latexpar(5, 5, "Nc= (Nq - 1) cot(ϕ)= ", nc.ToString("0.00"), "", section1, document);
            }

            double ngamma = 0;

            // The Nγ formula is chosen by exact match on the stored label text. A label not listed
            // leaves ngamma at 0, which removes the weight term from qult. At ϕ = 0 every listed
            // formula gives 0 except Booker's, which gives 0.1045.
            if (NGAMMA == "Meyerhof (1963)")
            {
                // Example: ϕ = 30 gives 17.40·tan 42° = 17.40·0.900 = 15.67.
                ngamma = (nq - 1) * Math.Tan(1.4 * phiall * Math.PI / 180);
                latexpar(5, 5, "N\\gamma= (Nq-1)\\tan (1.4\\phi ^{'} )= ", ngamma.ToString("0.00"), "", section1, document);
            }
            else if (NGAMMA == "Hansen (1970)")
            {
                // Example: ϕ = 30 gives 1.5·17.40·0.577 = 15.07.
                ngamma = 1.5 * (nq - 1) * Math.Tan((phiall) * (Math.PI / 180));
                latexpar(5, 5, "N\\gamma= 1.5(Nq-1)\\tan (\\phi ^{'} )= ", ngamma.ToString("0.00"), "", section1, document);
            }
            else if (NGAMMA == "Vesic (1973)")
            {
                // This formula uses Nq + 1 where the others use Nq − 1. Example: ϕ = 30 gives
                // 2·19.40·0.577 = 22.40.
                ngamma = 2 * (nq + 1) * Math.Tan((phiall) * (Math.PI / 180));
                latexpar(5, 5, "N\\gamma= 2(Nq+1)\\tan (\\phi ^{'} )= ", ngamma.ToString("0.00"), "", section1, document);
            }
            else if (NGAMMA == "Biarez (1961)")
            {
                // Example: ϕ = 30 gives 1.8·17.40·0.577 = 18.08.
                ngamma = 1.8 * (nq - 1) * Math.Tan((phiall) * (Math.PI / 180));
                latexpar(5, 5, "N\\gamma= 1.8(Nq-1)\\tan (\\phi ^{'} )= ", ngamma.ToString("0.00"), "", section1, document);
            }
            else if (NGAMMA == "Booker (1969)")
            {
                // The exponent takes ϕ in radians. Example: ϕ = 30 gives 9.6·0.524 = 5.03, e^5.03
                // ≈ 152 and Nγ ≈ 15.9.
                ngamma = (0.1045) * Math.Pow(Math.E, 9.6 * (phiall * Math.PI / 180));
                latexpar(5, 5, "N\\gamma= 0.1045e^{9.6\\phi ^{'} }= ", ngamma.ToString("0.00"), "", section1, document);
            }
            else if (NGAMMA == "Michalowski (1997)")
            {
                // The exponent 0.66 + 5.1·tanϕ uses the tangent, not the angle. At ϕ = 0 the
                // leading tangent makes the result 0.
                ngamma = Math.Tan(phiall * Math.PI / 180) * (Math.Pow(Math.E, 0.66 + 5.1 * Math.Tan((phiall * Math.PI / 180))));
                latexpar(5, 5, "N\\gamma= e^{(0.66+5.1\\tan \\phi ^{'})}\\tan \\phi ^{'} = ", ngamma.ToString("0.00"), "", section1, document);
            }
            else if (NGAMMA == "Hijaj et al. (2005)")
            {
                // The power π/2.5 equals the 2π/5 of the printed formula, and π/6 + (π²/2)·tanϕ
                // equals the printed (1/6)(π + 3π²·tanϕ).
                ngamma = Math.Pow(Math.Tan(phiall * Math.PI / 180), Math.PI / 2.5) * (Math.Pow(Math.E, Math.PI / 6 + Math.Pow(Math.PI, 2) / 2 * Math.Tan((phiall * Math.PI / 180))));
                latexpar(5, 5, "N\\gamma= e^{({\\frac{1}{6}})(\\pi +3\\pi ^{^{2}}\\tan \\phi ^{'} )}\\times (\\tan \\phi ^{'} )^{\\frac{2\\pi }{5}} = ", ngamma.ToString("0.00"), "", section1, document);


            }
            else if (NGAMMA == "Martin (2005)")
            {
                // Example: ϕ = 30 gives 17.40·tan 39.6° = 17.40·0.827 = 14.40.
                ngamma = (nq - 1) * Math.Tan((1.32 * phiall) * (Math.PI / 180));
                latexpar(5, 5, "N\\gamma =(Nq-1)\\tan (1.32\\phi ^{'} )= ", ngamma.ToString("0.00"), "", section1, document);
            }


            // The depth factors start at 0, so a depth label that matches none of the three
            // branches leaves them at 0 and qult becomes 0.
            double Fcd = 0;
            double Fqd = 0;
            double Fgammad = 0;


            // Depth ratios up to 1 use Df/B directly. Larger ratios use atan(Df/B) in radians; for
            // example, Df/B = 2 gives 1.107.
            if (DEPTH == "Hansen (1970)")
            {

                if (Df / B <= 1)
                {

                    if (phiall == 0)
                    {
                        // Example: Df/B = 0.5 gives Fcd = 1.20, with no depth effect on the other
                        // two terms.
                        Fcd = 1 + 0.4 * (Df / B);
                        Fqd = 1;
                        Fgammad = 1;

                        simplepar(10, 5, 11, false, "(Df / B) <= 1 & ϕ = 0:", section1, document);
                        latexpar(5, 5, "F_{cd}=1+0.4\\left ( \\frac{D_{f}}{B} \\right )= ", Fcd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qd} = ", Fqd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                    }
                    else
                    {

                        // Example: ϕ = 30 and Df/B = 0.5 give 2·0.577·0.25·0.5 = 0.144, so Fqd =
                        // 1.144. Fcd then adds (Fqd − 1)/(Nc·tanϕ) = 0.144/17.40, giving 1.153.
                        // Nc·tanϕ is not zero here because ϕ = 0 takes the other branch.
                        Fqd = 1 + 2 * Math.Tan(phiall * Math.PI / 180) * Math.Pow((1 - Math.Sin(phiall * Math.PI / 180)), 2) * (Df / B);
                        Fcd = Fqd - ((1 - Fqd) / (nc * Math.Tan(phiall * Math.PI / 180)));
                        Fgammad = 1;
                        simplepar(10, 5, 11, false, "(Df / B) <= 1 & ϕ > 0:", section1, document);
                        latexpar(5, 5, "F_{cd}= F_{qd}-\\frac{1-F_{qd}}{N_{c}\\tan \\phi ^{'} }= ", Fcd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qd}= 1+ 2\\tan \\phi ^{'} (1-\\sin \\phi ^{'} )^{2}\\left ( \\frac{D_{f}}{B} \\right )=", Fqd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                    }
                }
                else
                {

                    if (phiall == 0)
                    {
                        // atan keeps the factor bounded: even a very deep footing gives at most 1
                        // + 0.4·π/2 = 1.63.
                        Fcd = 1 + 0.4 * (Math.Atan(Df / B));
                        Fqd = 1;
                        Fgammad = 1;

                        simplepar(10, 5, 11, false, "(Df / B) > 1 & ϕ = 0:", section1, document);
                        latexpar(5, 5, "F_{cd}= 1+0.4\\tan ^{-1}\\left ( \\frac{D_{f}}{B} \\right )= ", Fcd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qd} = ", Fqd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                    }
                    else
                    {

                        // The atan form joins the ratio form at Df/B = 1 only approximately, since
                        // atan 1 = 0.785. Example: ϕ = 30 and Df/B = 2 give Fqd = 1 + 0.289·1.107
                        // = 1.32.
                        Fqd = 1 + 2 * Math.Tan(phiall * Math.PI / 180) * Math.Pow((1 - Math.Sin(phiall * Math.PI / 180)), 2) * (Math.Atan(Df / B));
                        Fcd = Fqd - ((1 - Fqd) / (nc * Math.Tan(phiall * Math.PI / 180)));
                        Fgammad = 1;
                        simplepar(10, 5, 11, false, "(Df / B) > 1 & ϕ > 0:", section1, document);
                        latexpar(5, 5, "F_{cd}= F_{qd}-\\frac{1-F_{qd}}{N_{c}\\tan \\phi ^{'} }= ", Fcd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qd}= 1+ 2\\tan \\phi ^{'} (1-\\sin \\phi ^{'} )^{2} \\tan ^{-1} \\left ( \\frac{D_{f}}{B} \\right )=", Fqd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                    }
                }
            }
            else if (DEPTH == "Vesic (1975)")
            {

                // The Vesic branch repeats the Hansen formulas line for line, so both labels give
                // identical factors and report lines.
                if (Df / B <= 1)
                {
                    if (phiall == 0)
                    {
                        Fcd = 1 + 0.4 * (Df / B);
                        Fqd = 1;
                        Fgammad = 1;

                        simplepar(10, 5, 11, false, "(Df / B) <= 1 & ϕ = 0:", section1, document);
                        latexpar(5, 5, "F_{cd}=1+0.4\\left ( \\frac{D_{f}}{B} \\right )= ", Fcd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qd} = ", Fqd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                    }
                    else
                    {



                        Fqd = 1 + 2 * Math.Tan(phiall * Math.PI / 180) * Math.Pow((1 - Math.Sin(phiall * Math.PI / 180)), 2) * (Df / B);
                        Fcd = Fqd - ((1 - Fqd) / (nc * Math.Tan(phiall * Math.PI / 180)));
                        Fgammad = 1;
                        simplepar(10, 5, 11, false, "(Df / B) <= 1 & ϕ > 0:", section1, document);
                        latexpar(5, 5, "F_{cd}= F_{qd}-\\frac{1-F_{qd}}{N_{c}\\tan \\phi ^{'} }= ", Fcd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qd}= 1+ 2\\tan \\phi ^{'} (1-\\sin \\phi ^{'} )^{2}\\left ( \\frac{D_{f}}{B} \\right )=", Fqd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                    }
                }
                else
                {
                    if (phiall == 0)
                    {
                        Fcd = 1 + 0.4 * (Math.Atan(Df / B));
                        Fqd = 1;
                        Fgammad = 1;

                        simplepar(10, 5, 11, false, "(Df / B) > 1 & ϕ = 0:", section1, document);
                        latexpar(5, 5, "F_{cd}= 1+0.4\\tan ^{-1}\\left ( \\frac{D_{f}}{B} \\right )= ", Fcd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qd} = ", Fqd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                    }
                    else
                    {



                        Fqd = 1 + 2 * Math.Tan(phiall * Math.PI / 180) * Math.Pow((1 - Math.Sin(phiall * Math.PI / 180)), 2) * (Math.Atan(Df / B));
                        Fcd = Fqd - ((1 - Fqd) / (nc * Math.Tan(phiall * Math.PI / 180)));
                        Fgammad = 1;
                        simplepar(10, 5, 11, false, "(Df / B) > 1 & ϕ > 0:", section1, document);
                        latexpar(5, 5, "F_{cd}= F_{qd}-\\frac{1-F_{qd}}{N_{c}\\tan \\phi ^{'} }= ", Fcd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qd}= 1+ 2\\tan \\phi ^{'} (1-\\sin \\phi ^{'} )^{2} \\tan ^{-1} \\left ( \\frac{D_{f}}{B} \\right )=", Fqd.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                    }
                }

            }
            else if (DEPTH == "Meyerhof (1963)")
            {
                // Meyerhof's factors use the ratio Df/B directly, with no switch at 1.
                if (phiall == 0)
                {
                    Fcd = 1 + 0.2 * (Df / B);

                    Fqd = 1;
                    Fgammad = 1;

                    simplepar(10, 5, 11, false, "ϕ = 0:", section1, document);
                    latexpar(5, 5, "F_{cd}=1+0.2\\left ( \\frac{D_{f}}{B} \\right )= ", Fcd.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qd} = ", Fqd.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma d} = ", Fgammad.ToString("0.00"), "", section1, document);
                }
                else
                {



                    // tan(45 + ϕ/2) appears here unsquared. Example: ϕ = 30 and Df/B = 0.5 give
                    // tan 60° = 1.732, Fqd = Fγd = 1.087 and Fcd = 1.173.
                    Fqd = 1 + 0.1 * (Df / B) * Math.Tan((45 + phiall / 2) * Math.PI / 180);
                    Fcd = 1 + 0.2 * (Df / B) * Math.Tan((45 + phiall / 2) * Math.PI / 180);
                    Fgammad = Fqd;
                    simplepar(10, 5, 11, false, "ϕ > 0:", section1, document);
                    latexpar(5, 5, "F_{cd}=1+0.2\\left ( \\frac{D_{f}}{B} \\right )\\tan (45+\\phi ^{'}/2)= ", Fcd.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qd}=F_{\\gamma d}=1+0.1\\left ( \\frac{D_{f}}{B} \\right )\\tan (45+\\phi ^{'}/2)=", Fqd.ToString("0.00"), "", section1, document);
                }

            }

            // The inclination factors default to 1, so a zero or negative angle leaves the load
            // treated as vertical. A negative angle matches neither branch below and prints
            // nothing.
            double Fci = 1;
            double Fqi = 1;
            double Fgammai = 1;

            if (inc > 0)
            {
                if (phiall == 0)
                {

                    // Example: β = 10° gives (1 − 0.111)² = 0.790. With ϕ = 0 the γ factor is set
                    // to 0, so the weight term drops out.
                    Fci = Math.Pow((1 - inc / 90), 2);
                    Fqi = Fci;
                    Fgammai = 0;
                    simplepar(10, 5, 11, false, "Inclination (deg.) > 0 & ϕ = 0:", section1, document);
                    latexpar(5, 5, "F_{ci}=F_{qi}=(1-\\frac{\\beta^{o}}{90^{o}})^{2}= ", Fci.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma i} = ", Fgammai.ToString("0.00"), "", section1, document);
                }
                else
                {
                    // Fci and Fqi follow the same β/90 rule as in the ϕ = 0 branch. Only the γ
                    // factor depends on ϕ.
                    Fci = Math.Pow((1 - inc / 90), 2);
                    Fqi = Fci;
                    // This divides by the averaged ϕ. Example: β = 10, ϕ = 30 gives (1 − 1/3)² =
                    // 0.444; β at or above ϕ gives 0.
                    Fgammai = Math.Pow(Math.Max(0, 1 - inc / phiall), 2);
                    simplepar(10, 5, 11, false, "Inclination (deg.) > 0 & ϕ > 0:", section1, document);
                    latexpar(5, 5, "F_{ci}=F_{qi}=(1-\\frac{\\beta^{o}}{90^{o}})^{2}= ", Fci.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma i}=(1-\\frac{\\beta^{o}}{\\phi^{'}})^{2}= ", Fgammai.ToString("0.00"), "", section1, document);
                }
            }
            else if (inc == 0)
            {
                // Only an exact zero angle prints this line, stating that all three factors stay
                // at 1.
                simplepar(10, 5, 11, false, "Inclination (deg.) = 0 : Fci=Fqi=Fγi= 1", section1, document);
            }



            // The shape factors start at 0 and are set only by a matching SHAPE label, in
            // whichever eccentricity case runs.
            double Fcs = 0;
            double Fqs = 0;
            double Fgammas = 0;

            // Case 0, with no positive eccentricity, uses the full B and L. Cases 1 to 3 use
            // effective dimensions B' and L' instead, in the shape factors, in the weight term and
            // in the final check, which becomes a force comparison.
            if (eccentriccase == 0)
            {

                // When the shape text matches no label, Fcs, Fqs and Fgammas stay 0 and qult becomes 0.
                if (SHAPE == "Meyerhof (1963)")
                {
                    if (phiall == 0)
                    {
                        // Example: ϕ = 0 with B/L = 2/3 gives Fcs = 1.13 and Fqs = Fγs = 1.
                        Fcs = 1 + 0.2 * (B / L);

                        Fqs = 1;
                        Fgammas = 1;
                        latexpar(5, 5, "F_{cs}=1+0.2\\left ( \\frac{B}{L} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qs} = ", Fqs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma s} = ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                    else
                    {



                        // tan²(45 + ϕ/2) is squared here, unlike in the Meyerhof depth factors.
                        // Example: ϕ = 30 and B/L = 2/3 give 3.0, so Fqs = Fγs = 1.20 and Fcs =
                        // 1.40.
                        Fqs = 1 + 0.1 * (B / L) * Math.Pow(Math.Tan((45 + phiall / 2) * Math.PI / 180), 2);
                        Fcs = 1 + 0.2 * (B / L) * Math.Pow(Math.Tan((45 + phiall / 2) * Math.PI / 180), 2);
                        Fgammas = Fqs;
                        latexpar(5, 5, "F_{cs}=1+0.2\\left ( \\frac{B}{L} \\right )\\tan^{2}(45+\\phi ^{'}/2)= ", Fcs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qs}=F_{\\gamma s} s=1+0.1\\left ( \\frac{B}{L} \\right )\\tan^{2} (45+\\phi ^{'}/2)=", Fqs.ToString("0.00"), "", section1, document);
                    }
                }
                else if (SHAPE == "DeBeer (1970)")
                {
                    // Example: ϕ = 30 and B/L = 2/3 give Fcs = 1 + 0.667·18.40/30.14 = 1.41, Fqs =
                    // 1 + 0.667·0.577 = 1.38 and Fγs = 1 − 0.267 = 0.73. At ϕ = 0 the ratio Nq/Nc
                    // is 1/5.14.
                    Fcs = 1 + (B / L) * (nq / nc);
                    Fqs = 1 + (B / L) * Math.Tan(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (B / L);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\tan \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Hansen (1970)")
                {
                    // Same as the DeBeer branch except that Fqs uses sin ϕ. With ϕ = 30 and B/L =
                    // 2/3 that gives 1.33.
                    Fcs = 1 + (B / L) * (nq / nc);
                    Fqs = 1 + (B / L) * Math.Sin(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (B / L);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\sin \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Vesic (1975)")
                {
                    // The Vesic branch holds the same formulas as the DeBeer branch.
                    Fcs = 1 + (B / L) * (nq / nc);
                    Fqs = 1 + (B / L) * Math.Tan(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (B / L);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\tan \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Michalowski (2005)")
                {
                    // Fcs and Fqs grow with the square root of B/L. Example: ϕ = 30 and B/L = 2/3
                    // give Fcs = 1 + 0.7·0.816 = 1.57 and Fqs = 1 + 0.633·0.816 = 1.52.
                    Fcs = 1 + (1.8 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) + 0.1) * Math.Pow(B / L, 0.5);
                    Fqs = 1 + (1.9 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2)) * Math.Pow(B / L, 0.5);
                    latexpar(5, 5, "F_{cs}=1+(1.8\\tan ^{2}\\phi ^{'}+0.1)\\left ( \\frac{B}{L} \\right )^{0.5}= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+1.9\\tan ^{2}\\phi ^{'}\\left ( \\frac{B}{L} \\right )^{0.5}= ", Fqs.ToString("0.00"), "", section1, document);
                    // The switch between the two Fγs formulas is at 30°, with 30 itself taking the
                    // first one.
                    if (phiall <= 30)
                    {
                        // Example: ϕ = 20 gives 0.6·0.132 − 0.25 = −0.171, so with B/L = 2/3 the
                        // factor is Fγs = 0.89, below 1.
                        Fgammas = 1 + ((0.6 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) - 0.25)) * (B / L);
                        latexpar(5, 5, "F_{\\gamma s}=1+(0.6\\tan ^{2}\\phi ^{'}-0.25)\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                    else
                    {
                        // Above 30° the factor uses L/B, which is at least 1. Example: ϕ = 35 and
                        // L/B = 1.5 give (1.3·0.490 − 0.5)·1.837·0.223 = 0.056, so Fγs = 1.06.
                        Fgammas = 1 + ((1.3 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) - 0.5)) * Math.Pow(L / B, 1.5) * Math.Pow(Math.E, -(L / B));
                        latexpar(5, 5, "F_{\\gamma s}=1+(1.3\\tan ^{2}\\phi ^{'}-0.5)\\left ( \\frac{L}{B} \\right )^{1.5}e^{-\\left ( \\frac{L}{B} \\right )}= ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                }

                // qult adds the cohesion, overburden and weight terms, each multiplied by its
                // shape, depth and inclination factors. Example with every factor at 1: c = 10, Nc
                // = 30.14, q = 18, Nq = 18.40, γ = 18, B = 2 and Nγ = 15.67 give 301.4 + 331.2 +
                // 282.1 = 914.7 kPa. FS = 3 then gives qall = 304.9 kPa.
                qultShwaterTable = call * nc * Fcs * Fcd * Fci + qlocal * nq * Fqs * Fqd * Fqi + 0.5 * gammaball * B * ngamma * Fgammas * Fgammad * Fgammai;
                qallShwater = qultShwaterTable / fs;
                simplepar(10, 5, 11, false, "qult_sh = c*Nc*Fcs*Fcd*Fci + q*Nq*Fqs*Fqd*Fqi + 0.5*γ*B*Nγ*Fγs*Fγd*Fγi", section1, document);
                // The printed line shows every factor rounded to two decimals, then the three
                // terms and their sum. The sum comes from the unrounded values, so it can differ
                // from the rounded pieces in the last digit.
                simplepar(5, 5, 11, false, "qult_sh = " + call.ToString("0.00") + "*" + nc.ToString("0.00") + "*" + Fcs.ToString("0.00") + "*" + Fcd.ToString("0.00") + "*" + Fci.ToString("0.00") + "+" + qlocal.ToString("0.00") + "*" + nq.ToString("0.00") + "*" + Fqs.ToString("0.00") + "*" + Fqd.ToString("0.00") + "*" + Fqi.ToString("0.00") + "+ 0.5*" + gammaball.ToString("0.00") + "*" + B.ToString("0.00") + "*" + ngamma.ToString("0.00") + "*" + Fgammas.ToString("0.00") + "*" + Fgammad.ToString("0.00") + "*" + Fgammai.ToString("0.00") + " = \n(" + (call * nc * Fcs * Fcd * Fci).ToString("0.00") + ") + (" + (qlocal * nq * Fqs * Fqd * Fqi).ToString("0.00") + ") + (" + (0.5 * gammaball * B * ngamma * Fgammas * Fgammad * Fgammai).ToString("0.00") + ") = " + qultShwaterTable.ToString("0.00") + " (kPa)", section1, document);
                simplepar(10, 5, 11, false, "qall_sh = (qult_sh / FS)= (" + qultShwaterTable.ToString("0.00") + " / " + fs.ToString("0.00") + ") = " + qallShwater.ToString("0.00") + " (kPa)", section1, document);


                // For a centred load the check compares pressures: qall against q0 = load/(B·L).
                // Equality passes. The result paragraph is shaded green for a pass and red for a
                // fail.
                if (qallShwater >= load / (B * L))
                {
                    var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                    checkparagraph.Format.BeforeSpacing = 10;
                    checkparagraph.Format.AfterSpacing = 10;
                    checkparagraph.Format.BackColor = Color.Green;
                    var checktext = checkparagraph.AppendText("qll_sh = " + qallShwater.ToString("0.00") + " (kPa) >= q0 = " + (load / (B * L)).ToString("0.00") + " (kPa)");
                    checktext.CharacterFormat.FontSize = 11;
                    checktext.CharacterFormat.Bold = true;
                    section1.Paragraphs.Add(checkparagraph);
                    checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
                }
                else
                {
                    var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                    checkparagraph.Format.BeforeSpacing = 10;
                    checkparagraph.Format.AfterSpacing = 10;
                    checkparagraph.Format.BackColor = Color.Red;
                    var checktext = checkparagraph.AppendText("qll_sh = " + qallShwater.ToString("0.00") + " (kPa) < q0 = " + (load / (B * L)).ToString("0.00") + " (kPa)");
                    checktext.CharacterFormat.FontSize = 11;
                    checktext.CharacterFormat.Bold = true;
                    section1.Paragraphs.Add(checkparagraph);
                    checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
                }
            }
            else if (eccentriccase == 1)
            {
                // Only B shrinks here, and since L >= B it remains the smaller side, so no swap is
                // needed. Example: B = 2 and e = 0.2 give B' = 1.6 with L' = L.
                double Beff = B - 2 * ecc_b;
                double Leff = L;
                simplepar(10, 5, 11, false, "Using the effective area method, (Meyerhoff, 1953): \nB' = B - 2e = " + Beff.ToString("0.00") + " (m) & L' = L= " + Leff.ToString("0.00") + " (m) shape factors and qall_sh are calculated:", section1, document);

                // The shape formulas repeat the centred case with B'/L' in place of B/L. The
                // printed formula text still reads B and L, while the numbers shown come from the
                // effective sizes.
                if (SHAPE == "Meyerhof (1963)")
                {
                    if (phiall == 0)
                    {
                        Fcs = 1 + 0.2 * (Beff / Leff);

                        Fqs = 1;
                        Fgammas = 1;
                        latexpar(5, 5, "F_{cs}=1+0.2\\left ( \\frac{B}{L} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qs} = ", Fqs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma s} = ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                    else
                    {



                        Fqs = 1 + 0.1 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phiall / 2) * Math.PI / 180), 2);
                        Fcs = 1 + 0.2 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phiall / 2) * Math.PI / 180), 2);
                        Fgammas = Fqs;
                        latexpar(5, 5, "F_{cs}=1+0.2\\left ( \\frac{B}{L} \\right )\\tan^{2}(45+\\phi ^{'}/2)= ", Fcs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qs}=F_{\\gamma s} s=1+0.1\\left ( \\frac{B}{L} \\right )\\tan^{2} (45+\\phi ^{'}/2)=", Fqs.ToString("0.00"), "", section1, document);
                    }
                }
                else if (SHAPE == "DeBeer (1970)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Tan(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\tan \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Hansen (1970)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Sin(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\sin \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Vesic (1975)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Tan(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\tan \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Michalowski (2005)")
                {
                    // Michalowski's factors here use the square root of B'/L'.
                    Fcs = 1 + (1.8 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) + 0.1) * Math.Pow((Beff / Leff), 0.5);
                    Fqs = 1 + (1.9 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2)) * Math.Pow((Beff / Leff), 0.5);
                    latexpar(5, 5, "F_{cs}=1+(1.8\\tan ^{2}\\phi ^{'}+0.1)\\left ( \\frac{B}{L} \\right )^{0.5}= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+1.9\\tan ^{2}\\phi ^{'}\\left ( \\frac{B}{L} \\right )^{0.5}= ", Fqs.ToString("0.00"), "", section1, document);
                    if (phiall <= 30)
                    {
                        Fgammas = 1 + ((0.6 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) - 0.25)) * ((Beff / Leff));
                        latexpar(5, 5, "F_{\\gamma s}=1+(0.6\\tan ^{2}\\phi ^{'}-0.25)\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                    else
                    {
                        // Above 30° this uses L'/B', the ratio of the effective sides.
                        Fgammas = 1 + ((1.3 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) - 0.5)) * Math.Pow(Leff / (Beff), 1.5) * Math.Pow(Math.E, -(Leff / (Beff)));
                        latexpar(5, 5, "F_{\\gamma s}=1+(1.3\\tan ^{2}\\phi ^{'}-0.5)\\left ( \\frac{L}{B} \\right )^{1.5}e^{-\\left ( \\frac{L}{B} \\right )}= ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                }

                // Same equation, but the γ term uses the effective width Beff instead of B.
                qultShwaterTable = call * nc * Fcs * Fcd * Fci + qlocal * nq * Fqs * Fqd * Fqi + 0.5 * gammaball * Beff * ngamma * Fgammas * Fgammad * Fgammai;
                qallShwater = qultShwaterTable / fs;
                // With eccentricity the check compares forces: the allowable pressure times the
                // effective area B'·L' against the load itself. Example: qall = 300 kPa, B' = 1.6
                // and L' = 3 give 1440 kN.
                double qshwaterlast = qultShwaterTable / fs * (Beff * Leff);
                simplepar(10, 5, 11, false, "qult_sh = c*Nc*Fcs*Fcd*Fci + q*Nq*Fqs*Fqd*Fqi + 0.5*γ*B'*Nγ*Fγs*Fγd*Fγi", section1, document);
                simplepar(5, 5, 11, false, "qult_sh = " + call.ToString("0.00") + "*" + nc.ToString("0.00") + "*" + Fcs.ToString("0.00") + "*" + Fcd.ToString("0.00") + "*" + Fci.ToString("0.00") + "+" + qlocal.ToString("0.00") + "*" + nq.ToString("0.00") + "*" + Fqs.ToString("0.00") + "*" + Fqd.ToString("0.00") + "*" + Fqi.ToString("0.00") + "+ 0.5*" + gammaball.ToString("0.00") + "*" + Beff.ToString("0.00") + "*" + ngamma.ToString("0.00") + "*" + Fgammas.ToString("0.00") + "*" + Fgammad.ToString("0.00") + "*" + Fgammai.ToString("0.00") + " = \n(" + (call * nc * Fcs * Fcd * Fci).ToString("0.00") + ") + (" + (qlocal * nq * Fqs * Fqd * Fqi).ToString("0.00") + ") + (" + (0.5 * gammaball * Beff * ngamma * Fgammas * Fgammad * Fgammai).ToString("0.00") + ") = " + qultShwaterTable.ToString("0.00") + " (kPa)", section1, document);
                simplepar(10, 5, 11, false, "Qall_sh = (qult_sh / FS) * (B' * L')= " + qshwaterlast.ToString("0.00") + " (kN)", section1, document);


                // Load and Qall_sh are both in kN here. Equality passes, and the green or red
                // shading works as in the centred case.
                if (qshwaterlast >= load)
                {
                    var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                    checkparagraph.Format.BeforeSpacing = 10;
                    checkparagraph.Format.AfterSpacing = 10;
                    checkparagraph.Format.BackColor = Color.Green;
                    var checktext = checkparagraph.AppendText("Qall_sh = " + qshwaterlast.ToString("0.00") + " (kN) >= q0 = " + load.ToString("0.00") + " (kN)");
                    checktext.CharacterFormat.FontSize = 11;
                    checktext.CharacterFormat.Bold = true;
                    section1.Paragraphs.Add(checkparagraph);
                    checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
                }
                else
                {
                    var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                    checkparagraph.Format.BeforeSpacing = 10;
                    checkparagraph.Format.AfterSpacing = 10;
                    checkparagraph.Format.BackColor = Color.Red;
                    var checktext = checkparagraph.AppendText("Qall_sh = " + qshwaterlast.ToString("0.00") + " (kN) < q0 = " + load.ToString("0.00") + " (kN)");
                    checktext.CharacterFormat.FontSize = 11;
                    checktext.CharacterFormat.Bold = true;
                    section1.Paragraphs.Add(checkparagraph);
                    checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
                }
            }
            else if (eccentriccase == 2)
            {
                // Both effective sizes are assigned in one of the two branches that follow.
                double Beff = 0;
                double Leff = 0;


                // L − 2e may end up shorter than B, so the sides are swapped to keep Beff as the
                // smaller effective dimension. Example: B = 2, L = 2.4, e = 0.3 gives L − 2e = 1.8
                // < 2, so Beff = 1.8 and Leff = 2.
                if (L - 2 * ecc_l > B)
                {
                    Beff = B;
                    Leff = L - 2 * ecc_l;
                }
                else
                {
                    Beff = L - 2 * ecc_l;
                    Leff = B;
                }
                // The printed text names min(L − 2e, B) for B'. The branches above produce exactly
                // that value, and L' is the other side.
                simplepar(10, 5, 11, false, "Using the effective area method, (Meyerhoff, 1953): \nB' = min(L - 2e , B) = " + Beff.ToString("0.00") + " (m) & L' = " + Leff.ToString("0.00") + " (m) shape factors and qall_sh are calculated:", section1, document);


                if (SHAPE == "Meyerhof (1963)")
                {
                    if (phiall == 0)
                    {
                        Fcs = 1 + 0.2 * (Beff / Leff);

                        Fqs = 1;
                        Fgammas = 1;
                        latexpar(5, 5, "F_{cs}=1+0.2\\left ( \\frac{B}{L} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qs} = ", Fqs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma s} = ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                    else
                    {



                        Fqs = 1 + 0.1 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phiall / 2) * Math.PI / 180), 2);
                        Fcs = 1 + 0.2 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phiall / 2) * Math.PI / 180), 2);
                        Fgammas = Fqs;
                        latexpar(5, 5, "F_{cs}=1+0.2\\left ( \\frac{B}{L} \\right )\\tan^{2}(45+\\phi ^{'}/2)= ", Fcs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qs}=F_{\\gamma s} s=1+0.1\\left ( \\frac{B}{L} \\right )\\tan^{2} (45+\\phi ^{'}/2)=", Fqs.ToString("0.00"), "", section1, document);
                    }
                }
                else if (SHAPE == "DeBeer (1970)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Tan(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\tan \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Hansen (1970)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Sin(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\sin \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Vesic (1975)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Tan(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\tan \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Michalowski (2005)")
                {
                    Fcs = 1 + (1.8 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) + 0.1) * Math.Pow((Beff / Leff), 0.5);
                    Fqs = 1 + (1.9 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2)) * Math.Pow((Beff / Leff), 0.5);
                    latexpar(5, 5, "F_{cs}=1+(1.8\\tan ^{2}\\phi ^{'}+0.1)\\left ( \\frac{B}{L} \\right )^{0.5}= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+1.9\\tan ^{2}\\phi ^{'}\\left ( \\frac{B}{L} \\right )^{0.5}= ", Fqs.ToString("0.00"), "", section1, document);
                    if (phiall <= 30)
                    {
                        Fgammas = 1 + ((0.6 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) - 0.25)) * ((Beff / Leff));
                        latexpar(5, 5, "F_{\\gamma s}=1+(0.6\\tan ^{2}\\phi ^{'}-0.25)\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                    else
                    {
                        Fgammas = 1 + ((1.3 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) - 0.5)) * Math.Pow(Leff / (Beff), 1.5) * Math.Pow(Math.E, -(Leff / (Beff)));
                        latexpar(5, 5, "F_{\\gamma s}=1+(1.3\\tan ^{2}\\phi ^{'}-0.5)\\left ( \\frac{L}{B} \\right )^{1.5}e^{-\\left ( \\frac{L}{B} \\right )}= ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                }

                // The same equation as in case 1, with the chosen B' in the weight term.
                qultShwaterTable = call * nc * Fcs * Fcd * Fci + qlocal * nq * Fqs * Fqd * Fqi + 0.5 * gammaball * Beff * ngamma * Fgammas * Fgammad * Fgammai;
                qallShwater = qultShwaterTable / fs;
                // The force check again uses the effective area, here built from the swapped or
                // unswapped pair.
                double qshwaterlast = qultShwaterTable / fs * (Beff * Leff);
                simplepar(10, 5, 11, false, "qult_sh = c*Nc*Fcs*Fcd*Fci + q*Nq*Fqs*Fqd*Fqi + 0.5*γ*B'*Nγ*Fγs*Fγd*Fγi", section1, document);
                simplepar(5, 5, 11, false, "qult_sh = " + call.ToString("0.00") + "*" + nc.ToString("0.00") + "*" + Fcs.ToString("0.00") + "*" + Fcd.ToString("0.00") + "*" + Fci.ToString("0.00") + "+" + qlocal.ToString("0.00") + "*" + nq.ToString("0.00") + "*" + Fqs.ToString("0.00") + "*" + Fqd.ToString("0.00") + "*" + Fqi.ToString("0.00") + "+ 0.5*" + gammaball.ToString("0.00") + "*" + Beff.ToString("0.00") + "*" + ngamma.ToString("0.00") + "*" + Fgammas.ToString("0.00") + "*" + Fgammad.ToString("0.00") + "*" + Fgammai.ToString("0.00") + " = \n(" + (call * nc * Fcs * Fcd * Fci).ToString("0.00") + ") + (" + (qlocal * nq * Fqs * Fqd * Fqi).ToString("0.00") + ") + (" + (0.5 * gammaball * Beff * ngamma * Fgammas * Fgammad * Fgammai).ToString("0.00") + ") = " + qultShwaterTable.ToString("0.00") + " (kPa)", section1, document);
                simplepar(10, 5, 11, false, "Qall_sh = (qult_sh / FS) * (B' * L')= " + qshwaterlast.ToString("0.00") + " (kN)", section1, document);


                if (qshwaterlast >= load)
                {
                    var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                    checkparagraph.Format.BeforeSpacing = 10;
                    checkparagraph.Format.AfterSpacing = 10;
                    checkparagraph.Format.BackColor = Color.Green;
                    var checktext = checkparagraph.AppendText("Qall_sh = " + qshwaterlast.ToString("0.00") + " (kN) >= q0 = " + load.ToString("0.00") + " (kN)");
                    checktext.CharacterFormat.FontSize = 11;
                    checktext.CharacterFormat.Bold = true;
                    section1.Paragraphs.Add(checkparagraph);
                    checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
                }
                else
                {
                    var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                    checkparagraph.Format.BeforeSpacing = 10;
                    checkparagraph.Format.AfterSpacing = 10;
                    checkparagraph.Format.BackColor = Color.Red;
                    var checktext = checkparagraph.AppendText("Qall_sh = " + qshwaterlast.ToString("0.00") + " (kN) < q0 = " + load.ToString("0.00") + " (kN)");
                    checktext.CharacterFormat.FontSize = 11;
                    checktext.CharacterFormat.Bold = true;
                    section1.Paragraphs.Add(checkparagraph);
                    checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
                }
            }
            else if (eccentriccase == 3)
            {
                double Beff = 0;
                double Leff = 0;


                // Both sides are reduced, and the smaller one becomes Beff. Example: B = 2, L = 3,
                // eB = 0.2, eL = 0.3 gives 1.6 against 2.4, so Beff = 1.6 and Leff = 2.4.
                if (L - 2 * ecc_l > B - 2 * ecc_b)
                {
                    Beff = B - 2 * ecc_b;
                    Leff = L - 2 * ecc_l;
                }
                else
                {
                    Beff = L - 2 * ecc_l;
                    Leff = B - 2 * ecc_b;
                }

                // The printed text names the minimum and the maximum of the two reduced sides,
                // which the branch above assigns to B' and L'.
                simplepar(10, 5, 11, false, "Using the effective area method, (Meyerhoff, 1953): \nB' = min(L - 2e , B - 2e) = " + Beff.ToString("0.00") + " (m) & L' = max (L - 2e , B - 2e) = " + Leff.ToString("0.00") + " (m) shape factors and qall_sh are calculated:", section1, document);

                if (SHAPE == "Meyerhof (1963)")
                {
                    if (phiall == 0)
                    {
                        Fcs = 1 + 0.2 * (Beff / Leff);

                        Fqs = 1;
                        Fgammas = 1;
                        latexpar(5, 5, "F_{cs}=1+0.2\\left ( \\frac{B}{L} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qs} = ", Fqs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{\\gamma s} = ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                    else
                    {



                        Fqs = 1 + 0.1 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phiall / 2) * Math.PI / 180), 2);
                        Fcs = 1 + 0.2 * (Beff / Leff) * Math.Pow(Math.Tan((45 + phiall / 2) * Math.PI / 180), 2);
                        Fgammas = Fqs;
                        latexpar(5, 5, "F_{cs}=1+0.2\\left ( \\frac{B}{L} \\right )\\tan^{2}(45+\\phi ^{'}/2)= ", Fcs.ToString("0.00"), "", section1, document);
                        latexpar(5, 5, "F_{qs}=F_{\\gamma s} s=1+0.1\\left ( \\frac{B}{L} \\right )\\tan^{2} (45+\\phi ^{'}/2)=", Fqs.ToString("0.00"), "", section1, document);
                    }
                }
                else if (SHAPE == "DeBeer (1970)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Tan(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\tan \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Hansen (1970)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Sin(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\sin \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Vesic (1975)")
                {
                    Fcs = 1 + (Beff / Leff) * (nq / nc);
                    Fqs = 1 + (Beff / Leff) * Math.Tan(phiall * Math.PI / 180);
                    Fgammas = 1 - 0.4 * (Beff / Leff);
                    latexpar(5, 5, "F_{cs} = 1+\\left ( \\frac{B}{L} \\right )\\left ( \\frac{N_{q}}{N_{c}} \\right )= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+\\left ( \\frac{B}{L} \\right )\\tan \\phi ^{'}= ", Fqs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{\\gamma s} = 1-0.4\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                }
                else if (SHAPE == "Michalowski (2005)")
                {
                    Fcs = 1 + (1.8 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) + 0.1) * Math.Pow((Beff / Leff), 0.5);
                    Fqs = 1 + (1.9 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2)) * Math.Pow((Beff / Leff), 0.5);
                    latexpar(5, 5, "F_{cs}=1+(1.8\\tan ^{2}\\phi ^{'}+0.1)\\left ( \\frac{B}{L} \\right )^{0.5}= ", Fcs.ToString("0.00"), "", section1, document);
                    latexpar(5, 5, "F_{qs}=1+1.9\\tan ^{2}\\phi ^{'}\\left ( \\frac{B}{L} \\right )^{0.5}= ", Fqs.ToString("0.00"), "", section1, document);
                    if (phiall <= 30)
                    {
                        Fgammas = 1 + ((0.6 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) - 0.25)) * ((Beff / Leff));
                        latexpar(5, 5, "F_{\\gamma s}=1+(0.6\\tan ^{2}\\phi ^{'}-0.25)\\left ( \\frac{B}{L} \\right )= ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                    else
                    {
                        Fgammas = 1 + ((1.3 * Math.Pow(Math.Tan(phiall * Math.PI / 180), 2) - 0.5)) * Math.Pow(Leff / (Beff), 1.5) * Math.Pow(Math.E, -(Leff / (Beff)));
                        latexpar(5, 5, "F_{\\gamma s}=1+(1.3\\tan ^{2}\\phi ^{'}-0.5)\\left ( \\frac{L}{B} \\right )^{1.5}e^{-\\left ( \\frac{L}{B} \\right )}= ", Fgammas.ToString("0.00"), "", section1, document);
                    }
                }



                // The same equation, with B' being the smaller of the two reduced sides.
                qultShwaterTable = call * nc * Fcs * Fcd * Fci + qlocal * nq * Fqs * Fqd * Fqi + 0.5 * gammaball * Beff * ngamma * Fgammas * Fgammad * Fgammai;
                qallShwater = qultShwaterTable / fs;
                double qshwaterlast = qultShwaterTable / fs * (Beff * Leff);
                simplepar(10, 5, 11, false, "qult_sh = c*Nc*Fcs*Fcd*Fci + q*Nq*Fqs*Fqd*Fqi + 0.5*γ*B'*Nγ*Fγs*Fγd*Fγi", section1, document);
                simplepar(5, 5, 11, false, "qult_sh = " + call.ToString("0.00") + "*" + nc.ToString("0.00") + "*" + Fcs.ToString("0.00") + "*" + Fcd.ToString("0.00") + "*" + Fci.ToString("0.00") + "+" + qlocal.ToString("0.00") + "*" + nq.ToString("0.00") + "*" + Fqs.ToString("0.00") + "*" + Fqd.ToString("0.00") + "*" + Fqi.ToString("0.00") + "+ 0.5*" + gammaball.ToString("0.00") + "*" + Beff.ToString("0.00") + "*" + ngamma.ToString("0.00") + "*" + Fgammas.ToString("0.00") + "*" + Fgammad.ToString("0.00") + "*" + Fgammai.ToString("0.00") + " = \n(" + (call * nc * Fcs * Fcd * Fci).ToString("0.00") + ") + (" + (qlocal * nq * Fqs * Fqd * Fqi).ToString("0.00") + ") + (" + (0.5 * gammaball * Beff * ngamma * Fgammas * Fgammad * Fgammai).ToString("0.00") + ") = " + qultShwaterTable.ToString("0.00") + " (kPa)", section1, document);
                simplepar(10, 5, 11, false, "Qall_sh = (qult_sh / FS) * (B' * L')= " + qshwaterlast.ToString("0.00") + " (kN)", section1, document);

                if (qshwaterlast >= load)
                {
                    var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                    checkparagraph.Format.BeforeSpacing = 10;
                    checkparagraph.Format.AfterSpacing = 10;
                    checkparagraph.Format.BackColor = Color.Green;
                    var checktext = checkparagraph.AppendText("Qall_sh = " + qshwaterlast.ToString("0.00") + " (kN) >= q0 = " + load.ToString("0.00") + " (kN)");
                    checktext.CharacterFormat.FontSize = 11;
                    checktext.CharacterFormat.Bold = true;
                    section1.Paragraphs.Add(checkparagraph);
                    checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
                }
                else
                {
                    var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                    checkparagraph.Format.BeforeSpacing = 10;
                    checkparagraph.Format.AfterSpacing = 10;
                    checkparagraph.Format.BackColor = Color.Red;
                    var checktext = checkparagraph.AppendText("Qall_sh = " + qshwaterlast.ToString("0.00") + " (kN) < q0 = " + load.ToString("0.00") + " (kN)");
                    checktext.CharacterFormat.FontSize = 11;
                    checktext.CharacterFormat.Bold = true;
                    section1.Paragraphs.Add(checkparagraph);
                    checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
                }
            }
            #endregion Shear failure criterion

            #region Settlement criterion
            // The settlement check starts its own portrait section with the same thick black
            // border as the shear section.
            Section section2 = document.AddSection();
            section2.PageSetup.Orientation = PageOrientation.Portrait;

            section2.PageSetup.Borders.BorderType = BorderStyle.Thick;
            section2.PageSetup.Borders.Left.Space = 20;
            section2.PageSetup.Borders.Right.Space = 20;
            section2.PageSetup.Borders.Top.Space = 20;
            section2.PageSetup.Borders.Bottom.Space = 20;
            section2.PageSetup.Borders.Color = Color.Black;
            // The three sums start at 0, and each stays 0 if its kind of settlement is not
            // computed. With a and Ir they form the total at the end.
            double SmaxElastic = 0;
            double SmaxPrimary = 0;
            double SmaxSecondary = 0;
            // q0 is recomputed here with the same formula as in the summary. It is the pressure
            // passed to every settlement helper.
            double q0 = load / (B * L);
            simplepar(0, 15, 14, true, "2_ Settlement criterion (S_total)", section2, document);



            latexpar(5, 5, "q_{0} = \\frac{load}{BL}=", (q0).ToString("0.00"), "kN/m^2", section2, document);

            // Without the ignore option, the chosen elastic method runs first and the
            // consolidation of flagged clay layers is always added after it.
            if (!ignoreelastic)
            {
                // Index 0 is Janbu. janbu is called again for each value read; as the report
                // labels them, index 0 is the settlement in mm, index 1 is A1 and index 2 is A2.
                if (elasticmethod.SelectedIndex == 0)
                {
                    // stratumdepthmeter gives the effective stratum depth in metres. It is printed
                    // as is and divided by B for the H/B line.
                    double stratumdepth = stratumdepthmeter(q0, B, L);
                    double janbusmax = janbu(q0, B, L)[0];
                    SmaxElastic = janbusmax;
                    simplepar(5, 5, 11, true, "Elastic Settlement of Shallow Foundation on Saturated Clay using Janbu et al. (1956) equation:", section2, document);
                    simplepar(5, 5, 11, false, "Effective stratum depth = " + stratumdepth.ToString() + " m", section2, document);
                    latexpar(5, 5, "\\frac{L}{B} = ", (L / B).ToString("0.00"), "", section2, document);
                    latexpar(5, 5, "\\frac{Df}{B} = ", (Df / B).ToString("0.00"), "", section2, document);
                    latexpar(5, 5, "\\frac{H}{B} = ", (stratumdepth / B).ToString("0.00"), "", section2, document);
                    simplepar(5, 5, 11, false, "Christian and Carrier (1978) modified the values of A1 and A2 to some extent, and these are presented in Figure below:", section2, document);
                    // The chart figure is taken from the resources folder by its relative path and
                    // placed through imagepar.
                    imagepar("resources/janbucharts.JPG", 320, 200, section2, document);

                    simplepar(5, 5, 11, false, "A1 = " + janbu(q0, B, L)[1].ToString("0.00"), section2, document);
                    simplepar(5, 5, 11, false, "A2 = " + janbu(q0, B, L)[2].ToString("0.00"), section2, document);
                    simplepar(5, 5, 11, false, "Es = " + janbuEs.ToString() + " (kPa)", section2, document);
                    latexpar(5, 5, "S_{e}=A1A2\\frac{q_{0}B}{E_{s}}= ", janbusmax.ToString("0.00"), " mm", section2, document);
                }
                else if (elasticmethod.SelectedIndex == 1)
                {
                    // Index 1 is the theory of elasticity. As printed, theoryelasticity returns
                    // the settlement at index 0, Is at 1, If at 2, F1 at 3 and F2 at 4, and it is
                    // called once for each read.
                    double stratumdepth = stratumdepthmeter(q0, B, L);
                    double theorysmax = theoryelasticity(q0, B, L)[0];
                    SmaxElastic = theorysmax;
                    double Es = 0;
                    // Es is a thickness-weighted average over the stratum below the base, found by
                    // subtracting the surface-to-Df average, as in the shear section. Example:
                    // stratumdepth = 4 and Df = 1, with averages of 12000 to 5 m and 8000 to 1 m,
                    // give (60000 − 8000)/4 = 13000 kPa. The division needs a nonzero stratum
                    // depth.
                    if (Df > 0)
                    {
                        Es = (AverageEs(stratumdepth + Df) * (stratumdepth + Df) - AverageEs(Df) * Df) / stratumdepth;
                    }
                    else
                    {
                        Es = AverageEs(stratumdepth);
                    }
                    simplepar(5, 5, 11, true, "Elastic Settlement of Shallow Foundation using Theory of Elasticity:", section2, document);
                    simplepar(5, 5, 11, false, "Effective stratum depth = " + stratumdepth.ToString("0.00") + " m", section2, document);
                    latexpar(5, 5, "E_{s} = \\sum\\frac{E_{s(i)}\\Delta_{z}}{\\overline{z}}= ", Es.ToString("0.00"), " kN/m^2", section2, document);
                    // The footing is split into four B/2 × L/2 quarters about its centre, and H is
                    // given from the ground surface as stratumdepth + Df.
                    simplepar(5, 5, 11, false, "For one of the four quarters of the foundation, B(m)= " + (B / 2).ToString() + " , L(m)= " + (L / 2).ToString() + " , H(m)= " + (stratumdepth + Df).ToString(), section2, document);
                    simplepar(5, 5, 11, false, "Note: The Steinbrenner factors are for surface foundations with Df = 0", section2, document);
                    latexpar(5, 5, "\\frac{L}{B} = ", (L / B).ToString("0.00"), "", section2, document);
                    // H/B is stated for one quarter, so the ratio doubles. Example: B = 2 and
                    // stratumdepth + Df = 5 print 5.00.
                    latexpar(5, 5, "\\frac{H}{B} = ", (2 * (stratumdepth + Df) / B).ToString("0.00"), "", section2, document);
                    simplepar(5, 5, 11, false, "Poisson Ratio = " + poissonratio.ToString(), section2, document);
                    simplepar(5, 5, 11, false, "F1 = " + (theoryelasticity(q0, B, L)[3]).ToString("0.000"), section2, document);
                    simplepar(5, 5, 11, false, "F2 = " + (theoryelasticity(q0, B, L)[4]).ToString("0.000"), section2, document);
                    simplepar(5, 5, 11, false, "Steinbrenner (1934) suggested the following expression for the influence factor for the corner of a rectangular flexible surface foundation, taking into consideration the presence of the rigid layer:", section2, document);
                    latexpar(5, 5, "I_{s} = F_{1}+\\left( \\frac{1-2\\mu_{s}}{1-\\mu_{s}} \\right)F_{2}= ", theoryelasticity(q0, B, L)[1].ToString("0.00"), "", section2, document);
                    simplepar(5, 5, 11, false, "Fox (1948) proposed the reduction factor 'If' to account for embedment in settlement:", section2, document);
                    latexpar(5, 5, "I_{f} = ", theoryelasticity(q0, B, L)[2].ToString("0.00"), "", section2, document);
                    simplepar(5, 5, 11, false, "considering the four quarters:", section2, document);
                    latexpar(5, 5, "S_{e} = \\frac{q_{0}B}{E_{s}}(1-\\mu_{s}^{2})I_{s}I_{f}=", theorysmax.ToString("0.00"), " mm", section2, document);
                }
                else if (elasticmethod.SelectedIndex == 2)
                {
                    // schmertmann is re-run for every field read below, so each read recomputes the
                    // whole table. The values stay consistent only while q0, B and L are
                    // unchanged.
                    double schmertmannsmax = (double)schmertmann(q0, B, L).Rows[0]["Se"];
                    SmaxElastic = schmertmannsmax;
                    double c1 = (double)schmertmann(q0, B, L).Rows[0]["C1"];
                    double c2 = (double)schmertmann(q0, B, L).Rows[0]["C2"];
                    double iz0 = (double)schmertmann(q0, B, L).Rows[0]["Iz0"];
                    double izm = (double)schmertmann(q0, B, L).Rows[0]["Izm"];
                    double z1 = (double)schmertmann(q0, B, L).Rows[0]["z1"];
                    double z2 = (double)schmertmann(q0, B, L).Rows[0]["z2"];
                    double qbase = (double)schmertmann(q0, B, L).Rows[0]["q"];
                    double qz1 = (double)schmertmann(q0, B, L).Rows[0]["qz1"];
                    simplepar(5, 5, 11, true, "Elastic Settlement of Shallow Foundation using strain influence factor proposed by Schmertmann et al. (1978):", section2, document);
                    // The strain-influence figure is placed with imagepar in the same way as the
                    // Janbu chart.
                    imagepar("resources/shmertmann.JPG", 250, 400, section2, document);
                    simplepar(5, 5, 11, false, "using relations suggested by Salgado (2008) for interpolation of Iz at z = 0, z1, and z2 for rectangular foundations:", section2, document);
                    // z1, z2, Iz0, Izm, q and qz1 are all taken from the first row of the
                    // schmertmann result and only printed here.
                    latexpar(5, 5, "z_{1} = 0.5B+0.0555(L-B)\\le B=", z1.ToString("0.00"), " m", section2, document);
                    latexpar(5, 5, "z_{2} = 2B+0.222(L-B)\\le 4B=", z2.ToString("0.00"), " m", section2, document);
                    simplepar(5, 5, 11, false, "at z = 0, ", section2, document);
                    latexpar(5, 5, "I_{z} = 0.1+0.0111(\\frac{L}{B}-1)\\le 0.2=", iz0.ToString("0.000"), "", section2, document);
                    simplepar(5, 5, 11, false, "effective stress at the base of the foundation (q)= " + qbase.ToString("0.00") + " kN/m^2", section2, document);
                    simplepar(5, 5, 11, false, "effective stress at a depth of z1 before construction of the foundation (qz(1))= " + qz1.ToString("0.00") + " kN/m^2", section2, document);
                    latexpar(5, 5, "I_{z(m)} = 0.5+0.1\\sqrt{\\frac{q_{0}-q}{q^{'}_{z(1)}}}=", izm.ToString("0.000"), "", section2, document);
                    System.Data.DataTable iztable = new System.Data.DataTable();
                    iztable.Columns.Add("Layer no.");
                    iztable.Columns.Add("Δz (m)");
                    iztable.Columns.Add("Es (kN/m^2)");
                    iztable.Columns.Add("Iz at middle of layer");
                    iztable.Columns.Add("(Iz/Es)*Δz (m^3/kN)");
                    int sublayerno = 0;
                    // schmertmanntable is called once for this loop. Rows with a nonempty Error
                    // text are left out, and the rest are numbered from 1 in the order returned.
                    foreach (System.Data.DataRow sublayer in schmertmanntable(q0, B, L).Rows)
                    {
                        if (sublayer["Error"].ToString() == "")
                        {
                            sublayerno += 1;
                            iztable.Rows.Add(sublayerno.ToString(), sublayer["deltaz"], sublayer["es"], sublayer["iz"], sublayer["izesdeltaz"]);
                        }
                    }
                    // The sublayer table is written through doctable with the same gray header as
                    // the summary tables.
                    doctable(iztable, section2, Color.Gray);
                    latexpar(5, 5, "C_{1}=1-0.5\\left( \\frac{q}{q0-q} \\right)= ", c1.ToString("0.000"), "", section2, document);
                    simplepar(5, 5, 11, false, "time for creep (t)= " + time.ToString() + " years", section2, document);
                    latexpar(5, 5, "C_{2}=1+0.2\\left( \\frac{t}{0.1} \\right)= ", c2.ToString("0.000"), "", section2, document);
                    // The Schmertmann settlement is printed with three decimals, one more than the
                    // other methods.
                    latexpar(5, 5, "S_{e}=C_{1}C_{2}(q0-q)\\sum\\frac{I_{z}}{E_{s}}\\Delta z= ", schmertmannsmax.ToString("0.000"), " mm", section2, document);
                }
                // Sc receives the eccentricities as percentages of the side lengths. Example: e =
                // 0.2 m with B = 2 m passes 10. Each returned row describes one layer, and the
                // values printed below come from that row.
                System.Data.DataTable scptable = Sc(q0, B, L, ecc_b / B * 100, ecc_l / L * 100);

                int clayno = 0;
                foreach (System.Data.DataRow dr in scptable.Rows)
                {
                    // Rows with zero primary settlement are skipped entirely, so clayno numbers only
                    // the clay layers that are shown. Their secondary settlement is not added
                    // either.
                    if ((double)dr["Scp"] != 0)
                    {
                        // Only layers with nonzero primary settlement add to SmaxPrimary, and
                        // clayno counts just those from 1.
                        clayno += 1;
                        double scp = (double)dr["Scp"];
                        SmaxPrimary = SmaxPrimary + scp;
                        double layerdepth = (double)dr["depth"];
                        double hc = (double)dr["hc"];
                        double beq = (double)dr["beq"];
                        double kcir = (double)dr["Kcir"];
                        double ocr = (double)dr["ocr"];
                        double avgstress = (double)dr["avgstress"];
                        string calcmethod = dr["calcmethod"].ToString();
                        double pc = (double)dr["pc"];
                        double cc = (double)dr["cc"];
                        double cs = (double)dr["cs"];
                        double stress = (double)dr["stress"];
                        double e0 = (double)dr["e0"];
                        simplepar(5, 5, 11, true, "primary Consolidation Settlement in clay layer no. " + clayno.ToString(), section2, document);
                        simplepar(5, 5, 11, false, "at depth (m): " + layerdepth.ToString("0.00") + " , stress (kPa) = " + stress.ToString("0.00"), section2, document);
                        if (scpstressmethod.SelectedIndex == 0)
                        {
                            System.Data.DataTable stresstable = new System.Data.DataTable();
                            stresstable.Columns.Add("Location");
                            stresstable.Columns.Add("z (m)");
                            stresstable.Columns.Add("I1");
                            stresstable.Columns.Add("I2");
                            stresstable.Columns.Add("I3");
                            stresstable.Columns.Add("I4");
                            stresstable.Columns.Add("q0(I1+I2+I3+I4)");
                            // Stresses at the top, middle and bottom of the clay layer, at depths
                            // below the footing base found by subtracting Df from layerdepth.
                            // Example: layerdepth = 5, hc = 2 and Df = 1 give 3, 4 and 5 m. As the
                            // table headers show, index 0 of each list is the total q0·(I1 + I2 +
                            // I3 + I4) and indexes 1 to 4 are the four influence factors.
                            System.Collections.Generic.List<double> dsigmatop = boussinesqdsigma(q0, B, L, layerdepth - hc / 2 - Df, ecc_b / B * 100, ecc_l / L * 100);
                            System.Collections.Generic.List<double> dsigmamid = boussinesqdsigma(q0, B, L, layerdepth - Df, ecc_b / B * 100, ecc_l / L * 100);
                            System.Collections.Generic.List<double> dsigmabot = boussinesqdsigma(q0, B, L, layerdepth + hc / 2 - Df, ecc_b / B * 100, ecc_l / L * 100);

                            stresstable.Rows.Add("Top", (layerdepth - hc / 2 - Df).ToString("0.00"), dsigmatop[1].ToString("0.00000"), dsigmatop[2].ToString("0.00000"), dsigmatop[3].ToString("0.00000"), dsigmatop[4].ToString("0.00000"), dsigmatop[0].ToString("0.00"));
                            stresstable.Rows.Add("Middle", (layerdepth - Df).ToString("0.00"), dsigmamid[1].ToString("0.00000"), dsigmamid[2].ToString("0.00000"), dsigmamid[3].ToString("0.00000"), dsigmamid[4].ToString("0.00000"), dsigmamid[0].ToString("0.00"));
                            stresstable.Rows.Add("bottom", (layerdepth + hc / 2 - Df).ToString("0.00"), dsigmabot[1].ToString("0.00000"), dsigmabot[2].ToString("0.00000"), dsigmabot[3].ToString("0.00000"), dsigmabot[4].ToString("0.00000"), dsigmabot[0].ToString("0.00"));
                            doctable(stresstable, section2, Color.Gray);
                            // The average printed is avgstress from the Sc row, not recomputed
                            // from the three stresses above. The formula shown is Simpson's rule,
                            // (top + 4·middle + bottom)/6.
                            latexpar(5, 5, "\\Delta\\sigma_{avg} = \\frac{1}{6}(\\Delta\\sigma_{top} + 4\\Delta\\sigma_{mid}+\\Delta\\sigma_{bot}) = ", avgstress.ToString("0.00"), " kN/m^2", section2, document);
                        }
                        else if (scpstressmethod.SelectedIndex == 1)
                        {
                            // With the 2:1 method only the average from the Sc row is printed,
                            // with no influence-factor table.
                            simplepar(5, 5, 11, false, "using 2:1 slope method:", section2, document);
                            latexpar(5, 5, "\\Delta\\sigma_{avg} = \\frac{1}{6}(\\Delta\\sigma_{top} + 4\\Delta\\sigma_{mid}+\\Delta\\sigma_{bot}) = ", avgstress.ToString("0.00"), " kN/m^2", section2, document);
                        }

                        simplepar(5, 5, 11, false, "preconsolidation pressure = " + pc.ToString("0.00"), section2, document);
                        // Details of the three-dimensional correction are printed only when the
                        // row asks for it and its Errors text is empty. Both operands of & are
                        // evaluated, which changes nothing here since both are plain reads.
                        if ((bool)dr["threedimension"] & dr["Errors"].ToString() == "")
                        {
                            simplepar(5, 5, 11, false, "OCR = " + ocr.ToString("0.00"), section2, document);
                            simplepar(5, 5, 11, false, "assuming that the 2:1 method of stress increase holds, the area of distribution of stress at the top of the clay layer will have B' and L' dimensions:", section2, document);
                            latexpar(5, 5, "B_{eq}=\\sqrt{\\frac{4B'L'}{\\pi}}=", beq.ToString("0.00"), " m", section2, document);
                            simplepar(5, 5, 11, false, "Beq/Hc = " + (beq / hc).ToString("0.00"), section2, document);
                            simplepar(5, 5, 11, false, "Based on Leonards (1976), Kcir = " + kcir.ToString("0.00"), section2, document);
                        }
                        else if ((bool)dr["threedimension"] & dr["Errors"].ToString() != "")
                        {
                            // When the row holds an error, the report states instead that Kcir is
                            // taken as 1 for this layer.
                            simplepar(5, 5, 11, false, "Kcir can't be calculated for this layer and is considered 1.", section2, document);
                        }

                        System.Data.DataTable consolidationtable = new System.Data.DataTable();
                        consolidationtable.Columns.Add("Cc");
                        consolidationtable.Columns.Add("Cs");
                        consolidationtable.Columns.Add("e0");
                        consolidationtable.Columns.Add("σ0 (kN/m^2)");
                        consolidationtable.Columns.Add("Δσav (kN/m^2)");
                        consolidationtable.Columns.Add("Pc (kN/m^2)");
                        // One row with the inputs of the consolidation formula: Cc, Cs, e0, the
                        // initial stress, the stress increase and the preconsolidation pressure.
                        consolidationtable.Rows.Add(cc, cs, e0, stress, avgstress, pc);

                        doctable(consolidationtable, section2, Color.Gray);

                        simplepar(5, 5, 11, false, calcmethod + ":", section2, document);
                        // calcmethod chooses one of three formula lines: σ0 equal to Pc, a final
                        // stress that stays below Pc, or a stress path that crosses Pc. Any other
                        // text prints only its label, and scp has already been added to the sum
                        // either way.
                        if (calcmethod == "σ0 = Pc")
                        {
                            if ((bool)dr["threedimension"] & dr["Errors"].ToString() == "")
                            {
                                latexpar(5, 5, "S_{c(p)}=Kcir(\\frac{C_{c}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{\\sigma_{0}})=", scp.ToString("0.00"), " mm", section2, document);
                            }
                            else
                            {
                                latexpar(5, 5, "S_{c(p)}=\\frac{C_{c}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{\\sigma_{0}}=", scp.ToString("0.00"), " mm", section2, document);
                            }
                        }
                        else if (calcmethod == "σ0 + Δσ < Pc")
                        {
                            if ((bool)dr["threedimension"] & dr["Errors"].ToString() == "")
                            {
                                latexpar(5, 5, "S_{c(p)}=Kcir(\\frac{C_{s}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{\\sigma_{0}})=", scp.ToString("0.00"), " mm", section2, document);
                            }
                            else
                            {
                                latexpar(5, 5, "S_{c(p)}=\\frac{C_{s}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{\\sigma_{0}}=", scp.ToString("0.00"), " mm", section2, document);
                            }
                        }
                        else if (calcmethod == "σ0 < Pc < σ0 + Δσ")
                        {
                            if ((bool)dr["threedimension"] & dr["Errors"].ToString() == "")
                            {
                                latexpar(5, 5, "S_{c(p)}=Kcir(\\frac{C_{s}H_{c}}{1+e_{0}}log\\frac{P_{c}}{\\sigma_{0}}+\\frac{C_{c}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{P_{c}})=", scp.ToString("0.00"), " mm", section2, document);
                            }
                            else
                            {
                                latexpar(5, 5, "S_{c(p)}=\\frac{C_{s}H_{c}}{1+e_{0}}log\\frac{P_{c}}{\\sigma_{0}}+\\frac{C_{c}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{P_{c}}=", scp.ToString("0.00"), " mm", section2, document);
                            }
                        }
                        // Scs is read for every layer shown and is added to the layer total below
                        // even when it is 0. The secondary details and the sum SmaxSecondary use
                        // it only when it is nonzero.
                        double Scs = (double)dr["Scs"];
                        if ((double)dr["Scs"] != 0)
                        {
                            SmaxSecondary = SmaxSecondary + Scs;
                            double ep = (double)dr["ep"];
                            double deltae = (double)dr["deltae"];
                            double caprime = (double)dr["caprime"];
                            simplepar(5, 5, 11, true, "Secondary Consolidation Settlement in the clay layer:", section2, document);
                            // Ca, t1 and t2 come from the text boxes parsed at the start. Δe, ep
                            // and C'a come from the Sc row of this layer.
                            simplepar(5, 5, 11, false, "Ca = " + Ca.ToString("0.00") + " , t1(years) = " + t1.ToString() + " , t2(years) = " + t2.ToString(), section2, document);
                            latexpar(5, 5, "\\Delta e=C_{c}log\\left( \\frac{\\sigma_{0}+\\Delta\\sigma}{\\sigma_{0}} \\right)=", deltae.ToString("0.00"), "", section2, document);
                            latexpar(5, 5, "e_{p}=e_{0}-\\Delta e=", ep.ToString("0.00"), "", section2, document);
                            latexpar(5, 5, "C^{'}_{a} = \\frac{C_{a}}{1+e_{p}}=", caprime.ToString("0.00"), "", section2, document);
                            latexpar(5, 5, "S_{c(s)} = C^{'}_{a}H_{c}log\\left( \\frac{t2}{t1} \\right) = ", Scs.ToString("0.00"), " mm", section2, document);
                        }
                        // The layer total adds primary and secondary settlement without the factor
                        // a, which is applied only in the overall total.
                        simplepar(5, 5, 11, true, "Total consolidation settlement of the layer is " + (scp + Scs).ToString("0.00") + " mm", section2, document);
                    }
                }
            }
            else if (ignoreelastic)
            {
                // The flag is set when any layer has consolidation enabled.
                // With the ignore-elastic option, that flag decides the path. If any layer
                // consolidates, only consolidation settlement is computed and SmaxElastic stays 0.
                // If none does, only elastic settlement is computed and both consolidation sums
                // stay 0.
                bool anyconsolidation = false;

                // The loop stops at the first layer flagged for consolidation, since one is enough
                // to choose the path.
                foreach (DataRow layer in Dset.layers.Rows)
                {
                    if ((bool)layer["consolidation"])
                    {
                        anyconsolidation = true;
                        break;
                    }


                }
                if (!anyconsolidation)
                {
                    // The same three elastic methods as in the other branch, printing the same
                    // lines. In the ignore path either elastic or consolidation settlement is
                    // computed, never both.
                    if (elasticmethod.SelectedIndex == 0)
                    {
                        double stratumdepth = stratumdepthmeter(q0, B, L);
                        double janbusmax = janbu(q0, B, L)[0];
                        SmaxElastic = janbusmax;
                        simplepar(5, 5, 11, true, "Elastic Settlement of Shallow Foundation on Saturated Clay using Janbu et al. (1956) equation:", section2, document);
                        simplepar(5, 5, 11, false, "Effective stratum depth = " + stratumdepth.ToString() + " m", section2, document);
                        latexpar(5, 5, "\\frac{L}{B} = ", (L / B).ToString("0.00"), "", section2, document);
                        latexpar(5, 5, "\\frac{Df}{B} = ", (Df / B).ToString("0.00"), "", section2, document);
                        latexpar(5, 5, "\\frac{H}{B} = ", (stratumdepth / B).ToString("0.00"), "", section2, document);
                        simplepar(5, 5, 11, false, "Christian and Carrier (1978) modified the values of A1 and A2 to some extent, and these are presented in Figure below:", section2, document);
                        imagepar("resources/janbucharts.JPG", 320, 200, section2, document);

                        simplepar(5, 5, 11, false, "A1 = " + janbu(q0, B, L)[1].ToString("0.00"), section2, document);
                        simplepar(5, 5, 11, false, "A2 = " + janbu(q0, B, L)[2].ToString("0.00"), section2, document);
                        simplepar(5, 5, 11, false, "Es = " + janbuEs.ToString() + " (kPa)", section2, document);
                        latexpar(5, 5, "S_{e}=A1A2\\frac{q_{0}B}{E_{s}}= ", janbusmax.ToString("0.00"), " mm", section2, document);
                    }
                    else if (elasticmethod.SelectedIndex == 1)
                    {
                        double stratumdepth = stratumdepthmeter(q0, B, L);
                        double theorysmax = theoryelasticity(q0, B, L)[0];
                        SmaxElastic = theorysmax;
                        double Es = 0;
                        if (Df > 0)
                        {
                            Es = (AverageEs(stratumdepth + Df) * (stratumdepth + Df) - AverageEs(Df) * Df) / stratumdepth;
                        }
                        else
                        {
                            Es = AverageEs(stratumdepth);
                        }
                        simplepar(5, 5, 11, true, "Elastic Settlement of Shallow Foundation using Theory of Elasticity:", section2, document);
                        simplepar(5, 5, 11, false, "Effective stratum depth = " + stratumdepth.ToString("0.00") + " m", section2, document);
                        latexpar(5, 5, "E_{s} = \\sum\\frac{E_{s(i)}\\Delta_{z}}{\\overline{z}}= ", Es.ToString("0.00"), " kN/m^2", section2, document);
                        simplepar(5, 5, 11, false, "For one of the four quarters of the foundation, B(m)= " + (B / 2).ToString() + " , L(m)= " + (L / 2).ToString() + " , H(m)= " + (stratumdepth + Df).ToString(), section2, document);
                        simplepar(5, 5, 11, false, "Note: The Steinbrenner factors are for surface foundations with Df = 0", section2, document);
                        latexpar(5, 5, "\\frac{L}{B} = ", (L / B).ToString("0.00"), "", section2, document);
                        latexpar(5, 5, "\\frac{H}{B} = ", (2 * (stratumdepth + Df) / B).ToString("0.00"), "", section2, document);
                        simplepar(5, 5, 11, false, "Poisson Ratio = " + poissonratio.ToString(), section2, document);
                        simplepar(5, 5, 11, false, "F1 = " + (theoryelasticity(q0, B, L)[3]).ToString("0.000"), section2, document);
                        simplepar(5, 5, 11, false, "F2 = " + (theoryelasticity(q0, B, L)[4]).ToString("0.000"), section2, document);
                        simplepar(5, 5, 11, false, "Steinbrenner (1934) suggested the following expression for the influence factor for the corner of a rectangular flexible surface foundation, taking into consideration the presence of the rigid layer:", section2, document);
                        latexpar(5, 5, "I_{s} = F_{1}+\\left( \\frac{1-2\\mu_{s}}{1-\\mu_{s}} \\right)F_{2}= ", theoryelasticity(q0, B, L)[1].ToString("0.00"), "", section2, document);
                        simplepar(5, 5, 11, false, "Fox (1948) proposed the reduction factor 'If' to account for embedment in settlement:", section2, document);
                        latexpar(5, 5, "I_{f} = ", theoryelasticity(q0, B, L)[2].ToString("0.00"), "", section2, document);
                        simplepar(5, 5, 11, false, "considering the four quarters:", section2, document);
                        latexpar(5, 5, "S_{e} = \\frac{q_{0}B}{E_{s}}(1-\\mu_{s}^{2})I_{s}I_{f}=", theorysmax.ToString("0.00"), " mm", section2, document);
                    }
                    else if (elasticmethod.SelectedIndex == 2)
                    {
                        double schmertmannsmax = (double)schmertmann(q0, B, L).Rows[0]["Se"];
                        SmaxElastic = schmertmannsmax;
                        double c1 = (double)schmertmann(q0, B, L).Rows[0]["C1"];
                        double c2 = (double)schmertmann(q0, B, L).Rows[0]["C2"];
                        double iz0 = (double)schmertmann(q0, B, L).Rows[0]["Iz0"];
                        double izm = (double)schmertmann(q0, B, L).Rows[0]["Izm"];
                        double z1 = (double)schmertmann(q0, B, L).Rows[0]["z1"];
                        double z2 = (double)schmertmann(q0, B, L).Rows[0]["z2"];
                        double qbase = (double)schmertmann(q0, B, L).Rows[0]["q"];
                        double qz1 = (double)schmertmann(q0, B, L).Rows[0]["qz1"];
                        simplepar(5, 5, 11, true, "Elastic Settlement of Shallow Foundation using strain influence factor proposed by Schmertmann et al. (1978):", section2, document);
                        imagepar("resources/shmertmann.JPG", 250, 400, section2, document);
                        simplepar(5, 5, 11, false, "using relations suggested by Salgado (2008) for interpolation of Iz at z = 0, z1, and z2 for rectangular foundations:", section2, document);
                        latexpar(5, 5, "z_{1} = 0.5B+0.0555(L-B)\\le B=", z1.ToString("0.00"), " m", section2, document);
                        latexpar(5, 5, "z_{2} = 2B+0.222(L-B)\\le 4B=", z2.ToString("0.00"), " m", section2, document);
                        simplepar(5, 5, 11, false, "at z = 0, ", section2, document);
                        latexpar(5, 5, "I_{z} = 0.1+0.0111(\\frac{L}{B}-1)\\le 0.2=", iz0.ToString("0.000"), "", section2, document);
                        simplepar(5, 5, 11, false, "effective stress at the base of the foundation (q)= " + qbase.ToString("0.00") + " kN/m^2", section2, document);
                        simplepar(5, 5, 11, false, "effective stress at a depth of z1 before construction of the foundation (qz(1))= " + qz1.ToString("0.00") + " kN/m^2", section2, document);
                        latexpar(5, 5, "I_{z(m)} = 0.5+0.1\\sqrt{\\frac{q_{0}-q}{q^{'}_{z(1)}}}=", izm.ToString("0.000"), "", section2, document);
                        System.Data.DataTable iztable = new System.Data.DataTable();
                        iztable.Columns.Add("Layer no.");
                        iztable.Columns.Add("Δz (m)");
                        iztable.Columns.Add("Es (kN/m^2)");
                        iztable.Columns.Add("Iz at middle of layer");
                        iztable.Columns.Add("(Iz/Es)*Δz (m^3/kN)");
                        int sublayerno = 0;
                        foreach (System.Data.DataRow sublayer in schmertmanntable(q0, B, L).Rows)
                        {
                            if (sublayer["Error"].ToString() == "")
                            {
                                sublayerno += 1;
                                iztable.Rows.Add(sublayerno.ToString(), sublayer["deltaz"], sublayer["es"], sublayer["iz"], sublayer["izesdeltaz"]);
                            }
                        }
                        doctable(iztable, section2, Color.Gray);
                        latexpar(5, 5, "C_{1}=1-0.5\\left( \\frac{q}{q0-q} \\right)= ", c1.ToString("0.000"), "", section2, document);
                        simplepar(5, 5, 11, false, "time for creep (t)= " + time.ToString() + " years", section2, document);
                        latexpar(5, 5, "C_{2}=1+0.2\\left( \\frac{t}{0.1} \\right)= ", c2.ToString("0.000"), "", section2, document);
                        latexpar(5, 5, "S_{e}=C_{1}C_{2}(q0-q)\\sum\\frac{I_{z}}{E_{s}}\\Delta z= ", schmertmannsmax.ToString("0.000"), " mm", section2, document);
                    }
                }
                else
                {
                    // Consolidation only: each layer is reported as in the path without the ignore
                    // option, and SmaxElastic stays 0.
                    System.Data.DataTable scptable = Sc(q0, B, L, ecc_b / B * 100, ecc_l / L * 100);

                    int clayno = 0;
                    foreach (System.Data.DataRow dr in scptable.Rows)
                    {
                        if ((double)dr["Scp"] != 0)
                        {
                            clayno += 1;
                            double scp = (double)dr["Scp"];
                            SmaxPrimary = SmaxPrimary + scp;
                            double layerdepth = (double)dr["depth"];
                            double hc = (double)dr["hc"];
                            double beq = (double)dr["beq"];
                            double kcir = (double)dr["Kcir"];
                            double ocr = (double)dr["ocr"];
                            double avgstress = (double)dr["avgstress"];
                            string calcmethod = dr["calcmethod"].ToString();
                            double pc = (double)dr["pc"];
                            double cc = (double)dr["cc"];
                            double cs = (double)dr["cs"];
                            double stress = (double)dr["stress"];
                            double e0 = (double)dr["e0"];
                            simplepar(5, 5, 11, true, "primary Consolidation Settlement in clay layer no. " + clayno.ToString(), section2, document);
                            simplepar(5, 5, 11, false, "at depth (m): " + layerdepth.ToString("0.00") + " , stress (kPa) = " + stress.ToString("0.00"), section2, document);
                            // The stress details follow the same choice of stress method as in the
                            // other branch.
                            if (scpstressmethod.SelectedIndex == 0)
                            {
                                System.Data.DataTable stresstable = new System.Data.DataTable();
                                stresstable.Columns.Add("Location");
                                stresstable.Columns.Add("z (m)");
                                stresstable.Columns.Add("I1");
                                stresstable.Columns.Add("I2");
                                stresstable.Columns.Add("I3");
                                stresstable.Columns.Add("I4");
                                stresstable.Columns.Add("q0(I1+I2+I3+I4)");
                                System.Collections.Generic.List<double> dsigmatop = boussinesqdsigma(q0, B, L, layerdepth - hc / 2 - Df, ecc_b / B * 100, ecc_l / L * 100);
                                System.Collections.Generic.List<double> dsigmamid = boussinesqdsigma(q0, B, L, layerdepth - Df, ecc_b / B * 100, ecc_l / L * 100);
                                System.Collections.Generic.List<double> dsigmabot = boussinesqdsigma(q0, B, L, layerdepth + hc / 2 - Df, ecc_b / B * 100, ecc_l / L * 100);

                                stresstable.Rows.Add("Top", (layerdepth - hc / 2 - Df).ToString("0.00"), dsigmatop[1].ToString("0.00000"), dsigmatop[2].ToString("0.00000"), dsigmatop[3].ToString("0.00000"), dsigmatop[4].ToString("0.00000"), dsigmatop[0].ToString("0.00"));
                                stresstable.Rows.Add("Middle", (layerdepth - Df).ToString("0.00"), dsigmamid[1].ToString("0.00000"), dsigmamid[2].ToString("0.00000"), dsigmamid[3].ToString("0.00000"), dsigmamid[4].ToString("0.00000"), dsigmamid[0].ToString("0.00"));
                                stresstable.Rows.Add("bottom", (layerdepth + hc / 2 - Df).ToString("0.00"), dsigmabot[1].ToString("0.00000"), dsigmabot[2].ToString("0.00000"), dsigmabot[3].ToString("0.00000"), dsigmabot[4].ToString("0.00000"), dsigmabot[0].ToString("0.00"));
                                doctable(stresstable, section2, Color.Gray);
                                latexpar(5, 5, "\\Delta\\sigma_{avg} = \\frac{1}{6}(\\Delta\\sigma_{top} + 4\\Delta\\sigma_{mid}+\\Delta\\sigma_{bot}) = ", avgstress.ToString("0.00"), " kN/m^2", section2, document);
                            }
                            else if (scpstressmethod.SelectedIndex == 1)
                            {
                                simplepar(5, 5, 11, false, "using 2:1 slope method:", section2, document);
                                latexpar(5, 5, "\\Delta\\sigma_{avg} = \\frac{1}{6}(\\Delta\\sigma_{top} + 4\\Delta\\sigma_{mid}+\\Delta\\sigma_{bot}) = ", avgstress.ToString("0.00"), " kN/m^2", section2, document);
                            }

                            simplepar(5, 5, 11, false, "preconsolidation pressure = " + pc.ToString("0.00"), section2, document);
                            if ((bool)dr["threedimension"] & dr["Errors"].ToString() == "")
                            {
                                simplepar(5, 5, 11, false, "OCR = " + ocr.ToString("0.00"), section2, document);
                                simplepar(5, 5, 11, false, "assuming that the 2:1 method of stress increase holds, the area of distribution of stress at the top of the clay layer will have B' and L' dimensions:", section2, document);
                                latexpar(5, 5, "B_{eq}=\\sqrt{\\frac{4B'L'}{\\pi}}=", beq.ToString("0.00"), " m", section2, document);
                                simplepar(5, 5, 11, false, "Beq/Hc = " + (beq / hc).ToString("0.00"), section2, document);
                                simplepar(5, 5, 11, false, "Based on Leonards (1976), Kcir = " + kcir.ToString("0.00"), section2, document);
                            }
                            else if ((bool)dr["threedimension"] & dr["Errors"].ToString() != "")
                            {
                                simplepar(5, 5, 11, false, "Kcir can't be calculated for this layer and is considered 1.", section2, document);
                            }

                            System.Data.DataTable consolidationtable = new System.Data.DataTable();
                            consolidationtable.Columns.Add("Cc");
                            consolidationtable.Columns.Add("Cs");
                            consolidationtable.Columns.Add("e0");
                            consolidationtable.Columns.Add("σ0 (kN/m^2)");
                            consolidationtable.Columns.Add("Δσav (kN/m^2)");
                            consolidationtable.Columns.Add("Pc (kN/m^2)");
                            consolidationtable.Rows.Add(cc, cs, e0, stress, avgstress, pc);

                            doctable(consolidationtable, section2, Color.Gray);

                            simplepar(5, 5, 11, false, calcmethod + ":", section2, document);
                            if (calcmethod == "σ0 = Pc")
                            {
                                if ((bool)dr["threedimension"] & dr["Errors"].ToString() == "")
                                {
                                    latexpar(5, 5, "S_{c(p)}=Kcir(\\frac{C_{c}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{\\sigma_{0}})=", scp.ToString("0.00"), " mm", section2, document);
                                }
                                else
                                {
                                    latexpar(5, 5, "S_{c(p)}=\\frac{C_{c}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{\\sigma_{0}}=", scp.ToString("0.00"), " mm", section2, document);
                                }
                            }
                            else if (calcmethod == "σ0 + Δσ < Pc")
                            {
                                if ((bool)dr["threedimension"] & dr["Errors"].ToString() == "")
                                {
                                    latexpar(5, 5, "S_{c(p)}=Kcir(\\frac{C_{s}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{\\sigma_{0}})=", scp.ToString("0.00"), " mm", section2, document);
                                }
                                else
                                {
                                    latexpar(5, 5, "S_{c(p)}=\\frac{C_{s}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{\\sigma_{0}}=", scp.ToString("0.00"), " mm", section2, document);
                                }
                            }
                            else if (calcmethod == "σ0 < Pc < σ0 + Δσ")
                            {
                                if ((bool)dr["threedimension"] & dr["Errors"].ToString() == "")
                                {
                                    latexpar(5, 5, "S_{c(p)}=Kcir(\\frac{C_{s}H_{c}}{1+e_{0}}log\\frac{P_{c}}{\\sigma_{0}}+\\frac{C_{c}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{P_{c}})=", scp.ToString("0.00"), " mm", section2, document);
                                }
                                else
                                {
                                    latexpar(5, 5, "S_{c(p)}=\\frac{C_{s}H_{c}}{1+e_{0}}log\\frac{P_{c}}{\\sigma_{0}}+\\frac{C_{c}H_{c}}{1+e_{0}}log\\frac{\\sigma_{0}+\\Delta\\sigma_{av}}{P_{c}}=", scp.ToString("0.00"), " mm", section2, document);
                                }
                            }
                            // As in the other branch, Scs joins the layer total always and the
                            // secondary sum only when it is nonzero.
                            double Scs = (double)dr["Scs"];
                            if ((double)dr["Scs"] != 0)
                            {
                                SmaxSecondary = SmaxSecondary + Scs;
                                double ep = (double)dr["ep"];
                                double deltae = (double)dr["deltae"];
                                double caprime = (double)dr["caprime"];
                                simplepar(5, 5, 11, true, "Secondary Consolidation Settlement in the clay layer:", section2, document);
                                simplepar(5, 5, 11, false, "Ca = " + Ca.ToString("0.00") + " , t1(years) = " + t1.ToString() + " , t2(years) = " + t2.ToString(), section2, document);
                                latexpar(5, 5, "\\Delta e=C_{c}log\\left( \\frac{\\sigma_{0}+\\Delta\\sigma}{\\sigma_{0}} \\right)=", deltae.ToString("0.00"), "", section2, document);
                                latexpar(5, 5, "e_{p}=e_{0}-\\Delta e=", ep.ToString("0.00"), "", section2, document);
                                latexpar(5, 5, "C^{'}_{a} = \\frac{C_{a}}{1+e_{p}}=", caprime.ToString("0.00"), "", section2, document);
                                latexpar(5, 5, "S_{c(s)} = C^{'}_{a}H_{c}log\\left( \\frac{t2}{t1} \\right) = ", Scs.ToString("0.00"), " mm", section2, document);
                            }
                            simplepar(5, 5, 11, true, "Total consolidation settlement of the layer is " + (scp + Scs).ToString("0.00") + " mm", section2, document);
                        }
                    }


                }
            }

            // Total = Ir·(Se + a·(Scp + Scs)). Example: a flexible footing, so Ir = 1, with Se =
            // 20, a = 0.7, Scp = 30 and Scs = 5 gives 20 + 0.7·35 = 44.50 mm.
            double totalsettlement = ir * (SmaxElastic + a * (SmaxPrimary + SmaxSecondary));
            latexpar(5, 5, "S_{total} = I_{r}(S_{e} + \\alpha(S_{c(p)}+S_{c(s)})) = ", totalsettlement.ToString("0.00"), " mm", section2, document);
            // An allowed settlement equal to the total passes. The green or red shading matches
            // the shear check.
            if (totalallowedsettle >= totalsettlement)
            {
                var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                checkparagraph.Format.BeforeSpacing = 10;
                checkparagraph.Format.AfterSpacing = 10;
                checkparagraph.Format.BackColor = Color.Green;
                var checktext = checkparagraph.AppendText("S allowed = " + totalallowedsettle.ToString("0.00") + " mm >= S total = " + totalsettlement.ToString("0.00") + " mm");
                checktext.CharacterFormat.FontSize = 11;
                checktext.CharacterFormat.Bold = true;
                section2.Paragraphs.Add(checkparagraph);
                checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
            }
            else
            {
                var checkparagraph = new Spire.Doc.Documents.Paragraph(document);
                checkparagraph.Format.BeforeSpacing = 10;
                checkparagraph.Format.AfterSpacing = 10;
                checkparagraph.Format.BackColor = Color.Red;
                var checktext = checkparagraph.AppendText("S allowed = " + totalallowedsettle.ToString("0.00") + " mm < S total = " + totalsettlement.ToString("0.00") + " mm");
                checktext.CharacterFormat.FontSize = 11;
                checktext.CharacterFormat.Bold = true;
                section2.Paragraphs.Add(checkparagraph);
                checkparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Left;
            }

            #endregion Settlement criterion

            #region Header and Footer
            // The logo goes into the header of section1, the first portrait section, while the
            // page-number footer goes to the first section. The logo is loaded and converted
            // through a memory stream in the same way as the water-table figure.
            var headerparagraph = section1.HeadersFooters.Header.AddParagraph();
            BitmapImage logoimage = new BitmapImage(new Uri("pack://application:,,,/" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ";component/resources/Rallafen110.jpg", UriKind.Absolute));
            PngBitmapEncoder logoencoder = new PngBitmapEncoder();
            logoencoder.Frames.Add(BitmapFrame.Create(logoimage));

            var logostream = new System.IO.MemoryStream();
            logoencoder.Save(logostream);
            logostream.Flush();
            // The bitmap reads from the stream's position, which the save left at the end.
            logostream.Position = 0;
            var logobitmap = new System.Drawing.Bitmap(logostream);

            var logopicture = headerparagraph.AppendPicture(logobitmap);
            // The logo is scaled to 40 by 40 and centred above a dashed dark-gray bottom border.
            logopicture.Height = 40;
            logopicture.Width = 40;

            headerparagraph.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;


            headerparagraph.Format.Borders.Bottom.BorderType = BorderStyle.DashSmallGap;
            headerparagraph.Format.Borders.Bottom.Space = 0.05f;
            headerparagraph.Format.Borders.Bottom.Color = System.Drawing.Color.DarkGray;

            // Footer
            var footerparagraph = document.Sections[0].HeadersFooters.Footer.AddParagraph();

            // A dashed top border separates the footer from the page body.
            footerparagraph.Format.Borders.Top.BorderType = BorderStyle.DashSmallGap;
            footerparagraph.Format.Borders.Top.Space = 0.05f;
            // AppendField with FieldPage inserts a field that shows the current page number.
            footerparagraph.AppendField("page number", Spire.Doc.FieldType.FieldPage);
            #endregion Header and Footer

            // The finished document is kept in the documentfinecalc field once all sections, the
            // header and the footer are complete.
            documentfinecalc = document;
            // The file has a fixed name with no extension under the common application data
            // folder, so each run overwrites the previous report. SaveToFile writes PDF because of
            // its format argument, not because of the name.
            string tempFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Equation");

            document.SaveToFile(tempFileName, Spire.Doc.FileFormat.PDF);
            // docview loads the path just written, so the viewer shows this run's report.
            this.docview.Load(tempFileName);
        }
        #endregion
    }
}
