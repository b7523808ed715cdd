namespace Dalsario.Process.Services
{
  #region Using Directives

  using System.Collections.Generic;
  using System.Linq;
  using Microsoft.Practices.EnterpriseLibrary.Validation;
  using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
  using Ralsatra.ApplicationFramework.Foundation.Services;
  using Ralsatra.ApplicationFramework.Internationalization;
  using Infrastructure.Interfaces;
  using static Resources.TechnicalMessages;
  using ObjectModel.Experiment;
  using ObjectModel.Experiment.Run;

  #endregion

  /// <summary>
  /// Service class for experiment compatibility checks
  /// </summary>
  public class ExperimentCompatibilityCheckService : ServiceBase, IExperimentCompatibilityCheckService
  {
    #region Fields

    /// <summary>
    /// Green channel
    /// </summary>
    private readonly Dalsario.ObjectModel.Cycler.SystemChannel greenChannel;

    /// <summary>
    /// HRM channel
    /// </summary>
    private readonly Dalsario.ObjectModel.Cycler.SystemChannel hrmChannel;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ExperimentCompatibilityCheckService"/> class
    /// with the cycler's green and HRM channels (as the channel controller knows them, else as
    /// the cycler has them: green 470/510 nm, HRM 460/510 nm).
    /// </summary>
    /// <param name="eventAggregator">The event aggregator.</param>
    /// <param name="logger">The logger.</param>
    /// <param name="channelController">Gives the system channels of the cycler.</param>
    public ExperimentCompatibilityCheckService(
      Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator,
      Ralsatra.ApplicationFramework.Foundation.Logging.IRalsatraLoggerFacade logger,
      IChannelController channelController)
      : base(eventAggregator, logger)
    {
      var systemChannels = channelController.GetSystemChannels();
      this.greenChannel = systemChannels.FirstOrDefault(c => string.Equals(c.Name, "Green", System.StringComparison.OrdinalIgnoreCase))
                          ?? new Dalsario.ObjectModel.Cycler.SystemChannel { Name = "Green", EmitterId = Dalsario.ObjectModel.Cycler.Emitter.Wavelength470, DetectorId = Dalsario.ObjectModel.Cycler.Detector.Wavelength510 };
      this.hrmChannel = systemChannels.FirstOrDefault(c => string.Equals(c.Name, "HRM", System.StringComparison.OrdinalIgnoreCase))
                        ?? new Dalsario.ObjectModel.Cycler.SystemChannel { Name = "HRM", EmitterId = Dalsario.ObjectModel.Cycler.Emitter.Wavelength460, DetectorId = Dalsario.ObjectModel.Cycler.Detector.Wavelength510 };
    }

    #endregion

    /// <summary>
    /// Validate
    /// </summary>
    /// <param name="experiment">Loaded experiment</param>
    /// <returns>Validation results</returns>
    // ReSharper disable CodeAnnotationNotUsed
    public ValidationResults Validate(Experiment experiment)
    {
      ValidationResults validationResults;
      List<Cycling> cyclingPhases;
      List<Melt> meltPhases;

      validationResults = new ValidationResults();
      // Cast<Cycling> throws if a phase with one of these cycling types is not a Cycling instance,
      // so each type listed here must always be built as a Cycling.
      cyclingPhases = experiment.RunProfile.RunPhases.Where(
                          x => (x.PhaseTypesType == RunPhaseTypes.CyclingTwoSteps) ||
                               (x.PhaseTypesType == RunPhaseTypes.Cycling) ||
                               (x.PhaseTypesType == RunPhaseTypes.CyclingThreeSteps))
                             .Cast<Cycling>().ToList();

      // The same rule applies here: each of these melt types must be built as a Melt, or the cast
      // throws.
      meltPhases = experiment.RunProfile.RunPhases
                             .Where(x => (x.PhaseTypesType == RunPhaseTypes.Melt) ||
                                         (x.PhaseTypesType == RunPhaseTypes.Hrm) ||
                                         (x.PhaseTypesType == RunPhaseTypes.Hybrid) ||
                                         (x.PhaseTypesType == RunPhaseTypes.HybridHrm))
                             .Cast<Melt>().ToList();

      // Each check only appends to validationResults and never stops the others, so one experiment
      // can collect several messages. The call order sets the order of the messages.
      ValidateHrmNotAllowedCyclingPhases(validationResults, cyclingPhases);
      ValidateNoOtherAcquisitionsThanMeltOnMeltPhases(validationResults, meltPhases);
      ValidateOneAcquisitionCyclingMatchesOneOnMeltPhases(validationResults,
                                                          cyclingPhases,
                                                          meltPhases);

      ValidateGreenAcquisitionExistToMatchMelt(validationResults, cyclingPhases,
                                               meltPhases);
      ValidateCyclingPhasePairsWithMelt(validationResults, cyclingPhases, meltPhases);
      ValidateNoFurtherAcquisitionOnGreenOnMeltPhases(validationResults, cyclingPhases,
                                                      meltPhases);
      ValidateNoAutoGainSettings(validationResults, cyclingPhases, meltPhases);

      return validationResults;
    }
    // ReSharper restore CodeAnnotationNotUsed

    #region Private Methods

    /// <summary>
    /// Validates that there are no HRM settings on cycling phases
    /// </summary>
    /// <param name="validationResults">ValidationResults to add too.</param>
    /// <param name="cyclingPhases">Cyclings in experiment</param>
    internal void ValidateHrmNotAllowedCyclingPhases(ValidationResults validationResults, List<Cycling> cyclingPhases)
    {
      if (cyclingPhases.Any())
      {
        // A channel counts as HRM if either its name or its emitter id matches, so a channel that
        // shares only the emitter id is still rejected. One message is added, however many cycling
        // steps break the rule.
        if (cyclingPhases.Any(phase => phase.CycleSteps.Any(step => step.Acquisitions.Any(
              acquisition => (acquisition.Channel.Name == this.hrmChannel.Name) ||
                             (acquisition.Channel.EmitterId == this.hrmChannel.EmitterId)))))
        {
          validationResults.AddResult(new ValidationResult(
            new RalsatraMessage(MessageKeys.HrmNotAllowedCyclingPhases), null, null, null, null));
        }
      }
    }

    /// <summary>
    /// Validates that no (other than the melt) acquisition was defined on melt phases.
    /// </summary>
    /// <param name="validationResults">ValidationResults to add too.</param>
    /// <param name="meltPhases">Melts in experiment</param>
    internal void ValidateNoOtherAcquisitionsThanMeltOnMeltPhases(
      ValidationResults validationResults,
      List<Melt> meltPhases)
    {
      if (meltPhases.Any())
      {
        // A melt phase is flagged only when it has an HRM acquisition and also more than one
        // acquisition. A melt with two non-HRM acquisitions passes this check.
        if (meltPhases.Any(
              phase =>
              phase.Acquisitions.Any(acquisition => (acquisition.Channel.Name == this.hrmChannel.Name) ||
                                                    (acquisition.Channel.EmitterId == this.hrmChannel.EmitterId)) &&
              (phase.Acquisitions.Count > 1)))
        {
          validationResults.AddResult(new ValidationResult(
            new RalsatraMessage(MessageKeys.NoOtherAcquisitionsThanMeltOnMeltPhases), null,
            null, null, null));
        }
      }
    }

    /// <summary>
    /// Validates that each acquisition of the melt phases has a matching acquisition
    /// on the cycling phases.
    /// </summary>
    /// <param name="validationResults">The validation results.</param>
    /// <param name="cyclingPhases">The cycling phases.</param>
    /// <param name="meltPhases">The melt phases.</param>
    internal void ValidateOneAcquisitionCyclingMatchesOneOnMeltPhases(
      ValidationResults validationResults,
      List<Cycling> cyclingPhases, List<Melt> meltPhases)
    {
      var meltAcquisitions = new List<Acquisition>();

      // Flattens the acquisitions of all melt phases into one list, so the checks below no longer
      // know which melt an acquisition came from.
      foreach (var meltAcquisition in meltPhases.Select(melt => new { melt }).Select(t0 => t0.melt.Acquisitions))
      {
        meltAcquisitions.AddRange(meltAcquisition);
      }

      foreach (var meltAcquisition in meltAcquisitions)
      {
        // With no cycling phases, no melt acquisition can be matched. One message is added and the
        // loop stops, so three melt acquisitions still give only one message. With no melt
        // acquisitions, nothing is reported.
        if (!cyclingPhases.Any())
        {
          validationResults.AddResult(new ValidationResult(
            new RalsatraMessage(
              MessageKeys.OneAcquisitionCyclingMatchesOneOnMeltPhases), null, null, null,
            null));
          break;
        }

        // A melt HRM acquisition is matched by a green acquisition on cycling, not by HRM.
        if ((meltAcquisition.Channel.Name == this.hrmChannel.Name) ||
            (meltAcquisition.Channel.EmitterId == this.hrmChannel.EmitterId))
        {
          // HRM on melt requires green on cycling
          if (
            !cyclingPhases.Exists(
              phase =>
              phase.CycleSteps.Any(
                step =>
                step.Acquisitions.Any(
                  acq => (acq.Channel.Name == this.greenChannel.Name) ||
                         (acq.Channel.EmitterId == this.greenChannel.EmitterId)))))
          {
            // One message for each unmatched melt acquisition, so two HRM melt acquisitions
            // without green on cycling give two identical messages.
            validationResults.AddResult(new ValidationResult(
              new RalsatraMessage(
                MessageKeys.OneAcquisitionCyclingMatchesOneOnMeltPhases), null, null, null,
              null));
          }
        }
        else
        {
          // Any other channel requires the same channel on cycling
          if (
            !cyclingPhases.Exists(
              phase =>
              (phase.CycleSteps.Any(step => step.Acquisitions.Any(acq =>
                (acq.Channel.Name == meltAcquisition.Channel.Name) || (acq.Channel.EmitterId == meltAcquisition.Channel.EmitterId))))))
          {
            // Matching is by name or emitter id, as above. Each unmatched acquisition adds its own
            // message.
            validationResults.AddResult(new ValidationResult(
              new RalsatraMessage(MessageKeys.OneAcquisitionCyclingMatchesOneOnMeltPhases), null, null, null,
              null));
          }
        }
      }
    }

    /// <summary>
    /// Validates that for each melt phase with an HRM acquisition a green acquisition exists
    /// on the cycling phases.
    /// </summary>
    /// <param name="validationResults">The validation results.</param>
    /// <param name="cyclingPhases">The cycling phases.</param>
    /// <param name="meltPhases">The melt phases.</param>
    internal void ValidateGreenAcquisitionExistToMatchMelt(
      ValidationResults validationResults,
      List<Cycling> cyclingPhases, List<Melt> meltPhases)
    {
      foreach (var meltAcquisition in meltPhases.Select(melt => new { melt }).Select(t0 => t0.melt.Acquisitions))
      {
        // Works per melt phase, unlike the flattened list in the previous check.
        var meltAcquisitionLocal = new List<Acquisition>();
        meltAcquisitionLocal.AddRange(meltAcquisition);

        if (meltAcquisitionLocal.Exists(
          acquisition =>
          (acquisition.Channel.Name == this.hrmChannel.Name) ||
          (acquisition.Channel.EmitterId == this.hrmChannel.EmitterId)))
        {
          // Melt has HRM
          if (
            !cyclingPhases.Exists(
              phase =>
              phase.CycleSteps.Any(
                step => step.Acquisitions.Any(x => (x.Channel.Name == this.greenChannel.Name) ||
                                                   (x.Channel.EmitterId == this.greenChannel.EmitterId)))))
          {
            validationResults.AddResult(new ValidationResult(
              new RalsatraMessage(
                MessageKeys.
                  GreenAcquisitionExistBesidesMeltOnMelt), null, null, null, null));
            // The cycling condition does not depend on the melt, so once it fails it fails for
            // every later HRM melt. Stopping here keeps this to a single message.
            break;
          }
        }
      }
    }

    /// <summary>
    /// Validates that for each melt acquisition besides VIC a cycling acquisition with the 
    /// corresponding channel exist
    /// </summary>
    /// <param name="validationResults">The validation results.</param>
    /// <param name="cyclingPhases">The cycling phases.</param>
    /// <param name="meltPhases">The melt phases.</param>
    internal void ValidateCyclingPhasePairsWithMelt(
      ValidationResults validationResults,
      List<Cycling> cyclingPhases, List<Melt> meltPhases)
    {
      var cyclingsAcquisitions = new List<Acquisition>();
      foreach (var cycle in cyclingPhases)
      {
        foreach (var cycleStep in cycle.CycleSteps)
        {
          cyclingsAcquisitions.AddRange(cycleStep.Acquisitions);
        }
      }

      //Get all channels of cyclings
      var acquisitionsSinceDistinct = cyclingsAcquisitions.GroupBy(x => x.Channel.Name).Distinct();
      var acquisitionsSince = acquisitionsSinceDistinct.Select(item => item.Key).ToList();

      //for each channel check if in melt phase
      var meltAcquisitionsIterationList = new List<Acquisition>();

      foreach (var melt in meltPhases)
      {
        meltAcquisitionsIterationList.AddRange(melt.Acquisitions);
      }

      // if we dont have any cyclings or melts, something is wrong anyway
      if ((acquisitionsSince.Count == 0) && (meltAcquisitionsIterationList.Count == 0))
      {
        // No cycling acquisitions and no melt acquisitions leave nothing to pair, so no message is
        // added.
        return;
      }

      if ((acquisitionsSince.Count == 0) && (meltAcquisitionsIterationList.Count > 0))
      {
        // Melt acquisitions without any cycling acquisition can never pair, so one message is
        // added and the per-channel loop is skipped.
        validationResults.AddResult(new ValidationResult(
          new RalsatraMessage(
            MessageKeys.
              CyclingPhasePairsWithMelt), null, null, null, null));
        return;
      }

      foreach (var acquisitionSince in acquisitionsSince)
      {
        var meltAcquisitions = new List<Acquisition>();

        foreach (var melt in meltPhases)
        {
          foreach (var meltAcquisition in melt.Acquisitions)
          {
            // Green on cycling pairs with both green and HRM melt acquisitions. For example, one
            // melt with HRM and another melt with green count 2 against green, which breaks the
            // rule.
            if (acquisitionSince == this.greenChannel.Name)
            {
              if ((meltAcquisition.Channel.Name == acquisitionSince) ||
                  (meltAcquisition.Channel.Name == this.hrmChannel.Name))
              {
                // HRM on melt counts together with green on cycling
                meltAcquisitions.Add(meltAcquisition);
                // Skips the plain name test below so that a green melt acquisition is not added
                // twice for the green channel.
                continue;
              }
            }

            if (meltAcquisition.Channel.Name == acquisitionSince)
            {
              meltAcquisitions.Add(meltAcquisition);
            }
          }
        }

        // Each cycling channel may pair with at most one melt acquisition across all melt phases.
        // A melt channel that no cycling channel has is not checked here.
        if (meltAcquisitions.Count > 1)
        {
          validationResults.AddResult(new ValidationResult(
            new RalsatraMessage(
              MessageKeys.
                CyclingPhasePairsWithMelt), null, null, null, null));
          // Stops after the first channel that is over the limit, so at most one message is added.
          break;
        }
      }
    }

    /// <summary>
    /// Validates that melt phases with an HRM acquisition have no further green acquisition
    /// if green is acquired on the cycling phases
    /// </summary>
    /// <param name="validationResults">The validation results.</param>
    /// <param name="cyclingPhases">The cycling phases.</param>
    /// <param name="meltPhases">The melt phases.</param>
    internal void ValidateNoFurtherAcquisitionOnGreenOnMeltPhases(
      ValidationResults validationResults,
      List<Cycling> cyclingPhases, List<Melt> meltPhases)
    {
      var cyclingsAcquisitions = new List<Acquisition>();

      foreach (var cycle in cyclingPhases)
      {
        foreach (var cycleStep in cycle.CycleSteps)
        {
          cyclingsAcquisitions.AddRange(cycleStep.Acquisitions);
        }
      }

      //Get all channels of cyclings
      var acquisitionsSinceDistinct =
        cyclingsAcquisitions.GroupBy(x => x.Channel.Name).Distinct();

      var acquisitionsSince = acquisitionsSinceDistinct.Select(item => item.Key).ToList();

      // Green on cycling is detected by name only, while the melt tests below also accept a
      // matching emitter id.
      if (
        !acquisitionsSince.Exists(
          x => x == this.greenChannel.Name))
      {
        // No green in cycling phases, so no check required.
        return;
      }

      foreach (var melt in meltPhases)
      {
        if (
          melt.Acquisitions.Any(x => (x.Channel.Name == this.hrmChannel.Name) ||
                                     (x.Channel.EmitterId == this.hrmChannel.EmitterId)))
        {
          if (
            melt.Acquisitions.Any(x => (x.Channel.Name == this.greenChannel.Name) ||
                                       (x.Channel.EmitterId == this.greenChannel.EmitterId)))
          {
            // One message for each melt phase that has both HRM and green.
            validationResults.AddResult(new ValidationResult(
              new RalsatraMessage(
                MessageKeys.
                  NoFurtherAcquisitionOnGreenOnMeltPhases), null, null, null, null));
          }
        }
      }
    }

    /// <summary>
    /// Validate that there are no invalid auto gain settings defined in the experiment
    /// </summary>
    /// <param name="validationResults">The validation results.</param>
    /// <param name="cyclingPhases">The cycling phases.</param>
    /// <param name="meltPhases">The melt phases.</param>
    // ReSharper disable CodeAnnotationNotUsed
    // ReSharper disable FunctionComplexityOverflow
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC see JIRA task DALSARIO-2961.")]
    internal void ValidateNoAutoGainSettings(ValidationResults validationResults, List<Cycling> cyclingPhases, List<Melt> meltPhases)
    // ReSharper restore FunctionComplexityOverflow
    // ReSharper restore CodeAnnotationNotUsed
    {
      // Every acquisition whose method is Auto is expected to carry AutoGainSettings, since the as
      // cast gives null otherwise and null is then dereferenced. A MaxFluorescence of null is
      // accepted. Only a value of zero or less is rejected; for example 0 or -5 fail and 1 passes.
      if (
        (from cyclingPhase in cyclingPhases
         from step in cyclingPhase.CycleSteps
         from acquisition in step.Acquisitions
         where acquisition.GainSettings.GainMethod == GainMethod.AutoGain
         select acquisition.GainSettings as AutoGainSettings)
          .ToList()
          .Any(x => (x.MaxFluorescence <= 0) && x.MaxFluorescence.HasValue))
      {
        // One message, however many cycling acquisitions fail.
        validationResults.AddResult(new ValidationResult(
          new RalsatraMessage(
            MessageKeys.InvalidAutoGainSettings), null, null, null, null));
      }

      // The melt check runs only if some melt acquisition uses Auto. It then tests every
      // acquisition with MeltGainSettings, including ones whose method is not Auto.
      if (meltPhases.Any(x => x.Acquisitions.Any(acquisition => acquisition.GainSettings.GainMethod == GainMethod.AutoGain)))
      {
        foreach (var meltGain in (from meltPhase in meltPhases
                                  from meltAcquisition in meltPhase.Acquisitions
                                  where meltAcquisition.GainSettings is MeltGainSettings
                                  select meltAcquisition.GainSettings as MeltGainSettings).ToList())
        {
          // Same rule as for cycling: a null value passes and zero or less fails.
          if ((meltGain.MaxFluorescence <= 0) && (meltGain.MaxFluorescence.HasValue))
          {
            validationResults.AddResult(new ValidationResult(
              new RalsatraMessage(
                MessageKeys.InvalidAutoGainSettings), null, null, null, null));
            // At most one melt message is added. Together with the cycling check, this method adds
            // at most two InvalidAutoGainSettings messages.
            break;
          }
        }
      }
    }

    #endregion
  }
}
