/*
 * Checks the HTML mail sample site on port 8082. Send passes a link button's ID as the event
 * target, fills in the recipient, reply-to and two placeholder values, and expects exactly one
 * mail in the 002 pickup folder. The tests compare subject, body and the Reply-To header across
 * the plain, reply and Czech buttons.
 */
namespace MailToolkit.Tests {

    public class SampleHtmlMailTests {

        /// <summary>
        /// Fills the form, clicks the link button and returns the one message it sent.
        /// </summary>
        private static Mail Send(string button) {
            var browser = new Browser(8082);
            browser.Get("");
            // The second placeholder has non-ASCII letters, so the body checks also cover the
            // UTF-8 round trip through Mail.Read.
            var (page, mails) = Mail.Sent("002", () => browser.Post(button, ("RecipientAddressTextBox", "jan@example.test"),
                ("ReplyToAddressTextBox", "boss@example.test"), ("Placeholder0TextBox", "Alfa"), ("Placeholder1TextBox", "Žluťoučký kůň")));
            Assert.Contains("The message was sent.", page);
            var mail = Assert.Single(mails);
            Assert.Equal("jan@example.test", mail.Headers["To"]);
            return mail;
        }

        [Fact]
        public void SendsTheTemplateWithBothPlaceholders() {
            var mail = Send("SendSimpleButton");

            Assert.Equal("HTML mail sample: Test message", mail.Headers["Subject"]);
            Assert.Contains("The first placeholder is <b>Alfa</b>, the second is <b>Žluťoučký kůň</b>.", mail.Body);
            // The reply-to box is filled here too; the simple button must not use it.
            Assert.False(mail.Headers.ContainsKey("Reply-To"));
        }

        [Fact]
        public void SendsWithReplyTo() {
            var mail = Send("SendReplyButton");

            Assert.Equal("boss@example.test", mail.Headers["Reply-To"]);
            Assert.Contains("<b>Alfa</b>", mail.Body);
        }

        [Fact]
        public void SendsTheCzechTemplateInCzech() {
            var simple = Send("SendSimpleLocalizedButton");
            var reply = Send("SendReplyLocalizedButton");

            Assert.All(new[] { simple, reply }, mail => Assert.Contains("První zástupný text je <b>Alfa</b>, druhý je <b>Žluťoučký kůň</b>.", mail.Body));
            Assert.Equal("boss@example.test", reply.Headers["Reply-To"]);
        }
    }
}
