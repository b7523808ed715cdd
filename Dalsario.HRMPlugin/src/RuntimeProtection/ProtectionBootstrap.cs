/*
 * Every member body is empty, so calls to Initialize and Trace have no effect and initialized is
 * never set.
 */
namespace RuntimeProtection
{
    internal class ProtectionBootstrap
    {
        private static bool initialized;

        static ProtectionBootstrap()
        {
        }

        internal static void Initialize()
        {
        }

        internal static void Trace(string txt)
        {
        }
    }
}
