namespace Dalsario.TargetDetectionPlugin.Amplification
{
    using Dalsario.TargetDetectionPlugin.Resources;

    /// <summary>
    /// Texts of the amplification (Cq) rules.
    /// </summary>
    public static class AmplificationResources
    {
        /// <summary>
        /// Gets the text a new target rule's name starts with (followed by its number).
        /// </summary>
        public static string RuleString
        {
            get { return Labels.Wizard_TargetAndAssayRules_TargetRulesTable_Rule; }
        }
    }
}
