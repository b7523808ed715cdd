namespace Dalsario.Controls.Resources {
    using System.Diagnostics.CodeAnalysis;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// This class defines constant values.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("Constants: not required to unit test constants properties", ApprovedBy = "Jane Doe", ApprovedOn = "2017-09-06")]
    public static class ConstantValues {
        /// <summary>
        /// The default repetition of a cycling step.
        /// </summary>
        public static int DefaultCyclingRepetitionCount { get { return 40; } }

        /// <summary>
        /// The default duration of a cycling step in seconds.
        /// </summary>
        public static int DefaultCyclingStepDuration { get { return 20; } }

        /// <summary>
        /// The default temperature in celsius for cycling step 1.
        /// </summary>
        public static double DefaultCyclingStepTemperature1 { get { return 95; } }

        /// <summary>
        /// The default temperature in celsius for cycling step 2.
        /// </summary>
        public static double DefaultCyclingStepTemperature2 { get { return 60; } }

        /// <summary>
        /// The default temperature in celsius for cycling step 3.
        /// </summary>
        public static double DefaultCyclingStepTemperature3 { get { return 72; } }

        /// <summary>
        /// The default end temperature in celsius for a HR Hybrid curve.
        /// </summary>
        public static double DefaultEndTemperatureHRHybrid { get { return 65; } }

        /// <summary>
        /// The default end temperature in celsius for a HRM curve.
        /// </summary>
        public static double DefaultEndTemperatureHRM { get { return 95; } }

        /// <summary>
        /// The default end temperature in celsius for a Hybrid curve.
        /// </summary>
        public static double DefaultEndTemperatureHybrid { get { return 72; } }

        /// <summary>
        /// The default end temperature in celsius for a Melt curve.
        /// </summary>
        public static double DefaultEndTemperatureMelt { get { return 95; } }

        /// <summary>
        /// The default hold duration in seconds.
        /// </summary>
        public static int DefaultHoldDuration { get { return 300; } }

        /// <summary>
        /// The default temperature like hold duration for a HR Hybrid curve in seconds.
        /// </summary>
        public static int DefaultHoldForHRHybrid { get { return 2; } }

        /// <summary>
        /// The default temperature like hold duration for a HRM curve in seconds.
        /// </summary>
        public static int DefaultHoldForHRM { get { return 2; } }

        /// <summary>
        /// The default temperature like hold duration for a Hybrid curve in seconds.
        /// </summary>
        public static int DefaultHoldForHybrid { get { return 5; } }

        /// <summary>
        /// The default temperature like hold duration for a Melt curve in seconds.
        /// </summary>
        public static int DefaultHoldForMelt { get { return 5; } }

        /// <summary>
        /// The default hold temperature in celsius.
        /// </summary>
        public static double DefaultHoldTemperature { get { return 95; } }

        /// <summary>
        /// The default long range duration delta.
        /// </summary>
        public static double DefaultLongRangeDurationDelta { get { return 1; } }

        /// <summary>
        /// The default long range repetition count.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "JD: Name is intended")]
        public static int DefaultLongRangeRepetitionCount { get { return 5; } }

        /// <summary>
        /// The default start temperature in celsius for a HR Hybrid curve.
        /// </summary>
        public static double DefaultStartTemperatureHRHybrid { get { return 95; } }

        /// <summary>
        /// The default start temperature in celsius for a HRM curve.
        /// </summary>
        public static double DefaultStartTemperatureHRM { get { return 65; } }

        /// <summary>
        /// The default start temperature in celsius for a Hybrid curve.
        /// </summary>
        public static double DefaultStartTemperatureHybrid { get { return 95; } }

        /// <summary>
        /// The default start temperature in celsius for a Melt curve.
        /// </summary>
        public static double DefaultStartTemperatureMelt { get { return 72; } }

        /// <summary>
        /// The default temperature delta for a HR Hybrid curve.
        /// </summary>
        public static double DefaultTemperatureDeltaHRHybrid { get { return 0.1; } }

        /// <summary>
        /// The default temperature delta for a HRM curve.
        /// </summary>
        public static double DefaultTemperatureDeltaHRM { get { return 0.1; } }

        /// <summary>
        /// The default temperature delta for a Hybrid curve.
        /// </summary>
        public static double DefaultTemperatureDeltaHybrid { get { return 1; } }

        /// <summary>
        /// The default temperature delta for a Melt curve.
        /// </summary>
        public static double DefaultTemperatureDeltaMelt { get { return 1; } }

        /// <summary>
        /// The default touchdown repetition count.
        /// </summary>
        public static int DefaultTouchdownRepetitionCount { get { return 5; } }

        /// <summary>
        /// The default touchdown temperature delta.
        /// </summary>
        public static double DefaultTouchdownTemperatureDelta { get { return 1; } }

        /// <summary>
        /// The default duration format.
        /// </summary>
        public static string DurationFormat { get { return "hh:mm:ss"; } }

        /// <summary>
        /// The default start temperature for a Run Profile.
        /// </summary>
        public static int RunProfileStartTemperature { get { return 35; } }

        /// <summary>
        /// The default seconds input format.
        /// </summary>
        public static string SecondsInputFormat { get { return "{0:n0}"; } }

        /// <summary>
        /// The temperature input format that will be used by all fieldstrings.
        /// </summary>
        /// <value>
        /// The temperature input format.
        /// </value>
        public static string TemperatureInputFormat { get { return "{0:n1}"; } }
    }
}
