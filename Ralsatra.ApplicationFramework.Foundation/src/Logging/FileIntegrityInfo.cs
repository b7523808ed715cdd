namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Contains properties to retrieve information about File Size and File Integrity
    /// </summary>
    public class FileIntegrityInfo
    {
        // Make sure this class is NOT INTERNAL. This is very important because when we deserialize a message using a WCF service
        // if the class is internal the deserialization process fails.

        /// <summary>
        /// Gets or sets the payload size in bytes.
        /// </summary>
        /// <value>
        /// The size of the payload in bytes.
        /// </value>
        public long PayloadSizeInBytes
        {
            // Both accessors stay public, since serializers that handle classes without attributes
            // only read and write public get/set properties.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [integrity].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [integrity]; otherwise, <c>false</c>.
        /// </value>
        public bool Integrity
        {
            // Defaults to false, the same value as a failed check, when never assigned.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the signature.
        /// </summary>
        /// <value>
        /// The signature.
        /// </value>
        public string Signature
        {
            get;
            set;
        }
    }
}
