using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.AnalysisLibrary.Interfaces
{
    /// <summary>
    /// Interface describing behaviors of the quantification analysis controller base.
    /// </summary>
    public interface IQuantificationAnalysisControllerBase : 
        IAnalysisController
    {
        /// <summary>
        /// Basic quantification analysis. 
        /// </summary>
        BasicQuantificationAnalysisBase BasicQuantificationAnalysis { get; }

        /// <summary>
        /// Indicates if not enough fluorescence event has occurred.
        /// </summary>
        bool NotEnoughFluorescence { get; }

        /// <summary>
        /// Indicates if quantification analysis has been performed at least once but not necessarily for all settings.
        /// </summary>
        bool QuantificationAnalysisForAllSettingsPerformed { get; }

        /// <summary>
        /// Indicates if melt analysis has been performed at least once but not necessarily for all settings.
        /// </summary>
        bool MeltAnalysisForAllSettingsPerformed { get; }

        /// <summary>
        /// Dictionary containing for each experiment target an indication of the melt analysis that should be mapped to the target
        /// </summary>
        Dictionary<Target, string> MappedMeltTargets { get; }

        /// <summary>
        /// Performs quantification analysis.
        /// </summary>
        Task PerformQuantificationAnalysisAsync();

        /// <summary>
        /// Performs quantification analysis.
        /// </summary>
        /// <param name="triggeredPropertyName">Property name triggered analysis</param>
        Task PerformQuantificationAnalysisAsync(string triggeredPropertyName);

        /// <summary>
        /// Performs quantification analysis on a single target.
        /// </summary>
        Task PerformQuantificationAnalysisAsync(Target target, string triggeredPropertyName);

        /// <summary>
        /// performs melt analysis
        /// </summary>
        Task PerformMeltAnalysisAsync(string triggeredPropertyName = null);

        /// <summary>
        /// Reset the melt analysis results
        /// </summary>
        /// <param name="selectedTarget">Target to reset (or none to go over all targets)</param>
        void EmptyMeltAnalysisResults(Target selectedTarget);

        /// <summary>
        /// Are there any melt phases in experiment?
        /// </summary>
        bool AreMeltPhasesPresent();

        /// <summary>
        /// Are acquisition information all present for target target?
        /// </summary>
        bool AreMeltAcquisitionInformationPresentForTarget(Target target);

        /// <summary>
        /// Gets selected filtered targets that has cycling with at least one acquisition in each cycling.
        /// </summary>
        /// <returns>The filtered list of Targets</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "RV: This is expected to be a method.")]
        ObservableCollection<Target> GetFilteredTargets();

        /// <summary>
        /// Flips the graph signs
        /// </summary>
        /// <param name="flipped"> Whether melt peaks are flipped </param>
        void SetMeltFlipSigns(bool flipped);

        /// <summary>
        /// Searches for a specific melt phase on target
        /// </summary>
        Melt GetMeltPhase(IEnumerable<Melt> meltPhases, Target target);

        /// <summary>
        /// Indicates if the param setting changed and param setting analysis has been performed for the target.
        /// </summary>
        Dictionary<Target, PropertiesValidationResults> PropertiesValidationForTargets
        { get; }

        /// <summary>
        /// Sets the target property validation if there is any.
        /// </summary>
        /// <param name="target">target</param>
        /// <param name="propertyInfo">property info</param>
        /// <param name="isInvalid">is it invalid</param>
        bool TrySetValidationForTarget(Target target, System.Reflection.PropertyInfo propertyInfo, bool isInvalid);
    }
}
