using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Dalsario.AnalysisLibrary.Resources;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility
{
    /// <summary>
    /// Provides general purpose methods for doing calculations.
    /// </summary>
    public static class CommonCalculator
    {
        /// <summary>
        /// Return a value interpolated between data[x] and data[x+1].
        /// Index must be greater than 0.
        /// </summary>
        /// <param name="values">The enumeration to search.</param>
        /// <param name="index">The index in the enumerable.</param>
        /// <param name="factor">The number of points between data[x] and data[x + 1].</param>
        /// <returns>Returns an estimated value at a certain point.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">If the factor is less than or equal to zero.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">If the index is less than or equal to zero.</exception>
        public static double ItemInterpolation(IEnumerable<double> values, double index, double factor)
        {
            double[] data;
            int x;

            if (factor <= 0)
            {
                throw new ArgumentOutOfRangeException(
                    "factor",
                    Errors.ItemInterpolation_Factor_MustBeGreaterThanZero);
            }

            if (index <= 0)
            {
                throw new ArgumentOutOfRangeException(
                    "index",
                    Errors.ItemInterpolation_Index_MustBeGreaterThanZero);
            }

            // Reuses the array when the caller already passed one, so the sequence is enumerated
            // only once.
            data = values as double[] ?? values.ToArray();

            // Index is 1-based: index 1 maps to position 0. With index 2.5 and factor 2, (2.5 - 1)
            // * 2 = 3, so x is 3 and the result is data[3].
            x = Convert.ToInt32(Math.Floor((index - 1) * factor));

            // Out of bounds/Boundary checks
            double a = x < data.Count() ? data.ElementAt(x) : data.ElementAt(data.Count() - 1);
            // Past the last pair, b falls back to 0 and a is clamped to the last element, so the
            // result shrinks toward zero by the fractional weight.
            double b = x < data.Count() - 1 ? data.ElementAt(Convert.ToInt32(1 + x)) : 0;
            // Distance is the weight on a, one minus the fractional part past x. With index 2.25
            // and factor 2, the scaled position is 2.5, x is 2, and a and b each get weight 0.5.
            double distance = 1 - ((index - 1) * factor - x);

            // Don't simplify, this will make the expression harder to read.
            double result = a * distance + b * (1 - distance);

            return result;
        }

        /// <summary>
        /// Interpolates between each pair of points to improve resolution.
        /// </summary>
        /// <param name="rawData">Data to interpolate.</param>
        /// <param name="factor">Determines resolution. 1 = same resolution.</param>
        /// <returns>Returns interpolated data.</returns>
        /// <exception cref="System.ArgumentNullException">If raw data is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">If the raw data has less than three points.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">If factor is less than or equal to zero.</exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.StyleCop.CSharp.SpacingRules",
            "SA1009:ClosingParenthesisMustBeSpacedCorrectly",
            Justification = "JD: complex math.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.StyleCop.CSharp.NamingRules",
            "SA1303:ConstFieldNamesMustBeginWithUpperCaseLetter",
            Justification = "JD: local constants start with lower case.")]
        public static IEnumerable<double> CubicInterpolation(IEnumerable<double> rawData, int factor)
        {
            if (rawData == null)
            {
                throw new ArgumentNullException("rawData", Errors.CubicInterpolation_NoRawData);
            }

            // The iterator body runs only when the result is first enumerated. The null and size
            // checks above and below therefore throw at enumeration time, not at the call.
            double[] dataArray = rawData as double[] ?? rawData.ToArray();

            int n = dataArray.Count();

            // If data has less than three points throw.
            if (n <= 2)
            {
                throw new ArgumentOutOfRangeException("rawData", Errors.CubicInterpolation_TooSmallRawData);
            }

            if (factor <= 0)
            {
                throw new ArgumentOutOfRangeException("factor", Errors.CubicInterpolation_Factor_MustBeGreaterThanZero);
            }

            // Put all the parameters that generate the coefficient matrix into their own buckets.
            var subDiagonal = new List<double>();
            var mainDiagonal = new List<double>();
            var supDiagonal = new List<double>();
            var rightVector = new List<double>();
            var fdd = new List<double>();
            var rawDataList = new List<double>(dataArray);

            // Generate tridiagonal Matrix for data using Simpson's rule
            for (int j = 1; j <= n - 2; j++)
            {
                // Each interior point j from 1 to n - 2 gives one row, so the system has n - 2
                // unknowns. The bands are constant because the spacing between raw points is taken
                // as 1.
                mainDiagonal.Add(2 / 3.0);
                supDiagonal.Add(1 / 6.0);
                subDiagonal.Add(1 / 6.0);
                // The right side is the second difference of the data. For data 1, 4, 9 it is (9 -
                // 4) - (4 - 1) = 2.
                rightVector.Add(
                    ((rawDataList[j + 1] - rawDataList[j]) / 1) - ((rawDataList[j] - rawDataList[j - 1]) / 1));
            }

            // ---------------------------------------
            // Solve tridiagonal matrix for 2nd derivative
            // ---------------------------------------
            fdd.Clear();
            // Natural spline end conditions: the second derivative is fixed at 0 at the first and
            // last raw point, so fdd holds n values.
            fdd.Add(0);
            fdd.AddRange(CommonCalculator.SolveTriDiagonalMatrix(subDiagonal, mainDiagonal, supDiagonal, rightVector));
            fdd.Add(0);

            // The first raw point is emitted once here. Each segment loop then starts at j = 1,
            // which avoids repeating segment start points. The output has 1 + (n - 1) * factor
            // values; for n = 3 and factor 4 that is 9.
            yield return rawDataList[0];

            var currentData = rawDataList[0];

            // --------------------------
            // Interpolate the points in between each pair of raw points
            // --------------------------
            for (int i = 1; i <= n - 1; i++)
            {
                for (int j = 1; j <= factor; j++)
                {
                    double t = (1.0 * j) / factor; // Break up each unit in factor steps
                    double tt = 1.0 - t;
                    // Cubic spline evaluation on a unit interval. At t = 1 the fdd terms vanish
                    // and the step equals rawDataList[i] exactly, so every raw point reappears at
                    // the end of its segment.
                    double step = ((-(fdd[i - 1]) / 6.0 * (tt + 1) * t + rawDataList[i - 1]) * tt +
                                   (-(fdd[i]) / 6.0 * (t + 1) * tt + rawDataList[i]) * t) / 1;
                    currentData = step;

                    yield return currentData;
                }
            }

            yield break;
        }

        /// <summary>
        /// Solves the tri-diagonal matrix to get a set of solutions.
        /// </summary>
        /// <param name="subDiagonal">The elements below the diagonal of the matrix.</param>
        /// <param name="mainDiagonal">The elements on the diagonal of the matrix.</param>
        /// <param name="supDiagonal">The elements above the diagonal of the matrix.</param>
        /// <param name="rightSideVector">The vector to solve for on the left hand side of the matrix magic.</param>
        /// <returns>Returns a list of the solutions to the problem.</returns>
        /// <exception cref="System.ArgumentException">If all three bands are not the same size.</exception>
        public static IEnumerable<double> SolveTriDiagonalMatrix(
            IEnumerable<double> subDiagonal,
            IEnumerable<double> mainDiagonal,
            IEnumerable<double> supDiagonal,
            IEnumerable<double> rightSideVector)
        {
            var diagonal = new List<double>(mainDiagonal);
            var rightVector = new List<double>(rightSideVector);
            var below = subDiagonal as double[] ?? subDiagonal.ToArray();
            var above = supDiagonal as double[] ?? supDiagonal.ToArray();

            // All four inputs must have the same length. below[0] and above[size - 1] are never
            // read, so both ends of the band carry one unused slot.
            if (below.Count() != diagonal.Count || above.Count() != diagonal.Count || above.Count() != rightVector.Count)
            {
                throw new ArgumentException(Errors.SolveTridiagonalMatrix_WrongSizedInput);
            }

            int size = diagonal.Count;

            // Forward elimination of the Thomas algorithm. There is no pivoting: a zero on the
            // running diagonal divides by zero. The constant 2/3 and 1/6 bands from
            // CubicInterpolation are diagonally dominant, so they stay nonzero.
            for (int i = 1; i < size; i++)
            {
                var mult = below.ElementAt(i) / diagonal.ElementAt(i - 1);
                diagonal[i] = diagonal.ElementAt(i) - (mult * above.ElementAt(i - 1));
                rightVector[i] = rightVector[i] - (mult * rightVector[i - 1]);
            }

            // Empty input makes size zero, and this index of -1 throws
            // ArgumentOutOfRangeException.
            var values = new List<double> { rightVector[size - 1] / diagonal.ElementAt(size - 1) };

            // Back substitution fills from the end. Insert at 0 keeps values[0] as the most
            // recently solved unknown, which the next row needs.
            for (int i = size - 2; i >= 0; i--)
            {
                values.Insert(0, (rightVector[i] - (above.ElementAt(i) * values[0])) / diagonal.ElementAt(i));
            }

            return values;
        }

        /// <summary>
        /// Gets an average of each set of points.
        /// </summary>
        /// <param name="replicatePoints">The set of replicate points.
        /// The first item in the list is the x axis.
        /// All other values are the replicated y values.
        /// </param>
        /// <returns>An average calculation of the replicate points.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", 
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "KM: Nested generics appropriate here.")]
        public static IList<Point> ArithmeticMean(this List<IList<Point>> replicatePoints)
        {
            var result = new List<Point>();

            if (replicatePoints != null && replicatePoints.Any())
            {
                // The first replicate sets the x axis. Each x is matched in the others by exact
                // equality within double.Epsilon.
                var xValues = replicatePoints.First().Select(x => x.X).ToList();
                result.AddRange(xValues.Select(x =>
                        new
                        {
                            xValue = x,
                            pointsMean = replicatePoints.Select(replicatePoint =>
                                replicatePoint.FirstOrDefault(point => Math.Abs(point.X - x) < double.Epsilon).Y)
                                .ToList().Average()
                        }).Select(a => new Point(a.xValue, a.pointsMean)));
            }

            return result;
        }
    }
}
