using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    public interface IMeltSettingsValidationService
    {
        /// <summary>
        /// Validates the specified melt settings
        /// </summary>
        /// <param name="meltSettings"></param>
        /// <returns></returns>
        HashSet<ValidationBase> Validate(MeltSettings meltSettings);
    }
}
