/*
 * Adds a named field test to one project's data set from the window's inputs. The click handler
 * rejects three cases: an empty name, a name already in FieldTests for the same project ID, or no
 * selected type. It then writes a FieldTests row, plus one or two starter rows in the tables for
 * that type, keyed by project ID and name. The caller passes in the data set, and it is changed in
 * place.
 */
using Syncfusion.Windows.Tools.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using MessageBox = System.Windows.MessageBox;

namespace Rallafen.Windows
{
public partial class addfieldtest : Window
{
#region Declarations
private Dset Dset;

public int projectId;
#endregion Declarations

public addfieldtest(int id, Dset dset)
{
InitializeComponent();
this.projectId = id;
this.Dset = dset;
}
private void AddFieldTest_Click(object sender, RoutedEventArgs e)
{
string name = fieldtestname.Text;
if (name == "")
{
MessageBox.Show("Please enter Name");
return;
}
// Uniqueness is per project: with 'BH1' stored for ID 3, 'BH1' is rejected for ID 3 but accepted
// for ID 4.
int count = this.Dset.FieldTests.AsEnumerable().Where(row => row.Name == name && row.ID == this.projectId).Count();
if (count > 0)
{
MessageBox.Show("This Name is already used. Please enter a unique name.");
return;
}
string type = "";
int selectedIndex = fieldtesttypecombo.SelectedIndex;
Boolean log = false;
// Combo positions map to type codes, and only Borehole and SPT set log to true.
if (selectedIndex < 0)
{
MessageBox.Show("Please select type");
return;
}
else if (selectedIndex == 0)
{
type = "Borehole";
log = true;
}
else if (selectedIndex == 1)
{
type = "SPT";
log = true;
}
else if (selectedIndex == 2)
{
type = "CPT";
}
else if (selectedIndex == 3)
{
type = "DCP";
}
System.Data.DataRow fieldTestRow = this.Dset.FieldTests.NewRow();
fieldTestRow["ID"] = this.projectId;
fieldTestRow["Name"] = name;
fieldTestRow["Type"] = type;
fieldTestRow["log"] = log;
fieldTestRow["x"] = Convert.ToDouble(fieldtestx.Text);
fieldTestRow["y"] = Convert.ToDouble(fieldtesty.Text);
fieldTestRow["z"] = Convert.ToDouble(fieldtestz.Text);
// GWT is written only when the box is ticked; otherwise the column keeps the new row's default.
if (GWTcheckbox.IsChecked.GetValueOrDefault())
{
fieldTestRow["GWT"] = Convert.ToDouble(fieldtestgwt.Text);
}
this.Dset.FieldTests.Rows.Add(fieldTestRow);

if (type == "Borehole")
{
DataRow dataRow = this.Dset.BHData.NewRow();
dataRow["ID"] = this.projectId;
dataRow["Fieldtestname"] = name;
dataRow["Type"] = type;
this.Dset.BHData.Rows.Add(dataRow);
}
else if (type == "SPT")
{
DataRow dataRow = this.Dset.SPTData.NewRow();
dataRow["ID"] = this.projectId;
dataRow["Fieldtestname"] = name;
dataRow["Type"] = type;
this.Dset.SPTData.Rows.Add(dataRow);
// An SPT test also registers its name as a borehole in Boreholes.
DataRow boreholeRow = this.Dset.Boreholes.NewRow();
boreholeRow["ID"] = this.projectId;
boreholeRow["BH"] = name;
this.Dset.Boreholes.Rows.Add(boreholeRow);
}
else if (type == "CPT")
{
DataRow dataRow = this.Dset.CPTData.NewRow();
dataRow["ID"] = this.projectId;
dataRow["Fieldtestname"] = name;
dataRow["Type"] = type;
this.Dset.CPTData.Rows.Add(dataRow);
DataRow unitWeightRow = this.Dset.CPTUnitWeight.NewRow();
unitWeightRow["ID"] = this.projectId;
unitWeightRow["Fieldtestname"] = name;
unitWeightRow["Type"] = type;
this.Dset.CPTUnitWeight.Rows.Add(unitWeightRow);
}
else if (type == "DCP")
{
DataRow dataRow = this.Dset.DCPData.NewRow();
dataRow["ID"] = this.projectId;
dataRow["Fieldtestname"] = name;
dataRow["Type"] = type;
this.Dset.DCPData.Rows.Add(dataRow);
}
}

private void closeaddFieldTest_Click(object sender, RoutedEventArgs e)
{
this.Close();
}
}
}
