/*
 * Both methods have empty bodies, so the EnsureInitialized calls made by TokenResolver and
 * ProtectionSettingsAttribute have no effect, and ShowMessage ignores its text.
 */
namespace RuntimeBootstrap
{
    class Bootstrapper
    {
        static bool initialized = false;

        internal static void EnsureInitialized()
        {
        }

        internal static void ShowMessage(string txt)
        {
        }
    }
}
