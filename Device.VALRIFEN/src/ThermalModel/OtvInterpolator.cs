namespace Device.VALRIFEN.ThermalModel
{
    using System.Collections.Generic;

    using Device.VALRIFEN.Utility;

    /// <summary>
    /// Converts between chamber and tube temperatures by linear interpolation over the OTV points;
    /// without points both are the same.
    /// </summary>
    public class OtvInterpolator : IOtvInterpolator
    {
        /// <summary>
        /// The points: x is the chamber temperature, y the tube temperature.
        /// </summary>
        private readonly Interpolator interpolator = new Interpolator(true);

        /// <summary>
        /// Initializes a new instance of the <see cref="OtvInterpolator"/> class.
        /// </summary>
        /// <param name="otvPoints">The calibration points; may be null or empty.</param>
        public OtvInterpolator(IEnumerable<OTVPoint> otvPoints)
        {
            if (otvPoints != null)
            {
                foreach (OTVPoint point in otvPoints)
                {
                    this.interpolator.AddPoint(point.ReferenceTemperature, point.CalibratedTemperature);
                }
            }
        }

        /// <summary>
        /// Gets the chamber temperature at which the tubes have the given temperature.
        /// </summary>
        /// <param name="yvalue">The tube temperature.</param>
        /// <returns>The chamber temperature.</returns>
        public double GetReferenceTemperature(double yvalue)
        {
            return this.interpolator.Count < 2 ? yvalue : this.interpolator.LookupX(yvalue);
        }

        /// <summary>
        /// Gets the tube temperature for a chamber temperature.
        /// </summary>
        /// <param name="xvalue">The chamber temperature.</param>
        /// <returns>The tube temperature.</returns>
        public double GetCalibratedTemperature(double xvalue)
        {
            return this.interpolator.Count < 2 ? xvalue : this.interpolator.LookupY(xvalue);
        }
    }
}
