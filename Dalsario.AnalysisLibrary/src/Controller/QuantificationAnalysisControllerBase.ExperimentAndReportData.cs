/*
 * Supplies the fluorescence-curve lookups, validation flags, event wiring and report data for a
 * quantification analysis controller. The two curve readers map each tube to the curve for one
 * target, taken either from normalized results or from raw acquisition data. Setting
 * ExperimentControllerId swaps the event subscriptions over to the new id. Setting Experiment
 * moves the collection and tube handlers from the old experiment to the new one. ReportDataPayload
 * rebuilds one shared dictionary of named report sources on every read: normalization settings,
 * raw curves, normalized curves, entries added by derived classes, then melt data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Reporting.WinForms;

using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.ObjectModel.DataSources;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.PluginInterface.Interfaces;

namespace Dalsario.AnalysisLibrary.Controller
{
  /// <summary>
  /// quantification analysis controller base class
  /// </summary>
  [SuppressMessage(
    "Microsoft.Maintainability",
    "CA1506:AvoidExcessiveClassCoupling",
    Justification = "AB: It acts as facade.")]
  [SuppressMessage(
    "Microsoft.Design",
    "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
    Justification = "CD: By Design.")]
  public abstract partial class QuantificationAnalysisControllerBase :
    Ralsatra.ApplicationFramework.Foundation.Services.ServiceBase, IQuantificationAnalysisControllerBase, IAnalysisController
  {
    #region Protected Methods

    /// <summary>
    /// Read fluorescence curvefrom the given normalized tubes
    /// </summary>
    /// <param name="filteredNormalizedTubes">normalized tubes</param>
    /// <param name="retrieveMeltResult">if true then we get the curve from melt result</param>
    /// <param name="meltPhase">melt phase</param>
    /// <param name="target">target to read</param>
    /// <returns>fluorescence curve for given setting</returns>
    [SuppressMessage(
      "Microsoft.Design",
      "CA1045:DoNotPassTypesByReference",
      MessageId = "2#",
      Justification = "EF: DALSARIO-3245")]
    protected virtual Dictionary<Tube, FluorescenceCurve> RetrieveFluorescenceCurvesPerTargetFromNormalizedTubes(
      List<INormalizedTube> filteredNormalizedTubes, bool retrieveMeltResult, Melt meltPhase, Target target)
    {
      // Keyed by tube, so Dictionary.Add throws ArgumentException if the same tube occurs twice in
      // the input, or if one tube holds two entries whose key matches the target.
      Dictionary<Tube, FluorescenceCurve> allTubeFluorescenceCurves = new Dictionary<Tube, FluorescenceCurve>();
      foreach (var normalizedTube in filteredNormalizedTubes)
      {
        // The flag chooses the curve source. True reads the melt curves of each normalized tube;
        // false reads its normalized amplification curves.
        if (retrieveMeltResult)
        {
          foreach (var targetAndCurve in normalizedTube.TargetAndMeltCurves)
          {
            if (targetAndCurve.Key == target)
            {
              allTubeFluorescenceCurves.Add(normalizedTube.Tube, targetAndCurve.Value);
            }
          }
        }
        else
        {
          foreach (var targetAndCurve in normalizedTube.TargetAndNormCurves)
          {
            if (targetAndCurve.Key == target)
            {
              allTubeFluorescenceCurves.Add(normalizedTube.Tube, targetAndCurve.Value);
            }
          }
        }
      }

      return allTubeFluorescenceCurves;
    }

    /// <summary>
    /// Read fluorescence curvefrom the given raw data tubes
    /// </summary>
    /// <param name="filteredTubes">raw tubes</param>
    /// <param name="retrieveMeltInfo">if true then we get the acquisition information sets in the melt run phase, otherwise in the qPCR run phase</param>
    /// <param name="meltPhase">melt phase</param>
    /// <param name="target">target to read</param>
    /// <returns>fluorescence curve for given settings</returns>
    [SuppressMessage(
      "Microsoft.Design",
      "CA1045:DoNotPassTypesByReference",
      MessageId = "2#",
      Justification = "EF: DALSARIO-3245")]
    [SuppressMessage(
      "Microsoft.Design",
      "CA1006:DoNotNestGenericTypesInMemberSignatures",
      Justification = "EF But it improves the performance.")]
    protected virtual Dictionary<Tube, FluorescenceCurve> RetrieveFluorescenceCurvesPerTargetFromTubes(
      List<Tube> filteredTubes, bool retrieveMeltInfo, Melt meltPhase, Target target)
    {
      // Unlike the normalized reader, the melt branch here picks a curve by acquisition point id
      // rather than by target.
      var allTubeFluorescenceCurves = new Dictionary<Tube, FluorescenceCurve>();
      foreach (var tube in filteredTubes)
      {
        if (retrieveMeltInfo)
        {
          // The indexer maps the target to the acquisition point id used in the melt phase. A null
          // or empty id skips the tube, so no melt curve is added for it.
          var meltAcquisitionPointId = MappedMeltTargets[target];
          if (!string.IsNullOrEmpty(meltAcquisitionPointId))
          {
            // First throws InvalidOperationException when the tube has no acquisition information
            // with that id. This call runs before the target presence check below.
            AcquisitionInformation acquisitionInformation = tube.AcquisitionInformations.First(ai => ai.AcquisitionPointId == meltAcquisitionPointId);
            // The target is only a presence test here. The curve that is added is always the one
            // at the mapped acquisition point, even if a different acquisition information carries
            // the target.
            if (tube.AcquisitionInformations.Any(a => a.Target == target))
            {
              allTubeFluorescenceCurves.Add(tube, acquisitionInformation.FluorescenceCurve);
            }
          }
        }
        else
        {
          foreach (var acquisitionSet in tube.AcquisitionInformations)
          {
            if (acquisitionSet.Target == target)
            {
              allTubeFluorescenceCurves.Add(tube, acquisitionSet.FluorescenceCurve);
              // Stops at the first acquisition set for the target, so a tube with several sets for
              // it still contributes one curve and Add cannot hit a duplicate key.
              break;
            }
          }
        }
      }

      return allTubeFluorescenceCurves;
    }

    /// <summary>
    /// Sets the PropertiesValidationResults for the relevant aggregated QuantificationResults based on the validation result.
    /// </summary>
    /// <param name="target">the means by which the QuantificationResults are grouped.</param>
    /// <param name="hasValidationErrors">the validation result.</param>
    protected virtual void SetAggregatedResultsValidationResults(Target target, bool hasValidationErrors)
    {
      // Either result collection may be null and is then skipped. Both sample results and group
      // results for the target get the same flag.
      if (basicQuantificationAnalysisBase.AnalysisSampleResults != null)
      {
        foreach (var sampleResult in basicQuantificationAnalysisBase.AnalysisSampleResults.Where(quantificationResult => quantificationResult.Target == target))
        {
          sampleResult.HasValidationErrors = hasValidationErrors;
        }
      }

      if (basicQuantificationAnalysisBase.AnalysisGroupResults != null)
      {
        foreach (var groupResult in basicQuantificationAnalysisBase.AnalysisGroupResults.Where(quantificationResult => quantificationResult.Target == target))
        {
          groupResult.HasValidationErrors = hasValidationErrors;
        }
      }
    }

    /// <summary>
    /// Sets the IsAnalysisValid property based on the aggregated validation results.
    /// </summary>
    protected virtual void SetIsAnalysisValid()
    {
      // Valid only when no target's validation entry reports an invalid parameter. An empty
      // PropertiesValidationForTargets yields true, because Any on an empty set is false.
      Analysis.IsAnalysisValid = !PropertiesValidationForTargets.Values.Any(hasErrors => hasErrors.AnyParameterInvalid);
    }
    #endregion Protected Methods

    #region Public Properties
    /// <summary>
    /// The unique id of the analysis controller.
    /// </summary>
    public virtual int UniqueId
    {
      get
      {
        return identifier;
      }
    }

    /// <summary>
    /// Id of associated experiment controller.
    /// </summary>
    public virtual int ExperimentControllerId
    {
      get
      {
        // int.MinValue in lastNodeId marks that nothing has been subscribed yet.
        return lastNodeId;
      }

      set
      {
        // Assigning the current id again does nothing, which keeps each handler from being
        // subscribed twice.
        if (lastNodeId != value)
        {
          // Example: first setting 5 skips the unsubscribe and subscribes with filters for 5.
          // Setting 7 afterwards removes those five handlers and resubscribes them with filters
          // for 7.
          if (lastNodeId != int.MinValue)
          {
            EventAggregator.GetEvent<TargetAssignmentChangedEvent>().Unsubscribe(OnTargetAssignementChanged);
            EventAggregator.GetEvent<TargetInformationChangedEvent>().Unsubscribe(OnTargetInformationChangedEvent);
            EventAggregator.GetEvent<TubeInformationChangedEvent>().Unsubscribe(OnTubeInformationChanged);
            EventAggregator.GetEvent<TubeChangedEvent>().Unsubscribe(OnTubeChanged);
            EventAggregator.GetEvent<TargetCollectionChangedEvent>().Unsubscribe(OnTargetsCollectionChanged);
          }

          // The field must be updated before subscribing. The filters read it each time an event
          // is published, so a controller only reacts to events whose ControllerId equals the
          // current value.
          lastNodeId = value;
          // Handlers run on the publishing thread. Passing false for keepSubscriberReferenceAlive
          // makes the aggregator hold them by weak reference.
          EventAggregator.GetEvent<TargetAssignmentChangedEvent>().Subscribe(
              OnTargetAssignementChanged,
              ThreadOption.PublisherThread,
              false,
              args => args.ControllerId == lastNodeId);
          EventAggregator.GetEvent<TargetInformationChangedEvent>().Subscribe(
              OnTargetInformationChangedEvent,
              ThreadOption.PublisherThread,
              false,
              args => args.ControllerId == lastNodeId);
          EventAggregator.GetEvent<TubeInformationChangedEvent>().Subscribe(
              OnTubeInformationChanged,
              ThreadOption.PublisherThread,
              false,
              args => args.ControllerId == ExperimentControllerId);
          EventAggregator.GetEvent<TubeChangedEvent>().Subscribe(
              OnTubeChanged,
              ThreadOption.PublisherThread,
              false,
              args => args.ControllerId == ExperimentControllerId);
          EventAggregator.GetEvent<TargetCollectionChangedEvent>().Subscribe(
              OnTargetsCollectionChanged,
              ThreadOption.PublisherThread,
              false,
              args => args.ControllerId == ExperimentControllerId);
        }
      }
    }

    /// <summary>
    /// Gets or sets the Experiment.
    /// </summary>
    public virtual Experiment Experiment
    {
      get
      {
        return experiment;
      }

      set
      {
        if (experiment != value)
        {
          // Unregister from experiment changes.
          if (experiment != null)
          {
            experiment.SampleGroups.CollectionChanged -= SampleGroupsOrTargetsOnCollectionChanged;

            if (experiment.Runs != null && experiment.Runs.Count > 0)
            {
              // Only the first run's tubes are watched; later runs get no tube handler.
              RemoveExperimentRunTubesPropertyChangedHandler(experiment.Runs[0]);
            }
          }

          experiment = value;

          if (experiment != null)
          {
            // Settings are generated for the new targets before handlers are attached and before
            // the aggregated results are initialized.
            GenerateSettingsForTargets(experiment.Targets);
            experiment.SampleGroups.CollectionChanged += SampleGroupsOrTargetsOnCollectionChanged;
            if (experiment.Runs != null && experiment.Runs.Count > 0)
            {
              AddExperimentRunTubesPropertyChangedHandler(experiment.Runs[0]);
            }

            // Aggregated results are rebuilt only when a non-null experiment is assigned. Setting
            // null leaves the existing results as they are.
            PerformInitializeAggregatedQuantificationResults();
          }
        }
      }
    }

    /// <summary>
    /// Gets the Analysis.
    /// </summary>
    public virtual Analysis Analysis
    {
      get
      {
        // This is the same object whose sample and group results the validation methods above
        // change.
        return basicQuantificationAnalysisBase;
      }
    }

    /// <summary>
    /// Gets the report data payload for report generation.
    /// </summary>
    [SuppressMessage(
      "Microsoft.Maintainability",
      "CA1506:AvoidExcessiveClassCoupling",
      Justification = "EF: DALSARIO-2961.")]
    [SuppressMessage(
      "Microsoft.Maintainability",
      "CA1502:AvoidExcessiveComplexity",
      Justification = "EF: DALSARIO-2961.")]
    [SuppressMessage(
      "Microsoft.Maintainability",
      "CA1505:AvoidUnmaintainableCode",
      Justification = "EF Too much refactoring risk.")]
    public virtual Dictionary<string, ReportDataSource> ReportDataPayload
    {
      get
      {
        // Every read clears and refills the same dictionary instance, so a reference from an
        // earlier read changes too. Entries from a previous read do not build up.
        reportDataSources.Clear();

        // Puts the normalization settings to the paylaod.
        var normalizationReportDataSource = new ReportDataSource(
          PrefixDatasourceName("NormalizationSettings"),
          GetAnalysisSettings(BasicQuantificationAnalysisBase.NormalizationSettings));
        // Keys are prefixed names, so a derived class that adds an already used name through
        // OnAddReportDataPayload causes Add to throw.
        reportDataSources.Add(PrefixDatasourceName("NormalizationSettings"), normalizationReportDataSource);

        // Get the filtered tubes.
        var filteredTubes = BasicQuantificationAnalysisBase.AnalysisTubeResults.Where(tubeResult => 
                  tubeResult.AnalysisType != AnalysisTypes.Analysis.Type.Normalization)
          .Select(tubeResult => tubeResult.Tube).ToList();

        // Raw curves exclude tubes whose result is a normalization analysis; normalized curves
        // keep only quantification and genotyping results. Both use the same filtered targets.
        ObservableCollection<Target> filteredTargets = GetFilteredTargets();

        // Adds the raw data report
        List<RawDataCurves> rawCurves = new List<RawDataCurves>();
        // AddSettingFluorescenceCurves is called once per target, and each call appends that
        // target's curves to the shared list.
        filteredTargets.ForEach(
            filteredTarget => AddSettingFluorescenceCurves(rawCurves, filteredTarget, filteredTubes));
        var rawDataReportDataSource = new ReportDataSource(PrefixDatasourceName("RawData"), rawCurves);
        reportDataSources.Add(PrefixDatasourceName("RawData"), rawDataReportDataSource);

        // Gets the normalized tubes
        List<INormalizedTube> filteredNormalizedQuantificationTubes = BasicQuantificationAnalysisBase.NormalizedQuantificationResults
          .Where(
            normalizedTube => normalizedTube.AnalysisType == AnalysisTypes.Analysis.Type.Quantification 
                              || normalizedTube.AnalysisType == AnalysisTypes.Analysis.Type.Genotyping)
          .ToList();

        // Adds the normalized data report.
        List<NormalizedDataCurves> normalizedCurves = new List<NormalizedDataCurves>();
        filteredTargets.ForEach(
          filteredTarget => AddSettingFluorescenceCurves(normalizedCurves, filteredTarget, filteredNormalizedQuantificationTubes));
        var normalizedDataReportDataSource = new ReportDataSource(PrefixDatasourceName("NormalizedData"), normalizedCurves);
        reportDataSources.Add(PrefixDatasourceName("NormalizedData"), normalizedDataReportDataSource);

        // Allow derived classes to add other stuff
        OnAddReportDataPayload(reportDataSources);

        // Without melt phases, empty MeltData and MeltPeakData lists are still added, so a report
        // that looks up those names finds a source with no rows.
        if (!AreMeltPhasesPresent())
        {
          // Add Melt empty reports.
          var meltReportDataSource = new ReportDataSource(PrefixDatasourceName("MeltData"), new List<MeltDataCurves>());
          reportDataSources.Add(PrefixDatasourceName("MeltData"), meltReportDataSource);
          var meltPeakCurvesReportDataSource = new ReportDataSource(
            PrefixDatasourceName("MeltPeakData"), new List<MeltPeakDataCurves>());
          reportDataSources.Add(PrefixDatasourceName("MeltPeakData"), meltPeakCurvesReportDataSource);
        }
        else
        {
          // Add melt if any.
          var meltPhases = Experiment.RunProfile.RunPhases.Where(runPhase => runPhase is Melt).Cast<Melt>().ToList();
          // The melt phases come from the run profile in their run order. They are used for the
          // melt curves and the melt peak curves.
          AddMeltCurvesToReportDataPayload(filteredTargets, meltPhases, filteredTubes);
          AddMeltPeakCurvesToReportDataPayload(filteredTargets, meltPhases);
        }

        return reportDataSources;
      }
    }

    /// <summary>
    /// All quantification analysis for all the relevant settings performed?
    /// </summary>
    public virtual bool IsAnalysisResultsAvailable
    {
      get
      {
        if (!AreMeltPhasesPresent())
        {
          // Melt analysis is required only when the run profile has melt phases. Otherwise the
          // quantification flag alone decides the result.
          return QuantificationAnalysisForAllSettingsPerformed;
        }

        return QuantificationAnalysisForAllSettingsPerformed && MeltAnalysisForAllSettingsPerformed;
      }
    }

    /// <summary>
    /// Gets a value indicating whether run is finished and there is enough fluorescence. To use this property, the Experiment must be set.
    /// </summary>
    public virtual bool RunFinishedAndEnoughFluorescence
    {
      get
      {
        // Returns false rather than failing when the experiment or its runs are missing or empty.
        if (Experiment == null || Experiment.Runs == null || !Experiment.Runs.Any())
        {
          return false;
        }

        // Only the first run's finished state is checked.
        return Experiment.Runs[0].IsRunFinished && !NotEnoughFluorescence;
      }
    }
    #endregion Public Properties
  }
}
