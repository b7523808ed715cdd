/*
 * Exposes five fixed help-topic parameters for the plugin's panels and dialogs, each pairing one
 * shared help namespace with a topic identifier. The static constructor builds all of them once,
 * and the properties only return those instances, so every caller gets the same object.
 */
namespace Dalsario.GeneExpressionPlugin.Resources
{
    using Ralsatra.ApplicationFramework.Presentation.Utility;

    public static class HelpCommandContext
    {
        /// <summary>
        /// Every parameter uses this namespace, so changing it moves all five topics at once.
        /// </summary>
        private const string HelpNamespace = "TDPlugin";

        private static readonly HelpCommandParameter assayGrouping;

        private static readonly HelpCommandParameter assayAssignment;

        private static readonly HelpCommandParameter targetRules;

        private static readonly HelpCommandParameter assayRules;

        private static readonly HelpCommandParameter crosstalkSettingsHelp;

        public static HelpCommandParameter AssayGrouping
        {
            get { return assayGrouping; }
        }

        public static HelpCommandParameter AssayAssignment
        {
            get { return assayAssignment; }
        }

        public static HelpCommandParameter TargetRules
        {
            get { return targetRules; }
        }

        public static HelpCommandParameter AssayRules
        {
            get { return assayRules; }
        }

        public static HelpCommandParameter CrosstalkSettingsHelp
        {
            get { return crosstalkSettingsHelp; }
        }

        /// <summary>
        /// Runs once, before any property is first read, and is the only place the readonly fields
        /// can be assigned.
        /// </summary>
        static HelpCommandContext()
        {
            assayGrouping = new HelpCommandParameter(HelpNamespace, "Dalsario.GeneExpressionPlugin.Panel.DataGridSortOrdersPanelUserDoc");
            assayAssignment = new HelpCommandParameter(HelpNamespace, "Dalsario.GeneExpressionPlugin.Panel.DataGridTargetGroupsPanelUserDoc");
            targetRules = new HelpCommandParameter(HelpNamespace, "Dalsario.GeneExpressionPlugin.Panel.TargetRulesViewUserDoc");
            // Uses the same topic identifier as targetRules, so both properties open the same help
            // page.
            assayRules = new HelpCommandParameter(HelpNamespace, "Dalsario.GeneExpressionPlugin.Panel.TargetRulesViewUserDoc");
            crosstalkSettingsHelp = new HelpCommandParameter(HelpNamespace, "Dalsario.GeneExpressionPlugin.Dialog.CalibratorDialogUserDoc");
        }
    }
}
