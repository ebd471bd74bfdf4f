using Syncfusion.Windows.Tools.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using MessageBox = System.Windows.MessageBox;

namespace Rallafen.Windows
{
public partial class editfieldtest : Window
{
#region Declarations
private Dset Dset;
public int projectId;
public DataRowView data1;
#endregion Declarations

/// <summary>
/// data is the row being edited; Save writes into it directly.
/// </summary>
public editfieldtest(int id, Dset dset, DataRowView data)
{
InitializeComponent();
this.projectId = id;
this.Dset = dset;
this.data1 = data;
}
private void SaveFieldTest_Click(object sender, RoutedEventArgs e)
{
string name = fieldtestname.Text.ToString();
if (name == "")
{
MessageBox.Show("Please enter Name");
return;
}
int ID = this.projectId;
int count0 = this.Dset.FieldTests.AsEnumerable().Where(row => row.Name.ToString() == name && row.ID == ID).Select(row => new
{
    Name = row.Name.ToString()
}).Count();
// The count includes the edited row itself, so keeping its current name (count 1) still passes.
if (count0 > 0 && name != this.data1["Name"].ToString())
{
MessageBox.Show("This Name is already used. Please enter a unique name.");
return;
}
string type = "";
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
this.data1["ID"] = this.projectId;
this.data1["Name"] = name;
this.data1["Type"] = type;
this.data1["log"] = lg;
this.data1["x"] = Convert.ToDouble(fieldtestx.Text.ToString());
this.data1["y"] = Convert.ToDouble(fieldtesty.Text.ToString());
this.data1["z"] = Convert.ToDouble(fieldtestz.Text.ToString());
// Unlike the add dialog, unchecking clears a stored GWT to DBNull.
if (GWTcheckbox.IsChecked.GetValueOrDefault())
{
this.data1["GWT"] = Convert.ToDouble(fieldtestgwt.Text.ToString());
}
else
{
this.data1["GWT"] = System.DBNull.Value;
}
}

private void Window_Loaded(object sender, RoutedEventArgs e)
{
string type = this.data1["Type"].ToString();
string name = this.data1["Name"].ToString();
double x = Convert.ToDouble(this.data1["x"]);
double y = Convert.ToDouble(this.data1["y"]);
double z = Convert.ToDouble(this.data1["z"]);

if (this.data1["GWT"] != System.DBNull.Value)
{
double gwt = Convert.ToDouble(this.data1["GWT"]);
fieldtestgwt.Value = gwt;
}
else
{
// The box starts checked in XAML, so only a null GWT needs handling. Saving then keeps it null.
GWTcheckbox.IsChecked = false;
}
fieldtestname.Text = name;
fieldtestx.Value = x;
fieldtesty.Value = y;
fieldtestz.Value = z;
// A type outside the four leaves the combo unselected, and Save then asks for a type.
if (type == "Borehole")
{
fieldtesttypecombo.SelectedIndex = 0;
}
else if (type == "SPT")
{
fieldtesttypecombo.SelectedIndex = 1;
}
else if (type == "CPT")
{
fieldtesttypecombo.SelectedIndex = 2;
}
else if (type == "DCP")
{
fieldtesttypecombo.SelectedIndex = 3;
}
}

private void closeeditFieldTest_Click(object sender, RoutedEventArgs e)
{
this.Close();
}
}
}
