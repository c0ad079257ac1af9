/*
 * Master page for the site pages. Its load handler does nothing.
 */
using System;

namespace Soldato.MailToolkit.ListManager.Pages {
    public partial class Site : System.Web.UI.MasterPage {

        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
