namespace Dalsario.ExternalInterfaces.Resources
{
    using System.Globalization;
    using System.Resources;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// The labels of the external interfaces (file dialogs of the imports). It reads Labels.resx, embedded as "Dalsario.ExternalInterfaces.Resources.Labels.resources".
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    public class Labels
    {
        private static readonly object InternalSyncObject = new object();

        private static ResourceManager resourceManager;

        /// <summary>
        /// Gets the cached ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                lock (InternalSyncObject)
                {
                    if (resourceManager == null)
                    {
                        resourceManager = new ResourceManager("Dalsario.ExternalInterfaces.Resources.Labels", typeof(Labels).Assembly);
                    }

                    return resourceManager;
                }
            }
        }

        /// <summary>
        /// Gets or sets the culture the texts are looked up for; <c>null</c> for the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Gets the text "Open Rotor-Gene run file".
        /// </summary>
        public static string OpenRotorgeneFileDialog
        {
            get { return ResourceManager.GetString("OpenRotorgeneFileDialog", Culture); }
        }
    }
}
