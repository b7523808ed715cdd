using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace Device.VALRIFEN.Utility
{
	/// <summary>
	/// Provides subset of statistics functionality.
	/// </summary>
	internal static class Statistics
	{
		/// <summary>
		/// Computes the mean of a group of numbers.
		/// </summary>
		/// <typeparam name="T">The element type.</typeparam>
		/// <param name="values">The source collection.</param>
		/// <returns>The mean of the values.</returns>
		public static double Mean<T>(IEnumerable<T> values) where T : IConvertible
		{
			double means = 0.0;
			int count = 0;
			
			foreach (var item in values)
			{
				means += Convert.ToDouble(item, CultureInfo.InvariantCulture);
				count++;
			}

			// With no values this is 0.0 / 0, which gives NaN rather than throwing.
			return means / count;
		}

		/// <summary>
		/// Gets the mode of a group of numbers.
		/// </summary>
		/// <typeparam name="T">The element type.</typeparam>
		/// <param name="values">The source collection.</param>
		/// <returns>The most frequently occurring number of the values.</returns>
		public static double Mode<T>(IEnumerable<T> values) where T : IConvertible
		{
			// The keys are the original boxed values, so 1 as an int and 1.0 as a double are
			// counted separately.
			var count = new Dictionary<IConvertible, int>();
			foreach (var item in values)
			{
				if (!count.ContainsKey(item))
				{
					count.Add(item, 0);
				}

				count[item]++;
			}

			var mode = 0.0;
			var maxCount = new[] { int.MinValue };
			// Keys are converted to double with the invariant culture, so any IConvertible numeric
			// type works. On a tie the first key reached in the dictionary's
			// order wins, e.g. for 1, 2, 2, 3, 3 the result is 2.
			foreach (var item in count.Keys.Where(val => count[val] > maxCount[0]))
			{
				var val = item;
				mode = Convert.ToDouble(val, CultureInfo.InvariantCulture);
				maxCount[0] = count[val];
			}

			return mode;
		}

		/// <summary>
		/// Computes the standard deviation of a group of numbers.
		/// </summary>
		/// <typeparam name="T">The element type.</typeparam>
		/// <param name="values">The source collection.</param>
		/// <returns>The standard deviation of the values.</returns>
		public static double StandardDeviation<T>(IEnumerable<T> values) where T : IConvertible
		{
			// The values are copied once so a one-pass source can be read by both Mean and this
			// loop.
			var vals = values.ToList();
			double mean = Mean(vals);
			double total_squared = 0.0;

			int count = 0;
			foreach (var item in vals)
			{
				total_squared += (Convert.ToDouble(item, CultureInfo.InvariantCulture) - mean) * (Convert.ToDouble(item, CultureInfo.InvariantCulture) - mean);
				count++;
			}
			
			// This divides by n, the population variance, not n - 1; for 2, 4, 4, 4, 5, 5, 7, 9
			// the mean is 5 and the result is 2.
			double variance = total_squared / count;
			return Math.Sqrt(variance);
		}

		/// <summary>
		/// Computes the coefficient of variation of a group of numbers.
		/// </summary>
		/// <typeparam name="T">The element type.</typeparam>
		/// <param name="values">The source collection.</param>
		/// <returns>The coefficient of variance for the values.</returns>
		public static double CV<T>(IEnumerable<T> values) where T : IConvertible
		{
			var vals = values as IList<T> ?? values.ToList();

			double mean = Mean(vals);
			double standardDev = StandardDeviation(vals);
			// Given as a percentage: a deviation of 2 over a mean of 5 gives 40. A mean of zero
			// makes it infinite or NaN.
			return (standardDev / mean) * 100.0;
		}

		/// <summary>
		/// Gets the minimum of a group of numbers.
		/// </summary>
		/// <typeparam name="T">The element type.</typeparam>
		/// <param name="values">The source collection.</param>
		/// <returns>The minimum of the values.</returns>
		public static double Min<T>(IEnumerable<T> values) where T : IConvertible
		{
			// The double.MaxValue sentinel means an empty input returns double.MaxValue instead of
			// throwing.
			return values.Select(item => Convert.ToDouble(item, CultureInfo.InvariantCulture)).Concat(new[] { double.MaxValue }).Min();
		}
		
		/// <summary>
		/// Gets the maximum of a group of numbers.
		/// </summary>
		/// <typeparam name="T">The element type.</typeparam>
		/// <param name="values">The source collection.</param>
		/// <returns>The maximum of the values.</returns>
		public static double Max<T>(IEnumerable<T> values) where T : IConvertible
		{
			// The double.MinValue sentinel means an empty input returns double.MinValue instead of
			// throwing.
			return values.Select(item => Convert.ToDouble(item, CultureInfo.InvariantCulture)).Concat(new[] { double.MinValue }).Max();
		}
	}
}
