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

/// <summary>
/// id scopes the new test; every row written here carries it in its ID column.
/// </summary>
public addfieldtest(int id, Dset dset)
{
InitializeComponent();
this.projectId = id;
this.Dset = dset;
}
private void AddFieldTest_Click(object sender, RoutedEventArgs e)
{
string name = fieldtestname.Text.ToString();
if (name == "")
{
MessageBox.Show("Please enter Name");
return;
}
int ID = this.projectId;
// Names only need to be unique among rows with the same ID. The comparison is exact, so "BH1" and
// "bh1" both pass.
int count = this.Dset.FieldTests.AsEnumerable().Where(row => row.Name.ToString() == name && row.ID == ID).Select(row => new
{
    Name = row.Name.ToString()
}).Count();
if (count > 0)
{
MessageBox.Show("This Name is already used. Please enter a unique name.");
return;
}
string type = "";
// Index order follows the combo items: Borehole, SPT, CPT, DCP. Only Borehole and SPT set log.
int selectedIndex = fieldtesttypecombo.SelectedIndex;
Boolean lg = false;
if (selectedIndex < 0)
{
MessageBox.Show("Please select type");
return;
}
else if (selectedIndex == 0)
{
type = "Borehole";
lg = true;
}
else if (selectedIndex == 1)
{
type = "SPT";
lg = true;
}
else if (selectedIndex == 2)
{
type = "CPT";
}
else if (selectedIndex == 3)
{
type = "DCP";
}
System.Data.DataRow data1 = this.Dset.FieldTests.NewRow();
data1["ID"] = this.projectId;
data1["Name"] = name;
data1["Type"] = type;
data1["log"] = lg;
// A coordinate that does not parse throws before the row is added, so no table is changed.
data1["x"] = Convert.ToDouble(fieldtestx.Text.ToString());
data1["y"] = Convert.ToDouble(fieldtesty.Text.ToString());
data1["z"] = Convert.ToDouble(fieldtestz.Text.ToString());
// When unchecked, GWT keeps its column default.
if (GWTcheckbox.IsChecked.GetValueOrDefault())
{
data1["GWT"] = Convert.ToDouble(fieldtestgwt.Text.ToString());
}
this.Dset.FieldTests.Rows.Add(data1);

// SPT also gets a Boreholes entry and CPT a CPTUnitWeight entry. The dialog stays open after
// adding.
if (type == "Borehole")
{
DataRow tablerow = this.Dset.BHData.NewRow();
tablerow["ID"] = this.projectId;
tablerow["Fieldtestname"] = name;
tablerow["Type"] = type;
this.Dset.BHData.Rows.Add(tablerow);
}
else if (type == "SPT")
{
DataRow tablerow = this.Dset.SPTData.NewRow();
tablerow["ID"] = this.projectId;
tablerow["Fieldtestname"] = name;
tablerow["Type"] = type;
this.Dset.SPTData.Rows.Add(tablerow);
DataRow tablerow1 = this.Dset.Boreholes.NewRow();
tablerow1["ID"] = this.projectId;
tablerow1["BH"] = name;
this.Dset.Boreholes.Rows.Add(tablerow1);
}
else if (type == "CPT")
{
DataRow tablerow = this.Dset.CPTData.NewRow();
tablerow["ID"] = this.projectId;
tablerow["Fieldtestname"] = name;
tablerow["Type"] = type;
this.Dset.CPTData.Rows.Add(tablerow);
DataRow tablerow1 = this.Dset.CPTUnitWeight.NewRow();
tablerow1["ID"] = this.projectId;
tablerow1["Fieldtestname"] = name;
tablerow1["Type"] = type;
this.Dset.CPTUnitWeight.Rows.Add(tablerow1);
}
else if (type == "DCP")
{
DataRow tablerow = this.Dset.DCPData.NewRow();
tablerow["ID"] = this.projectId;
tablerow["Fieldtestname"] = name;
tablerow["Type"] = type;
this.Dset.DCPData.Rows.Add(tablerow);
}
}

private void closeaddFieldTest_Click(object sender, RoutedEventArgs e)
{
this.Close();
}
}
}
