namespace Dalsario.Infrastructure.ApplicationConfiguration
{
    using System.Configuration;

    /// <summary>
    /// The configuration section that lists the manuals of the context help:
    /// <c>&lt;manualConfiguration&gt;&lt;manuals&gt;&lt;add uniqueKey="..." displayName="..." globalContext="..."
    /// path="..." culture="en" defaultChapter="..." /&gt;&lt;/manuals&gt;&lt;/manualConfiguration&gt;</c>.
    /// </summary>
    public class ManualConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Gets the manuals, in the order they are listed.
        /// </summary>
        [ConfigurationProperty("manuals", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(ManualElementCollection))]
        public ManualElementCollection Manuals
        {
            get { return (ManualElementCollection)this["manuals"]; }
        }
    }

    /// <summary>
    /// The manuals of a <see cref="ManualConfigurationSection"/>.
    /// </summary>
    public class ManualElementCollection : ConfigurationElementCollection
    {
        /// <inheritdoc />
        protected override ConfigurationElement CreateNewElement()
        {
            return new ManualElement();
        }

        /// <inheritdoc />
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ManualElement)element).UniqueKey;
        }
    }

    /// <summary>
    /// A manual of the context help.
    /// </summary>
    public class ManualElement : ConfigurationElement
    {
        /// <summary>
        /// Gets the key identifying the manual.
        /// </summary>
        [ConfigurationProperty("uniqueKey", IsRequired = true, IsKey = true)]
        public string UniqueKey
        {
            get { return (string)this["uniqueKey"]; }
        }

        /// <summary>
        /// Gets the name of the manual in the help menu.
        /// </summary>
        [ConfigurationProperty("displayName", IsRequired = true)]
        public string DisplayName
        {
            get { return (string)this["displayName"]; }
        }

        /// <summary>
        /// Gets the context the manual opens at from the help menu.
        /// </summary>
        [ConfigurationProperty("globalContext", DefaultValue = "")]
        public string GlobalContext
        {
            get { return (string)this["globalContext"]; }
        }

        /// <summary>
        /// Gets the path of the manual file.
        /// </summary>
        [ConfigurationProperty("path", IsRequired = true)]
        public string Path
        {
            get { return (string)this["path"]; }
        }

        /// <summary>
        /// Gets the culture of the manual.
        /// </summary>
        [ConfigurationProperty("culture", DefaultValue = "")]
        public string Culture
        {
            get { return (string)this["culture"]; }
        }

        /// <summary>
        /// Gets the chapter the manual opens at when no context matches.
        /// </summary>
        [ConfigurationProperty("defaultChapter", DefaultValue = "")]
        public string DefaultChapter
        {
            get { return (string)this["defaultChapter"]; }
        }
    }
}
