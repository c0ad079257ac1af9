namespace SampleListManager {

    public partial class Verify {

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Literal LiteralMessage;

    }

}
