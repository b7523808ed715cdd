namespace Dalsario.Process.Resources
{
    using Dalsario.ExternalInterfaces.Services;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Constant values of the experiment process: limits of the experiment tabs and analyses, the
    /// instrument's timing used for the run time estimates, the names of the experiment file
    /// layout and the file extensions.
    /// </summary>
    public static class ConstantValues
    {
        /// <summary>The XPath (from the root) of the element identifying the application that wrote an experiment file.</summary>
        public const string ApplicationIdentificationXPath = ExperimentFileLayout.IdentificationElementName;

        /// <summary>The attribute of the identification element holding the application's version.</summary>
        public const string ApplicationVersionAttributeXName = ExperimentFileLayout.ApplicationVersionAttributeName;

        /// <summary>The element of an experiment file with information on its writer.</summary>
        public const string DeveloperXName = ExperimentFileLayout.DeveloperElementName;

        /// <summary>The element below <see cref="DeveloperXName"/> holding the debug flags.</summary>
        public const string DebugElementName = ExperimentFileLayout.DebugElementName;

        /// <summary>The attribute of the debug element marking a template signed by Ralsatra.</summary>
        public const string SignedXName = ExperimentFileLayout.SignedAttributeName;

        /// <summary>The value of a set flag in an experiment file.</summary>
        public const string TrueValue = ExperimentFileLayout.TrueValue;

        /// <summary>The extension of template files.</summary>
        public const string TemplateFileExtension = ".ret";

        /// <summary>The culture the international text of the audit trail messages is written in.</summary>
        public const string DefaultCultureInfo = "en-US";

        /// <summary>The speed the cycler heats and cools its chamber with, in °C per second.</summary>
        public const double InstrumentHeatingCoolingSpeed = 2.5;

        /// <summary>The time one acquisition takes, in seconds.</summary>
        public const double InstrumentAcquisitionTime = 5;

        /// <summary>The time the cycler conditions the samples before a melt, in seconds.</summary>
        public const int PremeltConditionTime = 90;

        /// <summary>Temperature differences below this value count as none, in °C.</summary>
        public const double TemperatureDeltaPrecision = 0.001;

        /// <summary>The number of analyses an experiment can hold at most.</summary>
        public const int MaximumNumberOfAnalyses = 10;

        /// <summary>The width of an experiment tab's header at most, in pixels.</summary>
        public const int MaximumTabHeaderWidth = 200;

        /// <summary>The number of experiments open at the same time at most.</summary>
        public const int MaximumNumberOfOpenedExperiments = 10;

        /// <summary>The value the number format settings are shown with.</summary>
        public const double FloatingNumberFormatExampleValue = 1234.56789;

        /// <summary>The number of decimal places offered at least.</summary>
        public const int MinNumberOfDecimalPlaces = 0;

        /// <summary>The number of decimal places offered at most.</summary>
        public const int MaxNumberOfDecimalPlaces = 6;

        /// <summary>The time between two autosaves of an experiment with changes, in seconds.</summary>
        public const int AutoSaveIntervalInSeconds = 60;

        /// <summary>The gain method of new melt acquisitions.</summary>
        public const GainMethod DefaultGainMethod = GainMethod.AutoGain;

        /// <summary>The fluorescence the automatic gain of a melt aims at, at most.</summary>
        public const double MeltGainSettingsDefaultMaxFluorescence = 70;

        /// <summary>The number of tubes of a run when the carrier is unknown (the 72-well rotor).</summary>
        public const int DefaultNumberOfTubes = 72;
    }
}
