namespace Device.VALRIFEN.Utility
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows;
	using System.Xml.Serialization;

	/// <summary>
	/// Provides methods to serialize and deserialize objects.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public static class SerializationHelper
	{
		/// <summary>
		/// Serializes an object to XML.
		/// </summary>
		/// <param name="source">The object to serialzie.</param>
		/// <returns>The serialized version of the object.</returns>
		/// <exception cref="ArgumentNullException">source is null.</exception>
		public static MemoryStream XmlSerialize(object source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			// This creates an XmlSerializer using a dynamically generated assembly containing custom code optimized for serializing or deserializing a specified type using XML encoding, or both, according to specified run-time parameters.
			XmlSerializer serializer = new XmlSerializer(source.GetType());

			// Instantiation of an XmlSerializerNamespaces class containing a collection of XML serializer namespace and prefix pairs used by the XmlSerializer to create qualified names in XML-document instances.
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// An empty prefix mapped to an empty namespace stops the serializer from writing the
			// default xsi and xsd declarations.
			ns.Add(string.Empty, string.Empty);

			// Create a new memory stream
			MemoryStream ms = new MemoryStream();

			// Serialize the object to the specified stream using the specified XML namespaces.
			serializer.Serialize(ms, source, ns);
			// The stream is left positioned at its end; readers must seek to 0 first, as
			// XmlDeserialize and Deserialize do.
			return ms;
		}

		/// <summary>
		/// Deserialized an object from XML.
		/// </summary>
		/// <typeparam name="T">The type of the object to deserialize.</typeparam>
		/// <param name="stream">The stream to deserialize from.</param>
		/// <returns>The deserialized object.</returns>
		/// <exception cref="ArgumentNullException">source is null.</exception>
		public static T XmlDeserialize<T>(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}

			// This creates an XmlSerializer using a dynamically generated assembly containing custom code optimized for serializing or deserializing a specified type using XML encoding, or both, according to specified run-time parameters.
			XmlSerializer serializer = new XmlSerializer(typeof(T));

			// Set the streams position to the beginning of the stream.
			stream.Seek(0, System.IO.SeekOrigin.Begin);

			// Copy the stream parsed as UTF8 to the memory stream
			MemoryStream t = new MemoryStream();
			stream.CopyTo(t);

			// Read the memory stream parsed as a UTF8 encoded string, replace any pattern of text of the form "xmlns=\"http://www.organisation.com/Device/Schemas/[Anything]\"" with the string.Empty, which removes the namespace.
			string s = new UTF8Encoding().GetString(t.GetBuffer(), 0, (int)t.Length);
			// Only namespaces under this schema path whose last segment is letters and digits are
			// removed, so the document then matches types declared without that namespace.
			string revised = Regex.Replace(s, "xmlns=\"http://www.organisation.com/Device/Schemas/[a-zA-Z0-9]*\"", RemoveText);

			// Create a new memory stream from the revised string
			MemoryStream ms = new MemoryStream(new UTF8Encoding().GetBytes(revised));

			// This method passes data to the XmlTextReader defined in the Deserialize(XmlReader) that takes a single parameter. Once deserialized, the object is returned.
			return (T)serializer.Deserialize(ms);
		}

		/// <summary>
		/// Deserialized an object from XML.
		/// </summary>
		/// <typeparam name="T">The type of the object to deserialize.</typeparam>
		/// <param name="resourceUri">The Uri of the embedded resource to deserialize.</param>
		/// <returns>The deserialized object.</returns>
		/// <exception cref="ArgumentNullException">source is null.</exception>
		[SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "MR: This behaviour has been verified.")]
		public static T XmlDeserialize<T>(Uri resourceUri)
		{
			T result;

			// The resource stream is disposed by the using block; the explicit Close before it
			// just closes the stream a second time, which streams permit.
			using (Stream resourceStream = Application.GetResourceStream(resourceUri).Stream)
			{
				result = XmlDeserialize<T>(resourceStream);
				resourceStream.Close();
			}
			
			return result;
		}

		/// <summary>
		/// This method is used to remove text
		/// </summary>
		/// <param name="match">The match to remove.</param>
		/// <returns>An empty string</returns>
		public static string RemoveText(Match match)
		{
			return string.Empty;
		}

		/// <summary>
		/// Serializes an object.
		/// </summary>
		/// <param name="source">The object to serialize.</param>
		/// <returns>The serialized version of the object.</returns>
		/// <exception cref="ArgumentNullException">source is null.</exception>
		public static MemoryStream Serialize(object source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			// The System.Runtime.Serialization.Formatters.Binary.BinaryFormatter learns about status of an object and what makes it up from the metadata. The key method responsible for this is Serialize(). 
			IFormatter serializer = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();

			// BinaryFormatter needs the whole object graph to be marked serializable, otherwise
			// Serialize throws.
			serializer.Serialize(ms, source);
			return ms;
		}

		/// <summary>
		/// Deserialized an object.
		/// </summary>
		/// <typeparam name="T">The type of the object to deserialize.</typeparam>
		/// <param name="stream">The stream to deserialize from.</param>
		/// <returns>The deserialized object.</returns>
		/// <exception cref="ArgumentNullException">source is null.</exception>
		public static T Deserialize<T>(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}

			// The System.Runtime.Serialization.Formatters.Binary.BinaryFormatter learns about status of an object and what makes it up from the metadata. The key method responsible for this is Serialize(). 
			IFormatter serializer = new BinaryFormatter();

			// Set the streams position to the beginning of the stream.
			stream.Seek(0, System.IO.SeekOrigin.Begin);

			// Deserialize the stream.
			return (T)serializer.Deserialize(stream);
		}

		/// <summary>
		/// Clones an object.
		/// </summary>
		/// <typeparam name="T">The object type.</typeparam>
		/// <param name="source">The object to clone.</param>
		/// <returns>The cloned object.</returns>
		public static T Clone<T>(object source)
		{
			// This makes a deep copy through a binary round trip, so every object reachable from
			// source must be serializable.
			return Deserialize<T>(Serialize(source));
		}
		
		/// <summary>
		/// Represents a string for a dictionary.
		/// </summary>
		/// <typeparam name="TKey">The type of a dictionary key.</typeparam>
		/// <typeparam name="TValue">The type of a dictionary value.</typeparam>
		/// <param name="dictionary">The dictionary to use.</param>
		/// <returns>The final string representation of the dictionary.</returns>
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
		public static string ToString<TKey, TValue>(IEnumerable<KeyValuePair<TKey, TValue>> dictionary)
		{
			StringBuilder sb = new StringBuilder();
			foreach (var pair in dictionary)
			{
				// Each pair begins on a new line, so the result starts with a line break and is
				// empty when there are no pairs.
				sb.AppendLine();
				sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}: {1}", pair.Key, pair.Value);
			}

			return sb.ToString();
		}
	}
}
