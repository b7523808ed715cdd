/*
 * Extends the login view-model contract with a read-write flag that records whether the password
 * has been changed.
 */
using System.ComponentModel.DataAnnotations;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    public interface IUnlockSessionDialogViewModel : ILoginViewModelBase
    {
        #region Properties

        bool PasswordChanged { get; set; }

        #endregion
    }
}
