using System.Collections.Generic;

namespace Device.Infrastructure.DataTypes
{
    /// <summary>
    /// Orders <see cref="PointPair"/>s by their x value.
    /// </summary>
    public class SortByX : IComparer<PointPair>
    {
        /// <summary>
        /// Compares the x values of two points.
        /// </summary>
        /// <param name="x">The first point.</param>
        /// <param name="y">The second point.</param>
        /// <returns>Less than zero, zero or greater than zero as the first x value is lower, equal or higher.</returns>
        public int Compare(PointPair x, PointPair y)
        {
            return x.Xvalue.CompareTo(y.Xvalue);
        }
    }
}
