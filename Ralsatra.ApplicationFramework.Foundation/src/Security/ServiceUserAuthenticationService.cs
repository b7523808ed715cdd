using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Resources;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// Signs the service user in with a PIN and a service user file.
    /// <para>
    /// The service user file is an XML document whose root element carries the hash of the PIN
    /// (as <see cref="GetHashedPin"/> makes it) in its attribute <c>PinHash</c>, for example
    /// <c>&lt;ServiceUser PinHash="..." /&gt;</c>.
    /// </para>
    /// </summary>
    public class ServiceUserAuthenticationService : IServiceUserAuthenticationService
    {
        /// <summary>
        /// The attribute holding the PIN's hash.
        /// </summary>
        public const string PinHashAttribute = "PinHash";

        /// <summary>
        /// Checks a PIN against a service user file.
        /// </summary>
        /// <param name="pin">The PIN entered.</param>
        /// <param name="fileName">The service user file.</param>
        /// <returns>Success with the service user, or <see cref="AuthenticationStatus.UsernameOrPasswordIsNotCorrect"/>.</returns>
        /// <exception cref="RalsatraServiceFileNotFoundException">The file does not exist.</exception>
        /// <exception cref="RalsatraServiceFileUnauthorizedException">The file cannot be read.</exception>
        /// <exception cref="InvalidXMLDataException">The file is no service user file.</exception>
        public AuthenticationResult CheckCredentials(string pin, string fileName)
        {
            XDocument document;
            try
            {
                document = XDocument.Load(fileName);
            }
            catch (FileNotFoundException ex)
            {
                throw new RalsatraServiceFileNotFoundException(new RalsatraMessage(ErrorMessages.MessageKeys.ServiceUserAuthenticationService_FileNotFound), ex);
            }
            catch (DirectoryNotFoundException ex)
            {
                throw new RalsatraServiceFileNotFoundException(new RalsatraMessage(ErrorMessages.MessageKeys.ServiceUserAuthenticationService_FileNotFound), ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new RalsatraServiceFileUnauthorizedException(new RalsatraMessage(ErrorMessages.MessageKeys.ServiceUserAuthenticationService_UnauthorizedAccess), ex);
            }
            catch (XmlException ex)
            {
                throw new InvalidXMLDataException(new RalsatraMessage(ErrorMessages.MessageKeys.ServiceUserAuthenticationService_InvalidXmlData), ex);
            }

            var pinHash = document.Root == null ? null : (string)document.Root.Attribute(PinHashAttribute);
            if (string.IsNullOrEmpty(pinHash))
            {
                throw new InvalidXMLDataException(new RalsatraMessage(ErrorMessages.MessageKeys.ServiceUserAuthenticationService_InvalidXmlData));
            }

            return this.UnlockServiceUserSession(pin, pinHash);
        }

        /// <summary>
        /// Checks the PIN entered to unlock a service user's session against the hashed PIN the session was started with.
        /// </summary>
        /// <param name="unlockPin">The PIN entered.</param>
        /// <param name="sessionPin">The hashed PIN of the session.</param>
        /// <returns>Success with the service user, or <see cref="AuthenticationStatus.UsernameOrPasswordIsNotCorrect"/>.</returns>
        public AuthenticationResult UnlockServiceUserSession(string unlockPin, string sessionPin)
        {
            if (string.IsNullOrEmpty(unlockPin) || !string.Equals(this.GetHashedPin(unlockPin), sessionPin, StringComparison.Ordinal))
            {
                return new AuthenticationResult(AuthenticationStatus.UsernameOrPasswordIsNotCorrect, null, null);
            }

            var serviceUser = new UserInfo(TechnicalMessages.ServiceUserAuthenticationService_RALSATRAServiceUser, DateTime.Now, true) { IsServiceUser = true };
            return new AuthenticationResult(AuthenticationStatus.AuthenticationSucceeded, serviceUser, new[] { Messages.ServiceUserKey });
        }

        /// <summary>
        /// Hashes a PIN.
        /// </summary>
        /// <param name="pin">The PIN.</param>
        /// <returns>Its hash.</returns>
        public string GetHashedPin(string pin)
        {
            return EncryptionHelper.GetHashedString(pin);
        }
    }
}
