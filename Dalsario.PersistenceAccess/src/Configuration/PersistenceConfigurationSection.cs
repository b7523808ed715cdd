using System;

namespace Dalsario.PersistenceAccess.Configuration
{
    using System;
    using System.Configuration;

    /// <summary>
    /// Configuration section for use in app.Config. This is the entry point for the configuration.<br/>
    /// The Configuration is to be placed under the element &quot;configSections&quot;. Example : <br/>
    /// <code>
    /// <![CDATA[
    ///      <section name="PersistenceConfigurationSection" type="Dalsario.PersistenceAccess.Configuration.PersistenceConfigurationSection, Dalsario.PersistenceAccess" />
    /// ]]>
    /// </code>
    /// This element will fetch the application configuration. <br/>
    /// Within this configuration, ConnectionManager configuration is described : <br/>
    /// <code>
    /// <![CDATA[
    /// <ConnectionManager defaultConnectionString="LocalConnectionString"> 
    ///      <add name="LocalConnectionString" connectionString="data source=localhost;initial catalog=Dalsario;Pooling=False;Connection Lifetime=3;integrated security=SSPI;Max Pool Size=1" /> 
    /// </ConnectionManager>
    /// ]]>
    /// </code>
    /// </summary>
    public class PersistenceConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// The Connection String used for accessing the application database. This string is stored in a section
        /// that does not need to change when the Connection Manager is moved into Foundation
        /// </summary>
        [ConfigurationProperty("ApplicationConnection", DefaultValue = "", IsRequired = false)]
        public string ApplicationConnection
        {
            // An omitted attribute yields the declared default, an empty string, rather than null,
            // so callers cannot tell an absent attribute from an empty one. The cast holds because
            // the property is declared as a string. The section only exposes the value and never
            // opens or checks a connection.
            get { return (string)this["ApplicationConnection"]; }
        }

        /// <summary>
        /// The Connection String used for accessing the membership/Connection manager database. This string is stored in a section
        /// that does not need to change when the Connection Manager is moved into Foundation
        /// </summary>
        [ConfigurationProperty("MembershipConnection", DefaultValue = "", IsRequired = false)]
        public string MembershipConnection
        {
            // Same rule as the application connection. The value defaults to an empty string when
            // the attribute is absent, and it is read-only here because the property has no
            // setter.
            get { return (string)this["MembershipConnection"]; }
        }
    }
}
