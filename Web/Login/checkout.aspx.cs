/*
 * Logs out on any load: clears the forms-auth cookie and every session entry, then redirects to
 * the site home page.
 */
using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

public partial class Login_checkout : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            System.Web.Security.FormsAuthentication.SignOut();
            Session.RemoveAll();
            Response.Redirect("~/Default.aspx");
        }
    }
