namespace Dalsario.ExternalInterfaces.Services
{
    /// <summary>
    /// The names of the envelope the <see cref="XmlSerializationService"/> writes around an
    /// object: <c>&lt;DalsarioFile&gt;&lt;Identification ApplicationName="…" ApplicationVersion="…"
    /// FileType="…"/&gt;&lt;Developer&gt;&lt;Debug/&gt;&lt;/Developer&gt;&lt;Content&gt;…&lt;/Content&gt;
    /// &lt;Signature&gt;…&lt;/Signature&gt;&lt;/DalsarioFile&gt;</c>.
    /// </summary>
    public static class ExperimentFileLayout
    {
        /// <summary>The root element.</summary>
        public const string RootElementName = "DalsarioFile";

        /// <summary>The element identifying the writing application.</summary>
        public const string IdentificationElementName = "Identification";

        /// <summary>The attribute holding the writing application's name.</summary>
        public const string ApplicationNameAttributeName = "ApplicationName";

        /// <summary>The attribute holding the writing application's version.</summary>
        public const string ApplicationVersionAttributeName = "ApplicationVersion";

        /// <summary>The attribute telling what the file holds.</summary>
        public const string FileTypeAttributeName = "FileType";

        /// <summary>The element with information on the writer.</summary>
        public const string DeveloperElementName = "Developer";

        /// <summary>The element under <see cref="DeveloperElementName"/> with the debug flags.</summary>
        public const string DebugElementName = "Debug";

        /// <summary>The attribute of <see cref="DebugElementName"/> marking a file signed by Ralsatra.</summary>
        public const string SignedAttributeName = "Signed";

        /// <summary>The element holding the serialized object.</summary>
        public const string ContentElementName = "Content";

        /// <summary>The element holding the signature of the file.</summary>
        public const string SignatureElementName = "Signature";

        /// <summary>The value of a true flag.</summary>
        public const string TrueValue = "true";

        /// <summary>The file type of an experiment.</summary>
        public const string ExperimentFileType = "Experiment";

        /// <summary>The file type of a template.</summary>
        public const string TemplateFileType = "Template";
    }
}
