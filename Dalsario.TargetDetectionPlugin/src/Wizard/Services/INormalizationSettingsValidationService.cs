using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    public interface INormalizationSettingsValidationService
    {
        /// <summary>
        /// Validates the specified normalization settings
        /// </summary>
        /// <param name="normalizationSettings"></param>
        /// <param name="countCycles"></param>
        /// <returns></returns>
        HashSet<ValidationBase> Validate(NormalizationSettings normalizationSettings, int countCycles);
    }
}
