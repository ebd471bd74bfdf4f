/*
 * Creates a project from the form fields: a Projects row dated today, a General row carrying the
 * same project ID and text, and a child node in the main window's project tree; then the window
 * closes.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using Syncfusion.UI.Xaml.TreeView.Engine;

namespace Rallafen.Windows
{
public partial class addnewproject : Window
{
public Dset Dset;

public addnewproject(Dset dset)
{
InitializeComponent();
this.Dset = dset;
}
private void addproject_Click(object sender, RoutedEventArgs e)
{
DataRow newRow = this.Dset.Projects.NewRow();
newRow["Date"] = DateTime.Today;
newRow["Company"] = Company.Text;
newRow["Client"] = Client.Text;
newRow["Name"] = ProjectName.Text;
newRow["Number"] = Number.Text;
newRow["Location"] = Location.Text;
this.Dset.Projects.Rows.Add(newRow);
// The ID is read after Rows.Add, and that value keys the General row and labels the tree node,
// e.g. 'ID: 7) ' followed by the short date.
int ProjectId = (int)newRow["ID"];

DataRow general = this.Dset.General.NewRow();
general["ID"] = ProjectId;
general["jobno"] = Number.Text;
general["project"] = ProjectName.Text;
general["location"] = Location.Text;
general["client"] = Client.Text;

this.Dset.General.Rows.Add(general);

//treeview
string node = "ID: "+ProjectId + ") " + ((DateTime)newRow["Date"]).Date.ToShortDateString();
ObservableCollection<TreeViewNode> projectNodes = ((MainWindow)Application.Current.MainWindow).projectnode.ChildNodes;
projectNodes.Add(new TreeViewNode
{
Content = node
});

this.Close();
}

private void cancel_Click(object sender, RoutedEventArgs e)
{
this.Close();
}
}
}
