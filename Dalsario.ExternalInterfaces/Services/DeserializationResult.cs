namespace Dalsario.ExternalInterfaces.Services
{
    /// <summary>
    /// The object read from an XML document, with what was learned while reading it.
    /// </summary>
    /// <typeparam name="T">The type of the object read.</typeparam>
    public class DeserializationResult<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeserializationResult{T}"/> class.
        /// </summary>
        /// <param name="deserializedObject">The object read.</param>
        /// <param name="deserializationInformation">What was learned while reading it.</param>
        public DeserializationResult(T deserializedObject, DeserializationInformation deserializationInformation)
        {
            this.DeserializedObject = deserializedObject;
            this.DeserializationInformation = deserializationInformation;
        }

        /// <summary>
        /// Gets the object read.
        /// </summary>
        public T DeserializedObject { get; private set; }

        /// <summary>
        /// Gets what was learned while reading the object.
        /// </summary>
        public DeserializationInformation DeserializationInformation { get; private set; }
    }
}
