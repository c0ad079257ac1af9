/*
 * Completes a subscribe or removal request from the link's route segments. "s" confirms a
 * subscription and "r" confirms a removal through MailingListManager, using the code. The boolean
 * result picks a success or failure message.
 */
using System;
using System.Net.Mail;
using System.Web.UI;

namespace Soldato.MailToolkit.ListManager.Pages {
    public partial class Verify : Page {

        protected void Page_Load(object sender, EventArgs e) {
            // Get data from routing variables
            string listName = this.RouteData.Values["list"] as string;
            string code = this.RouteData.Values["code"] as string;
            string email = this.RouteData.Values["email"] as string;
            // The route's email constraint has already matched this value before it reaches the
            // constructor.
            MailAddress address = new MailAddress(email);

            // Perform requested action
            bool operationSucceeded;
            // The comparisons use the raw route value, and the route constraint admits only these
            // two letters.
            if ("s".Equals(this.RouteData.Values["operation"])) {
                // Subscription
                operationSucceeded = MailingListManager.SubscribeConfirm(listName, address, code);
                if (operationSucceeded)
                    this.LiteralMessage.Text = String.Format(Resources.UI.MsgSubSuccess, email, listName);
                else
                    this.LiteralMessage.Text = Resources.UI.MsgSubFailed;
            }
            else if ("r".Equals(this.RouteData.Values["operation"])) {
                // Removal
                operationSucceeded = MailingListManager.RemoveConfirm(listName, address, code);
                if (operationSucceeded)
                    this.LiteralMessage.Text = String.Format(Resources.UI.MsgRemSuccess, email, listName);
                else
                    this.LiteralMessage.Text = Resources.UI.MsgRemFailed;
            }

        }

        /// <summary>
        /// Returns to the public form through the HomePage route.
        /// </summary>
        protected void BackButton_Click(object sender, EventArgs e) {
            // Redirect to home page
            this.Response.RedirectToRoute("HomePage");
        }
    }
}
