namespace Ralsatra.ApplicationFramework.Presentation
{
    /// <summary>
    /// Names of the regions the framework's dialogs are shown in. The shell defines a region for
    /// each of them.
    /// </summary>
    public static class RegionNames
    {
        /// <summary>
        /// The region of the shell that shows the modal dialogs above everything else (the
        /// application's modal dialog region).
        /// </summary>
        public const string RootRegion = "ModalDialogRegion";

        /// <summary>
        /// The region that shows the dialogs of the application; it is the root region, so the
        /// dialogs closed on a new session are the ones counted as open modal dialogs.
        /// </summary>
        public const string LocalDialogRegion = RootRegion;

        /// <summary>
        /// The region that shows the change password dialog.
        /// </summary>
        public const string ChangePasswordDialogRegion = "ChangePasswordDialogRegion";
    }
}
