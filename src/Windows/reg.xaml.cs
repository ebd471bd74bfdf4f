/*
 * Registration window that lets the user either activate with a license code or start an
 * evaluation. Both paths call the licensing library with App.ProductKey and show a positive return
 * code as an error. On success they create and show a new MainWindow, make it the application's
 * main window, then close every open window whose title is not "DrariZo".
 */
using System.Windows;

namespace Rallafen.Windows
{
    /// <summary>
    /// Interaction logic for reg.xaml
    /// </summary>
    public partial class reg : Window
    {
        public reg()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, RoutedEventArgs e)
        {

            // As in the license manager, the file is deleted before activation is attempted, even
            // if activation then fails.
            if (System.IO.File.Exists(@"C:\Users\Public\Rallafen\DrariZo.CDM") == true)
            {
                System.IO.File.Delete(@"C:\Users\Public\Rallafen\DrariZo.CDM");
            }


            int rtn = softworkz.DNA.DNA_Activate(App.ProductKey, Licensecode.Text.ToString(), "HARD_PASSWORD_PLACEHOLDER", "");
            if (rtn > 0) license_status.Content = "Not successful. (" + softworkz.DNA.DNA_Error(rtn) + ")";
            else
            {
                Window Mw = new MainWindow();
                Application.Current.MainWindow = Mw;
                Mw.Show();
                foreach (Window win in Application.Current.Windows)
                    if (win.Title != "DrariZo")
                        win.Close();
            }
        }

        private void btnEvaluation_Click(object sender, RoutedEventArgs e)
        {
            // Starts an evaluation from the product key alone, with no license code from the user.
            int rtn = softworkz.DNA.DNA_EvaluateNow(App.ProductKey);
            if (rtn > 0) license_status.Content = "Not successful. (" + softworkz.DNA.DNA_Error(rtn) + ")";
            else
            {
                Window Mw = new MainWindow();
                Application.Current.MainWindow = Mw;
                Mw.Show();
                foreach (Window win in Application.Current.Windows)
                    if (win.Title != "DrariZo")
                        win.Close();
            }
        }

        private void website_Click(object sender, RoutedEventArgs e)
        {
            // UseShellExecute set to true makes the shell open the address with the default
            // handler instead of treating it as an executable to launch.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://vendor.example/products/") { UseShellExecute = true });
        }
    }
}
