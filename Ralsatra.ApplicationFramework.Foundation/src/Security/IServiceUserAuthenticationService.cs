using Ralsatra.MitavikAuth.Model; 

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// This interface wraps the authentication for the service technicians login.
    /// </summary>
    public interface IServiceUserAuthenticationService
    {
        /// <summary>
        /// Performs the authentication for a service technician user.
        /// </summary>
        /// <param name="pin">The pin.</param>
        /// <param name="fileName">The hash file name.</param>
        AuthenticationResult CheckCredentials(string pin, string fileName);

        /// <summary>
        /// Cheks the unlock pin for the session
        /// </summary>
        /// <param name="unlockPin">unlock pin</param>
        /// <param name="sessionPin">hashed pin of the service technician</param>
        /// <returns>true on successful validation</returns>
        AuthenticationResult UnlockServiceUserSession(string unlockPin, string sessionPin);

        /// <summary>
        /// Gets the hashed pin of the service technician.
        /// </summary>
        /// <param name="pin">The pin.</param>
        /// <returns>The hashed pin.</returns>
        string GetHashedPin(string pin);
    }
}
