using System;
using Ralsatra.ApplicationFramework.Presentation.Utility;

namespace Dalsario.TargetDetectionPlugin.Resources
{
    /// <summary>
    ///     This class contains predefined help command context for this plugin.
    /// </summary>
    public static class HelpCommandContext
    {
        private static readonly HelpCommandParameter _assayGrouping;
        private static readonly HelpCommandParameter _assayAssignment;
        private static readonly HelpCommandParameter _targetRules;
        private static readonly HelpCommandParameter _assayRules;
        private static readonly HelpCommandParameter _crosstalkSettings;

        private const String PluginHelpName = "TDPlugin";

        /// <summary>
        /// Gets the PCR help context for Assay Grouping View.
        /// </summary>
        /// <value>
        /// The PCR help parameter.
        /// </value>
        public static HelpCommandParameter AssayGrouping
        {
            get
            {
                return _assayGrouping;
            }
        }



        /// <summary>
        /// Gets the PCR help context for Assay Assignment Screen.
        /// </summary>
        /// <value>
        /// The PCR help parameter.
        /// </value>
        public static HelpCommandParameter AssayAssignment
        {
            get
            {
                return _assayAssignment;
            }
        }

        /// <summary>
        /// Gets the PCR help context for Target Rules View.
        /// </summary>
        /// <value>
        /// The PCR help parameter.
        /// </value>
        public static HelpCommandParameter TargetRules
        {
            get
            {
                return _targetRules;
            }
        }


        /// <summary>
        /// Gets the open rules help context for assay rules View.
        /// </summary>
        /// <value>
        /// The open rules help parameter.
        /// </value>
        public static HelpCommandParameter AssayRules
        {
            get
            {
                return _assayRules;
            }
        }

        /// <summary>
        ///  Gets the open rules help context for Crosstalk Settings View.
        /// </summary>
        public static HelpCommandParameter CrosstalkSettingsHelp
        {
            get { return _crosstalkSettings; }
        }
        /// <summary>
        /// Initializes the <see cref="HelpCommandContext"/> class.
        /// </summary>
        static HelpCommandContext()
        {
            _assayGrouping = new HelpCommandParameter(PluginHelpName, "Dalsario2_0_ug_Software_Analyzing_data" + "." + "htm");
            _assayAssignment = new HelpCommandParameter(PluginHelpName, "Dalsario2_0_ug_Software_Analyzing_data" + "." + "htm" + "#" + "1" + "." + "Software" + "_" + "Configuring" + "_" + "FRET_" + "Analysis" + "_" + "Parameters" + "." + "htm" + "#" + "1" + "." + "18.Software" + "_" + "Assay" + "_" + "Analysis" + "_" + "Parameters" + "." + "htm");
            _targetRules = new HelpCommandParameter(PluginHelpName, "Dalsario2_0_ug_Software_Analyzing_data" + "." + "htm" + "#" + "1" + "." + "Software" + "_" + "Configuring" + "_" + "Analysis" + "_" + "Parameters" + "." + "htm" + "#" + "1" + "." + "21.Software" + "_" + "Configuring" + "_" + "target" + "_" + "analysis" + "_" + "parameters" + "." + "htm");
            _assayRules = new HelpCommandParameter(PluginHelpName, "Dalsario2_0_ug_Software_Analyzing_data" + "." + "htm" + "#" + "1" + "." + "Software" + "_" + "Configuring" + "_" + "FRET_" + "Analysis" + "_" + "Parameters" + "." + "htm" + "#" + "1" + "." + "19.Software" + "_" + "Configuring" + "_" + "assay" + "_" + "analysis" + "_" + "rules" + "." + "htm");
            _crosstalkSettings = new HelpCommandParameter(PluginHelpName, "Dalsario2_0_ug_Software_Analyzing_data" + "." + "htm" + "#" + "1" + "." + "Software" + "_" + "Configuring" + "_" + "FRET_" + "Analysis" + "_" + "Parameters" + "." + "htm" + "#" + "1" + "." + "23.Software" + "_" + "Configuring" + "_" + "crosstalk" + "_" + "settings" + "." + "htm");
        }
    }
}
