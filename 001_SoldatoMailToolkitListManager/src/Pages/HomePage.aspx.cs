/*
 * Public form where a visitor enters an email address, picks a list and chooses to subscribe or
 * unsubscribe. The list selector is rebuilt in Page_Init on every request. On submit, the request
 * goes to MailingListManager together with the site root, and the boolean result picks the message
 * shown in the message view. The back button reloads the HomePage route to show an empty form
 * again.
 */
using System;
using System.Linq;
using System.Net.Mail;

namespace Soldato.MailToolkit.ListManager.Pages {
    public partial class HomePage : System.Web.UI.Page {

        protected void Page_Init(object sender, EventArgs e) {
            // Populate list selector
            foreach (MailingListProvider item in MailingListManager.Lists) {
                this.ListName.Items.Add(new System.Web.UI.WebControls.ListItem(item.Description, item.Name));
            }
        }

        protected void SubmitButton_Click(object sender, EventArgs e) {
            // Early exit for invalid form fields
            if (!this.IsValid) return;

            // Process request
            MailAddress address = new MailAddress(this.EmailAddressTextBox.Text);
            // Choose message to display to the user
            UriBuilder baseUri = new UriBuilder(Request.Url) {
                Path = string.Empty,
                Query = string.Empty
            };
            // "SUB" subscribes, and every other value is treated as removal.
            if (this.ListOperation.SelectedValue.Equals("SUB")) {
                // Subscribe user to list
                bool operationSucceeded = MailingListManager.Subscribe(this.ListName.SelectedValue, address, baseUri);
                // True shows the confirmation-request message and false shows the "already"
                // message. The address is HTML-encoded because it is user input.
                if (operationSucceeded)
                    this.LiteralMessage.Text = String.Format(Resources.UI.MsgSubConfirmReq, Server.HtmlEncode(address.Address));
                else
                    this.LiteralMessage.Text = string.Format(Resources.UI.MsgSubAlready, Server.HtmlEncode(address.Address));
            }
            else {
                // Unsubscribe user from list
                bool operationSucceeded = MailingListManager.Remove(this.ListName.SelectedValue, address, baseUri);
                if (operationSucceeded)
                    this.LiteralMessage.Text = String.Format(Resources.UI.MsgRemConfirmReq, Server.HtmlEncode(address.Address));
                else
                    this.LiteralMessage.Text = String.Format(Resources.UI.MsgRemAlready, Server.HtmlEncode(address.Address));
            }

            // Switch to displaying message
            this.MultiViewPage.SetActiveView(this.ViewMessage);
        }

        protected void BackButton_Click(object sender, EventArgs e) {
            // Redirect to home page
            this.Response.RedirectToRoute("HomePage");
        }
    }
}
