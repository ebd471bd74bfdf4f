/*
 * Edits one existing FieldTests row, given as a DataRowView, in place. Window_Loaded copies the
 * row's name, coordinates, groundwater value and type into the controls. The save handler
 * validates like the add window, then writes the controls back into the same row and clears GWT
 * when its box is unticked. Rows in the per-type data tables are not touched.
 */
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
public DataRowView fieldTest;
#endregion Declarations

public editfieldtest(int id, Dset dset, DataRowView data)
{
InitializeComponent();
this.projectId = id;
this.Dset = dset;
this.fieldTest = data;
}
private void SaveFieldTest_Click(object sender, RoutedEventArgs e)
{
string name = fieldtestname.Text;
if (name == "")
{
MessageBox.Show("Please enter Name");
return;
}
int count = this.Dset.FieldTests.AsEnumerable().Where(row => row.Name == name && row.ID == this.projectId).Count();
// A match is allowed when it is the row's own current name, so saving without renaming passes.
if (count > 0 && name != this.fieldTest["Name"].ToString())
{
MessageBox.Show("This Name is already used. Please enter a unique name.");
return;
}
string type = "";
int selectedIndex = fieldtesttypecombo.SelectedIndex;
Boolean log = false;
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
// Values are written into the existing row through the view, so no new row is created.
this.fieldTest["ID"] = this.projectId;
this.fieldTest["Name"] = name;
this.fieldTest["Type"] = type;
this.fieldTest["log"] = log;
this.fieldTest["x"] = Convert.ToDouble(fieldtestx.Text);
this.fieldTest["y"] = Convert.ToDouble(fieldtesty.Text);
this.fieldTest["z"] = Convert.ToDouble(fieldtestz.Text);
if (GWTcheckbox.IsChecked.GetValueOrDefault())
{
this.fieldTest["GWT"] = Convert.ToDouble(fieldtestgwt.Text);
}
else
{
// DBNull marks that there is no groundwater level; Window_Loaded reads this back by unticking the
// box.
this.fieldTest["GWT"] = System.DBNull.Value;
}
}

private void Window_Loaded(object sender, RoutedEventArgs e)
{
string type = this.fieldTest["Type"].ToString();
string name = this.fieldTest["Name"].ToString();
double x = Convert.ToDouble(this.fieldTest["x"]);
double y = Convert.ToDouble(this.fieldTest["y"]);
double z = Convert.ToDouble(this.fieldTest["z"]);

if (this.fieldTest["GWT"] != System.DBNull.Value)
{
fieldtestgwt.Value = Convert.ToDouble(this.fieldTest["GWT"]);
}
else
{
GWTcheckbox.IsChecked = false;
}
fieldtestname.Text = name;
fieldtestx.Value = x;
fieldtesty.Value = y;
fieldtestz.Value = z;
// The type text is mapped back to the combo position used when saving; an unknown type leaves the
// selection unchanged.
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
