namespace Soldato.MailToolkit.ListManager.Pages {

    public partial class HomePage {

        protected global::System.Web.UI.WebControls.MultiView MultiViewPage;

        protected global::System.Web.UI.WebControls.View ViewForm;

        protected global::System.Web.UI.WebControls.TextBox EmailAddressTextBox;

        protected global::System.Web.UI.WebControls.DropDownList ListName;

        protected global::System.Web.UI.WebControls.DropDownList ListOperation;

        protected global::System.Web.UI.WebControls.Button SubmitButton;

        protected global::System.Web.UI.WebControls.View ViewMessage;

        protected global::System.Web.UI.WebControls.Literal LiteralMessage;

        protected global::System.Web.UI.WebControls.Button BackButton;
    }
}
