namespace Device.VALRIFEN.ThermalModel
{
    /// <summary>
    /// A carrier (rotor) the cycler can spin, with the adjustments sent when the rotor is started.
    /// </summary>
    public class RotorType
    {
        /// <summary>
        /// Gets or sets the name of the carrier, as the run profile names it.
        /// </summary>
        public string Carrier { get; set; }

        /// <summary>
        /// Gets or sets the number of wells.
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// Gets or sets the radius adjustment sent to the cycler.
        /// </summary>
        public int RotorRadiusAdjustment { get; set; }

        /// <summary>
        /// Gets or sets the offset added to the cycler's stored rotor calibration position.
        /// </summary>
        public int RotorCalibrationAdjustment { get; set; }
    }
}
