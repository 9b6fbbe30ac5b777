/*
 * Signs a user in against ss_User with the trimmed name and password. A matching row leads to a
 * forms-authentication cookie and a redirect to ReturnUrl when IsLocalUrl accepts it, otherwise to
 * Admin; no match writes a failure alert.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet
{
    public class Login : MirNet.UI.BasePage
    {
        protected HtmlForm form1;
        protected TextBox txtUser;
        protected TextBox txtPwd;
        protected Button Button1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            DataRow dr = dp.ExecuteDataRow("SELECT * FROM ss_User WHERE (FUser = ?) AND (FPwd = ?)",
                new OleDbParameter("FUser", txtUser.Text.Trim()),
                new OleDbParameter("FPwd", txtPwd.Text.Trim()));
            if (dr != null)
            {
                // Version 1 ticket, valid 30 minutes from now, not persistent, no user data,
                // cookie path "/".
                FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, txtUser.Text.Trim(), System.DateTime.Now, DateTime.Now.AddMinutes(30), false, "", "/");
                String hashTicket = FormsAuthentication.Encrypt(ticket);
                HttpCookie userCookie = new HttpCookie(FormsAuthentication.FormsCookieName, hashTicket);
                Context.Response.Cookies.Add(userCookie);
                string returnUrl = Request.QueryString["ReturnUrl"];
                if (!IsLocalUrl(returnUrl))
                {
                    // Response.Redirect ends the request here, so the redirect below runs only for
                    // an accepted URL.
                    Context.Response.Redirect("Admin");
                }
                Context.Response.Redirect(returnUrl);
            }
            else
            {
                Response.Write("<script>alert('登陆失败，用户名或密码错误！');</script>");
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || url.IndexOf('\\') >= 0)
                return false;
            if (url.StartsWith("/"))
                return !url.StartsWith("//");
            int colon = url.IndexOf(':');
            int delimiter = url.IndexOfAny(new char[] { '/', '?', '#' });
            return colon < 0 || (delimiter >= 0 && delimiter < colon);
        }
    }
}
