/*
 * Declares a void validation of crosstalk settings, so its outcome is not given as a return value.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    public interface ICrosstalkSettingValidationService
    {
        void ValidateCrosstalkSettings(CrosstalkSettings crosstalkSettings);
    }
}
