using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.PluginInterface.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions
{
    /// <summary>
    /// The analysis of a plug-in, as its controller and extensions see it.
    /// </summary>
    public interface IPluginAnalysisBase : IDataErrorInfo
    {
        /// <summary>
        /// Gets or sets whether the analysis parameters are valid.
        /// </summary>
        bool AreAnalysisParameterValid { get; set; }

        /// <summary>
        /// Gets or sets the fluorescence (Cq) threshold per target; null when not set.
        /// </summary>
        SerializableDictionary<Target, double?> FluorescenceThreshold { get; set; }

        /// <summary>
        /// Gets or sets per target whether its fluorescence threshold is read-only.
        /// </summary>
        SerializableDictionary<Target, bool> IsFluorescenceThresholdReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the left threshold (first cycle considered) per target.
        /// </summary>
        SerializableDictionary<Target, double?> LeftThreshold { get; set; }

        /// <summary>
        /// Gets or sets the normalization settings per target.
        /// </summary>
        SerializableDictionary<Target, NormalizationSettings> NormalizationSettings { get; set; }

        /// <summary>
        /// Gets or sets the normalized curves of the quantification.
        /// </summary>
        ObservableCollection<INormalizedTube> NormalizedQuantificationResults { get; set; }

        /// <summary>
        /// Sets the fluorescence threshold of <paramref name="target"/>.
        /// </summary>
        void SetFluorescenceThreshold(Target target, double? value);
    }
}
