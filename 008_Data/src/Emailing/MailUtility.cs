using System;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;

namespace Data.Emailing
{
    /// <summary>
    /// One e-mail sent through the company's mail account (SMTP host, port, account and password
    /// of the company settings). The signature is appended to the body.
    /// </summary>
    public class MailUtility
    {
        private readonly string _signature;
        private readonly string _smtpHost;
        private readonly int _port;
        private readonly string _email;
        private readonly string _password;

        public MailUtility(string signature, string smtpHost, int port, string email, string password)
        {
            _signature = signature;
            _smtpHost = smtpHost;
            _port = port;
            _email = email;
            _password = password;
        }

        /// <summary>
        /// One address, or several separated by commas or semicolons.
        /// </summary>
        public string Recipient { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public bool IsBodyHtml { get; set; } = true;

        /// <summary>
        /// Sends the mail from the account to the recipients. The submission ports 587 and 465 ask
        /// the server for a secure connection (STARTTLS); other ports are plain SMTP. The send
        /// itself runs before the task is returned, so callers that do not await it find it done.
        /// </summary>
        public Task Send()
        {
            try
            {
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(_email);
                    foreach (string address in (Recipient ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                        mail.To.Add(address.Trim());
                    mail.Subject = Subject;
                    mail.Body = Body + _signature;
                    mail.IsBodyHtml = IsBodyHtml;
                    Send(mail, _smtpHost, _port, _email, _password);
                }
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        internal static void Send(MailMessage mail, string smtpHost, int port, string email, string password)
        {
            using (SmtpClient smtpClient = new SmtpClient(smtpHost, port))
            {
                smtpClient.EnableSsl = port == 587 || port == 465;
                smtpClient.Credentials = new NetworkCredential(email, password);
                smtpClient.Send(mail);
            }
        }
    }
}
