// Stand-in for Stimulsoft.Base.StiLicense: the key set in App() is kept and unlocks nothing.
namespace Stimulsoft.Base
{
    public static class StiLicense
    {
        public static string Key { get; set; }
    }
}
