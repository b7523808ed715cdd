/*
 * Describes a plugin analysis object that carries its results, per-target settings and validity
 * flags. It reports errors both through IDataErrorInfo and through an explicit Validate call.
 * Results are held as observable collections at group, sample and tube level, plus normalized
 * quantification results. Melt and normalization settings are serializable dictionaries keyed by
 * Target. Cloning and equality work with BasicQuantificationAnalysisBase rather than with this
 * interface.
 */
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Plugin;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Dalsario.PluginInterface.Interfaces;

namespace Dalsario.Common.AnalysisControllerExtensions
{
    public interface IPluginAnalysisBase : IDataErrorInfo
    {
        ObservableCollection<GroupResults> AnalysisGroupResults { get; set; }
        ObservableCollection<SampleResults> AnalysisSampleResults { get; set; }
        ObservableCollection<TubeResults> AnalysisTubeResults { get; set; }
        bool AreAnalysisParameterValid { get; set; }
        int Id { get; set; }
        bool IsAnalysisGroupResultsAggregated { get; set; }
        bool IsAnalysisSampleResultsAggregated { get; set; }
        bool IsAnalysisValid { get; set; }
        bool IsSelected { get; set; }
        SerializableDictionary<Target, MeltSettings> MeltSettings { get; set; }
        string Name { get; set; }
        SerializableDictionary<Target, NormalizationSettings> NormalizationSettings { get; set; }
        ObservableCollection<INormalizedTube> NormalizedQuantificationResults { get; set; }
        PluginKey PluginKey { get; set; }

        /// <summary>
        /// DeepClone and DeepCloneWithoutPersistenceInformation both return
        /// BasicQuantificationAnalysisBase, so a caller holding only this interface gets back the
        /// concrete base type.
        /// </summary>
        BasicQuantificationAnalysisBase DeepClone();
        BasicQuantificationAnalysisBase DeepCloneWithoutPersistenceInformation();

        bool DeepEquals(object instance);
        IList<Type> GetExtraTypes();
        bool IsValid();

        void SetExternalValidationResult(object source, ValidationResults results);
        ValidationResults Validate();
    }
}
