/*
 * Builds a display summary of an experiment's run profile, with one thermal profile entry per run
 * phase. Each entry holds a phase label and a multi-line localized text describing temperatures,
 * durations, acquisitions and per-cycle adjustments. GenerateExtendedTemplateSummary is the public
 * entry point: it calls GenerateTemplateSummary to walk the run phases in order, then wraps that
 * result and adds the reaction volume text and the carrier. Hold, cycling and melt phases each get
 * their own text. A phase of any other kind still gets an entry, but it carries only its phase
 * type and no cycle point text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.ContainerObjects;
using Dalsario.TargetDetectionPlugin.Resources;
using TemplateSummary = Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects.TemplateSummary;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
  public class ExtendedTemplateSummaryGeneratorService : ServiceBase, IExtendedTemplateSummaryGeneratorService
    {
    public ExtendedTemplateSummaryGeneratorService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
      : base(eventAggregator, logger)
    {
    }

 
    /// <summary>
    /// The reaction volume is shown with the general "G" format in the current culture, or as the
    /// empty-symbol label when the run profile has none. The summary built from the phases is
    /// passed into the extended summary's constructor.
    /// </summary>
    public ExtendedTemplateSummary GenerateExtendedTemplateSummary(Experiment experiment)
    {
      var templateSummary = GenerateTemplateSummary(experiment);

      var extendedTemplateSummary = new ExtendedTemplateSummary(templateSummary);
      if (experiment.RunProfile.ReactionVolume != null)
      {
        extendedTemplateSummary.ReactionVolume = experiment.RunProfile.ReactionVolume.Value.ToString("G", CultureInfo.CurrentCulture);
      }
      else
      {
        extendedTemplateSummary.ReactionVolume = Labels.EmptySymbol;
      }
      extendedTemplateSummary.SelectedRotorType = experiment.RunProfile.Carrier;

      return extendedTemplateSummary;
    }
    
    /// <summary>
    /// Phases are visited in run-profile order and every phase adds exactly one thermal profile. So
    /// the entries line up index for index with RunPhases.
    /// </summary>
    private TemplateSummary GenerateTemplateSummary(Experiment experiment)
    {
      var templateSummary = new TemplateSummary();

      IList<TemplateThermalProfile> thermalProfiles = templateSummary.ThermalProfiles;
      RunProfile runProfile = experiment.RunProfile;
      foreach (var runPhase in runProfile.RunPhases)
      {
        TemplateThermalProfile thermalProfile = new TemplateThermalProfile();
        // The default label is the phase type; melt phases replace it with their melt type name
        // below.
        thermalProfile.Cycle = runPhase.PhaseType;

        #region hold cycle

        // Each phase is tested against the three kinds with as-casts, and only the first matching
        // branch runs.
        var hold = runPhase as Hold;
        var cycling = runPhase as Cycling;
        var melt = runPhase as Melt;
        if (hold != null)
        {
          // Hold text uses the name of the hold's phase-type enum value. A missing duration
          // becomes zero seconds through GetValueOrDefault and is shown as a TimeSpan.
          string translation = Enum.GetName(typeof(RunPhaseTypes), hold.PhaseTypesType);
          thermalProfile.CyclePoint = StringFormatter.Format(CultureInfo.CurrentCulture,
                                                                  Dalsario.AnalysisLibrary.Resources.TemplateSummaryTranslation.
                                                                    TranslationHoldCyclePoint_Format, translation, hold.Temperature, TimeSpan.FromSeconds(hold.Duration.GetValueOrDefault()));
        }
      #endregion
		#region cycling cycles
	      else if(cycling != null)
	      {
		      // Steps are numbered from 1 in the text, and each step's block ends with a newline.
		      // A two-step cycle therefore gives two step lines, plus any touchdown or
		      // hold-time-change lines.
		      int index = 1;
		      foreach (var step in cycling.CycleSteps)
		      {
			      thermalProfile.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture,
			        Dalsario.AnalysisLibrary.Resources.TemplateSummaryTranslation.
			        TranslationCyclingCyclePoint_Format, index++, step.Temperature,
			        TimeSpan.FromSeconds(step.Duration.GetValueOrDefault()));

				      // Acquisition names are appended comma-separated after the step text, but
				      // only when the step has at least one acquisition.
				      if (step.Acquisitions != null && step.Acquisitions.Any())
				      {
					      var acquisitionNames = step.Acquisitions.Select(acq => acq.Name).ToList();
					      thermalProfile.CyclePoint += (Labels.CommaSeparator +
					                                    Dalsario.AnalysisLibrary.Resources.TemplateSummaryTranslation.
						                                    TranslationCyclePoint_AcquisitionOn + Labels.Space +
					                                    string.Join(Labels.CommaSeparator, acquisitionNames));
				      }


				      // Touchdown text is added only for a nonzero delta: the sign picks the
				      // wording and the magnitude is printed. For example, a delta of -0.5 picks
				      // the touch-down text and shows 0.5, alongside the cycle amount and end
				      // temperature.
				      if (Math.Abs(step.TouchdownTemperatureDelta - 0) > double.Epsilon)
				      {
					      thermalProfile.CyclePoint = thermalProfile.CyclePoint + Labels.CommaSeparator +
					                                  Environment.NewLine;
					      
					      var touchdownUpTxt = StringFormatter.Format(CultureInfo.CurrentCulture,
						      step.TouchdownTemperatureDelta < 0 ? Messages.ExtendedTemplateSummaryGeneratorService_TouchDown : Messages.ExtendedTemplateSummaryGeneratorService_TouchUp);

					      thermalProfile.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture,
							      Messages.ExtendedTemplateSummaryGeneratorService_TouchDownUpText,
							      touchdownUpTxt,
							      Math.Abs(step.TouchdownTemperatureDelta),
							      step.TouchdownCycleAmount,
							      step.TouchdownEndTemperature);
				      }

				      // The hold-time change follows the same scheme: a negative delta selects the
				      // shorten text and a positive one the extend text. The absolute value is
				      // printed with the cycle amount and end duration.
				      if (Math.Abs(step.LongRangeDurationDelta - 0) > double.Epsilon)
				      {
					      thermalProfile.CyclePoint = thermalProfile.CyclePoint + Labels.CommaSeparator +
					                                  Environment.NewLine;
					    
					      var extendShortentHoldTimeTxt = StringFormatter.Format(CultureInfo.CurrentCulture,
						      step.LongRangeDurationDelta < 0
						        ? Messages.ExtendedTemplateSummaryGeneratorService_ShortenHoldTime
						        : Messages.ExtendedTemplateSummaryGeneratorService_ExtendHoldTime);

					      thermalProfile.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture,
						    Messages.ExtendedTemplateSummaryGeneratorService_ExtendShortenHoldTimeText,
						     extendShortentHoldTimeTxt,
						     Math.Abs(step.LongRangeDurationDelta),
						     step.LongRangeCycleAmount,
						     step.LongRangeEndDuration);


				      }

				      thermalProfile.CyclePoint += Environment.NewLine;
					}
		}
      #endregion

      #region melt cycle

        else if (melt != null)
        {
          // The melt entry is labelled with the name of its melt type enum value instead of the
          // phase type.
          string meltTranslation = Enum.GetName(melt.MeltType.GetType(), melt.MeltType);
          thermalProfile.Cycle = meltTranslation;
          // Melt text has a ramp line from the start to the end temperature, then a hold line with
          // hold time and temperature step. Any acquisition names are appended to that second
          // line.
          thermalProfile.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture, 
                                      Dalsario.AnalysisLibrary.Resources.TemplateSummaryTranslation.TranslationMeltRamp_Format,
                                      melt.StartTemperature, melt.EndTemperature);
          thermalProfile.CyclePoint += Environment.NewLine;
          thermalProfile.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture, 
                                       Messages.TranslationMeltHold_Format,
                                       melt.HoldFor, melt.TemperatureDelta);
          if (melt.Acquisitions != null && melt.Acquisitions.Any())
          {
            var acquisitionNames = melt.Acquisitions.Select(acq => acq.Name).ToList();
            thermalProfile.CyclePoint += (Labels.CommaSeparator +
                                         Dalsario.AnalysisLibrary.Resources.TemplateSummaryTranslation.
                                           TranslationCyclePoint_AcquisitionOn + Labels.Space + string.Join(Labels.CommaSeparator, acquisitionNames)); 
          }

          thermalProfile.CyclePoint += Environment.NewLine;
        }

      #endregion

        if (!string.IsNullOrEmpty(thermalProfile.CyclePoint))
        {
          // Removes the trailing newline, and any other trailing whitespace, left by the last step
          // or melt line. Null or empty text is left as is.
          thermalProfile.CyclePoint = thermalProfile.CyclePoint.TrimEnd();
        }
        thermalProfiles.Add(thermalProfile);

      }

      return templateSummary;
    }

  }
}
