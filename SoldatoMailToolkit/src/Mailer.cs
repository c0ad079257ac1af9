using System.Configuration;
using System.Globalization;
using System.Net.Configuration;
using System.Net.Mail;
using System.Reflection;
using System.Resources;

namespace Soldato.MailToolkit {

    /// <summary>
    /// Sends HTML messages made from the templates of the resource that web.config names: template
    /// X is the strings XSubject and XBody, formatted with the arguments and wrapped by
    /// _SubjectFormat and _BodyFormat.
    /// </summary>
    public static class Mailer {

        private static ResourceManager templates;

        public static void SendTemplatedMessage(string to, string templateName, params object[] args) {
            SendTemplatedMessage(CultureInfo.CurrentUICulture, null, new MailAddress(to), templateName, args);
        }

        public static void SendTemplatedMessage(MailAddress replyTo, MailAddress to, string templateName, params object[] args) {
            SendTemplatedMessage(CultureInfo.CurrentUICulture, replyTo, to, templateName, args);
        }

        public static void SendTemplatedMessage(CultureInfo culture, string to, string templateName, params object[] args) {
            SendTemplatedMessage(culture, null, new MailAddress(to), templateName, args);
        }

        /// <summary>
        /// Looks the template up in the given culture and sends it to one recipient; replyTo may
        /// be null.
        /// </summary>
        public static void SendTemplatedMessage(CultureInfo culture, MailAddress replyTo, MailAddress to, string templateName, params object[] args) {
            // Load templates
            if (templates == null) {
                var section = MailToolkitSection.Current;
                templates = new ResourceManager(section.Templates, Assembly.Load(section.TemplatesAssembly));
            }

            // Compose message
            using (var message = new MailMessage()) {
                message.To.Add(to);
                if (replyTo != null) {
                    message.ReplyToList.Add(replyTo);
                    // Mono writes no Reply-To header from the list
                    message.Headers["Reply-To"] = replyTo.ToString();
                }
                message.Subject = string.Format(culture, templates.GetString("_SubjectFormat", culture),
                    string.Format(culture, templates.GetString(templateName + "Subject", culture), args));
                message.Body = string.Format(culture, templates.GetString("_BodyFormat", culture),
                    string.Format(culture, templates.GetString(templateName + "Body", culture), args));
                message.IsBodyHtml = true;

                // Send it; Mono's SmtpClient ignores the delivery method and pickup folder of
                // system.net/mailSettings/smtp, so they are set here from that section
                using (var client = new SmtpClient()) {
                    var smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                    client.DeliveryMethod = smtp.DeliveryMethod;
                    client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
                    client.Send(message);
                }
            }
        }
    }
}
