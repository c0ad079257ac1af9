namespace MailToolkit.Tests {

    public class ListManagerPublicTests {

        /// <summary>
        /// Posts a request on the home page; returns the page and the mails it sent.
        /// </summary>
        private static (string Page, List<Mail> Mails) Request(string operation, string email) {
            var browser = new Browser(8081);
            browser.Get("");
            // Fields are named by control ID; SUB and REM select the operation.
            return Mail.Sent("001", () => browser.Post(null, ("EmailAddressTextBox", email), ("ListName", "news"), ("ListOperation", operation), ("SubmitButton", "Submit")));
        }

        /// <summary>
        /// The link with another code of the same form.
        /// </summary>
        private static string ChangeCode(string link) {
            var parts = link.Split('/');
            parts[5] = (parts[5][0] == 'A' ? "B" : "A") + parts[5][1..];
            return string.Join("/", parts);
        }

        [Fact]
        public void SubscriptionRequestMailsALinkThatSubscribes() {
            var email = Mail.NewAddress();

            var (page, mails) = Request("SUB", email);
            Assert.Contains("Request for subscription confirmation was sent to <code>" + email + "</code>.", page);
            var link = Assert.Single(mails).Link;
            // 27 URL-safe base64 characters match the unpadded 20-byte HMAC code.
            Assert.Matches("^http://127.0.0.1:8081/s/news/[A-Za-z0-9_-]{27}/", link);

            var browser = new Browser(8081);
            // The altered code fails. The real link works once, and a second use fails because the
            // address is already on the list.
            Assert.Contains("Subscription failed", browser.Get(ChangeCode(link)));
            Assert.Contains("Address <code>" + email + "</code> was subscribed to news.", browser.Get(link));
            Assert.Contains("Subscription failed", browser.Get(link));
            (page, mails) = Request("SUB", email);
            Assert.Contains("Address <code>" + email + "</code> is already in mailing list.", page);
            Assert.Empty(mails);
        }

        [Fact]
        public void RemovalRequestMailsALinkThatRemoves() {
            var email = Mail.NewAddress();
            Assert.Contains("is not in mailing list.", Request("REM", email).Page);
            var subscribeLink = Assert.Single(Request("SUB", email).Mails).Link;
            var browser = new Browser(8081);
            browser.Get(subscribeLink);

            var (page, mails) = Request("REM", email);
            Assert.Contains("Request for removal confirmation was sent to <code>" + email + "</code>.", page);
            var link = Assert.Single(mails).Link;
            Assert.Matches("^http://127.0.0.1:8081/r/news/[A-Za-z0-9_-]{27}/", link);

            // The subscription code on the removal route fails because the code covers the
            // operation as well as the list and address.
            Assert.Contains("Removal failed", browser.Get(subscribeLink.Replace("/s/", "/r/")));
            Assert.Contains("Address <code>" + email + "</code> was removed from news.", browser.Get(link));
            Assert.Contains("Removal failed", browser.Get(link));
        }

        [Fact]
        public void ValidatorsStopAnEmptyOrMalformedAddress() {
            Assert.Contains("Enter an e-mail address.", Request("SUB", "").Page);
            var (page, mails) = Request("SUB", "not an address");
            Assert.Contains("Enter a valid e-mail address.", page);
            Assert.Empty(mails);
        }

        [Fact]
        public void AboutPageRendersInTheMasterPage() {
            var page = new Browser(8081).Get("about");

            Assert.Contains("<h1>About</h1>", page);
            Assert.Contains("<a href=\"/login\">Sign in</a>", page);
        }
    }
}
