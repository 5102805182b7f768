/*
 * Sends an HTML email over SMTP, using a host, sender account and password read once from the
 * "Email" configuration section. EmailSender loads that section in its static constructor and
 * builds a new client and message for each call. EmailInfo is a plain holder that the second
 * SendEmail overload unpacks into the first.
 */
using System.Net.Mail;
using System.Net;
using System.Text;
using System.Configuration;
using EVVIVO.Core.Helper;

namespace EVVIVO.Core.Net.Email
{
    public class EmailInfo
    {
        public EmailInfo()
        { 
        
        }

        public string Target { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
    }

    public class EmailSection : ConfigurationSection
    {
        [ConfigurationProperty("Enabled", IsRequired = true)]
        public bool Enabled
        {
            get{
                // Enabled is the only attribute marked required, and its value gates every send.
                return (bool)this["Enabled"];
            }
            set{
                this["Enabled"] = value;
            }
        }


        [ConfigurationProperty("Host", IsRequired = false)]
        public string Host
        {
            get
            {
                // Returns an empty string rather than reading the indexer when the property is
                // absent from the section's collection.
                if (base.Properties.Contains("Host"))
                {
                    return (string)this["Host"];
                }
                return string.Empty;
            }
            set
            {
                this["Host"] = value;
            }
        }

        [ConfigurationProperty("Sender", IsRequired = false)]
        public string Sender
        {
            get
            {
                if (base.Properties.Contains("Sender"))
                {
                    return (string)this["Sender"];
                }
                return string.Empty;
            }
            set
            {
                this["Sender"] = value;
            }
        }

        [ConfigurationProperty("Password", IsRequired = false)]
        public string Password
        {
            get
            {
                if (base.Properties.Contains("Password"))
                {
                    return (string)this["Password"];
                }
                return string.Empty;
            }
            set
            {
                this["Password"] = value;
            }
        }
    }

    
   

    public static class EmailSender
    {
        private static EmailSection emailSection;
        /// <summary>
        /// Runs once, before first use; the field is never reassigned, so later sends keep the
        /// values loaded here.
        /// </summary>
        static EmailSender()
        {
            emailSection = SectionCreate.Create<EmailSection>("Email"); 
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="target">目标邮箱</param>
        /// <param name="title">邮件标题</param>
        /// <param name="body">邮件正文</param>
        /// <returns>SMTP状态</returns>
        public static EmailStatus SendEmail(string target, string title, string body)
        {
            // Returns before any client or message exists, so nothing is sent or disposed.
            if (!emailSection.Enabled) { return EmailStatus.Disabled; }

            var client = new SmtpClient();
            client.Host = emailSection.Host;
            client.UseDefaultCredentials = false;
            // Sender is both the SMTP login name and, below, the From address.
            client.Credentials = new NetworkCredential(emailSection.Sender, emailSection.Password);     // 发件人的邮箱账号和密码
            client.DeliveryMethod = SmtpDeliveryMethod.Network;

            var email = new MailMessage(emailSection.Sender, target); // 收件人的邮箱       
            email.Subject = title;                      // 邮件标题
            email.Body = body;                          // 邮件正文
            email.BodyEncoding = Encoding.UTF8;         // 正文编码
            email.IsBodyHtml = true;                    // 设置为HTML格式

            // A failure in Send throws out of this method, so the only return values are Success
            // and Disabled; finally disposes the message and client either way.
            try
            {
                client.Send(email);
                return EmailStatus.Success;
            }
            finally
            {
                email.Dispose();
                client.Dispose();
            }
        }

        public static EmailStatus SendEmail(EmailInfo email)
        {
            return SendEmail(email.Target, email.Title, email.Body);
        }
    }
}
