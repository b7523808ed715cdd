/*
 * Declares a validation pass over CrosstalkSettings that has no return value.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;

namespace Dalsario.Common.Crosstalk.Services
{
    public interface ICrosstalkSettingValidationService
    {
        void ValidateCrosstalkSettings(CrosstalkSettings crosstalkSettings);
    }
}
