namespace SampleListManager {

    public partial class Send {

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.MultiView MultiViewPage;

        protected global::System.Web.UI.WebControls.View ViewForm;

        protected global::System.Web.UI.WebControls.DropDownList ListName;

        protected global::System.Web.UI.WebControls.TextBox SubjectTextBox;

        protected global::System.Web.UI.WebControls.TextBox BodyTextBox;

        protected global::System.Web.UI.WebControls.Button ButtonSubmit;

        protected global::System.Web.UI.WebControls.View ViewMessage;

    }

}
