/*
 * Drives the admin pages of the site on port 8081 through Browser: signing in, reading the member
 * count, importing addresses into the news list and sending a message to it. Each test signs in
 * afresh and uses new random addresses. Counts are read before acting, so members left by earlier
 * runs do not matter. Mails are collected from the 001 pickup folder via Mail.Sent.
 */
using System.Text.RegularExpressions;

namespace MailToolkit.Tests {

    public class ListManagerAdminTests {

        /// <summary>
        /// Loading admin ends on the login form, whose fields are then posted. With a wrong
        /// password the browser stays on /login.
        /// </summary>
        private static Browser SignIn(string password = "ListAdmin-2026") {
            var browser = new Browser(8081);
            browser.Get("admin");
            browser.Post(null, ("UserName", "admin"), ("Password", password), ("LoginButton", "Log In"));
            return browser;
        }

        private static int MemberCount(Browser browser) {
            // Reads N from text such as "news - News (12 members)" on the admin page. int.Parse
            // throws if that text is missing.
            return int.Parse(Regex.Match(browser.Get("admin"), @"news - News \((\d+) members\)").Groups[1].Value);
        }

        private static string Import(Browser browser, string type, params string[] lines) {
            browser.Get("admin/import/news");
            // Lines are joined with CRLF as a textarea posts them. The type is the
            // ListSubscriptionType value, ADD or ASK in these tests.
            return browser.Post(null, ("ListSubscriptionType", type), ("AddressListTextBox", string.Join("\r\n", lines)), ("SubmitButton", "Import"));
        }

        [Fact]
        public void AdminPagesNeedSignIn() {
            var browser = new Browser(8081);
            browser.Get("admin/send");
            // Browser.Url holds the final address after redirects, so this checks that the send
            // page sends a visitor without a sign-in cookie to /login.
            Assert.Equal("/login", browser.Url.AbsolutePath);

            Assert.Equal("/login", SignIn("wrong").Url.AbsolutePath);
            browser = SignIn();
            Assert.Equal("/admin", browser.Url.AbsolutePath);
            Assert.Contains("events - Upcoming events (", browser.Html);
            Assert.Contains("<a href=\"/logout\">Sign out</a>", browser.Html);

            browser.Get("logout");
            Assert.Equal("/", browser.Url.AbsolutePath);
            browser.Get("admin");
            Assert.Equal("/login", browser.Url.AbsolutePath);
        }

        [Fact]
        public void ImportAddsAtOnceAndCountsSkippedAndUnparsableLines() {
            var browser = SignIn();
            var email = Mail.NewAddress();
            var count = MemberCount(browser);

            // The upper-cased copy of the new address counts as already on the list, so only one
            // of the three lines is added.
            var page = Import(browser, "ADD", email, "Not an address", email.ToUpperInvariant());

            Assert.Matches(@"Added: 1 .*\s*<p>Skipped, already on the list: 1 \(" + email + @"\)</p>\s*<p>Not an address: 1 \(not an address\)", page);
            Assert.Equal(count + 1, MemberCount(browser));
        }

        [Fact]
        public void ImportWithAskMailsEachARequestAndAddsNobody() {
            var browser = SignIn();
            var emails = new[] { Mail.NewAddress(), Mail.NewAddress() };
            var count = MemberCount(browser);

            var (page, mails) = Mail.Sent("001", () => Import(browser, "ASK", emails));

            Assert.Contains("Added: 2", page);
            // With ASK, each address gets a request mail instead of being added. The To headers
            // are compared as sorted sets because pickup files come back in no fixed order.
            Assert.Equal(emails.Order(), mails.Select(m => m.Headers["To"]).Order());
            // Links are absolute, made against the request's base URI, and use the /s/news/
            // subscription route.
            Assert.All(mails, m => Assert.StartsWith("http://127.0.0.1:8081/s/news/", m.Link));
            Assert.Equal(count, MemberCount(browser));
        }

        [Fact]
        public void SendMailsEveryMemberTheMessageWithItsOwnRemovalLink() {
            var browser = SignIn();
            var emails = new[] { Mail.NewAddress(), Mail.NewAddress() };
            Import(browser, "ADD", emails);
            var count = MemberCount(browser);
            browser.Get("admin/send");

            var (page, mails) = Mail.Sent("001", () => browser.Post(null, ("ListName", "news"), ("SubjectTextBox", "Meeting"), ("BodyTextBox", "See you on Friday."), ("SubmitButton", "Send")));

            Assert.Contains("The message was sent", page);
            // Every current member gets a mail, including members from earlier runs, not just the
            // two imported here.
            Assert.Equal(count, mails.Count);
            foreach (var email in emails) {
                var mail = Assert.Single(mails, m => m.Headers["To"] == email);
                Assert.Equal("Meeting", mail.Headers["Subject"]);
                Assert.Contains("See you on Friday.<br />", mail.Body);
                // A fresh, signed-out Browser follows each link, so the link needs no sign-in and
                // carries that member's own code.
                Assert.Contains("Address <code>" + email + "</code> was removed from news.", new Browser(8081).Get(mail.Link));
            }
        }
    }
}
