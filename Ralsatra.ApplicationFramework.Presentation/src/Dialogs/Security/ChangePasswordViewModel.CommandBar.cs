namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    /// <summary>
    /// Whether the change password dialog shows its command bar.
    /// </summary>
    public partial class ChangePasswordViewModel
    {
        /// <summary>
        /// Gets a value indicating whether the command bar (the change password button) is shown:
        /// once a password field has been filled in.
        /// </summary>
        public bool IsCommandBarVisible
        {
            get
            {
                return !string.IsNullOrEmpty(this.OldPassword)
                    || !string.IsNullOrEmpty(this.NewPassword)
                    || !string.IsNullOrEmpty(this.NewPasswordConfirmation);
            }
        }
    }
}
