namespace Dalsario.Infrastructure
{
    using Ralsatra.MitavikAuth.Services;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// The security settings of Dalsario: the application title is the application name of the
    /// sign-in library's security configuration.
    /// </summary>
    public class DalsarioSecurityConfiguration : IDalsarioSecurityConfiguration
    {
        /// <summary>
        /// The security configuration of the sign-in library.
        /// </summary>
        private readonly ISecurityConfiguration securityConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="DalsarioSecurityConfiguration"/> class.
        /// </summary>
        /// <param name="securityConfiguration">The security configuration of the sign-in library.</param>
        public DalsarioSecurityConfiguration(ISecurityConfiguration securityConfiguration)
        {
            this.securityConfiguration = securityConfiguration;
        }

        /// <see cref="IDalsarioSecurityConfiguration"/>
        public string ApplicationTitle
        {
            get
            {
                return this.securityConfiguration.ApplicationName;
            }
        }
    }
}
