using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.AnalysisLibrary.Resources
{
    /// <summary>
    /// This class holds values for AnalysisLibrary projects constant values.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("Constants: not required to unit test constants properties", ApprovedBy = "John Doe", ApprovedOn = "2017-09-06")]
    public static class ConstantValues
    {
        #region Properties

        /// <summary>Gets the CqFormatPattern value from resources file</summary>
        /// <value>The CqFormatPattern value</value>
        public static string CqFormatPattern
        {
            get
            {
                // The Cq display pattern comes from localized resources, so it can differ per
                // culture.
                return Strings.Analysis_CqFormatPattern;
            }
        }

        /// <summary>Gets the CqStartCycleDecimalDigits value</summary>
        /// <value>The CqStartCycleDecimalDigits value</value>
        public static int CqStartCycleDecimalDigits
        {
            get
            {
                // Start cycles are shown with one decimal place.
                return 1;
            }
        }

        /// <summary>Gets the CqThresholdDecimalDigits value</summary>
        /// <value>The CqThresholdDecimalDigits value</value>
        public static int CqThresholdDecimalDigits
        {
            get
            {
                // Cq thresholds are shown with four decimal places.
                return 4;
            }
        }

        /// <summary>Gets the EmptySymbol value from resources file</summary>
        /// <value>The EmptySymbol value</value>
        public static string EmptySymbol
        {
            get
            {
                return Strings.Analysis_EmptySymbol;
            }
        }

        /// <summary>Gets the MeltPeakThresholdDecimalDigits value</summary>
        /// <value>The MeltPeakThresholdDecimalDigits value</value>
        public static int MeltPeakThresholdDecimalDigits
        {
            get
            {
                return 4;
            }
        }

        /// <summary>Gets the MeltTemperatureThresholdDecimalDigits value</summary>
        /// <value>The MeltTemperatureThresholdDecimalDigits value</value>
        public static int MeltTemperatureThresholdDecimalDigits
        {
            get
            {
                return 1;
            }
        }

        /// <summary>Gets the NegativeSign value from resources file</summary>
        /// <value>The NegativeSign value</value>
        public static string NegativeSign
        {
            get
            {
                return Strings.Analysis_NegativeSign;
            }
        }

        /// <summary>Gets the threshold epsilon</summary>
        /// <value>
        ///   The threshold epsilon.
        /// </value>
        public static double ThresholdEpsilon
        {
            get
            {
                // Threshold values closer than 0.001 are treated as equal by code that uses this
                // tolerance.
                return 0.001;
            }
        }

        /// <summary>
        /// Gets the horizontal/vertical threshold line format.
        /// </summary>
        /// <value>The horizontal / vertical threshold line format.</value>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "MB: Name is intended")]
        public static string ThresholdLineFormat
        {
            get
            {
                // This property reads a resource constant; GetThresholdLineFormat builds a format
                // from a digit count instead.
                return Constants.Analysis_ThresholdLineFormat;
            }
        }

        #endregion

        /// <summary>
        /// Composes a format string for thresholds
        /// </summary>
        /// <param name="decimalDigits"></param>
        /// <returns></returns>
        public static string GetThresholdLineFormat(int decimalDigits)
        {
            // One optional-digit placeholder per decimal digit. Example: 4 gives "F (####)"; 0
            // gives "F ()"; a negative count throws ArgumentOutOfRangeException.
            string numbers = new string('#', decimalDigits);
            return "F (" + numbers + ")";
        }
    }
}
