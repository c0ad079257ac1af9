using System;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;

namespace Soldato.MailToolkit {

    /// <summary>
    /// One mailing list. A request to subscribe or remove mails the address a confirmation link
    /// whose code is a keyed hash of the operation, list and address, so no request is stored.
    /// Links are made from the formats of the mailToolkit section, relative to baseUri when the
    /// caller gives one.
    /// </summary>
    public abstract class MailingListProvider : ProviderBase {

        /// <summary>
        /// The members' addresses.
        /// </summary>
        public abstract IEnumerable<MailAddress> GetMembers();

        /// <summary>
        /// Adds the address at once; false when it is already on the list.
        /// </summary>
        public abstract bool SubscribeForce(MailAddress address);

        /// <summary>
        /// Removes the address at once; false when it is not on the list.
        /// </summary>
        public abstract bool RemoveForce(MailAddress address);

        public int GetMemberCount() {
            return this.GetMembers().Count();
        }

        /// <summary>
        /// Mails a subscription confirmation link; false, and nothing sent, when the address is
        /// already on the list.
        /// </summary>
        public bool Subscribe(MailAddress address, UriBuilder baseUri) {
            if (this.IsMember(address)) return false;
            Mailer.SendTemplatedMessage(null, address, "ListSubscriptionVerification", this.GetLink("s", address, baseUri));
            return true;
        }

        /// <summary>
        /// Mails a removal confirmation link; false, and nothing sent, when the address is not on
        /// the list.
        /// </summary>
        public bool Remove(MailAddress address, UriBuilder baseUri) {
            if (!this.IsMember(address)) return false;
            Mailer.SendTemplatedMessage(null, address, "ListRemovalVerification", this.GetLink("r", address, baseUri));
            return true;
        }

        /// <summary>
        /// Subscribes the address; false for a wrong code or an address already on the list.
        /// </summary>
        public bool SubscribeConfirm(MailAddress address, string code) {
            return this.GetCode("s", address) == code && this.SubscribeForce(address);
        }

        /// <summary>
        /// Removes the address; false for a wrong code or an address not on the list.
        /// </summary>
        public bool RemoveConfirm(MailAddress address, string code) {
            return this.GetCode("r", address) == code && this.RemoveForce(address);
        }

        /// <summary>
        /// Mails every member the ListMessage template: {0} the member's own removal link,
        /// {1} subject, {2} body.
        /// </summary>
        public void SendMessages(string subject, string body, UriBuilder baseUri) {
            foreach (MailAddress member in this.GetMembers()) {
                Mailer.SendTemplatedMessage(null, member, "ListMessage", this.GetLink("r", member, baseUri), subject, body);
            }
        }

        /// <summary>
        /// Members are compared case-insensitively.
        /// </summary>
        protected bool IsMember(MailAddress address) {
            return this.GetMembers().Any(m => m.Address.Equals(address.Address, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// HMACSHA1 of operation, list and address in URL-safe base64 without padding: 27
        /// characters of [A-Za-z0-9-_].
        /// </summary>
        private string GetCode(string operation, MailAddress address) {
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(MailToolkitSection.Current.CodeKey))) {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(operation + ":" + this.Name + ":" + address.Address.ToLowerInvariant()));
                return Convert.ToBase64String(hash).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }

        private string GetLink(string operation, MailAddress address, UriBuilder baseUri) {
            var section = MailToolkitSection.Current;
            string link = string.Format(operation == "s" ? section.SubscribeLink : section.RemoveLink,
                this.Name, this.GetCode(operation, address), Uri.EscapeDataString(address.Address));
            return baseUri == null ? link : new Uri(baseUri.Uri, link).AbsoluteUri;
        }
    }
}
