// Stand-in for Enterprise Library 5 Logging: the configuration description of a custom formatter, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    using System;
    using System.Collections.Specialized;

    /// <summary>
    /// Describes a custom formatter: its name, its type and the attributes handed to its constructor.
    /// </summary>
    public class CustomFormatterData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFormatterData"/> class.
        /// </summary>
        public CustomFormatterData()
        {
            this.Attributes = new NameValueCollection();
        }

        /// <summary>Gets or sets the formatter's name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the formatter's type.</summary>
        public Type Type { get; set; }

        /// <summary>Gets the attributes handed to the formatter.</summary>
        public NameValueCollection Attributes { get; private set; }
    }
}
