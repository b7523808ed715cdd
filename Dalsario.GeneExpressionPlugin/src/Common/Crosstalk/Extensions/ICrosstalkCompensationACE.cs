using System.Collections.Generic;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.GeneExpressionPlugin.Common.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Extensions
{
    /// <summary>
    /// Controller extension that compensates crosstalk.
    /// </summary>
    public interface ICrosstalkCompensationACE : IAnalysisControllerExtensionBase
    {
        /// <summary>
        /// Gets the experiment of the analysis controller.
        /// </summary>
        Dalsario.ObjectModel.Experiment.Experiment Experiment { get; }

        /// <summary>
        /// Gets whether the analysis compensates crosstalk.
        /// </summary>
        bool GetApplyCrosstalkCompensation();

        /// <summary>
        /// Turns crosstalk compensation of the analysis on or off.
        /// </summary>
        void SetApplyCrosstalk(bool value);

        /// <summary>
        /// Replaces the crosstalk settings of the analysis.
        /// </summary>
        void SetCrosstalkSettings(CrosstalkSettings crosstalkSettings);

        /// <summary>
        /// Returns a copy of the settings, so editing it does not change the active settings until
        /// SetCrosstalkSettings is called.
        /// </summary>
        CrosstalkSettings GetClonedCrosstalkSettings();

        /// <summary>
        /// Gets whether crosstalk can be compensated for the experiment.
        /// </summary>
        bool CanApplyCrosstalk();

        /// <summary>
        /// Returns the channel groups whose factors can be compensated together.
        /// </summary>
        List<ChannelCollection> GetCompatibleChannelsList();

        /// <summary>
        /// Gets whether any crosstalk pair to compensate is defined.
        /// </summary>
        bool HasCrosstalkSettingsDefined();

        /// <summary>
        /// Gets the coefficient factors of the current compensation.
        /// </summary>
        CoefficientFactors GetCoefficientFactors();
    }
}
