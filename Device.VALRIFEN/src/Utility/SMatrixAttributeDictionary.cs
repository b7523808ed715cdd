namespace Device.VALRIFEN.Utility
{
	/// <summary>
	/// This class represents an attribute dictionary for SMatrix elements.
	/// </summary>
	[System.Serializable]
	public class SMatrixAttributeDictionary : System.Collections.Generic.Dictionary<string, object>
	{
		/// <summary>
		/// Initializes a new instance of the SMatrixAttributeDictionary class.
		/// </summary>
		public SMatrixAttributeDictionary()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SMatrixAttributeDictionary class.
		/// </summary>
		/// <param name="attributes">The dictionary for the instance.</param>
		public SMatrixAttributeDictionary(SMatrixAttributeDictionary attributes)
			: base(attributes)
		{
		}

		/// <summary>
		/// Initializes a new instance of the SMatrixAttributeDictionary class.
		/// </summary>
		/// <param name="attribute">The attribute to add to the dictionary.</param>
		/// <param name="value">The attribute value.</param>
		public SMatrixAttributeDictionary(string attribute, object value)
		{
			// Add throws on a null attribute name, as Dictionary does.
			this.Add(attribute, value);
		}

		/// <summary>
		/// Initializes a new instance of the Dictionary class with serialized data.
		/// </summary>
		/// <param name="info">The instance that contains the information required to serialize the Dictionary.</param>
		/// <param name="context">The source and destination of the serialized stream associated with the Dictionary.</param>
		protected SMatrixAttributeDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Converts the SMatrixAttributeDictionary to a string suitable for display in the CSV file that result when the element's matrix is written to a file.
		/// </summary>
		/// <returns>A string representing the instance of the SMatrixAttributeDictionary.</returns>
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder("<");
			foreach (var item in this)
			{
				// Keys and values are written without escaping, so a colon, semicolon or comma
				// inside them will blur the CSV output.
				sb.AppendFormat("{0}:{1};", item.Key, item.Value);
			}

			// Removing the last character drops the trailing semicolon, e.g. "<a:1;b:2;" becomes
			// "<a:1;b:2>"; with no entries it removes the opening angle bracket instead, giving
			// ">".
			sb.Length = sb.Length - 1;
			sb.Append(">");
			return sb.ToString();
		}
	}
}
