/*
 * Target of the confirmation links. It reads the operation (op), address (e), code (c) and list
 * name (l) from the query string. It then calls SubscribeConfirm or RemoveConfirm and writes a
 * result message that names the list by the Description found through MailingListManager.Lists. It
 * runs on every request, with no postback check.
 */
using System;
using Soldato.MailToolkit;

namespace SampleListManager {

    public partial class Verify : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {

            // Read parameters
            var operation = this.Request.QueryString["op"].ToUpper();
            // MailAddress throws FormatException on a malformed address.
            var emailAddress = new System.Net.Mail.MailAddress(this.Request.QueryString["e"]);
            var confirmationCode = this.Request.QueryString["c"];
            var listName = this.Request.QueryString["l"];

            // Uppercasing lets "sub" match too. Any other operation is handled as removal.
            switch (operation) {

                case "SUB":
                    // Subscribe user
                    bool subscribeConfirmed = MailingListManager.SubscribeConfirm(listName, emailAddress, confirmationCode);
                    if (subscribeConfirmed) {
                        this.LiteralMessage.Text = string.Format("Address <code>{0}</code> was subscribed to {1}.", this.Server.HtmlEncode(emailAddress.Address), MailingListManager.Lists[listName].Description);
                    }
                    else {
                        // A false result covers both a wrong code and an address that is already
                        // subscribed, so the message mentions both.
                        this.LiteralMessage.Text = string.Format("Subscription to {0} failed - invalid confirmation code or you are already subscribed.", MailingListManager.Lists[listName].Description);
                    }
                    break;

                // Removal branch, taken for every operation other than SUB.
                default:
                    // Remove user
                    bool removeConfirmed = MailingListManager.RemoveConfirm(listName, emailAddress, confirmationCode);
                    if (removeConfirmed) {
                        this.LiteralMessage.Text = string.Format("Address <code>{0}</code> was removed from {1}.", this.Server.HtmlEncode(emailAddress.Address), MailingListManager.Lists[listName].Description);
                    }
                    else {
                        // A false result covers both a wrong code and an address that is already
                        // removed.
                        this.LiteralMessage.Text = string.Format("Removal from {0} failed - invalid confirmation code or you are already removed.", MailingListManager.Lists[listName].Description);
                    }
                    break;

            }
        }

    }

}
