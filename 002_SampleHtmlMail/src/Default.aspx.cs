/*
 * Four click handlers read the recipient address, an optional reply-to address and two placeholder
 * values from the form's text boxes. Each passes them, with one template name, to an overload of
 * Mailer.SendTemplatedMessage, then shows ViewMessage. The localized handlers also pass a Czech
 * culture.
 */
using System;
using System.Globalization;
using System.Net.Mail;
using Soldato.MailToolkit;

namespace SampleHtmlMail
{
    public partial class _Default : System.Web.UI.Page
    {
        /// <summary>
        /// All four handlers use this same template name.
        /// </summary>
        private const string TEMPLATE_NAME = "Test";

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void SendSimpleButton_Click(object sender, EventArgs e)
        {
            Mailer.SendTemplatedMessage(RecipientAddressTextBox.Text, TEMPLATE_NAME, Placeholder0TextBox.Text, Placeholder1TextBox.Text);
            // The view switches only if the call above returns without throwing.
            MultiViewPage.SetActiveView(ViewMessage);
        }

        protected void SendReplyButton_Click(object sender, EventArgs e)
        {
            // MailAddress rejects empty or malformed text with an exception, so a bad address
            // stops the handler before Mailer is called.
            MailAddress replyToAddress = new MailAddress(ReplyToAddressTextBox.Text);
            MailAddress recipientAddress = new MailAddress(RecipientAddressTextBox.Text);
            Mailer.SendTemplatedMessage(replyToAddress, recipientAddress, TEMPLATE_NAME, Placeholder0TextBox.Text, Placeholder1TextBox.Text);
            MultiViewPage.SetActiveView(ViewMessage);
        }

        protected void SendSimpleLocalizedButton_Click(object sender, EventArgs e)
        {
            // Passing a culture first selects the localized overload.
            var cs = new CultureInfo("cs-CZ");
            Mailer.SendTemplatedMessage(cs, RecipientAddressTextBox.Text, TEMPLATE_NAME, Placeholder0TextBox.Text, Placeholder1TextBox.Text);
            MultiViewPage.SetActiveView(ViewMessage);
        }

        protected void SendReplyLocalizedButton_Click(object sender, EventArgs e)
        {
            var cs = new CultureInfo("cs-CZ");
            MailAddress replyToAddress = new MailAddress(ReplyToAddressTextBox.Text);
            MailAddress recipientAddress = new MailAddress(RecipientAddressTextBox.Text);
            Mailer.SendTemplatedMessage(cs, replyToAddress, recipientAddress, TEMPLATE_NAME, Placeholder0TextBox.Text, Placeholder1TextBox.Text);
            MultiViewPage.SetActiveView(ViewMessage);
        }

    }
}
