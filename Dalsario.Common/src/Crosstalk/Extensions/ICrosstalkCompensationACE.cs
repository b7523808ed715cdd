/*
 * Adds crosstalk compensation to the extension contract. It exposes the crosstalk analysis object
 * and the experiment, gets and sets whether compensation is applied, and replaces the settings or
 * returns a cloned copy of them. It also answers whether compensation can be applied or settings
 * are defined, lists compatible channel collections, and returns the coefficient factors.
 */
using Dalsario.Common.AnalysisControllerExtensions;
using Dalsario.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.DataTypes;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.Common.Crosstalk.Extensions
{
    public interface ICrosstalkCompensationACE : IAnalysisControllerExtensionBase
    {
        ICrosstalkAnalysis CrosstalkAnalysis { get; }
        Dalsario.ObjectModel.Experiment.Experiment Experiment { get; }
        bool GetApplyCrosstalkCompensation();
        void SetApplyCrosstalk(bool value);
        void SetCrosstalkSettings(CrosstalkSettings crosstalkSettings);
        CrosstalkSettings GetClonedCrosstalkSettings();
        bool CanApplyCrosstalk();
        List<ChannelCollection> GetCompatibleChannelsList();
        bool HasCrosstalkSettingsDefined();
        CoefficientFactors GetCoefficientFactors();
    }
}
