/*
 * Searches for an optics gain that brings a fluorescence reading into the
 * MinFluorescence–MaxFluorescence window by narrowing a gain interval after each acquisition.
 * Start seeds the interval from MinGain and MaxGain clamped to ±10 and picks the snapped midpoint
 * as the first gain. Each time device fluorescence is processed, PerformAutoGain reduces the
 * readings to one value through per-group medians. It then moves the lower or upper bound to the
 * current gain and either queues another set-gain and acquire sequence or settles on a final gain.
 * The bounds, best distance and found flag are fields shared across these calls, and each result
 * is raised through AutogainChanged, which must have a subscriber.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Device.ApplicationInterface.Enums;
using Device.ApplicationInterface.Events;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
using Device.Infrastructure.Interfaces;
using Device.Infrastructure.Utility;
using Device.VALRIFEN.Commands;
using Device.VALRIFEN.Configuration;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.Resources;

namespace Device.VALRIFEN.Steps
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "AutogainTimepoint should NEVER be None.")]
    public class CyclingAutogainStep : AcquisitionStep, IAutogainStep
    {
        private const double MIN_GAIN = -10.0;
        private const double MAX_GAIN = 10.0;
        /// <summary>
        /// Gains are snapped to multiples of this third, and the search ends once the working
        /// interval is no wider than it.
        /// </summary>
        private const double GAIN_THRESHOLD = 1.0 / 3.0;
        private const int DIGITS_FOR_THRESHOLD_COMPARISON = 2;

        private double _fLow;
        private double _fLowOther;
        private double _fHigh;
        private double _fHighOther;

        private bool _found;
        private double _bestRead;
        private double _bestGain;
        /// <summary>
        /// Each inner sequence is one group of 1-based tube ids. A median is taken per group, and
        /// all groups are flattened into the tube list sent with AutogainChanged.
        /// </summary>
        private IEnumerable<IEnumerable<int>> _tubesPerAcquisition;

        public CyclingAutogainStep(
                Acquisition acquisition, OpticsConfiguration opticsConfiguration)
                : base(acquisition, opticsConfiguration)
        {
            // NaN means not yet assigned. Any comparison with NaN is false, so the window tests in
            // PerformAutoGain cannot pass while these stay NaN.
            MaxFluorescence = double.NaN;
            MinFluorescence = double.NaN;
            MinGain = double.NaN;
            MaxGain = double.NaN;
            PublishEventsActivated = false;
        }

        public double MinFluorescence { get; set; }
        public double MaxFluorescence { get; set; }

        public double MinGain { get; set; }

        public double MaxGain { get; set; }

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        public IEnumerable<IEnumerable<int>> TubesPerAcquisition
        {
            get { return _tubesPerAcquisition; }
            set { _tubesPerAcquisition = value; }
        }

        public override void Start()
        {
            // Bounds, best result and starting Gain are set before base.Start runs.
            InitAutoGain();
            base.Start();
        }

        public override void ProcessFluorescenceFromDevice()
        {
            base.ProcessFluorescenceFromDevice();
            // Each processed set of readings drives one autogain iteration, which may queue the
            // next acquisition.
            PerformAutoGain();
        }

        [SuppressMessage(
                "Microsoft.Globalization",
                "CA1303:Do not pass literals as localized parameters",
                MessageId =
                        "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Debug(System.String)",
                Justification = "MR: This behaviour has been verified and will not be changed.")]
        private void AddAcquisitionCommands()
        {
            // Same midpoint snapping as in InitAutoGain. For example, after a low reading at gain
            // 0 with upper bound 3.333, round(5.0)/3 gives 1.667.
            Gain = Math.Round((_fLowOther + _fHighOther)*1.5)/3.0;
            Logger.Debug("CyclingAutogainStep.AddAcquisitionCommands Gain: " + Gain);
            SetGainCommand setGainCommand = new SetGainCommand();
            setGainCommand.SetMachineGainFromUserDefinedGain(Gain);
            CommandsQueue.Add(setGainCommand);
            // When TurnOffSourceOnCompletion is set, the source is switched on before the
            // acquisition and off after the result is fetched.
            if (TurnOffSourceOnCompletion)
            {
                TurnOnSourceCommand turnOnSourceCommand =
                        new TurnOnSourceCommand(
                                OpticsConfiguration.GetSourcePositionById(
                                        Acquisition.Channel.EmitterId));
                CommandsQueue.Add(turnOnSourceCommand);
            }
            StartAcquisitionCommand startAcquisitionCommand = new StartAcquisitionCommand(NumberOfReadings);

            CommandsQueue.Add(startAcquisitionCommand);
            // The fetch command is given this step and kept in GetLastAcquisition.
            GetLastAcquisitionCommand getLastAcquisitionCommand = new GetLastAcquisitionCommand(this);
            CommandsQueue.Add(getLastAcquisitionCommand);

            GetLastAcquisition = getLastAcquisitionCommand;

            if (TurnOffSourceOnCompletion)
            {
                CommandsQueue.Add(new TurnOffSourceCommand());
            }
        }

        [SuppressMessage(
                "Microsoft.Globalization",
                "CA1303:Do not pass literals as localized parameters",
                MessageId =
                        "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Debug(System.String)",
                Justification = "MR: This behaviour has been verified and will not be changed.")]
        private void InitAutoGain()
        {
            _fLow = Math.Max(MinGain, MIN_GAIN);
            _fHigh = Math.Min(MaxGain, MAX_GAIN);
            // The working bounds are widened by one third past the clamped limits. From here on
            // the search reads only _fLowOther and _fHighOther.
            _fHighOther = _fHigh + GAIN_THRESHOLD;
            _fLowOther = _fLow - GAIN_THRESHOLD;
            // Starting at MaxValue lets the first finite distance replace it.
            _bestRead = double.MaxValue;
            _bestGain = 0;

            // Rounding (lo+hi)*1.5 and dividing by 3 gives the interval midpoint snapped to the
            // nearest third. With MinGain -3 and MaxGain 3, the bounds are -3.333 and 3.333,
            // giving gain 0.
            Gain = Math.Round((_fLowOther + _fHighOther)*1.5)/3.0;
            Logger.Debug("CyclingAutogainStep.InitAutoGain for channel: " + Acquisition.Channel.Name + string.Empty);
            Logger.Debug("CyclingAutogainStep.InitAutoGain Gain: " + Gain);
        }

        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "Gainvalue", Justification = "Reviewed")]
        [SuppressMessage(
                "Microsoft.Globalization",
                "CA1303:Do not pass literals as localized parameters",
                Justification = "MR: No translation planned.",
                MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Info(System.String)")]
        [SuppressMessage(
                "Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes",
                Justification = "MR: Behaviour has been verified and should not be changed.")]
        [SuppressMessage(
                "Microsoft.Globalization",
                "CA1303:Do not pass literals as localized parameters",
                MessageId =
                        "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Debug(System.String)",
                Justification = "Refactoring not feasible")]
        private void PerformAutoGain()
        {
            // A skipped step reports nothing and queues no further acquisition.
            if (IsSkipped)
                return;

            double maxFluorescenceForAutogain = GetMaxFluorescenceForAutogain();
            Logger.Info(
                    "Step.PerformAutoGain: Gain: " +
                        Gain + " Value: " + maxFluorescenceForAutogain + " Temperature: " +
                            ChamberTemperature + ".");
            // The range for cyclers gains is from -10.00 to 10.00.
            // A reading of 100.00 (RFU) is saturated and is treated as the highest possible value.
            double value = maxFluorescenceForAutogain;
            // A saturated reading maps to MaxValue and a zero reading to MinValue, which places
            // both beyond any finite window.
            value = Math.Abs(value - 100) < 0.0001 ? double.MaxValue : value;
            value = Math.Abs(value) < 0.0001 ? double.MinValue : value;
            // Get a distance from the threshold
            // If the distance is equal to 0, the value is within the threshold
            double distance = Math.Min(Math.Abs(value - MinFluorescence), Math.Abs(value - MaxFluorescence));
            // Inside the inclusive window the distance is zero, which beats any outside reading.
            if (MinFluorescence <= value && value <= MaxFluorescence)
                distance = 0;

            // Store the best result, always
            if (distance <= _bestRead)
            {
                _bestRead = distance;
                _bestGain = Gain;
            }

            AutogainStatus result = AutogainStatus.None;
            if (value > MinFluorescence && value <= MaxFluorescence)
            {
                // A hit raises the lower bound to the current gain and sets _found, which the
                // tolerance check below turns into success.
                _found = true;
                _fLowOther = Gain;
            }
            else if (maxFluorescenceForAutogain < MinFluorescence)
            {
                // A reading that is too low moves the lower bound up to the current gain, so the
                // next midpoint lies above it.
                _fLowOther = Gain;
                result = AutogainStatus.LowReading;
                Logger.Info(
                        "Acquisition: performing autogain for channel: " + Acquisition.Channel.Name +
                            " Result: TOO_LOW_READING DOWN Range");
            }
            else
            {
                // Any other miss, including saturation, pulls the upper bound down to the current
                // gain, so the next midpoint lies below it.
                _fHighOther = Gain;
                result = AutogainStatus.HighReading;
                Logger.Info(
                        "Acquisition: performing autogain for channel: " + Acquisition.Channel.Name +
                            " Result: TOO_HIGH_READING UP Range");
            }

            // If the final result does not fall within the tolerance (+/-0.333333)
            // then take the gain from the best result
            if (Math.Round(_fHighOther - _fLowOther, DIGITS_FOR_THRESHOLD_COMPARISON) >
                    Math.Round(GAIN_THRESHOLD + 0.0001, DIGITS_FOR_THRESHOLD_COMPARISON) && !_found)
            {
                // This iteration's readings are cleared before the next acquisition is queued
                // below.
                RawData.Clear();
            }
            else
            {
                // On a hit the lower bound equals the gain just found; otherwise the gain whose
                // reading was closest to the window is used.
                Gain = _found ? _fLowOther : _bestGain;
                Logger.Debug("CyclingAutogainStep.PerformAutoGain With threshold Gain:" + Gain);
                result = AutogainStatus.Succeeded;
            }

            if (result == AutogainStatus.None)
            {
                Logger.Log(
                        Messages.DeviceLogger_Debug,
                        Messages.LogMessage_CyclingAutogainStep_PerformAutoGain);
            }

            // Without a subscriber, or with a None result, the step throws instead of reporting.
            if (AutogainChanged != null && result != AutogainStatus.None)
            {
                List<int> tubeIds = new List<int>();
                foreach (var i in TubesPerAcquisition)
                {
                    tubeIds.AddRange(i);
                }

                AutogainChanged(
                        this,
                        new AutogainChangedEventArgs(
                                Gain,
                                Acquisition.AcquisitionPointID,
                                result,
                                AutogainType.Flourescence,
                                maxFluorescenceForAutogain, // Notify UI of any anomaly at the end of autogain mode.
                                tubeIds));
            }
            else
            {
                throw new Exception(TechnicalMessages.Exception_CyclingAutogainStep_NoEventHandler);
            }

            // Only an unresolved reading queues another round at the midpoint of the narrowed
            // interval; success queues nothing further.
            if (result == AutogainStatus.HighReading || result == AutogainStatus.LowReading)
            {
                Logger.Log(
                        Messages.DeviceLogger_Debug,
                        Messages.LogMessage_CyclingAutogainStep_PerformAutoGain_GainNotFound);
                AddAcquisitionCommands();
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "GetFluorescenceForAutogain", Justification = "Reviewed")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CyclingAutoGainStep", Justification = "MR: Spelling is correct.")]
        private double GetMaxFluorescenceForAutogain()
        {
            // Get a collection of the median values, one for each tube.
            List<double> maxFluorescenceForAutogainTubes = new List<double>();
            // The list is indexed by tube position, so reading[0] holds tube 1.
            List<double> reading =
                    NormalizedRawData.ToList().Select(value => value).ToList<double>();

            // For each tube used for autogain, calculate the median of the readings.
            foreach (IEnumerable<int> tubes in TubesPerAcquisition)
            {
                List<double> fluorescenceValues = new List<double>();
                // Tube ids are 1-based, so id 1 reads reading[0].
                fluorescenceValues.AddRange(tubes.Select(tubeId => reading[tubeId - 1]));
                fluorescenceValues.Sort();
                // For an odd count the middle value is taken: {2,5,9} gives 5. For an even count
                // the two middle values are averaged: {2,5,9,11} gives (5+9)/2 = 7.
                if (fluorescenceValues.Count%2 == 1)
                {
                    maxFluorescenceForAutogainTubes.Add(fluorescenceValues[fluorescenceValues.Count/2]);
                }
                else
                {
                    // Averaging the 2 middle values.
                    maxFluorescenceForAutogainTubes.Add(
                            (fluorescenceValues[fluorescenceValues.Count/2] +
                                 fluorescenceValues[fluorescenceValues.Count/2 - 1])/2);
                }
            }

            // With no groups, MinValue is added so that Max has an element to return; Max on an
            // empty list throws.
            if (maxFluorescenceForAutogainTubes.Count <= 0)
            {
                Logger.Warn("OpticsConfiguration is corrupted.");
                maxFluorescenceForAutogainTubes.Add(double.MinValue);
            }

            // We use the median values from each well.
            // Selecting only the highest value.
            // We do not use the average because then theoretically, we may have
            // and "overflow" in such tubes by chance of a random higher reading.
            // So we only consider the highest value.
            // We retain only the highest value from all indices.
            return maxFluorescenceForAutogainTubes.Max(t => t);
        }
    }
}
