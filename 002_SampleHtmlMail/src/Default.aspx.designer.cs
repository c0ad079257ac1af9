namespace SampleHtmlMail
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.MultiView MultiViewPage;

        protected global::System.Web.UI.WebControls.View ViewForm;

        protected global::System.Web.UI.WebControls.TextBox RecipientAddressTextBox;

        protected global::System.Web.UI.WebControls.TextBox ReplyToAddressTextBox;

        protected global::System.Web.UI.WebControls.TextBox Placeholder0TextBox;

        protected global::System.Web.UI.WebControls.TextBox Placeholder1TextBox;

        protected global::System.Web.UI.WebControls.LinkButton SendSimpleButton;

        protected global::System.Web.UI.WebControls.LinkButton SendReplyButton;

        protected global::System.Web.UI.WebControls.LinkButton SendSimpleLocalizedButton;

        protected global::System.Web.UI.WebControls.LinkButton SendReplyLocalizedButton;

        protected global::System.Web.UI.WebControls.View ViewMessage;
    }
}
