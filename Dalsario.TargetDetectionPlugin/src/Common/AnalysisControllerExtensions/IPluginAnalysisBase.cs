/*
 * Describes the data model of a plugin analysis and extends IDataErrorInfo, so views can ask it
 * for per-property error text. Per-target settings such as thresholds, melt settings,
 * normalization settings and read-only flags are held in SerializableDictionary instances keyed by
 * Target. Group, sample, tube and normalized results are held in ObservableCollection instances,
 * so bound views see items being added or removed. Beyond that data, it offers deep cloning, deep
 * equality, a list of extra types, and validation that can merge in results supplied from outside
 * through SetExternalValidationResult.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Datatypes;
using System;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Plugin;
using Dalsario.PluginInterface.Interfaces;

namespace Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions
{
    public interface IPluginAnalysisBase : IDataErrorInfo
    {
        /// <summary>
        /// Flags per target whether the fluorescence threshold is read-only; the left threshold has
        /// a matching dictionary on the next line.
        /// </summary>
        SerializableDictionary<Target, Boolean> IsFluorescenceThresholdReadOnly { get; set; }
        SerializableDictionary<Target, Boolean> IsLeftThresholdReadOnly { get; set; }

        ObservableCollection<GroupResults> AnalysisGroupResults { get; set; }

        ObservableCollection<SampleResults> AnalysisSampleResults { get; set; }

        ObservableCollection<TubeResults> AnalysisTubeResults { get; set; }

        /// <summary>
        /// A two-level map: the outer int key selects a group of values and the inner map gives one
        /// double per Target, so one value is read as CQValues[key][target].
        /// </summary>
        SerializableDictionary<int, SerializableDictionary<Target, double>> CQValues
        {
            get; set;
        }

        /// <summary>
        /// Values are nullable, so a target can be present in the map and still have no threshold;
        /// SetFluorescenceThreshold takes the same double? shape.
        /// </summary>
        SerializableDictionary<Target, double?> FluorescenceThreshold { get; set; }

        int Id
        {
            get;
            set;
        }

        bool IsAnalysisGroupResultsAggregated { get; set; }

        bool IsAnalysisSampleResultsAggregated { get; set; }

        bool IsAnalysisValid
        {
            get;
            set;
        }

        bool IsSelected { get; set; }


        SerializableDictionary<Target, double?> LeftThreshold { get; set; }

        /// <summary>
        /// For each target and each tube, holds a collection of doubles, so a single tube can carry
        /// several melt peaks for one target.
        /// </summary>
        SerializableDictionary<Target, SerializableDictionary<Tube, ObservableCollection<double>>> MeltPeaks
        {
            get; set;
        }

        SerializableDictionary<Target, MeltSettings> MeltSettings { get; set; }
        

        string Name
        {
            get;
            set;
        }

        SerializableDictionary<Target, NormalizationSettings> NormalizationSettings { get; set; }

        ObservableCollection<INormalizedTube> NormalizedMeltResults { get; set; }

        ObservableCollection<INormalizedTube> NormalizedQuantificationResults { get; set; }

        PluginKey PluginKey { get; set; }

        /// <summary>
        /// Returns the concrete BasicQuantificationAnalysisBase type rather than this interface, so
        /// callers get the full base class from a copy.
        /// </summary>
        BasicQuantificationAnalysisBase DeepClone();

        /// <summary>
        /// Has the same return type as DeepClone; the two differ in whether persistence information
        /// is carried into the copy.
        /// </summary>
        BasicQuantificationAnalysisBase DeepCloneWithoutPersistenceInformation();

        bool DeepEquals(object instance);

        IList<Type> GetExtraTypes();

        bool IsValid();

        /// <summary>
        /// Takes the validation results together with the object that produced them, so results
        /// from several sources can be told apart.
        /// </summary>
        void SetExternalValidationResult(object source, ValidationResults results);

        void SetFluorescenceThreshold(Target target, double? value);

        void SetLeftThreshold(Target target, double? value);

        void SetMeltPeakThreshold(Target target, double? value);

        void SetMeltTemperatureThreshold(Target target, double? value);

        ValidationResults Validate();
    }
}
