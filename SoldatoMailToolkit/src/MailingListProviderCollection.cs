using System.Configuration.Provider;

namespace Soldato.MailToolkit {

    /// <summary>
    /// The mailing lists, by name.
    /// </summary>
    public class MailingListProviderCollection : ProviderCollection {

        public new MailingListProvider this[string name] {
            get { return (MailingListProvider)base[name]; }
        }
    }
}
