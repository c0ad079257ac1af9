namespace SampleListManager {

    public partial class Default {

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.MultiView MultiViewPage;

        protected global::System.Web.UI.WebControls.View ViewForm;

        protected global::System.Web.UI.WebControls.TextBox EmailAddressTextBox;

        protected global::System.Web.UI.WebControls.DropDownList ListName;

        protected global::System.Web.UI.WebControls.RadioButtonList ListOperation;

        protected global::System.Web.UI.WebControls.Button ButtonSubmit;

        protected global::System.Web.UI.WebControls.View ViewMessage;

        protected global::System.Web.UI.WebControls.Literal LiteralMessage;

    }

}
