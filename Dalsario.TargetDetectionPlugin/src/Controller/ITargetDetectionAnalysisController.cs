using System.Collections.Generic;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Controller
{
    /// <summary>
    /// Interface of target detection analysis controller
    /// </summary>
    public interface ITargetDetectionAnalysisController : IPluginAnalysisControllerBase
    {
        /// <summary>
        /// Target detection analysis property
        /// </summary>
        TargetDetectionAnalysis TargetDetectionAnalysis { get; }

        /// <summary>
        /// Property for read only tooltip
        /// </summary>
        bool AreSettingsAndParametersReadOnly { get; }

        /// <summary>
        /// Method to apply the settings to analysis, and run analysis if the given boolean is true 
        /// </summary>
        /// <param name="targetDetectionSettings">target detection settings</param>
        /// <param name="performAnalysis">true to run analysis after apply settings, or false</param>
        void ApplySettingsToAnalysis(TargetDetectionSettings targetDetectionSettings, bool performAnalysis);

        /// <summary>
        /// Method to check if all rules can be applied
        /// </summary>
        /// <returns>true, if all rules can be applied, false otherwise</returns>
        bool CanAllRulesBeApplied();

        /// <summary>
        /// Method to get a list of  assays, that can be used for the current analysis
        /// </summary>
        /// <returns>the assay collection</returns>
        IList<Assay> GetAssaysAvailableForAnalysis();

        /// <summary>
        /// Method to check if target detection settings are valid
        /// </summary>
        /// <returns>true, if settings are available, false otherwise</returns>
        bool AreTargetDetectionSettingsValid();
    }
}
