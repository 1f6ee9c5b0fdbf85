// Stand-in for the MTFO mod's ConfigManager.
namespace MTFO.Managers
{
    public static class ConfigManager
    {
        public static string CustomPath = "Custom";
    }
}
