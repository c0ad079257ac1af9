/*
 * Tests the sample list manager site on port 8083, whose confirmation links are Verify.aspx query
 * strings rather than path routes. Request posts the Default.aspx form and collects mails from the
 * 003 folder; Subscribe also opens the mailed link to complete a subscription. Each test uses
 * fresh addresses, and the member count is read from the page before sending, so leftover members
 * do not break the checks.
 */
using System.Text.RegularExpressions;

namespace MailToolkit.Tests {

    public class SampleListManagerTests {

        /// <summary>
        /// Posts a request on Default.aspx; returns the page and the mails it sent.
        /// </summary>
        private static (string Page, List<Mail> Mails) Request(string operation, string email) {
            var browser = new Browser(8083);
            browser.Get("");
            // On this site the submit button's ID is ButtonSubmit, and the list is newsletter,
            // shown on pages as Newsletter.
            return Mail.Sent("003", () => browser.Post(null, ("EmailAddressTextBox", email), ("ListName", "newsletter"), ("ListOperation", operation), ("ButtonSubmit", "Submit")));
        }

        private static string Subscribe(string email) {
            return new Browser(8083).Get(Assert.Single(Request("SUB", email).Mails).Link);
        }

        [Fact]
        public void SubscriptionRequestMailsAConfirmationLinkOnce() {
            var email = Mail.NewAddress();

            var (page, mails) = Request("SUB", email);
            Assert.Contains("Request for subscription confirmation was sent to <code>" + email + "</code>.", page);
            var mail = Assert.Single(mails);
            Assert.Equal(email, mail.Headers["To"]);
            Assert.Equal("Request for subscription", mail.Headers["Subject"]);
            // Only the prefix up to e= is compared, so the escaped address and the rest of the
            // query are not checked.
            Assert.StartsWith("http://127.0.0.1:8083/Verify.aspx?op=SUB&l=newsletter&e=", mail.Link);

            new Browser(8083).Get(mail.Link);
            (page, mails) = Request("SUB", email.ToUpperInvariant());
            Assert.Contains("is already in mailing list.", page);
            Assert.Empty(mails);
        }

        [Fact]
        public void ValidatorsStopAnEmptyOrMalformedAddress() {
            Assert.Contains("Enter an e-mail address.", Request("SUB", "").Page);
            var (page, mails) = Request("SUB", "not an address");
            Assert.Contains("Enter a valid e-mail address.", page);
            Assert.Empty(mails);
        }

        [Fact]
        public void LinksSubscribeAndRemoveAndAnotherCodeFails() {
            var email = Mail.NewAddress();
            var browser = new Browser(8083);
            var subscribeLink = Assert.Single(Request("SUB", email).Mails).Link;

            // Appending x changes the code, so confirmation fails before the real link succeeds
            // once.
            Assert.Contains("Subscription to Newsletter failed", browser.Get(subscribeLink + "x"));
            Assert.Contains("Address <code>" + email + "</code> was subscribed to Newsletter.", browser.Get(subscribeLink));
            Assert.Contains("Subscription to Newsletter failed", browser.Get(subscribeLink));

            var (page, mails) = Request("REM", email);
            Assert.Contains("Request for removal confirmation was sent", page);
            var removeLink = Assert.Single(mails).Link;
            // Putting op=REM on the subscription link keeps the subscription code, which fails for
            // removal.
            Assert.Contains("Removal from Newsletter failed", browser.Get(subscribeLink.Replace("op=SUB", "op=REM")));
            Assert.Contains("Address <code>" + email + "</code> was removed from Newsletter.", browser.Get(removeLink));
            Assert.Contains("Removal from Newsletter failed", browser.Get(removeLink));
            // After removal the address is no longer a member, so a further removal request is
            // refused.
            Assert.Contains("is not in mailing list.", Request("REM", email).Page);
        }

        [Fact]
        public void SendMailsEveryMemberItsOwnRemovalLink() {
            var emails = new[] { Mail.NewAddress(), Mail.NewAddress() };
            foreach (var email in emails) Subscribe(email);
            var browser = new Browser(8083);
            // The count comes from the Send.aspx page after both subscriptions, so one mail per
            // member is expected.
            var count = int.Parse(Regex.Match(browser.Get("Send.aspx"), @"Newsletter \((\d+) members\)").Groups[1].Value);

            var (page, mails) = Mail.Sent("003", () => browser.Post(null, ("ListName", "newsletter"), ("SubjectTextBox", "News"), ("BodyTextBox", "Hello"), ("ButtonSubmit", "Send")));

            Assert.Contains("The messages were sent.", page);
            Assert.Equal(count, mails.Count);
            foreach (var email in emails) {
                var mail = Assert.Single(mails, m => m.Headers["To"] == email);
                // The subject is not the one typed into the form.
                Assert.Equal("Upcoming event", mail.Headers["Subject"]);
                // Following each link removes that member, so each mail carries its own removal
                // code.
                Assert.Contains("was removed from Newsletter", browser.Get(mail.Link));
            }
        }
    }
}
