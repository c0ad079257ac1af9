/*
 * Page where an operator picks a mailing list and passes subject and body text to
 * MailingListManager.SendMessages. After sending, it shows the message view.
 */
using System;
using Soldato.MailToolkit;

namespace SampleListManager {

    public partial class Send : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {
            if (!this.IsPostBack) {
                // Fill List options
                foreach (MailingListProvider l in MailingListManager.Lists) {
                    // Item text reads like "News (12 members)", with the value still the list
                    // name. GetMemberCount is called for each list only on the first request.
                    this.ListName.Items.Add(new System.Web.UI.WebControls.ListItem(
                        string.Format("{0} ({1} members)", l.Description, l.GetMemberCount()), l.Name));
                }
            }
        }

        protected void ButtonSubmit_Click(object sender, EventArgs e) {
            // Invalid input keeps the form shown and sends nothing.
            if (!this.IsValid) return;

            // Send messages
            MailingListManager.SendMessages(this.ListName.SelectedValue, this.SubjectTextBox.Text, this.BodyTextBox.Text);

            // Show view
            this.MultiViewPage.SetActiveView(this.ViewMessage);
        }
    }

}
