// Stand-in for Spire.License.LicenseProvider: the key calls in App() do nothing.
namespace Spire.License
{
    public static class LicenseProvider
    {
        public static void SetLicenseFileName(string fileName)
        {
        }

        public static void LoadLicense()
        {
        }
    }
}
