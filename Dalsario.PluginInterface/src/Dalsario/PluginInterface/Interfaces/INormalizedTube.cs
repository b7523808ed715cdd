namespace Dalsario.PluginInterface.Interfaces
{
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Container for all normalized curves belonging to one experiment tube
    /// </summary>
    public interface INormalizedTube
    {
        /// <summary>
        /// Container type for the original tube setup
        /// </summary>
        Tube Tube { [DebuggerStepThrough]get; [DebuggerStepThrough]set; }

        /// <summary>
        /// Table containing Target key and normalized Curve pairs belonging to the specified tube
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Refactoring not feasible")]
        SerializableDictionary<Target, FluorescenceCurve> TargetAndNormCurves { [DebuggerStepThrough]get; [DebuggerStepThrough]set; }

        /// <summary>
        /// Table containing Target key and normalized Curve pairs belonging to the specified melt
        /// NOTE: It is necessary to introduce new and specific field for each additional type of plugin data
        /// E.G.: if additional data has to be associated with the specific tube or melt it will be necessary to add another 
        /// data field like: TargetAndMeltCurves with type SerializableDictionary<Target, MeltCurve>
        /// Currently, the size and complexity of resulting experiment file makes the use of general purpose plugin
        /// data fields infeasible.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Refactoring not feasible")]
        SerializableDictionary<Target, FluorescenceCurve> TargetAndMeltCurves { [DebuggerStepThrough]get; [DebuggerStepThrough]set; }

        /// <summary>
        /// The kind of analysis the normalized curves of the tube belong to.
        /// </summary>
        AnalysisTypes.Analysis.Type AnalysisType { get; set; }
    }
}
