/*
 * Password-change form that never changes a password: after the session check in Page_Load,
 * Button1_Click ignores the three password boxes and only writes a script.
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

public class Admin_zh_SysData_AdminManager : System.Web.UI.Page
{
    protected TextBox txtoldpass;
    protected TextBox txtnewpass;
    protected TextBox txtqrnewpass;
    protected CompareValidator CompareValidator1;
    protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
    protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
    protected Button Button1;
    protected HtmlTable PostButton;

     protected void Page_Load(object sender, EventArgs e)
    {
         if (Session["user"] == null)
         { Response.Redirect("~/Login/Login.aspx"); }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The script shows an alert and then moves the browser to an external site; nothing is
        // read from the form or sent to a BLL.
        Response.Write("<script>alert('测试版本不允许修改密码！购买商业版本联系QQ：123456789');window.location='http://www.vendor.example';</script>");
    }
}
