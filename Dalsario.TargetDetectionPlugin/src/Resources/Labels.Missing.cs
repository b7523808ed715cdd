namespace Dalsario.TargetDetectionPlugin.Resources
{
    /// <summary>
    /// Labels the plug-in's code reads that none of the designer parts of this class declares.
    /// </summary>
    public partial class Labels
    {
        /// <summary>
        ///   Looks up the localized string Ramp (display name of a ramp step).
        /// </summary>
        public static string Ramp
        {
            get { return ResourceManager.GetString("Ramp", _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string Wizard_TargetDetectionImportQdef_lbl (display name of the plate file page).
        /// </summary>
        public static string Wizard_TargetDetectionImportQdef_lbl
        {
            get { return ResourceManager.GetString("Wizard_TargetDetectionImportQdef_lbl", _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string FileView_RunDetailsRelatedSectionName (the name of the
        ///   process log sections of a plate file that describe a run).
        /// </summary>
        public static string FileView_RunDetailsRelatedSectionName
        {
            get { return ResourceManager.GetString("FileView_RunDetailsRelatedSectionName", _resourceCulture); }
        }
    }
}
