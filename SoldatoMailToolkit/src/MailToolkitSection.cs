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

        /// <summary>
        /// Key of the keyed hash that makes the confirmation codes.
        /// </summary>
        [ConfigurationProperty("codeKey")]
        public string CodeKey {
            get { return (string)this["codeKey"]; }
        }

        /// <summary>
        /// Format of the subscription confirmation link, absolute or relative to the caller's base
        /// URI: {0} list name, {1} code, {2} address.
        /// </summary>
        [ConfigurationProperty("subscribeLink")]
        public string SubscribeLink {
            get { return (string)this["subscribeLink"]; }
        }

        /// <summary>
        /// Format of the removal link, as SubscribeLink.
        /// </summary>
        [ConfigurationProperty("removeLink")]
        public string RemoveLink {
            get { return (string)this["removeLink"]; }
        }

        /// <summary>
        /// The mailing lists: one provider each, with name, description and type.
        /// </summary>
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers {
            get { return (ProviderSettingsCollection)this["providers"]; }
        }
    }
}
