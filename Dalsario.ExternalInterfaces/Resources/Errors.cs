namespace Dalsario.ExternalInterfaces.Resources
{
    using System.Globalization;
    using System.Resources;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// The error texts of the external interfaces (experiment files, Rotor-Gene files). It reads Errors.resx, embedded as "Dalsario.ExternalInterfaces.Resources.Errors.resources".
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    public class Errors
    {
        private static readonly object InternalSyncObject = new object();

        private static ResourceManager resourceManager;

        /// <summary>
        /// Gets the cached ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                lock (InternalSyncObject)
                {
                    if (resourceManager == null)
                    {
                        resourceManager = new ResourceManager("Dalsario.ExternalInterfaces.Resources.Errors", typeof(Errors).Assembly);
                    }

                    return resourceManager;
                }
            }
        }

        /// <summary>
        /// Gets or sets the culture the texts are looked up for; <c>null</c> for the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Gets the text "The file is not a valid Rotor-Gene file.".
        /// </summary>
        public static string RotorGeneImportService_InvalidRotorGeneFile
        {
            get { return ResourceManager.GetString("RotorGeneImportService_InvalidRotorGeneFile", Culture); }
        }

        /// <summary>
        /// Gets the text "The Rotor-Gene file '{0}' does not exist.".
        /// </summary>
        public static string RotorGeneImportService_FileNotFound
        {
            get { return ResourceManager.GetString("RotorGeneImportService_FileNotFound", Culture); }
        }

        /// <summary>
        /// Gets the text "The Rotor-Gene file '{0}' holds no sample page.".
        /// </summary>
        public static string RotorGeneImportService_NoSamples
        {
            get { return ResourceManager.GetString("RotorGeneImportService_NoSamples", Culture); }
        }

        /// <summary>
        /// Gets the text "The file '{0}' does not exist.".
        /// </summary>
        public static string XmlSerializationService_FileNotFound
        {
            get { return ResourceManager.GetString("XmlSerializationService_FileNotFound", Culture); }
        }

        /// <summary>
        /// Gets the text "The file '{0}' is not a valid XML file.".
        /// </summary>
        public static string XmlSerializationService_InvalidXml
        {
            get { return ResourceManager.GetString("XmlSerializationService_InvalidXml", Culture); }
        }

        /// <summary>
        /// Gets the text "The content of the file could not be read as {0}.".
        /// </summary>
        public static string XmlSerializationService_DeserializationFailed
        {
            get { return ResourceManager.GetString("XmlSerializationService_DeserializationFailed", Culture); }
        }

        /// <summary>
        /// Gets the text "The object of type {0} could not be written to the file '{1}'.".
        /// </summary>
        public static string XmlSerializationService_SerializationFailed
        {
            get { return ResourceManager.GetString("XmlSerializationService_SerializationFailed", Culture); }
        }

        /// <summary>
        /// The message keys of the texts, for <see cref="RalsatraMessage"/>s.
        /// </summary>
        public class MessageKeys
        {
            /// <summary>
            /// Gets the key of the text "The file is not a valid Rotor-Gene file.".
            /// </summary>
            public static readonly MessageKey RotorGeneImportService_InvalidRotorGeneFile = new MessageKey(Errors.ResourceManager, "RotorGeneImportService_InvalidRotorGeneFile", 20090000);

            /// <summary>
            /// Gets the key of the text "The Rotor-Gene file '{0}' does not exist.".
            /// </summary>
            public static readonly MessageKey RotorGeneImportService_FileNotFound = new MessageKey(Errors.ResourceManager, "RotorGeneImportService_FileNotFound", 20090001);

            /// <summary>
            /// Gets the key of the text "The Rotor-Gene file '{0}' holds no sample page.".
            /// </summary>
            public static readonly MessageKey RotorGeneImportService_NoSamples = new MessageKey(Errors.ResourceManager, "RotorGeneImportService_NoSamples", 20090002);

            /// <summary>
            /// Gets the key of the text "The file '{0}' does not exist.".
            /// </summary>
            public static readonly MessageKey XmlSerializationService_FileNotFound = new MessageKey(Errors.ResourceManager, "XmlSerializationService_FileNotFound", 20090003);

            /// <summary>
            /// Gets the key of the text "The file '{0}' is not a valid XML file.".
            /// </summary>
            public static readonly MessageKey XmlSerializationService_InvalidXml = new MessageKey(Errors.ResourceManager, "XmlSerializationService_InvalidXml", 20090004);

            /// <summary>
            /// Gets the key of the text "The content of the file could not be read as {0}.".
            /// </summary>
            public static readonly MessageKey XmlSerializationService_DeserializationFailed = new MessageKey(Errors.ResourceManager, "XmlSerializationService_DeserializationFailed", 20090005);

            /// <summary>
            /// Gets the key of the text "The object of type {0} could not be written to the file '{1}'.".
            /// </summary>
            public static readonly MessageKey XmlSerializationService_SerializationFailed = new MessageKey(Errors.ResourceManager, "XmlSerializationService_SerializationFailed", 20090006);
        }
    }
}
