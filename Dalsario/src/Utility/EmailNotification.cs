namespace Dalsario.Utility
{
    using System.Net;
    using System.Net.Mail;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Sends notifications by e-mail through the SMTP server of the e-mail settings.
    /// </summary>
    public interface IEmailNotification
    {
        /// <summary>
        /// Sends a message.
        /// </summary>
        /// <param name="settings">The e-mail settings (SMTP server, user and password).</param>
        /// <param name="recipient">The address the message goes to.</param>
        /// <param name="subject">The subject.</param>
        /// <param name="body">The text.</param>
        void Send(EmailSettings settings, string recipient, string subject, string body);
    }

    /// <summary>
    /// Sends notifications by e-mail through the SMTP server of the e-mail settings; the sender is
    /// the SMTP user.
    /// </summary>
    public class EmailNotification : IEmailNotification
    {
        /// <inheritdoc />
        public void Send(EmailSettings settings, string recipient, string subject, string body)
        {
            var server = settings.SmtpSettings.ServerSettings;
            using (var client = new SmtpClient(server.Address))
            using (var message = new MailMessage(server.User, recipient, subject, body))
            {
                if (!string.IsNullOrEmpty(server.User))
                {
                    client.Credentials = new NetworkCredential(server.User, server.Password);
                }

                client.Send(message);
            }
        }
    }
}
