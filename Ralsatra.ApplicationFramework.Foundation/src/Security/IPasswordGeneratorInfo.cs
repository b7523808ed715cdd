// $Id$

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// Specifies configuration information for PasswordGeneratorInfo
    /// </summary>
    public interface IPasswordGeneratorInfo
    {
        /// <summary>
        /// Gets the application ID.
        /// </summary>
        /// <value>The application ID.</value>
        string ApplicationID { get; }

        /// <summary>
        /// Calls the MitavikAuth.CheckforPasswordForgottenViaEmailEnabled function
        /// </summary>
        bool CanRequestPasswordViaMail(string userName);
    }
}
