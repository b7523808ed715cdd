using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Device.ApplicationInterface.Events;
using Device.ApplicationInterface.ExpectedInterfaces;
using Device.ApplicationInterface.ObjectModel;
using Device.Infrastructure.Interfaces;
using Device.Infrastructure.ObjectModel;
using Device.VALRIFEN.Commands;
using Device.VALRIFEN.Events;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.ObjectModel;
using Device.VALRIFEN.Resources;
using Device.VALRIFEN.Steps;
using PropertyChangedEventHandler = Device.VALRIFEN.Interfaces.PropertyChangedEventHandler;

namespace Device.VALRIFEN.Services
{
    /// <summary>
    /// The connection to one cycler over a serial line. It sends the commands of a step one by one:
    /// writes the command's frame, reads the answer until the command finds it complete, lets the
    /// command parse it, and reports commands that got no answer in time or a corrupt one. While no
    /// run polls the cycler, a pulse check reads its status at intervals.
    /// </summary>
    public class VALRIFENConnection : ICyclerConnection, IDisposable
    {
        /// <summary>
        /// The time between two pulse checks, in milliseconds.
        /// </summary>
        public const int PulseCheckInterval = 5000;

        /// <summary>
        /// The longest time to wait for the readings of an acquisition to become ready, in milliseconds.
        /// </summary>
        public const int AcquisitionReadyTimeout = 30000;

        /// <summary>
        /// The time between two status reads while waiting for an acquisition, in milliseconds.
        /// </summary>
        private const int AcquisitionReadyPollInterval = 20;

        /// <summary>
        /// The longest time one read of the port waits, in milliseconds, so a timeout is seen in time.
        /// </summary>
        private const int ReadSlice = 50;

        /// <summary>
        /// The serial line.
        /// </summary>
        private readonly ISerialPort serialPort;

        /// <summary>
        /// The device logger.
        /// </summary>
        private readonly IDeviceLogger logger;

        /// <summary>
        /// Serializes the exchanges on the line.
        /// </summary>
        private readonly object portLock = new object();

        /// <summary>
        /// Guards the pulse check timer.
        /// </summary>
        private readonly object pulseCheckLock = new object();

        /// <summary>
        /// Held while a pulse check runs.
        /// </summary>
        private readonly object pulseCheckRunning = new object();

        /// <summary>
        /// The timer of the pulse check; null while disabled.
        /// </summary>
        private Timer pulseCheckTimer;

        /// <summary>
        /// The identity of the connected cycler.
        /// </summary>
        private IDeviceInfo deviceInfo;

        /// <summary>
        /// True while the last machine status reported an error.
        /// </summary>
        private bool deviceErrorsPending;

        /// <summary>
        /// Initializes a new instance of the <see cref="VALRIFENConnection"/> class.
        /// </summary>
        /// <param name="serialPort">The serial line to the cycler.</param>
        /// <param name="logger">The device logger.</param>
        public VALRIFENConnection(ISerialPort serialPort, IDeviceLogger logger)
        {
            if (serialPort == null)
            {
                throw new ArgumentNullException("serialPort", Errors.Connection_IsNull);
            }

            this.serialPort = serialPort;
            this.logger = logger;
        }

        /// <inheritdoc />
        public event EventHandler<FluorescenceDataAcquiredEventArgs> FluorescenceDataAcquired;

        /// <inheritdoc />
        public event EventHandler<AutogainChangedEventArgs> AutogainChanged;

        /// <inheritdoc />
        public event StateChangedEventHandler ConnectionStateChanged;

        /// <inheritdoc />
        public event PropertyChangedEventHandler DeviceInfoChanged;

        /// <inheritdoc />
        public event MachineStatusEventHandler MachineStatusAvailable;

        /// <inheritdoc />
        public event DeviceErrorsResolvedEventHandler DeviceErrorsResolvedEvent;

        /// <inheritdoc />
        public event EventHandler<VALRIFENConnectionErrorEventArgs> VALRIFENConnectionErrorEvent;

        /// <inheritdoc />
        public string PortName
        {
            get { return this.serialPort.PortName; }
        }

        /// <inheritdoc />
        public bool IsOpen
        {
            get { return this.serialPort.IsOpen; }
        }

        /// <inheritdoc />
        public bool IsPulseCheckActive
        {
            get { return this.pulseCheckTimer != null; }
        }

        /// <inheritdoc />
        public IDeviceInfo DeviceInfo
        {
            get { return this.deviceInfo; }
        }

        /// <summary>
        /// Opens the port, reads the identity of the cycler and starts the pulse check. If the port
        /// cannot be opened or the cycler does not answer, the port is closed again and the error is
        /// reported through <see cref="VALRIFENConnectionErrorEvent"/>.
        /// </summary>
        /// <param name="portName">The port name.</param>
        /// <returns>True if a cycler answered on the port.</returns>
        public bool Open(string portName)
        {
            try
            {
                this.serialPort.Open(portName);
            }
            catch (Exception exception)
            {
                this.OnConnectionError(string.Format(CultureInfo.CurrentCulture, Errors.Connection_Open_Failed_Format, portName), exception);
                return false;
            }

            this.OnConnectionStateChanged(true);
            VALRIFENDeviceInfo info = this.ReadDeviceInfo();
            if (info == null)
            {
                this.Close();
                return false;
            }

            this.deviceInfo = info;
            if (this.logger != null)
            {
                this.logger.InstrumentScopeIdentifier = info.SerialNumber;
                this.logger.Info(string.Format(CultureInfo.CurrentCulture, Messages.LogMessage_Connection_Opened, info.SerialNumber, portName, info.FirmwareVersion));
            }

            PropertyChangedEventHandler handler = this.DeviceInfoChanged;
            if (handler != null)
            {
                handler(this, RalsatraRexResources.DP_RGQDC_DeviceInfo, info);
            }

            this.EnablePulseCheck();
            return true;
        }

        /// <inheritdoc />
        public void Close()
        {
            this.DisablePulseCheck();
            bool wasOpen;
            lock (this.portLock)
            {
                wasOpen = this.serialPort.IsOpen;
                if (wasOpen)
                {
                    this.serialPort.Close();
                }
            }

            this.deviceInfo = null;
            if (wasOpen)
            {
                this.OnConnectionStateChanged(false);
            }
        }

        /// <inheritdoc />
        public void EnablePulseCheck()
        {
            lock (this.pulseCheckLock)
            {
                if (this.pulseCheckTimer == null && this.IsOpen)
                {
                    this.pulseCheckTimer = new Timer(state => this.PulseCheck(), null, PulseCheckInterval, PulseCheckInterval);
                }
            }
        }

        /// <inheritdoc />
        public void DisablePulseCheck()
        {
            lock (this.pulseCheckLock)
            {
                if (this.pulseCheckTimer != null)
                {
                    this.pulseCheckTimer.Dispose();
                    this.pulseCheckTimer = null;
                }
            }
        }

        /// <summary>
        /// Reads the status words and the temperatures of the cycler and reports them through
        /// <see cref="MachineStatusAvailable"/>; reports through <see cref="DeviceErrorsResolvedEvent"/>
        /// when an error of the previous status has gone.
        /// </summary>
        /// <returns>The status; <see cref="RotorGeneMachineStatus.CommsError"/> is set if the cycler did not answer correctly.</returns>
        public RotorGeneMachineStatus GetMachineStatus()
        {
            var pulseCheckStep = new PulseCheckStep { Logger = this.logger };
            bool answered = this.Execute(pulseCheckStep);
            pulseCheckStep.Complete();
            var status = new RotorGeneMachineStatus(
                pulseCheckStep.PrimaryStatus,
                pulseCheckStep.SecondaryStatus,
                pulseCheckStep.ChamberTemperature,
                pulseCheckStep.AmbientTemperature,
                !answered,
                null);

            MachineStatusEventHandler statusHandler = this.MachineStatusAvailable;
            if (statusHandler != null)
            {
                statusHandler(this, status);
            }

            bool hasErrors = HasDeviceErrors(status);
            if (this.deviceErrorsPending && !hasErrors)
            {
                DeviceErrorsResolvedEventHandler resolvedHandler = this.DeviceErrorsResolvedEvent;
                if (resolvedHandler != null)
                {
                    resolvedHandler(this, EventArgs.Empty);
                }
            }

            this.deviceErrorsPending = hasErrors;
            return status;
        }

        /// <summary>
        /// Starts the step and sends its commands, including those the step adds while it runs, until
        /// its queue is empty. Before the readings of an acquisition are fetched, it waits until the
        /// cycler reports them ready; after they are fetched, the step processes them.
        /// </summary>
        /// <param name="step">The step.</param>
        /// <returns>True if every command was answered correctly.</returns>
        public bool Execute(Step step)
        {
            if (!this.IsOpen)
            {
                step.ErrorOccurred = true;
                this.OnConnectionError(Errors.Connection_NotOpen, null);
                return false;
            }

            if (step.Logger == null)
            {
                step.Logger = this.logger;
            }

            var acquisitionStep = step as AcquisitionStep;
            if (acquisitionStep != null)
            {
                acquisitionStep.FluorescenceDataAcquired = this.OnStepFluorescenceDataAcquired;
                acquisitionStep.AutogainChanged = this.OnStepAutogainChanged;
            }

            try
            {
                step.Start();
                ICyclerCommand command;
                while ((command = step.Dequeue()) != null)
                {
                    bool fetchesReadings = command is GetLastAcquisitionCommand && acquisitionStep != null;
                    if (fetchesReadings && !this.WaitForAcquisitionReady(acquisitionStep))
                    {
                        step.ErrorOccurred = true;
                        return false;
                    }

                    if (!this.Send(command))
                    {
                        step.ErrorOccurred = true;
                        return false;
                    }

                    if (fetchesReadings)
                    {
                        acquisitionStep.ProcessFluorescenceFromDevice();
                    }
                }
            }
            catch (Exception exception)
            {
                step.ErrorOccurred = true;
                this.OnConnectionError(exception.Message, exception);
                return false;
            }

            return !step.ErrorOccurred;
        }

        /// <summary>
        /// Sends one command and reads its answer.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>True if the answer was complete and correct.</returns>
        public bool Send(ICyclerCommand command)
        {
            lock (this.portLock)
            {
                command.Reset();
                this.serialPort.DiscardInBuffer();
                byte[] packet = command.CreateCommandPacket();
                try
                {
                    this.serialPort.Write(packet, 0, packet.Length);
                    this.ReadResponse(command);
                }
                catch (Exception exception)
                {
                    command.AddCommandError(CommandErrors.NoResponse);
                    this.OnConnectionError(exception.Message, exception);
                    return false;
                }
            }

            if (command.CommandErrors != CommandErrors.None)
            {
                string reason = (command.CommandErrors & CommandErrors.NoResponse) != 0
                    ? string.Format(CultureInfo.CurrentCulture, Errors.Connection_Response_TimedOut_Format, command.ResponseTimeout)
                    : command.CommandErrors.ToString();
                var args = new VALRIFENConnectionErrorEventArgs(string.Format(CultureInfo.CurrentCulture, TechnicalMessages.Exception_CommandFailed_Format, command.GetType().Name, reason))
                {
                    ErrorObject = command
                };
                this.OnConnectionError(args);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stops the pulse check and closes the port.
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// Determines whether a status reports an error of the cycler.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns>True if an error flag is set or the cycler did not answer.</returns>
        private static bool HasDeviceErrors(IRotorGeneMachineStatus status)
        {
            return status.CommsError || status.ThermistorOpenCircuit || status.AirTemperatureOver140 || status.FETTemperatureOver70
                || status.SourceMotorJammed || status.DetectorMotorJammed;
        }

        /// <summary>
        /// Reads the answer of a command until the command finds it complete, finds it corrupt, or the
        /// command's response timeout has passed. A complete answer is parsed; it must end with the
        /// status frame.
        /// </summary>
        /// <param name="command">The command.</param>
        private void ReadResponse(ICyclerCommand command)
        {
            var received = new List<byte>();
            var chunk = new byte[4096];
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                long remaining = command.ResponseTimeout - watch.ElapsedMilliseconds;
                if (remaining <= 0)
                {
                    command.AddCommandError(CommandErrors.NoResponse);
                    return;
                }

                this.serialPort.ReadTimeout = (int)Math.Min(remaining, ReadSlice);
                int count = this.serialPort.Read(chunk, 0, chunk.Length);
                if (count <= 0)
                {
                    continue;
                }

                for (int i = 0; i < count; i++)
                {
                    received.Add(chunk[i]);
                }

                // The commands compare the frame length with the buffer length, so the buffer holds
                // exactly the bytes received.
                byte[] buffer = received.ToArray();
                if (command.IsResponseParsable(buffer, buffer.Length))
                {
                    if (!command.ParseResponse(buffer, buffer.Length) || !command.WaitForStatusResponse(0))
                    {
                        command.AddCommandError(CommandErrors.WrongResponse);
                    }

                    return;
                }

                if (command.CommandErrors != CommandErrors.None)
                {
                    // A corrupt answer: what follows cannot belong to this command.
                    this.serialPort.DiscardInBuffer();
                    return;
                }
            }
        }

        /// <summary>
        /// Waits until the cycler reports the readings of the last acquisition ready, and tells the
        /// step whether the rotor was spinning.
        /// </summary>
        /// <param name="acquisitionStep">The acquisition step.</param>
        /// <returns>True if the readings became ready in time.</returns>
        private bool WaitForAcquisitionReady(AcquisitionStep acquisitionStep)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < AcquisitionReadyTimeout)
            {
                var statusCommand = new GetStatusCommand();
                if (!this.Send(statusCommand))
                {
                    return false;
                }

                ushort status = statusCommand.PrimaryStatus;
                if ((status & RotorGeneMachineStatus.LastAcquisitionReadyFlag) != 0)
                {
                    acquisitionStep.NotifyAcquisitionIsReady((status & RotorGeneMachineStatus.RotorSpinningFlag) != 0);
                    return true;
                }

                Thread.Sleep(AcquisitionReadyPollInterval);
            }

            this.OnConnectionError(Errors.VALRIFEN_DataAcquisitionNotReady, null);
            return false;
        }

        /// <summary>
        /// Reads the identity of the cycler.
        /// </summary>
        /// <returns>The identity; null if the cycler did not answer correctly.</returns>
        private VALRIFENDeviceInfo ReadDeviceInfo()
        {
            var serialNumber = new GetSerialNumberCommand();
            var version = new GetVersionCommand();
            var buildDate = new GetBuildDateCommand();
            var distributionChannel = new GetDistributionChannelCommand();
            var opticsConfig = new GetOpticsConfigCommand();
            var runCounter = new GetRunCounterCommand();
            foreach (CommandBase command in new CommandBase[] { serialNumber, version, buildDate, distributionChannel, opticsConfig, runCounter })
            {
                command.Logger = this.logger;
                if (!this.Send(command))
                {
                    return null;
                }
            }

            return new VALRIFENDeviceInfo
            {
                SerialNumber = serialNumber.Value.ToString("D6", CultureInfo.InvariantCulture),
                FirmwareVersion = new FirmwareVersion
                {
                    Major = version.FirmwareVersionMajor,
                    Minor = version.FirmwareVersionMinor,
                    Build = version.FirmwareVersionBuild
                },
                BuildMonth = buildDate.LowByte,
                BuildYear = 2000 + buildDate.HighByte,
                DistributionChannel = distributionChannel.Value,
                OpticsConfigurationKey = opticsConfig.Value,
                RunCounter = runCounter.Value
            };
        }

        /// <summary>
        /// Runs one pulse check, unless one is already running.
        /// </summary>
        private void PulseCheck()
        {
            if (!Monitor.TryEnter(this.pulseCheckRunning))
            {
                return;
            }

            try
            {
                if (this.IsOpen)
                {
                    this.GetMachineStatus();
                }
            }
            catch (Exception exception)
            {
                this.OnConnectionError(exception.Message, exception);
            }
            finally
            {
                Monitor.Exit(this.pulseCheckRunning);
            }
        }

        /// <summary>
        /// Passes the fluorescence of an acquisition step on.
        /// </summary>
        /// <param name="sender">The step.</param>
        /// <param name="e">The fluorescence.</param>
        private void OnStepFluorescenceDataAcquired(object sender, FluorescenceDataAcquiredEventArgs e)
        {
            EventHandler<FluorescenceDataAcquiredEventArgs> handler = this.FluorescenceDataAcquired;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Passes an autogain result of an autogain step on.
        /// </summary>
        /// <param name="sender">The step.</param>
        /// <param name="e">The autogain result.</param>
        private void OnStepAutogainChanged(object sender, AutogainChangedEventArgs e)
        {
            EventHandler<AutogainChangedEventArgs> handler = this.AutogainChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Reports a change of the open state.
        /// </summary>
        /// <param name="isOpen">The new state.</param>
        private void OnConnectionStateChanged(bool isOpen)
        {
            StateChangedEventHandler handler = this.ConnectionStateChanged;
            if (handler != null)
            {
                handler(this, isOpen);
            }
        }

        /// <summary>
        /// Logs and reports a connection error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception; may be null.</param>
        private void OnConnectionError(string message, Exception exception)
        {
            this.OnConnectionError(new VALRIFENConnectionErrorEventArgs(message) { ErrorObject = exception });
        }

        /// <summary>
        /// Logs and reports a connection error.
        /// </summary>
        /// <param name="args">The error.</param>
        private void OnConnectionError(VALRIFENConnectionErrorEventArgs args)
        {
            if (this.logger != null)
            {
                this.logger.Error(args.ValrifenConnectionError);
            }

            EventHandler<VALRIFENConnectionErrorEventArgs> handler = this.VALRIFENConnectionErrorEvent;
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}
