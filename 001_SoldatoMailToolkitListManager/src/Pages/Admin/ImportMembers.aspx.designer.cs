namespace Soldato.MailToolkit.ListManager.Pages.Admin {

    public partial class ImportMembers {

        protected global::System.Web.UI.WebControls.MultiView MultiViewPage;

        protected global::System.Web.UI.WebControls.View ViewForm;

        protected global::System.Web.UI.WebControls.RadioButtonList ListSubscriptionType;

        protected global::System.Web.UI.WebControls.TextBox AddressListTextBox;

        protected global::System.Web.UI.WebControls.Button SubmitButton;

        protected global::System.Web.UI.WebControls.View ViewResult;

        protected global::System.Web.UI.WebControls.Literal LiteralSuccessCount;

        protected global::System.Web.UI.WebControls.Literal LiteralSuccessData;

        protected global::System.Web.UI.WebControls.Literal LiteralSkippedCount;

        protected global::System.Web.UI.WebControls.Literal LiteralSkippedData;

        protected global::System.Web.UI.WebControls.Literal LiteralErrorCount;

        protected global::System.Web.UI.WebControls.Literal LiteralErrorData;
    }
}
