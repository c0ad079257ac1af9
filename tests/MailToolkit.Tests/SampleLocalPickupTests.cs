/*
 * Sends a requested number of templated messages from the local pickup sample on port 8084 and
 * checks the 004 pickup folder. With 3 requested, three mails arrive at distinct recipients with
 * subjects ending in 0, 1 and 2. Each body names its subject's last character as the message
 * number, and the page reports the total and per-message times.
 */
namespace MailToolkit.Tests {

    public class SampleLocalPickupTests {

        [Fact]
        public void SendsTheGivenNumberOfTemplatedMessagesAndShowsTheTimes() {
            var browser = new Browser(8084);
            browser.Get("");

            var (page, mails) = Mail.Sent("004", () => browser.Post(null, ("NumberTextBox", "3"), ("SendButton", "Send")));

            Assert.Matches(@"Sent in \d+ ms in total, [\d.]+ ms per message", page);
            Assert.Equal(3, mails.Count);
            Assert.Equal(3, mails.Select(m => m.Headers["To"]).Distinct().Count());
            Assert.Equal(new[] { "0", "1", "2" }, mails.Select(m => m.Headers["Subject"].Replace("Local pickup sample: Test message ", "")).Order());
            // [^1] takes the subject's last character, which is the whole number only while fewer
            // than ten messages are sent.
            Assert.All(mails, m => Assert.Contains("This is test message number " + m.Headers["Subject"][^1] + ".", m.Body));
        }
    }
}
