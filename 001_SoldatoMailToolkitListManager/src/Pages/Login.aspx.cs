/*
 * Handles sign-in and sign-out. Arriving by the logout route signs the user out and redirects
 * home. Otherwise, credentials are checked against web.config users when
 * UseWebConfigUsersInsteadOfMembership is "true" in any letter case, and against the membership
 * provider in every other case, including when the setting is missing.
 */
using System;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Configuration;

namespace Soldato.MailToolkit.ListManager.Pages {
    public partial class Login : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {
            // Check for logout route
            if (this.RouteData.DataTokens["logout"] != null) {
                FormsAuthentication.SignOut();
                this.Response.RedirectToRoute("HomePage");
            }
        }

        protected void LoginControl_Authenticate(object sender, AuthenticateEventArgs e) {
            var c = sender as System.Web.UI.WebControls.Login;
            if (Boolean.TrueString.Equals(ConfigurationManager.AppSettings["UseWebConfigUsersInsteadOfMembership"], StringComparison.OrdinalIgnoreCase))
                e.Authenticated = FormsAuthentication.Authenticate(c.UserName, c.Password);
            else
                e.Authenticated = System.Web.Security.Membership.ValidateUser(c.UserName, c.Password);
        }
    }
}
