using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Common.AnalysisControllerExtensions;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.HRMPlugin.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Controller
{
    /// <summary>
    /// The Interface HRMAnalysisController
    /// </summary>
    public interface IHRMPluginAnalysisController : IPluginAnalysisControllerBase, IQuantificationAnalysisControllerBase, IAnalysisController
    {
        /// <summary>
        /// Gets the hRM analysis.
        /// </summary>
        /// <value>The hRM analysis.</value>
        HRMPluginAnalysis HRMPluginAnalysis { get; }

        /// <summary>
        /// Gets the normalization region validation service.
        /// </summary>
        /// <returns>
        /// NormalizationRegionValidationService
        /// </returns>
        INormalizationRegionValidationService GetNormalizationRegionValidationService();

        /// <summary>
        /// Fills the graph dictionaries.
        /// </summary>
        /// <param name="tubes">The tubes.</param>
        /// <param name="curves">The curves.</param>
        void FillCurvesPerTargetCollection(IEnumerable<Tube> tubes, IDictionary<Target, ObservableCollection<CurveData>> curves);

        /// <summary>
        /// Fills the graph dictionaries.
        /// </summary>
        /// <param name="curves">The curves.</param>
        void FillCurvesPerTargetCollection(IDictionary<Target, ObservableCollection<CurveData>> curves);

        /// <summary>
        /// Fills the normalized curves per target collection.
        /// </summary>
        /// <param name="curves">IDictionary{Target,ObservableCollection{CurveData}}</param>
        void FillNormCurvesPerTargetCollection(IDictionary<Target, ObservableCollection<CurveData>> curves);

        /// <summary>
        /// Fills the difference curves per target and genotype collection.
        /// </summary>
        /// <param name="targetsGenotypesCurveData">The targets genotypes curve data.</param>
        void FillDiffCurvesPerTargetCollection(ObservableCollection<TargetGenotypeCurveData> targetsGenotypesCurveData);

        /// <summary>
        /// Sets if the tube should be checked.
        /// </summary>
        /// <param name="genotype">The genotype.</param>
        /// <param name="tube">The tube.</param>
        /// <param name="value">if set to <c>true</c> if the tube should be checked.</param>
        void SetTubeIsChecked(Genotype genotype, Tube tube, bool value);

        /// <summary>
        /// Gets acquisitions, which are not fully excluded from the analysis.
        /// </summary>
        /// <returns>The list of not fully excluded acquistions.</returns>
        /// <remarks>The acquistions, which are not fully excluded from the analysis, are normalized and used e.g. to display the curves in the view.</remarks>
        List<Acquisition> GetFilteredAcquisitions();

        /// <summary>
        /// Get all tubes from experiment.
        /// </summary>
        /// <returns>Collection of tubes.</returns>
        ObservableCollection<Tube> GetAllTubes();

        /// <summary>
        /// Refreshes the validation for targets.
        /// </summary>
        void RefreshValidationForTargets();

        /// <summary>
        /// Sets the start region from thumb value.
        /// </summary>
        /// <param name="normalizationRegion">The normalization region.</param>
        /// <param name="value">The value.</param>
        void SetStartRegionFrom(NormalizationRegion normalizationRegion, double? value);

        /// <summary>
        /// Sets the start region to thumb value.
        /// </summary>
        /// <param name="normalizationRegion">The normalization region.</param>
        /// <param name="value">The value.</param>
        void SetStartRegionTo(NormalizationRegion normalizationRegion, double? value);

        /// <summary>
        /// Sets the end region from thumb value.
        /// </summary>
        /// <param name="normalizationRegion">The normalization region.</param>
        /// <param name="value">The value.</param>
        void SetEndRegionFrom(NormalizationRegion normalizationRegion, double? value);

        /// <summary>
        /// Sets the end region to thumb value.
        /// </summary>
        /// <param name="normalizationRegion">The normalization region.</param>
        /// <param name="value">The value.</param>
        void SetEndRegionTo(NormalizationRegion normalizationRegion, double? value);

        /// <summary>
        /// Gets the confidence limit.
        /// </summary>
        /// <param name="target">The target.</param>
        double? GetConfidenceLimit(Target target);

        /// <summary>
        /// Sets the confidence limit.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="confidenceLimit">The confidence limit.</param>
        void SetConfidenceLimit(Target target, double? confidenceLimit);
    }
}
