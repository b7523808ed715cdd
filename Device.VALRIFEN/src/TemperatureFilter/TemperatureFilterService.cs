namespace Device.VALRIFEN.TemperatureFilter
{
    using System;
    using System.Collections.Generic;

    using Device.VALRIFEN.Interfaces;
    using Device.VALRIFEN.ObjectModel;
    using Device.VALRIFEN.ThermalModel;
    using Device.VALRIFEN.Utility;

    /// <summary>
    /// Estimates the tube temperature from the chamber temperature: the chamber reading is corrected
    /// with the OTV calibration, the tubes follow it with a lag that grows with the reaction volume,
    /// and a fade filter smooths the result.
    /// </summary>
    public class TemperatureFilterService : ITemperatureFilterService
    {
        /// <summary>
        /// Seconds of lag of the tube temperature per µl of reaction volume.
        /// </summary>
        public const double LagSecondsPerMicrolitre = 0.1;

        /// <summary>
        /// The weight of a new tube temperature in the filtered value.
        /// </summary>
        public const double FadeFactor = 0.5;

        /// <summary>
        /// The time base of the run.
        /// </summary>
        private ITimeBase timeBase;

        /// <summary>
        /// The reaction volume in µl.
        /// </summary>
        private double reactionVolume;

        /// <summary>
        /// When the filter was last updated; null before the first update.
        /// </summary>
        private DateTime? lastUpdate;

        /// <inheritdoc />
        public double TubeTemperature { get; set; }

        /// <inheritdoc />
        public double FilteredTubeTemperature { get; set; }

        /// <inheritdoc />
        public double OTVCorrectedChamberTemperature { get; set; }

        /// <inheritdoc />
        public double CurrentTargetTemperature { get; set; }

        /// <inheritdoc />
        public bool IsInitialized { get; set; }

        /// <inheritdoc />
        public OtvInterpolator OtvInterpolator { get; set; }

        /// <summary>
        /// Gets the carrier the filter was initialized for.
        /// </summary>
        public string Carrier { get; private set; }

        /// <inheritdoc />
        public void Initialize(List<OTVPoint> otvPoints, string carrier, ITimeBase timeBase, double defaultReactionVolume)
        {
            this.OtvInterpolator = new OtvInterpolator(otvPoints);
            this.Carrier = carrier;
            this.timeBase = timeBase;
            this.reactionVolume = defaultReactionVolume;
            this.lastUpdate = null;
            this.IsInitialized = true;
        }

        /// <inheritdoc />
        public void UpdateTemperatureFilter(IRotorGeneMachineStatus machineStatus)
        {
            if (!this.IsInitialized || machineStatus == null || !machineStatus.IsAlive)
            {
                return;
            }

            this.OTVCorrectedChamberTemperature = this.OtvInterpolator.GetCalibratedTemperature(machineStatus.ChamberTemperature);
            DateTime now = DateTime.Now;
            if (this.lastUpdate == null)
            {
                this.TubeTemperature = this.OTVCorrectedChamberTemperature;
                this.FilteredTubeTemperature = this.TubeTemperature;
            }
            else
            {
                double elapsedSeconds = this.timeBase != null
                    ? this.timeBase.TimeElapsed(this.lastUpdate.Value).TotalSeconds
                    : (now - this.lastUpdate.Value).TotalSeconds;
                double lag = Math.Max(LagSecondsPerMicrolitre * this.reactionVolume, 0.001);
                double approach = 1 - Math.Exp(-Math.Max(elapsedSeconds, 0) / lag);
                this.TubeTemperature += (this.OTVCorrectedChamberTemperature - this.TubeTemperature) * approach;
                this.FilteredTubeTemperature += (this.TubeTemperature - this.FilteredTubeTemperature) * FadeFactor;
            }

            this.lastUpdate = now;
        }
    }
}
