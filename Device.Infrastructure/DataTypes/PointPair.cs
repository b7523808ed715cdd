namespace Device.Infrastructure.DataTypes
{
    /// <summary>
    /// A point of a curve: an x and a y value.
    /// </summary>
    public class PointPair
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PointPair"/> class.
        /// </summary>
        /// <param name="xvalue">The x value.</param>
        /// <param name="yvalue">The y value.</param>
        public PointPair(double xvalue, double yvalue)
        {
            this.Xvalue = xvalue;
            this.Yvalue = yvalue;
        }

        /// <summary>
        /// Gets or sets the x value.
        /// </summary>
        public double Xvalue { get; set; }

        /// <summary>
        /// Gets or sets the y value.
        /// </summary>
        public double Yvalue { get; set; }
    }
}
