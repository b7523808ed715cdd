/*
 * Extends the quantification analysis controller and IAnalysisController contracts with what
 * plugin extensions use from their host. That covers the analysis object, raw and normalized
 * per-target tube fluorescence collections, validity and calculation control, and a typed lookup
 * of extensions. Analysis runs asynchronously through PerformAnalysisAsync, given the name of the
 * triggering property, and calculation can be disabled and re-enabled. A long run of setters
 * changes single fields of a NormalizationSettings instance, and each setter takes that instance
 * explicitly rather than a target.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Common.DataTypes;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.Common.AnalysisControllerExtensions
{
    public interface IPluginAnalysisControllerBase : IQuantificationAnalysisControllerBase, IAnalysisController
    {
        ObservableCollection<TargetTubesFluorescence> NormalizedTargetTubes { get; }
        IPluginAnalysisBase PluginAnalysisBase { get; }
        ObservableCollection<TargetTubesFluorescence> RawTargetsTubesFluorescences { get; }

        void UpdateIsAnalysisValid();
        string GetInvalidTargetsText();
        void DisableAnalysisCalculation();
        void EnableAnalysisCalculation();
        Task PerformAnalysisAsync(string triggeredPropertyName);
        bool IsHrmPhasePresent();
        /// <summary>
        /// The constraint limits T to reference types that implement
        /// IAnalysisControllerExtensionBase, so a caller can ask for an extension interface such as
        /// ICopyAnalysisParametersACE.
        /// </summary>
        T GetExtension<T>() where T : class, IAnalysisControllerExtensionBase;

        void SetNormalizationSettings(Target target, NormalizationSettings value);
        void SetFilter(NormalizationSettings normalizationSettings, Filter value);
        void SetRemoveNonAmplifiedCurves(NormalizationSettings normalizationSettings, bool value);
        /// <summary>
        /// The nullable parameters in this group accept null as well as a number.
        /// </summary>
        void SetNTCThreshold(NormalizationSettings normalizationSettings, double? value);
        void SetReactionEfficiencyThreshold(NormalizationSettings normalizationSettings, double? value);
        void SetUseIgnoreFirst(NormalizationSettings normalizationSettings, bool value);
        void SetStartNormalizationFromCycle(NormalizationSettings normalizationSettings, int? value);
        void SetUseSlopeCorrection(NormalizationSettings normalizationSettings, bool value);
        void SetMinTakeoffPoint(NormalizationSettings normalizationSettings, double? value);
        void SetTakeoffSetValue(NormalizationSettings normalizationSettings, double? value);
        void SetUseDynamicTube(NormalizationSettings normalizationSettings, bool value);
        void SetIsTakeOffPointAdjustmentEnabled(NormalizationSettings normalizationSettings, bool value);
        void SetAreCropCycleOptionsEnabled(NormalizationSettings normalizationSettings, bool value);
        void SetCropFromStart(NormalizationSettings normalizationSettings, int? value);
        void SetCropToEnd(NormalizationSettings normalizationSettings, int? value);
    }
}
