namespace Soldato.MailToolkit.ListManager.Pages.Admin {

    public partial class SendMessage {

        protected global::System.Web.UI.WebControls.MultiView MultiViewPage;

        protected global::System.Web.UI.WebControls.View ViewForm;

        protected global::System.Web.UI.WebControls.DropDownList ListName;

        protected global::System.Web.UI.WebControls.TextBox SubjectTextBox;

        protected global::System.Web.UI.WebControls.TextBox BodyTextBox;

        protected global::System.Web.UI.WebControls.Button SubmitButton;

        protected global::System.Web.UI.WebControls.View ViewResult;

        protected global::System.Web.UI.WebControls.Button BackButton;
    }
}
