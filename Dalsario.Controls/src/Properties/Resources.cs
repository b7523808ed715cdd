namespace Dalsario.Controls.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Display names of the run phase view models, read from Resources.resx beside this class
    /// (embedded as Dalsario.Controls.Properties.Resources.resources).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The resource manager of this class.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// Gets the resource manager of this class.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Dalsario.Controls.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceManager;
            }
        }

        /// <summary>
        /// Gets or sets the culture of the lookups (null: the current UI culture).
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>Gets the display name of the melt ramp.</summary>
        internal static string MeltPhase
        {
            get { return ResourceManager.GetString("MeltPhase", Culture); }
        }

        /// <summary>Gets the display name of the HRM ramp.</summary>
        internal static string HRMPhase
        {
            get { return ResourceManager.GetString("HRMPhase", Culture); }
        }

        /// <summary>Gets the display name of the hybridization ramp.</summary>
        internal static string HybridPhase
        {
            get { return ResourceManager.GetString("HybridPhase", Culture); }
        }

        /// <summary>Gets the display name of the HRM hybridization ramp.</summary>
        internal static string HRHybridPhase
        {
            get { return ResourceManager.GetString("HRHybridPhase", Culture); }
        }

        /// <summary>Gets the display name of a melt-type phase (pre-melt step and ramp).</summary>
        internal static string MeltHybPhase
        {
            get { return ResourceManager.GetString("MeltHybPhase", Culture); }
        }

        /// <summary>Gets the display name of the run phase tool box.</summary>
        internal static string RunPhaseToolBox
        {
            get { return ResourceManager.GetString("RunPhaseToolBox", Culture); }
        }

        /// <summary>Gets the display name of the touchdown dialog.</summary>
        internal static string Touchdown
        {
            get { return ResourceManager.GetString("Touchdown", Culture); }
        }
    }
}
