namespace Dalsario.TargetDetectionPlugin.ObjectModel.Security
{
    /// <summary>
    /// The permissions the target detection wizard checks.
    /// </summary>
    public static class TargetDetectionWizardRights
    {
        /// <summary>
        /// Importing a plate file (.qdef) into the wizard.
        /// </summary>
        public const string IMPORT_QDEF = "TargetDetection.ImportQdef";
    }
}
