using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// Validates crosstalk settings.
    /// </summary>
    public interface ICrosstalkSettingValidationService
    {
        /// <summary>
        /// Validates <paramref name="crosstalkSettings"/> and sets their validation results.
        /// </summary>
        void ValidateCrosstalkSettings(CrosstalkSettings crosstalkSettings);
    }
}
