/*
 * Declares the view model contract for application settings: a nullable password renewal interval
 * and the selected password policy.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.MitavikAuth.Model;

namespace Dalsario.Configuration.Dialogs.ApplicationSettings
{
  public interface IApplicationSettingsViewModel : IViewModel
  {
    int? PasswordRenewalInterval { get; set; }

    PasswordPolicyType PasswordStrengthCurrentValue { get; set; }
  }
}
