// Stand-in for the softworkz DNA licence server client (static class softworkz.DNA).
// It always refuses: every call that asks for a licence returns an error code above 0, and
// DNA_Param gives nothing that reads as licensed (evaluation mode, no dates).
namespace softworkz
{
    public static class DNA
    {
        const int NoLicenceServer = 1;

        public static int DNA_Activate(string productKey, string code, string password, string extra)
        {
            return NoLicenceServer;
        }

        public static int DNA_EvaluateNow(string productKey)
        {
            return NoLicenceServer;
        }

        public static int DNA_Deactivate(string productKey, string password)
        {
            return NoLicenceServer;
        }

        public static int DNA_Validate5(string productKey)
        {
            return NoLicenceServer;
        }

        public static string DNA_Param(string name)
        {
            if (name == "EVAL_CODE") return "1";
            return "";
        }

        public static string DNA_Error(int code)
        {
            if (code == NoLicenceServer) return "no licence server is available; the licence was refused";
            return "error " + code;
        }
    }
}
