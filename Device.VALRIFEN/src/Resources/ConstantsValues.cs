using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Resources
{
    /// <summary>
    /// This class is used to save all  constants values.
    /// </summary>
    public static class ConstantsValues
    {
        /// <summary>
        /// Gets Type of Thermal model.
        /// </summary>
        public static string ThermalType
        {
            // These getters return fixed literals on every call, so changing one changes it for
            // every caller in the application.
            get { return "A"; }
        }

        /// <summary>
        /// Gets the transition value.
        /// </summary>
        public static string Transition
        {
            get { return "transition"; }
        }

        /// <summary>
        /// Gets thermal oil name.
        /// </summary>
        public static string Oil
        {
            get { return "60"; }
        }

        /// <summary>
        /// Gets the volume name.
        /// </summary>
        public static string Volume
        {
            get { return "Small"; }
        }

        public static FirmwareVersion T3MinFirmwareVersion
        {
            get
            {
                // A new instance is returned on every read, so a caller that changes its fields
                // does not alter the minimum seen by other callers. Here the minimum is 2.6.75.
                return new FirmwareVersion
                           {
                               Major = 2,
                               Minor = 6,
                               Build = 75
                           };
            }
        }
    }
}
