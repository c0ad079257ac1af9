namespace SampleLocalPickup {
    public partial class Default {

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.MultiView MultiViewPage;

        protected global::System.Web.UI.WebControls.View ViewForm;

        protected global::System.Web.UI.WebControls.TextBox NumberTextBox;

        protected global::System.Web.UI.WebControls.Button SendButton;

        protected global::System.Web.UI.WebControls.View ViewResults;

        protected global::System.Web.UI.WebControls.Literal LiteralStats;
    }
}
