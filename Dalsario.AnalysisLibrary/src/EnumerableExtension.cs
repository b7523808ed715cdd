/*
 * Extension methods over sequences that compute basic statistics (sample standard deviation,
 * median, mean), reduce nullable booleans to one shared value, and join doubles into
 * culture-invariant text. The methods share no state and do not call one another. Most of them
 * buffer the input once into a list or array, so that counting and iterating do not enumerate a
 * lazy source more than once. Null and empty input are handled differently in each method: some
 * return null, Mean throws on null, and Median throws on both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace Dalsario.AnalysisLibrary
{
    public static class EnumerableExtension
    {
        /// <summary>
        /// Computes the sample standard deviation, which divides by n - 1, so at least two values
        /// are needed. Null input, empty input and a single value all return null instead of
        /// throwing.
        /// </summary>
        public static double? StandardDeviation(this IEnumerable<double> source)
        {
            if( source == null )
            {
                return null;
            }

            // Reuses the caller's list when the source already is one; otherwise it buffers the
            // source once, because both the count and the loop below enumerate it.
            IList<double> sourceList = source as IList<double> ?? source.ToList();
            if( !sourceList.Any() )
            {
                return null;
            }

            if( sourceList.Count() <= 1 )
            {
                return null;
            }

            double sumX = 0;
            double sumXSquared = 0;
            foreach( var value in sourceList )
            {
                sumX += value;
                sumXSquared += value * value;
            }
            double elements = sourceList.Count();
            // Equivalent to (n·Σx² − (Σx)²) / (n(n − 1)). For example, {2, 4} gives sumX 6,
            // sumXSquared 20 and n 2, so (40 − 36) / 2 = 2 and the result is √2 ≈ 1.414.
            double variance = ((elements * sumXSquared) - (sumX * sumX)) / (elements * (elements - 1));
            return Math.Sqrt(variance);
        }


        /// <summary>
        /// Sorts a copy in ascending order and takes the middle value, or the average of the two
        /// middle values when the count is even. A null source throws from OrderBy. An empty source
        /// has an even count of 0 and reaches ElementAt(-1), which throws.
        /// </summary>
        public static double Median(this IEnumerable<double> source)
        {
            double result;
            List<double> numbers = source.OrderBy(number => number).ToList();

            if((numbers.Count % 2) == 0)
            {
                // Count is an even number --> calc average of the two middle values
                int index = (numbers.Count / 2);
                result = (numbers.ElementAt(index - 1) + numbers.ElementAt(index)) / 2;
            } 
            else
            {
                // use the middle number (NOTE:  1 based not zero based, so -1 for index)
                double index = Math.Round((double)numbers.Count / 2, MidpointRounding.AwayFromZero);
                // For an odd count, n/2 always ends in .5 and rounds up. For example, n = 5 gives
                // 3, so index 2, which is the true middle.
                result = numbers.ElementAt((int)(index - 1));
            }
            return result;
        }

        /// <summary>
        /// Unlike StandardDeviation, a null source throws ArgumentNullException here, while an
        /// empty sequence returns null.
        /// </summary>
        public static double? Mean(this IEnumerable<double> source)
        {
            if( source == null )
            {
                throw new ArgumentNullException(string.Empty);
            }

            IList<double> doubleList = source as IList<double> ?? source.ToList();

            if( !doubleList.Any() )
            {
                return null;
            }

            double sum = doubleList.Aggregate(0.0, (current, value) => current + value);

            double average = sum/doubleList.Count();

            return average;
        }

        /// <summary>
        /// Returns true only when every element is true and false only when every element is false.
        /// A null sequence, an empty one, any null element, or a mix of true and false all give
        /// null.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "TK: Nested generics appropriate here.")]
        public static bool? AllTrueOrFalse(this IEnumerable<bool?> values)
        {
            bool? state = null;

            if( values == null )
            {
                return null;
            }

            IList<bool?> valuesList = values as IList<bool?> ?? values.ToList();
            if( valuesList.Any() && valuesList.All(x => x != null) )
            {
                // The outer check has already excluded null elements, so GetValueOrDefault never
                // falls back to its default here.
                if( valuesList.All(x => x.GetValueOrDefault()) )
                {
                    state = true;
                }
                else if( valuesList.All(x => !x.GetValueOrDefault()) )
                {
                    state = false;
                }
            }

            return state;
        }

        /// <summary>
        /// Concatenates the members of a sequence, using the specified separator between each member.
        /// </summary>
        public static string Join(this IEnumerable<double> source, string separator)
        {
            // Each value is formatted with the invariant culture, so the decimal separator is
            // always '.'. For example, {1.5, 2} with ";" gives "1.5;2".
            var arraySource = source as double[] ?? source.ToArray();
            var stringList = new List<string>(arraySource.Count());
            stringList.AddRange(arraySource.Select(item => item.ToString(CultureInfo.InvariantCulture)));
            return string.Join(separator, stringList);
        }
    }
}
