/*
 * Bulk-subscribes addresses that an admin pastes in to the list named by the route's listname
 * segment. The text is lower-cased and split into lines, and each line is parsed as a mail
 * address. Each parsed address is then either sent a confirmation request or added directly,
 * depending on the chosen option. The result view then shows counts and lists of the added,
 * skipped and unparseable entries.
 */
using System;
using System.Net.Mail;
using System.Collections.Generic;
using Soldato.MailToolkit.ListManager.Resources;

namespace Soldato.MailToolkit.ListManager.Pages.Admin {
    public partial class ImportMembers : System.Web.UI.Page {

        protected void SubmitButton_Click(object sender, EventArgs e) {
            if (!this.IsValid) return;

            // Obtain list provider
            string listName = this.RouteData.Values["listname"] as string;
            MailingListProvider provider = MailingListManager.Lists[listName];

            // Split, parse, validate address list
            string[] data = this.AddressListTextBox.Text.ToLower().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Clearing the path and query leaves the site root, which is passed to the provider as
            // the base address.
            UriBuilder baseUri = new UriBuilder(Request.Url) {
                Path = "",
                Query = ""
            };
            int successCount = 0;
            int skippedCount = 0;
            int unparsedCount = 0;
            List<string> alreadyList = new List<string>();
            List<string> unparsedList = new List<string>();
            foreach (var address in data) {
                // Try to parse
                var mail = TryParseMailAddress(address);

                // Check parsing result
                if (mail == null) {
                    unparsedCount++;
                    unparsedList.Add(address);
                    continue;
                }

                // Try to subscribe
                bool subscribeSucceeded;
                // "ASK" goes through Subscribe, and any other value adds the member at once with
                // SubscribeForce. A false result is counted as skipped and listed under skipped.
                if (this.ListSubscriptionType.SelectedValue.Equals("ASK"))
                    subscribeSucceeded = provider.Subscribe(mail, baseUri);
                else
                    subscribeSucceeded = provider.SubscribeForce(mail);
                if (subscribeSucceeded)
                    successCount++;
                else {
                    skippedCount++;
                    alreadyList.Add(address);
                }
            }

            // Populate results and show view
            LiteralSuccessCount.Text = successCount.ToString();
            LiteralSkippedCount.Text = skippedCount.ToString();
            LiteralErrorCount.Text = unparsedCount.ToString();
            // The addresses come straight from the text box, so they are HTML-encoded before
            // display.
            LiteralSkippedData.Text = Server.HtmlEncode(string.Join(", ", alreadyList));
            LiteralErrorData.Text = Server.HtmlEncode(string.Join(", ", unparsedList));
            this.MultiViewPage.SetActiveView(this.ViewResult);
        }

        /// <summary>
        /// Returns null instead of throwing when the MailAddress constructor rejects the text, so
        /// the caller can count it as unparsed.
        /// </summary>
        private static MailAddress TryParseMailAddress(string s) {
            try {
                return new MailAddress(s);
            }
            catch {
                return null;
            }
        }
    }
}
