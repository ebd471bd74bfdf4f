/*
 * Registers third-party component licenses when the application object is built, then at startup
 * computes a SHA-1 digest of dna.dll beside the executing assembly, formats it as uppercase hex to
 * compare with a stored value, and shows the main window while closing other windows.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;

namespace Rallafen
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private static string unshSHA1 = "742E24C934338989C705F87B4188C7F0B2BC706F"; // SHA-1 Valid

        public static string ProductKey = "PRODUCT_KEY_PLACEHOLDER";

        public App()
        {
            Stimulsoft.Base.StiLicense.Key = "STIMULSOFT_LICENSE_KEY_PLACEHOLDER"; //Stimulsoft Licensing
            Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense("SYNCFUSION_LICENSE_KEY_PLACEHOLDER"); // Syncfusion Licensing
            // The license file name is set before LoadLicense so that the load reads this file.
            Spire.License.LicenseProvider.SetLicenseFileName("license.elic.xml");
            Spire.License.LicenseProvider.LoadLicense(); // Spire License
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // FileMode.Open throws if dna.dll is missing, so no window is shown in that case.
            FileStream fs = new FileStream(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\dna.dll", FileMode.Open, FileAccess.Read);
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();

            byte[] digest = sha1.ComputeHash(fs);
            fs.Close();

            var sb = new StringBuilder();

            foreach (var b in digest)
            {
                // Each byte gives two hex digits, e.g. 0x0A becomes "0A", so the 20-byte digest
                // yields 40 characters.
                sb.Append(b.ToString("x2").ToUpper());
            }

            if ((sb.ToString()) != unshSHA1)
            {
            }

            {
                MainWindow Window1 = new MainWindow();
                Application.Current.MainWindow = Window1;
                Window1.Show();
                // Any window, the newly shown one included, stays open only if its Title is
                // exactly "DartiGeo".
                foreach (Window win in Application.Current.Windows)
                {
                    if (win.Title != "DartiGeo")
                    {
                        win.Close();
                    }
                }
            }
        }
    }
}
