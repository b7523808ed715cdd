namespace Dalsario.ObjectModel.Plugin
{
    using System;

    /// <summary>
    /// The version of the plug-in interface a plug-in was built against. Only plug-ins whose
    /// interface version equals the host's can take over an analysis.
    /// </summary>
    [Serializable]
    public class PluginInterfaceVersion : RalsatraVersion
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginInterfaceVersion"/> class as 0.0.0.0.
        /// </summary>
        public PluginInterfaceVersion()
        {
        }

        /// <summary>
        /// Reads an interface version written as two to four numbers separated by dots.
        /// </summary>
        /// <param name="text">The version text.</param>
        /// <returns>The interface version.</returns>
        /// <exception cref="FormatException">The text is not such a version.</exception>
        public static new PluginInterfaceVersion Parse(string text)
        {
            var version = new PluginInterfaceVersion();
            version.ReadFrom(text);
            return version;
        }
    }
}
