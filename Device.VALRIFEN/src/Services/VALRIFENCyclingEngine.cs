using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Device.ApplicationInterface.Events;
using Device.ApplicationInterface.ExpectedInterfaces;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
using Device.VALRIFEN.Commands;
using Device.VALRIFEN.Enums;
using Device.VALRIFEN.Events;
using Device.VALRIFEN.Exceptions;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.ObjectModel;
using Device.VALRIFEN.Resources;
using Device.VALRIFEN.Steps;
using Device.VALRIFEN.ThermalModel;
using Device.VALRIFEN.Utility;
using CycleStep = Device.VALRIFEN.Steps.CycleStep;
using FirmwareVersion = Device.Infrastructure.ObjectModel.FirmwareVersion;

namespace Device.VALRIFEN.Services
{
    /// <summary>
    /// Runs the steps of a run profile on the cycler, one after the other, on a thread of its own: it
    /// starts the rotor, brings the chamber to each step's temperature, holds it, runs the step's
    /// acquisitions, and reports the progress, the temperatures, the gains, device errors and the end
    /// of the run.
    /// </summary>
    public class VALRIFENCyclingEngine : ICyclingEngine
    {
        /// <summary>
        /// How close, in °C, the chamber must be to the target for the temperature to count as reached.
        /// </summary>
        public const double TemperatureTolerance = 0.5;

        /// <summary>
        /// The longest time, in seconds, the chamber may take to reach a temperature.
        /// </summary>
        public const int TemperatureTimeoutSeconds = 600;

        /// <summary>
        /// The time between two status reads during a run, in milliseconds.
        /// </summary>
        public const int StatusPollInterval = 100;

        /// <summary>
        /// The device logger.
        /// </summary>
        private readonly IDeviceLogger logger;

        /// <summary>
        /// Gives the moving-average tube temperature.
        /// </summary>
        private readonly ITemperatureService temperatureService;

        /// <summary>
        /// Guards the state and the run fields.
        /// </summary>
        private readonly object runLock = new object();

        /// <summary>
        /// The engine's state.
        /// </summary>
        private EngineState state;

        /// <summary>
        /// The cycler connection.
        /// </summary>
        private ICyclerConnection cyclerConnection;

        /// <summary>
        /// The phases of the current run.
        /// </summary>
        private ProgressQueue<Step> phases;

        /// <summary>
        /// The phase being run.
        /// </summary>
        private Step currentPhase;

        /// <summary>
        /// Cancels the current run.
        /// </summary>
        private CancellationTokenSource runCancellation;

        /// <summary>
        /// True once the rotor of the current run spins.
        /// </summary>
        private bool rotorStarted;

        /// <summary>
        /// Initializes a new instance of the <see cref="VALRIFENCyclingEngine"/> class.
        /// </summary>
        /// <param name="deviceService">The device service, which gets this engine.</param>
        /// <param name="temperatureService">The temperature service.</param>
        /// <param name="logger">The device logger.</param>
        public VALRIFENCyclingEngine(IDeviceService deviceService, ITemperatureService temperatureService, IDeviceLogger logger)
        {
            this.temperatureService = temperatureService;
            this.logger = logger;
            this.GainValuesPerAcquisition = new Dictionary<Acquisition, double>();
            this.DeviceService = deviceService;
            deviceService.CyclingEngine = this;
            deviceService.DeviceInitializationErrorEventHandler += this.OnDeviceErrorOccurred;
        }

        /// <inheritdoc />
        public event EventHandler<VALRIFENEngineStateChangedEventArgs> CyclingEngineStateChanged;

        /// <inheritdoc />
        public event EventHandler<RunProgressEventArgs> RunProgressChanged;

        /// <inheritdoc />
        public event EventHandler<TemperatureInfoChangedEventArgs> TemperatureInfoChanged;

        /// <inheritdoc />
        public event RunFinishedEventHandler RunFinishedEvent;

        /// <inheritdoc />
        public event DeviceErrorOccurrenceEventHandler DeviceErrorOccurred;

        /// <inheritdoc />
        public event DeviceErrorRecoveryHandler ErrorRecovery;

        /// <inheritdoc />
        public event DeviceControllerExceptionHandler DeviceControllerExceptionOccurred;

        /// <inheritdoc />
        public event EventHandler<GainPerAcquisitionAcquiredEventArgs> GainPerAcquisitionAcquired;

        /// <inheritdoc />
        public bool IsRunOngoing { get; private set; }

        /// <inheritdoc />
        public IDeviceService DeviceService { get; set; }

        /// <inheritdoc />
        public Dictionary<Acquisition, double> GainValuesPerAcquisition { get; private set; }

        /// <inheritdoc />
        public ICyclerConnection CyclerConnection
        {
            get
            {
                return this.cyclerConnection;
            }

            set
            {
                if (this.cyclerConnection != null)
                {
                    this.cyclerConnection.MachineStatusAvailable -= this.OnMachineStatusAvailable;
                    this.cyclerConnection.DeviceErrorsResolvedEvent -= this.OnDeviceErrorsResolved;
                }

                this.cyclerConnection = value;
                if (this.cyclerConnection != null)
                {
                    this.cyclerConnection.MachineStatusAvailable += this.OnMachineStatusAvailable;
                    this.cyclerConnection.DeviceErrorsResolvedEvent += this.OnDeviceErrorsResolved;
                }
            }
        }

        /// <summary>
        /// Takes the connection and sets the thermal model to the version of the cycler's firmware.
        /// </summary>
        /// <param name="connection">The open cycler connection.</param>
        public void Initialize(ICyclerConnection connection)
        {
            this.CyclerConnection = connection;
            IRotorGeneConfigurations configurations = this.DeviceService.RotorGeneConfigurations;
            configurations.ConfigureThermalVersion(connection.DeviceInfo == null ? null : connection.DeviceInfo.FirmwareVersion as FirmwareVersion);
            this.DeviceService.ThermalModel.ThermalVersion = configurations.ThermalVersion;
            this.DeviceService.ThermalModel.ThermalVersionOverride = configurations.ThermalVersionOverride;
            this.SetState(EngineState.Ready);
        }

        /// <summary>
        /// Starts a run of the steps on the engine's thread.
        /// </summary>
        /// <param name="steps">The steps, as the run profile factory made them.</param>
        public void StartRun(List<Step> steps)
        {
            lock (this.runLock)
            {
                if (this.IsRunOngoing)
                {
                    throw new VALRIFENCyclingEngineException(TechnicalMessages.Exception_RunAlreadyOngoing);
                }

                if (this.CyclerConnection == null || !this.CyclerConnection.IsOpen)
                {
                    throw new VALRIFENCyclingEngineException(TechnicalMessages.Exception_EngineNotInitialized);
                }

                RotorType rotorType = this.FindRotorType();
                foreach (StartRotorStep startRotorStep in steps.OfType<StartRotorStep>())
                {
                    startRotorStep.RotorType = rotorType;
                }

                this.runCancellation = new CancellationTokenSource();
                foreach (Step step in steps)
                {
                    step.RunExecutionCancellationTokenSource = this.runCancellation;
                }

                this.phases = new ProgressQueue<Step>();
                this.phases.Enqueue(steps);
                this.rotorStarted = false;
                this.IsRunOngoing = true;
            }

            this.CyclerConnection.DisablePulseCheck();
            this.SetState(EngineState.ExecutingRun);
            if (this.logger != null)
            {
                this.logger.Info(string.Format(CultureInfo.CurrentCulture, Messages.LogMessage_CyclingEngine_RunStarted, steps.Count));
            }

            var thread = new Thread(this.RunSteps) { IsBackground = true, Name = "VALRIFEN run" };
            thread.Start();
        }

        /// <summary>
        /// Stops the run; the engine ends it at the next command.
        /// </summary>
        /// <param name="stoppedByUser">Whether the user stopped the run.</param>
        public void StopRun(bool stoppedByUser)
        {
            CancellationTokenSource cancellation = this.runCancellation;
            if (this.IsRunOngoing && cancellation != null)
            {
                if (this.logger != null)
                {
                    this.logger.Info(stoppedByUser ? "Run stopped by the user." : "Run stopped.");
                }

                cancellation.Cancel();
            }
        }

        /// <summary>
        /// Adds five cycles, copies of the last one, to the cycling phase being run.
        /// </summary>
        public void AddFiveCyclesToCurrentCycling()
        {
            var cycling = this.currentPhase as CyclingStep;
            if (cycling == null)
            {
                return;
            }

            lock (cycling.CycleSteps.DataLock)
            {
                CycleStep last = cycling.CycleSteps.CurrentLength > 0 ? cycling.CycleSteps[cycling.CycleSteps.CurrentLength - 1] : cycling.CycleSteps.LastDequeued;
                if (last != null)
                {
                    List<CycleStep> added = VALRIFENRunProfileFactory.CreateNewCycleStepsFromCycleStep(last, 5);
                    added.ForEach(cycle => cycle.RunExecutionCancellationTokenSource = this.runCancellation);
                    cycling.CycleSteps.Enqueue(added);
                }
            }
        }

        /// <summary>
        /// Extends the melt phase being run by five degrees.
        /// </summary>
        public void AddFiveDegreesToCurrentMelt()
        {
            var melt = this.currentPhase as MeltStep;
            if (melt == null || melt.TemperatureSteps.CurrentLength == 0)
            {
                return;
            }

            List<TemperatureStep> added = VALRIFENRunProfileFactory.CreateNewMeltTemperatureSteps(melt, 5);
            added.ForEach(step => step.RunExecutionCancellationTokenSource = this.runCancellation);
            melt.TemperatureSteps.Enqueue(added);
        }

        /// <summary>
        /// Skips the rest of the phase being run.
        /// </summary>
        public void SkipCurrentPhase()
        {
            Step phase = this.currentPhase;
            if (phase != null)
            {
                phase.Skip();
            }
        }

        /// <summary>
        /// Lets go of the connection and the device service's events.
        /// </summary>
        public void CleanUp()
        {
            this.CyclerConnection = null;
            this.DeviceService.DeviceInitializationErrorEventHandler -= this.OnDeviceErrorOccurred;
        }

        /// <summary>
        /// Gets the error that a machine status reports during a run.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <param name="rotorMustSpin">True once the rotor of the run has been started.</param>
        /// <returns>The error; null if there is none.</returns>
        private static ErrorId? GetRunError(IRotorGeneMachineStatus status, bool rotorMustSpin)
        {
            if (status.CommsError)
            {
                return ErrorId.CommunicationError;
            }

            if (status.ThermistorOpenCircuit)
            {
                return ErrorId.ThermistorOpenError;
            }

            if (status.AirTemperatureOver140)
            {
                return ErrorId.ChamberTemperatureOver140Error;
            }

            if (status.FETTemperatureOver70)
            {
                return ErrorId.FETTemperatureOver70Error;
            }

            if (status.LidOpen)
            {
                return ErrorId.ChamberLidOpenDuringRun;
            }

            if (status.SourceMotorJammed)
            {
                return ErrorId.SourceMotorJamError;
            }

            if (status.DetectorMotorJammed)
            {
                return ErrorId.DetectorMotorJamError;
            }

            if (rotorMustSpin && status.RotorStalledOrStopped)
            {
                return ErrorId.RotorStalledError;
            }

            return null;
        }

        /// <summary>
        /// Finds the rotor of the run's carrier: by name, else by its number of wells.
        /// </summary>
        /// <returns>The rotor type.</returns>
        private RotorType FindRotorType()
        {
            List<RotorType> rotorTypes = this.DeviceService.RotorGeneConfigurations.RotorTypes ?? new List<RotorType>();
            RotorType rotorType = rotorTypes.FirstOrDefault(r => string.Equals(r.Carrier, this.DeviceService.Carrier, StringComparison.OrdinalIgnoreCase))
                ?? rotorTypes.FirstOrDefault(r => r.Size == this.DeviceService.CarrierSize);
            if (rotorType == null)
            {
                throw new VALRIFENCyclingEngineException(string.Format(CultureInfo.CurrentCulture, TechnicalMessages.Exception_RotorTypeUnknown_Format, this.DeviceService.Carrier, this.DeviceService.CarrierSize));
            }

            return rotorType;
        }

        /// <summary>
        /// Runs the phases, then stops the cycler and reports the end of the run.
        /// </summary>
        private void RunSteps()
        {
            RunFinishedType result = RunFinishedType.Completed;
            try
            {
                this.ExecuteCommandStep(new CommandSequenceStep(new ClearFlagCommand(ErrorFlag.Reset), new HomeSourcesDetectorsCommand(), new IncrementRunCounterCommand()));
                Step phase;
                while ((phase = this.phases.Dequeue()) != null)
                {
                    this.runCancellation.Token.ThrowIfCancellationRequested();
                    this.currentPhase = phase;
                    this.ExecutePhase(phase);
                }
            }
            catch (OperationCanceledException)
            {
                result = RunFinishedType.Aborted;
            }
            catch (RunErrorException runError)
            {
                result = RunFinishedType.Error;
                this.OnDeviceErrorOccurred(this, runError.ErrorId, ErrorSeverity.RunFatal);
            }
            catch (Exception exception)
            {
                result = RunFinishedType.Error;
                if (this.logger != null)
                {
                    this.logger.Error(exception.ToString());
                }

                DeviceControllerExceptionHandler handler = this.DeviceControllerExceptionOccurred;
                if (handler != null)
                {
                    handler(this, exception);
                }
            }
            finally
            {
                this.EndRun(result);
            }
        }

        /// <summary>
        /// Stops the cycler after a run and reports the end.
        /// </summary>
        /// <param name="result">How the run ended.</param>
        private void EndRun(RunFinishedType result)
        {
            this.currentPhase = null;
            if (this.CyclerConnection != null && this.CyclerConnection.IsOpen)
            {
                this.CyclerConnection.Execute(new CommandSequenceStep(new TurnOffSourceCommand(), new TurnOffTempControlCommand(), new StopRotorCommand()));
                this.CyclerConnection.EnablePulseCheck();
            }

            lock (this.runLock)
            {
                this.IsRunOngoing = false;
            }

            if (this.logger != null)
            {
                this.logger.Info(string.Format(CultureInfo.CurrentCulture, Messages.LogMessage_CyclingEngine_RunFinished, result));
            }

            this.SetState(result == RunFinishedType.Error ? EngineState.Error : EngineState.Ready);
            RunFinishedEventHandler handler = this.RunFinishedEvent;
            if (handler != null)
            {
                handler(this, result);
            }
        }

        /// <summary>
        /// Runs one phase of the run.
        /// </summary>
        /// <param name="phase">The phase.</param>
        private void ExecutePhase(Step phase)
        {
            int phaseIndex = this.phases.CurrentPosition;
            var cycling = phase as CyclingStep;
            var melt = phase as MeltStep;
            var temperatureStep = phase as TemperatureStep;
            if (cycling != null)
            {
                phase.Start();
                CycleStep cycle;
                while (!cycling.IsSkipped && (cycle = cycling.CycleSteps.Dequeue()) != null)
                {
                    cycle.Start();
                    for (int i = 0; i < cycle.TemperatureSteps.Count && !cycle.IsSkipped; i++)
                    {
                        this.ExecuteTemperatureStep(cycle.TemperatureSteps[i]);
                        this.OnRunProgressChanged(phaseIndex, cycling.CycleSteps.CurrentPosition, i);
                    }

                    cycle.WaitForStepCompletion();
                }

                phase.WaitForStepCompletion();
            }
            else if (melt != null)
            {
                phase.Start();
                TemperatureStep step;
                while (!melt.IsSkipped && (step = melt.TemperatureSteps.Dequeue()) != null)
                {
                    this.ExecuteTemperatureStep(step);
                    this.OnRunProgressChanged(phaseIndex, 0, melt.TemperatureSteps.CurrentPosition);
                }

                phase.WaitForStepCompletion();
            }
            else if (temperatureStep != null)
            {
                this.ExecuteTemperatureStep(temperatureStep);
                if (!phase.Generated)
                {
                    this.OnRunProgressChanged(phaseIndex, 0, 0);
                }
            }
            else
            {
                this.ExecuteCommandStep(phase);
                if (phase is StartRotorStep)
                {
                    this.rotorStarted = true;
                }
            }
        }

        /// <summary>
        /// Sends the commands of a step and completes it.
        /// </summary>
        /// <param name="step">The step.</param>
        private void ExecuteCommandStep(Step step)
        {
            step.Logger = step.Logger ?? this.logger;
            if (step.RunExecutionCancellationTokenSource == null || step.RunExecutionCancellationTokenSource != this.runCancellation)
            {
                step.RunExecutionCancellationTokenSource = this.runCancellation;
            }

            if (!this.CyclerConnection.Execute(step))
            {
                this.runCancellation.Token.ThrowIfCancellationRequested();
                throw new RunErrorException(ErrorId.CommunicationError);
            }

            step.WaitForStepCompletion();
        }

        /// <summary>
        /// Brings the chamber to the step's temperature, holds it and runs the step's acquisitions.
        /// </summary>
        /// <param name="step">The temperature step.</param>
        private void ExecuteTemperatureStep(TemperatureStep step)
        {
            if (step.IsSkipped)
            {
                return;
            }

            step.Logger = step.Logger ?? this.logger;
            IRotorGeneMachineStatus status = this.PollStatus(step);
            double target = step.TargetTemperature;
            ThermalType thermalType = target > status.ChamberTemperature ? ThermalType.Heating : (target < status.ChamberTemperature ? ThermalType.Cooling : ThermalType.None);
            int shoot = (int)Math.Round(this.DeviceService.GetImmediateshoot(thermalType, status.ChamberTemperature, target));
            step.HeatingShoot = thermalType == ThermalType.Heating ? shoot : 0;
            step.CoolingShoot = thermalType == ThermalType.Cooling ? shoot : 0;
            this.temperatureService.TargetTemperature = target;
            this.DeviceService.TemperatureFilterService.CurrentTargetTemperature = target;
            this.ExecuteCommands(step);

            // Wait for the temperature.
            ITimeBase timeBase = this.DeviceService.TimeBase;
            DateTime deadline = timeBase.FutureTime(TimeSpan.FromSeconds(TemperatureTimeoutSeconds));
            while (!step.IsSkipped)
            {
                status = this.PollStatus(step);
                bool ready = Math.Abs(status.ChamberTemperature - target) <= TemperatureTolerance;
                status.TemperatureReady = ready;
                this.DeviceService.TemperatureReady = ready;
                if (ready)
                {
                    break;
                }

                if (DateTime.Now > deadline)
                {
                    if (this.logger != null)
                    {
                        this.logger.Error(string.Format(CultureInfo.CurrentCulture, TechnicalMessages.Exception_TemperatureNotReached_Format, target, TemperatureTimeoutSeconds));
                    }

                    throw new RunErrorException(ErrorId.TemperatureOutOfTimeSpanError);
                }

                timeBase.Delay(StatusPollInterval);
            }

            // Hold.
            DateTime holdEnd = timeBase.FutureTime(TimeSpan.FromSeconds(step.HoldForSeconds));
            while (!step.IsSkipped && DateTime.Now < holdEnd)
            {
                timeBase.Delay((int)Math.Max(1, Math.Min(StatusPollInterval, (holdEnd - DateTime.Now).TotalMilliseconds)));
                this.PollStatus(step);
            }

            foreach (AcquisitionStep acquisitionStep in step.AcquisitionSteps.ToList())
            {
                if (step.IsSkipped)
                {
                    break;
                }

                this.ExecuteAcquisitionStep(acquisitionStep);
            }

            step.WaitForStepCompletion();
        }

        /// <summary>
        /// Runs an acquisition with the gain found for its acquisition, and records the gain.
        /// </summary>
        /// <param name="step">The acquisition step.</param>
        private void ExecuteAcquisitionStep(AcquisitionStep step)
        {
            double gain;
            bool isAutogain = step is IAutogainStep;
            if (!isAutogain && step.Acquisition.GainSettings != null && step.Acquisition.GainSettings.GainMethod != GainMethod.Fixed
                && this.GainValuesPerAcquisition.TryGetValue(step.Acquisition, out gain))
            {
                step.Gain = gain;
            }

            step.StepExecutionExceptionEvent = this.OnStepExecutionException;
            this.ExecuteCommands(step);
            step.WaitForStepCompletion();

            if (isAutogain || !this.GainValuesPerAcquisition.ContainsKey(step.Acquisition))
            {
                this.GainValuesPerAcquisition[step.Acquisition] = step.Gain;
                EventHandler<GainPerAcquisitionAcquiredEventArgs> handler = this.GainPerAcquisitionAcquired;
                if (handler != null)
                {
                    handler(this, new GainPerAcquisitionAcquiredEventArgs(new Dictionary<Acquisition, double>(this.GainValuesPerAcquisition)));
                }
            }
        }

        /// <summary>
        /// Sends the commands of a step without completing it.
        /// </summary>
        /// <param name="step">The step.</param>
        private void ExecuteCommands(Step step)
        {
            this.runCancellation.Token.ThrowIfCancellationRequested();
            step.Logger = step.Logger ?? this.logger;
            if (!this.CyclerConnection.Execute(step))
            {
                this.runCancellation.Token.ThrowIfCancellationRequested();
                throw new RunErrorException(ErrorId.CommunicationError);
            }
        }

        /// <summary>
        /// Reads the machine status, feeds the temperature filter, reports the temperatures and ends the
        /// run on a device error.
        /// </summary>
        /// <param name="currentStep">The step being run.</param>
        /// <returns>The status.</returns>
        private IRotorGeneMachineStatus PollStatus(Step currentStep)
        {
            this.runCancellation.Token.ThrowIfCancellationRequested();
            RotorGeneMachineStatus status = this.CyclerConnection.GetMachineStatus();
            status.CurrentStep = currentStep;
            this.DeviceService.VALRIFENMachineStatus = status;
            ErrorId? error = GetRunError(status, this.rotorStarted);
            if (error.HasValue)
            {
                this.runCancellation.Token.ThrowIfCancellationRequested();
                throw new RunErrorException(error.Value);
            }

            this.DeviceService.TemperatureFilterService.UpdateTemperatureFilter(status);
            this.OnTemperatureInfoChanged(status);
            return status;
        }

        /// <summary>
        /// Reports the temperatures of a status.
        /// </summary>
        /// <param name="status">The status.</param>
        private void OnTemperatureInfoChanged(IRotorGeneMachineStatus status)
        {
            double tubeTemperature = this.temperatureService.GetTubeTemperature(status);
            ITemperatureFilterService filter = this.DeviceService.TemperatureFilterService;
            double filtered = filter.IsInitialized ? filter.FilteredTubeTemperature : tubeTemperature;
            EventHandler<TemperatureInfoChangedEventArgs> handler = this.TemperatureInfoChanged;
            if (handler != null)
            {
                handler(this, new TemperatureInfoChangedEventArgs(status.Timestamp, status.ChamberTemperature, status.AmbientTemperature, tubeTemperature, filtered));
            }
        }

        /// <summary>
        /// Reports the progress of the run.
        /// </summary>
        /// <param name="phase">The index of the phase.</param>
        /// <param name="cycle">The index of the cycle.</param>
        /// <param name="step">The index of the step.</param>
        private void OnRunProgressChanged(int phase, int cycle, int step)
        {
            EventHandler<RunProgressEventArgs> handler = this.RunProgressChanged;
            if (handler != null)
            {
                handler(this, new RunProgressEventArgs(phase, cycle, step));
            }
        }

        /// <summary>
        /// Keeps the status of a pulse check while no run goes on and reports its temperatures.
        /// </summary>
        /// <param name="sender">The connection.</param>
        /// <param name="machineStatus">The status.</param>
        private void OnMachineStatusAvailable(object sender, IRotorGeneMachineStatus machineStatus)
        {
            if (!this.IsRunOngoing && machineStatus.IsAlive)
            {
                this.DeviceService.VALRIFENMachineStatus = machineStatus;
                this.OnTemperatureInfoChanged(machineStatus);
            }
        }

        /// <summary>
        /// Reports that the device errors have gone.
        /// </summary>
        /// <param name="sender">The connection.</param>
        /// <param name="e">Empty event arguments.</param>
        private void OnDeviceErrorsResolved(object sender, EventArgs e)
        {
            DeviceErrorRecoveryHandler handler = this.ErrorRecovery;
            if (handler != null)
            {
                handler(this, ErrorId.GeneralError, ErrorSeverity.Recovered);
            }
        }

        /// <summary>
        /// Reports a device error.
        /// </summary>
        /// <param name="sender">The object that found it.</param>
        /// <param name="errorId">The error.</param>
        /// <param name="errorSeverity">Its severity.</param>
        private void OnDeviceErrorOccurred(object sender, ErrorId errorId, ErrorSeverity errorSeverity)
        {
            DeviceErrorOccurrenceEventHandler handler = this.DeviceErrorOccurred;
            if (handler != null)
            {
                handler(this, errorId, errorSeverity);
            }
        }

        /// <summary>
        /// Reports an exception of a step.
        /// </summary>
        /// <param name="sender">The step.</param>
        /// <param name="exception">The exception.</param>
        private void OnStepExecutionException(object sender, Exception exception)
        {
            DeviceControllerExceptionHandler handler = this.DeviceControllerExceptionOccurred;
            if (handler != null)
            {
                handler(this, exception);
            }
        }

        /// <summary>
        /// Sets the state and reports it.
        /// </summary>
        /// <param name="newState">The new state.</param>
        private void SetState(EngineState newState)
        {
            lock (this.runLock)
            {
                this.state = newState;
            }

            EventHandler<VALRIFENEngineStateChangedEventArgs> handler = this.CyclingEngineStateChanged;
            if (handler != null)
            {
                handler(this, new VALRIFENEngineStateChangedEventArgs((VALRIFENEngineState)Enum.Parse(typeof(VALRIFENEngineState), newState.ToString())));
            }
        }

        /// <summary>
        /// Ends a run because of a device error.
        /// </summary>
        [Serializable]
        private sealed class RunErrorException : Exception
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="RunErrorException"/> class.
            /// </summary>
            /// <param name="errorId">The device error.</param>
            public RunErrorException(ErrorId errorId)
                : base(errorId.ToString())
            {
                this.ErrorId = errorId;
            }

            /// <summary>
            /// Gets the device error.
            /// </summary>
            public ErrorId ErrorId { get; private set; }
        }
    }
}
