// Stand-in for the cycler (a device): a simulated cycler at the far end of the serial line. It answers the
// fixed frames the driver sends (0x35 command low high 0x53) with the frames the driver's command classes
// parse: an echo frame and a status frame, or, for the last acquisition, a variable frame
// (0xAC 0x12 length-low length-high data checksum-low checksum-high 0xCA, Fletcher checksum over the data)
// followed by the status frame. It keeps its own state: the chamber temperature moves toward the set
// point, the rotor spins or not, the sources and detectors move, and acquisitions give fluorescence that
// grows from cycle to cycle and melts away at high temperature.
namespace VALRIFENCyclerSimulator
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;

    using Device.Infrastructure.Interfaces;

    /// <summary>
    /// A simulated cycler behind an <see cref="ISerialPort"/>: what the driver writes is taken as the
    /// cycler's input, and its answers are what the driver reads.
    /// </summary>
    public class SimulatedCycler : ISerialPort
    {
        /// <summary>Start byte of a fixed frame.</summary>
        public const byte FixedStart = 0x35;

        /// <summary>End byte of a fixed frame.</summary>
        public const byte FixedEnd = 0x53;

        /// <summary>Start byte of a variable frame.</summary>
        public const byte VariableStart = 0xAC;

        /// <summary>End byte of a variable frame.</summary>
        public const byte VariableEnd = 0xCA;

        /// <summary>The command byte of the status frame.</summary>
        public const byte StatusByte = 0x1B;

        /// <summary>Primary status bit: temperature control on.</summary>
        public const ushort DoingTemperatureControlFlag = 0x0001;

        /// <summary>Primary status bit: the readings of the last acquisition can be fetched.</summary>
        public const ushort LastAcquisitionReadyFlag = 0x0002;

        /// <summary>Primary status bit: the rotor spins.</summary>
        public const ushort RotorSpinningFlag = 0x0004;

        /// <summary>Primary status bit: the lid is open.</summary>
        public const ushort LidOpenFlag = 0x0008;

        /// <summary>Primary status bit: reset by the watchdog.</summary>
        public const ushort WatchdogResetFlag = 0x0010;

        /// <summary>Primary status bit: the rotor stalled.</summary>
        public const ushort RotorStallFlag = 0x0200;

        /// <summary>
        /// The position of the emitter by the value of the move-source command.
        /// </summary>
        private static readonly Dictionary<int, int> SourcePositionByValue = new Dictionary<int, int> { { 5, 1 }, { 6, 2 }, { 7, 3 }, { 8, 4 }, { 3, 5 }, { 4, 6 } };

        /// <summary>
        /// Guards the state and the output.
        /// </summary>
        private readonly object sync = new object();

        /// <summary>
        /// The bytes written by the driver that do not form a whole frame yet.
        /// </summary>
        private readonly List<byte> input = new List<byte>();

        /// <summary>
        /// The answer bytes not read yet.
        /// </summary>
        private readonly Queue<byte> output = new Queue<byte>();

        /// <summary>
        /// Measures the time of the temperature and acquisition models.
        /// </summary>
        private readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>
        /// Noise of the readings, the same on every run.
        /// </summary>
        private readonly Random noise = new Random(7);

        /// <summary>
        /// Number of acquisitions taken per source and detector pair.
        /// </summary>
        private readonly Dictionary<int, int> acquisitionsPerChannel = new Dictionary<int, int>();

        private bool isOpen;
        private string portName = string.Empty;
        private double chamberTemperature;
        private double lastModelTime;
        private double setPoint;
        private bool temperatureControl;
        private bool rotorSpinning;
        private bool watchdogReset = true;
        private int rotorSize = 72;
        private int sourcePosition;
        private bool sourceOn;
        private int detectorPosition;
        private int machineGain = 32;
        private int runCounter;
        private byte currentCalibrationPosition;
        private ushort readyAtRevolutions;
        private double acquisitionReadyAt = double.MaxValue;
        private ushort[] lastReadings = new ushort[0];

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatedCycler"/> class: a cycler with serial
        /// number 41234, firmware 2.7.80, optics configuration 1, at 25 °C.
        /// </summary>
        public SimulatedCycler()
        {
            this.SerialNumber = 41234;
            this.FirmwareMajor = 2;
            this.FirmwareMinor = 7;
            this.FirmwareBuild = 80;
            this.BuildMonth = 5;
            this.BuildYear = 2019;
            this.OpticsConfigurationKey = 1;
            this.DistributionChannel = 1;
            this.DefaultCalibrationPosition = 40;
            this.AmbientTemperature = 25.0;
            this.chamberTemperature = this.AmbientTemperature;
            this.HeatingRate = 50.0;
            this.CoolingRate = 40.0;
            this.RevolutionMilliseconds = 5;
        }

        /// <summary>Gets or sets the serial number.</summary>
        public ushort SerialNumber { get; set; }

        /// <summary>Gets or sets the major firmware version (0 to 15).</summary>
        public int FirmwareMajor { get; set; }

        /// <summary>Gets or sets the minor firmware version (0 to 15).</summary>
        public int FirmwareMinor { get; set; }

        /// <summary>Gets or sets the firmware build (0 to 255).</summary>
        public int FirmwareBuild { get; set; }

        /// <summary>Gets or sets the build month.</summary>
        public int BuildMonth { get; set; }

        /// <summary>Gets or sets the build year.</summary>
        public int BuildYear { get; set; }

        /// <summary>Gets or sets the optics configuration key.</summary>
        public ushort OpticsConfigurationKey { get; set; }

        /// <summary>Gets or sets the distribution channel.</summary>
        public ushort DistributionChannel { get; set; }

        /// <summary>Gets or sets the stored rotor calibration position.</summary>
        public byte DefaultCalibrationPosition { get; set; }

        /// <summary>Gets or sets the room temperature in °C.</summary>
        public double AmbientTemperature { get; set; }

        /// <summary>Gets or sets how fast the chamber heats, in °C per second.</summary>
        public double HeatingRate { get; set; }

        /// <summary>Gets or sets how fast the chamber cools, in °C per second.</summary>
        public double CoolingRate { get; set; }

        /// <summary>Gets or sets the time of one rotor revolution during an acquisition, in milliseconds.</summary>
        public int RevolutionMilliseconds { get; set; }

        /// <summary>Gets or sets a value indicating whether the lid is open.</summary>
        public bool LidOpen { get; set; }

        /// <summary>Gets or sets the fault put into the next answer.</summary>
        public SimulatedFault NextFault { get; set; }

        /// <summary>Gets the number of acquisitions taken since the cycler was switched on.</summary>
        public int AcquisitionCount { get; private set; }

        /// <summary>Gets the last shoot sent (heating factor in the high byte, cooling in the low byte).</summary>
        public ushort Overshoot { get; private set; }

        /// <summary>Gets the rotor radius adjustment sent.</summary>
        public ushort RadiusAdjustment { get; private set; }

        /// <summary>Gets the number of runs counted.</summary>
        public int RunCounter
        {
            get { return this.runCounter; }
        }

        /// <summary>Gets the temperature set point in °C.</summary>
        public double SetPoint
        {
            get { return this.setPoint; }
        }

        /// <summary>Gets a value indicating whether the rotor spins.</summary>
        public bool RotorSpinning
        {
            get { return this.rotorSpinning; }
        }

        /// <summary>Gets the chamber temperature in °C.</summary>
        public double ChamberTemperature
        {
            get
            {
                lock (this.sync)
                {
                    this.UpdateTemperature();
                    return this.chamberTemperature;
                }
            }
        }

        /// <inheritdoc />
        public string PortName
        {
            get { return this.isOpen ? this.portName : string.Empty; }
        }

        /// <inheritdoc />
        public bool IsOpen
        {
            get { return this.isOpen; }
        }

        /// <inheritdoc />
        public int ReadTimeout { get; set; }

        /// <inheritdoc />
        public void Open(string name)
        {
            lock (this.sync)
            {
                this.portName = name;
                this.isOpen = true;
                this.input.Clear();
                this.output.Clear();
            }
        }

        /// <inheritdoc />
        public void Close()
        {
            lock (this.sync)
            {
                this.isOpen = false;
                this.input.Clear();
                this.output.Clear();
                Monitor.PulseAll(this.sync);
            }
        }

        /// <inheritdoc />
        public void Write(byte[] buffer, int offset, int count)
        {
            lock (this.sync)
            {
                if (!this.isOpen)
                {
                    throw new InvalidOperationException("The port is closed.");
                }

                for (int i = offset; i < offset + count; i++)
                {
                    this.input.Add(buffer[i]);
                }

                // Take every whole frame; bytes before a start byte are line noise.
                while (this.input.Count >= 5)
                {
                    if (this.input[0] != FixedStart || this.input[4] != FixedEnd)
                    {
                        this.input.RemoveAt(0);
                        continue;
                    }

                    byte command = this.input[1];
                    ushort value = (ushort)(this.input[2] | (this.input[3] << 8));
                    this.input.RemoveRange(0, 5);
                    this.Execute(command, value);
                }

                Monitor.PulseAll(this.sync);
            }
        }

        /// <inheritdoc />
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (this.sync)
            {
                if (this.output.Count == 0 && this.isOpen)
                {
                    Monitor.Wait(this.sync, Math.Max(this.ReadTimeout, 0));
                }

                int read = 0;
                while (read < count && this.output.Count > 0)
                {
                    buffer[offset + read] = this.output.Dequeue();
                    read++;
                }

                return read;
            }
        }

        /// <inheritdoc />
        public void DiscardInBuffer()
        {
            lock (this.sync)
            {
                this.output.Clear();
            }
        }

        /// <summary>
        /// Fletcher checksum over a range: two running sums modulo 256, the second in the high byte.
        /// </summary>
        /// <param name="data">The bytes.</param>
        /// <returns>The checksum.</returns>
        private static ushort Checksum(IList<byte> data)
        {
            int a = 0;
            int b = 0;
            foreach (byte value in data)
            {
                a = (a + value) & 0xFF;
                b = (b + a) & 0xFF;
            }

            return (ushort)((b << 8) | a);
        }

        /// <summary>
        /// Carries out one command and queues the answer.
        /// </summary>
        /// <param name="command">The command byte.</param>
        /// <param name="value">The value.</param>
        private void Execute(byte command, ushort value)
        {
            this.UpdateTemperature();
            byte low = (byte)(value & 0xFF);
            byte high = (byte)(value >> 8);
            switch (command)
            {
                case 0x01:
                    this.SourceCommand(value);
                    this.Reply(command, value);
                    break;
                case 0x02:
                    this.detectorPosition = value - 10;
                    this.Reply(command, value);
                    break;
                case 0x03:
                    this.machineGain = value - 100;
                    this.Reply(command, value);
                    break;
                case 0x04:
                    this.rotorSize = value;
                    this.Reply(command, value);
                    break;
                case 0x05:
                    this.rotorSpinning = value != 0;
                    this.Reply(command, value);
                    break;
                case 0x06:
                    if (value == 0xFA)
                    {
                        this.watchdogReset = false;
                    }

                    this.Reply(command, value);
                    break;
                case 0x0F:
                    if (value == 0xFB)
                    {
                        this.Reply(0x0E, (ushort)Math.Round(this.AmbientTemperature * 10));
                    }
                    else
                    {
                        this.Reply(0x10, (ushort)Math.Round(Math.Max(0, this.chamberTemperature) * 100));
                    }

                    break;
                case 0x11:
                    this.StartAcquisition(Math.Min((int)value, 28));
                    this.Reply(command, value);
                    break;
                case 0x12:
                    this.ReplyReadings();
                    break;
                case 0x14:
                    if (high == 0x4D)
                    {
                        this.currentCalibrationPosition = low;
                        this.Reply(command, value);
                    }
                    else
                    {
                        this.Reply(command, (ushort)((high << 8) | this.DefaultCalibrationPosition));
                    }

                    break;
                case 0x1A:
                    this.StatusQuery(value);
                    break;
                case 0x22:
                    this.setPoint = value / 100.0;
                    this.temperatureControl = true;
                    this.Reply(command, value);
                    break;
                case 0x23:
                    this.temperatureControl = false;
                    this.Reply(command, value);
                    break;
                case 0x2C:
                    this.Reply(command, (ushort)(((this.BuildYear - 2000) << 8) | this.BuildMonth));
                    break;
                case 0x2D:
                    this.Reply(command, this.SerialNumber);
                    break;
                case 0x3A:
                    this.runCounter++;
                    this.Reply(command, (ushort)this.runCounter);
                    break;
                case 0x44:
                    this.Reply(command, (ushort)this.runCounter);
                    break;
                case 0x45:
                    this.Reply(command, this.OpticsConfigurationKey);
                    break;
                case 0x46:
                    this.Reply(command, this.DistributionChannel);
                    break;
                case 0x47:
                    this.Overshoot = value;
                    this.Reply(command, value);
                    break;
                case 0x58:
                    this.RadiusAdjustment = value;
                    this.Reply(command, value);
                    break;
                default:
                    this.Reply(command, value);
                    break;
            }
        }

        /// <summary>
        /// Carries out a source command: home, turn off, turn on at a position, or move.
        /// </summary>
        /// <param name="value">The value.</param>
        private void SourceCommand(ushort value)
        {
            int position;
            if (value == 0x0A)
            {
                this.sourcePosition = 0;
                this.detectorPosition = 0;
                this.sourceOn = false;
            }
            else if (value == 0x09)
            {
                this.sourceOn = false;
            }
            else if (value >= 0x11 && value <= 0x16)
            {
                this.sourcePosition = value - 0x11 + 1;
                this.sourceOn = true;
            }
            else if (SourcePositionByValue.TryGetValue(value, out position))
            {
                this.sourcePosition = position;
            }
        }

        /// <summary>
        /// Answers the 0x1A queries: status, secondary status or version.
        /// </summary>
        /// <param name="value">The value selecting the query.</param>
        private void StatusQuery(ushort value)
        {
            switch (value)
            {
                case 0xFD:
                    this.Reply(StatusByte, this.PrimaryStatus());
                    break;
                case 0xE8:
                    this.Reply(0x1C, 0);
                    break;
                case 0xF5:
                    this.Reply(0x1D, (ushort)((this.FirmwareBuild << 8) | ((this.FirmwareMajor & 0x0F) << 4) | (this.FirmwareMinor & 0x0F)));
                    break;
                default:
                    this.Reply(0x1A, value);
                    break;
            }
        }

        /// <summary>
        /// Gets the primary status word.
        /// </summary>
        /// <returns>The status.</returns>
        private ushort PrimaryStatus()
        {
            int status = 0;
            status |= this.temperatureControl ? DoingTemperatureControlFlag : 0;
            status |= this.clock.Elapsed.TotalMilliseconds >= this.acquisitionReadyAt ? LastAcquisitionReadyFlag : 0;
            status |= this.rotorSpinning ? RotorSpinningFlag : 0;
            status |= this.LidOpen ? LidOpenFlag : 0;
            status |= this.watchdogReset ? WatchdogResetFlag : 0;
            return (ushort)status;
        }

        /// <summary>
        /// Starts an acquisition: the readings of each revolution are taken now and are ready once the
        /// rotor has made the revolutions.
        /// </summary>
        /// <param name="revolutions">The number of revolutions with readings.</param>
        private void StartAcquisition(int revolutions)
        {
            this.AcquisitionCount++;
            int channel = (this.sourcePosition * 16) + this.detectorPosition;
            int cycle;
            this.acquisitionsPerChannel.TryGetValue(channel, out cycle);
            this.acquisitionsPerChannel[channel] = cycle + 1;

            double gainFactor = Math.Pow(2.0, ((this.machineGain - 32) / 3.0) / 3.0);
            var readings = new ushort[revolutions * this.rotorSize];
            for (int revolution = 0; revolution < revolutions; revolution++)
            {
                for (int well = 0; well < this.rotorSize; well++)
                {
                    double signal = 0.01;
                    if (this.rotorSpinning && this.sourceOn)
                    {
                        // Wells of a rotor go from fast to slow amplification; the product melts
                        // around 82 °C.
                        double thresholdCycle = 12 + (well % 12);
                        double amplification = 0.5 / (1 + Math.Exp(-(cycle - thresholdCycle) / 1.5));
                        double melt = 1 / (1 + Math.Exp((this.chamberTemperature - 82.0) / 0.8));
                        signal = (0.05 + (amplification * melt)) * gainFactor * (1 + ((this.noise.NextDouble() - 0.5) * 0.01));
                    }

                    readings[(revolution * this.rotorSize) + well] = (ushort)Math.Round(Math.Min(1.0, signal) * ushort.MaxValue);
                }
            }

            this.lastReadings = this.rotorSpinning ? readings : new ushort[0];
            this.readyAtRevolutions = (ushort)revolutions;
            this.acquisitionReadyAt = this.clock.Elapsed.TotalMilliseconds + (revolutions * this.RevolutionMilliseconds);
        }

        /// <summary>
        /// Answers the last-acquisition query: the readings in a variable frame, then the status frame.
        /// </summary>
        private void ReplyReadings()
        {
            var data = new List<byte>(this.lastReadings.Length * 2);
            foreach (ushort reading in this.lastReadings)
            {
                data.Add((byte)(reading >> 8));
                data.Add((byte)(reading & 0xFF));
            }

            ushort checksum = Checksum(data);
            if (this.NextFault == SimulatedFault.CorruptChecksum)
            {
                checksum ^= 0x0101;
                this.NextFault = SimulatedFault.None;
            }

            this.output.Enqueue(VariableStart);
            this.output.Enqueue(0x12);
            this.output.Enqueue((byte)(data.Count & 0xFF));
            this.output.Enqueue((byte)(data.Count >> 8));
            foreach (byte value in data)
            {
                this.output.Enqueue(value);
            }

            this.output.Enqueue((byte)(checksum & 0xFF));
            this.output.Enqueue((byte)(checksum >> 8));
            this.output.Enqueue(VariableEnd);
            this.QueueFrame(StatusByte, this.PrimaryStatus());
            this.acquisitionReadyAt = double.MaxValue;
        }

        /// <summary>
        /// Queues the answer to a fixed command: the echo frame, then the status frame.
        /// </summary>
        /// <param name="returnCommand">The command byte of the echo.</param>
        /// <param name="value">The value of the echo.</param>
        private void Reply(byte returnCommand, ushort value)
        {
            this.QueueFrame(returnCommand, value);
            this.QueueFrame(StatusByte, this.PrimaryStatus());
        }

        /// <summary>
        /// Queues one fixed frame, with the fault asked for.
        /// </summary>
        /// <param name="command">The command byte.</param>
        /// <param name="value">The value.</param>
        private void QueueFrame(byte command, ushort value)
        {
            byte end = FixedEnd;
            if (this.NextFault == SimulatedFault.CorruptFixedFrame)
            {
                end = 0x00;
                this.NextFault = SimulatedFault.None;
            }

            this.output.Enqueue(FixedStart);
            this.output.Enqueue(command);
            this.output.Enqueue((byte)(value & 0xFF));
            this.output.Enqueue((byte)(value >> 8));
            this.output.Enqueue(end);
        }

        /// <summary>
        /// Moves the chamber temperature toward the set point (or, without control, toward the room
        /// temperature) for the time passed since the last update.
        /// </summary>
        private void UpdateTemperature()
        {
            double now = this.clock.Elapsed.TotalSeconds;
            double elapsed = now - this.lastModelTime;
            this.lastModelTime = now;
            double target = this.temperatureControl ? this.setPoint : this.AmbientTemperature;
            double rate = target > this.chamberTemperature ? this.HeatingRate : (this.temperatureControl ? this.CoolingRate : 1.0);
            double step = rate * elapsed;
            if (Math.Abs(target - this.chamberTemperature) <= step)
            {
                this.chamberTemperature = target;
            }
            else
            {
                this.chamberTemperature += Math.Sign(target - this.chamberTemperature) * step;
            }
        }
    }
}
