/*
 * Sends a user-chosen number of templated messages to random addresses, timing the loop, then
 * shows total and per-message milliseconds on the results view.
 */
using System;
using System.Diagnostics;
using System.Web.UI;
using Soldato.MailToolkit;

namespace SampleLocalPickup {
    public partial class Default : Page {

        protected void Page_Load(object sender, EventArgs e) {
        }

        protected void SendButton_Click(object sender, EventArgs e) {
            // Non-numeric input makes Parse throw; zero makes the average below a float NaN.
            var count = Int32.Parse(NumberTextBox.Text);
            var timer = new Stopwatch();
            
            // Send messages
            timer.Start();
            for (int i = 0; i < count; i++) {
                // A fresh GUID gives each message a distinct address.
                var address = Guid.NewGuid().ToString() + "@sample.example";
                var templateName = "Test";
                Mailer.SendTemplatedMessage(address, templateName, i);
            }
            timer.Stop();

            // Show results
            LiteralStats.Text = String.Format(LiteralStats.Text, timer.ElapsedMilliseconds, (float)timer.ElapsedMilliseconds / count);
            // Switching views comes after the stats are filled into the literal's own format text.
            MultiViewPage.SetActiveView(ViewResults);
        }

    }
}
