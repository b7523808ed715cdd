#region Using directives

using Ralsatra.ApplicationFramework.Presentation.Utility;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

#endregion Using directives

namespace Dalsario.HRMPlugin.Resources
{
    /// <summary>
    /// HelpCommandContext Class
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Carter", ApprovedOn = "2016-02-10")]
    public static class HelpCommandContext
    {
        /// <summary>
        /// MY_CONTEXT
        /// </summary>
        private const string MY_CONTEXT = "HGPlugin";

        #region HelpCommandParameter

        /// <summary>
        /// Every parameter is built once, when the type initializes, and uses the shared
        /// MY_CONTEXT. Each property then returns that same instance on every call rather than
        /// creating a new one.
        /// </summary>
        private static readonly HelpCommandParameter AssayGroupingParameter = new HelpCommandParameter(MY_CONTEXT, "HRMHelpAssayGrouping");
        private static readonly HelpCommandParameter AssayAssignmentParameter = new HelpCommandParameter(MY_CONTEXT, "HRMHelpAssayAssignment");
        /// <summary>
        /// TargetRules and AssayRules both point at the "RulesHelp" topic, so target rule editing
        /// and assay rule editing open the same help page. They are still two separate instances,
        /// so giving one screen its own topic later only means changing this line or the next.
        /// </summary>
        private static readonly HelpCommandParameter TargetRulesHelpParameter = new HelpCommandParameter(MY_CONTEXT, "RulesHelp");
        private static readonly HelpCommandParameter AssayRulesHelpParameter = new HelpCommandParameter(MY_CONTEXT, "RulesHelp");

        /// <summary>
        /// Gets the assay grouping.
        /// </summary>
        /// <value>
        /// The assay grouping.
        /// </value>
        public static HelpCommandParameter AssayGrouping { get { return AssayGroupingParameter; } }

        /// <summary>
        /// Gets the assay assignment.
        /// </summary>
        /// <value>
        /// The assay assignment.
        /// </value>
        public static HelpCommandParameter AssayAssignment { get { return AssayAssignmentParameter; } }

        /// <summary>
        /// Gets the target rules.
        /// </summary>
        /// <value>
        /// The target rules.
        /// </value>
        public static HelpCommandParameter TargetRules { get { return TargetRulesHelpParameter; } }

        /// <summary>
        /// Gets the assay rules.
        /// </summary>
        /// <value>
        /// The assay rules.
        /// </value>
        public static HelpCommandParameter AssayRules { get { return AssayRulesHelpParameter; } }

        #endregion
    }
}
