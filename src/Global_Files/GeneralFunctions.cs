using System.Reflection;

namespace Global_Files
{
    public static class GeneralFunctions
    {
        public static string Get_application_version()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Stand-in for the ClickOnce update check that runs before each programming run.
        /// ClickOnce deployment is absent under Mono and there is no deployment server, so it finds
        /// no update and returns.
        /// </summary>
        public static void InstallUpdateSyncWithInfo(bool show_messages)
        {
        }
    }
}
