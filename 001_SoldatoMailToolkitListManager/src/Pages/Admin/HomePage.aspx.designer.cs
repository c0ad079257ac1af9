namespace Soldato.MailToolkit.ListManager.Pages.Admin {

    public partial class HomePage {

        protected global::System.Web.UI.WebControls.ListView MailingListView;
    }
}
