namespace Device.VALRIFEN.Steps
{
    using System.Collections.Generic;
    using System.Linq;
    using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
    using Device.VALRIFEN.Commands;
    using Device.VALRIFEN.Configuration;

    /// <summary>
    /// The construction of an acquisition step for a run-profile acquisition and the turning of the
    /// cycler's readings into fluorescence values.
    /// </summary>
    public partial class AcquisitionStep
    {
        /// <summary>
        /// The fluorescence of a saturated reading.
        /// </summary>
        public const double FullScaleFluorescence = 100.0;

        /// <summary>
        /// Readings further than this many standard deviations from a well's mean are left out.
        /// </summary>
        private const double OutlierStandardDeviations = 2.0;

        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionStep"/> class for an acquisition of the
        /// run profile. Its events are published and its source is turned off when it completes, unless
        /// the creator says otherwise.
        /// </summary>
        /// <param name="acquisition">The acquisition.</param>
        /// <param name="opticsConfiguration">The optics configuration of the cycler.</param>
        public AcquisitionStep(Acquisition acquisition, OpticsConfiguration opticsConfiguration)
            : this()
        {
            this.Acquisition = acquisition;
            this.OpticsConfiguration = opticsConfiguration;
            this.GetLastAcquisition = new GetLastAcquisitionCommand(this);
            this.PublishEventsActivated = true;
            this.TurnOffSourceOnCompletion = true;
        }

        /// <summary>
        /// Turns <see cref="RawData"/> into one fluorescence value per well (0 to
        /// <see cref="FullScaleFluorescence"/>): the cycler sends one reading per well for each
        /// revolution, revolution after revolution; a well's value is the mean of its readings without
        /// outliers. Words after the last whole revolution are left out.
        /// </summary>
        public virtual void ProcessFluorescenceFromDevice()
        {
            int wells = this.NumberOfWells > 0 ? this.NumberOfWells : this.RawData.Count;
            int revolutions = wells == 0 ? 0 : this.RawData.Count / wells;
            var fluorescence = new double[wells];
            for (int well = 0; well < wells; well++)
            {
                List<int> readings = Enumerable.Range(0, revolutions).Select(revolution => (int)this.RawData[(revolution * wells) + well]).ToList();
                if (readings.Count > 2)
                {
                    RemoveOutliers(readings, OutlierStandardDeviations);
                }

                fluorescence[well] = readings.Count == 0 ? 0 : Utility.Statistics.Mean(readings) * FullScaleFluorescence / ushort.MaxValue;
            }

            this.NormalizedRawData = fluorescence;
        }
    }
}
