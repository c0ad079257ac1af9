using System.Configuration;

namespace Soldato.MailToolkit {

    /// <summary>
    /// The mailToolkit section of web.config: the template resource the Mailer reads, and the
    /// mailing lists with what their confirmation links need.
    /// </summary>
    public class MailToolkitSection : ConfigurationSection {

        /// <summary>
        /// The section of the current application's configuration.
        /// </summary>
        public static MailToolkitSection Current {
            get {
                return (MailToolkitSection)ConfigurationManager.GetSection("mailToolkit");
            }
        }

        /// <summary>
        /// Base name of the template resource, e.g. SampleHtmlMail.Resources.MailerTemplates.
        /// </summary>
        [ConfigurationProperty("templates", IsRequired = true)]
        public string Templates {
            get { return (string)this["templates"]; }
        }

        /// <summary>
        /// Name of the assembly that holds the template resource.
        /// </summary>
        [ConfigurationProperty("templatesAssembly", IsRequired = true)]
        public string TemplatesAssembly {
            get { return (string)this["templatesAssembly"]; }
        }
    }
}
