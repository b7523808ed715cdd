/*
 * Turns a device run profile into the ordered list of VALRIFEN steps the instrument runs. The list
 * always starts with a generated rotor-start step, then may hold a one-second auto-gain hold, then
 * has one or more steps for each run phase in profile order. Cycling phases become one CyclingStep
 * with a CycleStep per repetition. Melt phases become a MeltStep with a pre-melt group and a ramp
 * group. Hold phases become a plain HoldStep. Auto-gain steps are attached to the first acquiring
 * temperature step so gain is set before data is read. Two static helpers rebuild cycle steps and
 * extend an existing melt ramp.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Device.ApplicationInterface.ObjectModel;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
using Device.VALRIFEN.Configuration;
using Device.VALRIFEN.Exceptions;
using Device.VALRIFEN.Resources;
using Device.VALRIFEN.Steps;
using CycleStep = Device.VALRIFEN.Steps.CycleStep;
using RunProfileCycleStep = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.CycleStep;

namespace Device.VALRIFEN.Services
{
    public class VALRIFENRunProfileFactory
    {
		/// <summary>
        /// The hold times are hard coded, but may need to be input in the RunProfile coming from the Device.  
        /// </summary>
        private const int MELT_STEP_HOLD_TIME = 30;
        /// <summary>
        /// Time budget that CreatePreMeltSteps divides by one pre-melt step's length to get how
        /// many pre-melt steps to make.
        /// </summary>
        private const int MELT_STEP_START_TEMP_HOLD_TIME = 60;

        #region Constants
        /// <summary>
        /// Added once per melt acquisition to HoldFor in the pre-melt step-count formula, so each
        /// extra acquisition lengthens a step and lowers the count.
        /// </summary>
        private const int NUMBER_OF_STOP_DRIVE = 4;
        #endregion
        #region TranslateRunProfile

		/// <summary>
        /// Translates the Device Run Profile into VALRIFEN Steps
        /// </summary>
        /// <param name="runProfile">RunProfile from Device</param>
        /// <param name="opticsConfiguration">specific optics configuration.</param>
        /// <returns>List of VALRIFEN Steps</returns>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", Justification = "QA: This behaviour has been verified.")]
        public List<Step> TranslateRunProfile(ITranslatedRunProfile runProfile, OpticsConfiguration opticsConfiguration)
        {
            // Set once an auto-gain block has been placed, so at most one cycling phase gets the
            // FirstCyclingStep auto-gain steps.
            bool IsFirstCyclingPhase = false;
            var cycleSteps = new List<Step>();
            // The rotor-start step goes first so every later step runs on a started carrier.
            // Generated marks it as not coming from the profile.
            var startStep = new StartRotorStep(runProfile.CarrierSize) { Generated = true };
            cycleSteps.Add(startStep);

            // Gathered from all cycling phases before the loop, so the single auto-gain block
            // covers every cycling acquisition in the run, not only those of the phase it is
            // attached to.
            List<Acquisition> allAcquisitions = DetermineAllCyclingAcquisitions(runProfile.RunPhases);
            if (runProfile.AutogainTimepoint == AutogainTimepoint.PriorToRun)
            {
                // PriorToRun places auto-gain on a one-second hold at AutogainTemperature.
                // GetValueFromNullable throws if that temperature is null.
                var autogainStep = new HoldStep
                {
                    Generated = true,
                    HoldForSeconds = 1,
                    TargetTemperature = GetValueFromNullable(runProfile.AutogainTemperature)
                };
                cycleSteps.Add(autogainStep);
                autogainStep.AcquisitionSteps.AddRange(
                    CreateCyclingAutogainSteps(
                        allAcquisitions,
                        runProfile.AutogainTubesPerAcquisition,
                        opticsConfiguration,
                        runProfile.CarrierSize));
                IsFirstCyclingPhase = true;
            }

            foreach (var runPhase in runProfile.RunPhases)
            {
                if (runPhase is Cycling)
                {
                    List<CyclingAutogainStep> cyclingAutogains = null;
                    // Only the first cycling phase with at least one acquiring cycle step gets
                    // auto-gain. A phase with no acquisitions leaves the flag false, so a later
                    // phase can take it. When the timepoint was PriorToRun, the flag is already
                    // true and this is skipped.
                    if (!IsFirstCyclingPhase && runProfile.AutogainTimepoint == AutogainTimepoint.FirstCyclingStep)
                    {
                        var cyclingStep = runPhase as Cycling;
                        List<RunProfileCycleStep> steps = cyclingStep.CycleSteps;
                        
                        if (steps.Any(step => step.Acquisitions.Count > 0)) 
                        {
                            cyclingAutogains = CreateCyclingAutogainSteps(
                                allAcquisitions,
                                runProfile.AutogainTubesPerAcquisition,
                                opticsConfiguration,
                                runProfile.CarrierSize);
                            IsFirstCyclingPhase = true;
                        }
                    }
                    //create cycle steps
                    cycleSteps.AddRange(CreateCyclingSteps(runPhase, cyclingAutogains, opticsConfiguration, runProfile.CarrierSize));
                }

                else if (runPhase is Melt)
                {
                    List<MeltAutogainStep> meltAutogain = null;
                    var melt = runPhase as Melt;
                    // Melt auto-gain uses only this melt's own acquisitions, and a null list means
                    // none are attached.
                    if (melt.Acquisitions.Count > 0)
                    {
                        meltAutogain = CreateMeltAutogainSteps(melt.Acquisitions, runProfile.AutogainTubesPerAcquisition, opticsConfiguration, runProfile.CarrierSize);
                    }

                   //create melt step
                    cycleSteps.Add(CreateMeltStep(runPhase, meltAutogain, opticsConfiguration, runProfile.CarrierSize));
                }
                else if (runPhase is Hold)
                {
                    //create hold step
                    HoldStep step = CreateHoldStep((runPhase as Hold));
                    cycleSteps.Add(step);
                }
                else
                {
                    // Any phase type other than Cycling, Melt or Hold stops the whole translation,
                    // so no partial step list is returned.
                    throw new VALRIFENRunProfileFactoryException(TechnicalMessages.Exception_RunPhaseUnsupported);
                }
            }
            
            return cycleSteps;
        }

        /// <summary>
        /// Flattens the acquisitions of every cycle step of every Cycling phase, in profile order
        /// and keeping duplicates. Melt and Hold phases add nothing.
        /// </summary>
        private List<Acquisition> DetermineAllCyclingAcquisitions(IEnumerable<IRunPhase> runPhases)
        {
            var acquisitions = new List<Acquisition>();
            foreach (var runPhase in runPhases) 
            {
                var cycleStep = runPhase as Cycling;
                if (cycleStep == null)
                {
                    continue;    
                }

                foreach (var step in cycleStep.CycleSteps)
                {
                    acquisitions.AddRange(step.Acquisitions);    
                }
            }
            return acquisitions;
        }

        private List<MeltAutogainStep> CreateMeltAutogainSteps(IEnumerable<Acquisition> acquisitions, IDictionary<Acquisition, List<List<int>>> tubesPerAcquisition, OpticsConfiguration opticsConfig, int carrierSize)
        {
            // Keeps only acquisitions whose gain settings are exactly MeltGainSettings (a subclass
            // fails the GetType test) with Auto gain. When the dictionary is given, each such
            // acquisition must be a key or the lookup throws KeyNotFoundException, and only its
            // first tube list is used.
            return
                acquisitions.Where(acquisition => acquisition.GainSettings.GetType() == typeof(MeltGainSettings) && acquisition.GainSettings.GainMethod == GainMethod.Auto)
                    .Select(acquisition => new { acquisition, settings = acquisition.GainSettings as MeltGainSettings })
                            .Select(@t => new MeltAutogainStep(@t.acquisition, opticsConfig)
                                          {
                                              NumberOfWells = carrierSize,
                                              MaxFluorescence = @t.settings.MaxFluorescence,
                                              TubesPerAcquisition = tubesPerAcquisition != null ? tubesPerAcquisition[@t.acquisition][0] : null
                                          })
                                        .ToList();
        }

        /// <summary>
        /// Makes one auto-gain step per acquisition whose settings are exactly AutoGainSettings
        /// with Auto gain. An acquisition missing from the dictionary gets null tubes rather than
        /// an error.
        /// </summary>
        private List<CyclingAutogainStep> CreateCyclingAutogainSteps(IEnumerable<Acquisition> acquisitions, Dictionary<Acquisition, List<List<int>>> tubesPerAcquisition, OpticsConfiguration opticsConfig, int carrierSize)
        {
            var cyclingAutoGains = new List<CyclingAutogainStep>();
            foreach (var acquisition in acquisitions)
            {
                if ((acquisition.GainSettings.GetType() == typeof(AutoGainSettings)) && (acquisition.GainSettings.GainMethod == GainMethod.Auto))
                {
                    var settings = (AutoGainSettings)acquisition.GainSettings;
                    // Any of the four null fluorescence or gain limits makes GetValueFromNullable
                    // throw, so one incomplete setting fails the whole translation.
                    var autogainStep = new CyclingAutogainStep(acquisition, opticsConfig)
                                       {
                                           NumberOfWells = carrierSize,
                                           MinFluorescence = GetValueFromNullable(settings.MinFluorescence),
                                           MaxFluorescence = GetValueFromNullable(settings.MaxFluorescence),
                                           MinGain = GetValueFromNullable(settings.MinGain),
                                           MaxGain = GetValueFromNullable(settings.MaxGain),
                                           TubesPerAcquisition = tubesPerAcquisition != null && tubesPerAcquisition.ContainsKey(acquisition) ? tubesPerAcquisition[acquisition] : null
                                       };
                    if((tubesPerAcquisition != null) && (tubesPerAcquisition.ContainsKey(acquisition)))
                    {
                        autogainStep.TubesPerAcquisition = tubesPerAcquisition[acquisition];     
                    }

                    cyclingAutoGains.Add(autogainStep);
                }
            }
            return cyclingAutoGains;
        }

        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "QA: This behaviour has been verified.")]
        private double GetValueFromNullable(double? nullable)
        {
            if (!nullable.HasValue)
            {
                throw new Exception(TechnicalMessages.Exception_ValueShouldNotBeNull);
            }

            return nullable.Value;
        }

        /// <summary>
        /// Returns a one-element sequence holding a single CyclingStep. Its queue gets one
        /// CycleStep per repetition, and a RepetitionCount of zero leaves the queue empty.
        /// </summary>
        private IEnumerable<Step> CreateCyclingSteps(IRunPhase runPhase, List<CyclingAutogainStep> autoGainSteps, OpticsConfiguration opticsConfig, int carrierSize)
        {
            var steps = new List<Step>();
            var cyclingStep = new CyclingStep();
            steps.Add(cyclingStep);

            // Declared outside the repetition loop, so auto-gain steps go only on the first
            // acquiring temperature step of repetition 0 and never again.
            bool autoGainAdded = false;
            var cycling = runPhase as Cycling;
            if (cycling == null)
            {
                throw new ArgumentException("RunPhase should be a Cycling step");
            }

            for (int i = 0; i < cycling.RepetitionCount; i++)
            {
                var cycleStep = new CycleStep();
                foreach (var step in cycling.CycleSteps)
                {
                    if (step.Acquisitions.Count == 0)
                    {
                        // Steps without acquisitions still become temperature steps carrying the
                        // touchdown and long-range offsets for this repetition.
                        cycleStep.TemperatureSteps.Add(CreateVALRIFENCycleStep(step, i));
                    }
                    else
                    {
                        var valrifenCycleStep = CreateVALRIFENCycleStep(step, i);
                        cycleStep.TemperatureSteps.Add(valrifenCycleStep);
                        if (autoGainSteps != null && !autoGainAdded)
                        {
                            valrifenCycleStep.AcquisitionSteps.AddRange(autoGainSteps);
                            autoGainAdded = true;
                        }

                        foreach (var acquisition in step.Acquisitions)
                        {
                            var acqStep = new AcquisitionStep(acquisition, opticsConfig)
                                              {
                                                  OpticsConfiguration = opticsConfig,
                                                  NumberOfWells = carrierSize
                                              };
                            // Fixed gain needs FixedGainSettings to supply the value, otherwise
                            // ArgumentException. For other gain methods Gain is left unset here.
                            if (acquisition.GainSettings.GainMethod == GainMethod.Fixed)
                            {
                                var fixedGainSettings = acquisition.GainSettings as FixedGainSettings;
                                if (fixedGainSettings == null)
                                {
                                    throw new ArgumentException("FixedGain was incorrect");
                                }

                                acqStep.Gain = fixedGainSettings.GainValue;
                            }

                            // Acquisition steps are attached after the auto-gain steps added
                            // above, so auto-gain comes first on that temperature step.
                            valrifenCycleStep.AttachAcquisitionStep(acqStep);
                        }
                    }
                }

                cyclingStep.CycleSteps.Enqueue(cycleStep);
            }
            return steps;
        }

        private Step CreateMeltStep(IRunPhase runPhase, IEnumerable<MeltAutogainStep> autoGainSteps, OpticsConfiguration opticsConfig, int carrierSize)
        {
            // The overload builds the pre-melt and ramp groups. Auto-gain steps are then added to
            // the first entry of TemperatureSteps, which is the pre-melt group enqueued first, so
            // they come ahead of the ramp.
            var meltStep = CreateMeltStep(runPhase as Melt, opticsConfig, carrierSize);
            if (autoGainSteps != null)
            {
                meltStep.TemperatureSteps[0].AcquisitionSteps.AddRange(autoGainSteps);    
            }

            return meltStep;            
        }

        #region Cycling Steps
        /// <summary>
        /// Builds the hold for one cycle step in one repetition. Repetition 0 keeps the base
        /// temperature and duration. Later repetitions add per-repetition touchdown and long-range
        /// offsets, capped at their cycle amounts.
        /// </summary>
        private HoldStep CreateVALRIFENCycleStep(RunProfileCycleStep step, int repetition)
        {
            var holdStep = new HoldStep(step.Temperature, step.Duration);
            if (repetition != 0)
            {
                // Full offsets reached once a repetition passes the cycle amount. For example,
                // Temperature 65, TouchdownCycleAmount 5 and delta -0.5 give 63.5 at repetition 3
                // and stay at 62.5 from repetition 6 onward.
                var touchdownTemperature = step.TouchdownCycleAmount * step.TouchdownTemperatureDelta;
                var touchdownTemperatureToAdd = step.TouchdownTemperatureDelta * repetition;

                var longRangeDuration = step.LongRangeCycleAmount * step.LongRangeDurationDelta;
                var longRangeDurationToAdd = step.LongRangeDurationDelta * repetition;

                // At repetition equal to the cycle amount both branches give the same value, so
                // the curve has no jump. With an amount of zero, the else branch adds 0 times the
                // delta, so nothing changes.
                if (step.TouchdownCycleAmount > 0 && repetition <= step.TouchdownCycleAmount)
                {
                    holdStep.TargetTemperature += touchdownTemperatureToAdd;
                }
                else
                {
                    holdStep.TargetTemperature += touchdownTemperature;
                }

                if (step.LongRangeCycleAmount > 0 && repetition <= step.LongRangeCycleAmount)
                {
                    // The cast truncates fractional seconds, so a 0.5 s delta at repetition 3 adds
                    // 1 s, not 1.5 s.
                    holdStep.HoldForSeconds += (int)longRangeDurationToAdd;
                }
                else
                {
                    holdStep.HoldForSeconds += (int)longRangeDuration;
                }
            }

              return holdStep;
        }
        
        #endregion

        /// <summary>
        /// A Hold phase maps directly to temperature and duration, with no acquisitions attached.
        /// </summary>
        private HoldStep CreateHoldStep(Hold holdPhase)
        {
            var holdStep = new HoldStep
                {
                    TargetTemperature = holdPhase.Temperature, 
                    HoldForSeconds = holdPhase.Duration                       
                };

            return holdStep;
        }

		#region Melt Steps
        
        /// <summary>
        /// The two groups are enqueued in order: pre-melt steps first, then the ramp.
        /// CreateMeltStep with auto-gain relies on this order when it indexes the first entry.
        /// </summary>
        private MeltStep CreateMeltStep(Melt meltPhase, OpticsConfiguration opticsConfig, int carrierSize)
        {
            var meltStep = new MeltStep
                                {
                                    MeltType = meltPhase.MeltType,
                                    MeltTemperatureDelta = meltPhase.TemperatureDelta
                                   };
            meltStep.TemperatureSteps.Enqueue(CreatePreMeltSteps(meltPhase, opticsConfig, carrierSize));
            meltStep.TemperatureSteps.Enqueue(CreateMeltTemperatureSteps(meltPhase, opticsConfig, carrierSize));
            return meltStep;
        }

        private List<TemperatureStep> CreatePreMeltSteps(Melt meltPhase, OpticsConfiguration opticsConfig, int carrierSize)
        {

            var preMeltSteps = new List<TemperatureStep>();
            // Post-run and Both melts keep the source on after each acquisition, and the others
            // turn it off. Negative and Both melts use a negated delta so the ramp walks downward.
            bool postMelt = (meltPhase.MeltType == MeltType.PostRun) || (meltPhase.MeltType == MeltType.Both);
            double deltaTemp = ((meltPhase.MeltType == MeltType.Negative) || (meltPhase.MeltType == MeltType.Both)) ? -(meltPhase.TemperatureDelta) : (meltPhase.TemperatureDelta);

            // Integer division, so any remainder is dropped. For example, HoldFor 10 with 2
            // acquisitions gives 60 / (10 + 8) = 3 steps. The divisor must not be zero or this
            // throws DivideByZeroException.
            int numPreMeltSteps = MELT_STEP_START_TEMP_HOLD_TIME / (meltPhase.HoldFor + (NUMBER_OF_STOP_DRIVE * meltPhase.Acquisitions.Count));

            // Starts numPreMeltSteps deltas before StartTemperature, so the loop ends with
            // lastTemp equal to StartTemperature. For example, start 60, delta 0.5 and 3 steps
            // give pre-melt steps at 58.5, 59 and 59.5.
            double lastTemp = meltPhase.StartTemperature - (numPreMeltSteps * deltaTemp);

            // A 30-second hold at the lowest pre-melt temperature with no acquisitions, placed
            // first in the group.
            var unusedStepToCreateFlatCurve = new HoldStep(lastTemp, MELT_STEP_HOLD_TIME);

            preMeltSteps.Add(unusedStepToCreateFlatCurve);

            for (int i = 0; i < numPreMeltSteps; i++)
            {
                var step = new PreMeltTemperatureStep(lastTemp, meltPhase.HoldFor);

                foreach (var acquisition in meltPhase.Acquisitions)
                {
                    // Pre-melt readings have event publishing turned off, unlike the ramp
                    // acquisitions built later.
                    step.AttachAcquisitionStep(new AcquisitionStep(acquisition, opticsConfig)
                    {
                        NumberOfWells = carrierSize,
                        TurnOffSourceOnCompletion = !postMelt,
                        PublishEventsActivated = false
                    });
                    
                }
                lastTemp += deltaTemp;
                preMeltSteps.Add(step);
            }

            return preMeltSteps;
        }

        private List<TemperatureStep> CreateMeltTemperatureSteps(Melt meltPhase, OpticsConfiguration opticsConfig, int carrierSize)
        {
            var meltSteps = new List<TemperatureStep>();

            bool postMelt = (meltPhase.MeltType == MeltType.PostRun) || (meltPhase.MeltType == MeltType.Both);
            double deltaTemp = ((meltPhase.MeltType == MeltType.Negative) || (meltPhase.MeltType == MeltType.Both)) ? -(meltPhase.TemperatureDelta) : (meltPhase.TemperatureDelta);

            double lastTemp = meltPhase.StartTemperature - deltaTemp; // Used so that first trip through loop is accurate
            // Tolerance is a tenth of the unsigned delta, so it stays positive for downward melts
            // and absorbs floating-point drift when comparing with EndTemperature.
            double tolerance = meltPhase.TemperatureDelta /10;

            // Includes the end point. For example, start 60, end 61 and delta 0.5 begin at 59.5
            // and produce holds at 60, 60.5 and 61, then stop at a difference of 0.
            while (Math.Abs(lastTemp - meltPhase.EndTemperature) > tolerance)
            {
                switch (meltPhase.MeltType)
                {
                    case MeltType.PostRun:
                    case MeltType.PreRun:
                        // This guards against a range that never meets the end value within
                        // tolerance: the ramp stops once it has passed EndTemperature by more
                        // than the tolerance.
                        if (lastTemp > meltPhase.EndTemperature + tolerance)
                        {
                            return meltSteps;
                        }
                        break;
                    // Downward melts stop once they fall more than the tolerance below
                    // EndTemperature.
                    case MeltType.Negative:
                    case MeltType.Both:
                        if (lastTemp < meltPhase.EndTemperature - tolerance)
                            return meltSteps;
                        break;
                }

                lastTemp += deltaTemp;

                // Each ramp step holds for HoldFor and reads every melt acquisition at that
                // temperature.
                var hold = new HoldStep(lastTemp, meltPhase.HoldFor);

                foreach (var acquisition in meltPhase.Acquisitions)
                {
                    hold.AttachAcquisitionStep(new AcquisitionStep(acquisition, opticsConfig) 
                                                   { NumberOfWells = carrierSize, TurnOffSourceOnCompletion = !postMelt });
                }
                meltSteps.Add(hold);
            }

            return meltSteps;
        }

        #endregion

        #endregion



        #region CreateNewStepDelta methods
        /// <summary>
        /// Returns count independent copies of a cycle. Each temperature step is rebuilt as a
        /// HoldStep with the same temperature and seconds. Only acquisition, optics, well count and
        /// gain are carried over to the new acquisition steps. A count of zero or less returns an
        /// empty list.
        /// </summary>
        public static List<CycleStep> CreateNewCycleStepsFromCycleStep(CycleStep cycle, int count)
        {
            var listOfCycleSteps = new List<CycleStep>();
            for (int i = 0; i < count; i++)
            {
                var stepCopy = new CycleStep();
                cycle.TemperatureSteps.ForEach(step =>
                {
                    var copy = new HoldStep(step.TargetTemperature, step.HoldForSeconds);
                    step.AcquisitionSteps.ForEach(acqStep =>
                        {
                            OpticsConfiguration opticsConfig = acqStep.OpticsConfiguration;
                            var acquisitionStepCopy = new AcquisitionStep(acqStep.Acquisition, opticsConfig)
                                                          {
                                                              NumberOfWells = acqStep.NumberOfWells,
                                                              Gain = acqStep.Gain
                                                          };
                            copy.AcquisitionSteps.Add(acquisitionStepCopy);
                        });
                    stepCopy.TemperatureSteps.Add(copy);
                });
                 listOfCycleSteps.Add(stepCopy);
            }

            return listOfCycleSteps;
        }

        /// <summary>
        /// Extends a melt ramp past its last temperature step by increase degrees, reusing that
        /// step's hold time and acquisitions. The melt must have at least one temperature step,
        /// since Last() throws on an empty sequence.
        /// </summary>
        public static List<TemperatureStep> CreateNewMeltTemperatureSteps(MeltStep melt, int increase)
        {
            var mSteps = new List<TemperatureStep>();

            double deltaTemp = melt.MeltTemperatureDelta;
            TemperatureStep temperatureStep = melt.TemperatureSteps.Last();
            // For example, a last step at 95 with increase 2 and delta 0.5 (tolerance 0.05) makes
            // holds at 95.5, 96, 96.5 and 97. The loop then stops because the target is within
            // tolerance of 97.
            double lastTemp = temperatureStep.TargetTemperature + increase;
            // Every copied acquisition step takes the optics of the last step's final acquisition
            // step, or null if it has none.
            OpticsConfiguration opticsConfiguration = temperatureStep.AcquisitionSteps.Count > 0 ? temperatureStep.AcquisitionSteps.Last().OpticsConfiguration : null;
            double tolerance = deltaTemp / 10;
            double targetTemp = temperatureStep.TargetTemperature;
            while (Math.Abs(targetTemp - lastTemp) > tolerance)
            {
                switch (melt.MeltType)
                {
                    case MeltType.PreRun:
                        if (targetTemp > lastTemp + tolerance)
                            return mSteps;
                        break;
                    case MeltType.PostRun:
                    case MeltType.Negative:
                    case MeltType.Both:
                        // A relative bound. With lastTemp 97 and tolerance 0.05 the ramp stops
                        // once the target drops below 92.15.
                        if (targetTemp < lastTemp*(1 - tolerance))
                            return mSteps; //this is to handle variance in float equality comparisons
                        break;
                }
               
                targetTemp += deltaTemp;
                // All new holds step by the unsigned MeltTemperatureDelta and keep the source-off
                // flag of the step they copy.
                var hold = new HoldStep(targetTemp, temperatureStep.HoldForSeconds);
                foreach (AcquisitionStep acqStep in temperatureStep.AcquisitionSteps)
                {
                    var acquisitionStepCopy = new AcquisitionStep(acqStep.Acquisition, opticsConfiguration)
                                                  {
                                                      NumberOfWells = acqStep.NumberOfWells,
                                                      TurnOffSourceOnCompletion = acqStep.TurnOffSourceOnCompletion
                                                  };
                    hold.AcquisitionSteps.Add(acquisitionStepCopy);
                }
              
                mSteps.Add(hold);
            }

            return mSteps;
        }
        #endregion
    }
}
