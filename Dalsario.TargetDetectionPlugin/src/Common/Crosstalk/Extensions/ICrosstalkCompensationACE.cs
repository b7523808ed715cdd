/*
 * Analysis controller extension for crosstalk compensation. It exposes the crosstalk analysis and
 * the experiment, reads and sets whether compensation is applied, sets crosstalk settings or
 * returns a cloned copy of them, lists compatible channel collections and returns the coefficient
 * factors.
 */
using System.Collections.Generic;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.Common.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Extensions
{
    public interface ICrosstalkCompensationACE : IAnalysisControllerExtensionBase
    {
        ICrosstalkAnalysis CrosstalkAnalysis { get; }

        Dalsario.ObjectModel.Experiment.Experiment Experiment { get; }

        bool GetApplyCrosstalkCompensation();
        void SetApplyCrosstalk(bool value);
        void SetCrosstalkSettings(CrosstalkSettings crosstalkSettings);
        /// <summary>
        /// Returns a clone, so changes made to the result do not reach the stored settings until
        /// they are passed back through SetCrosstalkSettings.
        /// </summary>
        CrosstalkSettings GetClonedCrosstalkSettings();
        bool CanApplyCrosstalk();
        List<ChannelCollection> GetCompatibleChannelsList();
        bool HasCrosstalkSettingsDefined();
        CoefficientFactors GetCoefficientFactors();
    }
}
