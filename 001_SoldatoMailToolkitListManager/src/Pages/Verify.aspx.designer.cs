namespace Soldato.MailToolkit.ListManager.Pages {

    public partial class Verify {

        protected global::System.Web.UI.WebControls.Literal LiteralMessage;

        protected global::System.Web.UI.WebControls.Button BackButton;
    }
}
