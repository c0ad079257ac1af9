/*
 * Registers the URL routes at application start, mapping friendly paths to the public form,
 * verification, login, logout and admin pages. The pages redirect by these route names, such as
 * HomePage and AdminHomePage.
 */
using System;
using System.Web.Security;
using System.Web.Routing;

namespace Soldato.MailToolkit.ListManager {
    public class Global : System.Web.HttpApplication {

        protected void Application_Start(Object sender, EventArgs e) {
            // Set up routing
            RouteTable.Routes.MapPageRoute("HomePage", "", "~/Pages/HomePage.aspx");
            // Verification links split into operation, list, code and email segments. The
            // constraints admit only "s" or "r" as the operation and a code of exactly 27 letters,
            // digits, dashes or underscores.
            RouteTable.Routes.MapPageRoute("RequestVerification", "{operation}/{list}/{code}/{email}", "~/Pages/Verify.aspx", false,
                null,
                new RouteValueDictionary(new { operation = "^[sr]$", list = "^[a-z0-9-_.]+$", code = "^[A-Za-z0-9-_]{27}$", email = "^\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*$" })
                );

            RouteTable.Routes.MapPageRoute("About", "about", "~/Pages/About.aspx");

            RouteTable.Routes.MapPageRoute("Login", "login", "~/Pages/Login.aspx");
            // Logout shows the same page as login, and Login.Page_Load checks this logout data
            // token to sign the user out.
            RouteTable.Routes.MapPageRoute("Logout", "logout", "~/Pages/Login.aspx", false,
                null,
                null,
                new RouteValueDictionary(new { logout = true })
                );

            RouteTable.Routes.MapPageRoute("AdminHomePage", "admin", "~/Pages/Admin/HomePage.aspx");

            RouteTable.Routes.MapPageRoute("AdminSendMessage", "admin/send", "~/Pages/Admin/SendMessage.aspx");

            RouteTable.Routes.MapPageRoute("AdminImportMembers", "admin/import/{listname}", "~/Pages/Admin/ImportMembers.aspx");
        }

    }
}
