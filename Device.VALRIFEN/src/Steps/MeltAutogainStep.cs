/*
 * Searches for a melt acquisition gain by bisection. Each fluorescence reading narrows a bracket
 * between a gain known to stay below the MaxFluorescence limit and one known to reach it, and
 * another acquisition is queued at the bracket's midpoint. Start seeds the bracket and the first
 * gain, ProcessFluorescenceFromDevice feeds each reading into PerformAutoGain, and
 * AddAcquisitionCommands queues the next acquisition. The search ends once the bracket is a third
 * wide, and the gain that gave the highest reading under the limit is reported. Every result is
 * raised through AutogainChanged, which must have a handler.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Device.ApplicationInterface.Enums;
using Device.Infrastructure.Interfaces;
using Device.Infrastructure.Utility;
using Device.VALRIFEN.Commands;
using Device.VALRIFEN.Configuration;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.Utility;


namespace Device.VALRIFEN.Steps
{
    /// <summary>
    ///     See commented beginning of AutogainStep for comparison between autogain for FAM and Melt.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "AutogainTimepoint should NEVER be None.")]
    public class MeltAutogainStep : AcquisitionStep, IAutogainStep
    {
        private const double MinFluMax = -10;
        private const double MaxFluMax = 10;
        private const double Discrepancy = 0.3333333333333333; // gain with 3 decimal places difference from the previous fluMax
        private const int LoopIterations = 2;

        /// <summary>
        /// Lowest gain so far whose reading reached the limit; it is the upper end of the search
        /// bracket and starts at MaxFluMax.
        /// </summary>
        private double _gainWoutMaxFluMax;
        /// <summary>
        /// Highest gain so far whose reading stayed below the limit; it is the lower end of the
        /// bracket and starts at MinFluMax.
        /// </summary>
        private double _minGain;
        /// <summary>
        /// Gain that produced _maxInternalReadingGainFluMax; it stays 0 if no reading ever falls
        /// under the limit, and that 0 then becomes the final gain.
        /// </summary>
        private double _maxInternalReadingGain;
        /// <summary>
        /// Starts at -1, so any non-negative reading under the limit replaces it.
        /// </summary>
        private double _maxInternalReadingGainFluMax;

        /// <summary>
        ///     Initialized the Acquisition Step.
        /// </summary>
        public MeltAutogainStep(ApplicationInterface.ObjectModel.DeviceRunProfile.Acquisition acquisition, OpticsConfiguration opticsConfiguration)
            : base(acquisition, opticsConfiguration)
        {
            // With NaN, both comparisons with the limit in PerformAutoGain are false, so each
            // reading counts as a fail until a real limit is set.
            MaxFluorescence = double.NaN;
            // Must be set before readings arrive, because GetMaxFluorescenceForAutogain indexes
            // readings by these tube ids.
            TubesPerAcquisition = null;
            MeltType = ApplicationInterface.ObjectModel.DeviceRunProfile.MeltType.NotApplicable;
            PublishEventsActivated = false;
        }

        public double? MaxFluorescence { get; set; }

        public ApplicationInterface.ObjectModel.DeviceRunProfile.MeltType MeltType { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "MR: Refactoring not feasible.")]
        public List<int> TubesPerAcquisition { get; set; }

        public override void Start()
        {
            // Seeds the bracket and the first gain before the base step starts, so the first
            // acquisition uses the initial guess.
            InitAutoGain();
            base.Start();
        }

        public override void ProcessFluorescenceFromDevice()
        {
            base.ProcessFluorescenceFromDevice();

            // Evaluates the reading just processed by the base step, then either finishes or
            // queues the next acquisition.
            PerformAutoGain();
        }

        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "AddAcquisitionCommands", Justification = "MR: The spelling is correct.")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "MeltAutoGainStep", Justification = "MR: The spelling is correct.")]
        private void AddAcquisitionCommands()
        {
            // Midpoint of the bracket snapped to a multiple of a third. A bracket of 0..10 gives
            // Math.Round(15)/3 = 5. A bracket of 5..10 gives Math.Round(22.5) = 22 under banker's
            // rounding, so 7.333.
            Gain = Math.Round((_minGain + _gainWoutMaxFluMax) * 1.5) / 3;
            Logger.Debug($"{"[AutogainStep] Adding acquisition commands for new gain: "}{Gain}");
            var setGain = new SetGainCommand();
            setGain.SetMachineGainFromUserDefinedGain(Gain);
            CommandsQueue.Add(setGain);

            // The source is switched on before the acquisition starts and off only after the last
            // acquisition is fetched.
            if (TurnOffSourceOnCompletion)
            {
                var turnOnSource = new TurnOnSourceCommand(OpticsConfiguration.GetSourcePositionById(Acquisition.Channel.EmitterId));
                CommandsQueue.Add(turnOnSource);
            }

            var startAcquisitionCommand = new StartAcquisitionCommand(NumberOfReadings);
            CommandsQueue.Add(startAcquisitionCommand);

            var lastAcquisition = new GetLastAcquisitionCommand(this);
            CommandsQueue.Add(lastAcquisition);
            GetLastAcquisition = lastAcquisition;

            if (TurnOffSourceOnCompletion)
            {
                CommandsQueue.Add(new TurnOffSourceCommand());
            }
        }

        private void InitAutoGain()
        {
            _gainWoutMaxFluMax = MaxFluMax;
            _minGain = MinFluMax;
            _maxInternalReadingGainFluMax = -1;
            _maxInternalReadingGain = 0;
            // With the bracket -10..10, this first guess is Math.Round(0)/3 = 0.
            Gain = Math.Round((_minGain + _gainWoutMaxFluMax) * 1.5) / 3; // initial guess to expedite process
            Logger.Debug("[AutogainStep] Entries for channel: " + Acquisition.Channel.Name);
            Logger.Debug($"{"[AutogainStep] Initial gain guess: "}{Gain}");
        }

        /// <exception cref="Exception">
        ///     Throws <see cref="Exception" /> if no handler is attached to the autogain changed event
        ///     or no autogain status was determined.
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "MR: This behaviour has been verified and should not be changed.")]
        private void PerformAutoGain()
        {
            var maxFluorescence = GetMaxFluorescenceForAutogain();

            Logger.Info($"{"Autogain for Acquisition: Gain = "}{Gain}{" FluorMax = "}{maxFluorescence}{" Temp = "}{ChamberTemperature}");

            AutogainStatus asStatus;

            // Only readings under the limit can become the fallback gain; a tie with the current
            // best keeps the earlier gain.
            if (maxFluorescence > _maxInternalReadingGainFluMax && maxFluorescence < MaxFluorescence)
            {
                _maxInternalReadingGainFluMax = maxFluorescence;
                _maxInternalReadingGain = Gain;
            }

            // A reading under the limit raises the lower bound to this gain; otherwise the upper
            // bound drops to it.
            if (maxFluorescence < MaxFluorescence)
            {
                _minGain = Gain;
                asStatus = AutogainStatus.Success;
                Logger.Info($"{"Autogain for channel: "}{Acquisition.Channel.Name}{" has succeeded."}");
            }
            else
            {
                _gainWoutMaxFluMax = Gain;
                asStatus = AutogainStatus.Fail;
                Logger.Info($"{"Autogain for channel: "}{Acquisition.Channel.Name}{" has failed."}");
            }

            // Both sides round to two decimals, so a gap of one third (0.33) ends the search while
            // two thirds (0.67) continues it. The final gain is the best under-limit gain, not an
            // end of the bracket.
            if (Math.Round(_gainWoutMaxFluMax - _minGain, 2) <= Math.Round(Discrepancy + 0.001, 2))
            {
                Gain = _maxInternalReadingGain;
                asStatus = AutogainStatus.UsingInternalReadingGain;
                Logger.Debug(string.Concat("[AutogainStep] Gain with highest internal reading on success: ", Gain));
                Logger.Info(string.Concat("Setting gain to 'highestinternalreadinggain' equal to ", Gain));
            }
            else
            {
                // Readings from a gain that is not final are discarded; only the finishing branch
                // keeps RawData.
                RawData.Clear();
            }

            if (asStatus == AutogainStatus.None)
            {
                Logger.Log(Resources.Messages.DeviceLogger_Debug, Resources.Messages.LogMessage_MeltAutogainStep_PerformAutoGain);
            }

            // A missing handler throws here, after the reading is logged and before any next
            // acquisition is queued.
            if (AutogainChanged != null && asStatus != AutogainStatus.None)
            {
                AutogainChanged(this, new ApplicationInterface.Events.AutogainChangedEventArgs(Gain, Acquisition.AcquisitionPointID, asStatus, ApplicationInterface.Enums.AutogainType.Melt, maxFluorescence, TubesPerAcquisition));
            }
            else
            {
                throw new Exception(Resources.TechnicalMessages.Exception_MeltAutogainStep_NoEventHandler);
            }

            // Only a bracket that is still open queues another acquisition;
            // UsingInternalReadingGain ends the loop.
            if (asStatus == AutogainStatus.Success || asStatus == AutogainStatus.Fail)
            {
                Logger.Log(Resources.Messages.DeviceLogger_Debug, Resources.Messages.LogMessage_MeltAutogainStep_PerformAutoGain_GainNotFound);
                AddAcquisitionCommands();
            }
        }

        private double GetMaxFluorescenceForAutogain()
        {
            double maxFluorescence;
            var reading = NormalizedRawData.Select(value => value).ToList();

            // Tube ids are 1-based, so tube 1 reads index 0. An empty reading yields 0, and a
            // non-empty reading with an empty tube list makes Max throw.
            maxFluorescence = (reading.Count > 0) ? TubesPerAcquisition.Select(tubeId => reading[tubeId - 1]).Max() : 0;

            return maxFluorescence;
        }
    }
}
