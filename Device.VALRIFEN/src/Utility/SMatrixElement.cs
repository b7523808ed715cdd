using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace Device.VALRIFEN.Utility
{
	/// <summary>
	/// This class represents an S-Matrix element.
	/// </summary>
	/// <typeparam name="T">The element's type.</typeparam>
	public class SMatrixElement<T>
	{
		#region Private fields

		private readonly SMatrixAttributeDictionary attributes;
		private T value;

		#endregion

        /// <summary>
        /// Initializes a new instance of the SMatrixElement class.
        /// </summary>
        public SMatrixElement()
        {
            attributes = new SMatrixAttributeDictionary();
        }

		/// <summary>
		/// Initializes a new instance of the SMatrixElement class.
		/// </summary>
		/// <param name="value">The value of the new element.</param>
		public SMatrixElement(T value)
		{
			attributes = new SMatrixAttributeDictionary();
			this.value = value;
		}

		/// <summary>
		/// Initializes a new instance of the SMatrixElement class.
		/// </summary>
		/// <param name="attributes">Attributes for the element.</param>
		/// <param name="value">The value of the new element.</param>
		public SMatrixElement(Dictionary<string, string> attributes, T value)
		{
			this.attributes = new SMatrixAttributeDictionary();
			foreach (var attribute in attributes)
			{
				double numericValue = 0.0;
				// Attribute values that parse as invariant-culture numbers are stored as double,
				// so "5" and "5.0" both become 5.0 and later match a double in Matches.
				if (double.TryParse(attribute.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out numericValue))
				{
					this.attributes.Add(attribute.Key, numericValue);
				}
				else
				{
					this.attributes.Add(attribute.Key, attribute.Value);
				}
			}

			this.value = value;
		}

		/// <summary>
		/// Initializes a new instance of the SMatrixElement class.
		/// </summary>
		/// <param name="attributes">Attributes for the element.</param>
		/// <param name="value">The value of the new element.</param>
		public SMatrixElement(SMatrixAttributeDictionary attributes, T value)
		{
			this.attributes = new SMatrixAttributeDictionary();
			// The caller's dictionary is kept by reference, replacing the one made on the line
			// above, so later changes to it show in this element.
			this.attributes = attributes;
			this.value = value;
		}

        /// <summary>
        /// Gets the names of the attributes defined for this element.
        /// </summary>
        public IEnumerable<string> AttributeNames
        {
            get
            {
                return this.attributes.Keys;
            }
        }

		/// <summary>
		/// Gets the the attributes of this SMatrixElement.
		/// </summary>
		public SMatrixAttributeDictionary Attributes
		{
			get
			{
				return attributes;
			}
		}

        /// <summary>
        /// Gets or sets the value of this element.
        /// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", Justification = "Code from downunder")]
        public T Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }

		/// <summary>
		/// Test if a set of element attribute values match attributes in this element.
		/// </summary>
		/// <param name="testValues">A list of element attribute values to test.</param>
		/// <returns>True, if each attribute and value pair is same in this element; false otherwise.</returns>
		public bool Matches(Dictionary<string, object> testValues)
		{
			// Keys this element does not have are ignored, so an empty test set or one with only
			// unknown keys always matches; Equals is type-sensitive, so an int 5 does not match a
			// stored double 5.0.
			return testValues.All(pair => !attributes.ContainsKey(pair.Key) || attributes[pair.Key].Equals(pair.Value));
		}

		/// <summary>
		/// Converts the SMatrixElement to a string suitable for display in the CSV file that result when the element's matrix is written to a file.
		/// </summary>
		/// <returns>A string representing the instance of the SMatrixElement.</returns>
		public override string ToString()
		{
			// The attributes come first as one angle-bracketed field, then the value, as two
			// columns of a CSV row.
			return this.attributes + "," + this.value;
		}
	}
}
