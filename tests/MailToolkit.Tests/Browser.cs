using System.Net;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MailToolkit.Tests {

    /// <summary>
    /// Talks to one of the sites started by test.sh as a browser would: keeps cookies, and posts
    /// the current page's form back with its hidden fields.
    /// </summary>
    public class Browser {

        private readonly HttpClient client;

        public string Html { get; private set; }

        public Uri Url { get; private set; }

        public Browser(int port) {
            this.client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) {
                BaseAddress = new Uri("http://127.0.0.1:" + port + "/")
            };
        }

        public string Get(string url) {
            return this.Load(this.client.GetAsync(url).Result);
        }

        /// <summary>
        /// Posts the form back; a field is named by its control ID, which matches the end of the
        /// posted name (ctl00$Main$ID). An event target (the control's unique ID) makes it a link
        /// button's postback.
        /// </summary>
        public string Post(string eventTarget, params (string Id, string Value)[] fields) {
            var names = Regex.Matches(this.Html, "name=\"([^\"]+)\"").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();
            var form = Regex.Matches(this.Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            if (eventTarget != null) form["__EVENTTARGET"] = eventTarget;
            foreach (var field in fields) form[names.First(n => n == field.Id || n.EndsWith("$" + field.Id))] = field.Value;
            var action = WebUtility.HtmlDecode(Regex.Match(this.Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return this.Load(this.client.PostAsync(new Uri(this.Url, action), new FormUrlEncodedContent(form)).Result);
        }

        private string Load(HttpResponseMessage response) {
            this.Url = response.RequestMessage.RequestUri;
            this.Html = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, this.Html);
            return this.Html;
        }
    }

    /// <summary>
    /// A message that a site left in its pickup folder.
    /// </summary>
    public class Mail {

        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Body { get; private set; }

        /// <summary>
        /// The first link in the body.
        /// </summary>
        public string Link {
            get { return Regex.Match(this.Body, "href=\"([^\"]+)\"").Groups[1].Value; }
        }

        /// <summary>
        /// An address that no list holds yet.
        /// </summary>
        public static string NewAddress() {
            return "t" + Guid.NewGuid().ToString("N") + "@example.test";
        }

        /// <summary>
        /// Runs the action, which returns the page it ended on, and the messages it left in the
        /// site's pickup folder (001..004).
        /// </summary>
        public static (string Page, List<Mail> Mails) Sent(string site, Func<string> action) {
            var before = Directory.GetFiles("/tmp/mailtoolkit-pickup/" + site);
            var page = action();
            var mails = Directory.GetFiles("/tmp/mailtoolkit-pickup/" + site).Except(before).Select(f => Read(File.ReadAllText(f))).ToList();
            return (page, mails);
        }

        private static Mail Read(string text) {
            var mail = new Mail();
            var parts = text.Split("\r\n\r\n", 2);
            foreach (Match header in Regex.Matches(parts[0], @"^([\w-]+): ([^\r\n]*(?:\r\n[ \t][^\r\n]*)*)", RegexOptions.Multiline)) {
                mail.Headers[header.Groups[1].Value] = header.Groups[2].Value.Replace("\r\n", "");
            }
            mail.Body = mail.Headers.TryGetValue("Content-Transfer-Encoding", out var encoding) && encoding == "base64"
                ? System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(parts[1])) : parts[1];
            return mail;
        }
    }
}
