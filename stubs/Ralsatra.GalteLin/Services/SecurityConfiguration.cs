// Stand-in for the sign-in library's security settings (Ralsatra.GalteLin / Ralsatra.MitavikAuth), read from appSettings.
using System;
using System.Configuration;
using System.Globalization;
using System.Net.Mail;
using System.Reflection;
using Ralsatra.MitavikAuth.Model;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Security settings, read from the application's appSettings (keys Security.ApplicationName,
    /// Security.AutoLockMinutes, Security.PasswordPolicy, Security.SmtpHost, Security.ClientEmail,
    /// Security.ServiceEmail); every property can also be set.
    /// </summary>
    public class SecurityConfiguration : ISecurityConfiguration
    {
        /// <summary>
        /// The mail client, made when first asked for.
        /// </summary>
        private SmtpClient smtpClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityConfiguration"/> class from the appSettings.
        /// </summary>
        public SecurityConfiguration()
        {
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            var name = assembly.GetName();
            this.ApplicationName = Read("Security.ApplicationName", name.Name);
            this.ApplicationVersion = Read("Security.ApplicationVersion", name.Version.ToString());
            this.AutoLockTimeSpan = TimeSpan.FromMinutes(double.Parse(Read("Security.AutoLockMinutes", "15"), CultureInfo.InvariantCulture));
            this.PasswordPolicyType = (PasswordPolicyType)Enum.Parse(typeof(PasswordPolicyType), Read("Security.PasswordPolicy", "Normal"), true);
            this.SmtpHost = Read("Security.SmtpHost", "localhost");
            this.ClientEmailId = Read("Security.ClientEmail", "client@localhost");
            this.ServiceEmailId = Read("Security.ServiceEmail", "service@localhost");
            var icon = Read("Security.ApplicationNameIcon", null);
            this.ApplicationNameIcon = icon == null ? null : new Uri(icon, UriKind.RelativeOrAbsolute);
        }

        /// <inheritdoc/>
        public string ApplicationName { get; set; }

        /// <inheritdoc/>
        public string ApplicationVersion { get; set; }

        /// <inheritdoc/>
        public Uri ApplicationNameIcon { get; set; }

        /// <inheritdoc/>
        public TimeSpan AutoLockTimeSpan { get; set; }

        /// <inheritdoc/>
        public PasswordPolicyType PasswordPolicyType { get; set; }

        /// <summary>
        /// Gets or sets the mail server's host.
        /// </summary>
        public string SmtpHost { get; set; }

        /// <inheritdoc/>
        public SmtpClient SmtpClient
        {
            get { return this.smtpClient ?? (this.smtpClient = new SmtpClient(this.SmtpHost)); }
        }

        /// <inheritdoc/>
        public string ClientEmailId { get; set; }

        /// <inheritdoc/>
        public string ServiceEmailId { get; set; }

        /// <inheritdoc/>
        public string LastLoggedInUser { get; set; }

        /// <summary>
        /// Reads one appSetting.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The value when the key is missing.</param>
        /// <returns>The value.</returns>
        private static string Read(string key, string defaultValue)
        {
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }
    }
}
