/*
 * Web Forms page where a visitor asks to subscribe an email address to a mailing list, or to
 * remove it. On the first request it fills the list drop-down from MailingListManager.Lists. On a
 * valid submit it builds a MailAddress from the text box and calls Subscribe or Remove, depending
 * on the chosen operation. The returned bool picks the message, and the page then switches from
 * the form view to the message view.
 */
using System;
using System.Net.Mail;
using Soldato.MailToolkit;

namespace SampleListManager {

    public partial class Default : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {
            // Filling only on the first request stops postbacks from adding every list again and
            // keeps the visitor's selection.
            if (!this.IsPostBack) {
                // Fill List options
                foreach (MailingListProvider l in MailingListManager.Lists) {
                    // The item value is the list name, which ButtonSubmit_Click passes to
                    // MailingListManager. The visible text is the description.
                    this.ListName.Items.Add(new System.Web.UI.WebControls.ListItem(l.Description, l.Name));
                }
            }
        }

        protected void ButtonSubmit_Click(object sender, EventArgs e) {
            // If a validator fails, the form view stays shown and nothing is requested.
            if (!this.IsValid) return;

            // Read values
            var emailAddress = new MailAddress(this.EmailAddressTextBox.Text);
            // Only the exact value "SUB" subscribes. Any other selected value falls to the removal
            // branch.
            switch (this.ListOperation.SelectedValue) {

                case "SUB":
                    bool subscribeRequestSubmitted = MailingListManager.Subscribe(this.ListName.SelectedValue, emailAddress);
                    if (subscribeRequestSubmitted) {
                        // The address is HTML-encoded because user input is written into a Literal
                        // inside markup.
                        this.LiteralMessage.Text = string.Format("Request for subscription confirmation was sent to <code>{0}</code>.", this.Server.HtmlEncode(emailAddress.Address));
                    }
                    else {
                        // A false result from Subscribe is reported as the address already being
                        // in the list.
                        this.LiteralMessage.Text = string.Format("Address <code>{0}</code> is already in mailing list.", this.Server.HtmlEncode(emailAddress.Address));
                    }
                    break;

                default:
                    bool removeRequestSubmitted = MailingListManager.Remove(this.ListName.SelectedValue, emailAddress);
                    if (removeRequestSubmitted) {
                        this.LiteralMessage.Text = string.Format("Request for removal confirmation was sent to <code>{0}</code>.", this.Server.HtmlEncode(emailAddress.Address));
                    }
                    else {
                        // A false result from Remove is reported as the address not being in the
                        // list.
                        this.LiteralMessage.Text = string.Format("Address <code>{0}</code> is not in mailing list.", this.Server.HtmlEncode(emailAddress.Address));
                    }
                    break;

            }

            // Show view
            this.MultiViewPage.SetActiveView(this.ViewMessage);
        }

    }

}
