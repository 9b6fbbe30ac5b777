/*
 * Admin list page whose only code sends requests lacking a "user" session entry to the login page;
 * GridView1 and ObjectDataSource1 are not touched in code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELTEFEN.BLL;
using ELTEFEN.MODEL;

public class Admin_zh_SysData_SuccessManager : System.Web.UI.Page
{
    protected GridView GridView1;
    protected ObjectDataSource ObjectDataSource1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        { Response.Redirect("~/Login/Login.aspx"); }
    }
}
