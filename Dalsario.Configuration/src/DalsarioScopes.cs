namespace Dalsario.Configuration
{
    /// <summary>
    /// Names of the regions the configuration tabs and dialogs are placed in.
    /// </summary>
    public static class DalsarioScopes
    {
        /// <summary>
        /// The region of the tabs every user may open.
        /// </summary>
        public const string NormalUserDialog = "NormalUserDialog";

        /// <summary>
        /// The region of the dialogs meant for advanced users, such as user management.
        /// </summary>
        public const string AdvancedUserDialog = "AdvancedUserDialog";
    }
}
