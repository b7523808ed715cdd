namespace Dalsario.Infrastructure.Interfaces
{
    /// <summary>
    /// The security settings of Dalsario beyond those of the sign-in library.
    /// </summary>
    public interface IDalsarioSecurityConfiguration
    {
        /// <summary>
        /// Gets the title of the application, as printed in reports.
        /// </summary>
        string ApplicationTitle { get; }
    }
}
