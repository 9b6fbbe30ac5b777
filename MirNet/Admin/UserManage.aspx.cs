/*
 * Changes the signed-in user's password: submit writes the FPwd box into the ss_User row whose
 * FUser equals User.Identity.Name and replies with an alert script.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet.Admin
{
    public class UserManage :MirNet.UI.BasePage
    {
        protected HtmlForm form1;
        protected TextBox FPwd;
        protected TextBox RePwd;
        protected Button btnSubmit;

        protected void Page_Load(object sender, EventArgs e)
        {


        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            int b = dp.ExecuteNonQuery("UPDATE ss_User SET FPwd=? WHERE FUser=?",
                new OleDbParameter("FPwd", FPwd.Text),
                new OleDbParameter("FUser", User.Identity.Name));
            // Zero updated rows, as when the name has no ss_User row, shows the failure alert,
            // which does not reload the page.
            if (b > 0)
            {
                Response.Write("<script>alert('密码成功！');location.href='UserManage.aspx'</script>");
            }
            else
            {
                Response.Write("<script>alert('密码修改失败！');</script>");
            }
        }
    }
}
