/*
 * Exposes the configured mailing lists as one static collection and forwards each operation to the
 * list with the given name. The collection is built on first use of Lists from the providers
 * element of the mailToolkit section. Every method then indexes it by name and calls the matching
 * method of that MailingListProvider. The overloads without baseUri pass null, so the provider's
 * links stay exactly as the configured formats make them.
 */
using System;
using System.Net.Mail;
using System.Web.Configuration;

namespace Soldato.MailToolkit {

    /// <summary>
    /// The mailing lists that web.config declares, and their operations by list name.
    /// </summary>
    public static class MailingListManager {

        /// <summary>
        /// Lazy in its default thread-safe mode runs the factory at most once, even when first
        /// calls race. If the factory throws, Lazy caches the exception and rethrows it on every
        /// later access.
        /// </summary>
        private static readonly Lazy<MailingListProviderCollection> lists = new Lazy<MailingListProviderCollection>(() => {
            // Instantiate the configured providers
            var collection = new MailingListProviderCollection();
            // Each provider element is instantiated as its configured type and added by name; the
            // type must derive from MailingListProvider.
            ProvidersHelper.InstantiateProviders(MailToolkitSection.Current.Providers, collection, typeof(MailingListProvider));
            // After this, Add, Remove and Clear on the collection throw, so the set of lists is
            // fixed for the process.
            collection.SetReadOnly();
            return collection;
        });

        public static MailingListProviderCollection Lists {
            get { return lists.Value; }
        }

        public static bool Subscribe(string listName, MailAddress address) {
            return Subscribe(listName, address, null);
        }

        public static bool Subscribe(string listName, MailAddress address, UriBuilder baseUri) {
            // ProviderCollection yields null for an unknown name, so an unknown listName ends in a
            // NullReferenceException here and in the other forwarding methods.
            return Lists[listName].Subscribe(address, baseUri);
        }

        public static bool Remove(string listName, MailAddress address) {
            return Remove(listName, address, null);
        }

        public static bool Remove(string listName, MailAddress address, UriBuilder baseUri) {
            return Lists[listName].Remove(address, baseUri);
        }

        public static bool SubscribeConfirm(string listName, MailAddress address, string code) {
            return Lists[listName].SubscribeConfirm(address, code);
        }

        public static bool RemoveConfirm(string listName, MailAddress address, string code) {
            return Lists[listName].RemoveConfirm(address, code);
        }

        public static void SendMessages(string listName, string subject, string body) {
            SendMessages(listName, subject, body, null);
        }

        public static void SendMessages(string listName, string subject, string body, UriBuilder baseUri) {
            Lists[listName].SendMessages(subject, body, baseUri);
        }
    }
}
