/*
 * Holds the Initialize hook that the attribute and resolver constructors call, plus a text-taking
 * Trace hook.
 */
namespace RuntimeSupport
{
	internal class ProtectionRuntime
	{
		private static bool initialized;

		internal static void Initialize()
		{
		}

		internal static void Trace(string txt)
		{
		}
	}
}
