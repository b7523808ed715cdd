/*
 * Collapses a matrix of double values keyed by attribute sets along one named attribute, either by
 * linear interpolation or by exact lookup. CondenseAttribute groups the elements that agree on
 * every other attribute and wraps each group in a fresh InterpolationMatrix. For interpolation,
 * InterpolatedValue feeds that group's attribute/value pairs into an Interpolator with
 * extrapolation turned off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Device.VALRIFEN.Utility
{
    public class InterpolationMatrix : SMatrix<double>
    {
        public InterpolationMatrix()
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "RV: Nested generics appropriate here.")]
        public InterpolationMatrix(IEnumerable<SMatrixElement<double>> elements)
            : base(elements)
        {
        }

        /// <summary>
        /// Reads the named attribute of each element as x and its value as y, and returns a single
        /// element's value without reading the attribute. Because extrapolation is off, a query
        /// outside the range returns the nearest end value: points (10,5) and (20,7) give 6 at 15
        /// and 7 at 30.
        /// </summary>
        public double InterpolatedValue(string attributeName, double actualAttributeValue)
        {
            if (Elements.Count <= 0)
                throw new NotSupportedException();

            if (Elements.Count == 1)
                return Convert.ToDouble(Elements[0].Value);

            var interpolator = new Interpolator(false);
            foreach (SMatrixElement<double> elem in Elements)
            {
                interpolator.AddPoint(
                    Convert.ToDouble(elem.Attributes[attributeName], CultureInfo.InvariantCulture),
                    Convert.ToDouble(elem.Value, CultureInfo.InvariantCulture));
            }
            return interpolator.LookupY(actualAttributeValue);
        }

        public void CondenseAttribute(string attributeName, object actualAttributeValue, bool interpolate)
        {
            var result = new List<SMatrixElement<double>>();
            // Works on a separate list so that removing handled groups leaves this matrix
            // untouched until Elements is replaced at the end.
            var copy = new SMatrix<double>(this);

            while (copy.Count != 0)
            {
                SMatrixElement<double> elem = copy.Elements[0];
                var remainingAttributes = new SMatrixAttributeDictionary(elem.Attributes);
                remainingAttributes.Remove(attributeName);

                var subset = new InterpolationMatrix(copy.GetMatching(remainingAttributes));

                if (interpolate)
                {
                    if (subset.Count > 0)
                    {
                        double value =
                            subset.InterpolatedValue(attributeName,
                                                     Convert.ToDouble(actualAttributeValue,
                                                                      CultureInfo.InvariantCulture));

                        result.Add(new SMatrixElement<double>(remainingAttributes, value));
                    }
                }
                else
                {
                    var attributeToLookup = new SMatrixAttributeDictionary(attributeName, actualAttributeValue);
                    if (subset.ValueExists(attributeToLookup))
                    {
                        result.Add(new SMatrixElement<double>(remainingAttributes, subset.Value(attributeToLookup)));
                    }
                }

                // Dropping the whole group is what lets the loop advance, and a group that yields
                // no result simply adds nothing.
                copy.RemoveMatching(remainingAttributes);
            }

            Elements = result;
        }
    }
}
