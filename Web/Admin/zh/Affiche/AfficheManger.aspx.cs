/*
 * Announcement management page whose load sends any request without a session user to the login
 * page.
 */
using System;
using System.Web.UI;

public partial class Admin_zh_Affiche_AfficheManger : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        {
            Response.Redirect("~/Login/Login.aspx");
        }
    }
}
