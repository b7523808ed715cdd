namespace Dalsario.Utility
{
    using Ralsatra.MitavikAuth.Services;

    /// <summary>
    /// Names the running application (name and version of the security configuration), e.g. for
    /// the broker and the audit trail. Resolved through the service call policy.
    /// </summary>
    public interface IApplicationIdService
    {
        /// <summary>
        /// Gets the identifier of the application: its name and version.
        /// </summary>
        string ApplicationId { get; }
    }

    /// <summary>
    /// Names the running application from its security configuration.
    /// </summary>
    public class ApplicationIdService : IApplicationIdService
    {
        private readonly ISecurityConfiguration securityConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationIdService"/> class.
        /// </summary>
        /// <param name="securityConfiguration">The security configuration.</param>
        public ApplicationIdService(ISecurityConfiguration securityConfiguration)
        {
            this.securityConfiguration = securityConfiguration;
        }

        /// <inheritdoc />
        public string ApplicationId
        {
            get { return this.securityConfiguration.ApplicationName + " " + this.securityConfiguration.ApplicationVersion; }
        }
    }
}
