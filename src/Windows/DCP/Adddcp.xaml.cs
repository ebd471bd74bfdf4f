/*
 * Adds one DCP reading (depth, N and M) to Dset.DCPTable for the field test row passed in, keyed
 * by the project id and the test's Name and Type. After each add, the test row's Depth is set to
 * the deepest non-deleted reading for that test, and the main window's test list re-selects the
 * test. The window stays open after adding, so several readings can be entered in turn.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace Rallafen.Windows.DCP
{
    /// <summary>
    /// Interaction logic for Adddcp.xaml
    /// </summary>
    public partial class Adddcp : Window
    {
        public Dset Dset;
        public int projectId;
        public System.Data.DataRowView fieldtestData;
        public Adddcp(int id, System.Data.DataRowView data, Dset dset)
        {
            InitializeComponent();
            this.projectId = id;
            this.Dset = dset;
            this.fieldtestData=data;

        }

        private void add_Click(object sender, RoutedEventArgs e)
        {
            
            string FieldTestName = fieldtestData["Name"].ToString();
            string Type = fieldtestData["Type"].ToString();
            double depthValue = Depth.Value.Value;
            double nValue = N.Value.Value;
            double mValue = M.Value.Value;
            {      
               
                
                System.Data.DataRow newrow = this.Dset.DCPTable.NewRow();
                {
                    newrow["ID"] = projectId;
                    newrow["Type"] = Type;

                    newrow["Fieldtestname"] = FieldTestName;
                    newrow["Depth"] = depthValue;
                    newrow["N"] = nValue;
                    newrow["M"] = mValue;
                }
                this.Dset.DCPTable.Rows.Add(newrow);
               
               // The row just added matches this filter, so Max never sees an empty set. With
               // stored depths 1.0 and 2.5, adding 3.0 sets Depth to 3.0, while adding 1.5 leaves
               // it at 2.5.
               fieldtestData["Depth"] = Dset.DCPTable.Where(x => x.RowState != System.Data.DataRowState.Deleted && x.ID == projectId & x.Fieldtestname == FieldTestName & x.Type == Type).Max(x => x.Depth);

                   // Clearing the selection first makes assigning the same row a real change, so
                   // the list raises a fresh selection.
                   foreach (Window window in System.Windows.Application.Current.Windows)

                {
                    if (window.GetType() == typeof(MainWindow))
                    {
                         (window as MainWindow).dcptestlist.SelectedIndex = -1;
                         (window as MainWindow).dcptestlist.SelectedItem = fieldtestData;
                        
                        
                    }
                }
                  

               
                   
            }
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
