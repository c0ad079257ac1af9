/*
 * Lets an admin pick a list and send it a message with a subject and body. The list selector is
 * filled in Page_Init so the items exist before the posted selection is restored. On submit, the
 * chosen list name, the text and the site root go to MailingListManager.SendMessages, and then the
 * result view is shown.
 */
using Soldato.MailToolkit.ListManager.Resources;

namespace Soldato.MailToolkit.ListManager.Pages.Admin {
    public partial class SendMessage : System.Web.UI.Page {

        protected void Page_Init(object sender, System.EventArgs e) {
            // Populate lists combo box
            foreach (MailingListProvider item in MailingListManager.Lists) {
                this.ListName.Items.Add(new System.Web.UI.WebControls.ListItem(string.Format(UI.ListInfoDisplayFormat, item.Name, item.Description, item.GetMemberCount()), item.Name));
            }
        }

        protected void SubmitButton_Click(object sender, System.EventArgs e) {
            if (!this.IsValid) return;

            // Send messages
            System.UriBuilder baseUri = new System.UriBuilder(this.Request.Url) {
                Path = "",
                Query = ""
            };
            MailingListManager.SendMessages(this.ListName.SelectedValue, this.SubjectTextBox.Text, this.BodyTextBox.Text, baseUri);
            this.MultiViewPage.SetActiveView(this.ViewResult);
        }

        /// <summary>
        /// Returns to the admin home page through its named route.
        /// </summary>
        protected void BackButton_Click(object sender, System.EventArgs e) {
            this.Response.RedirectToRoute("AdminHomePage");
        }
    }
}
