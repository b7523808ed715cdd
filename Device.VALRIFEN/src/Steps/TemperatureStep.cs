using System;
using System.Collections.Generic;
using System.Threading;
using Device.VALRIFEN.Commands;

namespace Device.VALRIFEN.Steps
{
    /// <summary>
    /// A step that brings the chamber to a temperature and holds it there, then runs the acquisitions
    /// attached to it. Starting the step queues the shoot and the set point for the cycler; the cycling
    /// engine waits for the temperature and the hold time.
    /// </summary>
    public class TemperatureStep : Step
    {
        /// <summary>
        /// The acquisitions run at the end of the hold.
        /// </summary>
        private readonly List<AcquisitionStep> acquisitionSteps = new List<AcquisitionStep>();

        /// <summary>
        /// The cancellation token source of the run.
        /// </summary>
        private CancellationTokenSource runExecutionCancellationTokenSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureStep"/> class; temperature and hold
        /// time are set afterwards.
        /// </summary>
        public TemperatureStep()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureStep"/> class.
        /// </summary>
        /// <param name="temperature">The target temperature in °C.</param>
        /// <param name="holdFor">The hold time in seconds.</param>
        public TemperatureStep(double temperature, int holdFor)
        {
            this.TargetTemperature = temperature;
            this.HoldForSeconds = holdFor;
        }

        /// <summary>
        /// Gets or sets the target temperature in °C.
        /// </summary>
        public double TargetTemperature { get; set; }

        /// <summary>
        /// Gets or sets the time in seconds the temperature is held once reached.
        /// </summary>
        public int HoldForSeconds { get; set; }

        /// <summary>
        /// Gets or sets the heating shoot sent with the set point (0 for none).
        /// </summary>
        public int HeatingShoot { get; set; }

        /// <summary>
        /// Gets or sets the cooling shoot sent with the set point (0 for none).
        /// </summary>
        public int CoolingShoot { get; set; }

        /// <summary>
        /// Gets the acquisitions run at the end of the hold.
        /// </summary>
        public List<AcquisitionStep> AcquisitionSteps
        {
            get { return this.acquisitionSteps; }
        }

        /// <summary>
        /// Gets or sets the cancellation token source of the run, also for the attached acquisitions.
        /// </summary>
        public override CancellationTokenSource RunExecutionCancellationTokenSource
        {
            get
            {
                return this.runExecutionCancellationTokenSource;
            }

            set
            {
                this.runExecutionCancellationTokenSource = value;
                this.acquisitionSteps.ForEach(step => step.RunExecutionCancellationTokenSource = value);
            }
        }

        /// <summary>
        /// Attaches an acquisition, run at the end of the hold.
        /// </summary>
        /// <param name="acquisitionStep">The acquisition step.</param>
        public void AttachAcquisitionStep(AcquisitionStep acquisitionStep)
        {
            acquisitionStep.RunExecutionCancellationTokenSource = this.RunExecutionCancellationTokenSource;
            this.acquisitionSteps.Add(acquisitionStep);
        }

        /// <summary>
        /// Queues the shoot and the set point (in 1/100 °C) and starts the step.
        /// </summary>
        public override void Start()
        {
            this.CommandsQueue.Add(new SetOvershootCommand(this.HeatingShoot, this.CoolingShoot));
            this.CommandsQueue.Add(new SetTemperatureCommand(Convert.ToUInt16(Math.Round(this.TargetTemperature * 100.0))));
            base.Start();
        }

        /// <summary>
        /// Skips the step and its acquisitions that have not completed.
        /// </summary>
        public override void Skip()
        {
            base.Skip();
            this.acquisitionSteps.ForEach(
                step =>
                {
                    if (!step.IsCompleted)
                    {
                        step.Skip();
                    }
                });
        }

        /// <summary>
        /// Nothing to finalize: the acquisitions finalize themselves.
        /// </summary>
        protected override void FinalizeStep()
        {
        }
    }
}
