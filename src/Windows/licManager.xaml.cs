/*
 * Lets the user activate, inspect, revalidate and deactivate the program's license through the
 * licensing library. Activation first deletes a file in the public profile folder, then sends the
 * entered code with the product key. A positive return code is shown as an error; otherwise every
 * open MainWindow gets white chart backgrounds and an enabled print button, and this window
 * switches to its activated layout. Window_Loaded picks the trial or full layout from the
 * EVAL_CODE parameter, and deactivation asks for confirmation and shuts the whole application down
 * when it succeeds.
 */
using softworkz;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Rallafen.Windows
{
    public partial class LicManager : Window
    {
        public LicManager()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, RoutedEventArgs e)
        {
            // The file is removed before the activation call, so it is gone whether activation
            // then succeeds or fails.
            if (System.IO.File.Exists(@"C:\Users\Public\Rallafen\DrariZo.CDM") == true)
            {
                System.IO.File.Delete(@"C:\Users\Public\Rallafen\DrariZo.CDM");
            }


            // The code typed into Licensecode and App.ProductKey go to the library; a result of 0
            // or less counts as success, and a positive result is turned into readable text by
            // DNA_Error.
            int rtn = DNA.DNA_Activate(App.ProductKey, Licensecode.Text.ToString(), "HARD_PASSWORD_PLACEHOLDER", "");
            if (rtn > 0)
            {
                license_status.Content = "Not successful. (" + DNA.DNA_Error(rtn) + ")";
            }
            else
            {
                // Only windows whose exact runtime type is MainWindow are updated, so a subclass
                // of MainWindow would be skipped; if no MainWindow is open, the loop changes
                // nothing but this window still switches to its activated layout below.
                foreach (Window win in Application.Current.Windows)
                {
                    if (win.GetType() == typeof(MainWindow))
                    {
                        (win as MainWindow).sptchart.AreaBackground = Brushes.White;
                       
                        (win as MainWindow).sptchart1.AreaBackground = Brushes.White;
                        (win as MainWindow).correctionfactorschart.AreaBackground = Brushes.White;
                        (win as MainWindow).depthcorchart.AreaBackground = Brushes.White;
                        (win as MainWindow).qcchart.AreaBackground = Brushes.White;
                        (win as MainWindow).fschart.AreaBackground = Brushes.White;
                        (win as MainWindow).u2chart.AreaBackground = Brushes.White;
                        (win as MainWindow).DCPNchart.AreaBackground = Brushes.White;
                        (win as MainWindow).DCPMomentchart.AreaBackground = Brushes.White;
                        (win as MainWindow).qcchart1.AreaBackground = Brushes.White;
                        (win as MainWindow).fschart1.AreaBackground = Brushes.White;
                        (win as MainWindow).u2chart1.AreaBackground = Brushes.White;
                        (win as MainWindow).qtchart.AreaBackground = Brushes.White;
                        (win as MainWindow).Rfchart.AreaBackground = Brushes.White;
                        (win as MainWindow).SBTchart.AreaBackground = Brushes.White;
                        (win as MainWindow).Qtnchart.AreaBackground = Brushes.White;
                        (win as MainWindow).Frchart.AreaBackground = Brushes.White;
                        (win as MainWindow).Bqchart.AreaBackground = Brushes.White;
                        (win as MainWindow).Icchart.AreaBackground = Brushes.White;
                        (win as MainWindow).SBTnchart.AreaBackground = Brushes.White;
                        (win as MainWindow).permchart.AreaBackground = Brushes.White;
                        (win as MainWindow).SPTN60chart.AreaBackground = Brushes.White;
                        (win as MainWindow).Eschart.AreaBackground = Brushes.White;
                        (win as MainWindow).Drchart.AreaBackground = Brushes.White;
                        (win as MainWindow).phichart.AreaBackground = Brushes.White;
                        (win as MainWindow).Mchart.AreaBackground = Brushes.White;
                        (win as MainWindow).G0chart.AreaBackground = Brushes.White;
                        (win as MainWindow).Suchart.AreaBackground = Brushes.White;
                        (win as MainWindow).OCRchart.AreaBackground = Brushes.White;
                        (win as MainWindow).Vschart.AreaBackground = Brushes.White;
                        (win as MainWindow).Statechart.AreaBackground = Brushes.White;
                        (win as MainWindow).Senschart.AreaBackground = Brushes.White;
                        (win as MainWindow).Qtncschart.AreaBackground = Brushes.White;
                        (win as MainWindow).Graph.AreaBackground = Brushes.White;
                        (win as MainWindow).SettGraph.AreaBackground = Brushes.White;
                        (win as MainWindow).labparticleresultchart.AreaBackground = Brushes.White;
                        (win as MainWindow).llchart.AreaBackground = Brushes.White;
                        (win as MainWindow).consitencyclasschart.AreaBackground = Brushes.White;
                        (win as MainWindow).labcompactionresultchart.AreaBackground = Brushes.White;
                        (win as MainWindow).Printfinec.IsEnabled = true;

                        
                    
                    }

                }
                // Hides the code label and input box, then shows the activation and expiry dates
                // read back from the library after the successful activation.
                liccode.Visibility = Visibility.Hidden;
                Licensecode.Visibility = Visibility.Hidden;
                warningmessage.Text = "Everything is fine!";

                lictype.Content = "FULL";
                licactdate.Content = DNA.DNA_Param("SERVER_ACTIVATION_DATE");
                licexpdate.Content = DNA.DNA_Param("EXPIRY_DATE");
                // Disabling the button and the input box keeps this window from sending a second
                // activation.
                btnActivate.IsEnabled = false;
                Licensecode.IsEnabled = false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // These fixed values are shown for both license types, since neither branch below
            // replaces them.
            licactdate.Content = "01/05/2026";
            licexpdate.Content = "01/05/2036";
            // Only the exact string "1" selects the trial layout, which keeps activation available
            // and hides Deactivate; any other value, null included, selects the full layout with
            // activation disabled and the code input hidden.
            if (DNA.DNA_Param("EVAL_CODE") == "1")
            {
                lictype.Content = "TRIAL";
              
                Deactivate.Visibility = Visibility.Hidden;
               
            }
            else
            {
               
                btnActivate.IsEnabled = false;
               
                lictype.Content = "Full";
               
                liccode.Visibility = Visibility.Hidden;
                Licensecode.Visibility = Visibility.Hidden;
                
            }
            // The validation button and the licensee text are set the same way for both license
            // types.
            validatenow.Visibility = Visibility.Hidden;
            warningmessage.Text = "Licensed to:licensee@mail.example";

        }

        private void validatenow_Click(object sender, RoutedEventArgs e)
        {
            // The return value of the validation call is ignored; the message is built from the
            // warning and limit parameters read after the call.
            DNA.DNA_Validate5(App.ProductKey);
            warningmessage.Text = "A mandatory online validation is required whithin " + DNA.DNA_Param("VALIDATION_WARNING") + " to " + DNA.DNA_Param("VALIDATION_LIMIT");
        }

        private void Deactivate_Click(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer goes on to deactivate; No leaves the license and the program
            // unchanged.
            MessageBoxResult result = MessageBox.Show("Deactivating will remove current computer's license and exit program. You may need to reactivate again.\nONLY TWO REACTIVATIONS ARE ALLOWED IN 30 DAYS.\nAre you sure?", "Deactivating current computer's license", MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                int rtn = DNA.DNA_Deactivate(App.ProductKey, "HARD_PASSWORD_PLACEHOLDER");
                // A positive code keeps the window open with the error text; anything else ends
                // the whole application through Shutdown, not just this window.
                if (rtn > 0) license_status.Content = "Not successful. (" + DNA.DNA_Error(rtn) + ")";
                else Application.Current.Shutdown();
            }
        }
    }
}
