// Stand-in for the sign-in library's ISecurityConfiguration (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
using System;
using System.Net.Mail;
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// The security settings of the application.
    /// </summary>
    public interface ISecurityConfiguration
    {
        /// <summary>
        /// Gets the application's name.
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Gets the application's version.
        /// </summary>
        string ApplicationVersion { get; }

        /// <summary>
        /// Gets the image showing the application's name.
        /// </summary>
        Uri ApplicationNameIcon { get; }

        /// <summary>
        /// Gets the idle time after which a session locks.
        /// </summary>
        TimeSpan AutoLockTimeSpan { get; }

        /// <summary>
        /// Gets the password policy.
        /// </summary>
        PasswordPolicyType PasswordPolicyType { get; }

        /// <summary>
        /// Gets the client that sends mail to the service.
        /// </summary>
        SmtpClient SmtpClient { get; }

        /// <summary>
        /// Gets the sender address of mail to the service.
        /// </summary>
        string ClientEmailId { get; }

        /// <summary>
        /// Gets the service's address.
        /// </summary>
        string ServiceEmailId { get; }

        /// <summary>
        /// Gets or sets the name of the user who signed in last.
        /// </summary>
        string LastLoggedInUser { get; set; }
    }
}
