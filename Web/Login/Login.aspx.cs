/*
 * Handles admin sign-in: trimmed credentials go to AdminBLL.getAdmin, and on a match the admin is
 * kept in Session["user"], an auth cookie is issued and the browser moves to the admin home.
 */
using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using ELTEFEN.BLL;

public partial class Login_Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btSub_Click(object sender, EventArgs e)
        {
            ELTEFEN.MODEL.Admin admin = AdminBLL.getAdmin(txtLoginName.Text.Trim(), txtLoginPwd.Text.Trim());
            if (admin != null)
            {
                Session["user"] = admin;
                // Passing true makes the forms-auth cookie persistent, so it outlives the browser
                // session.
                System.Web.Security.FormsAuthentication.SetAuthCookie(txtLoginName.Text.Trim(), true);
                Response.Redirect("~/Admin/Default.aspx");
            }
            else
            {
                // The failure alert runs once the re-rendered page loads.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('用户名或密码错误！')", true);
            }

        }
    }
