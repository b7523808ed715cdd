// Stand-in for Enterprise Library 5 Common: the attribute naming a type's configuration element, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    using System;

    /// <summary>
    /// Names the configuration element type that describes the decorated provider type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationElementTypeAttribute"/> class.
        /// </summary>
        /// <param name="configurationType">The configuration element type.</param>
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            this.ConfigurationType = configurationType;
        }

        /// <summary>
        /// Gets the configuration element type.
        /// </summary>
        public Type ConfigurationType { get; private set; }
    }
}
